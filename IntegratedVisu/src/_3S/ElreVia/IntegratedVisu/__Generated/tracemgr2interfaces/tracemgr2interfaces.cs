namespace _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
    using System;
    using System.Collections.Generic;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.ConvertedIECCode.Library;
    using _3S.ElreVia.ConvertedIECCode.LibSysTypes;
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.Dll;
    using _3S.ElreVia.VisuInterfaceExtensions.Trace;

    /// <summary>
    /// Error record handed to trace callbacks. Copy it with __getDeepCopy or __MOVE rather than
    /// sharing the instance.
    /// </summary>
    public class CallErrorInfo : _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallError
    {

        //Local variables
        public System.Int64 errorCode;
        public System.Int16 errorMethod;
        public System.Int16 errorAction;
        /// <summary>
        /// __init never resets this field, so it stays null after construction until a setter or
        /// __MOVE assigns it.
        /// </summary>
        public System.Char[] additionalErrorInfo;


        public CallErrorInfo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _GlobalContext = (__GlobalContext)GlobalContext;
            // Construction runs InitInstance, then __init, so the three numeric fields start at
            // zero. The retain and copy flags passed here have no effect.
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _GlobalContext = (__GlobalContext)GlobalContext;
            this.errorCode = 0;
            this.errorMethod = 0;
            this.errorAction = 0;
        }

        /// <summary>
        /// Builds a fresh instance and copies the fields into it. The char array is copied by
        /// reference, so the copy and the source share one buffer for additionalErrorInfo.
        /// </summary>
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _GlobalContext = (__GlobalContext)GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.CallErrorInfo _Struct = new _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.CallErrorInfo(GlobalContext);
            _Struct.__MOVE(this, GlobalContext);
            return _Struct;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any type other than CallErrorInfo. A null obj
        /// fails when its first field is read.
        /// </summary>
        public virtual void __MOVE(Object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.CallErrorInfo _Struct = (_3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.CallErrorInfo)obj;
            this.errorCode = _Struct.errorCode;
            this.errorMethod = _Struct.errorMethod;
            this.errorAction = _Struct.errorAction;
            // Only the reference is assigned, so later writes into the array's elements show
            // through both instances.
            this.additionalErrorInfo = _Struct.additionalErrorInfo;
        }

        /// <summary>
        /// Both flags are ignored, and the result is always false.
        /// </summary>
        public virtual System.Boolean InitInstance(System.Boolean initRetains, System.Boolean inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);

            return false;
        }

        /// <summary>
        /// The setters store the value as given, with no range or null check.
        /// </summary>
        public  void Set_udierrcode(System.Int64 udierrcode)  
            {   this.errorCode = udierrcode ; }

        public  void Set_ierrormethod(System.Int16 ierrormethod)  
            {   this.errorMethod = ierrormethod ; }

        public  void Set_ierroraction(System.Int16 ierroraction)  
            {   this.errorAction = ierroraction ; }

        public  void Set_sadditionalerrorinfo(System.Char[] sadditionalerrorinfo)  
            {   this.additionalErrorInfo = sadditionalerrorinfo ; }
    }
    /// <summary>
    /// Codes for task loading. A value is only meaningful together with this table, since
    /// EventErrorCodes reuses the same numbers.
    /// </summary>
    public class TaskErrorCodes
    {

        public const System.Int16 NoError = (System.Int16)(0); // NO ERROR */
        public const System.Int16 GeneralError = (System.Int16)(1); // General error, e.g. router not completely initializied, type of error not know , not valid, */
        public const System.Int16 TooManyTasks = (System.Int16)(2); // Too many tasks*/
        public const System.Int16 TaskNotOk = (System.Int16)(3); // Task not ok (but found)*/
        public const System.Int16 TaskAlreadyAdded = (System.Int16)(4); // Task already added*/
        public const System.Int16 TaskNotFound = (System.Int16)(5); // Task not found*/
        public const System.Int16 AllocationFailed = (System.Int16)(6); // Allocation failed*/
        public const System.Int16 ChecksumMismatch = (System.Int16)(7); // checksum of binary file does not match with compiled binary file*/
        public const System.Int16 PlcNotConnected = (System.Int16)(8); // plc not connected!*/
        public const System.Int16 LoadingFileFailed = (System.Int16)(9); // loading file failed*/
        public const System.Int16 BootProjectOverridden = (System.Int16)(10); //not possible to reload the BOOTPROJECT, because a new project is overriting the old one (transferred a new application, but not yet activated!)*/
    }

    /// <summary>
    /// Same numeric range as TaskErrorCodes but with different meanings, so keep track of which
    /// table a code came from.
    /// </summary>
    public class EventErrorCodes
    {

        public const System.Int16 NoError = (System.Int16)(0); /* kein Fehler*/
        public const System.Int16 Timeout = (System.Int16)(1); /* Zeitueberschreitung*/
        public const System.Int16 EventNotEnabled = (System.Int16)(2); /* Event not enabled*/
        public const System.Int16 EventToBeDeleted = (System.Int16)(3); /* Event should be deleted */
        public const System.Int16 EventCallbackBusy = (System.Int16)(4); /* Event callback is busy*/
        public const System.Int16 EventNotFound = (System.Int16)(5); /* Event not found*/
        public const System.Int16 EventAlreadyDone = (System.Int16)(6); /* Event is done already*/
        public const System.Int16 ModeNotValid = (System.Int16)(7); /* Mode is not valid*/
        public const System.Int16 EventNotCreated = (System.Int16)(8); /* event not created yet */
        public const System.Int16 EventNotReady = (System.Int16)(9);
        public const System.Int16 QueueOverflow = (System.Int16)(10); //Queue overflow
        public const System.Int16 QueueNotCreated = (System.Int16)(11); //Queue was not created correctly
    }

    /// <summary>
    /// Reason codes passed to event callbacks. They are separate from EventErrorCodes even where a
    /// number matches.
    /// </summary>
    public class EventCallbackReasons
    {

        public const System.Int16 RemovedFromManager = (System.Int16)(0); /* Event was coming in nevertheless it was removed from event manager. Event must be re-enabled for further processing */
        public const System.Int16 RemovedFoundByTraversal = (System.Int16)(1); /* Event was coming in, but someone found by traversing the list of events, that it was removed*/
        public const System.Int16 AlreadyAdded = (System.Int16)(2); /* Event was coming in, but someone found by avoid insert in list (event already added) */
        public const System.Int16 NotCreated = (System.Int16)(3); /* Event was coming in, but was not created */
        public const System.Int16 Pending = (System.Int16)(4); /* Event was pending*/
        public const System.Int16 TimeOut = (System.Int16)(5); // Time out
    }

    /// <summary>
    /// Each flag is a distinct power of two, so flags can be combined with | and tested with &amp;.
    /// The value 8 has no name in this table.
    /// </summary>
    public class OptionFlags
    {

        public const System.Int64 None = (System.Int64)(0);
        public const System.Int64 Bit0 = (System.Int64)(1);
        public const System.Int64 Bit1 = (System.Int64)(2);
        public const System.Int64 Bit2 = (System.Int64)(4);
        public const System.Int64 Bit4 = (System.Int64)(16);
        public const System.Int64 Bit5 = (System.Int64)(32);
    }
}
