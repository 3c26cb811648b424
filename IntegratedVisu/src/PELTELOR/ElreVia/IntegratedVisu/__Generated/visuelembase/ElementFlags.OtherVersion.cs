/*
 * Defines short bit flags for an element's state, with no instance state: None is 0 and each other
 * constant is a distinct power of two from 1 to 32, so several can be combined with bitwise OR and
 * tested with AND.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using System;
    public class ElementFlags
    {
        public const short None = 0;
        public const short Visible = 1;
        public const short Enabled = 2;
        public const short Selected = 4;
        public const short Focused = 8;
        public const short Locked = 16;
        public const short Hidden = 32;

        public ElementFlags()
        {

        }
    }
}
