/*
 * Supports auto-declare in several ways. Three small value types stand for an existing target
 * object, a request to create one, or no choice. OldDeclarationState snapshots an AutoDeclare so
 * that later edits can be found by comparison, and VarDeclaration exposes a live AutoDeclare
 * through IVarDeclaration. Common walks parent links in the object manager to find the enclosing
 * application, PLC logic or POU, then asks the precompile context which identifiers in a source
 * text are undeclared. The dialog services show the array-type and init-value dialogs, and the
 * smart-tag provider reads the token under the caret from the editor control through reflection.
 * The resulting tag builds batch arguments for AutoDeclareCommand and executes it only if the
 * command is visible and enabled.
 */
using System;
using System.Diagnostics;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.VarDeclObject;
using System.Windows.Forms;
using PELTELOR.ElreVia.MethodObject;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.Core.Pou;
using PELTELOR.ElreVia.PropertyObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.PlcLogicObject;
using PELTELOR.ElreVia.AutoDeclare;
using PELTELOR.ElreVia.ObjectCommands;
using PELTELOR.ElreVia.ActionObject;
using PELTELOR.ElreVia.TransitionObject;
using PELTELOR.ElreVia.Core.Commands;
using System.Reflection;
using PELTELOR.ElreVia.Controls.AdvancedTypeDialog;
using System.Drawing;

namespace PELTELOR.ElreVia.AutoDeclare
{
    #region Internal classes
    /// <summary>
    /// Identifies an already existing object chosen as the auto-declare target. Identity rests on
    /// the GUID alone, so two instances with different names but the same GUID compare equal and
    /// hash alike.
    /// </summary>
    public class ExistingAutoDeclareObject : IAutoDeclareObject
    {
        public ExistingAutoDeclareObject(Guid objectGuid, string stName)
        {
            _objectGuid = objectGuid;
            Name = stName;
        }

        #region IAutoDeclareObject
        public Guid ObjectGuid
        {
            get { return _objectGuid; }
            // Changing the GUID changes the results of Equals and GetHashCode, so an instance must
            // not be mutated while it is held in a hash-based collection.
            set { _objectGuid = value; }
        }

        public string Name
        {
            get;
            set;
        }
        #endregion // IAutoDeclareObject

        #region object overrides
        public override string ToString()
        {
            // The name is the display text wherever the object is shown through ToString.
            return Name;
        }

        public override bool Equals(object obj)
        {
            if (obj is ExistingAutoDeclareObject)
            {
                // Only another ExistingAutoDeclareObject can match, so an existing object with
                // Guid.Empty still differs from the Create and Empty markers, whose own Equals
                // tests the type.
                return _objectGuid == ((ExistingAutoDeclareObject)obj)._objectGuid;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return _objectGuid.GetHashCode();
        }
        #endregion // object overrides

        #region fields
        private Guid _objectGuid;
        #endregion // fields
    } // ExistingAutoDeclareObject

    /// <summary>
    /// Marker choice meaning a new object should be created. The private constructor leaves
    /// Singleton as its only instance, and Name and ObjectGuid ignore writes and always read as
    /// empty.
    /// </summary>
    public class CreateAutoDeclareObject : IAutoDeclareObject
    {
        private CreateAutoDeclareObject()
        {
        }

        #region IAutoDeclareObject
        public string Name
        {
            get { return string.Empty; }
            set { }
        }

        public Guid ObjectGuid
        {
            get { return Guid.Empty; }
            set { }
        }
        #endregion // IAutoDeclareObject

        #region object overrides
        public override string ToString()
        {
            // Shows the localized create-object text instead of the empty name, which is what
            // tells it apart from EmptyAutoDeclareObject on screen.
            return Strings.CreateObject;
        }

        public override bool Equals(object obj)
        {
            // Equality is by type, and the hash taken from the type object matches that, so any
            // instance equals the singleton.
            return obj is CreateAutoDeclareObject;
        }

