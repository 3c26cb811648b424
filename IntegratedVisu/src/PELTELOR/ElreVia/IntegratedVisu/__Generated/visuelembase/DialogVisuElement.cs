/*
 * Specialises FbDialogManager for a dialog visualisation element: it copies its state between
 * instances, converts a dialog's interface on request, and hands output parameters to dialogs that
 * can take them. The constructor runs the base constructor and then ResetState, which only reruns
 * __init; that __init adds nothing to the base __init. __getDeepCopy creates an instance that way
 * and then fills it through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class DialogVisuElement : FbDialogManager
    {
        public DialogVisuElement(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            ResetState(false, false, GlobalContext);
        }
    
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)GlobalContext;
        }
    
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            DialogVisuElement copy = new DialogVisuElement(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
    
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            DialogVisuElement source = (DialogVisuElement)obj;
            // Arrays go through __ArrayCopy.__MOVE into this instance's own arrays. dialogList,
            // the three slot lists, ScreenRect and both layers are replaced by deep copies of the
            // source's, so those source fields must be non-null or a NullReferenceException is
            // thrown. The remaining fields are assigned directly, so reference-typed ones stay
            // shared with the source.
            __Predefined.__ArrayCopy.__MOVE(source.visualisations, visualisations, GlobalContext);
            dialogList = (VisualizationList)source.dialogList.__getDeepCopy(GlobalContext);
            __Predefined.__ArrayCopy.__MOVE(source.slotKeysA, slotKeysA, GlobalContext);
            slotListA = (LongList)source.slotListA.__getDeepCopy(GlobalContext);
            __Predefined.__ArrayCopy.__MOVE(source.slotKeysB, slotKeysB, GlobalContext);
            slotListB = (LongList)source.slotListB.__getDeepCopy(GlobalContext);
            __Predefined.__ArrayCopy.__MOVE(source.slotKeysC, slotKeysC, GlobalContext);
            slotListC = (LongList)source.slotListC.__getDeepCopy(GlobalContext);
            Client = source.Client;
            ElementTree = source.ElementTree;
            ScreenRect = (cmpvisuhandler.VisuRectangle)source.ScreenRect.__getDeepCopy(GlobalContext);
            FocusedVisu = source.FocusedVisu;
            HasFileDialogPending = source.HasFileDialogPending;
            OverlayRects = source.OverlayRects;
            ActiveSlot = source.ActiveSlot;
            __Predefined.__ArrayCopy.__MOVE(source.DialogEntries, DialogEntries, GlobalContext);
            DefaultTimestamp = source.DefaultTimestamp;
            SuspendFlag = source.SuspendFlag;
            SavedLayer = (ZoomableElement)source.SavedLayer.__getDeepCopy(GlobalContext);
            DefaultLayer = (ZoomableElement)source.DefaultLayer.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Both flags are ignored.
        /// </summary>
        public override void ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
        }

        /// <summary>
        /// Returns false in every case.
        /// </summary>
        public override bool CheckNeedsRedraw(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        public override IDialogInterface GetClientInterface(IVisualisationDialogIEC dialog, IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            IDialogInterface result = null;
            IDialogInterface converted = null;
            // A dialog whose interface size is 0 gets null without any conversion; for any other
            // size the interface converted by Visuelembase is returned.
            if ((dialog.GetDialogInterfaceSize(GlobalContext) == 0))
            {
                result = null;
                return result;
            }
            else
            {
                converted = context.Visuelembase.Visu_FctGetDialogInterfaceConverted(dialog, GlobalContext);
                result = converted;
                return result;
            }
        }

        public override void ClearDialogCache(IGlobalContext GlobalContext)
        {
        }

        public override bool ConnectDialogInterface(IVisualisationDialogIEC dialog, IDialogInterface dialogInterface, DialogOutputInfoList outputInfo, short outputCount, IGlobalContext GlobalContext)
        {
            bool result = false;
            IVisualisationDialogOutputWriter writer = null;
            // Output info goes only to dialogs implementing IVisualisationDialogOutputWriter;
            // others are passed over, and the result is false either way.
            if ((writer = dialog as IVisualisationDialogOutputWriter) != null)
            {
                writer.UpdateOutputParameters(outputInfo, outputCount, GlobalContext);
            }
            return result;
        }

    }
}
