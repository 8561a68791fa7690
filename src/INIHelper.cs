/*
 * Declares a P/Invoke binding to the Windows kernel32 function that writes a keyed string value
 * into an INI file section.
 */
namespace Construction.BatchCreateMap
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// INI文件操作辅助类。
    /// </summary>
    public class INIHelper
    {
        /// <summary>
        /// The Win32 call returns nonzero on success and zero on failure; its arguments are the
        /// section, key, value and file path.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);
    }
}
