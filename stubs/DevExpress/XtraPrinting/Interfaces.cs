// Stand-in for the DevExpress.XtraPrinting interfaces that the scheduler's printer is handed (IPrintingSystem, ILink, IBrickGraphics, IAccessible) and the AfterChange event types.
using System;

namespace DevExpress.XtraPrinting {
	#region IAccessible
	/// <summary>
	/// Reads and writes a printing object's public properties by name, such as "ClientPageSize" on
	/// the brick graphics, "PageMargins" on the printing system and "Margins" on a link.
	/// </summary>
	public interface IAccessible {
		object GetProperty(string name);
		void SetProperty(string name, object value);
	}
	#endregion
	#region IPrintingSystem
	public interface IPrintingSystem {
		event ChangeEventHandler AfterChange;
	}
	#endregion
	#region IBrickGraphics
	/// <summary>
	/// The drawing surface of a document area; BrickGraphics is the one implementation.
	/// </summary>
	public interface IBrickGraphics {
	}
	#endregion
	#region ILink
	public interface ILink {
		void CreateDocument();
	}
	#endregion
	#region ChangeEventArgs
	public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
	/// <summary>
	/// Tells which page setting changed: "PageSettingsChanged" (paper or orientation) or
	/// "AfterMarginsChange".
	/// </summary>
	public class ChangeEventArgs : EventArgs {
		readonly string eventName;
		public ChangeEventArgs(string eventName) {
			this.eventName = eventName;
		}
		public string EventName { get { return eventName; } }
	}
	#endregion
	#region AccessibleProperties
	/// <summary>
	/// The IAccessible implementation shared by the printing objects: the name is that of a public
	/// property of the object.
	/// </summary>
	static class AccessibleProperties {
		static System.Reflection.PropertyInfo Find(object owner, string name) {
			System.Reflection.PropertyInfo property = owner.GetType().GetProperty(name);
			if(property == null)
				throw new ArgumentException("No property " + name + " on " + owner.GetType().Name, "name");
			return property;
		}
		public static object Get(object owner, string name) {
			return Find(owner, name).GetValue(owner, null);
		}
		public static void Set(object owner, string name, object value) {
			Find(owner, name).SetValue(owner, value, null);
		}
	}
	#endregion
}
