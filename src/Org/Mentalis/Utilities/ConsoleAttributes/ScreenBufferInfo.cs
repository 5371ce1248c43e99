// Stands in for the lost console screen-buffer record that ConsoleAttributes asks kernel32 to fill
// (GetConsoleScreenBufferInfo); the fields follow the layout the call writes.
using System.Runtime.InteropServices;
using CoordinateModels;

namespace Org.Mentalis.Utilities.ConsoleAttributes
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct ScreenBufferInfo
    {
        public ShortPair dwSize;
        public ShortPair dwCursorPosition;
        public short wAttributes;
        public ScreenRect srWindow;
        public ShortPair dwMaximumWindowSize;
    }

    /// <summary>The visible window of the buffer; all four edges are inclusive.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ScreenRect
    {
        public short Left;
        public short Top;
        public short Right;
        public short Bottom;
    }
}
