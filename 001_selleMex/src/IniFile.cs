/*
 * Wraps the Win32 private-profile calls for one ini file whose path is given at construction.
 * Writes go straight to that file through WritePrivateProfileString, and reads return the key's
 * text, or an empty string when the section or key is absent.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Ini
{
    /// <summary>
    /// Reads and writes one ini file through kernel32's profile-string calls.
    /// </summary>
    public class IniFile
    {
        public string path;

        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        public string IniReadValue(string Section, string Key)
        {
            // The size passed to GetPrivateProfileString counts the terminating null, so at most
            // 254 characters come back and a longer value is cut short.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }
    }
}
