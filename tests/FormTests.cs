/*
 * Drives both forms directly against the temporary INI file prepared by IniTest.
 */
using System.Windows.Forms;
using Xunit;

namespace TelleTro.Tests {
    public class FormTests : IniTest {
        [Fact]
        public void LoginStoresAccountAndClosesWithIsLogin() {
            frmLogin frm = new frmLogin();
            frm.Show();
            // The spaces around user1 check that the account is trimmed before it is saved.
            frm.Controls.Find("txtAccount", true)[0].Text = " user1 ";
            ((Button)frm.Controls.Find("btnLogin", true)[0]).PerformClick();
            Assert.True(frm.IsLogin);
            // Closing a form shown modelessly with Show also disposes it, so IsDisposed confirms
            // the dialog closed.
            Assert.True(frm.IsDisposed);
            Assert.Equal("user1", ReadWriteIni.Read(ini, "soft", "remark"));
            Assert.NotEqual("", ConfigFile.Ini_Soft_LastLogin);

            frmLogin again = new frmLogin();
            again.Show();
            // The second form reads the saved account in its Load handler, which runs when Show is
            // called.
            Assert.Equal("user1", again.Controls.Find("txtAccount", true)[0].Text);
            Assert.False(again.IsLogin);
            again.Close();
        }

        [Fact]
        public void UserInitAppliesShowMax() {
            ConfigFile.Ini_Soft_ShowMax = true;
            using (frmMain frm = new frmMain()) {
                frm.userInit();
                Assert.Equal(FormWindowState.Maximized, frm.WindowState);
            }
            ConfigFile.Ini_Soft_ShowMax = false;
            // A fresh form with the setting false covers the other branch, where userInit sets
            // Normal.
            using (frmMain frm = new frmMain()) {
                frm.userInit();
                Assert.Equal(FormWindowState.Normal, frm.WindowState);
            }
        }
    }
}
