/*
 * Holds one font description (name, size, style, offset and spacing) and gives it value semantics.
 * The constructor runs Reset, which calls __init to load the defaults. __getDeepCopy builds a
 * fresh instance and copies this one into it with __MOVE. __MOVE copies the name through the
 * string's own __MOVE and the numbers by assignment, so each instance keeps its own FontName
 * object.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// Font defaults: Arial at size 12, with Style, Offset and Spacing at 0.
    /// </summary>
    public class FontSettings
    {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontName;
		public short FontSize;
		public long Style;
		public long Offset;
		public long Spacing;
		public FontSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			// Construction always goes through Reset and __init, so a new instance never has a
			// null FontName.
			Reset(false,false, GlobalContext);
		}
        /// <summary>Initialize</summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // GlobalContext must be a __GlobalContext, or this cast throws before any default is
            // loaded.
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            FontName=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Arial");
            
            FontSize=((short) 12);//UINT := 12
            
            Style=((long) 0L);//ULINT := 0
            
            Offset=((long) 0L);//ULINT := 0
            
            Spacing=((long) 0L);//ULINT := 0
            
            
        }
        /// <summary>Assign</summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
            FontSettings __Res=new FontSettings(GlobalContext);
            // The constructor has already created FontName, so __MOVE can call FontName.__MOVE on
            // it without a null check.
            __Res.__MOVE(this, GlobalContext);
            return __Res;
        }
        public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if __item is not a FontSettings, and
            // source.FontName must be non-null for the next line.
            FontSettings source=(FontSettings) __item;
            this.FontName.__MOVE(source.FontName);
            this.FontSize=source.FontSize;
            this.Style=source.Style;
            this.Offset=source.Offset;
            this.Spacing=source.Spacing;
        }
        /// <summary>
        /// Both flags are ignored: every call reloads the defaults, discards the current values and
        /// returns false.
        /// </summary>
        public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Reset=false;
            return Reset;
        }
	}
}
