/*
 * Builds the CFC editors and project-compare diff viewers for POUs, actions, methods, property
 * accessors and transitions. The concrete editor factories only choose PageOriented. The abstract
 * property-accessor and transition bases create a host editor component and initialize it with an
 * implementation editor built from a shared, static implementation-object provider. Each provider
 * pulls the CFC implementation out of one kind of object. ParentEditorFactory uses a provider's
 * runtime type to pick which host editor wraps an implementation editor. The diff factories pair a
 * host diff viewer with a CFC diff viewer, initializing the CFC viewer first and passing it into
 * the host.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.CFCObject;
 
namespace PELTELOR.ElreVia.CFCEditor
{
    #region Abstract Editor factories for controls

    /// <summary>
    /// Adds the property accessor specifics to AbstractCFCEditorFactory: the host editor component,
    /// the implementation provider and the accepted object type. The two concrete subclasses below
    /// only decide PageOriented.
    /// </summary>
    public abstract class AbstractCFCPropertyAccessorEditorFactory : AbstractCFCEditorFactory
    {
        /// <summary>
        /// Static on a non-generic abstract class, so this one provider instance is shared by both
        /// concrete property accessor factories and every editor they create; the provider class
        /// declares no fields.
        /// </summary>
        private static readonly ICFCImplementationObjectProvider CFC_IMPLEMENTATION_OBJECT_PROVIDER = new CFCPropertyAccessorImplementationObjectProvider();

        public override IEditorView Create()
        {
            // A component that does not implement IPropertyAccessorEditor makes this cast throw
            // InvalidCastException, while a null result passes the cast and is caught only by the
            // debug-build assertion.
            PropertyEditor.IPropertyAccessorEditor propertyAccessordEditor = (PropertyEditor.IPropertyAccessorEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_PROPERTYACCESSOREDITOR);
            Debug.Assert(!(propertyAccessordEditor == null));
            // The host must exist first because it is itself an argument to
            // CreateImplementationEditor; the implementation editor built from it and the provider
            // is then handed back to the host's Initialize.
            propertyAccessordEditor.Initialize(CreateImplementationEditor(propertyAccessordEditor, CFC_IMPLEMENTATION_OBJECT_PROVIDER));
            return propertyAccessordEditor;
        }

        public override string Name
        {
            get { return Strings.CFCPropertyEditorFactory_Name; }
        }

        public override string Description
        {
            get { return Strings.CFCPropertyEditorFactory_Description; }
        }

        public override Icon SmallIcon
        {
            // GetType() returns the concrete subclass, not this abstract class, so the type passed
            // alongside the resource name depends on which factory is in use.
            get { return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CFCPropertysmall.ico"); }
        }

        protected override Type RequiredObjectType
        {
            // The same interface CFCPropertyAccessorImplementationObjectProvider casts to, so the
            // object type accepted here and the provider's type test agree.
            get { return typeof(PropertyObject.IPropertyAccessorObject); }
        }

        protected override bool RequiredDeclarationPart
        {
            // True here but false for transitions; the property accessor diff factory matches this
            // by expecting two embedded types, declaration first.
            get { return true; }
        }
    }

    /// <summary>
    /// Transition counterpart of the property accessor base: same creation sequence, but with the
    /// transition editor component and provider, and no declaration part required.
    /// </summary>
    public abstract class AbstractCFCTransitionEditorFactory : AbstractCFCEditorFactory
    {
        /// <summary>
        /// Shared by both concrete transition factories, as with the property accessor provider
        /// above.
        /// </summary>
        private static readonly ICFCImplementationObjectProvider CFC_IMPLEMENTATION_OBJECT_PROVIDER = new CFCTransitionImplementationObjectProvider();

        public override IEditorView Create()
        {
            // As with the property accessor host, a wrong component type throws at the cast and a
            // null one is caught only by the debug assertion.
            TransitionEditor.ITransitionEditor transitionEditor = (TransitionEditor.ITransitionEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_TRANSITIONEDITOR);
            Debug.Assert(!(transitionEditor == null));
            // Host created first, then passed with the provider to CreateImplementationEditor, and
            // the result fed back into the host.
            transitionEditor.Initialize(CreateImplementationEditor(transitionEditor, CFC_IMPLEMENTATION_OBJECT_PROVIDER));
            return transitionEditor;
        }

        public override string Name
        {
            get { return Strings.CFCTransitionEditorFactory_Name; }
        }

        public override string Description
        {
            get { return Strings.CFCTransitionEditorFactory_Description; }
        }

        public override Icon SmallIcon
        {
            get { return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CFCTransitionSmall.ico"); }
        }

        protected override Type RequiredObjectType
        {
            // Matches the interface CFCTransitionImplementationObjectProvider casts to.
            get { return typeof(TransitionObject.ITransitionObject); }
        }

        protected override bool RequiredDeclarationPart
        {
            get { return false; }
        }
        
    }

    #endregion

    #region Editor factories for POU, Methods, Actions and controls
   

    /// <summary>
    /// Each concrete factory pair below differs only in PageOriented: the plain variant returns
    /// false, the PageOriented variant true, and all other behavior comes from the shared abstract
    /// base.
    /// </summary>
    [TypeGuid("{0439A81C-EDBD-4420-993B-1D9B73027C74}")]
    public class CFCPOUEditorFactory : AbstractCFCPOUEditorFactory
    {
        protected override bool PageOriented
        {
            get { return false; }
        }
    }

    [TypeGuid("{71A7DCFE-D44F-44AF-82AB-495CFA7E3845}")]
    public class PageOrientedCFCPOUEditorFactory : AbstractCFCPOUEditorFactory
    {
        protected override bool PageOriented
        {
            get { return true; }
        }
    }


    [TypeGuid("{E6432000-3A9E-4910-A216-EEFD637077B5}")]
    public class CFCActionEditorFactory : AbstractCFCActionEditorFactory
    {
        protected override bool PageOriented
        {
            get { return false; }
        }
    }

    [TypeGuid("{EB45B588-D018-4FDA-B7B2-61E052B31EAA}")]
    public class PageOrientedCFCActionEditorFactory : AbstractCFCActionEditorFactory
    {
        protected override bool PageOriented
        {
            get { return true; }
        }
    }

    [TypeGuid("{32F70F2B-D03F-4c00-8BE2-657D4ECFC11C}")]
    public class CFCMethodEditorFactory : AbstractCFCMethodEditorFactory
    {
        protected override bool PageOriented
        {
            get { return false; }
        }
    }

    [TypeGuid("{6297ED70-94AC-4533-A10A-4B71CE56D8CD}")]
    public class PageOrientedCFCMethodEditorFactory : AbstractCFCMethodEditorFactory
    {
        protected override bool PageOriented
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Concrete property accessor factories; everything except PageOriented comes from
    /// AbstractCFCPropertyAccessorEditorFactory above.
    /// </summary>
    [TypeGuid("{f4a1838d-bfd6-4cbd-a3bf-e309e521aae5}")]
    public class CFCPropertyAccessorEditorFactory : AbstractCFCPropertyAccessorEditorFactory
    {
        protected override bool PageOriented
        {
            get { return false; }
        }
    }

    [TypeGuid("{F74C947A-FA94-4CCB-963B-AF9F42049633}")]
    public class PageOrientedCFCPropertyAccessorEditorFactory : AbstractCFCPropertyAccessorEditorFactory
    {
        protected override bool PageOriented
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Concrete transition factories; everything except PageOriented comes from
    /// AbstractCFCTransitionEditorFactory above.
    /// </summary>
    [TypeGuid("{DE6D2F77-B29C-43a3-8D6B-290B2A744FCF}")]
    public class CFCTransitionEditorFactory : AbstractCFCTransitionEditorFactory
    {
        protected override bool PageOriented
        {
            get { return false; }
        }
    }

    [TypeGuid("{60299B83-7588-460E-9029-2C0641B38F22}")]
    public class PageOrientedCFCTransitionEditorFactory : AbstractCFCTransitionEditorFactory
    {
        protected override bool PageOriented
        {
            get { return true; }
        }
    }

    #endregion

    #region ImplementationObject provider
    /// <summary>
    /// Provider used for project compare that ignores the object it is asked about and returns the
    /// implementation object fixed at construction.
    /// </summary>
    public class CFCProjectCompareImplementationObjectProvider : ICFCImplementationObjectProvider
    {
        private ICFCImplementationObject _implObj;

        /// <summary>
        /// A null implObj is accepted here; the failure is deferred until
        /// GetCFCImplementationObject is called.
        /// </summary>
        public CFCProjectCompareImplementationObjectProvider(ICFCImplementationObject implObj)
        {
            _implObj = implObj;
        }

        public ICFCImplementationObject GetCFCImplementationObject(IObject obj)
        {
            // With a non-null stored object the obj argument is never inspected, so any object,
            // including null, gets the same result.
            if (_implObj != null)
            {
                return _implObj;
            }
            // Reached on every call when the provider was constructed with null.
            throw new ArgumentException("No implementation object defined.");
        }
    }

    /// <summary>
    /// Maps a POU object to its CFC implementation. Used by the POU diff factory and recognized by
    /// ParentEditorFactory to select the POU host editor.
    /// </summary>
    internal class CFCPOUImplementationObjectProvider : ICFCImplementationObjectProvider
    {
        public ICFCImplementationObject GetCFCImplementationObject(IObject obj)
        {
            // The as cast yields null both for a null obj and for any non-POU object, and both
            // cases end in the "Wrong type." exception.
            POUObject.IPOUObject POUObj = obj as POUObject.IPOUObject;
            if (POUObj != null)
            {
                // A POU whose Implementation is not an ICFCImplementationObject returns null here
                // rather than throwing, so callers must handle a null result separately from the
                // exception.
                return POUObj.Implementation as ICFCImplementationObject;
            }
            throw new ArgumentException("Wrong type.");
        }
    }

    /// <summary>
    /// Action counterpart of the POU provider: same type test, same exception for a wrong or null
    /// object, and null for a non-CFC implementation.
    /// </summary>
    internal class CFCActionImplementationObjectProvider : ICFCImplementationObjectProvider
    {
        public ICFCImplementationObject GetCFCImplementationObject(IObject obj)
        {
            ActionObject.IActionObject actionObj = obj as ActionObject.IActionObject;
            if (actionObj != null)
            {
                return actionObj.Implementation as ICFCImplementationObject;
            }
            throw new ArgumentException("Wrong type.");
        }
    }

    /// <summary>
    /// Method counterpart of the POU provider, keyed on IPOUMethodObject; same null and exception
    /// behavior.
    /// </summary>
    internal class CFCMethodImplementationObjectProvider : ICFCImplementationObjectProvider
    {
        public ICFCImplementationObject GetCFCImplementationObject(IObject obj)
        {
            MethodObject.IPOUMethodObject POUObj = obj as MethodObject.IPOUMethodObject;
            if (POUObj != null)
            {
                return POUObj.Implementation as ICFCImplementationObject;
            }
            throw new ArgumentException("Wrong type.");
        }
    }

    /// <summary>
    /// Property accessor counterpart of the POU provider. It also serves the property accessor
    /// editor factories and their diff factory.
    /// </summary>
    internal class CFCPropertyAccessorImplementationObjectProvider : ICFCImplementationObjectProvider
    {
        public ICFCImplementationObject GetCFCImplementationObject(IObject obj)
        {
            PropertyObject.IPropertyAccessorObject propAccObj = obj as PropertyObject.IPropertyAccessorObject;
            if (propAccObj != null)
            {
                return propAccObj.Implementation as ICFCImplementationObject;
            }
            throw new ArgumentException("Wrong type.");
        }
    }

    /// <summary>
    /// Transition counterpart of the POU provider. It also serves the transition editor factories
    /// and their diff factory.
    /// </summary>
    internal class CFCTransitionImplementationObjectProvider : ICFCImplementationObjectProvider
    {
        public ICFCImplementationObject GetCFCImplementationObject(IObject obj)
        {
            TransitionObject.ITransitionObject trsObj = obj as TransitionObject.ITransitionObject;
            if (trsObj != null)
            {
                return trsObj.Implementation as ICFCImplementationObject;
            }
            throw new ArgumentException("Wrong type.");
        }
    }
    #endregion

    #region project compare editor factories

    /// <summary>
    /// Diff viewer factory for POUs whose embedded parts are a declaration and a CFC
    /// implementation.
    /// </summary>
    [TypeGuid("{1BEF20B9-AA7B-4962-A229-A6C821B0EA86}")]
    public class CFCPOUEmbeddedDiffViewFactory : ProjectCompare.IEmbeddedDiffViewerFactory
    {
        private static readonly ICFCImplementationObjectProvider CFC_OBJECT_PROVIDER = new CFCPOUImplementationObjectProvider();

        /// <summary>
        /// Requires exactly two embedded types in fixed order: declaration at index 0, CFC
        /// implementation at index 1. For example, an IPOUObject type with embedded {declaration
        /// type, CFC type} is accepted. The same pair swapped is rejected, as is a single type or a
        /// null array. The null check comes before Length, so a null array never throws.
        /// </summary>
        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            return typeof(POUObject.IPOUObject).IsAssignableFrom(objectType) &&
                embeddedObjectTypes != null &&
                embeddedObjectTypes.Length == 2 &&
                typeof(VarDeclObject.IVarDeclObject).IsAssignableFrom(embeddedObjectTypes[0]) &&
                typeof(ICFCImplementationObject).IsAssignableFrom(embeddedObjectTypes[1]);
        }

        /// <summary>
        /// Builds a two-level viewer: a host POU diff viewer that receives a CFC diff viewer for
        /// the implementation part. Both get identical project handles, GUIDs, ignore flags and
        /// labels.
        /// </summary>
        public ProjectCompare.IEmbeddedDiffViewer Create(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel)
        {
            POUEditor.IPOUEmbeddedDiffViewer leftDiffViewer = (POUEditor.IPOUEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_POUEMBEDDEDDIFFVIEWER);
            Debug.Assert(!(leftDiffViewer == null));

            ICFCEmbeddedDiffViewer rightDiffViewer = (ICFCEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_CFC_EMBEDDEDDIFFVIEWER);
            Debug.Assert(!(rightDiffViewer == null));

            // The CFC viewer is initialized first, with the POU provider as its extra argument, so
            // it is already set up when passed to the host below.
            rightDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, CFC_OBJECT_PROVIDER);

            // The host takes the initialized CFC viewer as its last argument; only the host is
            // returned, so callers reach the CFC viewer through it.
            leftDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, rightDiffViewer);

            return leftDiffViewer;
        }

    }

    /// <summary>
    /// Diff viewer factory for actions, which carry only the CFC implementation and no declaration
    /// part.
    /// </summary>
    [TypeGuid("{6DA9061E-CB80-4D2B-8709-A2543474938A}")]
    public class CFCActionEmbeddedDiffViewFactory : ProjectCompare.IEmbeddedDiffViewerFactory
    {
        private static readonly ICFCImplementationObjectProvider CFC_OBJECT_PROVIDER = new CFCActionImplementationObjectProvider();

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            // Exactly one embedded type, the CFC implementation; an array that also contains a
            // declaration type fails the Length check.
            return typeof(ActionObject.IActionObject).IsAssignableFrom(objectType) &&
                embeddedObjectTypes != null &&
                embeddedObjectTypes.Length == 1 &&
                typeof(ICFCImplementationObject).IsAssignableFrom(embeddedObjectTypes[0]);
        }

        public ProjectCompare.IEmbeddedDiffViewer Create(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel)
        {
            ActionEditor.IActionEmbeddedDiffViewer leftDiffViewer = (ActionEditor.IActionEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_ACTIONEMBEDDEDDIFFVIEWER);
            Debug.Assert(!(leftDiffViewer == null));

            ICFCEmbeddedDiffViewer rightDiffViewer = (ICFCEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_CFC_EMBEDDEDDIFFVIEWER);
            Debug.Assert(!(rightDiffViewer == null));

            // Same order as for POUs: the CFC viewer is initialized with the action provider
            // before the host action viewer receives it.
            rightDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, CFC_OBJECT_PROVIDER);

            leftDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, rightDiffViewer);

            return leftDiffViewer;
        }
    }

    /// <summary>
    /// Diff viewer factory for methods; it accepts the same two-part layout as POUs but with a
    /// method object.
    /// </summary>
    [TypeGuid("{8FAD9360-DF04-450A-83DA-5A563F0E0226}")]
    public class CFCMethodEmbeddedDiffViewFactory : ProjectCompare.IEmbeddedDiffViewerFactory
    {
        private static readonly ICFCImplementationObjectProvider CFC_OBJECT_PROVIDER = new CFCMethodImplementationObjectProvider();

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            // Declaration at index 0 and CFC implementation at index 1, exactly two entries; a
            // null array is rejected before Length is read.
            return typeof(MethodObject.IPOUMethodObject).IsAssignableFrom(objectType) &&
                embeddedObjectTypes != null &&
                embeddedObjectTypes.Length == 2 &&
                typeof(VarDeclObject.IVarDeclObject).IsAssignableFrom(embeddedObjectTypes[0]) &&
                typeof(ICFCImplementationObject).IsAssignableFrom(embeddedObjectTypes[1]);
        }

        public ProjectCompare.IEmbeddedDiffViewer Create(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel)
        {
            MethodEditor.IMethodEmbeddedDiffViewer leftDiffViewer = (MethodEditor.IMethodEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_METHODEMBEDDEDDIFFVIEWER);
            Debug.Assert(!(leftDiffViewer == null));

            ICFCEmbeddedDiffViewer rightDiffViewer = (ICFCEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_CFC_EMBEDDEDDIFFVIEWER);
            Debug.Assert(!(rightDiffViewer == null));

            // The CFC viewer is initialized with the method provider before the host method viewer
            // receives it.
            rightDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, CFC_OBJECT_PROVIDER);

            leftDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, rightDiffViewer);

            return leftDiffViewer;
        }
    }

    /// <summary>
    /// Diff viewer factory for property accessors; the two-part layout agrees with
    /// RequiredDeclarationPart being true for their editor factory.
    /// </summary>
    [TypeGuid("{00A2CC29-714C-430A-83E8-435480CB818F}")]
    public class CFCPropertyAccessorEmbeddedDiffViewFactory : ProjectCompare.IEmbeddedDiffViewerFactory
    {
        private static readonly ICFCImplementationObjectProvider CFC_OBJECT_PROVIDER = new CFCPropertyAccessorImplementationObjectProvider();

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            // Declaration at index 0 and CFC implementation at index 1, exactly two entries.
            return typeof(PropertyObject.IPropertyAccessorObject).IsAssignableFrom(objectType) &&
                embeddedObjectTypes != null &&
                embeddedObjectTypes.Length == 2 &&
                typeof(VarDeclObject.IVarDeclObject).IsAssignableFrom(embeddedObjectTypes[0]) &&
                typeof(ICFCImplementationObject).IsAssignableFrom(embeddedObjectTypes[1]);
        }

        public ProjectCompare.IEmbeddedDiffViewer Create(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel)
        {
            PropertyEditor.IPropertyAccessorEmbeddedDiffViewer leftDiffViewer = (PropertyEditor.IPropertyAccessorEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_PROPERTYACCESSOREMBEDDEDDIFFVIEWER);
            Debug.Assert(!(leftDiffViewer == null));

            ICFCEmbeddedDiffViewer rightDiffViewer = (ICFCEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_CFC_EMBEDDEDDIFFVIEWER);
            Debug.Assert(!(rightDiffViewer == null));

            // The CFC viewer is initialized with the property accessor provider before the host
            // property accessor viewer receives it.
            rightDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, CFC_OBJECT_PROVIDER);

            leftDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, rightDiffViewer);

            return leftDiffViewer;
        }
    }

    /// <summary>
    /// Diff viewer factory for transitions, using the transition provider and the transition host
    /// viewer.
    /// </summary>
    [TypeGuid("{40532C7A-922D-4EC9-B58F-1FB2FF7AFC2E}")]
    public class CFCTransitionEmbeddedDiffViewFactory : ProjectCompare.IEmbeddedDiffViewerFactory
    {
        private static readonly ICFCImplementationObjectProvider CFC_OBJECT_PROVIDER = new CFCTransitionImplementationObjectProvider();

        /// <summary>
        /// Transitions are compared with one embedded type, the graphical implementation. This
        /// matches the transition editor factory, which reports that no declaration part is
        /// required.
        /// </summary>
        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
        {
            return typeof(TransitionObject.ITransitionObject).IsAssignableFrom(objectType) &&
                embeddedObjectTypes != null &&
                embeddedObjectTypes.Length == 1 &&
                typeof(ICFCImplementationObject).IsAssignableFrom(embeddedObjectTypes[0]);
        }

        public ProjectCompare.IEmbeddedDiffViewer Create(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel)
        {
            TransitionEditor.ITransitionEmbeddedDiffViewer leftDiffViewer = (TransitionEditor.ITransitionEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_TRANSITIONEMBEDDEDDIFFVIEWER);
            Debug.Assert(!(leftDiffViewer == null));

            ICFCEmbeddedDiffViewer rightDiffViewer = (ICFCEmbeddedDiffViewer)ComponentManager.Singleton.CreateInstance(Common.GUID_CFC_EMBEDDEDDIFFVIEWER);
            Debug.Assert(!(rightDiffViewer == null));

            // The CFC viewer is initialized with the transition provider before the host
            // transition viewer receives it.
            rightDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, CFC_OBJECT_PROVIDER);

            leftDiffViewer.Initialize(nLeftProjectHandle, leftObjectGuid, nRightProjectHandle, rightObjectGuid, bIgnoreWhitespace, bIgnoreComments, bIgnoreProperties, stLeftLabel, stRightLabel, rightDiffViewer);

            return leftDiffViewer;
        }
    }

    #endregion

    #region Static factory

    /// <summary>
    /// Static helpers that wrap an already-built implementation editor view in the host editor that
    /// fits the kind of object being edited, and bind that host to the object.
    /// </summary>
    public static class ParentEditorFactory
    {
        /// <summary>
        /// Dispatches on the provider's runtime type, which must be one of the five object-specific
        /// provider classes. Any other provider returns null, including
        /// CFCProjectCompareImplementationObjectProvider, and so does a null provider in release
        /// builds, since is tests false on null. The five provider classes are unrelated to one
        /// another, so the order of the checks does not change the result.
        /// </summary>
        public static IEditor Create(IEditorView implementationEditor, int nProjectHandle, Guid objGuid, ICFCImplementationObjectProvider implObjProvider)
        {
            Debug.Assert(implementationEditor != null);
            Debug.Assert(!(implObjProvider == null));
            if (implObjProvider is CFCActionImplementationObjectProvider)
            {
                return CreateActionEditor(implementationEditor, nProjectHandle, objGuid);
            }
            if (implObjProvider is CFCPOUImplementationObjectProvider)
            {
                return CreatePOUEditor(implementationEditor, nProjectHandle, objGuid);
            }
            if (implObjProvider is CFCMethodImplementationObjectProvider)
            {
                return CreateMethodEditor(implementationEditor, nProjectHandle, objGuid);
            }
            if (implObjProvider is CFCTransitionImplementationObjectProvider)
            {
                return CreateTransitionEditor(implementationEditor, nProjectHandle, objGuid);
            }
            if (implObjProvider is CFCPropertyAccessorImplementationObjectProvider)
            {
                return CreatePropertyAccessorEditor(implementationEditor, nProjectHandle, objGuid);
            }
            return null;
        }    

        /// <summary>
        /// Creates the host POU editor and looks up the object's stub. It initializes the host with
        /// the implementation editor and only then sets the object. SetObject receives the stub's
        /// handle and GUID rather than the parameters themselves.
        /// </summary>
        public static POUEditor.IPOUEditor CreatePOUEditor(IEditorView implementationEditor, int nProjectHandle, Guid objGuid)
        {
            POUEditor.IPOUEditor editor = (POUEditor.IPOUEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_POUEDITOR);
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objGuid);
            // The assertion exists only in debug builds; in release builds a missing stub surfaces
            // as a NullReferenceException when SetObject reads its properties.
            Debug.Assert(stub != null);
            editor.Initialize(implementationEditor);
            ((IEditor)editor).SetObject(stub.ProjectHandle, stub.ObjectGuid);
            return editor;
        }

        /// <summary>
        /// Same sequence as CreatePOUEditor, but with the method editor component.
        /// </summary>
        public static MethodEditor.IMethodEditor CreateMethodEditor(IEditorView implementationEditor, int nProjectHandle, Guid objGuid)
        {
            MethodEditor.IMethodEditor editor = (MethodEditor.IMethodEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_METHODEDITOR);
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objGuid);
            Debug.Assert(stub != null);
            editor.Initialize(implementationEditor);
            ((IEditor)editor).SetObject(stub.ProjectHandle, stub.ObjectGuid);
            return editor;
        }

        /// <summary>
        /// Same sequence as CreatePOUEditor, but with the action editor component.
        /// </summary>
        public static ActionEditor.IActionEditor CreateActionEditor(IEditorView implementationEditor, int nProjectHandle, Guid objGuid)
        {
            ActionEditor.IActionEditor editor = (ActionEditor.IActionEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_ACTIONEDITOR);
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objGuid);
            Debug.Assert(stub != null);
            editor.Initialize(implementationEditor);
            ((IEditor)editor).SetObject(stub.ProjectHandle, stub.ObjectGuid);
            return editor;
        }

        /// <summary>
        /// Same sequence as CreatePOUEditor, but with the transition editor component; the
        /// transition editor factory above creates the same component through its own Create path.
        /// </summary>
        public static TransitionEditor.ITransitionEditor CreateTransitionEditor(IEditorView implementationEditor, int nProjectHandle, Guid objGuid)
        {
            TransitionEditor.ITransitionEditor editor = (TransitionEditor.ITransitionEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_TRANSITIONEDITOR);
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objGuid);
            Debug.Assert(stub != null);
            editor.Initialize(implementationEditor);
            ((IEditor)editor).SetObject(stub.ProjectHandle, stub.ObjectGuid);
            return editor;
        }

        /// <summary>
        /// Same sequence as CreatePOUEditor, but with the property accessor editor component.
        /// </summary>
        public static PropertyEditor.IPropertyAccessorEditor CreatePropertyAccessorEditor(IEditorView implementationEditor, int nProjectHandle, Guid objGuid)
        {
            PropertyEditor.IPropertyAccessorEditor editor = (PropertyEditor.IPropertyAccessorEditor)ComponentManager.Singleton.CreateInstance(Common.GUID_PROPERTYACCESSOREDITOR);
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objGuid);
            Debug.Assert(stub != null);
            editor.Initialize(implementationEditor);
            ((IEditor)editor).SetObject(stub.ProjectHandle, stub.ObjectGuid);
            return editor;
        }
    }

    #endregion
}
