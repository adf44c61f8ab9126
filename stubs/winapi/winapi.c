/* Stand-in for the Win32 functions that the code calls through [DllImport] (kernel32, winmm, wininet).
   Mono reaches it through the <dllmap> entries of the assemblies' .config files. */
