/*
 * Extends the WinForms WebBrowser so that navigation errors reported by the hosted IE control
 * surface as a managed RecNavigateError event. When the control creates its event sink, a nested
 * sink object is connected to the ActiveX instance through a connection point cookie. IE's
 * NavigateError call reaches that sink, which forwards it to OnRecNavigateError and writes the
 * handler's Cancel value back. DetachSink disconnects the cookie before the base teardown runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelleTro {
    /// <summary>
    /// 扩展的WebBrowser: 接收IE的DWebBrowserEvents2事件, 页面加载出错(NavigateError)时引发RecNavigateError。
    /// 需要IE的COM事件, 只在Windows下有效; Mono不调用CreateSink。
    /// </summary>
    public class WebBrowserEx : WebBrowser {
        private AxHost.ConnectionPointCookie cookie;

        //页面加载出错
        public event EventHandler<WebBrowserNavigateErrorEventArgs> RecNavigateError;

        protected override void CreateSink() {
            base.CreateSink();
            // The cookie is kept in a field because DetachSink needs it to disconnect the sink
            // from the ActiveX instance.
            cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, new WebBrowserEventSink(this), typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink() {
            if (cookie != null) {
                cookie.Disconnect();
                // Setting the field to null makes a repeated DetachSink skip Disconnect.
                cookie = null;
            }
            base.DetachSink();
        }

        //引发RecNavigateError事件, 返回处理程序设置的Cancel
        private bool OnRecNavigateError(string url, string frame, int statusCode, bool cancel) {
            WebBrowserNavigateErrorEventArgs e = new WebBrowserNavigateErrorEventArgs(url, frame, statusCode, cancel);
            if (RecNavigateError != null) RecNavigateError(this, e);
            return e.Cancel;
        }

        //DWebBrowserEvents2的事件接收器
        [ClassInterface(ClassInterfaceType.None)]
        private class WebBrowserEventSink : StandardOleMarshalObject, DWebBrowserEvents2 {
            private WebBrowserEx browser;

            public WebBrowserEventSink(WebBrowserEx browser) {
                this.browser = browser;
            }

            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel) {
                // url and frame arrive as objects, and any value that is not a string becomes
                // null; statusCode is converted to int. The returned Cancel is written back
                // through the ref parameter, so IE sees the handler's choice.
                cancel = browser.OnRecNavigateError(url as string, frame as string, Convert.ToInt32(statusCode), cancel);
            }
        }
    }

    //IE的DWebBrowserEvents2事件接口, 只声明NavigateError
    [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DWebBrowserEvents2 {
        [DispId(271)]
        void NavigateError([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object url, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);
    }
}
