using System;
using System.Drawing;
using PELTELOR.ElreVia.ActionEditor;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.ActionObject;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// A <see cref="AbstractCFCActionEditorFactory"/> is the base factory for editors of CFC actions.
    /// </summary>
    public abstract class AbstractCFCActionEditorFactory : AbstractCFCEditorFactory
    {
        /// <summary>
        /// One provider instance is shared by every editor that any factory of this kind creates.
        /// </summary>
        private static readonly ICFCImplementationObjectProvider CFC_IMPLEMENTATION_OBJECT_PROVIDER = new CFCActionImplementationObjectProvider();

        #region IEditorViewFactory Members

        /// <summary>
        /// Creates an instance of an implementation of the <see cref="IEditorView"/> interface.
        /// </summary>
        /// <returns>an instance of an implementation of the <see cref="IEditorView"/> interface.</returns>
        public override IEditorView Create()
        {
            // The action editor exists before the CFC editor so it can be passed as the parent. A
            // registered component of another type makes the cast throw.
            IActionEditor actionEditor = (IActionEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_ACTIONEDITOR);
            // This check runs only in debug builds.
            System.Diagnostics.Debug.Assert(actionEditor != null);
            // The new CFC editor becomes the implementation part of the action editor, which is
            // then returned as the view.
            actionEditor.Initialize(CreateImplementationEditor(actionEditor, CFC_IMPLEMENTATION_OBJECT_PROVIDER));

            return actionEditor;
        }

        /// <summary>
        /// Gets the name of this editor as shown to the user.
        /// </summary>
        /// <value>the name of this editor</value>
        public override String Name
        {
            get { return Strings.CFCActionEditorFactory_Name; }
        }

        /// <summary>
        /// Gets a short description of this editor.
        /// </summary>
        /// <value>a short description of this editor</value>
        public override String Description
        {
            get { return Strings.CFCActionEditorFactory_Description; }
        }

        /// <summary>
        /// Gets the small icon used to visualize objects edited with this editor.
        /// </summary>
        /// <value>an icon of size 16x16px</value>
        public override Icon SmallIcon
        {
            // The icon is looked up by resource name on every call, and LargeIcon returns this
            // same icon.
            get { return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CFCActionSmall.ico"); }
        }

        /// <summary>
        /// Gets the type of object this editor edits.
        /// </summary>
        /// <value>type of object this editor edits, e.g. typeof(<see cref="IActionObject"/>)</value>
        protected override Type RequiredObjectType
        {
            get { return typeof(IActionObject); }
        }

        #endregion

        /// <summary>
        /// Gets the required type of declaration part.
        /// </summary>
        /// <value>no declaration editor</value>
        protected override bool RequiredDeclarationPart
        {
            // False makes AcceptsObjectType require exactly one embedded type, the CFC
            // implementation, with no declaration part.
            get { return false; }
        }
    }
}
