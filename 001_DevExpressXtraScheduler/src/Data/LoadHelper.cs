/*
 * Loads appointments in two passes from any loader provider, then links recurrence exceptions to
 * their patterns. The first pass loads each index, skips nulls, collects patterns by recurrence id
 * and exceptions in a list, and adds the appointments that qualify to the target. The second pass
 * asks the provider for each exception's pattern id and registers it with the matching pattern.
 * The XML provider feeds this from the child nodes of an XML document's root, with recurrence
 * always supported.
 */
using System;
using System.Collections;
using System.Xml;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Data {
	public class AppointmentCollectionLoadHelper {
		public static void LoadAppointments(IAppointmentLoaderProvider provider, PersistentObjectCollection target) {
			int count = provider.TotalObjectCount;
			Hashtable patterns = new Hashtable();
			ArrayList exceptions = new ArrayList();
			for(int i = 0; i < count; i++) {
				Appointment apt = provider.LoadAppointment(i);
				// The XML provider returns null for nodes that are not Appointment elements or
				// that fail to parse.
				if(apt == null) continue;
				if(provider.SupportsRecurrence) {
					if(apt.Type == AppointmentType.Pattern)
						patterns[apt.RecurrenceInfo.Id] = apt;
					else if(apt.IsException)
						exceptions.Add(apt);
				}
				// Without recurrence support only Normal appointments are added; with it, the
				// IsBase check decides.
				if(CanAddAppointment(apt, provider.SupportsRecurrence))
					target.Add(apt);
			}
			// Linking waits until every pattern is collected, so an exception may come before its
			// pattern in the source.
			count = exceptions.Count;
			for(int i = 0; i < count; i++) {
				Appointment exception = (Appointment)exceptions[i];
				Guid id = provider.GetPatternId(exception);
				// A missing id yields null from the Hashtable, and that exception is left
				// unregistered.
				Appointment pattern = ((Appointment)patterns[id]);
				if(pattern != null)
					pattern.RegisterException(exception);
			}
		}
		static bool CanAddAppointment(Appointment apt, bool supportsRecurrence) {
			if(!supportsRecurrence)
				return apt.Type == AppointmentType.Normal;
			return apt.IsBase;
		}
	}
	public class AppointmentLoaderXmlProvider : IAppointmentLoaderProvider {
		XmlNodeList items;
		XmlDocument doc;
		SchedulerStorage storage;
		public AppointmentLoaderXmlProvider(SchedulerStorage storage, System.Xml.XmlDocument doc) {
			this.doc = doc;
			this.items = doc.DocumentElement.ChildNodes;
			this.storage = storage;
		}
		#region IAppointmentLoaderProvider Members
		public int TotalObjectCount { get { return items.Count; } }
		Appointment CreateAppointmentFromXml(string val) {
			Appointment apt = storage.CreateAppointment(AppointmentType.Normal);
			try {
				apt.FromXml(val);
			}
			catch{
				return null;
			}
			return apt;
		}
		public Appointment LoadAppointment(int objectIndex) {
			XmlNode node = items[objectIndex];
			if(node.NodeType != XmlNodeType.Element || node.Name != "Appointment") return null;
			string xml = node.OuterXml;
			Appointment apt = CreateAppointmentFromXml(xml);
			if(apt != null)
				apt.RowHandle = objectIndex;
			return apt;
		}
		bool IAppointmentLoaderProvider.SupportsRecurrence { get { return true; } }
		public Guid GetPatternId(Appointment apt) {
			XmlNode node = items[apt.RowHandle];
			XmlNode rule = XmlDeserializeHelper.FindElementNode(node.ChildNodes, "RecurrenceInfo");
			PatternReferenceXmlInfo info = new PatternReferenceXmlInfo(apt);
			info.FromXml(rule.OuterXml);
			return info.Guid;
		}
		#endregion
	}
}
