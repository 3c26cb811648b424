using System;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.POUEditor;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.ActionEditor;
using PELTELOR.ElreVia.MethodEditor;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// Provides abstract base functionality for CFC editors.
    /// </summary>
    public abstract class AbstractCFCEditorFactory : IModelessEditorViewFactory
    {
        #region IEditorViewFactory Members
        
        /// <summary>
        /// Creates an instance of an implementation of the <see cref="IEditorView"/> interface.
        /// </summary>
        /// <returns>an instance of an implementation of the <see cref="IEditorView"/> interface.</returns>
        public abstract IEditorView Create();

        /// <summary>
        /// Gets the name of this editor as shown to the user.
        /// </summary>
        /// <value>the name of this editor</value>
        public abstract String Name { get; }

        /// <summary>
        /// Gets a short description of this editor.
        /// </summary>
        /// <value>a short description of this editor</value>
        public abstract String Description { get; }

        /// <summary>
        /// Gets the small icon used to visualize objects edited with this editor.
        /// </summary>
        /// <value>an icon of size 16x16px</value>
        public abstract Icon SmallIcon { get; }

        /// <summary>
        /// Gets the large icon used to visualize objects edited with this editor.
        /// </summary>
        /// <value>an icon of size 32x32px</value>
        public Icon LargeIcon
        {
            // Returns the small icon, so both sizes show the same image.
            get { return SmallIcon; }
        }

        /// <summary>
        /// Gets the type of object this editor edits.
        /// </summary>
        /// <value>type of object this editor edits, e.g. typeof(<see cref="IActionObject"/>)</value>
        protected abstract Type RequiredObjectType { get; }

        /// <summary>
        /// Returns a bool value indicating whether the editor created by this factory can be attached to a set of objects.
        /// </summary>
        /// <param name="objectType">the object type to check</param>
        /// <param name="embeddedObjectTypes">an array containing the embedded object types attached to an object of the given object type, or null if the object has no embedded objects</param>
        /// <returns>true if this editor factory can create an editor for presenting objects of type <i>objectType</i> , else false</returns>
        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            // The object type must be RequiredObjectType or derive from it. Example: with
            // RequiredDeclarationPart true and PageOriented false, a factory accepts {an
            // IVarDeclObject type, an ICFCImplementationObject type that is not
            // ICFCSupportsPages}. It rejects the same pair in reverse order or with a third entry.
            if (!RequiredObjectType.IsAssignableFrom(objectType))
            {
                return false;
            }

            // Objects without embedded objects are never accepted.
            if (embeddedObjectTypes == null)
            {
                return false;
            }
            if (RequiredDeclarationPart)
            {
                // Order matters: the declaration must come first and the implementation second.
                if (embeddedObjectTypes.Length != 2)
                {
                    return false;
                }
                if (typeof(PELTELOR.ElreVia.VarDeclObject.IVarDeclObject).IsAssignableFrom(embeddedObjectTypes[0]) == false)
                {
                    return false;
                }
                if (typeof(PELTELOR.ElreVia.CFCObject.ICFCImplementationObject).IsAssignableFrom(embeddedObjectTypes[1]) == false)
                {
                    return false;
                }
                // PageOriented splits implementation types into two groups. Page-oriented
                // factories take only ICFCSupportsPages types, and the others take all other
                // types. So two factories differing only here never both accept one object.
                if (PageOriented)
                {
                    if (typeof(ICFCSupportsPages).IsAssignableFrom(embeddedObjectTypes[1]) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    // matches all except page oriented impl objects
                    if (typeof(ICFCSupportsPages).IsAssignableFrom(embeddedObjectTypes[1]))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Without a declaration part, exactly one embedded type is allowed, and it must be
                // the implementation.
                if (embeddedObjectTypes.Length != 1)
                {
                    return false;
                }
                if (typeof(PELTELOR.ElreVia.CFCObject.ICFCImplementationObject).IsAssignableFrom(embeddedObjectTypes[0]) == false)
                {
                    return false;
                }
                if (PageOriented)
                {
                    if (typeof(ICFCSupportsPages).IsAssignableFrom(embeddedObjectTypes[0]) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    // matches all except page oriented impl objects
                    if (typeof(ICFCSupportsPages).IsAssignableFrom(embeddedObjectTypes[0]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        
        /// <summary>
        /// Builds a new CFC editor on each call for the given parent editor, passing this factory's
        /// PageOriented setting.
        /// </summary>
        internal CFCEditor CreateImplementationEditor(IEditor parentEditor, ICFCImplementationObjectProvider implementationObjectProvider)
        {
            CFCEditor cfcEditor = new CFCEditor();
            cfcEditor.Initialize(parentEditor, implementationObjectProvider, PageOriented, false);
            return cfcEditor;
        }

        /// <summary>
        /// Gets the indication if POU declaration of <see cref="ICFCImplementationObject"/> is required.
        /// </summary>
        /// <value>indication if implementation objects declaration is required or not</value>
        protected abstract bool RequiredDeclarationPart { get; }

        /// <summary>
        /// Gets the indication if the implementation object supports pages.
        /// </summary>
        /// <value>indication if implementation objects are page oriented or not</value>
        protected abstract bool PageOriented { get; }
    }
}
