using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TH1000_V1._0
{
    /// <summary>
    /// P/Invoke wrappers for SonixUSB.dll; the DLL must sit beside the executable or on the search
    /// path, or each call throws DllNotFoundException.
    /// </summary>
    class MyDLL
    {
        /*
      * 功能描述：
      *           打开设备
      * 参    数：
      *           VID ----------------- USB设备的厂商ID
      *           PID ----------------- USB设备的产品ID
      */
        [DllImport("SonixUSB.dll", EntryPoint = "OpenUSBDevice")]
        public static extern IntPtr OpenUSBDevice(int VID, int PID);

        /*
      * 功能描述：
      *           关闭设备
      * 参    数：
      *           hDevice -------------- 要关闭的USB设备句柄
      */
        [DllImport("SonixUSB.dll", EntryPoint = "CloseUSBDevice")]
        public static extern int CloseUSBDevice(IntPtr hDevice);

        /// <summary>
        /// The native side writes the error text into the character buffer lpErrorMsg, of
        /// dwErrorMsgSize characters.
        /// </summary>
        [DllImport("SonixUSB.dll", EntryPoint = "GetErrorMsg")]
        public static extern uint GetErrorMsg(StringBuilder lpErrorMsg, uint dwErrorMsgSize);
        /*
       * 功能描述：
       *           写数据到USB设备
       * 参    数：
       *           hDevice ---------------- USB设备句柄
       *           pBuffer ---------------- 要写入USB设备的数据的缓冲区
       *           dwBytesToWrite --------- 要写的数据长度
       *           lpNumberOfBytesWritten - 实际写入的数据长度
       * 返 回 值：
       *           如果函数调用成功，则返回true；否则，返回false，可以使用GetErrorMsg获取错误信息
       */
       [DllImport("SonixUSB.dll", EntryPoint = "WriteUSB")]
        public static extern bool WriteUSB(IntPtr hDevice, byte[] pBuffer, uint dwBytesToWrite, ref ulong lpNumberOfBytesWritten);

       /*
       * 功能描述：
       *           获取控制指令的长度
       * 参    数：
       *           hDevice ---------------- USB设备句柄
       * 返 回 值：
       *            length ---------------要写的数据长度
       */
       [DllImport("SonixUSB.dll", EntryPoint = "GetOutputLength")]
       public static extern ushort GetOutputLength(IntPtr hDevice);
       /// <summary>
       /// Read counterpart of WriteUSB: returns false on failure, and lpNumberOfBytesRead reports
       /// how many bytes actually arrived.
       /// </summary>
       [DllImport("SonixUSB.dll", EntryPoint = "ReadUSB")]
        public static extern bool ReadUSB(IntPtr hDevice, byte[] pBuffer, uint dwBytesToRead, ref ulong lpNumberOfBytesRead);

       /// <summary>
       /// Size the ReadUSB buffer from this value, as GetOutputLength sizes writes.
       /// </summary>
       [DllImport("SonixUSB.dll", EntryPoint = "GetInputLength")]
       public static extern ushort GetInputLength(IntPtr hDevice);

    }    
}
