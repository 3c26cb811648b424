/*
 * Unlocks connections in the focused CFC editor, and is offered in menus, context menus and batch
 * mode. Like the other CFC commands, it resolves Common.FocusedCFCEditor each time it is queried
 * or run and keeps no state. Its icon is built from a PNG bitmap instead of an ICO resource, and
 * any failure in that build yields no icon instead of an exception.
 */
using System;
using System.Drawing;

using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
    #region UnlockConnectionCommand
    [TypeGuid("{89B3DF8C-9456-4B60-A1DC-36EB3A1AE2FF}")]
    public class UnlockConnectionCommand : IStandardCommand
    {
        #region IStandardCommand Members

        public string[] CreateBatchArguments()
        {
            // Batch mode passes no arguments, and ExecuteBatch rejects any it receives.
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
            get { return Strings.UnlockConnection_Name; }
        }

        public string Description
        {
            get { return Strings.UnlockConnection_Description; }
        }

        public string ToolTipText
        {
            // The tooltip is the localized name itself.
            get { return Name; }
        }

        public Icon SmallIcon
        {
            get
            {
                try
                {
                    var resourceManager = Core.SystemInstances.Engine.ResourceManager;
                    // The resource is a PNG, so it is converted into an Icon by hand instead of
                    // being loaded with GetIcon.
                    Bitmap bmp = resourceManager.GetBitmap(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.PadlockOpen.png");
                    // Without arguments, MakeTransparent treats the colour of the bitmap's
                    // lower-left pixel as transparent, so the image's background drops out.
                    bmp.MakeTransparent();
                    // GetHicon creates a native icon handle from the bitmap, and Icon.FromHandle
                    // wraps that handle.
                    IntPtr ptrIcon = bmp.GetHicon();
                    return Icon.FromHandle(ptrIcon);
                }
                catch (Exception)
                {
                    // Any failure while loading or converting the image makes the property return
                    // null instead of throwing.
                    return null;
                }
            }
        }

        public Icon LargeIcon
        {
            // LargeIcon repeats the whole bitmap conversion on every read, because it calls
            // SmallIcon.
            get { return SmallIcon; }
        }

        public bool Enabled
        {
            get
            {
                CFCEditor focusedEditor = Common.FocusedCFCEditor;
                // Short-circuiting keeps CanUnlockConnections from being read when no editor has
                // focus.
                return focusedEditor != null && focusedEditor.CanUnlockConnections;
            }
        }

        public bool IsVisible(bool bContextMenu)
        {
            // Inside a context menu the command appears whenever an editor has focus, and
            // elsewhere it appears only while a CFC object is being edited.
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
            // Arguments are not accepted; for example, a single argument throws with 1 received
            // and 0 expected.
            if (arguments.Length > 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            var focusedEditor = Common.FocusedCFCEditor;
            // If no editor has focus, nothing is unlocked and no error is raised.
            if (focusedEditor != null)
            {
                focusedEditor.UnlockConnections();
            }
        }
        #endregion

        /// <summary>
        /// The words "cfc unlockconnection" are the batch name of this command.
        /// </summary>
        private static readonly string[] BATCH_COMMAND = new string[] { "cfc", "unlockconnection" };
    }
    #endregion
}
