/*
 * Handles a user's edit of a text cell in the CFC editor. OnTextCellTextChanged applies the new
 * text as an action inside a compound action. It then branches on the owning element's type GUID
 * to run type-specific handlers and to collect a type hint (sOutputInfo) or statement text
 * (sStatements). After that it recolours the connections around the element and, when smart coding
 * is on, passes the edited text to an auto-declare service. HandleInstanceTextChanged copies
 * initial values from the precompiled signature into a box's parameters, and HandleTimer drives
 * hover detection and a colour refresh based on the shared mouse, hover and scroll fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;
using KindOfCall = PELTELOR.ElreVia.CFCObject.KindOfCall;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.AutoDeclare;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.CFCEditor
{    
    internal partial class GfxEdAdapter : ICFCViewModel, IDisposable
    {

        #region Methods

        /// <summary>
        /// Runs when a text cell reports a change: it applies the new text first, and only then
        /// reads the element's texts, pins and connections, so every later step sees the updated
        /// text.
        /// </summary>
        internal void OnTextCellTextChanged(object sender, GfxCellTextChangedEventArgs e)
        {
            // If the host refuses modification (for example a read-only object), the edit is
            // dropped before any compound action is opened, so nothing needs to be closed.
            if (Host.AttemptToModify() == false)
            {
                return; // no further handling of event
            }
            // Everything after BeginCompoundAction is wrapped so that EndCompoundAction in the
            // finally block runs even when a handler or service throws; an unpaired Begin would
            // leave the compound action open.
            try
            {
                //Starting Compound is necessary, to set Dirty mark!
                Host.BeginCompoundAction();

                // The sender must be the CFCTextCell whose ItemId maps to an ICFCText in the
                // implementation object; the asserts only fire in debug builds, so in release a
                // wrong sender surfaces as a null reference further down.
                CFCTextCell textCell = sender as CFCTextCell;
                Debug.Assert(textCell != null);
                ICFCText ioText = Host.ImplementationObject.Find(textCell.ItemId) as ICFCText;
                Debug.Assert(ioText != null);
                Debug.Assert(ioText.OwningList != null);

                // Action                
                Host.PerformAction(new ChangeTextAction(Host, ioText.Id, e.NewText, true), true, false);

                // Only texts that belong to an element get type-specific handling, connection
                // recolouring and auto-declare; other texts stop after the text action.
                if (ioText.OwningList.Owner is ICFCElement)
                {
                    ICFCElement element = (ICFCElement)ioText.OwningList.Owner;
                    // bSmartCode decides whether auto-declare runs at the end; sOutputInfo is a
                    // type hint and sStatements is code text, and which of the two gets filled
                    // decides which auto-declare overload is used.
                    bool bSmartCode = false;
                    string sStatements = null;
                    string sOutputInfo = null;
                    // The element kind is identified by the GUID from its TypeGuid attribute, not
                    // by its .NET type, so each branch below compares against one of the Common
                    // GUID constants.
                    Guid objectType = TypeGuidAttribute.FromObject(element).Guid;
                    // For an input element, the type is derived from where its single output goes:
                    // the destination pin of the first connection whose source is output 0.
                    if (objectType == Common.GUID_CFCINPUTELEMENT)
                    {
                        bSmartCode = true;
                        ICFCPin pin = (element.Outputs != null && element.Outputs.Count > 0) ? element.Outputs[0] as ICFCPin : null;
                        Debug.Assert(pin != null);
                        ICFCPin inPin = null;
                        // The scan stops at the first matching connection, so if output 0 feeds
                        // several pins only one of them (in Items order) supplies the type.
                        if (Host.ImplementationObject.Items != null)
                        {
                            foreach (ICFCItem item in Host.ImplementationObject.Items)
                            {
                                ICFCConnection connection = item as ICFCConnection;
                                if (connection != null && connection.SourcePin == pin)
                                {
                                    inPin = connection.DestinationPin;
                                    break;
                                }
                            }
                        }
                        if (inPin != null)
                        {
                            // The preferred hint is the type the precompile context reports for
                            // the connected pin; if there is no context, no item info or no type,
                            // sOutputInfo stays null and the fallback below runs.
                            IPreCompileContext context = Common.GetPrecompileContext(Host.ProjectHandle, Host.ObjectGuid);
                            ItemInfo ii = (context != null) ? Common.GetItemInfoForPin(context, inPin, Host.ObjectGuid, Host.ProjectHandle) : null;
                            sOutputInfo = (ii != null && ii.Type != null) ? ii.Type.ToString() : null;
                        }
                        if (sOutputInfo == null)
                        {
                            // The fallback looks at the item that owns the connected pin, provided
                            // it can supply StatementsNoErrors.
                            ICFCItem5 owner = (inPin != null && inPin.OwningList != null) ? inPin.OwningList.Owner as ICFCItem5 : null;
                            if (owner != null)
                            {
                                ICFCText outText = Common.GetTextForPin(inPin);
                                // A pin whose text is EN (case-insensitive) on an element with
                                // EN/ENO is given the fixed type BOOL without consulting
                                // statements.
                                if (owner is ICFCElement && ((ICFCElement)owner).HasEnEno && outText != null
                                    && outText.Text.Equals("EN", StringComparison.OrdinalIgnoreCase))
                                {
                                    sOutputInfo = "BOOL";
                                }
                                else
                                {
                                    // Otherwise the owner's error-free statements become the code
                                    // text for the IAutoDeclareService2 call.
                                    sStatements = (owner != null) ? owner.StatementsNoErrors : null;
                                }
                            }
                            else
                            {
                                sStatements = (owner != null) ? owner.StatementsNoErrors : null;
                            }
                        }
                    }
                    else if (objectType == Common.GUID_CFCOUTPUTELEMENT)
                    {
                        // An output element mirrors the input case: it takes its type from the
                        // source pin of the first connection that ends at input 0.
                        bSmartCode = true;
                        ICFCPin pin = (element.Inputs != null && element.Inputs.Count > 0) ? element.Inputs[0] as ICFCPin : null;
                        Debug.Assert(pin != null);
                        ICFCPin outPin = null;
                        if (Host.ImplementationObject.Items != null)
                        {
                            foreach (ICFCItem item in Host.ImplementationObject.Items)
                            {
                                ICFCConnection connection = item as ICFCConnection;
                                if (connection != null && connection.DestinationPin == pin)
                                {
                                    outPin = connection.SourcePin;
                                    break;
                                }
                            }
                        }
                        if (outPin != null)
                        {
                            IPreCompileContext context = Common.GetPrecompileContext(Host.ProjectHandle, Host.ObjectGuid);
                            ItemInfo ii = (context != null) ? Common.GetItemInfoForPin(context, outPin, Host.ObjectGuid, Host.ProjectHandle) : null;
                            sOutputInfo = (ii != null && ii.Type != null) ? ii.Type.ToString() : null;
                        }
                        if (sOutputInfo == null)
                        {
                            ICFCItem3 owner = (outPin != null && outPin.OwningList != null) ? outPin.OwningList.Owner as ICFCItem3 : null;
                            if (owner != null)
                            {
                                ICFCText outText = Common.GetTextForPin(outPin);
                                // A source pin named ENO on an element with EN/ENO is given the
                                // fixed type BOOL, the counterpart of the EN check for input
                                // elements.
                                if (owner is ICFCElement && ((ICFCElement)owner).HasEnEno && outText != null
                                    && outText.Text.Equals("ENO", StringComparison.OrdinalIgnoreCase))
                                {
                                    sOutputInfo = "BOOL";
                                }
                                else
                                {
                                    // Here the code text combines the feeding item's statements
                                    // with the output element's own statements, each on its own
                                    // line, so auto-declare sees both ends of the connection.
                                    LStringBuilder sb = new LStringBuilder();
                                    if (owner != null)
                                    {
                                        sb.AppendLine(owner.StatementsNoErrors);
                                    }
                                    if (element != null)
                                    {
                                        sb.AppendLine(((ICFCItem3)element).StatementsNoErrors);
                                    }
                                    sStatements = sb.ToString();
                                }
                            }
                            else
                            {
                                LStringBuilder sb = new LStringBuilder();
                                if (owner != null)
                                {
                                    sb.AppendLine(owner.StatementsNoErrors);
                                }
                                if (element != null)
                                {
                                    sb.AppendLine(((ICFCItem3)element).StatementsNoErrors);
                                }
                                sStatements = sb.ToString();
                            }
                        }
                    }
                    else if (objectType == Common.GUID_CFCBOXELEMENT)
                    {
                        // Box texts are ordered as input texts, then output texts, then the type
                        // text, then the instance text; with 2 inputs and 1 output the type is
                        // Texts[3] and the instance name is Texts[4].
                        if (ioText == element.Texts[element.Inputs.Count + element.Outputs.Count])
                        {
                            HandleBoxTypeChanged(element.Id);
                            bSmartCode = true;
                        }
                        else if (ioText == element.Texts[element.Inputs.Count + element.Outputs.Count + 1])
                        {
                            bSmartCode = true;
                            // When the instance name is edited, the type hint comes from the box
                            // type text; for method and property calls the part after the last dot
                            // is dropped, so "FB.Method" gives "FB", and a text without a dot is
                            // used whole.
                            switch (element.KindOfCall)
                            {
                                default:
                                    sOutputInfo = ((ICFCText)element.Texts[element.Inputs.Count + element.Outputs.Count]).Text;
                                    break;

                                case KindOfCall.Method:
                                case KindOfCall.Property:
                                case KindOfCall.GetProperty:
                                case KindOfCall.SetProperty:
                                    {
                                        sOutputInfo = ((ICFCText)element.Texts[element.Inputs.Count + element.Outputs.Count]).Text;
                                        int index = sOutputInfo.LastIndexOf('.');
                                        if (index >= 0)
                                        {
                                            sOutputInfo = sOutputInfo.Substring(0, index);    // cut off method name
                                        }
                                        break;
                                    }
                            }

                            // Parameter initial values are refreshed only after the type hint has
                            // been taken, and this does not depend on whether auto-declare is
                            // enabled.
                            HandleInstanceTextChanged(element.Id);
                        }
                        else
                        {
                            // Any other box text counts as an input text only if its index is
                            // below Inputs.Count; output texts start no handler.
                            int iText = element.Texts.IndexOf(ioText);
                            if ((iText >= 0) && (iText < element.Inputs.Count))
                            {
                                HandleInputTextChanged(element.Id);
                            }
                        }
                    }
                    else if (objectType == Common.GUID_CFCCOMPOSERELEMENT)
                    {
                        // A composer's type text sits right after its input texts, at
                        // Texts[Inputs.Count].
                        if (ioText == element.Texts[element.Inputs.Count])
                        {
                            HandleComposerTypeChanged(element.Id);
                        }
                    }
                    else if (objectType == Common.GUID_CFCSELECTORELEMENT)
                    {
                        // For a selector, only the first text, its type, triggers a handler.
                        if (ioText == element.Texts[0])
                        {
                            HandleSelectorTypeChanged(element.Id);
                        }
                    }
                    else if (objectType == Common.GUID_CFCSOURCECONNECTIONMARK)
                    {
                        if (ioText == element.Texts[0])
                        {
                            // The old text is passed as well, so the handler knows the mark name
                            // that was in use before the edit.
                            HandleSourceConnectionMarkChanged(element.Id, e.OldText);
                        }
                    }
                    else if (objectType == Common.GUID_CFCSINKCONNECTIONMARK)
                    {
                        if (ioText == element.Texts[0])
                        {
                            HandleSinkConnectionMarkChanged(element.Id, e.OldText);
                        }
                    }
                    if (element != null)
                    {
                        // Starts from the connections attached to the element; if one of them ends
                        // at a source connection mark, the connections of every sink mark with the
                        // same name text are added, so colours stay consistent across the jump.
                        LList<ICFCConnection> associatedConnections = new LList<ICFCConnection>(Common.GetAssociatedConnections(Host.ImplementationObject, element));
                        LList<ICFCConnection> moreAssociatedConnections = new LList<ICFCConnection>();
                        foreach (ICFCConnection associatedConnection in associatedConnections)
                        {
                            if ((associatedConnection.DestinationPin != null)
                                && (associatedConnection.DestinationPin.OwningList != null)
                                && (associatedConnection.DestinationPin.OwningList.Owner != null)
                                && (associatedConnection.DestinationPin.OwningList.Owner is CFCObject.ICFCElement)
                                && (TypeGuidAttribute.FromObject(associatedConnection.DestinationPin.OwningList.Owner).Guid == Common.GUID_CFCSOURCECONNECTIONMARK))
                            {
                                ICFCElement connectionMark = associatedConnection.DestinationPin.OwningList.Owner as ICFCElement;
                                IEnumerable<ICFCItem> connectionMarkPartners = Common.GetSinkConnectionMarks(Host.ImplementationObject, ((ICFCText)connectionMark.Texts[0]).Text);
                                foreach (ICFCItem connectionMarkPartner in connectionMarkPartners)
                                {
                                    if (connectionMarkPartner is CFCObject.ICFCElement)
                                    {
                                        moreAssociatedConnections.AddRange(Common.GetAssociatedConnections(Host.ImplementationObject, connectionMarkPartner as CFCObject.ICFCElement));
                                    }
                                }
                            }
                        }
                        associatedConnections.AddRange(moreAssociatedConnections);
                        // The whole collected set, including connections reached through marks, is
                        // recoloured in one call.
                        RefillConnectionColorTable(associatedConnections, true);
                    }
                    // Auto-declare runs only for edits that set bSmartCode (input or output
                    // elements, or the box type or instance text) and only when the option is
                    // enabled.
                    if (bSmartCode && SmartCodingOptionsHelper.EnableAutoDeclare)
                    {
                        IAutoDeclareService autoDeclareService = (IAutoDeclareService)ComponentManager.Singleton.CreateInstance(Common.GUID_AUTODECLARESERVICE);
                        Debug.Assert(autoDeclareService != null);
                        // The statements overload is used only when no type hint was found; empty
                        // statements fall back to the edited text, and "{implicit on}" is prefixed
                        // to the code before the call.
                        if (autoDeclareService is IAutoDeclareService2 && sOutputInfo == null)
                        {
                            if (string.IsNullOrEmpty(sStatements))
                            {
                                sStatements = ioText.Text;
                            }
                            sStatements = "{implicit on}" + sStatements;
                            ((IAutoDeclareService2)autoDeclareService).Invoke(Host.ProjectHandle, Host.ObjectGuid, sStatements, false, null, ioText.Text);
                        }
                        else if (autoDeclareService is IAutoDeclareService4
                                 && textCell is CFCSynEdTextCell
                                 && ((CFCSynEdTextCell)textCell).AutoTextPrepared
                                 && Host is CFCEditor
                                 && ioText.Text == ((CFCEditor)Host).LastAutoName)
                        {
                            IAutoDeclare[] result = (autoDeclareService as IAutoDeclareService4).Invoke2(Host.ProjectHandle, Host.ObjectGuid, ioText.Text, false, sOutputInfo, ((CFCEditor)Host).LastAutoName);
                            if (result == null && element != null)
                            {
                                ChangeInstanceTextOfBox(element.Id, "???", true/*allowDisabledItems*/, true /*allowUndo*/);
                            }
                            else if (result.Length == 1 && result[0].Name != ((CFCEditor)Host).LastAutoName)
                            {
                                ChangeInstanceTextOfBox(element.Id, result[0].Name, true/*allowDisabledItems*/, true /*allowUndo*/);
                            }
                            ((CFCEditor)Host).LastAutoName = string.Empty;
                            ((CFCSynEdTextCell)textCell).AutoTextPrepared = false;
                        }
                        else
                        {
                            // In every other case the plain overload gets the edited text with the
                            // type hint, which may be null.
                            autoDeclareService.Invoke(Host.ProjectHandle, Host.ObjectGuid, ioText.Text, false, sOutputInfo);
                        }
                    }
                }
            }
            finally
            {
                // Closes the compound action opened at the start; together they group the text
                // action and any follow-up changes into one step.
                Host.EndCompoundAction();
            }
        }

        /// <summary>
        /// Copies initial values into a box's parameters, based on the variable in the object's
        /// signature whose name matches the instance text.
        /// </summary>
        internal void HandleInstanceTextChanged(long boxId)
        {
            ICFCElement element = Host.ImplementationObject.Find(boxId) as ICFCElement;
            Debug.Assert(element != null);
            // Same text layout as in OnTextCellTextChanged: the type text follows all pin texts
            // and the instance name comes right after it.
            string boxText = ((CFCObject.ICFCText)element.Texts[element.Inputs.Count + element.Outputs.Count]).Text;
            string instanceName = ((CFCObject.ICFCText)element.Texts[element.Inputs.Count + element.Outputs.Count + 1]).Text;
            // Any exception in this lookup is caught and ignored, so a failed or incomplete
            // precompile leaves the parameters unchanged instead of breaking the edit.
            try
            {
                // Without an instance name or with no parameters there is nothing to fill, and the
                // precompile context is not queried.
                if (!string.IsNullOrEmpty(instanceName) && element.Parameters.Count > 0)
                {
                    IPreCompileContext preCompileContext = Common.GetPrecompileContext(Host.ProjectHandle, Host.ObjectGuid);
                    ISignature context = preCompileContext.GetSignature(Host.ObjectGuid);
                    Debug.Assert(context != null);
                    foreach (IVariable variable in context.All)
                    {
                        // If the instance variable has a structure initialisation, each component
                        // assignment whose left side matches a parameter identifier
                        // (case-insensitive) sets that parameter's initial value to the right side
                        // as text.
                        if (variable.OrgName.Equals(instanceName, System.StringComparison.InvariantCultureIgnoreCase) && variable.Initial is IStructureInitialization)
                        {
                            IStructureInitialization initial = variable.Initial as IStructureInitialization;
                            if (initial.CompoInits != null && initial.CompoInits.Length > 0)
                            {
                                foreach (IAssignmentExpression assignment in initial.CompoInits)
                                {
                                    ICFCParameter parameter = element.Parameters.Cast<ICFCParameter>().FirstOrDefault(p => p.Identifier.Equals(assignment.LValue.ToString(), System.StringComparison.InvariantCultureIgnoreCase));
                                    if (parameter != null && assignment.RValue != null)
                                    {
                                        parameter.InitialValue = assignment.RValue.ToString();
                                    }
                                }
                            }
                        }
                        else if (variable.OrgName.Equals(instanceName, System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Otherwise the box type text is looked up as a signature; only the
                            // first match is used, and only function-block inputs with the
                            // input_constant attribute and a non-null initial value update a
                            // parameter.
                            ISignature[] signatures = Common.FindSignaturesByName(Host.ProjectHandle, Host.ObjectGuid, boxText, true);
                            if (signatures.Length > 0)
                            {
                                ISignature ioSign = signatures[0];
                                for (int i = ioSign.AllInputs.Length - 1; i >= 0; i--)
                                {
                                    if (ioSign.POUType == Operator.FUNCTION_BLOCK && ioSign.AllInputs[i].HasAttribute("input_constant"))
                                    {
                                        ICFCParameter parameter = element.Parameters.Cast<ICFCParameter>().FirstOrDefault(p => p.Identifier.Equals(ioSign.AllInputs[i].Name, System.StringComparison.InvariantCultureIgnoreCase));
                                        if (parameter != null)
                                        {
                                            IExpression initial = ioSign.AllInputs[i].Initial;
                                            if (initial != null)
                                            {
                                                parameter.InitialValue = initial.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Called periodically: it raises a hover after the mouse has stayed still and sets
        /// _bRefreshColors once enough time has passed since _scrollTime.
        /// </summary>
        internal void HandleTimer()
        {
            // While the position has not changed since the last tick, a hover is raised once
            // (guarded by _hovered) and only if the window is in front.
            if (_currentHoverPosition == _currentMousePosition)
            {
                if (!_hovered && _windowInFront)
                {
                    DateTime dt = DateTime.Now;
                    // DateTime ticks are 100 ns each, so 2500000 ticks means a hover after the
                    // mouse has rested for 0.25 seconds.
                    if (dt.Ticks - _hoverStartTicks >= 2500000L)
                    {
                        ProcessMouseHover();
                        _hovered = true;
                    }
                }
            }
            else
            {
                // Any movement resets the hover clock and allows a new hover at the new position.
                _currentHoverPosition = _currentMousePosition;
                _hoverStartTicks = DateTime.Now.Ticks;
                _hovered = false;
            }
            Control.RectangleToCanvas(Control.Bounds);
            // A pending scroll time in an editable view causes a repaint once more than
            // COLOR_TABLE_RECREATION_TIMESPAN has passed; the early return keeps _bRefreshColors
            // true for that tick.
            if (_scrollTime.HasValue && !this.ReadOnly)
            {
                DateTime now = DateTime.Now;
                TimeSpan? diff = now - _scrollTime;
                if (diff > COLOR_TABLE_RECREATION_TIMESPAN)
                {
                    Control.Repaint();
                    _bRefreshColors = true;
                    return;
                }
            }
            // In all other cases the refresh flag is cleared on each tick, so it stays set only on
            // ticks that passed the scroll-time check.
            _bRefreshColors = false;
        }

        #endregion

        
        #region Helper methods


        /// <summary>
        /// Moves a point by half a grid cell on both axes using integer division; pt (10,20) with
        /// gridSize 8 gives (14,24), and gridSize 5 moves it by 2.
        /// </summary>
        Point MakeCenterPoint(Point pt, int gridSize)
        {
            return new Point(pt.X + gridSize / 2, pt.Y + gridSize / 2);
        }


        #endregion
    }
}
