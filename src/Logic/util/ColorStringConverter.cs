using System;
using System.Drawing;

namespace SharpAlarm.Logic.util
{
	
    public class ColorStringConverter
    {
        public static Color ConvertStringToColor(string colorName)
        {
            // Strips the "Color [" prefix and trailing bracket that Color.ToString() writes, so
            // "Color [Red]" becomes "Red" before lookup.
            if (colorName.StartsWith("Color ["))
            {
                colorName = colorName.Remove(0, 7);
                colorName = colorName.Remove(colorName.Length - 1);
            }
            Color gridColor = Color.FromName(colorName);
            return gridColor;
        }
    }
}
