using System;
using System.Drawing.Drawing2D;
using PELTELOR.ElreVia.Core.Messages;


namespace PELTELOR.ElreVia.UnitConversionEditor
{
    /// <summary>
    /// Conditional column position
    /// </summary>
    internal abstract class Position
    {
        /// <summary>
        /// The base constant of a condition.
        /// </summary>
        public const Int32 _CondVar1 = 1;

        /// <summary>
        /// The value constant of a condition.
        /// </summary>
        public const Int32 _CondVar2 = 2;

        /// <summary>
        /// The language constant of a dropdown list in a condition.
        /// </summary>
        public const Int32 _CondLanguage = 1;
    }

    /// <summary>
    /// This class cannot be instantiated, because it is abstract with a protected constructor. It
    /// only holds identifiers, which are compared by value, so each must be kept exactly as
    /// written.
    /// </summary>
    internal abstract class Guids
    {
        #region Constructor

        protected Guids(){}

        #endregion
        #region Public Fields
        public static readonly Guid UnitConversionBaseObject = new Guid("{67A80FE1-F960-4052-B2D1-B59286C6FEE8}");
        
        public static readonly Guid SwitchableTypeBaseObject = new Guid("{9DA0AC87-C8DD-4BAE-BE9C-9A21B95EFD8F}");

        public static readonly Guid EditUndo = new Guid("{9ECCAF22-3293-4165-943E-88C2C40B4A58}");
        public static readonly Guid EditRedo = new Guid("{871B29A1-9E9F-47f9-A5CE-D56C40976743}");
        public static readonly Guid EditDelete = new Guid("{C5AAECF0-F55A-4864-871E-4584D1CCC9AF}");
        public static readonly Guid EditCut = new Guid("{586FB001-60CA-4dd1-A2F9-F9319EE13C95}");
        public static readonly Guid EditCopy = new Guid("{E76B8E0B-9247-41e7-93D5-80FE36AF9449}");
        public static readonly Guid EditPaste = new Guid("{73A7678B-2707-44f6-963B-8A4B3C05A331}");
        internal static readonly Guid INTELLISENSE_BUILDER = new Guid("{DA319510-D724-48b0-8081-EEF7095DF53D}");
        internal static readonly Guid INPUT_ASSISTANT_SERVICE = new Guid ("{D2F02EDB-8505-46aa-A9FA-C12B12910F74}");
        internal static readonly Guid SINGLE_LINE_IEC_TEX_EDITOR = new Guid ("{CAA263F7-7301-49c4-8777-36D1300AFBB5}");

        /// <summary>
        /// The guid for the binary archive writer.
        /// </summary>
        public static readonly Guid BinaryArchiveWriter = new Guid("{09F6E846-4A4C-42b7-A18A-FC6B591081D8}");

        /// <summary>
        /// The guid for the binary archive reader.
        /// </summary>
        public static readonly Guid BinaryArchiveReader = new Guid("{FC219EFA-AD09-425e-9F61-DD7D291245D0}");
        internal static readonly Guid VARIABLES = new Guid("{F769CD81-01CE-4a23-B68F-9DA743F87FD5}");

        public static readonly Guid ProjectLanguages = new Guid("{1D6D1215-2BEC-4096-A92B-0BEF27B9B7EB}");
        public static readonly Guid LibraryLanguages = new Guid("{6BD9F8EB-1C91-4fb7-A4B5-26B31E6852AC}");
        
        // Subtype of ProjectCompare's IDiffGenericSourcePositionObject.
        public static readonly Guid UnitConversionSourcePos = new Guid("{9CCBF4BD-6CE7-4329-B758-DE2319B02385}");

        #region Project compare

        /// <summary>
        /// Used by Utilities.Common.CreateGenericDiffView. Changing it makes CreateInstance return
        /// a different component or none.
        /// </summary>
        internal static readonly Guid GenericDiffViewer = new Guid("{4AB31B8F-5888-43B3-AE11-04940ADFB1AA}");

