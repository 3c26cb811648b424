#define DEBUG
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.IECTextEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// implementation of a TreeTableViewEditor that will enable the user
    /// to edit custom data cells of a TreeTable.
    /// </summary>
    internal class MappingVariableEditor : ITreeTableViewEditor
    {
        /// <summary>
        /// Project handle of the host PLC device; stays -1 when BeginEdit cannot determine it.
        /// </summary>
        private int _nProjectHandle;

        private Guid _guidHost;
        private Guid _appGuid;

        ODNode _dataNodeEdit;
        IConnector _con;

        /// <summary>
        /// Input assistant filter called for each offered variable: true keeps it in the list,
        /// false hides it. Only variables outside a namespace, without the obsolete, hidden or
        /// constant flag, that are not properties and not pointers, are offered for mapping.
        /// </summary>
        private bool OnInputAssistantCallback(IPreCompileContext pcc, ISignature signature, IVariable variable, ISignature signTopLevel, ISignature signCurrent)
        {
            // Dont show any variables inside a namespace (they cannot be mapped)
            if (!string.IsNullOrEmpty(pcc.Namespace))
                return false;

            if (variable.GetFlag(VarFlag.Obsolete))
                return false;

            if (variable.GetFlag(VarFlag.Hidden) || variable.GetFlag(VarFlag.Constant))
                return false;

            if (variable.HasAttribute(CompileAttributes.ATTRIBUTE_PROPERTY))
                return false;

            if (variable.Type.Class == TypeClass.POINTER)
                return false;

            return true;
        }

        /// <summary>
        /// Type classes compatible with the data type of the entry being edited, set in BeginEdit.
        /// Null when the entry is not an ISimpleObject, which turns off type filtering of the
        /// IntelliSense items.
        /// </summary>
        TypeClass[] _currentFilterDataTypes;

        /// <summary>
        /// Builds a new single-element category array on every read, so it captures
        /// _currentFilterDataTypes as it is at that moment. The element stays null if the created
        /// category is not an IVariablesInputAssistantCategory2.
        /// </summary>
        internal IInputAssistantCategory[] InputAssistantCategories
        {
            get
            {
                TypeClass[] filterDataTypes = this._currentFilterDataTypes;

                IInputAssistantCategory[] categories = new IInputAssistantCategory[1];

                IVariablesInputAssistantCategory2 variablesCategory = APEnvironment.CreateVariablesInputAssistantCategory() as IVariablesInputAssistantCategory2;

                if (variablesCategory != null)
                {
                    variablesCategory.CallbackVariable = OnInputAssistantCallback;

                    variablesCategory.typeClasses = filterDataTypes;

                    categories[0] = variablesCategory;
                }

                return categories;
            }
        }

        private Dictionary<string, bool> _dtCache = new Dictionary<string, bool>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="con">the connector whose device object is edited</param>
        internal MappingVariableEditor(PELTELOR.ElreVia.DeviceObject.IConnector con)
        {
            _con = con;
        }

        #region ITreeTableViewEditor Members

        /// <summary>
        /// Called to create an editor control.
        /// </summary>
        /// <param name="node">the ITreeTableNode whose cell shall be editable</param>
        /// <param name="nColumnIndex">The zero-based index of the column to edit.</param>
        /// <param name="cImmediate">A character. If it has a value different from '\0', the
        ///     cell edit control is to be initiated with this value and the text will
        ///     be selected.</param>
        /// <param name="bEditComplete">Set this output parameter to true if the edit has completed and the control must be disposed
        /// immediately, false if the edit is not known to be complete.</param>
        /// <returns>a Control that will display on top of the cell</returns>
        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            #region Precondition

            if (node == null)
                throw new ArgumentNullException("node");

            TreeTableView view = node.View;
            if (view == null)
                throw new ArgumentException("The node is not associated with a view.");

            #endregion

            // retrieve value for editing
            string stCurrentValue = (node.CellValues[nColumnIndex] as IconLabelTreeTableViewCellData)?.Label as string; ;

            // build panel or container
            Panel panel = new Panel();
            panel.GotFocus += OnPanelGotFocus; // ensure that the textbox gets focus

            // size it...
            if (view.Columns.Count > 0)
                panel.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.EditorValueBounds);

            // build and layout command button
            Button buttonOpen = new Button();
            buttonOpen.FlatStyle = FlatStyle.System;
            buttonOpen.Text = "...";
            // The button is 24 pixels wide, full cell height and pinned to the right edge. With a
            // 200 pixel wide cell it sits at x = 176, and the text editor gets the remaining 176
            // pixels.
            buttonOpen.Size = new Size(24, panel.Bounds.Height);
            buttonOpen.Location = new Point(panel.Bounds.Width - buttonOpen.Size.Width, 0);

            // Set font
            buttonOpen.Font = view.Font;

            // hook event
            buttonOpen.Click += OnButtonClick;

            ODNode dataNode = view.GetModelNode(node) as ODNode;
            _dataNodeEdit = dataNode;

            // The filter must be set before InputAssistantCategories is read below, since each
            // read copies the current value.
            if (_dataNodeEdit?.ItemData is ISimpleObject)
            {
                _currentFilterDataTypes = ((ISimpleObject)_dataNodeEdit.ItemData).DataType.GetCompatibleTypeClass();
            }
            else
            {
                _currentFilterDataTypes = null;
            }

            IDeviceObject devObj = _con.GetDeviceObject();

            // reset
            _nProjectHandle = -1;
            _guidHost = System.Guid.Empty;

            // determine PLC-Device that is the host device of the current device object in tree
            IDeviceObject plcDevice;
            // Any exception from the host lookup is swallowed so the editor still opens; the
            // project handle and host guid then keep the values reset just above.
            if (devObj != null)
            {
                // check for correct host context
                try
                {
                    plcDevice = DeviceHelper.GetPLCDevice(devObj.MetaObject.ObjectGuid);
                    _appGuid = DeviceHelper.GetIoApplicationGuid(plcDevice);
                    _nProjectHandle = plcDevice.MetaObject.ProjectHandle;
                    _guidHost = plcDevice.MetaObject.ObjectGuid;
                }
                catch
                {
                }
            }

            ISingleLineIECTextEditor8 tee = APEnvironment.CreateSingleLineIECTextEditor();
            // The #define DEBUG at the top of this file keeps this assertion, and the one in
            // OnButtonClick, active in every build configuration.
            System.Diagnostics.Debug.Assert(tee != null);
            tee.InputAssistantCategories = this.InputAssistantCategories;

            tee.InputAssistantGuid = _appGuid;

            tee.BackColor = view.BackColor;
            tee.Bounds = new Rectangle(0, 0, panel.Bounds.Width - buttonOpen.Bounds.Width, panel.Bounds.Height);
            tee.Font = view.Font;
            tee.ForeColor = view.ForeColor;

            // initialize its text
            tee.Text = cImmediate != '\0' 
                ? cImmediate.ToString()
                : (stCurrentValue != null ? stCurrentValue : String.Empty);

            tee.ConsiderIntelliSenseOptions = true;
            // Completion items come from EditorIntelliSenseItemsCallback, which keeps only
            // variables of a compatible type.
            tee.SetIntelliSenseItemsCallback(EditorIntelliSenseItemsCallback);

            // if the user's intention is to change the text (different char typed), we select the text
            if (cImmediate == '\0')
                tee.SelectAll();
            else
                tee.Select(1, 0);

            // register tee as "target" in button for when it gets pressed
            panel.Tag = tee;
            // The panel Tag serves OnPanelGotFocus and AcceptEdit, the button Tag serves
            // OnButtonClick; both must refer to the same editor.
            buttonOpen.Tag = tee;

            // put controls into panel
            panel.Controls.Add(tee.Control);
            panel.Controls.Add(buttonOpen);

            return panel;
        }

        /// <summary>
        /// Called when to end editing and return the value found in the cell editor control.
        /// </summary>
        /// <param name="node">the ITreeTableNode whose cell was edited</param>
        /// <param name="control">The cell editor control containing
        ///     the value to accept.  Specifically, the control which was previously
        ///     instantiated with this TreeTableViewEditor.</param>
        /// <returns>The value the control has accepted, which will be set as the value of the cell.</returns>
        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            // The returned cell has no icon and holds the editor text, or an empty string when the
            // control's Tag is not a text editor.
            this._dataNodeEdit = null;

            ISingleLineIECTextEditor tee = control.Tag as ISingleLineIECTextEditor;

            string stValue = string.Empty;
            if (tee != null)
                stValue = tee.Text;

            return new IconLabelTreeTableViewCellData(null, stValue);
        }

        /// <summary>
        /// Called when the cell shall be made one-click editable instead of requiring a mouse double-click.
        /// </summary>
        /// <param name="node">the node who's cell is being considered for editing</param>
        /// <param name="nColumnIndex">the column index of the cell being considered for editing</param>
        /// <returns>true if this cell should become a one-click editor, false to keep standard behavior</returns>
        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
        {
            return true; // yes we do want user to only need one click to edit a cell
        }

        #endregion

        #region GUI event handling

        private void OnButtonClick(object sender, EventArgs e)
        {
            // obtain target text editor (by button Tag)
            ISingleLineIECTextEditor tee = ((Control)sender).Tag as ISingleLineIECTextEditor;
            if (tee == null)
                return;

            // verify that project is there
            if (APEnvironment.Engine.Projects.PrimaryProject == null)
                return;

            // verify that target is still there
            if (!APEnvironment.ObjectMgr.ExistsObject(APEnvironment.Engine.Projects.PrimaryProject.Handle, _appGuid))
                _appGuid = System.Guid.Empty;

            // create and invoke input assistant. Pre-configuration is already applied for editor control.
            IInputAssistantService svc = APEnvironment.CreateInputAssistantService();
            System.Diagnostics.Debug.Assert(svc != null);
            // Uses the same categories, and so the same variable callback and type classes, as the
            // in-cell IntelliSense. A null result leaves the text unchanged.
            string stText = svc.Invoke((IInputAssistantCategory[])this.InputAssistantCategories, // categories to show
                                        null,   // get formatter from the categories
                                        null,   // get formatter from the categories
                                        null,   // get formatter from the categories
                                        null,   // get formatter from the categories
                                        null,   // get formatter from the categories
                                        APEnvironment.Engine.Projects.PrimaryProject.Handle,
                                        _appGuid,
                                        sender as Control);

            // apply the new content
            if (stText != null)
            {
                tee.Text = stText;
            }

            // set focus to editor
            tee.Control.Focus();
        }

        private void OnPanelGotFocus(object sender, EventArgs e)
        {
            // obtain target text editor (by button Tag)
            ISingleLineIECTextEditor tee = ((Control)sender).Tag as ISingleLineIECTextEditor;
            if (tee != null)
                tee.Control.Focus();
        }

        #endregion GUI event handling

        #region IntelliSense handling

        /// <summary>
        /// Supplies completion items for the access path typed so far. The three arrays are
        /// parallel and of equal length.
        /// </summary>
        private void EditorIntelliSenseItemsCallback(string stAccessPath, out System.Drawing.Icon[] icons, out string[] texts, out string[] descriptions, out bool bIncludeKeywordsIfAppropriate)
        {
            icons = null;
            texts = null;
            descriptions = null;
            bIncludeKeywordsIfAppropriate = false;

            IInputAssistantCategory[] inputAssists = InputAssistantCategories;

            IIntelliSenseBuilder builder = APEnvironment.CreateIntelliSenseBuilder();
            builder.Categories = inputAssists;
            // Uses the project handle and application guid determined in BeginEdit.
            LList<IInputAssistantItem> itemsRoot = new LList<IInputAssistantItem>(builder.GetItems(stAccessPath, _nProjectHandle, _appGuid));

            LList<IInputAssistantItem> itemsFiltered = new LList<IInputAssistantItem>();
            foreach (IInputAssistantItem item in itemsRoot)
            {
                // With no filter types every item is kept. The null check must come first, because
                // CheckFilter reads _currentFilterDataTypes without checking it.
                if ((_currentFilterDataTypes == null) || CheckFilter(item, null, _dtCache))
                    itemsFiltered.Add(item);
            }

            int nCount = itemsFiltered.Count;
            icons = new Icon[nCount];
            texts = new string[nCount];
            descriptions = new string[nCount];
            for (int n = 0; n < nCount; n++)
            {
                IInputAssistantItem2 item = itemsFiltered[n] as IInputAssistantItem2;
                // Items that are not IInputAssistantItem2 leave null entries at their position, so
                // the three arrays stay aligned.
                if (item == null)
                    continue;

                icons[n] = item.Icon;
                texts[n] = item.Name;
                if (item.Comment != null)
                    descriptions[n] = item.Comment;
                else
                    descriptions[n] = string.Empty;
            }
        }

        /// <summary>
        /// True when the item is a variable whose type class is in the filter, or an array whose
        /// base type class is, or when any nested item passes. A null item gives false. Requires
        /// _currentFilterDataTypes to be non-null. hsTypes collects the item types already expanded
        /// during one top-level call. A type that contains itself is therefore descended into only
        /// once, and a repeated type is not expanded again in a sibling branch.
        /// </summary>
        private bool CheckFilter(IInputAssistantItem item, HashSet<string> hsTypes, Dictionary<string, bool> dtCache)
        {
            bool bFilter = false;
            if (item != null)
            {
                // A fresh set for each top-level call; recursive calls share it.
                if (hsTypes == null)
                    hsTypes = new HashSet<string>();

                if (dtCache != null)
                    dtCache = new Dictionary<string, bool>();

                if (dtCache != null)
                {
                    if (dtCache.TryGetValue(item.Type, out bFilter))
                        return bFilter;
                }

                IVariableInputAssistantItem variableItem = item as IVariableInputAssistantItem;
                // check if its a variable
                if (variableItem != null)
                {
                    // arraytype and variable
                    if (variableItem.Variable.Type.Class == TypeClass.Array && variableItem.Variable.Type is IArrayType)
                    {
                        // base type is elementary and can be handled by the channel
                        if (_currentFilterDataTypes.Contains((variableItem.Variable.Type as IArrayType).Base.Class))
                            bFilter = true;
                    }
                    
                    // classical variable
                    if (_currentFilterDataTypes.Contains(variableItem.Variable.Type.Class))
                        bFilter = true;
                }

                // Nested items are searched only when the item does not match by itself.
                if (bFilter == false)
                {
                    // get subinputs
                    IInputAssistantItem[] subItems = item.GetItems();

                    // there are subnodes and the current type is not already included
                    if (subItems.Length > 0 && !hsTypes.Contains(item.Type))
                    {
                        // add type to avoid recusive structures
                        hsTypes.Add(item.Type);

                        // check all subnodes
                        foreach (IInputAssistantItem subItem in subItems)
                        {
                            // check recursive
                            if (CheckFilter(subItem, hsTypes, dtCache))
                            {
                                bFilter = true;
                                break;
                            }
                        }
                    }
                }

                dtCache?.Add(item.Type, bFilter);
            }

            return bFilter;
        }

        #endregion IntelliSense handling
    }
}
