/*
 * The flags that SoundPlayer.Play hands to the Windows PlaySound function with the file name.
 */
using System;

namespace DevExpress.XtraScheduler.Native {
	[Flags]
	public enum SoundFlags {
	}
}
