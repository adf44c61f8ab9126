/*
 * Plays or stops sounds through the Windows PlaySound function, passing file names as ASCII bytes.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace DevExpress.XtraScheduler.Native {
	public class SoundPlayer {
		[DllImport("WinMM.dll")]
		private static extern bool PlaySound( byte[] from, int flags ); // MBCS
		public static void Play(string fileName, SoundFlags flags) {
			// The array is one byte longer than the name and starts zero-filled, so its last byte
			// ends the string.
			byte[] aBytes = new Byte[unchecked((uint)(fileName.Length + 1))];
			Encoding.ASCII.GetBytes(fileName, 0, fileName.Length, aBytes, 0);
			PlaySound(aBytes, unchecked((int)flags) | unchecked((int)0x00020000));
		}
		public static void StopPlay() {
			PlaySound(null, unchecked((int)0x00000040));
		}
	}
}
