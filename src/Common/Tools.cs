/*
 * Static helpers for WPF windows. They read a window's DPI scale and bring a window to the front
 * through a Win32 call, and the file also exposes the GDI DeleteObject import.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace PELNETO.Common
{
    /// <summary>
    /// 画面まわりの共通処理
    /// </summary>
    public static class Tools
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// ウィンドウのDPI倍率 (96dpi で 1.0)
        /// </summary>
        public static double GetDPIVirtualRatio(Window wnd)
        {
            // Returns 1.0 for a null window, or for a window that has no presentation source yet,
            // such as one not yet shown.
            PresentationSource source = wnd == null ? null : PresentationSource.FromVisual(wnd);
            if (source == null || source.CompositionTarget == null)
            {
                return 1.0;
            }
            // M11 is the horizontal device scale, so 144 dpi gives 1.5 and 96 dpi gives 1.0.
            return source.CompositionTarget.TransformToDevice.M11;
        }

        /// <summary>
        /// ウィンドウを前面に出す
        /// </summary>
        public static void SetForegroundWindow(Window wnd)
        {
            SetForegroundWindow(new WindowInteropHelper(wnd).Handle);
        }
    }
}
