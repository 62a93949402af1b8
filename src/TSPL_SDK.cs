/*
 * P/Invoke declaration of a MessageBox export from TSPL_SDK.dll, resolved on first call.
 */
using System;
using System.Runtime.InteropServices;

namespace SelleRio
{
    class TSPL_SDK
    {
        [DllImport("TSPL_SDK.dll")]
        public static extern int MessageBox(IntPtr hWnd, String text, String caption, uint type);
    }
}
