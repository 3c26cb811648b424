/*
 * Holds the references that an editor element works with: a code, settings, resources and a
 * handler given through Initialize, plus an EditorState and one of its buffers given through
 * SetEditor. A context is only complete after both calls, in either order, since neither touches
 * the fields the other sets. Construction and ResetState clear everything to null and 0.
 * __getDeepCopy builds such an empty context and then copies all fields across with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using VisuGenerated = PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using BoolWrapper = PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper;
    using System;

    #region Functionblock: EditorContext
    public class EditorContext
    {
        
        public short Code;
        
        public EditorState Editor;
        
        public TextBuffer Buffer;
        
        public TextMatcher Settings;
        
        public ScrollBarState Resources;
        
        public ITextEditor Handler;
        
        public EditorContext(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Code = 0;
            this.Editor = null;
            this.Buffer = null;
            this.Settings = null;
            this.Resources = null;
            this.Handler = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            EditorContext local = new EditorContext(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        /// <summary>
        /// Every reference is copied as is, so copies share the same editor, buffer, settings,
        /// resources and handler.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            EditorContext typedObj = ((EditorContext)(obj));
            this.Code = typedObj.Code;
            this.Editor = typedObj.Editor;
            this.Buffer = typedObj.Buffer;
            this.Settings = typedObj.Settings;
            this.Resources = typedObj.Resources;
            this.Handler = typedObj.Handler;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            // The flags are ignored and false is always returned; every reference set by
            // Initialize or SetEditor is dropped.
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
        
        public virtual void Initialize(short code, TextMatcher settings, ScrollBarState resources, ITextEditor handler, IGlobalContext GlobalContext)
        {
            // Editor and Buffer are left as they are, so calling Initialize after SetEditor keeps
            // the editor link.
            this.Code = code;
            this.Settings = settings;
            this.Resources = resources;
            this.Handler = handler;
        }
        
        /// <summary>
        /// Buffer is set to the editor's secondary buffer, not the primary one. The editor must not
        /// be null.
        /// </summary>
        public virtual void SetEditor(EditorState editor, IGlobalContext GlobalContext)
        {
            this.Editor = editor;
            // Buffer captures the SecondaryBuffer reference as it is at this moment.
            // EditorState.ResetState builds new buffers, so after such a reset Buffer still points
            // to the old one until SetEditor is called again.
            this.Buffer = this.Editor.SecondaryBuffer;
        }
        
        /// <summary>
        /// This does nothing, so releasing the context keeps all its references.
        /// </summary>
        public virtual void OnReleased(IGlobalContext GlobalContext)
        {
        }
        
        public virtual bool EvaluateTimer(int options, long timeout, TimerState timer, IGlobalContext GlobalContext)
        {
            // All arguments are ignored and the result is always false.
            bool result = false;
            return result;
        }
    }
    #endregion
}
