/*
 * Implements an on-delay timer polled through Update. output turns true once input has stayed true
 * for at least presetTime milliseconds, measured with Environment.TickCount, and turns false as
 * soon as input drops. The caller sets input and presetTime, calls Update each cycle and reads
 * output and elapsedTime. lastInput and startTicks carry the edge detection from one call to the
 * next, and output changes only inside Update.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.standard
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    public class OnDelayTimer {
        
        /// <summary>
        /// Holds input from the previous Update; a change from false to true restarts the
        /// measurement.
        /// </summary>
        public bool lastInput;
        /// <summary>
        /// Environment.TickCount taken at the last rising edge of input.
        /// </summary>
        public System.Int64 startTicks;
        public bool input;
        /// <summary>
        /// Compared against a TickCount difference, so it is in milliseconds; a value of 0 makes
        /// output true on the first Update with input true.
        /// </summary>
        public System.Int64 presetTime;
        public bool output;
        /// <summary>
        /// Counts up while input is true and output is false, stays at presetTime once output is
        /// set, and is 0 while input is false.
        /// </summary>
        public System.Int64 elapsedTime;
        
        public OnDelayTimer(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            this.lastInput = false;
            this.startTicks = 0;
            this.input = false;
            this.presetTime = 0;
            this.output = false;
            this.elapsedTime = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            OnDelayTimer __temp_Obj = new OnDelayTimer(GlobalContext);
            __temp_Obj.__MOVE(this, GlobalContext);
            return __temp_Obj;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            OnDelayTimer __src = ((OnDelayTimer)(obj));
            this.lastInput = __src.lastInput;
            this.startTicks = __src.startTicks;
            this.input = __src.input;
            this.presetTime = __src.presetTime;
            this.output = __src.output;
            this.elapsedTime = __src.elapsedTime;
        }
        
        /// <summary>
        /// Sets every field to false or 0 through __init, presetTime included, and returns false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ReturnValue = default(bool);
            return ReturnValue;
        }
        
        /// <summary>
        /// Example: presetTime is 500 and input becomes true at tick 1000. At tick 1300 elapsedTime
        /// is 300 and output is false. At tick 1600 the difference of 600 reaches 500, so output
        /// turns true and elapsedTime is clamped to 500.
        /// </summary>
        public virtual void Update(IGlobalContext GlobalContext) {
            if (this.input) {
                if ((this.lastInput == false)) {
                    this.startTicks = System.Environment.TickCount;
                }
                // Once output is true, elapsedTime is not recomputed until input falls.
                if ((this.output == false)) {
                    this.elapsedTime = (System.Environment.TickCount - this.startTicks);
                    if ((this.elapsedTime >= this.presetTime)) {
                        this.output = true;
                        this.elapsedTime = this.presetTime;
                    }
                }
            }
            else {
                this.output = false;
                this.elapsedTime = 0;
            }
            // Must run after the checks above, so that the next call sees this call's input as the
            // previous one.
            this.lastInput = this.input;
        }
    }
}
