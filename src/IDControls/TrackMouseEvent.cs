/*
 * Declares the argument block of _TrackMouseEvent and its hover flag; cbSize fills itself from the
 * marshaled size, 16 bytes in a 32-bit process and 24 in a 64-bit one.
 */
using System;
using System.Runtime.InteropServices;

namespace IDControls
{
    /// <summary>
    /// The argument of comctl32's _TrackMouseEvent.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class TRACKMOUSEEVENT
    {
        public int cbSize = Marshal.SizeOf(typeof(TRACKMOUSEEVENT));
        public int dwFlags;
        public IntPtr hwndTrack;
        public int dwHoverTime;
    }

    public static class TrackMouseEvent
    {
        public const int TME_HOVER = 0x00000001;
    }
}
