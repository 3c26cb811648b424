/*
 * Adds an output pin to a complex element in whichever CFC editor has focus, through menus,
 * context menus or batch mode. Enabled, IsVisible and ExecuteBatch each read
 * Common.FocusedCFCEditor at call time, and the command keeps no state between calls. When no
 * editor has focus, the command is disabled and batch execution does nothing.
 */
using System;
using System.Drawing;

using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.OnlineHelp;

namespace PELTELOR.ElreVia.CFCEditor
{
    #region AddOutputToComplexElementCommand
    [TypeGuid("{D308AB34-8D2B-4DFD-ABF5-DE7FC3DA39B1}")]
    [AssociatedOnlineHelpTopic("elrevia.chm::/cfc_add_output_pin.htm")]
    class AddOutputToComplexElementCommand : IStandardCommand
    {
        #region IStandardCommand Members

        /// <summary>
        /// The batch form is always empty, because ExecuteBatch accepts zero arguments.
        /// </summary>
        public string[] CreateBatchArguments()
        {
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
            get { return Strings.AddOutputToComplexElementCommand_Name; }
        }

        public string Description
        {
            get { return Strings.AddOutputToComplexElementCommand_Description; }
        }

        public string ToolTipText
        {
            // The tooltip repeats Name, so only one localized string needs maintaining.
            get { return Name; }
        }

        public Icon SmallIcon
        {
            get
            {
                var resourceManager = Core.SystemInstances.Engine.ResourceManager;
                return resourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OutputPinSmall.ico");
            }
        }

        public Icon LargeIcon
        {
            // The large icon is the same as the small one, which is fetched through the resource
            // manager on every read.
            get { return SmallIcon; }
        }

        public bool Enabled
        {
            get
            {
                // A null focused editor disables the command, and otherwise the editor decides
                // through CanAddOutputPin.
                CFCEditor focusedEditor = Common.FocusedCFCEditor;
                if (focusedEditor == null) return false;
                return focusedEditor.CanAddOutputPin;
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            // Context-menu visibility needs a focused editor, while menu and toolbar visibility
            // follow Common.IsEditingCFCObject.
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
            // Extra arguments throw with the count received and zero expected; for example, two
            // arguments give (BatchCommand, 2, 0).
            if (arguments.Length > 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            var focusedEditor = Common.FocusedCFCEditor;
            // If no editor has focus, the request is dropped without an error.
            if (focusedEditor != null)
            {
                focusedEditor.AddOutputPinToComplexElement();
            }
        }
        #endregion

        /// <summary>
        /// The two words "cfc addoutputpin" identify this command to batch mode.
        /// </summary>
        private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "addoutputpin" };
    }
    #endregion
}
