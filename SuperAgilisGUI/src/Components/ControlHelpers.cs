using System.Drawing;

namespace SuperAgilisGUI.Components
{
    /// <summary>
    /// Colours a disabled control is drawn with.
    /// </summary>
    static class ControlHelpers
    {
        /// <summary>
        /// The colour paled halfway towards the light grey of the skin.
        /// </summary>
        public static Color GetInactiveBlue(this Color Col)
        {
            Color Light = CYMENEXColors.LightGray;
            return Color.FromArgb((Col.R + Light.R) / 2, (Col.G + Light.G) / 2, (Col.B + Light.B) / 2);
        }

        /// <summary>
        /// The grey of the same luminosity as the colour.
        /// </summary>
        public static Color GetInactiveGrey(this Color Col)
        {
            int Grey = (int)(Col.GetBrightness() * 255);
            return Color.FromArgb(Grey, Grey, Grey);
        }
    }
}
