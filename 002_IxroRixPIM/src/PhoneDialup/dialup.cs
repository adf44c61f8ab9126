using System;
using System.Runtime.InteropServices ;
namespace IxroRix.PIM.PhoneDialup {
	public class Dialup {
		[Flags]
		private enum InternetConnectionState {
			INTERNET_CONNECTION_MODEM			= 0x1,
			INTERNET_CONNECTION_LAN				= 0x2,
			INTERNET_CONNECTION_PROXY			= 0x4,
			INTERNET_RAS_INSTALLED				= 0x10,
			INTERNET_CONNECTION_OFFLINE			= 0x20,
			INTERNET_CONNECTION_CONFIGURED		= 0x40
		}

		[Flags]
		private enum InternetDialFlags {
			INTERNET_DIAL_FORCE_PROMPT			= 0x2000,
			INTERNET_DIAL_SHOW_OFFLINE			= 0x4000,
			INTERNET_DIAL_UNATTENDED			= 0x8000
		}
		[DllImport("wininet.dll", CharSet=CharSet.Auto)]
		private static extern bool InternetGetConnectedState(ref InternetConnectionState lpdwFlags, int dwReserved);

		[DllImport("wininet.dll", CharSet=CharSet.Auto)]
		private static extern int InternetDial(IntPtr hwndParent,[MarshalAs(UnmanagedType.LPStr)] string strConnection,[MarshalAs(UnmanagedType.U4)] int dwFlags,ref int dwConnection, int dwReserved);

		[DllImport("wininet.dll", CharSet=CharSet.Auto)]
		private static extern int InternetHangup([MarshalAs(UnmanagedType.U4)] int nConnection,[MarshalAs(UnmanagedType.U4)] int dwReserved);

		public Dialup() { 
		}
		//Function to call the internet dial up.
		public int DialUp() {
			//Internet connection connect state declaration
			InternetConnectionState state = (InternetConnectionState) 0;
			//internet connection integer value
			int i = 0;
			//Check the internet connection state of the client
			bool ret = InternetGetConnectedState(ref state, 0);
			/*if internet not connected than code to dialup*/
			if (ret == false) {
				//checking dialup connection is failed or  not
				int res = InternetDial(IntPtr.Zero, "", (int) InternetDialFlags.INTERNET_DIAL_FORCE_PROMPT, ref i, 0);
				//intialing the result to variable outvalue
				int outvalue = res;
				//checking the states of the dialup connection
				switch (outvalue) {
					//Returns normal reason
					case ((int)0):
						break;
					case ((int)(87+0)):
						break;
					case ((int)(631)):
					default :
						break;
				}
				//If not connected Hangup auto the internet connection
				if (outvalue != 0) {
					InternetHangup(i, 0);
					return outvalue;
				}
			}

			return 0;
		}
	}
}
