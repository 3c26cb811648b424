/*
 * Removes the grouping of selected elements in the focused CFC editor, and is reachable from
 * menus, context menus and batch mode. Each property and ExecuteBatch query
 * Common.FocusedCFCEditor when called, with no cached state. The editor's CanUngroupElements
 * decides whether the command is enabled, and a batch run without a focused editor has no effect.
 */
using System;
using System.Drawing;

using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
    #region UngroupElementsCommand

    [TypeGuid("{C162F204-C7E0-4E1C-BC04-95D7AAB64D09}")]
    public class UngroupElementsCommand : IStandardCommand
    {
        #region IStandardCommand Members

        public string[] CreateBatchArguments()
        {
            // No batch arguments are produced, which is consistent with ExecuteBatch refusing any.
            return new string[0];
        }

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public Guid Category
        {
            get { return CFCCommandCategory.TypeGuid; }
        }

        public string Name
        {
            get { return Strings.UngroupElementsCommand_Name; }
        }

        public string Description
        {
            get { return Strings.UngroupElementsCommand_Description; }
        }

        public string ToolTipText
        {
            // The tooltip shows the same text as Name.
            get { return Name; }
        }

        public Icon SmallIcon
        {
            get
            {
                var resourceManager = Core.SystemInstances.Engine.ResourceManager;
                return resourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.RepealGroup.ico");
            }
        }

        public Icon LargeIcon
        {
            // The large slot shows the small icon, loaded again on every read.
            get { return SmallIcon; }
        }

        public bool Enabled
        {
            get
            {
                // With no focused editor the command is disabled; otherwise the editor's
                // CanUngroupElements gives the answer.
                CFCEditor focusedEditor = Common.FocusedCFCEditor;
                if (focusedEditor == null) return false;
                return focusedEditor.CanUngroupElements;
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            // Context menus show the command whenever an editor has focus, whereas other surfaces
            // show it only while a CFC object is being edited.
            if (bContextMenu)
            {
                return Common.FocusedCFCEditor != null;
            }
            else
            {
                return Common.IsEditingCFCObject;
            }
        }

        public string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments == null)
                throw new ArgumentNullException("arguments");
            // A non-empty argument array throws; for example, three arguments report 3 received
            // and 0 allowed.
            if (arguments.Length > 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            var focusedEditor = Common.FocusedCFCEditor;
            // When no editor has focus, the call ends without doing anything.
            if (focusedEditor != null)
            {
                focusedEditor.UngroupElements();
            }
        }
        #endregion

        /// <summary>
        /// Batch mode addresses this command as "cfc ungroupelements".
        /// </summary>
        private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "ungroupelements" };
    }
    #endregion
}