        internal static readonly Guid DiffModificationsTable = new Guid("{4F50D56B-3093-4C7B-840B-5A0F4C5AC66E}");

        internal static readonly Guid GenericDiffService = new Guid("{6F22383A-E8FE-44B3-A74F-658FADF8824D}");
        #endregion
        #endregion
    }

    internal static class Utilities
    {
        /// <summary>
        /// Each factory creates a new instance on every call. A created component that lacks the
        /// interface throws InvalidCastException. A null result passes the cast and is returned as
        /// null.
        /// </summary>
        internal static class Common
        {
            #region Types

            internal static PELTELOR.ElreVia.ProjectCompare.IDiffGenericViewer CreateGenericDiffView()
            {
                return (PELTELOR.ElreVia.ProjectCompare.IDiffGenericViewer)
                    PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(Guids.GenericDiffViewer);
            }

            internal static PELTELOR.ElreVia.ProjectCompare.IDiffGenericModificationsTable CreateDiffModificationsTable()
            {
                return (PELTELOR.ElreVia.ProjectCompare.IDiffGenericModificationsTable)
                    PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(Guids.DiffModificationsTable);
            }

            internal static PELTELOR.ElreVia.ProjectCompare.IDiffGenericComparisonService CreateGenericDiffService()
            {
                return (PELTELOR.ElreVia.ProjectCompare.IDiffGenericComparisonService)
                    PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(Guids.GenericDiffService);
            }
            #endregion
        }

        /// <summary>
        /// The text with nLength characters from nPositionOffset on replaced by stReplacement (a find
        /// and replace or a rename inside one field of a conversion type). iPosition names the field.
        /// </summary>
        internal static string Replace(string stText, int iPosition, short nPositionOffset, int nLength, string stReplacement)
        {
            if (stText == null || nPositionOffset < 0 || nPositionOffset + nLength > stText.Length)
                return stText;
            return stText.Substring(0, nPositionOffset) + stReplacement + stText.Substring(nPositionOffset + nLength);
        }

        /// <summary>
        /// As Replace, for an offset into the generated code, where the field's text stands in
        /// brackets: the opening bracket is not part of the field.
        /// </summary>
        internal static string ReplaceConsideringBrackets(string stText, int iPosition, short nPositionOffset, int nLength, string stReplacement)
        {
            return Replace(stText, iPosition, (short)(nPositionOffset - 1), nLength, stReplacement);
        }
    }

    /// <summary>
    /// Static class providing compiler version checks for unit conversion features.
    /// </summary>
    public static class CompilerVersions
    {
        /// <summary>
        /// Compiler version >= 3.5.5
        /// 
        /// With this version the switchable type convertions (enumeration switchable type) are introduced.
        /// </summary>
        public static bool GE_V35_5
        {
            get
            {
                return CompilerVersionManager.CompilerVersionGreaterEq(3, 5, 5, 0);
            }
        }

        /// <summary>
        /// Compiler version >= 3.5.13: the generated revert expressions put the factor and offset in
        /// brackets.
        /// </summary>
        public static bool GE_V35_13
        {
            get
            {
                return CompilerVersionManager.CompilerVersionGreaterEq(3, 5, 13, 0);
            }
        }

        #region Helpers

