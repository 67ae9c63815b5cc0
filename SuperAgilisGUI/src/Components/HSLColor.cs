/*
 * Holds a colour as hue (scaled from degrees to 0–1), saturation and brightness, as System.Drawing
 * reports them. Only Luminosity can change. The implicit Color operator converts back with the
 * HSL-to-RGB formula.
 */
using System;
using System.Drawing;

namespace SuperAgilisGUI.Components
{
    /// <summary>
    /// A colour as hue, saturation and luminosity, so a shade can be made lighter or darker;
    /// converts back to a Color, luminosity kept between 0 and 1.
    /// </summary>
    class HSLColor
    {
        private readonly double Hue;
        private readonly double Saturation;
        public double Luminosity { get; set; }

        public HSLColor(Color Col)
        {
            Hue = Col.GetHue() / 360.0;
            Saturation = Col.GetSaturation();
            Luminosity = Col.GetBrightness();
        }

        public static implicit operator Color(HSLColor Hsl)
        {
            // Clamping gives black when L is 0 (Q and P are both 0) and white when L is 1 (Q and P
            // are both 1), so no channel leaves the byte range.
            double L = Math.Max(0, Math.Min(1, Hsl.Luminosity));
            double S = Hsl.Saturation;
            // Zero saturation is a grey, so all three channels equal the luminosity.
            if (S == 0)
                return Color.FromArgb(ToByte(L), ToByte(L), ToByte(L));
            double Q = L < 0.5 ? L * (1 + S) : L + S - L * S;
            double P = 2 * L - Q;
            return Color.FromArgb(ToByte(HueToRgb(P, Q, Hsl.Hue + 1.0 / 3)),
                                  ToByte(HueToRgb(P, Q, Hsl.Hue)),
                                  ToByte(HueToRgb(P, Q, Hsl.Hue - 1.0 / 3)));
        }

        static double HueToRgb(double P, double Q, double T)
        {
            // One wrap is enough, because a hue in 0–1 plus or minus 1/3 stays between −1/3 and
            // 4/3.
            if (T < 0) T += 1;
            if (T > 1) T -= 1;
            if (T < 1.0 / 6) return P + (Q - P) * 6 * T;
            if (T < 0.5) return Q;
            if (T < 2.0 / 3) return P + (Q - P) * (2.0 / 3 - T) * 6;
            return P;
        }

        static int ToByte(double V)
        {
            return (int)Math.Round(V * 255);
        }
    }
}
