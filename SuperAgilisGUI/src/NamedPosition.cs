using System;

namespace SuperAgilisGUI
{
    /// <summary>
    /// A saved position; NaN marks an axis that is not stored.
    /// </summary>
    [Serializable]
    class NamedPosition
    {
        public String Name { get; set; }
        public readonly double PosX;
        public readonly double PosY;

        public NamedPosition(String _Name, double _PosX, double _PosY)
        {
            Name = _Name;
            PosX = _PosX;
            PosY = _PosY;
        }

        public override String ToString()
        {
            return Name + " (X: " + (double.IsNaN(PosX) ? "-" : PosX.ToString()) +
                   ", Y: " + (double.IsNaN(PosY) ? "-" : PosY.ToString()) + ")";
        }
    }
}
