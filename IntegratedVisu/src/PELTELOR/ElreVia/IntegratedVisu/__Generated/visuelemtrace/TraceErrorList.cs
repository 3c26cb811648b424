/*
 * Turns the error code in ErrorState into a readable message and hands it out one message at a
 * time. GetErrorCount or GetErrorCount2 must run first: it rebuilds the list from
 * ErrorState.ErrorCode and returns how many messages it holds. GetFirstError then rewinds
 * ReadIndex, and GetNextError walks forward until it returns an empty string. The list has one
 * slot and is rebuilt from zero on each count call, so it never holds more than one message.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    
    
    public class TraceErrorList : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorContainer2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorContainer {
        
        /// <summary>
        /// Message buffer with a single slot, created in __init. GetErrorCount2 writes at index
        /// ErrorCount, which is always 0 at the moment it writes.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] Errors;
        
        /// <summary>
        /// Number of valid entries in Errors, 0 or 1. Only GetErrorCount2, __MOVE and __init change
        /// it.
        /// </summary>
        public short ErrorCount;
        
        /// <summary>
        /// Position of the next message GetNextError returns, running from 0 up to ErrorCount. The
        /// count methods do not rewind it; only GetFirstError, Reset and __MOVE set it.
        /// </summary>
        public short ReadIndex;
        
        /// <summary>
        /// Source of the code that GetErrorCount2 and IsKnownError translate. A code equal to
        /// CompileErrorCodes.ErrorCode0 means there is nothing to report.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.VisuElementCallError ErrorState;
        
        public TraceErrorList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceErrorList self = this;
            int[] dimensions = new int[1];
            dimensions[0] = 1;
            // Builds a one-element array and puts an empty string in slot 0, so GetErrorCount2 can
            // __MOVE text into it without creating the string first.
            self.Errors = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_10(dimensions, GlobalContext);
            this.Errors[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            ErrorCount = ((short)(0));
            ReadIndex = ((short)(0));
            ErrorState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.VisuElementCallError(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceErrorList copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceErrorList(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceErrorList source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceErrorList)(obj));
            // this.Errors is passed by value, so this instance keeps its own array object.
            // ErrorState is deep-copied so the two lists do not share it.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Errors, this.Errors, GlobalContext);
            ErrorCount = source.ErrorCount;
            ReadIndex = source.ReadIndex;
            ErrorState = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.VisuElementCallError)(source.ErrorState.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Ignores both flags and always returns false. Rerunning __init clears the messages, the
        /// count, the read position and ErrorState.
        /// </summary>
        public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        public virtual void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Rewinds ReadIndex to 0 before reading, so it returns the first message even after
        /// GetNextError has run past the end. It returns an empty string when ErrorCount is 0.
        /// </summary>
        public virtual string GetFirstError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            string result = "";
            ReadIndex = ((short)(0));
            result = this.GetNextError(GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Rebuilds the message list from ErrorState.ErrorCode and returns the new count. Any code
        /// other than ErrorCode0 is shown by default. An errorChecker other than
        /// Constants2.NullObject gets the final say through IsErrorToVisualize.
        /// </summary>
        public virtual short GetErrorCount2(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorChecker errorChecker, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short count = 0;
            bool visualize = false;
            // Starting from zero on every call keeps a repeated call from adding a duplicate
            // message, and it means only index 0 is ever written.
            ErrorCount = ((short)(0));
            if ((context.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 != this.ErrorState.ErrorCode)) {
                visualize = true;
                // The checker can veto a message: if IsErrorToVisualize returns false, nothing is
                // written and the count stays 0.
                if ((((object)(errorChecker)) != context.Visuelembase.Constants2.NullObject)) {
                    visualize = errorChecker.IsErrorToVisualize(this.ErrorState.ErrorCode, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                }
                if (visualize) {
                    // Codes are compared after UDINT_TO_INT. The four listed codes get fixed texts
                    // from __GlobalContext, and any other code gets a composed message.
                    if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(this.ErrorState.ErrorCode) == 30456)) {
                        this.Errors[((int)(this.ErrorCount))].__MOVE(__GlobalContext.DbNotDatabaseError);
                    }
                    else {
                        if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(this.ErrorState.ErrorCode) == 30441)) {
                            this.Errors[((int)(this.ErrorCount))].__MOVE(__GlobalContext.DbCorruptError);
                        }
                        else {
                            if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(this.ErrorState.ErrorCode) == 30444)) {
                                this.Errors[((int)(this.ErrorCount))].__MOVE(__GlobalContext.DbOpenError);
                            }
                            else {
                                if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(this.ErrorState.ErrorCode) == 30440)) {
                                    this.Errors[((int)(this.ErrorCount))].__MOVE(__GlobalContext.DiskIoErrorMessage);
                                }
                                else {
                                    // Example: ErrorCode 12 gives the message "Error 12
                                    // occurred.", built from the UDINT_TO_STRING form of the code.
                                    this.Errors[((int)(this.ErrorCount))].__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("Error ", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_STRING(this.ErrorState.ErrorCode)), " occurred."));
                                }
                            }
                        }
                    }
                    // Counted only when a message was written, so GetNextError never reads a slot
                    // that was not filled on this call.
                    ErrorCount = ((short)((ErrorCount + 1)));
                }
            }
            count = ErrorCount;
            return count;
        }
        
        /// <summary>
        /// Returns the message at ReadIndex and advances it. Once ReadIndex reaches ErrorCount it
        /// returns an empty string without moving, so an empty result marks the end. Example: with
        /// ErrorCount 1, the first call returns the message and the second returns an empty string.
        /// </summary>
        public virtual string GetNextError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            string result = "";
            if (this.ReadIndex < this.ErrorCount) {
                result = this.Errors[((int)(this.ReadIndex))].GetString();
                ReadIndex = ((short)((ReadIndex + 1)));
            }
            else {
                result = "";
            }
            return result;
        }
        
        /// <summary>
        /// Passes null as the checker to GetErrorCount2, so it also rebuilds the list and resets
        /// ErrorCount before counting.
        /// </summary>
        public virtual short GetErrorCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short count = 0;
            count = this.GetErrorCount2(null, GlobalContext);
            return count;
        }
        
        /// <summary>
        /// Checks ErrorState.ErrorCode directly rather than the message list, so it needs no prior
        /// count call. It returns true only for 30456, 30441 and 30444. Code 30440 has its own text
        /// in GetErrorCount2 but returns false here, as does every other code.
        /// </summary>
        public virtual bool IsKnownError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            bool known = false;
            if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(this.ErrorState.ErrorCode) == 30456)) {
                known = true;
            }
            else {
                if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(this.ErrorState.ErrorCode) == 30441)) {
                    known = true;
                }
                else {
                    if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(this.ErrorState.ErrorCode) == 30444)) {
                        known = true;
                    }
                    else {
                        known = false;
                    }
                }
            }
            result = known;
            return result;
        }
    }
}
