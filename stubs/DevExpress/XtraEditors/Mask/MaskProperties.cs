// Stand-in for the outside DevExpress.XtraEditors.Mask namespace: the mask settings that the designer code stores on a text editor.
using System;

namespace DevExpress.XtraEditors.Mask {
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
	public enum AutoCompleteType { Default, None, Strong, Optimistic }
	#region MaskProperties
	public class MaskProperties {
		AutoCompleteType autoComplete = AutoCompleteType.Default;
		bool beepOnError, ignoreMaskBlank = true, saveLiteral = true, showPlaceHolders = true, useMaskAsDisplayFormat;
		string editMask = String.Empty;
		MaskType maskType = MaskType.None;
		char placeHolder = '_';
		public AutoCompleteType AutoComplete { get { return autoComplete; } set { autoComplete = value; } }
		public bool BeepOnError { get { return beepOnError; } set { beepOnError = value; } }
		public string EditMask { get { return editMask; } set { editMask = value == null ? String.Empty : value; } }
		public bool IgnoreMaskBlank { get { return ignoreMaskBlank; } set { ignoreMaskBlank = value; } }
		public MaskType MaskType { get { return maskType; } set { maskType = value; } }
		public char PlaceHolder { get { return placeHolder; } set { placeHolder = value; } }
		public bool SaveLiteral { get { return saveLiteral; } set { saveLiteral = value; } }
		public bool ShowPlaceHolders { get { return showPlaceHolders; } set { showPlaceHolders = value; } }
		public bool UseMaskAsDisplayFormat { get { return useMaskAsDisplayFormat; } set { useMaskAsDisplayFormat = value; } }
	}
	#endregion
}
