/*
 * Reads and writes key=value settings in an INI text file kept as UTF-8 lines, matching section
 * and key names without regard to case. Read and Write both load the whole file and call Find,
 * which walks the lines once and tracks whether it is inside the requested section. Find returns
 * the index of the key line and, through end, where a new key for that section belongs. Write then
 * replaces that line, inserts at end, or appends a new section, and rewrites the entire file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TelleTro {
    /// <summary>
    /// 读写ini文件(托管代码实现: Mono下没有Windows的profile API)。节名和键名不区分大小写。
    /// </summary>
    public class ReadWriteIni {
        //配置文件: 程序目录下的config.ini
        public static string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");

        //读取键值, 文件、节或键不存在时返回""
        public static string Read(string file, string section, string key) {
            if (!File.Exists(file)) return "";
            List<string> lines = new List<string>(File.ReadAllLines(file, Encoding.UTF8));
            int end;
            int i = Find(lines, section, key, out end);
            if (i < 0) return "";
            // The value is everything after the first '=', trimmed, so the line "a = b=c" yields
            // "b=c".
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        //写入键值, 替换原值或按需添加键、节和文件, 其余行不变
        public static void Write(string file, string section, string key, string value) {
            List<string> lines = new List<string>();
            if (File.Exists(file)) lines.AddRange(File.ReadAllLines(file, Encoding.UTF8));
            int end;
            int i = Find(lines, section, key, out end);
            if (i >= 0) {
                lines[i] = key + "=" + value;
            }
            else if (end >= 0) {
                // Inserting at end keeps the new key ahead of blank lines after the section: for
                // lines [soft], a=1, "", [x], end is 2, so the key lands at index 2.
                lines.Insert(end, key + "=" + value);
            }
            else {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(file, lines.ToArray(), Encoding.UTF8);
        }

        //返回键所在的行号(没有时为-1); end为该节最后一个非空行之后的位置, 节不存在时为-1
        private static int Find(List<string> lines, string section, string key, out int end) {
            bool inSection = false;
            end = -1;
            for (int i = 0; i < lines.Count; i++) {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) end = i + 1;
                }
                else if (inSection && line != "") {
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    // Requiring eq > 0 skips lines that start with '=', since they have no key
                    // name.
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
                }
            }
            return -1;
        }
    }
}
