/*
 * Reads the first 512 bytes of a file and scans them for the four-byte marker "amvh". It decodes
 * picture width, height and a duration (hours, minutes, seconds) at fixed offsets after that
 * marker. If the marker is absent, every field is zero.
 */
using System.IO;

namespace AMVReader
{
    class AMVHeaderReader
    {
        byte[] RawData;

        public AMVHeaderReader(string path)
        {
            RawData = new byte[512];
            ReadRawData(path, ref RawData);
        }

        /// <summary>
        /// The caller's array is filled in place, so bytes past the end of a shorter file stay
        /// zero.
        /// </summary>
        void ReadRawData(string path, ref byte[] RawData)
        {
            FileStream fs = File.OpenRead(path);
            fs.Read(RawData, 0, 512);
            fs.Close();
            fs.Dispose();
        }

       public struct amvheader
        {
            public int width;
            public int height;
            public int second;
            public int minute;
            public int hour;
        };

        public amvheader GetDuration()
        {
            amvheader AMV;

            AMV = new amvheader();

            // Stopping at i + 63 keeps every read at offsets up to i + 63 inside the buffer. If
            // the marker appears more than once, the last match wins.
            for (int i = 0; i + 63 < RawData.Length; i++)
            {
                if (RawData[i] == (byte)'a' && RawData[i + 1] == (byte)'m' && RawData[i + 2] == (byte)'v' && RawData[i + 3] == (byte)'h')
                {
                    // Width and height are little-endian 32-bit integers: bytes 10 00 00 00 give
                    // 16.
                    AMV.width  = RawData[i + 40] + (RawData[i + 41] << 8) + (RawData[i + 42] << 16) + (RawData[i + 43] << 24);
                    AMV.height = RawData[i + 44] + (RawData[i + 45] << 8) + (RawData[i + 46] << 16) + (RawData[i + 47] << 24);
                    AMV.second = RawData[i + 60];
                    AMV.minute = RawData[i + 61];
                    AMV.hour   = RawData[i + 62] + (RawData[i + 63] << 8);
                }
            }

            return AMV;
        }
    }
}
