/*
 * Writes and reads the XML fragments that appointments, resources, reminders and recurrence
 * information are saved as. The builder writes one element whose attributes hold plain values in
 * the invariant culture and whose child elements are the fragments of nested persistable objects.
 * The deserialize helper reads those attributes back, giving a default for each one that is
 * missing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;

namespace DevExpress.XtraScheduler.Native {
	#region XmlNodeInfoType
	public enum XmlNodeInfoType {
		Attribute,
		Element
	}
	#endregion
	#region XmlNodeInfo
	/// <summary>
	/// One attribute (a plain value) or one child element (an IXmlPersistable value) of a fragment.
	/// </summary>
	public class XmlNodeInfo {
		XmlNodeInfoType type;
		string name;
		object val;
		public XmlNodeInfo(XmlNodeInfoType type, string name, object val) {
			this.type = type;
			this.name = name;
			this.val = val;
		}
		public XmlNodeInfoType Type { get { return type; } }
		public string Name { get { return name; } }
		public object Value { get { return val; } }
	}
	#endregion
	#region XmlFragmentBuilder
	public class XmlFragmentBuilder {
		/// <summary>
		/// Returns the element without an XML declaration, so that it can be written raw inside
		/// another fragment or document. Nodes whose value is null are left out.
		/// </summary>
		public string Build(string elementName, XmlNodeInfo[] nodes) {
			StringBuilder result = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			settings.ConformanceLevel = ConformanceLevel.Fragment;
			using (XmlWriter writer = XmlWriter.Create(result, settings)) {
				writer.WriteStartElement(elementName);
				foreach (XmlNodeInfo node in nodes)
					if (node.Type == XmlNodeInfoType.Attribute && node.Value != null)
						writer.WriteAttributeString(node.Name, Convert.ToString(node.Value, CultureInfo.InvariantCulture));
				foreach (XmlNodeInfo node in nodes)
					if (node.Type == XmlNodeInfoType.Element && node.Value != null)
						writer.WriteRaw(((IXmlPersistable)node.Value).ToXml());
				writer.WriteEndElement();
			}
			return result.ToString();
		}
	}
	#endregion
	#region XmlDeserializeHelper
	public class XmlDeserializeHelper {
		XmlAttributeCollection attributes;
		public XmlDeserializeHelper(XmlAttributeCollection attributes) {
			this.attributes = attributes;
		}
		public static XmlNode FindElementNode(XmlNodeList nodes, string name) {
			foreach (XmlNode node in nodes)
				if (node.NodeType == XmlNodeType.Element && node.Name == name)
					return node;
			return null;
		}
		string GetValue(string name) {
			XmlAttribute attribute = attributes[name];
			return attribute != null ? attribute.Value : null;
		}
		public string DeserializeString(string name, string defaultValue) {
			string value = GetValue(name);
			return value != null ? value : defaultValue;
		}
		public int DeserializeInt(string name, int defaultValue) {
			string value = GetValue(name);
			return value != null ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : defaultValue;
		}
		public bool DeserializeBool(string name, bool defaultValue) {
			string value = GetValue(name);
			return value != null ? Convert.ToBoolean(value, CultureInfo.InvariantCulture) : defaultValue;
		}
		public DateTime DeserializeDateTime(string name, DateTime defaultValue) {
			string value = GetValue(name);
			return value != null ? SchedulerUtils.DateTimeFromInvariantString(value) : defaultValue;
		}
		public TimeSpan DeserializeTimeSpan(string name, TimeSpan defaultValue) {
			string value = GetValue(name);
			return value != null ? TimeSpan.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}
		/// <summary>
		/// Reads the ARGB integer that the writer stores for a color.
		/// </summary>
		public Color DeserializeColor(string name, Color defaultValue) {
			string value = GetValue(name);
			return value != null ? Color.FromArgb(Convert.ToInt32(value, CultureInfo.InvariantCulture)) : defaultValue;
		}
		/// <summary>
		/// With typeof(object) the text is returned as it is, since the fragment does not say
		/// which type the value had; any other type is converted in the invariant culture.
		/// </summary>
		public object DeserializeObject(string name, Type type, object defaultValue) {
			string value = GetValue(name);
			if (value == null)
				return defaultValue;
			if (type == typeof(object))
				return value;
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
	#endregion
}
