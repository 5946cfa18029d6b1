/*
 * Main window hosting the extended browser; userInit must be called after construction to apply
 * the maximize setting and open the start page.
 */
using System;
using System.Windows.Forms;

namespace TelleTro {
    public partial class frmMain : Form {
        public frmMain() {
            InitializeComponent();
        }

        /// <summary>
        /// 应用用户设置并打开首页
        /// </summary>
        public void userInit() {
            this.WindowState = ConfigFile.Ini_Soft_ShowMax ? FormWindowState.Maximized : FormWindowState.Normal;
            // Url_Browser wins whenever it is non-empty; otherwise Api_WebShow is opened.
            webBrowser.Navigate(ConfigFile.Url_Browser != "" ? ConfigFile.Url_Browser : ConfigFile.Api_WebShow);
        }

        //页面加载出错: 提示地址和错误代码, 并取消浏览器自带的错误页
        private void webBrowser_RecNavigateError(object sender, WebBrowserNavigateErrorEventArgs e) {
            MessageBox.Show("页面加载失败!\n地址: " + e.Url + "\n错误代码: " + e.StatusCode, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Setting Cancel is passed back to IE through the event sink, which suppresses IE's
            // own error page.
            e.Cancel = true;
        }
    }
}