        public override int GetHashCode()
        {
            return typeof(CreateAutoDeclareObject).GetHashCode();
        }
        #endregion // object overrides

        public static readonly CreateAutoDeclareObject Singleton = new CreateAutoDeclareObject();
    } // CreateAutoDeclareObject

    /// <summary>
    /// Marker for no selection. Like CreateAutoDeclareObject it has one instance, read-only empty
    /// values and type-based equality, but it renders as an empty string.
    /// </summary>
    public class EmptyAutoDeclareObject : IAutoDeclareObject
    {
        private EmptyAutoDeclareObject()
        {
        }

        #region IAutoDeclareObject
        public string Name
        {
            get { return string.Empty; }
            set { }
        }

        public Guid ObjectGuid
        {
            get { return Guid.Empty; }
            set { }
        }
        #endregion // IAutoDeclareObject

        #region object overrides
        public override string ToString()
        {
            return string.Empty;
        }

        public override bool Equals(object obj)
        {
            return obj is EmptyAutoDeclareObject;
        }

        public override int GetHashCode()
        {
            return typeof(EmptyAutoDeclareObject).GetHashCode();
        }
        #endregion // object overrides

        public static readonly EmptyAutoDeclareObject Singleton = new EmptyAutoDeclareObject();
    } // EmptyAutoDeclareObject

    /// <summary>
    /// Represents the state of an auto declared variable prior to showing & handling dialogs. Everything that doesn't match
    /// the values here means that the user wants to adapt the auto declared variable. This is only known internally within
    /// AutoDeclare.
    /// </summary>
    internal class OldDeclarationState
    {
        /// <summary>
        /// Copies each value of the AutoDeclare at construction but keeps a reference to the
        /// AutoDeclare itself, so the Has properties compare the snapshot against whatever it holds
        /// at the time they are read.
        /// </summary>
        public OldDeclarationState(AutoDeclare autoDeclare)
        {
            _newState = autoDeclare;
            // Null strings are stored as empty, and the comparisons below normalize the current
            // values the same way. A comment that goes from null to an empty string is therefore
            // not reported as a change.
            _comment = autoDeclare.Comment ?? string.Empty;
            _address = autoDeclare.Address ?? string.Empty;
            _flags = autoDeclare.Flags;
            Name = autoDeclare.Name ?? string.Empty;
            _initValue = autoDeclare.InitValue ?? string.Empty;
            Scope = autoDeclare.Scope;
            _type = autoDeclare.Type ?? string.Empty;
        }

        internal bool HasDifferentScope => Scope != _newState.Scope;

        /// <summary>
        /// True if the comment, address, flags, init value or type differs; name and scope are
        /// reported separately by their own properties.
        /// </summary>
        internal bool HasDifferentProperties => _comment != (_newState.Comment ?? string.Empty)
            || _address != (_newState.Address ?? string.Empty)
                  || _flags != _newState.Flags
                        || _initValue != (_newState.InitValue ?? string.Empty)
                              || _type != (_newState.Type ?? string.Empty);
        internal bool HasDifferentName => Name != _newState.Name;

        internal readonly string Name;
        internal VarDeclarationScope Scope { get; }
        /// <summary>
        /// The live declaration being edited, not a copy; the private fields below are the only
        /// record of the earlier values.
        /// </summary>
        private AutoDeclare _newState;
        private string _comment;
        private string _address;
        private string _type;
        private string _initValue;
        private VarDeclarationFlags _flags;
    }


    /// <summary>
    /// Read-only view over an AutoDeclare. Each property reads through at call time, so later
    /// changes to the AutoDeclare show here without copying.
    /// </summary>
    internal class VarDeclaration : IVarDeclaration
    {
        public VarDeclaration(AutoDeclare autoDeclare)
        {
            // Rejected up front because every property dereferences the wrapped instance.
            if (autoDeclare == null)
            {
                throw new ArgumentNullException(nameof(autoDeclare));
            }
            _autoDeclare = autoDeclare;
        }
        
