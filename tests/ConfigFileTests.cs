/*
 * Tests that fix ConfigFile's settings behaviour by running it against a temporary INI file.
 * IniTest points ReadWriteIni.ConfigFile at a fresh temporary path and deletes that file
 * afterwards. Parallel runs are disabled because the path is one static field. The tests cover
 * round trips, storage key names, parsing rules, HTML stripping, the encrypted identity string and
 * assembly metadata.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

// 各测试共用ReadWriteIni.ConfigFile, 不并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelleTro.Tests {
    //每个测试用一个新的临时配置文件
    public abstract class IniTest : IDisposable {
        protected string ini = Path.GetTempFileName();

        protected IniTest() {
            // GetTempFileName creates an empty file; deleting it lets each test start from the
            // missing-file case, where reads return an empty string.
            File.Delete(ini);
            ReadWriteIni.ConfigFile = ini;
        }

        public void Dispose() {
            File.Delete(ini);
        }
    }

    public class ConfigFileTests : IniTest {

        [Fact]
        public void SettingsRoundTripAndMissingReadsEmpty() {
            Assert.Equal("", ConfigFile.Ini_Soft_Ver);
            ConfigFile.Ini_Soft_Ver = "1.2";
            ConfigFile.Ini_Soft_Date = "2026-12-01";
            // A same-named key in another section checks that later writes to [soft] change only
            // their own section.
            ReadWriteIni.Write(ini, "other", "ver", "9");
            ConfigFile.Ini_Soft_Ver = "1.3";
            ConfigFile.Ini_Soft_AutoLogin = "1";
            Assert.Equal("1.3", ConfigFile.Ini_Soft_Ver);
            Assert.Equal("2026-12-01", ConfigFile.Ini_Soft_Date);
            Assert.Equal("1", ConfigFile.Ini_Soft_AutoLogin);
            Assert.Equal("9", ReadWriteIni.Read(ini, "OTHER", "Ver"));
            Assert.Equal("", ConfigFile.Ini_Soft_Update);
            // The exact lines confirm that ver was replaced in place, key order was kept, and
            // [other] was appended after [soft].
            Assert.Equal(new[] { "[soft]", "ver=1.3", "date=2026-12-01", "autologin=1", "[other]", "ver=9" }, File.ReadAllLines(ini));
        }

        [Fact]
        public void LoginAccountIsStoredUnderRemark() {
            ConfigFile.Ini_Soft_LoginAccount = "张三";
            Assert.Equal("张三", ReadWriteIni.Read(ini, "soft", "remark"));
            Assert.Equal("", ReadWriteIni.Read(ini, "soft", "loginaccount"));
        }

        [Fact]
        public void BooleanSettingsFollowTheirRules() {
            Assert.False(ConfigFile.Ini_Soft_ShowMax);
            ConfigFile.Ini_Soft_ShowMax = true;
            Assert.True(ConfigFile.Ini_Soft_ShowMax);
            ReadWriteIni.Write(ini, "soft", "showcontent", "yes");
            // Non-boolean text such as yes makes the getter throw FormatException instead of
            // falling back to false.
            Assert.Throws<FormatException>(() => ConfigFile.Ini_Soft_ShowContent);
        }

        [Fact]
        public void StructureReadsOnlyZeroAsTree() {
            // With no stored value the structure reads as Browser, and 00 also reads as Browser,
            // so only the exact text 0 maps to Tree.
            Assert.Equal(SoftStructure.Browser, ConfigFile.Ini_Soft_Structure);
            ConfigFile.Ini_Soft_Structure = SoftStructure.Tree;
            Assert.Equal("0", ReadWriteIni.Read(ini, "soft", "structure"));
            Assert.Equal(SoftStructure.Tree, ConfigFile.Ini_Soft_Structure);
            ConfigFile.Ini_Soft_Structure = SoftStructure.Browser;
            Assert.Equal("1", ReadWriteIni.Read(ini, "soft", "structure"));
            ReadWriteIni.Write(ini, "soft", "structure", "00");
            Assert.Equal(SoftStructure.Browser, ConfigFile.Ini_Soft_Structure);
        }

        [Fact]
        public void ClearHtmlRemovesTagsButNotOneSplitAcrossLines() {
            Assert.Equal("a b", ConfigFile.ClearHtml(" <p class=\"x\"><B>a</B> b</p> "));
            // A tag broken by a newline is left alone, so this input comes back unchanged.
            Assert.Equal("<a\nhref=x>y", ConfigFile.ClearHtml("<a\nhref=x>y"));
        }

        [Fact]
        public void AnthorDecryptsToTheIdentity() {
            byte[] key = Encoding.UTF8.GetBytes(EncryptDecrypt.Key);
            byte[] data = Convert.FromBase64String(ConfigFile.GetAnthor);
            using (DES des = DES.Create()) {
                // Decrypts with the key bytes also used as IV, mirroring EncryptDecrypt.Encrypt.
                byte[] plain = des.CreateDecryptor(key, key).TransformFinalBlock(data, 0, data.Length);
                Assert.Equal("devuser|devuser@mail.example", Encoding.UTF8.GetString(plain));
            }
        }

        [Fact]
        public void AssemblyMetadataIsTheExecutables() {
            Assert.Equal("TelleTro", ConfigFile.AssemblyTitle);
            Assert.Equal(typeof(ConfigFile).Assembly.GetName().Version.ToString(), ConfigFile.AssemblyVersion);
            Assert.Equal("", ConfigFile.AssemblyDescription);
        }
    }
}
