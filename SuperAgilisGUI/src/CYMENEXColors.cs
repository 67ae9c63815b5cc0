/*
 * A fixed palette for the custom controls. CtrlLabel and CtrlSpeedSelector take their default
 * back, border and selection colours from it, and ControlHelpers pales colours towards its
 * LightGray. Each value is set once, when the class is first used.
 */
using System.Drawing;

namespace SuperAgilisGUI
{
    /// <summary>
    /// The colours of the program's skin.
    /// </summary>
    static class CYMENEXColors
    {
        public static readonly Color Alert = Color.Red;
        public static readonly Color BlueLight = Color.FromArgb(221, 227, 243);
        public static readonly Color DarkGreyHeader = Color.FromArgb(45, 52, 55);
        public static readonly Color Green = Color.FromArgb(130, 188, 0);
        public static readonly Color LightGray = Color.FromArgb(241, 242, 242);
        public static readonly Color PrimaryBlue = Color.FromArgb(10, 87, 164);
        public static readonly Color SecondaryBlue = Color.FromArgb(28, 117, 188);
        public static readonly Color White = Color.White;
    }
}
