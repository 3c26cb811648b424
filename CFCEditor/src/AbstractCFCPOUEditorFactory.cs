using System;
using System.Drawing;
using PELTELOR.ElreVia.POUEditor;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.VarDeclObject;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// A <see cref="AbstractCFCPOUEditorFactory"/> is the base factory for editors of CFC POUs.
    /// </summary>
    public abstract class AbstractCFCPOUEditorFactory : AbstractCFCEditorFactory
    {
        /// <summary>
        /// One provider instance is shared by every editor that any factory of this kind creates.
        /// </summary>
        private static readonly ICFCImplementationObjectProvider CFC_IMPLEMENTATION_OBJECT_PROVIDER = new CFCPOUImplementationObjectProvider();

        #region IEditorViewFactory Members

        /// <summary>
        /// Creates an instance of an implementation of the <see cref="IEditorView"/> interface.
        /// </summary>
        /// <returns>an instance of an implementation of the <see cref="IEditorView"/> interface.</returns>
        public override IEditorView Create()
        {
            // The POU editor is created first because the CFC editor needs it as its parent. The
            // cast throws if the registered component is not an IPOUEditor.
            IPOUEditor pouEditor = (IPOUEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_POUEDITOR);
            // This check runs only in debug builds.
            System.Diagnostics.Debug.Assert(pouEditor != null);
            // The new CFC editor becomes the implementation part of the POU editor, which is then
            // returned as the view.
            pouEditor.Initialize(CreateImplementationEditor(pouEditor, CFC_IMPLEMENTATION_OBJECT_PROVIDER));

            return pouEditor;
        }

        /// <summary>
        /// Gets the name of this editor as shown to the user.
        /// </summary>
        /// <value>the name of this editor</value>
        public override String Name
        {
            get { return Strings.CFCPOUEditorFactory_Name; }
        }

        /// <summary>
        /// Gets a short description of this editor.
        /// </summary>
        /// <value>a short description of this editor</value>
        public override String Description
        {
            get { return Strings.CFCPOUEditorFactory_Description; }
        }

        /// <summary>
        /// Gets the small icon used to visualize objects edited with this editor.
        /// </summary>
        /// <value>an icon of size 16x16px</value>
        public override Icon SmallIcon
        {
            // The icon is looked up by resource name on every call, and LargeIcon returns this
            // same icon.
            get { return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CFCSmall.ico"); }
        }

        /// <summary>
        /// Gets the type of object this editor edits.
        /// </summary>
        /// <value>type of object this editor edits, e.g. typeof(<see cref="IActionObject"/>)</value>
        protected override Type RequiredObjectType
        {
            get { return typeof(IPOUObject); }
        }

        #endregion

        /// <summary>
        /// Gets the required type of declaration part.
        /// </summary>
        /// <value>as usual POU declaration editor</value>
        protected override bool RequiredDeclarationPart
        {
            // True makes AcceptsObjectType require exactly two embedded types: a declaration first
            // and a CFC implementation second.
            get { return true; }
        }
    }
}
