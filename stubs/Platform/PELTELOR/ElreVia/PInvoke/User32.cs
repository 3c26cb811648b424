// Stand-in for the IDE platform: the user32 calls of the platform's PInvoke wrapper. Under Mono on
// Linux there is no user32: the key state comes from the Windows Forms modifier keys.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.PInvoke
{
    public static class User32
    {
        /// <summary>The state of a virtual key; the high bit (0x8000) is set while it is down.</summary>
        public static ushort GetKeyState(int nVirtKey)
        {
            Keys modifiers = Control.ModifierKeys;
            bool bDown = (nVirtKey == (int)Keys.ShiftKey && (modifiers & Keys.Shift) != 0)
                || (nVirtKey == (int)Keys.ControlKey && (modifiers & Keys.Control) != 0)
                || (nVirtKey == (int)Keys.Menu && (modifiers & Keys.Alt) != 0);
            return (ushort)(bDown ? 0x8000 : 0);
        }
    
        /// <summary>
        /// Of the messages only the hit test (WM_NCHITTEST, the screen point in lParam) is answered:
        /// HTVSCROLL (7) over a vertical scroll bar of the window or its children, HTCLIENT (1) else
        /// inside it, HTNOWHERE (0) outside.
        /// </summary>
        public static uint SendMessage(IntPtr hWnd, uint uiMsg, uint wParam, uint lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (uiMsg != 0x0084 || control == null)
                return 0;
            Point point = new Point((short)(lParam & 0xFFFF), (short)(lParam >> 16));
            Func<Control, bool> contains = c => c.Visible && c.RectangleToScreen(c.ClientRectangle).Contains(point);
            if (new[] { control }.Concat(control.Controls.Cast<Control>()).OfType<VScrollBar>().Any(contains))
                return 7;
            return contains(control) ? 1u : 0u;
        }
    }
}
