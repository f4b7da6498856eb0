using System;
using System.Drawing;

namespace SharpAlarm.Logic.util
{
	
    public class ColorStringConverter
    {
        public static Color ConvertStringToColor(string colorName)
        {
            // Strips the "Color [" prefix and trailing bracket that Color.ToString() writes, so
            // "Color [Red]" becomes "Red" before lookup, and a colour without a name
            // "A=255, R=10, G=20, B=30".
            if (colorName.StartsWith("Color ["))
            {
                colorName = colorName.Remove(0, 7);
                colorName = colorName.Remove(colorName.Length - 1);
            }
            if (colorName.StartsWith("A="))
            {
                string[] argb = colorName.Split(',', '=');
                return Color.FromArgb(int.Parse(argb[1]), int.Parse(argb[3]), int.Parse(argb[5]), int.Parse(argb[7]));
            }
            return Color.FromName(colorName);
        }
    }
}