        /// <summary>
        /// The compiler version manager (extension interface).
        /// </summary>
        private static PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager6 CompilerVersionManager
        {
            get
            {
                // The instance is looked up under the base interface name but cast to
                // ICompilerVersionManager6. The cast throws InvalidCastException if the registered
                // instance only implements an older interface.
                return (PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager6)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager).FullName);
            }
        }

        #endregion
    }

    /// <summary>
    /// Column indices run contiguously from 0 to 4. The two condition columns follow the three
    /// fixed ones, so inserting a column means shifting every later index.
    /// </summary>
    internal abstract class Columns
    {
        #region Public Fields
        /// <summary>
        /// Col index for variable name.
        /// </summary>
        public const Int32 COLIDX_NAME = 0;
        /// <summary>
        /// Col index for variable type.
        /// </summary>
        public const Int32 COLIDX_TYPE = 1;
        /// <summary>
        /// Col index for variable init value.
        /// </summary>
        public const Int32 COLIDX_SETTING = 2;
        /// <summary>
        /// Col index for conditional variable base.
        /// </summary>
        public const Int32 COLIDX_CONDITION_BASE = 3;
        /// <summary>
        /// Col index for conditional variable value.
        /// </summary>
        public const Int32 COLIDX_CONDITION_VALUE = 4;
        #endregion
        #region Constructor

        /// <summary>
        /// Protected, so together with abstract the class cannot be created directly but can still
        /// be derived from.
        /// </summary>
        protected Columns()
        {
        }
        #endregion
    }

    /// <summary>
	/// Enables the UnitConversion editor to send a message to the compile info window.
	/// </summary>
	internal class UnitConversionMessage : PELTELOR.ElreVia.Utilities.MessageStorageMessage, PELTELOR.ElreVia.Core.Messages.IMessage
	{
		#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitConversionMessage"/> class.
		/// </summary>
		/// <param name="stText">The text which should be printed in the compile info window.</param>
		public UnitConversionMessage(string stText)
			: base(ProjectHandleIntern, Guid.Empty, stText, 16, default(short), default(long), default(short))
		{
		}

		/// <summary>
        /// Initializes a new instance of the <see cref="UnitConversionMessage"/> class.
		/// </summary>
		/// <param name="stText">The text which should be printed in the compile info window.</param>
		/// <param name="sev">The sev which should be printed infront of this message in the compile info window.</param>
		/// <param name="objGuid">The objGuid of the <see cref="IObject"/> in which the compile error lies.</param>
		/// <param name="nProjectHandle">The nProjectHandle of the <see cref="IProject"/> in which the compile error lies.</param>
		/// <param name="lPosition">The lPosition of the compile error.</param>
		public UnitConversionMessage(string stText, Severity sev, Guid objGuid, int nProjectHandle, long lPosition)
			: base(nProjectHandle, objGuid, stText, (int)sev, default(short), lPosition, default(short))
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the severity of this message.
		/// </summary>
		/// <value>The severity of this message.</value>
		public Severity Severity
		{
			// Casts the stored int back to the enum. Messages from the single-argument constructor
			// store 16, so this returns (Severity)16 for them.
			get { return (Severity)SeverityInt; }
		}
		#endregion

        /// <summary>
        /// Falls back to -1 when there is no engine, project collection or primary project, so a
        /// message can be created with no project open. The handle is taken when the message is
        /// constructed.
        /// </summary>
        private static int ProjectHandleIntern
        {
            get
            {
                if (PELTELOR.ElreVia.Core.SystemInstances.Engine != null
                    && PELTELOR.ElreVia.Core.SystemInstances.Engine.Projects != null
                    && PELTELOR.ElreVia.Core.SystemInstances.Engine.Projects.PrimaryProject != null
                )
                {
                    return PELTELOR.ElreVia.Core.SystemInstances.Engine.Projects.PrimaryProject.Handle;
                }
                return -1;
            }
        }

        /// <summary>
        /// These explicit IMessage members forward to the base values stored at construction. They
        /// are reachable only through an IMessage reference.
        /// </summary>
        int PELTELOR.ElreVia.Core.Messages.IMessage.ProjectHandle { get { return base.ProjectHandle; } }
        Guid PELTELOR.ElreVia.Core.Messages.IMessage.ObjectGuid { get { return base.ObjectGuid; } }
        long PELTELOR.ElreVia.Core.Messages.IMessage.Position { get { return base.Position; } }
        short PELTELOR.ElreVia.Core.Messages.IMessage.PositionOffset { get { return base.PositionOffset; } }
        short PELTELOR.ElreVia.Core.Messages.IMessage.Length { get { return base.Length; } }
        string PELTELOR.ElreVia.Core.Messages.IMessage.Text { get { return base.Text; } }
    }
}
