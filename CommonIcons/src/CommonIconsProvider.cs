/*
 * Draws the common icons on demand and caches them by name, so each name is drawn at most once per
 * provider. GetIcon looks in the cache under a lock and on a miss calls Draw, which picks the
 * bitmap size and the shapes from the name. Only non-null results are stored, so an unknown name
 * is tried again on every call and gives null each time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CommonIcons
{
    /// <summary>
    /// The provider of the common icons, a system instance. The icons are drawn once, small ones
    /// 16x16 and large ones 32x32; an unknown name gives null.
    /// </summary>
    [TypeGuid("{3F6A9E21-C4B8-4D57-92E0-1B7D5C8A4F36}")]
    [SystemInterface("PELTELOR.ElreVia.CommonIcons.ICommonIconsProvider")]
    public class CommonIconsProvider : ICommonIconsProvider
    {
        private readonly Dictionary<string, Icon> _icons = new Dictionary<string, Icon>();

        public Icon GetIcon(string stIconName)
        {
            // A null name returns before the lock, since a Dictionary key may not be null.
            if (stIconName == null)
                return null;
            // The lock covers both the lookup and the store, so two threads asking for the same
            // new name cannot both draw it and store it.
            lock (_icons)
            {
                Icon icon;
                if (!_icons.TryGetValue(stIconName, out icon))
                {
                    icon = Draw(stIconName);
                    if (icon != null)
                        _icons[stIconName] = icon;
                }
                return icon;
            }
        }

        private static Icon Draw(string stName)
        {
            // Only the large folder and the two slot icons are 32 pixels; every other name,
            // unknown ones included, gets a 16-pixel bitmap.
            bool bLarge = stName == CommonIconNames.FOLDER_LARGE || stName == CommonIconNames.EMPTY_SLOT || stName == CommonIconNames.USED_SLOT;
            int n = bLarge ? 32 : 16;
            using (Bitmap bitmap = new Bitmap(n, n))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Clearing to transparent keeps every pixel the shapes do not paint clear in
                    // the icon.
                    g.Clear(Color.Transparent);
                    if (stName == CommonIconNames.IO_INPUT)
                        g.FillPolygon(Brushes.Green, new[] { new Point(2, 4), new Point(9, 4), new Point(9, 1), new Point(14, 8), new Point(9, 15), new Point(9, 12), new Point(2, 12) });
                    else if (stName == CommonIconNames.IO_OUTPUT)
                        g.FillPolygon(Brushes.Red, new[] { new Point(14, 4), new Point(7, 4), new Point(7, 1), new Point(2, 8), new Point(7, 15), new Point(7, 12), new Point(14, 12) });
                    else if (stName == CommonIconNames.IO_DEVICE)
                    {
                        g.FillRectangle(Brushes.Gray, 2, 3, 12, 10);
                        g.FillRectangle(Brushes.LightGreen, 4, 5, 3, 2);
                    }
                    else if (stName == CommonIconNames.FOLDER_SMALL || stName == CommonIconNames.FOLDER_LARGE)
                    {
                        // The folder shapes scale with n: for n = 16 the tab is at (2, 4) sized
                        // 5x2 and the body at (2, 5) sized 12x8; for n = 32 the tab is at (4, 8)
                        // sized 10x4 and the body at (4, 10) sized 24x16.
                        g.FillRectangle(Brushes.Goldenrod, n / 8, n / 4, n / 3, n / 8);
                        g.FillRectangle(Brushes.Gold, n / 8, n / 3, n * 3 / 4, n / 2);
                    }
                    else if (stName == CommonIconNames.PARAMETER_SMALL)
                    {
                        g.FillEllipse(Brushes.SteelBlue, 2, 2, 12, 12);
                        g.FillRectangle(Brushes.White, 6, 5, 4, 6);
                    }
                    else if (stName == CommonIconNames.EMPTY_SLOT)
                        g.DrawRectangle(Pens.DimGray, 4, 8, 23, 15);
                    else if (stName == CommonIconNames.USED_SLOT)
                    {
                        g.FillRectangle(Brushes.SteelBlue, 4, 8, 24, 16);
                        // A one-pixel DrawRectangle covers width + 1 by height + 1 pixels, so 23
                        // by 15 outlines the same 24 by 16 area as the fill.
                        g.DrawRectangle(Pens.Black, 4, 8, 23, 15);
                    }
                    else
                        return null;
                }
                // The icon is made from the bitmap's icon handle before the using block disposes
                // the bitmap; unknown names have already returned null inside the branches above.
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
