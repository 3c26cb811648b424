/*
 * Defines two preset records: an attribute set with text, colour and an enabled flag, and a named
 * colour. Each resets itself to default values when constructed and can copy itself field by
 * field. Each constructor calls Initialize, which runs the virtual __init to assign the defaults,
 * so a subclass overriding __init also changes the construction defaults. __getDeepCopy builds a
 * fresh default instance and then overwrites it through __MOVE. AttrPresets holds a ColorPreset
 * and copies it through that preset's own __getDeepCopy rather than sharing the reference.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using IecString = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString;

    public class AttrPresets
    {
        public IecString Text;
        public ColorPreset Color;
        public bool Enabled;
        
        public AttrPresets(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if the context is some other IGlobalContext
            // implementation.
            __GlobalContext __Globals = (__GlobalContext)GlobalContext;
            // Fields are populated through Initialize, and so through __init, before the
            // constructor returns.
            Initialize(((bool)(false)), ((bool)(false)), GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Globals = (__GlobalContext)GlobalContext;
            this.Text = new IecString("");
            this.Color = new ColorPreset(GlobalContext);
            this.Enabled = ((bool)(false));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __Globals = (__GlobalContext)GlobalContext;
            // The copy starts from default values, and __MOVE then replaces every field with this
            // instance's values.
            AttrPresets __Temp = new AttrPresets(GlobalContext);
            __Temp.__MOVE(this, GlobalContext);
            return __Temp;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            // A non-AttrPresets argument fails this cast, and a null argument fails at the first
            // field access below.
            AttrPresets __Source = ((AttrPresets)(obj));
            // Text is moved into the target's own IecString object, while Color gets a new deep
            // copy, so the target never shares the source's ColorPreset.
            this.Text.__MOVE(__Source.Text);
            this.Color = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ColorPreset)(__Source.Color.__getDeepCopy(GlobalContext)));
            this.Enabled = __Source.Enabled;
        }
        
        public virtual bool Initialize(
                    bool initRetains,
                    bool inCopyCode,
                    IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            // Initialize returns false in every case here.
            bool result = false;
            return result;
        }
    }

    public class ColorPreset
    {
        public IecString Name;
        public long Color;
        
        public ColorPreset(IGlobalContext GlobalContext)
        {
            __GlobalContext __Globals = (__GlobalContext)GlobalContext;
            Initialize(((bool)(false)), ((bool)(false)), GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Globals = (__GlobalContext)GlobalContext;
            this.Name = new IecString("<default>");
            this.Color = ((long)(4278190080U));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __Globals = (__GlobalContext)GlobalContext;
            ColorPreset __Temp = new ColorPreset(GlobalContext);
            __Temp.__MOVE(this, GlobalContext);
            return __Temp;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            ColorPreset __Source = ((ColorPreset)(obj));
            // Name is moved into this instance's existing IecString, and Color is a plain value
            // copy.
            this.Name.__MOVE(__Source.Name);
            this.Color = __Source.Color;
        }
        
        public virtual bool Initialize(
                    bool initRetains,
                    bool inCopyCode,
                    IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
