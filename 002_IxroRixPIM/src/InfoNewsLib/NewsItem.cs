/*
 * A news article that the read-aloud dialog speaks as its title, then its content, and whose speaking
 * state it keeps.
 */
using System;

namespace InfoNewsLib
{
	public class NewsItem
	{
		private string m_title = string.Empty;
		private string m_content = string.Empty;
		private SpeakStyle m_speakStatus = SpeakStyle.None;

		public string Title
		{
			get { return m_title; }
			set { m_title = value; }
		}

		public string Content
		{
			get { return m_content; }
			set { m_content = value; }
		}

		public SpeakStyle SpeakStatus
		{
			get { return m_speakStatus; }
			set { m_speakStatus = value; }
		}
	}
}
