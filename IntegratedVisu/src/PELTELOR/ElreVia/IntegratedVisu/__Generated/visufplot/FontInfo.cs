/*
 * Stores a font's name, size and flag bits and returns them through the IFont getters.
 * Construction runs Prepare, which calls __init to set an empty name, a zero size and zero flags.
 * __getDeepCopy builds such a fresh instance and fills it from the original with __MOVE.
 */
using System;
using System.Text;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System.Drawing;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class FontInfo : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFont
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Name;
        public float Size;
        /// <summary>
        /// Held in a long, but GetFlags reads back only its low 32 bits.
        /// </summary>
        public long Flags;

        public FontInfo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            // Prepare ignores both flags and always returns false; its only effect here is the
            // reset done by __init.
            this.Prepare(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            this.Name = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.Size = 0f;
            this.Flags = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FontInfo copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FontInfo(GlobalContext);
            // The copy already has its own Name from __init, so __MOVE hands the source name to
            // that object's __MOVE instead of sharing the source's Name reference.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Casts obj to FontInfo without a check, so any other type throws InvalidCastException; a
        /// null obj passes the cast and then fails when source.Name is read.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FontInfo source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FontInfo) obj;
            this.Name.__MOVE(source.Name);
            this.Size = (float) source.Size;
            this.Flags = source.Flags;
        }

        public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual long GetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = default;
            // Masking keeps bits 0 to 31 only: a Flags value of 0x1_0000_0005 gives 5, and a
            // negative value such as -1 gives 4294967295.
            result = this.Flags & 4294967295L;
            return result;
        }

        public virtual float GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float result = default;
            result = (float) this.Size;
            return result;
        }

        public virtual string GetName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            string result = "";
            result = this.Name.GetString();
            return result;
        }
    }

}
