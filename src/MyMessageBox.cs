/*
 * Shows a standard OK message box centered on a given screen point. A thread-pool task is queued
 * before the blocking MessageBox.Show call. That task polls until a dialog window with the
 * matching caption exists, reads its size, and moves it so its center lands on (x, y). State
 * carries the caption and point to the task, and RECT receives the window bounds. DetermineIE
 * separately reads the Internet Explorer version from the registry.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BrariFen
{
    class DetermineIE
    {
         /// <summary>
        /// 取到IE的版本信息
        /// </summary>
        public static String Version
        {
            get
            {
                object ver, svcVer;
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Internet Explorer"))
                {
                    ver = key.GetValue("Version");
                    svcVer = key.GetValue("svcVersion");
                }
                // svcVersion is preferred when present; otherwise the plain Version value is
                // returned.
                if (svcVer != null)
                    return svcVer.ToString();
                else
                    return ver.ToString();
            }
        }
    }

    /// <summary>
    /// Summary description for MyMessageBox.
    /// </summary>
    public class MyMessageBox : System.Windows.Forms.Form
    {
        #region System.Runtime.InteropServices
        [DllImport("User32", EntryPoint = "MoveWindow", SetLastError = false)]
        private static extern bool MoveWindow(uint hwnd, int x, int y, int width, int height, bool rePaint);
        [DllImport("User32", EntryPoint = "FindWindow", SetLastError = false)]
        private static extern uint FindWindow(string className, string windowName);
        [DllImport("User32", EntryPoint = "GetWindowRect",SetLastError=false)]
        private static extern bool GetWindowRect(uint hwnd, ref RECT rect);
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "MyMessageBox";
        }

        public MyMessageBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }


        /// <summary>
        /// The task is queued first because MessageBox.Show blocks until the box closes, so the
        /// window must be found and moved while Show is waiting.
        /// </summary>
        public static DialogResult ShowMessageBox(string text, string caption,int x,int y)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ChangeWindowPoint), new State(caption,x,y));
            return MessageBox.Show(text, caption, MessageBoxButtons.OK);
        }

        private static void ChangeWindowPoint(object state)
        {
            State windowState = state as State;
            RECT rect = new RECT();
            uint handle = 0;
            // Busy-waits with no delay or timeout until FindWindow returns a window of dialog
            // class "#32770" with this caption. The caption is the only thing that identifies the
            // box.
            while (handle == 0)//find window handle
            {
                handle = FindWindow("#32770", windowState.caption);
            }
            GetWindowRect(handle,ref rect );
            int width = rect.right - rect.left;
            int height = rect.bottom - rect.top;
            // Centers on the point: a 300x150 box with x=500 and y=400 gets left 350 and top 325.
            MoveWindow(handle,windowState.x - width/2,windowState.y- height/2,width,height,true);//change window point
        }
    }

    class State
    {
        public string caption;
        public int x;
        public int y;
        public State(string caption, int x, int y)
        {
            this.caption = caption;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Fields follow the Win32 RECT order (left, top, right, bottom), which is how GetWindowRect
    /// fills it by reference.
    /// </summary>
    struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
