/*
 * Reads and writes Windows INI files through the kernel32 profile functions, passing every string
 * as UTF-16. Most operations have one overload that takes the file path and one that uses the path
 * field. The list readers allocate an unmanaged buffer, let the API fill it with null-separated
 * strings, and split them into an array. They free the buffer in a finally block, so it is
 * released even when the call or the split throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Ini
{
    public class RWIniFile
    {

        private const string version = "v1.0.1";

        /// <summary>
        /// This is the buffer length in characters for the section-name and key-name readers; each
        /// buffer is this many UTF-16 units, so twice as many bytes are allocated.
        /// </summary>
        public const int MaxSectionSize = 32767;

        /// <summary>
        /// Read by every overload that takes no path argument; the parameterless constructor leaves
        /// it null.
        /// </summary>
        public string path;//INI檔名

        //宣告讀寫INI檔的API函數
        [DllImport("kernel32", CharSet = CharSet.Unicode)]

        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// The StringBuilder overload serves single-value reads. The IntPtr overload further down
        /// serves key-name listing, where the result holds several null-separated strings that a
        /// StringBuilder would cut at the first null.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]

        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]

        private static extern int GetPrivateProfileSection(string section, IntPtr lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]

        public static extern int GetPrivateProfileSectionNames(IntPtr lpszReturnBuffer, uint nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]

        public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, IntPtr lpReturnedString, uint nSize, string lpFileName);


        //類的構造函數，傳遞INI檔的路徑和檔名
        public RWIniFile(string INIPath)
        {
            path = INIPath;
        }

        public RWIniFile()
        {
        }
        //***********************************************
        ///<summary>

        ///寫INI文件取值

        ///</summary>

        ///<param name="Section">項目名稱(如 [TypeName] )</param>

        ///<param name="Key">鍵</param>

        ///<param name="Value">值</param>
        public void IniWriteValue(string Section, string Key, string Value)
        {

            // In WritePrivateProfileString a null Key removes the whole Section and a null Value
            // removes only that key; ClearSection relies on the first case.
            WritePrivateProfileString(Section, Key, Value, this.path);

        }
        //***********************************************
        ///<summary>

        ///寫INI文件取值

        ///</summary>

        ///<param name="Section">項目名稱(如 [TypeName] )</param>

        ///<param name="Key">鍵</param>

        ///<param name="Value">值</param>

        ///<param name="inipath">ini路徑</param>
        public void IniWriteValue(string Section, string Key, string Value, string inipath)
        {

            WritePrivateProfileString(Section, Key, Value, inipath);

        }
        //***********************************************

        ///<summary>

        ///讀取INI文件中指定的Key的值

        ///</summary>

        ///<param name="Section">Section</param>

        ///<param name="Key">Key</param>

        ///<returns></returns>

        public string IniReadValue(string Section, string Key)
        {

            // This overload reads with a 2048-character buffer, the one taking a path with 255; a
            // longer value comes back cut to fit, and a missing key gives the empty default.
            StringBuilder temp = new StringBuilder(2048);

            GetPrivateProfileString(Section, Key, "", temp, 2048, this.path);

            return temp.ToString();
        }
        //***********************************************

        ///<summary>

        ///讀取INI文件中指定的Key的值

        ///</summary>

        ///<param name="Section">Section</param>

        ///<param name="Key">Key</param>

        ///<param name="filePath">ini路徑</param>

        ///<returns></returns>

        public string IniReadValue(string Section, string Key, string inipath)
        {

            // Only 254 characters plus the terminating null fit here, and MainWindow and Setting
            // read every setting through this overload.
            StringBuilder temp = new StringBuilder(255);

            GetPrivateProfileString(Section, Key, "", temp, 255, inipath);

            return temp.ToString();

        }

        public string[] ReadSection(string section)

        {
            StringBuilder returnStr = new StringBuilder();

            // SIZE counts characters; the allocation multiplies it by sizeof(char) to get bytes.
            int SIZE = 2048;

            IntPtr pReturnedString = Marshal.AllocCoTaskMem(SIZE * sizeof(char));
            try
            {
                // The return value counts characters, not bytes; the buffer holds "key=value"
                // entries, each ended by a null.
                int bytesReturned = GetPrivateProfileSection(section, pReturnedString, SIZE, path);

                // Stopping one short drops the null after the last entry, so the Split below gives
                // one element per entry with no empty one at the end. When 0 is returned the loop
                // does not run and the result is a single empty string.
                for (int i = 0; i < bytesReturned - 1; i++)
                {
                    // Each UTF-16 unit is read as a 16-bit integer at byte offset i * 2.
                    returnStr.Append((char)Marshal.ReadInt16(pReturnedString, i * sizeof(char)));

                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(pReturnedString);
            }
            return returnStr.ToString().Split('\0');

        }

        /// <span class="summary">將GetPrivateProfileSectionNames返回的以 '\0'分割的字節數組轉換成字符串數組 </span>
        /// <span class="params">傳遞字符串數組值指針</span>
        /// <span class="params">值長度</span>
        /// <returns></returns>
        private static string[] ConvertNullSeperatedStringToStringArray(IntPtr ptr, int valLength)
        {
            // A length of 0 gives an empty array; otherwise valLength - 1 characters are read,
            // which leaves out the final null. Example: a buffer "A\0B\0\0" with 4 returned reads
            // "A\0B" and splits into A and B.
            string[] result;

            if (valLength == 0)//沒有值
            {
                result = new string[0];
            }
            else
            {
                // Convert the buffer into a string.  Decrease the length
                // by 1 so that we remove the second NULL character.

                string buf = Marshal.PtrToStringAuto(ptr, valLength - 1);

                // Parse out the nulls and return the array.
                result = buf.Split('\0');
            }

            return result;

        }

        //***********************************************

        ///<span class="summary">讀INI文件裡所有SectionName</ span >
        ///<span class="params">ini路徑</span >
        ///<returns>返回所有的SectionName數組</returns>
        public string[] GetSectionNames(string inipath)
        {

            string[] result;
            uint maxBuffer = MaxSectionSize; //Max size section = 32767
            IntPtr pReturnedString = Marshal.AllocCoTaskMem((int)maxBuffer * sizeof(char));

            try
            {
                // The API writes the names into the buffer null-separated and returns their length
                // in characters, which the converter needs to know where to stop.
                int bytesReturned = GetPrivateProfileSectionNames(pReturnedString, maxBuffer, inipath);

                result = ConvertNullSeperatedStringToStringArray(pReturnedString, bytesReturned);



            }

            finally
            {

                Marshal.FreeCoTaskMem(pReturnedString);

            }

            return result;

        }

        //***********************************************

        ///<span class="summary">讀INI文件裡所有SectionName</ span >
        ///<returns>返回所有的SectionName數組</returns>
        public string[] GetSectionNames()
        {

            string[] result;
            uint maxBuffer = MaxSectionSize; //Max size section = 32767
            IntPtr pReturnedString = Marshal.AllocCoTaskMem((int)maxBuffer * sizeof(char));

            try
            {
                int bytesReturned = GetPrivateProfileSectionNames(pReturnedString, maxBuffer, path);

                result = ConvertNullSeperatedStringToStringArray(pReturnedString, bytesReturned);



            }

            finally
            {

                Marshal.FreeCoTaskMem(pReturnedString);

            }

            return result;

        }
        //***********************************************

        ///<span class="summary">Reads the key names in the specified section of the initialization file. </ span >
        ///<span class="params">該段的名稱 </ span >
        ///<span class="params">ini文件路徑</ span >
        ///<returns>真的話數組</returns>
        public string[] GetKeyNames(string sectionName, string inipath)
        {

            // A null section with a null key would make the API list section names instead of
            // keys, so a null section is rejected before any buffer is allocated.
            if (sectionName == null)
            {

                throw new ArgumentNullException("sectionName");

            }

            string[] result;
            uint maxBuffer = MaxSectionSize; //Max size section = 32767 characters
            IntPtr pReturnedString = Marshal.AllocCoTaskMem((int)maxBuffer * sizeof(char));

            try
            {
                //返回Key的buffer長度
                int bytesReturned = GetPrivateProfileString(sectionName, null, null, pReturnedString, maxBuffer, inipath);

                // The call above passes a null key and a null default, which makes the API return
                // the section's key names as null-separated strings.
                result = ConvertNullSeperatedStringToStringArray(pReturnedString, bytesReturned);

            }

            finally
            {

                Marshal.FreeCoTaskMem(pReturnedString);

            }

            return result;

        }

        //***********************************************

        ///<span class="summary">Reads the key names in the specified section of the initialization file. </ span >
        ///<span class="params">該段的名稱 </ span >

        ///<returns>真的話數組</returns>
        public string[] GetKeyNames(string sectionName)
        {

            if (sectionName == null)
            {

                throw new ArgumentNullException("sectionName");

            }

            string[] result;
            uint maxBuffer = MaxSectionSize; //Max size section = 32767 characters
            IntPtr pReturnedString = Marshal.AllocCoTaskMem((int)maxBuffer * sizeof(char));

            try
            {
                //返回Key的buffer長度
                int bytesReturned = GetPrivateProfileString(sectionName, null, null, pReturnedString, maxBuffer, path);

                result = ConvertNullSeperatedStringToStringArray(pReturnedString, bytesReturned);

            }

            finally
            {

                Marshal.FreeCoTaskMem(pReturnedString);

            }

            return result;

        }

        //***********************************************

        ///<span class="summary">清空某個Section</ span >
        ///<span class="params">Section名 </ span >
        ///<span class="params">ini路徑</ span >
        public void ClearSection(string sectionName, string inipath)
        {

            // Passing null for both key and value deletes the section together with all its keys,
            // rather than leaving an empty section behind.
            IniWriteValue(sectionName, null, null, inipath);

        }
        //***********************************************

        ///<span class="summary">清空某個Section</ span >
        ///<span class="params">Section名 </ span >

        public void ClearSection(string sectionName)
        {

            // Works on the file named by the path field.
            IniWriteValue(sectionName, null, null);

        }

    }

}
