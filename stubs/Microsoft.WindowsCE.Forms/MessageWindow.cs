// Stand-in for Microsoft.WindowsCE.Forms (MessageWindow and Message), which no registry serves.
// A window's Hwnd is a native-callable entry, void (*)(int msg, intptr_t wParam, intptr_t lParam):
// the stand-in driver "posts" a message by calling it, and the window hands it to WndProc.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public int Msg { get; set; }
        public IntPtr WParam { get; set; }
        public IntPtr LParam { get; set; }
    }

    public class MessageWindow
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void PostEntry(int msg, IntPtr wParam, IntPtr lParam);

        // Kept in a field so the entry lives as long as the window that the driver holds.
        private readonly PostEntry entry;

        public MessageWindow()
        {
            entry = Post;
            Hwnd = Marshal.GetFunctionPointerForDelegate(entry);
        }

        public IntPtr Hwnd { get; private set; }

        private void Post(int msg, IntPtr wParam, IntPtr lParam)
        {
            Message m = new Message { Msg = msg, WParam = wParam, LParam = lParam };
            WndProc(ref m);
        }

        protected virtual void WndProc(ref Message m)
        {
        }
    }
}
