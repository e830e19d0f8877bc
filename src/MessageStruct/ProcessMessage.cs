/*
 * Sends text to another window as a WM_COPYDATA message, with a numeric type tag in dwData so the
 * receiving window can tell kinds of message apart. SendMessage is synchronous, so SendMsg returns
 * only after the target window has handled the message.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MessageStruct
{
    /// <summary>
    /// WM_COPYDATA 消息携带的数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }

    /// <summary>
    /// 与 Skype 辅助程序之间的窗口消息
    /// </summary>
    public class ProcessMessage
    {
        public const int WM_COPYDATA = 0x004A;

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        [DllImport("User32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// 发送文本，type 放在 dwData 中（101 实时温度，102 统计，103 语言）
        /// </summary>
        public static void SendMsg(int handle, string msg, int type)
        {
            COPYDATASTRUCT cds;
            cds.dwData = (IntPtr)type;
            // The byte count uses the system default ANSI code page, plus one byte for the
            // terminating null that LPStr marshaling writes. For example, "abc" gives 3 + 1 = 4.
            cds.cbData = Encoding.Default.GetBytes(msg).Length + 1;
            cds.lpData = msg;
            SendMessage(handle, WM_COPYDATA, 0, ref cds);
        }

        public static void SendMsg(int handle, string msg)
        {
            // Sends with type 0, which is none of the tags listed for the three-argument overload.
            SendMsg(handle, msg, 0);
        }
    }
}
