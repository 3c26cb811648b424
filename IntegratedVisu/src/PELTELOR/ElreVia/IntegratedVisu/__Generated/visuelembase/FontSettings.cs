/*
 * Describes the font of an element by face name, height, style, weight and color, with a checksum
 * over all five and a string-keyed setter. The context constructor runs Activate, and __init
 * creates a fresh "Arial" __IecString, height 12 and a fixed color. __MOVE and __checksum both
 * call into FaceName, so they rely on __init having created it. __getDeepCopy therefore constructs
 * with the context before copying.
 */
using System;
using System;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public unsafe class FontSettings : IVisuStructFont, IGenericSetterProvider {
        public __IecString FaceName;
        public short Height;
        public long Style;
        public long Weight;
        public long Color;
        public FontSettings(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            FaceName = new __IecString ("Arial");
            Height = 12;
            Style = 0;
            Weight = 0;
            Color = 4278190080;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            var res =  new FontSettings(GlobalContext);
            res.__MOVE(this, GlobalContext);
            return res;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            FontSettings _FontSettings = (FontSettings)obj;
            // Calls __MOVE on this instance's own FaceName rather than assigning the source's
            // reference, so the two FontSettings objects never hold the same FaceName object.
            FaceName.__MOVE(_FontSettings.FaceName);
            Height = _FontSettings.Height;
            Style = _FontSettings.Style;
            Weight = _FontSettings.Weight;
            Color = _FontSettings.Color;
        }
        /// <summary>
        /// FaceName contributes its own __checksum first. The numeric fields follow in declaration
        /// order, each combined with the same ror-add-ror steps used by the other checksum methods
        /// in this namespace.
        /// </summary>
        public virtual long __checksum() {
            long RETVAL;
            RETVAL = 0;
            RETVAL = RETVAL + __Rotate.ror(FaceName.__checksum(), 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            RETVAL = RETVAL + __Rotate.ror((long)Height, 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            RETVAL = RETVAL + __Rotate.ror(Style, 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            RETVAL = RETVAL + __Rotate.ror(Weight, 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            RETVAL = RETVAL + __Rotate.ror(Color, 2, 32);
            RETVAL = __Rotate.ror(RETVAL, 3, 32);
            return RETVAL;
        }
        /// <summary>
        /// Only the key "name" is handled, matched without regard to case, so "Name" and "NAME"
        /// also work. It replaces FaceName with a new __IecString built from value. Any other key
        /// returns with no change and no message. A null key, or a value that is not a string,
        /// throws inside the try. The catch then writes the key, the value and the stack trace to
        /// the console and leaves FaceName unchanged.
        /// </summary>
        public void SetValueGeneric(string key, object value) {
            try {
                string fieldname = key.ToLowerInvariant();
                if (fieldname.Equals("name")) {
                    FaceName = new __IecString ((string)value);
                    return;
                }
            } catch (Exception e) {
                Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
                Console.WriteLine(e.StackTrace);
            }
        }
        public virtual bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool RETVAL;
            RETVAL = false;
            return RETVAL;
        }
    }
}