        #region IVarDeclaration Members

        public string Comment
        {
            get { return _autoDeclare.Comment; }
        }

        public string Address
        {
            get { return _autoDeclare.Address; }
        }

        public VarDeclarationFlags Flags
        {
            get { return _autoDeclare.Flags; }
        }

        public string Name
        {
            get { return _autoDeclare.Name; }
        }

        public string InitValue
        {
            get { return _autoDeclare.InitValue; }
        }

        public VarDeclarationScope Scope
        {
            get { return _autoDeclare.Scope; }
        }

        public string Type
        {
            get { return _autoDeclare.Type; }
        }
        #endregion

        readonly AutoDeclare _autoDeclare;
    }

    /// <summary>
    /// Message-only exception type that lets catch clauses single out auto-declare errors among
    /// other ApplicationException types.
    /// </summary>
    internal class AutoDeclareException : ApplicationException
    {
        public AutoDeclareException(string stMessage)
            : base(stMessage)
        {
        }
    }

    /// <summary>
    /// Some static methods used in several classes in AutoDeclare.
    /// </summary>
    internal abstract class Common
    {
        /// <summary>
        /// Given an IMetaObjectStub this returns the first ancestor (via ParentObjectGuid) that is a PlcLogic object or empty guid.
        /// </summary>
        public static Guid GetAncestorPlcLogicGuid(IMetaObjectStub metaObject)
        {
            // The walk starts at the parent, so an object that is itself PLC logic is not
            // returned. It stops at the root, whose parent GUID is empty, and then yields
            // Guid.Empty.
            while (metaObject.ParentObjectGuid != Guid.Empty)
            {
                metaObject = APEnvironment.ObjectMgr.GetMetaObjectStub(metaObject.ProjectHandle, metaObject.ParentObjectGuid);

                // Need to check the interface and cannot use the _guidPlcLogic flag as IApplicationObject derives from IPlcLogicObject
                // meaning that when requesting the correct application we get the PlcLogic container instead.
                if ((typeof(IPlcLogicObject)).IsAssignableFrom(metaObject.ObjectType))
                {
                    return metaObject.ObjectGuid;
                }
            }
            return Guid.Empty;
        }


