using System;
using System.Runtime.InteropServices;

namespace FitnessWPF
{
    /// <summary>
    /// One conversion job as the native library's TranslateMovideInfo takes it; Converter.StuffTransforminfo fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct MovieInfo
    {
        /// <summary>
        /// Sequential layout marshals the fields in declaration order, so the order and types here
        /// must match the native struct exactly. Reordering or retyping a field shifts every later
        /// one.
        /// </summary>
        public TransformInfo ti;
        [MarshalAs(UnmanagedType.LPWStr)] public string audioname;
        [MarshalAs(UnmanagedType.LPWStr)] public string filename;
        public int listitem;
        public int status;
    }

    /// <summary>
    /// The conversion settings of a MovieInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TransformInfo
    {
        public int vbps;
        public int vwidth;
        public int vheight;
        public int stype;
        public int abps;
        /// <summary>
        /// Without a MarshalAs, a bool field marshals as a 4-byte Win32 BOOL, not as one byte.
        /// </summary>
        public bool addaudio;
        [MarshalAs(UnmanagedType.LPWStr)] public string afile;
        public int bmpbitcol;
        /// <summary>
        /// nint is pointer-sized, so the struct's size differs between 32- and 64-bit processes.
        /// </summary>
        public nint dlg;
        public bool enablecut;
        public bool insertpic;
        public bool insertwave;
        public int imagequality;
        public int ttime;
        public uint etime;
        public uint stime;
        [MarshalAs(UnmanagedType.LPWStr)] public string objpath;
        [MarshalAs(UnmanagedType.LPWStr)] public string vfile;
        public bool overwrite;
        public bool attempothertransform;
        public IntPtr wmmutex;
        public int waittype;
        public int zoommode;
        public bool transplay;
        public int desttype;
        public int bmpdir;
    }
}
