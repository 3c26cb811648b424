/*
 * Holds a list of visual elements in three public fields: an element array, a matching id array
 * and a count. The constructor runs Initialize, which calls __init to set the arrays to null and
 * the count to zero. __getDeepCopy builds a fresh instance that way, then __MOVE copies the
 * source's three fields onto it.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using _3S.ElreVia.VisuGenerated;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class VisuElementList
    {
        public IVisualElementIEC[] Elements;
        public Int16[] ElementIds;
        public Int16 ElementCount;
        public VisuElementList(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            Initialize(false,false,GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            Elements = null;
            ElementIds = null;
            ElementCount = 0;
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            VisuElementList instFB = new VisuElementList(
                (__GlobalContext)(object)GlobalContext);
            // The new instance's constructor has already cleared its fields, so __MOVE supplies
            // every value the copy ends up with.
            instFB.__MOVE(this,GlobalContext);
            return instFB;
        }

        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VisuElementList f = (VisuElementList)obj;
            // Only array references are assigned, so the copy and the source share the same
            // Elements and ElementIds arrays.
            this.Elements = f.Elements;
            this.ElementIds = f.ElementIds;
            this.ElementCount = f.ElementCount;
        }

        public virtual bool Initialize(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The initRetains and inCopyCode flags are not read; the result is always false.
            __init(GlobalContext);
            bool temp_retval__ = false;
            return temp_retval__;
        }

    }
}
