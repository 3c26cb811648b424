/*
 * Helpers for trace code generation that turn font styles into a bit mask, format floating-point
 * values independently of the current culture, and lazily create a shared object manager utilities
 * component.
 */
using System;
using System.Drawing;
using System.Globalization;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.ObjectManagerUtilities;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Obsolete.Trace
{
    internal static class Utils
    {
        private static IObjectManagerUtilities s_objectManagerUtilities;

        /// <summary>
        /// Bits are italic 1, bold 2, underline 4, strikeout 8; Bold | Underline gives 2 | 4 = 6.
        /// </summary>
        internal static ushort GetFontFlags( FontStyle style )
        {
            ushort flags = 0;
            if ( ( style & FontStyle.Italic ) != 0 )
                flags |= 1;
            if ( ( style & FontStyle.Bold ) != 0 )
                flags |= 2;
            if ( ( style & FontStyle.Underline ) != 0 )
                flags |= 4;
            if ( ( style & FontStyle.Strikeout ) != 0 )
                flags |= 8;
            return flags;
        }

        /// <summary>
        /// Uses the same bit values as the FontStyle overload, so both give the same mask for a
        /// font and its Style.
        /// </summary>
        internal static ushort GetFontFlags( Font font )
        {
            ushort flags = 0;
            if ( font.Italic )
                flags |= 1;
            if ( font.Bold )
                flags |= 2;
            if ( font.Underline )
                flags |= 4;
            if ( font.Strikeout )
                flags |= 8;
            return flags;
        }

        /// <summary>
        /// InvariantCulture keeps the decimal separator a period, so 1.5 becomes 1.5 and not 1,5 on
        /// locales that use a comma.
        /// </summary>
        internal static string FloatToIecStringLiteral( float fValue )
        {
            return fValue.ToString( CultureInfo.InvariantCulture );
        }

        internal static string DoubleToIecStringLiteral( double dValue )
        {
            return dValue.ToString( CultureInfo.InvariantCulture );
        }

        /// <summary>
        /// Created on first access and cached in a static field; if the created instance is not an
        /// IObjectManagerUtilities the result is null and creation is tried again on the next
        /// access.
        /// </summary>
        internal static IObjectManagerUtilities ObjectManagerUtilities
        {
            get
            {
                if ( s_objectManagerUtilities == null )
                    s_objectManagerUtilities = ComponentManager.Singleton.CreateInstance( GUID_OBJECT_MANAGER_UTILITIES ) as IObjectManagerUtilities;
                return s_objectManagerUtilities;
            }
        }

        internal static readonly Guid GUID_OBJECT_MANAGER_UTILITIES = new Guid( "{41892AE0-6612-4007-9931-DD544013765F}" );
    }
}
