/*
 * Reports whether a key is held down through the Windows GetKeyState call; a held key sets the
 * high bit, so any result other than 0 (up) or 1 (up, toggled) counts as pressed.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorroTia.Helpers
{
    class KeyState
    {
        [DllImport("User32.dll")]
        private static extern short GetKeyState(Keys keys);

        public static bool IsKeyPressed(Keys key)
        {
            short result = GetKeyState(key);
            switch (result)
            {
                case 0:     // Key is off
                    return false;
                case 1:     // Key is toggled
                    return false;
                default:    // Key is pressed
                    return true;
            }
        }
    }
}
