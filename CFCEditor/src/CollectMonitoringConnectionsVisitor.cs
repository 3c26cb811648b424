/*
 * Collects, for each visited connection, a monitoring entry that ties the connection id to either
 * an online watch or a constant boolean. The constructor stores the implementation object and
 * host. DoAction resolves the expression of the source pin's element through GetVarRef, which
 * tries a flow-control or instance-path lookup first and an application-level lookup second.
 * Elementary or flow variables within the size limit become watches through CreateWatchAndAdd. For
 * input and output elements, the element's first text and then a boolean literal serve as
 * fallbacks. Callers read MonitoredConnections after the visit, and nothing is collected while the
 * host has no instance path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor {
    /// <summary>
    /// Visitor whose purpose is to collect all connections for monitoring.
    /// </summary>
    /// <seealso cref="AbstractCFCItemVisitor"/>
    internal class CollectMonitoringConnectionsVisitor : AbstractCFCItemVisitor {

        #region Fields

        /// <summary>
        /// A variable reference whose address info reports a larger size is never watched. For
        /// example, a size of 32768 is skipped, while 32767 passes.
        /// </summary>
        const int MAX_MONITORING_TYPE_SIZE = 32767;

        InlineMonitoring _monitoring;

        ICFCImplementationObject _implObj = null;

        IHost _host = null;

        /// <summary>
        /// Filled during DoAction through CreateWatchAndAdd or the constant-boolean path. On a
        /// single visit, a connection gets at most one entry.
        /// </summary>
        LList<ICFCMonitoringConnection> _monitoredConnections = new LList<ICFCMonitoringConnection>();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of a CollectMonitoringConnectionsVisitor
        /// </summary>
        public CollectMonitoringConnectionsVisitor(InlineMonitoring monitoring, ICFCImplementationObject implObj, IHost host) {

            // Arguments are checked in this order, so when several are null the exception names
            // implObj first.
            if (implObj == null) {

                throw new ArgumentNullException("implObj");
            }

            if (monitoring == null) {

                throw new ArgumentNullException("monitoring");
            }

            if (host == null) {

                throw new ArgumentNullException("host");
            }

            _monitoring = monitoring;
            _implObj = implObj;
            _host = host;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets a list of all monitored connections.
        /// </summary>
        public LList<ICFCMonitoringConnection> MonitoredConnections {

            get { return _monitoredConnections; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns null for a null expression, for constant references and when both lookups fail
        /// or throw. Exceptions from either lookup are swallowed so that the caller can try its
        /// next fallback.
        /// </summary>
        IVarRef GetVarRef(string stExpression, long lPosition)
        {
            if (stExpression == null)
                return null;

            IVarRef varRef = null;

            string stExpressionFull = _host.OnlineState.InstancePath + "." + stExpression;

            // on flow control - 1st try with instance path:
            try
            {
                // The flow-control lookup is used only if the online application supports
                // IOnlineApplication12 with flow control enabled and the language model manager
                // implements ILanguageModelManager12. In that case the bare expression is resolved
                // with the instance path and lPosition; otherwise the instance-path-qualified
                // expression is used.
                IOnlineApplication12 onlineApp12 = SystemInstances.OnlineMgr.GetApplication(_host.OnlineState.OnlineApplication) as IOnlineApplication12;
                if (onlineApp12 != null && onlineApp12.FlowControlEnabled && SystemInstances.LanguageModelMgr is ILanguageModelManager12)
                    varRef = (SystemInstances.LanguageModelMgr as ILanguageModelManager12).GetFlowVarReference(stExpression, _host.OnlineState.InstancePath, lPosition);
                else
                    varRef = SystemInstances.LanguageModelMgr.GetVarReference(stExpressionFull);

                // Constant references are discarded so that they lead to the next attempt instead
                // of becoming a watch.
                if (varRef != null)
                    if (varRef.GetFlag(VarRefFlag.ConstantReference))
                        varRef = null;
            }
            catch { }
            
            if (varRef!=null)
                return varRef;
            
            
            // on flow control - 2nd attempt without instance path:
            try
            {
                // This fallback resolves the bare expression against the online application and
                // does not use lPosition.
                varRef = SystemInstances.LanguageModelMgr.GetVarReference(_host.OnlineState.OnlineApplication, stExpression);
                if (varRef != null)
                    if (varRef.GetFlag(VarRefFlag.ConstantReference))
                        varRef = null;
            }
            catch { }
            return varRef;


        }

        /// <summary>Processes ICFCConnection items.</summary>
        /// <param name="item">Item to process.</param>
        protected override void DoAction(ICFCConnection item) {

            IOnlineApplication onlineApp = SystemInstances.OnlineMgr.GetApplication(_host.OnlineState.OnlineApplication);

            // Without an instance path, no entry is created for the connection.
            if (!string.IsNullOrEmpty((_host.OnlineState.InstancePath))) {

                ICFCPin sourcePin = _implObj.Find(item.SourcePinId) as ICFCPin;

                ICFCPin destPin = _implObj.Find(item.DestinationPinId) as ICFCPin;

                string stExpressionToWatch = item.GetExpression(0); //Never used - a single Expression attribute of a connection is not used.

                // Only connections whose source pin sits in a list owned by an ICFCElement are
                // monitored. For any other source, no entry is created.
                if ((sourcePin != null) && (sourcePin.OwningList != null) &&
                    (sourcePin.OwningList.Owner != null) && (sourcePin.OwningList.Owner is ICFCElement)) {

                    ICFCElement owner = (ICFCElement) sourcePin.OwningList.Owner;
 
                    Guid ownerTypeGuid = TypeGuidAttribute.FromObject(owner).Guid;

                    // The position of the source pin among the owner's outputs selects which of
                    // the owner's expressions to resolve.
                    int index = owner.Outputs.IndexOf(sourcePin);

                    // Input and output elements get two fallbacks: the element's first text is
                    // resolved as a variable, and after that it is parsed as a boolean literal.
                    if ((ownerTypeGuid == Common.GUID_CFCINPUTELEMENT) || (ownerTypeGuid == Common.GUID_CFCOUTPUTELEMENT)) {

                        try {

                            // The owner's id is passed as the position, which only the
                            // flow-control lookup uses.
                            IVarRef varRef = GetVarRef(owner.GetExpression(index), owner.Id);

                            IOnlineVarRef onVarRef = null;

                            // A watch is created only when address info is present and within the
                            // size limit, and the reference is a flow reference or has an
                            // elementary type. Otherwise onVarRef stays null, which triggers the
                            // text fallback.
                            if ((varRef != null) && (varRef.AddressInfo != null) && (varRef.AddressInfo.Size <= MAX_MONITORING_TYPE_SIZE))
                            {

                                // flow control - elementary, but address info given means no external source - so we can add a normal watch (at least I hope...)
                                if ((varRef is IFlowVarRef) || (Common.IsElementary(varRef.WatchExpression.Type.Class))) {

                                    onVarRef = CreateWatchAndAdd(item, varRef);

                                }

                                /// then - if not possible - try string again
                            }

                            /// if there is still no watch - check for a direct string
                            if (onVarRef == null) {

                                // Debug.Assert only checks in debug builds. In release builds, a
                                // missing text throws inside the try block, the surrounding catch
                                // absorbs it, and the connection gets no entry.
                                Debug.Assert((owner.Texts != null) && (owner.Texts.Count > 0));

                                ICFCText text = owner.Texts[0] as ICFCText;

                                Debug.Assert(text != null);

                                // The text's own id serves as the position for the flow-control
                                // lookup.
                                varRef = GetVarRef(text.Text, text.Id);

                                if ((varRef != null) && (varRef.AddressInfo != null) && (varRef.AddressInfo.Size <= MAX_MONITORING_TYPE_SIZE))
                                {

                                    // flow control - elementary, but address info given means no external source - so we can add a normal watch (at least I hope...)
                                    if ((varRef is IFlowVarRef) || (Common.IsElementary(varRef.WatchExpression.Type.Class))) {
                                        onVarRef = CreateWatchAndAdd(item, varRef);                                
                                    }
                                }

                                /// if not variable - then bool value...
                                if (onVarRef == null) {

                                    // Parsing the text as an operand normalizes it before the
                                    // boolean check.
                                    IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(text.Text, false, false, false, false);

                                    Debug.Assert(scanner != null);

                                    IParser parser = SystemInstances.LanguageModelMgr.CreateParser(scanner);

                                    Debug.Assert(parser != null);

                                    IExpression expr = parser.ParseOperand();

                                    bool boolValue;

                                    // Boolean.TryParse ignores case, so an operand written TRUE or
                                    // false is accepted, while any other text yields no entry.
                                    if (Boolean.TryParse(expr.ToString(), out boolValue)) {

                                        // A negated source pin inverts the constant. For example,
                                        // the text TRUE on a negated pin is monitored as false.
                                        if (sourcePin.Negated) {

                                            boolValue = !boolValue;
                                        }

                                        _monitoredConnections.Add(CreateMonitoringConnection(item.Id, TypeClass.BOOL, boolValue));
                                    }
                                }
                            }
                        }
                        catch (Exception) {
                        }

                    }

                    // normal connections...
                    else if (sourcePin.Direction == PinDirection.Out) {

                        index = owner.Outputs.IndexOf(sourcePin);

                        try {

                            // If this lookup finds nothing, a second lookup with the destination
                            // pin's id is tried. The position only changes the result on the
                            // flow-control path.
                            IVarRef varRef = GetVarRef(owner.GetExpression(index), owner.Id);

                            if (varRef == null)
                                if (destPin != null)
                                    varRef = GetVarRef(owner.GetExpression(index), destPin.Id);

                            if ((varRef != null) && (varRef.AddressInfo != null) && (varRef.AddressInfo.Size <= MAX_MONITORING_TYPE_SIZE))
                            {

                                // flow control - elementary, but address info given means no external source - so we can add a normal watch (at least I hope...)
                                if ((varRef is IFlowVarRef) || (Common.IsElementary(varRef.WatchExpression.Type.Class))) {

                                    // The returned watch is not needed here, because this branch
                                    // has no further fallback.
                                    CreateWatchAndAdd(item, varRef);
                                }
                            }
                        }
                        catch (Exception) {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no watch could be created, and in that case adds nothing. DoAction
        /// uses the null result to decide whether to try the next fallback.
        /// </summary>
        IOnlineVarRef CreateWatchAndAdd(ICFCConnection item, IVarRef varRef) {

            IOnlineVarRef onlVarRef = SystemInstances.OnlineMgr.CreateWatch(varRef);

            if (onlVarRef != null) {

                _monitoredConnections.Add(CreateMonitoringConnection(item.Id, onlVarRef));
            }

            return onlVarRef;
        }

        /// <summary>
        /// Builds an entry for a fixed value instead of a live watch. It is used for boolean
        /// literals found in element texts.
        /// </summary>
        ICFCMonitoringConnection CreateMonitoringConnection(long connectionId, TypeClass typeclass, object value) {

            ICFCMonitoringConnection monConn = (ICFCMonitoringConnection) ComponentManager.Singleton.CreateInstance(Common.GUID_CFCMONITORINGCONNECTION);
 
            monConn.ConnectionId = connectionId;

            monConn.TypeClass = typeclass;

            monConn.Value = value;

            return monConn;
        }

        /// <summary>
        /// Throws ArgumentNullException on a null watch. CreateWatchAndAdd calls it only after
        /// checking for null.
        /// </summary>
        ICFCMonitoringConnection CreateMonitoringConnection(long connectionId, IOnlineVarRef onlineVarRef) {

            if (onlineVarRef == null) {

                throw new ArgumentNullException("onlineVarRef");
            }

            ICFCMonitoringConnection monConn = (ICFCMonitoringConnection) ComponentManager.Singleton.CreateInstance(Common.GUID_CFCMONITORINGCONNECTION);
 
            monConn.ConnectionId = connectionId;

            monConn.OnlineVarRef = onlineVarRef;

            return monConn;
        }

        /// <summary>
        /// Left empty because each entry is created as its connection is visited, so nothing
        /// remains to do after the traversal.
        /// </summary>
        protected override void DoActionFinal(ICFCImplementationObject item) {
 
            //in contrast to the IL Editor the monitoring is done the visitor instead of an extra method. Thus, this
            //method is not necessary
        }

        #endregion
    }
}
