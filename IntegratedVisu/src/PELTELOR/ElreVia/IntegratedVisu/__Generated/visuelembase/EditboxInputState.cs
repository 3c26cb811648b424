/*
 * Tracks whether one input dialog is outstanding and handles its result event. TryAcceptInput
 * opens a dialog through the client's ChartMath.DrawTable only when no input is pending and the
 * client's GlobalData.ahn equals ClientHost. On success it stores a copy of the target and sets
 * InputDone. HandleEditboxResult matches the event's Flags against ExpectedInput or ResultInput
 * and in both cases clears InputDone, so a new dialog can be opened. Any other flag value is only
 * logged.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class EditboxInputState {
		/// <summary>
		/// After __init, ExpectedInput is 0 and ResultInput is EscapeResult (1). An event with
		/// Flags 0 is therefore treated as commit, Flags 1 as escape, and anything else is logged.
		/// </summary>
		private const long EscapeResult = 1L;
		private const int ReturnKey = 1;
		private const short ClientHost = 4;
		private const long OneToOneCallback = 0L;
		
		public EditboxTarget Target;
		public bool InputDone;
		public long ExpectedInput;
		public long ResultInput;
		
		public EditboxInputState(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			ApplyDefaults(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			Target = new EditboxTarget(GlobalContext);
			InputDone = false;
			ExpectedInput = 0L;
			ResultInput = EscapeResult;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			EditboxInputState i = new EditboxInputState(GlobalContext);
			i.__MOVE(this,GlobalContext);
			return i;
		}
		
		public virtual void __MOVE(Object obj,IGlobalContext GlobalContext){
			EditboxInputState f = (EditboxInputState)obj;
			Target = (EditboxTarget)f.Target.__getDeepCopy(GlobalContext);
			InputDone = f.InputDone;
			ExpectedInput = f.ExpectedInput;
			ResultInput = f.ResultInput;
		}
		
		public virtual bool ApplyDefaults(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			__init(GlobalContext);
			bool _ret = false;
			return _ret;
		}
		
		public virtual void OnAfterCopy(IGlobalContext GlobalContext){
		}
		
		/// <summary>
		/// Client callback function that handles FileOpenDialog results
		/// </summary>
		public virtual bool HandleEditboxResult(
			VisuEvent visuEvent,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			bool _ret = false;
			
			ByteBuffer buffer = new ByteBuffer(GlobalContext);
			__IecString text = new __IecString(256);
			
			// On a commit, a ByteBuffer is set up over visuEvent.Data using the value fby returns
			// for the event and ReturnKey. Its characters are appended into the local
			// 256-character text, and the pending state is cleared.
			if( visuEvent.Flags == ExpectedInput ) {
				VisuEvent commitEvent = visuEvent;
				long commit = f.Visuelembase.fby(commitEvent, GlobalContext);
				
				buffer.Initialize(visuEvent.Data, commit, ReturnKey, GlobalContext);
				{BoolWrapper __0=new BoolWrapper(false);buffer.AppendChars(text.value /* STRING_l256 */,257,__0,GlobalContext);}
				ResetInput(GlobalContext);
				
			} else if( visuEvent.Flags == ResultInput ) {
				ResetInput(GlobalContext);
				
			} else {
				f.Visuelembase.LogMessage(new __IecString(117, "Visu_HandleEditboxResult: Event FileDlgResult sent with an unknown input result, known are commit (return) and escape"), f.Cmplog.EventFlags.FlagA, GlobalContext);
			}
			
			// Returns false from every branch.
			return _ret;
		}
		
		public virtual bool ResetInput(IGlobalContext GlobalContext){
			bool _ret = false;
			
			InputDone = false;
			
			return _ret;
		}
		
		/// <summary>
		/// Try to open a new FileOpenDialog
		/// (only, if it is not yet opened and if it's a client dialog)
		/// </summary>
		public virtual bool TryAcceptInput(
			__IecString fileName  /* STRING_l256 */,
			__IecString path  /* STRING_l256 */,
			short mode  /* BYTE */,
			__IecString[] filters  /* ARRAY[0..3] OF STRING_l100 */,
			bool option  /* BOOL */,
			ClientData2 clientData,
			EditboxTarget target,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			fileName = fileName.__getDeepCopy();
			path = path.__getDeepCopy();
			// Target ends up as a new EditboxTarget whose Source is shared with the caller's
			// object.
			target = (EditboxTarget)target.__getDeepCopy(GlobalContext);
			
			bool _ret = false;
			// While a dialog is pending, further requests return false and leave the state
			// unchanged.
			if( InputDone ) {
				return _ret;
			}
			
			// Only at the client we can open a file dialog.
			if( clientData.GlobalData.ahn == ClientHost ) {
				// InputDone and Target change only when DrawTable reports success; a failed call
				// returns false and leaves them as they were. OneToOneCallback (0), a zero value
				// and the client's PaintBuffer are passed along.
				if( clientData.GlobalData.ChartMath.DrawTable(fileName, path, mode, filters, option, OneToOneCallback, (long)0, null, clientData.PaintBuffer, GlobalContext) ) {
					_ret = true;
					
					Target = (EditboxTarget)target.__getDeepCopy(GlobalContext);
					InputDone = true;
				}
				else {
				}
			}
			
			return _ret;
		}
		
		/// <summary>
		/// True from a successful TryAcceptInput until ResetInput runs on a matching result event.
		/// </summary>
		public virtual bool IsInputDone(IGlobalContext GlobalContext){
			bool _ret = false;
			bool done = false;
			done = InputDone;
			_ret = done;
			return _ret;
		}
	}
}
