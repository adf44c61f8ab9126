/*
 * The user's settings for the dialogs of the IxroRix.WinGui shell, such as the read-aloud language
 * and voice. They are kept where the program keeps its settings: in its registry key, section
 * "Settings".
 */
using System;
using IxroRix.PIM.Common;

namespace IxroRix.WinGui.Main
{
	public class Settings
	{
		private const string SECTION = "Settings";
		private Registry m_registry = new Registry();

		/// <summary>
		/// The value kept under key as a string, or defaultValue while none is kept.
		/// </summary>
		public string GetString(string key, string defaultValue)
		{
			object value = m_registry.GetValue(SECTION, key);
			return value == null ? defaultValue : value.ToString();
		}

		/// <summary>
		/// Keeps value under key; null removes the key.
		/// </summary>
		public void SetProperty(string key, object value)
		{
			m_registry.SetValue(SECTION, key, value);
		}
	}
}
