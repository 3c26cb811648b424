/*
 * Extends the rectangle type with a short Level and a bool IsActive, and supports the generated
 * copy and reset calls. Construction runs the base constructor, then Reset, which calls __init:
 * base fields are set up first, then Level and IsActive are cleared. __getDeepCopy builds a fresh
 * instance and lets __MOVE copy TopLeft, BottomRight, Level and IsActive from the source.
 */
using System.Resources;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
/// <summary>
/// An ElementHandle that also carries a level and an active flag.
/// </summary>
public class VisuHandlerItem
:PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle
{
        public VisuHandlerItem(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base (GlobalContext)
        {
                __GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
                // Reset reruns __init, so a new item starts with Level 0 and IsActive false.
                this.Reset(false, false, GlobalContext);
        }

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
 // ElementHandle fields are initialised first, then Level and IsActive are cleared.
 base.__init(GlobalContext);                __GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
                this.Level = (short)0;
                this.IsActive = (bool)false;
        }

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
                __GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem _VisuHandlerItem = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem(GlobalContext);
                // __MOVE then overwrites the fields that the constructor has just set.
                _VisuHandlerItem.__MOVE(this, GlobalContext);
                return _VisuHandlerItem;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
 // obj must be a VisuHandlerItem or the cast throws, and its TopLeft and BottomRight must not be
 // null, since both are dereferenced.
 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem)obj;
                // TopLeft and BottomRight are deep-copied, so the copy does not share these objects with the
                // source.
                this.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)(source.TopLeft.__getDeepCopy(GlobalContext)));
                this.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)(source.BottomRight.__getDeepCopy(GlobalContext)));
                // Level and IsActive are value types, so plain assignment gives independent
                // copies.
                this.Level = (short)source.Level;
                this.IsActive = source.IsActive;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
                // Both flags are ignored, and false is always returned.
                this.__init(GlobalContext);
                bool ReturnValue_Reset = (bool)false;
                return ReturnValue_Reset;
        }
        public short Level;
        public bool IsActive;
}
}
