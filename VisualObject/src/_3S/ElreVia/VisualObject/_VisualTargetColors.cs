using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// This is a read only array of VisualTargetColor instances.
    /// It's constructed by splitting a string containing all the target colors
    /// seperated by the character '|' 
    /// </summary>
    public class VisualTargetColorValues : IVisualTargetColors
    {
        private IVisualTargetColor[] _targetColors;
        private Color[] _colors;
        private bool _bInit = true;

        public VisualTargetColorValues(string stTargetColorValues, bool rgbOrder)
        {
            if (!string.IsNullOrEmpty(stTargetColorValues))
            {
                // Every piece, empty ones included, yields an entry; a piece that fails to parse
                // keeps value 0.
                string[] colors = stTargetColorValues.Split('|');
                List<IVisualTargetColor> entries = new List<IVisualTargetColor>();

                foreach (string stColor in colors)
                {
                    entries.Add(new VisualTargetColor(stColor, rgbOrder));
                }

                _targetColors = entries.ToArray();
            }
        }

        public IVisualTargetColor[] TargetColors { get { return _targetColors; } }

        public Color[] Colors
        {
            get
            {
                // Built once on first read and cached, so later reads return the same array. With
                // no target colours the result is an empty array, while TargetColors stays null.
                if (_bInit)
                {
                    ArrayList alColors = new ArrayList();

                    if (_targetColors != null)
                    {
                        foreach (IVisualTargetColor color in _targetColors)
                        {
                            // ColorValue carries alpha FF, so the cast yields a negative int that
                            // FromArgb reads as opaque ARGB; 0xFF00FF00 becomes -16711936, opaque
                            // green.
                            alColors.Add(Color.FromArgb((int)color.ColorValue));
                        }
                    }

                    // Sorted with ColorComparer, so indexes here need not match TargetColors.
                    alColors.Sort(new ColorComparer());

                    _colors = new Color[alColors.Count];
                    alColors.CopyTo(_colors);

                    _bInit = false;
                }

                return _colors;
            }
        }

    }

    /// <summary>
    /// Represents a target color.
    /// </summary>
    public class VisualTargetColor : IVisualTargetColor
    {
        /// <summary>
        /// Initialize from a target setting.
        /// </summary>
        /// <param name="setting"></param>
        public VisualTargetColor(PELTELOR.ElreVia.Core.TargetSettings.ITargetSetting setting)
        {
            _stColorName = setting.Name;

            try
            {
                if (setting.DefaultValue != null)
                {
                    string stValue = setting.DefaultValue.ToString();

                    // is the number hexadecimal or decimal?
                    if (stValue.StartsWith("0x"))
                    {
                        stValue = stValue.Substring(2);
                        // Only a lowercase "0x" prefix selects hex. The cast keeps the low 32 bits
                        // of the parsed long.
                        _uiColorValue = (uint)long.Parse(stValue, System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        _uiColorValue = (uint)long.Parse(stValue);
                    }

                    // Alpha is forced to FF whatever the parsed high byte held.
                    _uiColorValue |= 0xFF000000;
                }
            }
            catch
            {
                // no exception guard in this method. initializing during creating Xml tag
            }
        }

        public VisualTargetColor(string stValue, bool rgbOrder)
        {
            _stColorName = String.Empty;

            try
            {
                // is the number hexadecimal or decimal?
                if (stValue.StartsWith("0x"))
                {
                    stValue = stValue.Substring(2);
                    _uiColorValue = (uint)long.Parse(stValue, System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    _uiColorValue = (uint)long.Parse(stValue);
                }

                // manage order, make BGR -> RGB
                if (!rgbOrder)
                {
                    // Clear the top byte first so it cannot reach the swapped result: BGR
                    // 0x000000FF becomes 0x00FF0000, then 0xFFFF0000.
                    _uiColorValue &= 0x00FFFFFF;

                    byte redByte = (byte)_uiColorValue;
                    byte greenByte = (byte)(_uiColorValue >> 8);
                    byte blueByte = (byte)(_uiColorValue >> 16);

                    // exchange red <-> blue
                    _uiColorValue = ((uint)redByte << 16) | ((uint)greenByte << 8) | blueByte;
                }
                
                // Skipped if parsing threw, leaving ColorValue 0 with alpha 0.
                _uiColorValue |= 0xFF000000;
            }
            catch
            {
                // no exception guard in this method. initializing during creating Xml tag
            }
        }

        /// <summary>
        /// Name of the color pending on the target
        /// </summary>
        public string ColorName { get { return _stColorName; } }

        /// <summary>
        /// ARGB color value, alpha is always FF
        /// </summary>
        public uint ColorValue { get { return _uiColorValue; } }

        #region fields
        private uint _uiColorValue;
        private string _stColorName = String.Empty;
        #endregion

    }
}
