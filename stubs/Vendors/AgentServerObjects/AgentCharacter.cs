/*
 * Stand-in for a Microsoft Agent character (IAgentCharacterEx), a part of the agent server stand-in
 * (AgentServer.cs). It shows no figure. It keeps its language and its speech mode, and queues the texts
 * it is asked to speak: they are spoken one after another by espeak-ng, in the voice of the speech mode
 * (or of the language), where espeak-ng is installed; elsewhere a request is done at once, without sound.
 * Stop and StopAll take requests out of the queue and cut the one being spoken.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace AgentServerObjects {
	#region IAgentCharacterEx
	public interface IAgentCharacterEx {
		void SetLanguageID(int langid);
		void Show(int fFast, out int pdwReqID);
		void SetTTSModeID(string bszModeID);
		void StopAll(int lTypes);
		void Speak(string bszText, string bszUrl, out int pdwReqID);
		void Stop(int dwReqID);
	}
	#endregion

	#region AgentCharacter
	class AgentCharacter : IAgentCharacterEx {
		const int StopTypeSpeak = 0x4;
		// espeak-ng voices of the speech modes the program picks, by mode ID.
		static readonly Hashtable modeVoices = CreateModeVoices();
		int languageID = 0x409;
		string modeID;
		readonly Queue requests = new Queue();
		int speakingID;
		Process speaking;
		Thread speaker;

		static Hashtable CreateModeVoices() {
			Hashtable voices = new Hashtable(StringComparer.OrdinalIgnoreCase);
			string[] modes = {
				"{CA141FD0-AC7F-11D1-97A3-006008273000}", "en-us+m3", "{CA141FD0-AC7F-11D1-97A3-006008273008}", "en-us+f3",
				"{227A0E41-A92A-11D1-B17B-0020AFED142E}", "en-gb+m3", "{227A0E40-A92A-11D1-B17B-0020AFED142E}", "en-gb+f3",
				"{A778E061-A936-11d1-B17B-0020AFED142E}", "ja+m3", "{A778E060-A936-11d1-B17B-0020AFED142E}", "ja+f3",
				"{A0DDCA41-A92C-11d1-B17B-0020AFED142E}", "nl+m3", "{A0DDCA40-A92C-11d1-B17B-0020AFED142E}", "nl+f3",
				"{0879A4E1-A92C-11d1-B17B-0020AFED142E}", "fr-fr+m3", "{0879A4E0-A92C-11d1-B17B-0020AFED142E}", "fr-fr+f3",
				"{3A1FB761-A92B-11d1-B17B-0020AFED142E}", "de+m3", "{3A1FB760-A92B-11d1-B17B-0020AFED142E}", "de+f3",
				"{7EF71701-A92D-11d1-B17B-0020AFED142E}", "it+m3", "{7EF71700-A92D-11d1-B17B-0020AFED142E}", "it+f3",
				"{12E0B721-A936-11d1-B17B-0020AFED142E}", "ko+m3", "{12E0B720-A936-11d1-B17B-0020AFED142E}", "ko+f3",
				"{8AA08CA1-A1AE-11d3-9BC5-00A0C967A2D1}", "pt-br+m3", "{8AA08CA0-A1AE-11d3-9BC5-00A0C967A2D1}", "pt-br+f3",
				"{06377F81-D48E-11d1-B17B-0020AFED142E}", "ru+m3", "{06377F80-D48E-11d1-B17B-0020AFED142E}", "ru+f3",
				"{2CE326E1-A935-11d1-B17B-0020AFED142E}", "es+m3", "{2CE326E0-A935-11d1-B17B-0020AFED142E}", "es+f3"
			};
			for(int i = 0; i < modes.Length; i += 2)
				voices[modes[i]] = modes[i + 1];
			return voices;
		}
		// The espeak-ng voice of a Windows language ID (primary language in the low ten bits).
		static string LanguageVoice(int langid) {
			switch(langid & 0x3FF) {
				case 0x07: return "de";
				case 0x09: return (langid >> 10) == 2 ? "en-gb" : "en-us";
				case 0x0A: return "es";
				case 0x0C: return "fr-fr";
				case 0x10: return "it";
				case 0x11: return "ja";
				case 0x12: return "ko";
				case 0x13: return "nl";
				case 0x16: return (langid >> 10) == 2 ? "pt" : "pt-br";
				case 0x19: return "ru";
				default: return "en-us";
			}
		}
		string Voice {
			get {
				string voice = modeID != null ? modeVoices[modeID] as string : null;
				return voice != null ? voice : LanguageVoice(languageID);
			}
		}

		public void SetLanguageID(int langid) {
			languageID = langid;
		}
		public void Show(int fFast, out int pdwReqID) {
			pdwReqID = AgentServerClass.NextRequestID();
		}
		public void SetTTSModeID(string bszModeID) {
			modeID = bszModeID;
		}
		public void Speak(string bszText, string bszUrl, out int pdwReqID) {
			pdwReqID = AgentServerClass.NextRequestID();
			lock(requests) {
				requests.Enqueue(new object[] { pdwReqID, bszText != null ? bszText : string.Empty, Voice });
				if(speaker == null) {
					speaker = new Thread(new ThreadStart(SpeakRequests));
					speaker.IsBackground = true;
					speaker.Start();
				}
				Monitor.Pulse(requests);
			}
		}
		public void Stop(int dwReqID) {
			lock(requests) {
				object[] left = requests.ToArray();
				requests.Clear();
				foreach(object[] request in left)
					if((int)request[0] != dwReqID)
						requests.Enqueue(request);
				if(speakingID == dwReqID)
					CutSpeech();
			}
		}
		public void StopAll(int lTypes) {
			if((lTypes & StopTypeSpeak) == 0)
				return;
			lock(requests) {
				requests.Clear();
				CutSpeech();
			}
		}
		void CutSpeech() {
			try {
				if(speaking != null && !speaking.HasExited)
					speaking.Kill();
			}
			catch(InvalidOperationException) {
			}
		}

		// Speaks the queued requests one after another.
		void SpeakRequests() {
			while(true) {
				object[] request;
				lock(requests) {
					while(requests.Count == 0)
						Monitor.Wait(requests);
					request = (object[])requests.Dequeue();
					speakingID = (int)request[0];
					speaking = StartSpeech((string)request[1], (string)request[2]);
				}
				if(speaking != null)
					speaking.WaitForExit();
				lock(requests) {
					if(speaking != null)
						speaking.Dispose();
					speaking = null;
					speakingID = 0;
				}
			}
		}
		static Process StartSpeech(string text, string voice) {
			string program = FindEspeak();
			if(program == null || text.Trim().Length == 0)
				return null;
			ProcessStartInfo start = new ProcessStartInfo(program, "-v " + voice + " --stdin");
			start.UseShellExecute = false;
			start.CreateNoWindow = true;
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			try {
				Process process = Process.Start(start);
				process.OutputDataReceived += delegate { };
				process.ErrorDataReceived += delegate { };
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();
				process.StandardInput.Write(text);
				process.StandardInput.Close();
				return process;
			}
			catch(Exception) {
				return null;
			}
		}
		static string FindEspeak() {
			string path = Environment.GetEnvironmentVariable("PATH");
			if(path == null)
				return null;
			foreach(string dir in path.Split(Path.PathSeparator)) {
				if(dir.Length == 0)
					continue;
				string program = Path.Combine(dir, "espeak-ng");
				if(File.Exists(program))
					return program;
			}
			return null;
		}
	}
	#endregion
}
