/*
 * Loads an animated character from GIS.acs in the startup folder through the Agent server and
 * speaks text through it in a chosen language and voice. The constructor decides once whether
 * speech works: it needs at least one wave output device and a successful load, language set and
 * show. It records the result in a flag, and every later call does nothing while that flag is
 * false. Request IDs returned by the server are kept in one field, so the latest speak request can
 * be stopped or cut off by the next one.
 */
using System;
using AgentServerObjects;

namespace IxroRix.WinGui.Utility
{
	public class TextToSpeech
	{
		/// <summary>
		/// Voice mode IDs in braced form that SetSpeakVoice passes unchanged to SetTTSModeID, with
		/// a male and a female entry for each language.
		/// </summary>
		public static string TTS_EN_US_MALE = "{CA141FD0-AC7F-11D1-97A3-006008273000}";
		public static string TTS_EN_US_FEMALE = "{CA141FD0-AC7F-11D1-97A3-006008273008}";
		public static string TTS_EN_BRI_MALE = "{227A0E41-A92A-11D1-B17B-0020AFED142E}";
		public static string TTS_EN_BRI_FEMALE = "{227A0E40-A92A-11D1-B17B-0020AFED142E}";
		public static string TTS_JA_JP_MALE = "{A778E061-A936-11d1-B17B-0020AFED142E}";
		public static string TTS_JA_JP_FEMALE = "{A778E060-A936-11d1-B17B-0020AFED142E}";

		public static string TTS_DUTCH_MALE = "{A0DDCA41-A92C-11d1-B17B-0020AFED142E}";
		public static string TTS_DUTCH_FEMALE = "{A0DDCA40-A92C-11d1-B17B-0020AFED142E}";
		public static string TTS_FRENCH_MALE = "{0879A4E1-A92C-11d1-B17B-0020AFED142E}";
		public static string TTS_FRENCH_FEMALE = "{0879A4E0-A92C-11d1-B17B-0020AFED142E}";
		public static string TTS_GERMAN_MALE = "{3A1FB761-A92B-11d1-B17B-0020AFED142E}";
		public static string TTS_GERMAN_FEMALE = "{3A1FB760-A92B-11d1-B17B-0020AFED142E}";
		public static string TTS_ITALIAN_MALE = "{7EF71701-A92D-11d1-B17B-0020AFED142E}";
		public static string TTS_ITALIAN_FEMALE = "{7EF71700-A92D-11d1-B17B-0020AFED142E}";
		public static string TTS_KOREA_MALE = "{12E0B721-A936-11d1-B17B-0020AFED142E}";
		public static string TTS_KOREA_FEMALE = "{12E0B720-A936-11d1-B17B-0020AFED142E}";
		public static string TTS_PORTUGUESE_BRAZIL_MALE = "{8AA08CA1-A1AE-11d3-9BC5-00A0C967A2D1}";
		public static string TTS_PORTUGUESE_BRAZIL_FEMALE = "{8AA08CA0-A1AE-11d3-9BC5-00A0C967A2D1}";
		public static string TTS_RUSSIAN_MALE = "{06377F81-D48E-11d1-B17B-0020AFED142E}";
		public static string TTS_RUSSIAN_FEMALE = "{06377F80-D48E-11d1-B17B-0020AFED142E}";
		public static string TTS_SPANISH_MALE = "{2CE326E1-A935-11d1-B17B-0020AFED142E}";
		public static string TTS_SPANISH_FEMALE = "{2CE326E0-A935-11d1-B17B-0020AFED142E}";

		private AgentServerObjects.AgentServer Srv;
		/// <summary>
		/// Static, so all instances share the last request ID, and Speak treats zero as having no
		/// earlier request to cancel.
		/// </summary>
		private static int dwReqID = 0;
		private AgentServerObjects.IAgentEx SrvEx = null;
		private bool OKflag = false;
		private AgentServerObjects.IAgentCharacterEx CharacterEx = null;

		public bool Speakable
		{
			get { return this.OKflag; }
			set { this.OKflag = value; }
		}
		
		/// <summary>
		/// language goes unchanged to SetLanguageID; any exception from loading, fetching, setting
		/// the language or showing leaves the instance mute instead of failing construction.
		/// </summary>
		public TextToSpeech(int language)
		{
			OKflag = false;
			if (WAVSounds.waveOutGetNumDevs() == 0)//음원 장치 없으면...
			{
				OKflag = false;
                return;
			}
			if (Srv == null) Srv = new AgentServerClass();
			if (Srv == null) 
			{
				OKflag = false;
				return;
			}
			SrvEx = Srv as IAgentEx;
			int dwCharID = 0;
			try
			{
                // Load returns the character ID that GetCharacterEx needs on the next line.
                SrvEx.Load(System.Windows.Forms.Application.StartupPath + "\\GIS.acs", out dwCharID, out dwReqID);
				SrvEx.GetCharacterEx(dwCharID, out CharacterEx);
				CharacterEx.SetLanguageID(language);
				CharacterEx.Show(0, out dwReqID);
				// Reached only when every call above has succeeded.
				OKflag = true;
			}
			catch(Exception)
			{
				OKflag = false;
			}
		}

		public void SetSpeakVoice(string sexVoicestyle)
		{
			if (OKflag) CharacterEx.SetTTSModeID(sexVoicestyle);
		}
		public void Speak(string text)
		{
			if(OKflag)
			{
                // Stopping the earlier request first keeps new text from queuing behind speech that
                // is still playing.
                if (CharacterEx != null && dwReqID != 0 ) CharacterEx.Stop(dwReqID);
                // The new request ID replaces the stored one, so Stop acts on this text.
                CharacterEx.Speak(text, null, out dwReqID);
			}
		}
		public void Stop()
		{
			if(OKflag)
				CharacterEx.Stop(dwReqID);
		}
		public void SaveToFile()
		{

		}
	}
}
