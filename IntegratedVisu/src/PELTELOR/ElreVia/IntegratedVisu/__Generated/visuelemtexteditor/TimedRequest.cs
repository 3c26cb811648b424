/*
 * Drives a two-step state change on the host editor's timer. A timer in ExpectedState is run with
 * the Read and Write options. Once that evaluation succeeds without leaving the timer expired, the
 * host's scroll bar state is initialized, and the timer is restarted in NextState and evaluated
 * with the Wait option. TryCopy acts only when the timer is already in ExpectedState, whereas
 * TryPaste forces it there first. Both report through pending whether the timer is still expired,
 * return the evaluation result, and need Host assigned, since __init leaves it null.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using VisuGenerated = PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using BoolWrapper = PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper;
    using System;

    #region type extension TimedRequest
    public class TimedRequest : ITextEditorState
    {
        /// <summary>
        /// Both state fields are shorts, but only their low byte reaches the timer; with the
        /// defaults, the timer moves from state 0 to state 1.
        /// </summary>
        public short ExpectedState;
        
        public short NextState;
        
        public TextEditorElement Host;
        
        /// <summary>
        /// Holds a 32-bit unsigned value in a long; SetCaretPosition and GetCaretPosition both mask
        /// it with 4294967295.
        /// </summary>
        public long Timeout;
        
        public TimedRequest(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.ExpectedState = 0;
            this.NextState = 1;
            this.Host = null;
            this.Timeout = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            TimedRequest local = new TimedRequest(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TimedRequest typedObj = ((TimedRequest)(obj));
            this.ExpectedState = typedObj.ExpectedState;
            this.NextState = typedObj.NextState;
            this.Host = typedObj.Host;
            this.Timeout = typedObj.Timeout;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
        
        public virtual void OnReleased(IGlobalContext GlobalContext)
        {
        }
        
        public virtual bool TryCopy(BoolWrapper pending, IGlobalContext GlobalContext)
        {
            bool result = false;
            long now = 0;
            bool done = false;
            TimerState timer = null;
            // The tick count and timer are read through Host, so a null Host throws
            // NullReferenceException here.
            now = this.Host.GetTickCount(GlobalContext);
            timer = this.Host.state.Timer;
            pending.value = false;
            // An expired timer in the expected state is evaluated first; a timer that is not
            // expired, or is in another state, counts as done without any evaluation.
            if ((timer.IsExpired 
                        && (timer.State == this.ExpectedState)))
            {
                done = this.Host.editorContext.EvaluateTimer((OptionFlags.Read | OptionFlags.Write), now, timer, GlobalContext);
                if (timer.IsExpired)
                {
                    // The timer is still expired after evaluation, so pending is reported and the
                    // method returns early, skipping both the state switch and the Wait
                    // evaluation.
                    pending.value = true;
                    result = done;
                    return result;
                }
            }
            else
            {
                done = true;
            }
            // The switch needs done, a timer that is no longer expired, and the expected state.
            // For example, with ExpectedState 0 and an unexpired timer at state 0, the else branch
            // sets done and the timer moves to NextState.
            if (((done & !timer.IsExpired) 
                        && (timer.State == this.ExpectedState)))
            {
                this.Host.scrollBarState.Initialize(this.Host.verticalScrollBar, this.Host.state.BufferHandle, GlobalContext);
                // Only the low byte is kept: a NextState of 300 gives 300 & 255 = 44.
                timer.State = ((short)((this.NextState & 255)));
                timer.Start = 0;
                timer.IsExpired = false;
                timer.Elapsed = 0;
            }
            if (done)
            {
                // This runs whenever done is true, including when the timer was in another state
                // and no switch happened.
                this.Host.editorContext.EvaluateTimer(OptionFlags.Wait, now, timer, GlobalContext);
            }
            // pending reflects the timer's expiry after the Wait evaluation, not before it.
            pending.value = timer.IsExpired;
            result = done;
            return result;
        }
        
        public virtual void SetCaretPosition(long position, IGlobalContext GlobalContext)
        {
            // Only the low 32 bits are kept: 4294967301 (2^32 + 5) is stored as 5, and -1 as
            // 4294967295.
            this.Timeout = (position & 4294967295L);
        }
        
        public virtual bool TryPaste(BoolWrapper pending, IGlobalContext GlobalContext)
        {
            bool result = false;
            long now = 0;
            bool done = false;
            TimerState timer = null;
            now = this.Host.GetTickCount(GlobalContext);
            timer = this.Host.state.Timer;
            // Unlike TryCopy, this forces the timer into ExpectedState and restarts it before the
            // first evaluation, whatever state it was in.
            timer.State = ((short)((this.ExpectedState & 255)));
            timer.Start = 0;
            timer.IsExpired = false;
            timer.Elapsed = 0;
            done = this.Host.editorContext.EvaluateTimer((OptionFlags.Read | OptionFlags.Write), now, timer, GlobalContext);
            // If the evaluation failed or left the timer expired, the state stays at ExpectedState
            // and no Wait evaluation runs.
            if ((done & !this.Host.state.Timer.IsExpired))
            {
                this.Host.scrollBarState.Initialize(this.Host.verticalScrollBar, this.Host.state.BufferHandle, GlobalContext);
                timer.State = ((short)((this.NextState & 255)));
                timer.Start = 0;
                timer.IsExpired = false;
                timer.Elapsed = 0;
                this.Host.editorContext.EvaluateTimer(OptionFlags.Wait, now, timer, GlobalContext);
            }
            pending.value = timer.IsExpired;
            result = done;
            return result;
        }
        
        public virtual long GetCaretPosition(IGlobalContext GlobalContext)
        {
            long result = 0;
            // The value is masked again on read, so a Timeout assigned directly through the public
            // field still comes back in 0..4294967295.
            result = (this.Timeout & 4294967295L);
            return result;
        }
    }
    #endregion
}
