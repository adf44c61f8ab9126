// Stand-in for the outside DevExpress.LookAndFeel namespace: the paint style object (UserLookAndFeel), its parent chain, and the form-wide DefaultLookAndFeel.
using System;
using System.ComponentModel;
using DevExpress.Skins;

namespace DevExpress.LookAndFeel {
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
	#region UserLookAndFeel
	public class UserLookAndFeel : ISkinProvider {
		static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();
		LookAndFeelStyle style = LookAndFeelStyle.Flat;
		bool useDefaultLookAndFeel = true;
		bool useWindowsXPTheme;
		string skinName = "Default";
		UserLookAndFeel parentLookAndFeel;
		public UserLookAndFeel() {
		}
		// The look and feel that DefaultLookAndFeel components set for the whole program.
		public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
		public event EventHandler StyleChanged;
		protected virtual void OnStyleChanged() {
			if(StyleChanged != null) StyleChanged(this, EventArgs.Empty);
		}
		public LookAndFeelStyle Style {
			get { return style; }
			set {
				style = value;
				if(this != defaultLookAndFeel) useDefaultLookAndFeel = false;
				OnStyleChanged();
			}
		}
		public bool UseDefaultLookAndFeel { get { return useDefaultLookAndFeel; } set { useDefaultLookAndFeel = value; OnStyleChanged(); } }
		public bool UseWindowsXPTheme { get { return useWindowsXPTheme; } set { useWindowsXPTheme = value; OnStyleChanged(); } }
		public string SkinName { get { return skinName; } set { skinName = value; OnStyleChanged(); } }
		public UserLookAndFeel ParentLookAndFeel { get { return parentLookAndFeel; } set { parentLookAndFeel = value; OnStyleChanged(); } }
		// The style in effect: the own one, or else the parent's, or else the program's default.
		public UserLookAndFeel ActiveLookAndFeel {
			get {
				if(!useDefaultLookAndFeel || this == defaultLookAndFeel)
					return this;
				if(parentLookAndFeel != null)
					return parentLookAndFeel.ActiveLookAndFeel;
				return defaultLookAndFeel;
			}
		}
		public LookAndFeelStyle ActiveStyle { get { return ActiveLookAndFeel.Style; } }
		public bool ActiveUseWindowsXPTheme { get { return ActiveLookAndFeel.UseWindowsXPTheme; } }
		public string ActiveSkinName { get { return ActiveLookAndFeel.SkinName; } }
		void SetStyle(LookAndFeelStyle style, bool windowsXP) {
			this.useWindowsXPTheme = windowsXP;
			Style = style;
		}
		public void SetFlatStyle() {
			SetStyle(LookAndFeelStyle.Flat, false);
		}
		public void SetUltraFlatStyle() {
			SetStyle(LookAndFeelStyle.UltraFlat, false);
		}
		public void SetOffice2003Style() {
			SetStyle(LookAndFeelStyle.Office2003, false);
		}
		public void SetWindowsXPStyle() {
			SetStyle(LookAndFeelStyle.Style3D, true);
		}
		public void SetSkinStyle(string skinName) {
			this.skinName = skinName;
			SetStyle(LookAndFeelStyle.Skin, false);
		}
	}
	#endregion
	#region DefaultLookAndFeel
	// Sets the look and feel of every control that uses the default one.
	public class DefaultLookAndFeel : Component {
		public DefaultLookAndFeel() {
		}
		public DefaultLookAndFeel(IContainer container) : this() {
			if(container != null) container.Add(this);
		}
		public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
	}
	#endregion
}

namespace DevExpress.LookAndFeel.Helpers {
	// A look and feel owned by a painter or an inner control; it keeps its own style.
	public class EmbeddedLookAndFeel : UserLookAndFeel {
		public EmbeddedLookAndFeel() {
			UseDefaultLookAndFeel = false;
		}
	}
	// A skin look and feel that takes its skin from its parent.
	public class SkinEmbeddedLookAndFeel : UserLookAndFeel {
		public SkinEmbeddedLookAndFeel(UserLookAndFeel parent) {
			ParentLookAndFeel = parent;
			UseDefaultLookAndFeel = false;
			Style = LookAndFeelStyle.Skin;
			if(parent != null)
				SkinName = parent.ActiveSkinName;
		}
	}
}
