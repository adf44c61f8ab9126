/*
 * Stand-in for the Microsoft Agent server's interop types (AgentServerObjects): AgentServer and the class
 * that implements it, AgentServerClass, with IAgentEx. The agent server is a host program with animated
 * characters and speech engines; this plain stand-in does not read the character file and shows no
 * character, but keeps each loaded character and speaks its text through espeak-ng where that is installed
 * (AgentCharacter).
 */
using System;
using System.Collections;

namespace AgentServerObjects {
	#region AgentServer
	public interface AgentServer : IAgentEx {
	}

	public interface IAgentEx {
		void Load(object vLoadKey, out int pdwCharID, out int pdwReqID);
		void GetCharacterEx(int dwCharID, out IAgentCharacterEx ppCharacterEx);
	}

	public class AgentServerClass : AgentServer {
		static int lastRequestID;
		readonly Hashtable characters = new Hashtable();
		int lastCharacterID;

		// Every request of the server gets its own ID, as the agent's requests do.
		internal static int NextRequestID() {
			return System.Threading.Interlocked.Increment(ref lastRequestID);
		}
		public void Load(object vLoadKey, out int pdwCharID, out int pdwReqID) {
			if(vLoadKey == null)
				throw new ArgumentNullException("vLoadKey");
			pdwCharID = ++lastCharacterID;
			characters[pdwCharID] = new AgentCharacter();
			pdwReqID = NextRequestID();
		}
		public void GetCharacterEx(int dwCharID, out IAgentCharacterEx ppCharacterEx) {
			ppCharacterEx = characters[dwCharID] as IAgentCharacterEx;
			if(ppCharacterEx == null)
				throw new ArgumentException("No character is loaded with this ID.", "dwCharID");
		}
	}
	#endregion
}
