/*
 * Holds process-wide static settings and helpers: API connection fields, a disk-model lookup
 * through WMI, properties bound to keys of the "soft" section of the INI file named by
 * ReadWriteIni.ConfigFile, an HTML tag stripper, and readers for the executing assembly's metadata
 * attributes. Each INI property calls ReadWriteIni.Read or ReadWriteIni.Write on every get or set,
 * and this class keeps no copy of its own. A value written through a setter is therefore looked up
 * again on the next get. The public static fields are shared, writable state with no locking
 * around them.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Management;

namespace TelleTro {
    public class ConfigFile {
        
        //api数据
        public static string Api_Key = "123";
        public static string Api_Secret = "0";
        public static string Api_State = "";
        public static string Api_WebService = "http://taxservice.weltaria.example";
        public static string Api_WebShow = "http://tax.weltaria.example";

        public static string Url_Browser = "";
       
        /// <summary>
        /// 获取硬盘型号(主机ID)
        /// </summary>
        /// <returns></returns>
        public static string getModelId() {
            // "0" is the result whenever WMI throws, because the empty catch swallows every
            // exception, and also when no drive instance is returned.
            string sendKey = "0";
            try {
                using (ManagementClass mc = new ManagementClass("win32_diskdrive"))
                using (ManagementObjectCollection moc = mc.GetInstances()) {
                    // The loop stops at the first drive whose model is not the empty string. A
                    // null model also ends the loop and is returned as null. If every model is
                    // empty, "" is returned.
                    foreach (ManagementObject mo in moc) {
                        // Disposing each ManagementObject here releases it as the loop moves on,
                        // including the one the break leaves on.
                        using (mo) {
                            sendKey = (string)mo.Properties["model"].Value;
                            if (sendKey != "") {
                                break;
                            }
                        }
                    }
                }
            }
            catch { }

            return sendKey;
        }
        

        #region //读取写入ini文件
        public static string Ini_Soft_Ver {
            get { return ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "ver"); }
            set { ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "ver", value); }
        }
        public static string Ini_Soft_Update {
            get { return ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "update"); }
            set { ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "update", value); }
        }
        public static string Ini_Soft_Date {
            get { return ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "date"); }
            set { ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "date", value); }
        }
        public static string Ini_Soft_AutoLogin {
            get { return ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "autologin"); }
            set { ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "autologin", value); }
        }
        /// <summary>
        /// The login account is stored under the key "remark", not under a key matching the
        /// property name.
        /// </summary>
        public static string Ini_Soft_LoginAccount {
            get { return ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "remark"); }
            set { ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "remark", value); }
        }
        public static string Ini_Soft_LastLogin {
            get { return ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "lastlogin"); }
            set { ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "lastlogin", value); }
        }
        public static bool Ini_Soft_ShowMax {
            get { 
                string v= ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "showmax"); 
                // An empty value counts as false. Any other text must be accepted by
                // Convert.ToBoolean ("True" or "False", case-insensitive) or a FormatException
                // reaches the caller. The setter writes value.ToString(), which gives "True" or
                // "False" and so reads back cleanly.
                if(v=="") return false;
                return Convert.ToBoolean(v); 
            }
            set { ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "showmax", value.ToString()); }
        }
        public static bool Ini_Soft_ShowContent {
            get {
                string v = ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "showcontent");
                if (v == "") return false;
                return Convert.ToBoolean(v); 
            }
            set { ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "showcontent", value.ToString()); }
        }
        public static SoftStructure Ini_Soft_Structure {
            get {
                string v = ReadWriteIni.Read(ReadWriteIni.ConfigFile, "soft", "structure"); 
                // Only "0" maps to Tree. "1", an empty string or any other text yields Browser, so
                // a missing key defaults to Browser.
                if (v == "0") return SoftStructure.Tree; else return SoftStructure.Browser;
            }
            set {
                // Tree is stored as "0" and every other value as "1", matching the getter.
                ReadWriteIni.Write(ReadWriteIni.ConfigFile, "soft", "structure",
                    value == SoftStructure.Tree ? "0" : "1");
            }
        }


        #endregion

        #region //转换字符
        public static string ClearHtml(string content) {
            // The lazy "<.*?>" removes each tag on its own, so "<b>Hi</b> there" becomes "Hi
            // there". A greedy pattern would instead erase everything from the first '<' to the
            // last '>'. "." does not match a newline, so a tag split across lines is left in
            // place.
            Regex objRegExp = new Regex("<.*?>", RegexOptions.IgnoreCase);
            return objRegExp.Replace(content, "").Trim();
        }


        #endregion

        //返回加密拼接的字符串
        public static string GetAnthor {
            // Encrypts a constant pipe-separated two-part string with EncryptDecrypt.Key again on
            // every read of the property.
            get { return EncryptDecrypt.Encrypt("devuser|devuser@mail.example", EncryptDecrypt.Key); }
        }
        // 程序集的信息 
        // ================================================== 
        /*程序集的版本*/
        public static string AssemblyVersion {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /*程序集的说明*/
        public static string AssemblyDescription {
            get {
                // 获取相关属性信息 
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // 至少应该有一个属性信息 
                if (attributes.Length == 0) { return ""; }
                // 如果获取到了属性信息 
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        /*程序集的产品名称*/
        public static string AssemblyProduct {
            get {
                // 获取相关属性信息 
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // 至少应该有一个属性信息 
                if (attributes.Length == 0) {
                    return "";
                }
                // 如果获取到了属性信息 
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        /*程序集的版权*/
        public static string AssemblyCopyright {
            get {
                // 获取相关属性信息 
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                // 至少应该有一个属性信息 
                if (attributes.Length == 0) {
                    return "";
                }
                // 如果获取到了属性信息 
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /*程序集的公司名称*/
        public static string AssemblyCompany {
            get {
                // 获取相关属性信息 
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                // 至少应该有一个属性信息 
                if (attributes.Length == 0) {
                    return "";
                }
                // 如果获取到了属性信息 
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        /*程序集的标题*/
        public static string AssemblyTitle {
            get {
                // 获取相关属性信息 
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // 至少应该有一个属性信息 
                if (attributes.Length > 0) {
                    // 显示当前应用程序程序集 
                    AssemblyTitleAttribute title = (AssemblyTitleAttribute)attributes[0];

                    // 如果程序集标题有值 
                    if (title.Title != "") {
                        // 返回程序集的标题 
                        return title.Title;
                    }
                }
                // 如果程序集标题为空，则直接返回应用程序的可执行文件名称，且不包含扩展名 
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

    }
}
