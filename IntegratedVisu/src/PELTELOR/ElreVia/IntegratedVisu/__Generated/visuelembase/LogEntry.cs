/*
 * Holds one log record, made of a component, a severity, a message string with capacity 255 and a
 * ClientData2 target, and passes it on in two steps. Log stores a private copy of the message
 * together with the other values and at once reports it through
 * Visuelembase.ReportErrorWithDetails. Send later hands the stored values and the client's
 * PaintBuffer to Client.GlobalData.ChartMath.ctc and then sets Client to null. Send skips the
 * forward while Client equals Constants2.NullObject.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class LogEntry  { // Begin of type LogEntry
  
  
		public short Component;  
  		public short Severity;  
  		/// <summary>
  		/// Created with capacity 255 by __init; __MOVE and Log copy text into this existing object
  		/// instead of replacing it.
  		/// </summary>
  		public __IecString Message; // args: 255
  		public ClientData2 Client;  
  
		public LogEntry(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;

			this.ResetState(false,false,GlobalContext);

		}  
  
		// type LogEntry -----[funcandmeth]
		public virtual void __init(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;


			this.Component=((short)((int)(0)));		
this.Severity=((short)((int)(0)));		
this.Message = new __IecString(255);		
this.Client=null;		

} 
  
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;



			LogEntry __DeepCopyObject= new LogEntry(GlobalContext);
			__DeepCopyObject.__MOVE(this, GlobalContext);
			return __DeepCopyObject;

} 
  
		// method __MOVE -----[funcandmeth]
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {

var __typedObject= (LogEntry)obj;
			 
 			this.Component= (short)(__typedObject.Component); 
			this.Severity= (short)(__typedObject.Severity); 
			// Copies the text into this entry's own Message, while Client on the next line is
			// shared by reference with the source.
			this.Message.__MOVE(__typedObject.Message); 
			this.Client= (ClientData2)(__typedObject.Client); 

} 
  
		public virtual bool ResetState(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext) {
		 
				__init(GlobalContext);
 
bool result= false;
 
			return result;

} // end of method ResetState

		// method Cleanup -----[funcandmeth]
		public virtual void Cleanup(IGlobalContext GlobalContext) {

    } // end of method Cleanup 


//(*Logs a message.*)
		// method Log -----[funcandmeth]
		public virtual bool Log(short component, short severity, __IecString message, ClientData2 client, IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;
 
			// Works on a deep copy, so later changes to the caller's string do not reach this
			// entry.
			message = message.__getDeepCopy();
bool result= false;
			 
			this.Component=component;		
this.Message.__MOVE(message);		
this.Severity=severity;		
this.Client=client;		
 // Reports the copied message with a fixed 12-character prefix, two empty strings and the FlagB
 // event flag. This runs on every Log call, whether or not Send follows.
 __parentContext.Visuelembase.ReportErrorWithDetails((new __IecString(12, "Logmessage: ")), message, (new __IecString(0, "")), (new __IecString(0, "")),__parentContext.Cmplog.EventFlags.FlagB, GlobalContext);

			// Log always returns false.
			return result;

} 
  

		// method Send -----[funcandmeth]
		public virtual bool Send(IGlobalContext GlobalContext) {
__GlobalContext __parentContext=(__GlobalContext)GlobalContext;
 
			bool result= false;
 			// Compares Client by reference against Constants2.NullObject; the entry is forwarded
 			// only when they differ.
 			if (!( (object)Client == __parentContext.Visuelembase.Constants2.NullObject)) { 
				 // Passes Component, Severity and Message with the client's PaintBuffer, then sets
				 // Client to null so the entry is detached from that target.
				 Client.GlobalData.ChartMath.ctc((Component), (Severity), (Message), (Client.PaintBuffer), GlobalContext);				Client=null;
			}

			return result;

}
	} // End of type LogEntry

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
