using System;
using System.Drawing;
using PELTELOR.ElreVia.MethodEditor;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.VarDeclObject;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.MethodObject;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// A <see cref="AbstractCFCMethodEditorFactory"/> is the base factory for editors of CFC methods.
    /// </summary>
    public abstract class AbstractCFCMethodEditorFactory : AbstractCFCEditorFactory
    {
        /// <summary>
        /// One provider instance is shared by every editor that any factory of this kind creates.
        /// </summary>
        private static readonly ICFCImplementationObjectProvider CFC_IMPLEMENTATION_OBJECT_PROVIDER = new CFCMethodImplementationObjectProvider();

        #region IEditorViewFactory Members

        /// <summary>
        /// Creates an instance of an implementation of the <see cref="IEditorView"/> interface.
        /// </summary>
        /// <returns>an instance of an implementation of the <see cref="IEditorView"/> interface.</returns>
        public override IEditorView Create()
        {
            // The method editor is created first because the CFC editor needs it as its parent.
            // The cast throws if the registered component is not an IMethodEditor.
            IMethodEditor methodEditor = (IMethodEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_METHODEDITOR);
            // This check runs only in debug builds.
            System.Diagnostics.Debug.Assert(methodEditor != null);
            // The new CFC editor becomes the implementation part of the method editor, which is
            // then returned as the view.
            methodEditor.Initialize(CreateImplementationEditor(methodEditor, CFC_IMPLEMENTATION_OBJECT_PROVIDER));

            return methodEditor;
        }

        /// <summary>
        /// Gets the name of this editor as shown to the user.
        /// </summary>
        /// <value>the name of this editor</value>
        public override String Name
        {
            get { return Strings.CFCMethodEditorFactory_Name; }
        }

        /// <summary>
        /// Gets a short description of this editor.
        /// </summary>
        /// <value>a short description of this editor</value>
        public override String Description
        {
            get { return Strings.CFCMethodEditorFactory_Description; }
        }

        /// <summary>
        /// Gets the small icon used to visualize methods edited with this editor.
        /// </summary>
        /// <value>an icon of size 16x16px</value>
        public override Icon SmallIcon
        {
            // The icon is looked up by resource name on every call, and LargeIcon returns this
            // same icon.
            get { return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CFCMethodSmall.ico"); }
        }

        /// <summary>
        /// Gets the type of object this editor edits.
        /// </summary>
        /// <value>type of object this editor edits, e.g. typeof(<see cref="IPOUMethodObject"/>)</value>
        protected override Type RequiredObjectType
        {
            get { return typeof(IPOUMethodObject); }
        }

        #endregion

        /// <summary>
        /// Gets the required type of declaration part.
        /// </summary>
        /// <value>method declaration editor</value>
        protected override bool RequiredDeclarationPart
        {
            // True, as for POUs: AcceptsObjectType requires a declaration type first and a CFC
            // implementation type second.
            get { return true; }
        }
    }
}
