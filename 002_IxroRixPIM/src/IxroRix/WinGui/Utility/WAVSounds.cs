/*
 * Declares winmm.dll wave output functions for calls from managed code; TextToSpeech turns speech
 * off when the device count is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace IxroRix.WinGui.Utility
{
    public class WAVSounds
    {
        ///Returns the number of waveform-audio output devices present in the system.
        [DllImport("winmm.dll")]
        public static extern uint waveOutGetNumDevs();
        [DllImport("winmm.dll")]
        public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);
        [DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);
    }
}
