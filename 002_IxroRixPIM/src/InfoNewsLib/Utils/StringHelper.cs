/*
 * String tests and clean-up for text that is spoken: a news text may hold HTML, whose tags are not
 * read out.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace InfoNewsLib.Utils
{
	public class StringHelper
	{
		private static Regex m_htmlTag = new Regex("<[^>]*>");

		/// <summary>
		/// True for null, an empty string or one of white space only.
		/// </summary>
		public static bool EmptyTrimOrNull(string str)
		{
			return str == null || str.Trim().Length == 0;
		}

		/// <summary>
		/// Puts a space in place of each HTML tag and turns the character entities (such as the one for an
		/// ampersand) into their characters, so that neither is read out.
		/// </summary>
		public static string ReplaceSomeHtmlTag(string str)
		{
			return HttpUtility.HtmlDecode(m_htmlTag.Replace(str, " "));
		}
	}
}
