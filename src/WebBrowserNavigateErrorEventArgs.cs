/*
 * Carries the details of a failed browser navigation (URL, frame, status code and a cancel flag)
 * to the event's handlers. Every property is writable. A handler that changes one alters the same
 * object the raiser passed in.
 */
using System;

namespace TelleTro {
    //定义WebBrowser控件的RecNavigateError事件捕获到的浏览器错误信息 EventArgs的子类
    public class WebBrowserNavigateErrorEventArgs : EventArgs {

        private string urlValue;    //引发错误的URL
        private string frameValue;  //引发错误的框架
        private int statusCodeValue; //错误代码
        private bool cancelValue; //是否取消

        //构造函数
        public WebBrowserNavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel) {
            urlValue = url;
            frameValue = frame;
            statusCodeValue = statusCode;
            cancelValue = cancel;
        }
        //引发错误的url
        public string Url {
            get { return urlValue; }
            set { urlValue = value; }
        }
        //引发错误的框架
        public string Frame {
            get { return frameValue; }
            set { frameValue = value; }
        }
        //错误代码
        public int StatusCode {
            get { return statusCodeValue; }
            set { statusCodeValue = value; }
        }
        //是否取消
        public bool Cancel {
            get { return cancelValue; }
            set { cancelValue = value; }
        }
    }
}
