// Stand-in for the Win32 calls the code makes (IsEqualGUID, gdi32 GetObjectW, user32 PostMessageW,
// kernel32 Sleep) and for the CSHA1 class's reset.
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    /// <summary>
    /// The window that handles the camera-index message (32885); set when that window is created.
    /// </summary>
    internal static unsafe void* cameraIndexWindow;

    internal static int IsEqualGUID(_GUID* guidOne, _GUID* guidOther) =>
        *(long*)guidOne == *(long*)guidOther && *((long*)guidOne + 1) == *((long*)guidOther + 1) ? 1 : 0;

    /// <summary>
    /// GDI objects are handed around here as GCHandles of their managed Bitmaps; this fills a
    /// 32-byte BITMAP {int type, int width, int height, int widthBytes, ushort planes, ushort
    /// bitsPixel, void* bits} for one, copying at most c bytes.
    /// </summary>
    internal static int GetObjectW(void* h, int c, void* pv)
    {
        if (h == null || !(GCHandle.FromIntPtr((IntPtr)h).Target is Bitmap bitmap))
            return 0;
        if (pv == null)
            return 32;
        byte* info = stackalloc byte[32]; // zeroed: type 0, no bits pointer
        int bitsPixel = Image.GetPixelFormatSize(bitmap.PixelFormat);
        ((int*)info)[1] = bitmap.Width;
        ((int*)info)[2] = bitmap.Height;
        ((int*)info)[3] = (bitmap.Width * bitsPixel + 15) / 16 * 2;
        ((ushort*)info)[8] = 1;
        ((ushort*)info)[9] = (ushort)bitsPixel;
        int written = Math.Min(c, 32);
        Buffer.MemoryCopy(info, pv, written, written);
        return written;
    }

    /// <summary>
    /// Queues the message to the window's own message handler and returns at once; 0 when no
    /// window of this program has the handle.
    /// </summary>
    internal static int PostMessageW(void* hWnd, uint Msg, ulong wParam, long lParam)
    {
        Control window = Control.FromHandle((IntPtr)hWnd);
        if (window == null || !window.IsHandleCreated)
            return 0;
        Message message = Message.Create((IntPtr)hWnd, (int)Msg, (IntPtr)(long)wParam, (IntPtr)lParam);
        MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        window.BeginInvoke((Action)(() => wndProc.Invoke(window, new object[] { message })));
        return 1;
    }

    internal static void Sleep(int ms) => Thread.Sleep(ms);

    /// <summary>
    /// CSHA1 reset. Stand-in layout of the 96 bytes: uint state[5] @0, uint count[2] @20, byte
    /// buffer[64] @28. Everything hashed is wiped and the state goes back to SHA-1's initial value.
    /// </summary>
    internal static void ResetSha1(CSHA1* a)
    {
        SecureWipeBuffer((ulong*)a, 96 / 8);
        uint* state = (uint*)a;
        state[0] = 0x67452301;
        state[1] = 0xEFCDAB89;
        state[2] = 0x98BADCFE;
        state[3] = 0x10325476;
        state[4] = 0xC3D2E1F0;
    }
}