        /// <summary>
        /// Same parent walk as GetAncestorPlcLogicGuid, but it stops at the first application,
        /// passing over any plain PLC logic container on the way; returns Guid.Empty if none is
        /// found.
        /// </summary>
        public static Guid GetAncestorApplicationGuid(IMetaObjectStub metaObject)
        {
            while (metaObject.ParentObjectGuid != Guid.Empty)
            {
                metaObject = APEnvironment.ObjectMgr.GetMetaObjectStub(metaObject.ProjectHandle, metaObject.ParentObjectGuid);

                // Need to check the interface and cannot use the _guidPlcLogic flag as IApplicationObject derives from IPlcLogicObject
                // meaning that when requesting the correct application we get the PlcLogic container instead.
                if ((typeof(IApplicationObject)).IsAssignableFrom(metaObject.ObjectType))
                {
                    return metaObject.ObjectGuid;
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Returns the name of the nearest POU above the object, skipping any non-POU objects in
        /// between, or an empty string at the root.
        /// </summary>
        public static string GetAncestorPOUName(IMetaObjectStub metaObject)
        {
            while (metaObject.ParentObjectGuid != Guid.Empty)
            {
                metaObject = APEnvironment.ObjectMgr.GetMetaObjectStub(metaObject.ProjectHandle, metaObject.ParentObjectGuid);

                if ((typeof(IPOUObject)).IsAssignableFrom(metaObject.ObjectType))
                {
                    return metaObject.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Determines whether a type is an enumeration or not.
        /// </summary>
        /// <param name="pcc"></param>
        /// <param name="type"> The type to check.</param>
        /// <returns>True if the type is an enumeration.</returns>
        public static bool IsEnumeration(IPreCompileContext pcc, IType type)
        {
            if (pcc == null || type == null)
            {
                return false;
            }

            if (type.Class == TypeClass.TYPE_ENUM)
            {
                return true;
            }

            // In some places we have an alias instead of an enum as the type -> have to check the underlying type.
            if (type.Class == TypeClass.TYPE_ALIAS)
            {
                // An alias is resolved by looking up its signature by name. Only a single non-null
                // match is used; zero or several matches fall through to false.
                ISignature[] aSignatures = pcc.FindSignature(type.ToString());
                if (aSignatures != null && aSignatures.Length == 1 && aSignatures[0] != null)
                {
                    return aSignatures[0].GetFlag(SignatureFlag.SIG_FLAGS_ENUM);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the enumerators of an enum type or enum alias. It yields null when the context
        /// or type is missing, when the type is not an enumeration, or when the lookup reports
        /// failure.
        /// </summary>
        public static IIdentifierInfo[] GetEnumerationItems(IPreCompileContext pcc, Guid guidSignature, IType type)
        {
            if (pcc == null || type == null)
            {
                return null;
            }
            if (!IsEnumeration(pcc, type))
            {
                return null;
            }
            //get values in enum
            bool bFailed = true;
            // Enumerators are searched in the scope of guidSignature by the type's text; the call
            // itself sets bFailed.
            IIdentifierInfo[] aSubTypes = pcc.FindSubelements(guidSignature, type.ToString(), FindSubelementsFlags.Enumerator, out bFailed);
            if (bFailed)
            {
                return null;
            }
            return aSubTypes;
        }


        /// <summary>
        /// Finds the application or PLC logic, the POU and the action under which objectGuid's text
        /// compiles, then parses stContent for unknown identifiers. Null means the context could
        /// not be established. The provider and the precompile context are handed back to the
        /// caller; pcc stays null on every return before it is obtained.
        /// </summary>
        public static IDeclarationInfo[] GetDeclarationInfos(int nProjectHandle, Guid objectGuid, string stContent, out IAutoDeclareInformationProvider provider, out IPreCompileContext pcc, out string stPOU, out string stAction)
        {
            Guid guidPlcLogic = Guid.Empty;

            stAction = string.Empty;
            stPOU = string.Empty;

            IMetaObjectStub objectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            provider = null;
            pcc = null;

            ///////////////////////////////////////////////////////////////////////////////////
            // If it's one of the IAutoDeclareInformationProvider objects we should use that
            if (typeof(IAutoDeclareInformationProvider).IsAssignableFrom(objectStub.ObjectType))
            {
                // OBJECT IS OPENED FOR READ
                provider = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid).Object as IAutoDeclareInformationProvider;

                IAutoDeclareContext context = provider.GetAutoDeclareContext();
                // The provider must supply a non-empty application GUID and POU name; a missing
                // action name is allowed and becomes an empty string.
                if (context == null || context.ApplicationGuid == Guid.Empty || context.PouName == null || context.PouName == string.Empty)
                {
                    // Not enough information, so we fail!
                    return null;
                }
                guidPlcLogic = context.ApplicationGuid;
                stPOU = context.PouName;
                if (context.ActionName == null)
                {
                    stAction = string.Empty;
                }
                else
                {
                    stAction = context.ActionName;
                }
            }
            else
            {

                // An enclosing application is preferred; the nearest PLC logic container is used
                // only when no application is found above the object.
                guidPlcLogic = GetAncestorApplicationGuid(objectStub);
                if (guidPlcLogic == Guid.Empty)
                {
                    guidPlcLogic = GetAncestorPlcLogicGuid(objectStub);
                }

                if (typeof(IPOUMethodObject).IsAssignableFrom(objectStub.ObjectType) ||
                    typeof(IActionObject).IsAssignableFrom(objectStub.ObjectType) ||
                    typeof(ITransitionObject).IsAssignableFrom(objectStub.ObjectType))
                {
                    // AutoDeclare is called from either a Method, an Action or a Transition in the POU
                    // Only used for Action and Transition AutoDeclare but it doesn't hurt
                    stAction = objectStub.Name;
                    // For methods, actions and transitions, the object's own name is the action
                    // and the POU is found by walking parents, so folders between the object and
                    // its POU do not matter.
                    stPOU = GetAncestorPOUName(objectStub);
                }
                else if (typeof(IPropertyAccessorObject).IsAssignableFrom(objectStub.ObjectType))
                {
                    // OBJECT IS OPENED FOR READ
                    IPropertyAccessorObject property = (IPropertyAccessorObject)APEnvironment.ObjectMgr.GetObjectToRead(objectStub.ProjectHandle, objectStub.ObjectGuid).Object;
                    IMetaObjectStub propertyStub = APEnvironment.ObjectMgr.GetMetaObjectStub(objectStub.ProjectHandle, objectStub.ParentObjectGuid);
                    // Property accessors get a synthetic action name made of two underscores, get
                    // or set, and the property name. For example, a get accessor under property
                    // Speed gives __getSpeed. The property is the accessor's direct parent, while
                    // the POU is found further up.
                    stAction = string.Format("__{0}{1}", property.IsGetAccessor ? "get" : "set", propertyStub.Name);
                    stPOU = GetAncestorPOUName(objectStub);
                }
                else
                {
                    stAction = string.Empty;
                    // Any other object is treated as the POU itself, with no action.
                    stPOU = objectStub.Name;
                }
            }

            // The precompile context is looked up for the chosen application or PLC logic GUID.
            // When none exists, the method returns null without parsing.
            pcc = ((ILanguageModelManager21)APEnvironment.LanguageModelMgr).GetPrecompileContext(guidPlcLogic);
            if (pcc == null)
            {
                return null;
            }
            return pcc.ParseForUnknownIdentifiers(stContent, stPOU, stAction);
        }

    }


    /// <summary>
    /// Keeps one combined position value and splits it with PositionHelper on every read of
    /// Position or PositionOffset.
    /// </summary>
    internal class MySourcePosition : ISourcePosition
    {
        public MySourcePosition(int nProjectHandle, Guid objectGuid, long nPosition, short nLength)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            PositionCombination = nPosition;
            Length = nLength;
        }

        #region ISourcePosition Members

        public short Length { get; }

        /// <summary>
        /// Yields only the line part of the combination; PositionCombination keeps the raw value
        /// for callers that need both parts.
        /// </summary>
        public long Position
        {
            get
            {
                PositionHelper.SplitPosition(PositionCombination, out var line, out var offset);
                return line;
            }
        }

        public Guid ObjectGuid { get; }

        public short PositionOffset
        {
            get
            {
                PositionHelper.SplitPosition(PositionCombination, out var line, out var offset);
                return offset;
            }
        }

        public long PositionCombination { get; }

        public int ProjectHandle { get; }
        #endregion
    }

    #endregion Internal Classes


    [TypeGuid("{97E98211-CB1D-4607-9030-DF4499C7FB6B}")]
    public class ArrayTypeDialogService : IArrayTypeDialogService
    {
        /// <summary>
        /// Opens the array type dialog for stType in the primary project, with no specific object.
        /// It returns the edited type on OK and null for any other result, so a cancel can be told
        /// apart from an empty result.
        /// </summary>
        public string Invoke(IWin32Window owner, string stType)
        {
            ArrayTypeDialog dialog = new ArrayTypeDialog();
            dialog.Initialize(stType, APEnvironment.Engine.Projects.PrimaryProject.Handle, Guid.Empty);
            if (dialog.ShowDialog(owner) == DialogResult.OK)
            {
                return dialog.Result;
            }
            return null;
        }
    }

    [TypeGuid("{B099B507-CD99-4274-BB21-10BFDDF19A05}")]
    public class InitValueDialogService : IInitValueDialogService
    {
        #region IInitValueDialogService Members

        /// <summary>
        /// Follows the ArrayTypeDialogService pattern, with the dialog scoped by invokedBy; null
        /// signals that the user did not confirm.
        /// </summary>
        public string Invoke(IWin32Window owner, string stVariable, string stType, string stInitValue, IMetaObjectStub invokedBy)
        {
            InitValueDialog dialog = new InitValueDialog();
            dialog.Initialize(stVariable, stType, stInitValue, invokedBy);
            if (dialog.ShowDialog(owner) == DialogResult.OK)
            {
                return dialog.GetInitValue();
            }
            return null;
        }

        #endregion

    }


    [TypeGuid("{F05E594C-121E-47EF-B770-E30C0D6F8A5E}")]
    public class AutoDeclareSmartTagProvider : ISmartTagsProvider
    {
        /// <summary>
        /// The auto-declare tag when the caret is in an identifier, or just behind one, that the
        /// auto-declare command can declare; else none.
        /// </summary>
        public ISmartTag[] GetSmartTags(ISmartTagContext context, Control control, int nCaretOffset)
        {
            byte tokenId;
            int nOffset, nLength;
            SmartTagPosition position = SmartTagPosition.Inside;
            // The token at the caret is read first. If it is not an identifier and the caret is
            // not at offset 0, the token just before the caret is read, and a successful read
            // places the tag at the Tail. For example, with the caret right after the last letter
            // of a word, the caret token is not an identifier, so the identifier before it gives a
            // Tail tag.
            if (GetControlDataViaReflection(control, nCaretOffset, out tokenId, out nOffset, out nLength) && tokenId != IDENTIFIER && nCaretOffset > 0
                && GetControlDataViaReflection(control, nCaretOffset - 1, out tokenId, out nOffset, out nLength))
                position = SmartTagPosition.Tail;
            AutoDeclareCommand command = APEnvironment.Engine.CommandManager.GetCommand(AutoDeclareCommand.TypeGuid) as AutoDeclareCommand;
            // Tail positions ask for arguments that consider the word before the caret. A missing
            // command or null arguments suppress the tag.
            string[] arguments = position == SmartTagPosition.Tail ? command?.ConsiderAfterWordBatchArguments() : command?.CreateBatchArguments();
            // tokenId comes from the last read attempted, and a failed read resets it to zero. A
            // Tail tag therefore needs the preceding token to be an identifier.
            if (tokenId != IDENTIFIER || arguments == null)
                return new ISmartTag[0];
            return new ISmartTag[] { new AutoDeclareSmartTag(context, position, nOffset, nLength) };
        }

        /// <summary>
        /// Returns true if the control is an SmartTagsAware and if the method was found using reflection.
        /// </summary>
        private bool GetControlDataViaReflection(Control control, int caretPos, out byte TokenId, out int TokenOffset, out int TokenLength)
        {
            TokenId = 0;
            TokenOffset = -1;
            TokenLength = -1;

            // Looks for a public GetToken(int) on the concrete control type. A control without it
            // makes the method return false, with the out values left at 0, -1 and -1.
            MethodInfo mGetToken = control.GetType().GetMethod("GetToken", new Type[] { typeof(int) });
            if (mGetToken != null && mGetToken.GetParameters().Length == 1)
            {
                object objChunk = mGetToken.Invoke(control, new object[] { caretPos });
                // The chunk is matched by its full type name rather than its type, so no
                // compile-time reference to that type is involved.
                if (objChunk != null && objChunk.GetType().FullName == "_3S.ElreVia.Controls.Controls.Chunk")
                {
                    //get chunk data via reflection
                    PropertyInfo iChunkId = objChunk.GetType().GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (iChunkId != null)
                    {
                        var chunkGet = iChunkId.GetGetMethod(true);
                        // The unboxing casts require Id to be a byte and Offset and Length to be
                        // ints; any other underlying type throws InvalidCastException.
                        TokenId = (byte)chunkGet.Invoke(objChunk, new object[] { });
                    }

                    PropertyInfo iChunkOffset = objChunk.GetType().GetProperty("Offset", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (iChunkOffset != null)
                    {
                        var chunkGet = iChunkOffset.GetGetMethod(true);
                        TokenOffset = (int)chunkGet.Invoke(objChunk, new object[] { });
                    }

                    PropertyInfo iChunkLength = objChunk.GetType().GetProperty("Length", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (iChunkLength != null)
                    {
                        var chunkGet = iChunkLength.GetGetMethod(true);
                        TokenLength = (int)chunkGet.Invoke(objChunk, new object[] { });
                    }

                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Compared with the chunk Id read from the editor's token.
        /// </summary>
        public static readonly byte IDENTIFIER = 22;
        public static readonly byte WHITESPACE = 253;
    }

    /// <summary>
    /// Records where the tag sits and which token span it covers, and runs the auto-declare command
    /// when the user picks it.
    /// </summary>
    public class AutoDeclareSmartTag : ISmartTag
    {
        public AutoDeclareSmartTag(ISmartTagContext context, SmartTagPosition pos, int nOffset, int nLength)
        {
            _context = context;
            Position = pos;
            Offset = nOffset;
            Length = nLength;
        }

        #region ISmartTag Members


        public SmartTagPosition Position { get; }

        public int Offset { get; }

        public int Length { get; }

        /// <summary>
        /// No icon is supplied; the localized label comes from Text.
        /// </summary>
        public Icon Icon
        {
            get
            {
                return null;
            }
        }

        public string Text
        {
            get
            {
                return Strings.AutoDeclareSmartTagName;
            }
        }

        /// <summary>
        /// Prefers the ICommandManager3 route, which checks visibility and enabled state through
        /// the manager, and otherwise calls the command object directly. In both routes a Tail tag
        /// replaces the standard arguments with ones that consider the word before the caret.
        /// </summary>
        public void ExecuteAction()
        {
            string[] aBatchArguments = null;
            ICommandManager3 commandMgr3 = APEnvironment.Engine.CommandManager as ICommandManager3;
            AutoDeclareCommand autoDeclareCmd = APEnvironment.Engine.CommandManager.GetCommand(AutoDeclareCommand.TypeGuid) as AutoDeclareCommand;
            Debug.Assert(autoDeclareCmd != null);
            if (commandMgr3 != null)
            {
                aBatchArguments = commandMgr3.CreateStandardCommandBatchArguments(AutoDeclareCommand.TypeGuid, false);
                if (Position == SmartTagPosition.Tail)
                {
                    aBatchArguments = autoDeclareCmd.ConsiderAfterWordBatchArguments();
                }

                // Runs only with non-null arguments and a visible, enabled command; otherwise the
                // action does nothing and reports nothing.
                if (aBatchArguments != null && commandMgr3.IsCommandVisible(AutoDeclareCommand.TypeGuid, false) && commandMgr3.GetCommandEnabled(AutoDeclareCommand.TypeGuid))
                {
                    commandMgr3.ExecuteCommand(AutoDeclareCommand.TypeGuid, aBatchArguments);
                }
            }
            else
            {
                aBatchArguments = autoDeclareCmd.CreateBatchArguments();
                if (Position == SmartTagPosition.Tail)
                {
                    aBatchArguments = autoDeclareCmd.ConsiderAfterWordBatchArguments();
                }

                if (aBatchArguments != null && autoDeclareCmd.IsVisible(false) && autoDeclareCmd.Enabled)
                {
                    autoDeclareCmd.ExecuteBatch(aBatchArguments);
                }
            }
        }
        #endregion

        ISmartTagContext _context;
    }

}
