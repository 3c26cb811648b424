// Stand-in for the IDE platform: the user32 calls of the platform's PInvoke wrapper. Under Mono on
// Linux there is no user32: the key state comes from the Windows Forms modifier keys.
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
    }
}
