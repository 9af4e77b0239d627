/*
 * Declares managed entry points into a native video conversion library and a helper that fills the
 * conversion settings record before a job is handed over. The window handle given to the
 * constructor is the only instance state. StuffTransforminfo copies it into the settings, while
 * the static imports take any handle they need as an argument. Nothing here enforces an order
 * between loading, creating, transforming, stopping and releasing, so callers must keep whatever
 * sequence the native side expects.
 */
using System;
using System.Runtime.InteropServices;

namespace FitnessWPF
{
    class Converter
    {
        /// <summary>
        /// Window handle from the constructor; the only reader is StuffTransforminfo, which stores
        /// it in mi.ti.dlg.
        /// </summary>
        nint parent;
        public Converter(nint hwnd)
        {
            parent = hwnd;
        }
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        extern static nint CreateMutex(nint lpMutexAttributes, bool bInitialOwner, string lpName);
        [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
        extern static bool FreeLibrary(nint hModule);

        /// <summary>
        /// Takes a raw pointer rather than a string, so the caller must build the unmanaged path
        /// buffer itself and keep it alive until the call returns.
        /// </summary>
        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static bool LoadDllFunction(nint dllPath);

        /// <summary>
        /// The path is marshalled as a UTF-16 wide string; this bool result, like the other bool
        /// parameters and returns here, uses the default four-byte Win32 BOOL marshalling.
        /// </summary>
        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static bool CreateTransform(nint hwnd, [MarshalAs(UnmanagedType.LPWStr)] string path);

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void TranslateMovideInfo(MovieInfo mi);

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetMovieTime();

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static bool Transform();

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void SetStop(bool isStop);

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void Release();

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void ReleaseResource();

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void ReleaseInterface();

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void Play(nint hwnd);

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void FullScreen();


        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void OnGraphNotify();

        [DllImport("Transcend_lib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int getFileTime();

        /// <summary>
        /// Always returns true; its only effect is writing into mi, which the caller sees through
        /// ref. mi.ti is replaced by a new TransformInfo first, so fields not assigned below hold
        /// that new object's defaults rather than settings from an earlier call.
        /// </summary>
        public bool StuffTransforminfo(String fname, int width, int height, bool enableCut,
                                    uint startTime, uint endTime, string outputFolder, int quality, int videoType, ref MovieInfo mi)
        {
            {
                #region Initialize
                mi.ti = new TransformInfo();
                mi.audioname = "";
                mi.filename = fname;
                mi.listitem = 0;
                mi.status = 0;
                mi.ti.vbps = 30;
                mi.ti.vwidth = width;
                mi.ti.vheight = height;
                mi.ti.stype = 0;
                mi.ti.abps = 0;
                mi.ti.addaudio = false;
                mi.ti.afile = "";
                mi.ti.bmpbitcol = 1;
                mi.ti.dlg = parent;
                mi.ti.enablecut = enableCut;
                mi.ti.insertpic = true;
                mi.ti.insertwave = true;
                mi.ti.imagequality = quality;
                mi.ti.ttime = 0;
                mi.ti.etime = endTime;
                mi.ti.stime = startTime;
                mi.ti.objpath = outputFolder;
                // The same input name fills both mi.filename and the video source field.
                mi.ti.vfile = fname;
                mi.ti.overwrite = true;
                mi.ti.attempothertransform = true;
                mi.ti.wmmutex = IntPtr.Zero;
                mi.ti.waittype = 1;
                #endregion
                mi.ti.zoommode = 2;
                mi.ti.transplay = false;
                mi.ti.desttype = videoType;
                mi.ti.bmpdir = 0;
                return true;

            }
        }
    }
}
