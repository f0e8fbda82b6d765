/*
 * Reads and writes key/value pairs in INI files through the Win32 profile functions in kernel32.
 * ReadIniData and WriteIniData pass the key and value through encoderString before writing and
 * DeEncoderString after reading. The NoED pair uses keys and values exactly as given. Both writers
 * create a missing file first, and both readers return an empty string when the file is absent.
 * The two pairs don't mix: a key written with WriteIniData is stored in its substituted form, so
 * ReadIniDataNoED given the plain key will not find it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
namespace BrataTix.Common.StaticObj
{
    /// <summary>
    /// 专用于配置文件读取的类
    /// </summary>
    public class OperateConfigIniFile
    {
        #region dll引用
        /// <summary>
        /// WritePrivateProfileString returns nonzero on success and zero on failure; the writers
        /// below rely on this.
        /// </summary>
        [DllImport("kernel32")]
        //写入小配置文件
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// GetPrivateProfileString copies the stored value, or the default when the key is absent,
        /// into retVal, truncated to size characters. It returns the number of characters copied,
        /// not counting the terminating null.
        /// </summary>
        [DllImport("kernel32")]
        //读取小配置文件
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        #region 读取特殊字符串
        /// <summary>
        /// 读取iniData
        /// </summary>
        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {
            // A missing file yields an empty string, not NoText.
            if (File.Exists(iniFilePath))
            {
                string encodedKey = encoderString(Key);
                // Values longer than 1024 characters, terminator included, come back truncated.
                StringBuilder temp = new StringBuilder(1024);
                long copied = GetPrivateProfileString(Section, encodedKey, NoText, temp, 1024, iniFilePath);
                // Zero means the result is empty: either the stored value is empty or the key is
                // missing and the default is empty.
                if (copied == 0)
                {
                    // The default also goes through DeEncoderString, so substitute characters in
                    // NoText come back changed.
                    return DeEncoderString(NoText);
                }
                else
                {
                    return DeEncoderString(temp.ToString());
                }
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 写入IniData
        /// </summary>
        public static bool WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            if (!File.Exists(iniFilePath))
            {
                // The stream is disposed at once so its handle is released before the profile
                // function opens the file.
                File.Create(iniFilePath).Dispose();
            }
            // Only the key and value are substituted; the section name is stored as given. A null
            // key or value throws in encoderString.
            string encodedKey = encoderString(Key);
            Value = encoderString(Value);
            long written = WritePrivateProfileString(Section, encodedKey, Value, iniFilePath);
            if (written == 0)
                return false;
            else
                return true;
        }
        #endregion

        #region 转换
        /// <summary>
        /// 转换特殊字符
        /// </summary>
        private static string encoderString(string value)
        {
            // Each Replace runs over the whole string in turn, covering digits, the characters - /
            // \ ? . & :, and ASCII letters. Other characters, such as spaces and '=', pass through
            // unchanged.
            return value.Replace("0", "Φ").Replace("1", "α").Replace("2", "β").Replace("3", "γ").Replace("4", "δ").Replace("5", "θ").Replace("6", "η").Replace("7", "ζ").Replace("8", "ε").Replace("9", "ι").Replace("-", "κ").Replace("/", "λ").Replace(@"\", "μ").Replace("?", "π").Replace(".", "ο").Replace("&", "ξ").Replace(":","ю").Replace("a", "ν").Replace("b", "ρ").Replace("c", "φ").Replace("d", "Α").Replace("e", "Ε").Replace("f", "σ").Replace("g", "χ").Replace("h", "Β").Replace("i", "Ζ").Replace("j", "τ").Replace("k", "ψ").Replace("l", "Γ").Replace("m", "Η").Replace("n", "υ").Replace("o", "ω").Replace("p", "Δ").Replace("q", "Θ").Replace("r", "я").Replace("s", "Ρ").Replace("t", "Ν").Replace("u", "Ι").Replace("v", "Κ").Replace("w", "Σ").Replace("x", "Ξ").Replace("y", "Λ").Replace("z", "Ο").Replace("A", "Τ").Replace("B", "Ψ").Replace("C", "Χ").Replace("D", "Ω").Replace("E", "Υ").Replace("F", "Π").Replace("G", "Μ").Replace("H","м").Replace("I","и").Replace("J","е").Replace("K","д").Replace("L","з").Replace("M","л").Replace("N","а").Replace("O","б").Replace("P","в").Replace("Q","ё").Replace("R","й").Replace("S","н").Replace("T","о").Replace("U","к").Replace("V","ж").Replace("W","Б").Replace("X","ь").Replace("Y", "ы").Replace("Z", "ч");
        }
        /// <summary>
        /// 还原特殊字符
        /// </summary>
        private static string DeEncoderString(string value)
        {
             // Maps each substitute character back to the character encoderString put it in place
             // of. Characters outside that set pass through unchanged.
             return value.Replace("Φ", "0").Replace("α", "1").Replace("β", "2").Replace("γ", "3").Replace("δ", "4").Replace("θ", "5").Replace("η", "6").Replace("ζ", "7").Replace("ε", "8").Replace("ι", "9").Replace("κ", "-").Replace("λ", "/").Replace("μ", @"\").Replace("π", "?").Replace("ο", ".").Replace("ξ", "&").Replace("ю", ":").Replace("ν", "a").Replace("ρ", "b").Replace("φ", "c").Replace("Α", "d").Replace("Ε", "e").Replace("σ", "f").Replace("χ", "g").Replace("Β", "h").Replace("Ζ", "i").Replace("τ", "j").Replace("ψ", "k").Replace("Γ", "l").Replace("Η", "m").Replace("υ", "n").Replace("ω", "o").Replace("Δ", "p").Replace("Θ", "q").Replace("я", "r").Replace("Ρ", "s").Replace("Ν", "t").Replace("Ι", "u").Replace("Κ", "v").Replace("Σ", "w").Replace("Ξ", "x").Replace("Λ", "y").Replace("Ο", "z").Replace("Τ", "A").Replace("Ψ", "B").Replace("Χ", "C").Replace("Ω", "D").Replace("Υ", "E").Replace("Π", "F").Replace("Μ", "G").Replace("м","H").Replace("и","I").Replace("е","J").Replace("д","K").Replace("з","L").Replace("л","M").Replace("а","N").Replace("б","O").Replace("в","P").Replace("ё","Q").Replace("й","R").Replace("н","S").Replace("о","T").Replace("к","U").Replace("ж","V").Replace("Б","W").Replace("ь","X").Replace("ы", "Y").Replace("ч", "Z");
        }
        #endregion

        #region 读写不需要特殊转化编码的配置文件
        /// <summary>
        /// 读取iniData
        /// </summary>
        public static string ReadIniDataNoED(string Section, string Key, string NoText, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                // The buffer holds 102400 characters, far more than the encoded reader's 1024.
                StringBuilder temp = new StringBuilder(102400);
                long copied = GetPrivateProfileString(Section, Key, NoText, temp, 102400, iniFilePath);
                if (copied == 0)
                {
                    // Unlike ReadIniData, the default is returned exactly as passed.
                    return NoText;
                }
                else
                {
                    return temp.ToString();
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 写入IniData
        /// </summary>
        public static bool WriteIniDataNoED(string Section, string Key, string Value, string iniFilePath)
        {
            if (!File.Exists(iniFilePath))
            {
                File.Create(iniFilePath).Dispose();
            }
            // The key and value are written raw, so characters such as '=' in a key are handled
            // only as the profile function itself handles them.
            long written = WritePrivateProfileString(Section, Key, Value, iniFilePath);
            if (written == 0)
                return false;
            else
                return true;
        }
        #endregion
    }
}
