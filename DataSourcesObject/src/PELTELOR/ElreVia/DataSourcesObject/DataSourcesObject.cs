/*
 * Represents the data sources node of a project, which sits under an application object, holds
 * data source child objects and turns them into generated programs and global variable lists.
 * GetStructuredLanguageModel first checks that the owning device and compiler support data
 * sources. It then emits an error program, the symbol, provider-symbol and instance programs, an
 * optional update-by-default program and two global variable lists. The last of these lists holds
 * a constant computed by recursively counting the scalar leaves of every mapping.
 * AddLateLanguageModel runs separately and adds a frame call-tree program only when the frame
 * table is non-empty. Both paths read the children through Datasources, which re-reads them and
 * sorts them by name on every access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.LanguageModelUtilities;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	[TypeGuid("{8EC530D9-00E9-4A3E-B7BC-BB4A63EFCDC7}"), StorageVersion("3.5.10.0")]
	public partial class DataSourcesObject : GenericObject2, IDataSourcesObject, ILanguageModelProvider, IStructuredLanguageModelProvider, IHasLocalizedDisplayName
	{
		IMetaObject _metaObject = null; // null == not attached to meta object structure

		// this object is only persisted on protected projects since we have to maintain constant GUIDs
		// we discard the whole object later, because our GUIDs are name based, (see below [DefaultSerialization("LMGuids")])
		// we will generate already existing GUIDs !!! 
		// BUT we only are persisted when there is a crash .. in all other cases we are discarded before 
		// persistence
		//
		// DO NOT CHANGE TO DEFAULT DUPLICATION !!!
		[DefaultSerialization("UniqueIdGenerator"), DefaultDuplication(DuplicationMethod.Undefined), StorageVersion("3.5.10.0")]
		string UniqueIdGeneratorString
		{
			get { return this._idGen.StoreToString(); }
			set { this._idGen.RestoreFromString(value); }
		}
		/// <summary>
		/// Restoring from the serialized string writes into this same readonly instance instead of
		/// replacing it, so the object returned by UniqueIdGenerator stays the live generator after
		/// loading.
		/// </summary>
		readonly LocalUniqueIdGenerator _idGen = new LocalUniqueIdGenerator();

		/// <summary>
		/// Compared with the type GUID of each data source's provider settings in
		/// AnyNonAppV3Provider.
		/// </summary>
		Guid _gdDataSourcesProviderApplicationV3 = new Guid("{B1D4F2BF-B626-4572-B5A0-14E174B1FD90}");

		public DataSourcesObject()
		{
		}

		/// <summary>
		/// Always false, so this node cannot be placed at the top level of a project.
		/// </summary>
		public bool AcceptsTopLevel(int nProjectHandle)
		{
			return false;
		}

		internal static class Names
		{
			/// <summary>
			/// Type names used in generated declarations; DataSourceManager is the global's type
			/// only for compilers below GE_V35_13.
			/// </summary>
			public const string DatasourcesFrameManagerFB = "Datasources.FrameManager";
			public const string StructFrameRegistrationData = "Datasources.FrameRegistrationData";
			public const string StructReplacementInfo = "Datasources.IDatasources.ReplacementInfo";
			public const string DataSourceManager = "Datasources.IDatasources.IDatasourcesMgr";
		}

		public IMetaObject MetaObject
		{
			get { return this._metaObject; }
			set { this._metaObject = value; }
		}

		public Guid Namespace
		{
			get { return Common.Namespace; }
		}

		public bool CheckName(string stName)
		{
			return CheckIdentifier(stName);
		}

		/// <summary>
		/// Builds a scanner over the text and reports success when it matches an identifier token
		/// with a result greater than zero.
		/// </summary>
		public static bool CheckIdentifier(string stText)
		{
			IToken tokenText;
			return APEnvironment.LanguageModelMgr.CreateScanner(stText, true, true, true, true).Match(TokenType.Identifier, true, out tokenText) > 0;
		}

		public bool CanRename
		{
			get { return false; }
		}

		public void HandleRenamed()
		{

		}

		public string GetPositionText(long nPosition)
		{
			return String.Empty;
		}

		public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
		{
			nPosition = -1;
			nLength = 0;
			return string.Empty;
		}

		public IEmbeddedObject[] EmbeddedObjects
		{
			get { return null; }
		}

		public IUniqueIdGenerator UniqueIdGenerator
		{
			get { return this._idGen; }
		}

		public bool AcceptsParentObject(IObject parentObject)
		{
			return Common.AcceptsParentObjectDataSources(parentObject);
		}

		/// <summary>
		/// Only types implementing IDataSourceObject can be added below this node.
		/// </summary>
		public bool AcceptsChildObject(Type childObjectType)
		{
			return typeof(IDataSourceObject).IsAssignableFrom(childObjectType);
		}

		/// <summary>
		/// Returns 0 only when the parent is non-null, implements IApplicationObject and has
		/// exactly one data sources child; every other case gives -1. Because this object itself
		/// counts as that child, a second data sources node under the same application fails the
		/// check.
		/// </summary>
		public int CheckRelationships(IObject parentObject, IObject[] childObjects)
		{
			if (parentObject != null)
			{
				if (!ReflectionHelper.CheckImplementsInterface(parentObject, typeof(ApplicationObject.IApplicationObject).FullName) || GetDataSourcesCount(parentObject) != 1)
					return -1;

				return 0;
			}
			return -1;
		}

		/// <summary>
		/// Counts children by the type recorded in their meta object stubs, so no child object has
		/// to be loaded.
		/// </summary>
		public static int GetDataSourcesCount(IObject parentObject)
		{
			int count = 0;
			foreach (Guid childGuid in parentObject.MetaObject.SubObjectGuids)
			{
				IMetaObjectStub childStub = APEnvironment.ObjectMgr.GetMetaObjectStub(parentObject.MetaObject.ProjectHandle, childGuid);
				if (typeof(IDataSourcesObject).IsAssignableFrom(childStub.ObjectType))
					count++;
			}
			return count;
		}

		#region ILanguageModelProvider Members

		/// <summary>
		/// Produces the whole structured language model through one LanguageModelHelper; every
		/// program and list created below is added to lmh and returned as lmh.LanguageModel.
		/// </summary>
		public ILanguageModel GetStructuredLanguageModel(ILanguageModelBuilder lmbuilder)
		{
			var builder = LanguageModelUtilities.ValidateLMBuilder6(lmbuilder, this);
			LanguageModelHelper lmh = new LanguageModelHelper(builder, this._metaObject.ProjectHandle, this._metaObject.ObjectGuid);
			ILanguageModelBuilderHelper gvlBuilderHelper = APEnvironment.CreateLanguageModelBuilderHelper();
			gvlBuilderHelper.Initialize(builder, this._metaObject.ProjectHandle, this._metaObject.ObjectGuid);

			// When unsupported, only the error program with an Error-severity message is produced
			// (see the else branch) and no data source code is generated.
			if (IsDataSourcesSupported())
			{
				if (CompilerVersions.GE_V35_12)
				{
					// Program GUIDs are name-based SHA1 values derived from the plugin GUID, this
					// object's GUID and a fixed string, so regenerating the model for the same
					// object yields the same GUIDs.
					var errorPou = lmh.CreateProgramBuilder("__datasources_error", GuidHelper.CreateNameBasedGuid(Utilities.PLUGIN_GUID, MetaObject.ObjectGuid, "__ErrorsProgramGuid", GuidHelper.UUIDVersion.NameBasedSHA1));
					errorPou.AddAttribute(PELTELOR.ElreVia.Core.LanguageModel.CompileAttributes.ATTRIBUTE_SIGNATURE_FLAG, ((long)(PELTELOR.ElreVia.Core.LanguageModel.VarFlag.NoSignature)).ToString());
					// A warning message is emitted when there are no data sources; otherwise the
					// program receives an empty statement.
					if (Datasources.Count() <= 0)
						errorPou.AddStatement(null, lmh.CreateMessageStatement(Strings.DataSourcesObject_ErrorNoDataSource, Core.Messages.Severity.Warning, true));
					else
						errorPou.AddStatement(null, lmbuilder.CreateEmptyStatement(null));
					if (CompilerVersions.GE_V35_15)
					{
						errorPou.AddStatement(null, GenerateCheckForReferenceTypeDescTypes(lmh));
					}
					
					lmh.AddToLanguageModel(errorPou);
					// With no data sources, the model contains only the error program: no instance
					// code and neither global variable list.
					if (Datasources.Count() <= 0)
						return lmh.LanguageModel; // no need to create instance code, and stop here!
				}

				var provider = lmh.CreateProgramBuilder("__datasourcesSymbols", GuidHelper.CreateNameBasedGuid(Utilities.PLUGIN_GUID, MetaObject.ObjectGuid, "__SymbolsProgramGuid", GuidHelper.UUIDVersion.NameBasedSHA1));
				// Symbols are created before the instance program because the instance builder
				// receives dss as input.
				DatasourcesSymbolsLanguagemodel dss = new DatasourcesSymbolsLanguagemodel(this, lmh, gvlBuilderHelper, provider);
				dss.Create();


				// The update-by-default program is generated only if at least one child data
				// source has a non-empty UpdateByDefault collection.
				bool bAnyUpdateByDefault = false; 
				foreach (var subObjectGuid in this.MetaObject.SubObjectGuids)
				{
					IMetaObjectStub childStub = APEnvironment.ObjectMgr.GetMetaObjectStub(this.MetaObject.ProjectHandle, subObjectGuid);
					if (typeof(DataSourceObject).IsAssignableFrom(childStub.ObjectType))
					{
						IObjectHandle childHandle = APEnvironment.ObjectMgr.GetObjectToRead(childStub.ProjectHandle, childStub.ObjectGuid);
						DataSourceObject dso = childHandle.Object as DataSourceObject;
						if (dso.UpdateByDefault.Count > 0)
							bAnyUpdateByDefault = true;
					}
				}

				var provider2 = lmh.CreateProgramBuilder("__providerSymbols", GuidHelper.CreateNameBasedGuid(Utilities.PLUGIN_GUID, MetaObject.ObjectGuid, "__ProviderSymbolsProgramGuid", GuidHelper.UUIDVersion.NameBasedSHA1));
				DatasourcesProviderSymbolsLanguagemodel dpss = new DatasourcesProviderSymbolsLanguagemodel(this, lmh, gvlBuilderHelper, provider2);
				dpss.Create();

				var provider3 = lmh.CreateProgramBuilder("__datasourcesInstances", GuidHelper.CreateNameBasedGuid(Utilities.PLUGIN_GUID, MetaObject.ObjectGuid, "__InstancesProgramGuid", GuidHelper.UUIDVersion.NameBasedSHA1));
				DatasourcesInstanceLanguagemodel ddifc = new DatasourcesInstanceLanguagemodel(this, lmh, gvlBuilderHelper, provider3, dss);
				ddifc.Create();

				if (bAnyUpdateByDefault)
				{
					var provider4 = lmh.CreateProgramBuilder("__datasourcesUpdateByDefault", GuidHelper.CreateNameBasedGuid(Utilities.PLUGIN_GUID, MetaObject.ObjectGuid, "__UpdateByDefaultProgramGuid", GuidHelper.UUIDVersion.NameBasedSHA1));
					DatasourcesUpdateByDefaultLanguagemodel dudbd = new DatasourcesUpdateByDefaultLanguagemodel(this, lmh, gvlBuilderHelper, provider4);
					dudbd.Create();
				}

				IGVLBuilder gvl = APEnvironment.CreateGVLBuilder();
				// Init slot value passed is 58000; the constants list below uses 56500.
				gvl.AddAttribute(PELTELOR.ElreVia.Core.LanguageModel.CompileAttributes.ATTRIBUTE_GLOBAL_INIT_SLOT, (52000+6000).ToString());
				gvl.SetSignatureFlag(PELTELOR.ElreVia.Core.LanguageModel.SignatureFlag.RootSignature);
				gvl.Name = "__GVL_Datasources";
				gvl.Initialize(builder, GuidHelper.CreateNameBasedGuid(PELTELOR.ElreVia.DataSourcesObject.Utilities.PluginGuid, _metaObject.ObjectGuid, gvl.Name, GuidHelper.UUIDVersion.NameBasedSHA1), _metaObject.ObjectGuid);
				// The global is initialized from the dsInst member of the instances program, so
				// its name must match provider3's; only the declared type depends on the compiler
				// version.
				if (CompilerVersions.GE_V35_13)
					gvl.AddVariableDeclaration(null, PELTELOR.ElreVia.Core.LanguageModel.VarFlag.RetainPersist, VariableNames.Datasources, "IDatasourcesDiagnosis", builder.ParseExpression(provider3.Name + ".dsInst"));
				else
					gvl.AddVariableDeclaration(null, PELTELOR.ElreVia.Core.LanguageModel.VarFlag.RetainPersist, VariableNames.Datasources, Names.DataSourceManager, builder.ParseExpression(provider3.Name + ".dsInst"));
				gvl.AddVariableDeclaration(null, PELTELOR.ElreVia.Core.LanguageModel.VarFlag.RetainPersist, VariableNames.DatasourcesFrameManager, Names.DatasourcesFrameManagerFB);
				lmh.AddToLanguageModel(gvl);

                // If any mapping cannot be resolved or an array size cannot be computed, bError
                // ends up true and the constants list is left out entirely, while the main list
                // above is still added.
                bool bError = false;
                int numberOfVariables = GetLocalVariableCount(gvlBuilderHelper, ref bError);

                if(!bError)
                {
					IGVLBuilder gvl2 = APEnvironment.CreateGVLBuilder();
					gvl2.AddAttribute(CompileAttributes.ATTRIBUTE_GLOBAL_INIT_SLOT, (56000 + 500).ToString());
					gvl2.AddAttribute(CompileAttributes.ATTRIBUTE_HIDE);
					gvl2.SetSignatureFlag(PELTELOR.ElreVia.Core.LanguageModel.SignatureFlag.RootSignature);
					gvl2.Name = "__GVL_Datasources_Constants";
					gvl2.Initialize(builder, GuidHelper.CreateNameBasedGuid(PELTELOR.ElreVia.DataSourcesObject.Utilities.PluginGuid, _metaObject.ObjectGuid, gvl2.Name, GuidHelper.UUIDVersion.NameBasedSHA1), _metaObject.ObjectGuid);
					gvl2.AddVariableDeclaration(null, VarFlag.Const | VarFlag.RetainPersist, PELTELOR.ElreVia.DataSourcesObject.VariableNames.nLocalVariables, TypeClass.UDInt, gvlBuilderHelper.Lit(numberOfVariables));
					// Evaluates to TRUE when there are no data sources, since Any over an empty
					// sequence is false.
					gvl2.AddVariableDeclaration(null, VarFlag.Const | VarFlag.RetainPersist, VariableNames.xHasOnlyAppV3Datasources, TypeClass.Bool, lmbuilder.CreateLiteralExpression(null, HasOnlyAppV3Datasources()));

					// The informational message is attached only when the builder also implements
					// IGVLBuilder2; otherwise the conditional call does nothing.
					string info = string.Format(Strings.DataSourceNumberOfVariables_Info, numberOfVariables);
					(gvl2 as IGVLBuilder2)?.AddMessage(info, ElreVia.Core.Messages.Severity.Information, MetaObject.ObjectGuid, null, (short)info.Length);

					lmh.AddToLanguageModel(gvl2);
				}
			}				
			else
			{
				var errorPou = lmh.CreateProgramBuilder("__datasources_error", GuidHelper.CreateNameBasedGuid(Utilities.PLUGIN_GUID, MetaObject.ObjectGuid, "__ErrorsProgramGuid", GuidHelper.UUIDVersion.NameBasedSHA1));
				errorPou.AddAttribute(PELTELOR.ElreVia.Core.LanguageModel.CompileAttributes.ATTRIBUTE_SIGNATURE_FLAG, ((long)(PELTELOR.ElreVia.Core.LanguageModel.VarFlag.NoSignature)).ToString());
				errorPou.AddStatement(null, lmh.CreateMessageStatement(Strings.DataSourcesObject_ErrorNotSupported, Core.Messages.Severity.Error, false));
				lmh.AddToLanguageModel(errorPou);
			}

			return lmh.LanguageModel;
		}

		/// <summary>
		/// True when no data source fails the AppV3 provider check in AnyNonAppV3Provider.
		/// </summary>
		private bool HasOnlyAppV3Datasources() => !this.Datasources.Any(dso => AnyNonAppV3Provider(dso));

		/// <summary>
		/// A null data source, null provider settings or settings without a TypeGuid attribute all
		/// count as non-AppV3; otherwise the result depends only on whether the type GUID matches
		/// _gdDataSourcesProviderApplicationV3.
		/// </summary>
		private bool AnyNonAppV3Provider(DataSourceObject dso)
		{
			if (dso?.ProviderSettings != null)
			{
				TypeGuidAttribute typeGuid = TypeGuidAttribute.FromObject(dso.ProviderSettings);
				if (typeGuid == null)
					return true;
				return !typeGuid.Guid.Equals(_gdDataSourcesProviderApplicationV3);
			}
			else
				return true;
		}

		IStatement GenerateCheckForReferenceTypeDescTypes(LanguageModelHelper lmh)
		{
			var typeName = string.Format("REFERENCE TO {0}", lmh.SymbolicVarsBaseVarString("TypeDesc"));

			var lhs = lmh.LMB.CreateVariableReference(null, lmh.LMBH.Compo(lmh.SymbolicVarsBaseVar("TypeDesc_Array", lmh.LMBH), "_IBaseTypeDesc"));
			var expression1 = lmh.LMB.CreateHasTypeExpression(null, lhs, lmh.LMB.ParseType(typeName));  // HasInterface(base TypeDesc) => like "TypeDesc_Array[0]._IBaseTypeDesc<>0"	
			
			var rhs = lmh.LMB.CreateVariableReference(null, lmh.LMBH.Compo(lmh.LMBH.Compo("Datasources", "ComponentSimple"), "_ITypeDesc"));
			var expression2 = lmh.LMB.CreateHasTypeExpression(null, rhs, lmh.LMB.ParseType(typeName));  // HasInterface(DS TypeDesc) => like "Datasources.ComponentSimple._ITypeDesc"	

			// NOT(expression1 AND expression2): the message fires when either of the two type
			// checks fails.
			var expression = lmh.LMB.CreatePragmaOperatorExpression(null, PELTELOR.ElreVia.Core.LanguageModel.Operator.Not, lmh.LMB.CreatePragmaOperatorExpression(null, PELTELOR.ElreVia.Core.LanguageModel.Operator.And, expression1, expression2), null);

			return lmh.LMB.CreatePragmaIfStatement(null, expression, lmh.CreateSequenceStatement( new[] { lmh.CreateMessageStatement(Strings.InconsistentLibraries_Error, ElreVia.Core.Messages.Severity.Error, true) })
				, null);
		}

		/// <summary>
		/// Sums leaf counts over the top-level mappings of each data source; bError is only ever
		/// set to true, never reset, so one failure anywhere marks the whole count as unusable.
		/// </summary>
		private int GetLocalVariableCount(ILanguageModelBuilderHelper lmbh, ref bool bError)
		{
            int count = 0;
            foreach(var dso in Datasources)
            {
                count += CountLeafsInMappings(dso.Mapping.ToplevelMappings.Mappings, dso.Mapping, lmbh, ref bError);
            }
            return count;
		}

        private int CountLeafsInMappings(IEnumerable<IMappingInstanceBase> mappings, IMappingInformation mappingInfo, ILanguageModelBuilderHelper lmbh, ref bool bError)
        {
            int n = 0;
            foreach(var m in mappings)
                n += CountLeafsInMapping(m, mappingInfo, lmbh, ref bError);
            return n;
        }

        /// <summary>
        /// Scalar mapping types add 1, structured types recurse into their children, and a type
        /// name that is missing or of another kind adds 0 and sets bError.
        /// </summary>
        private int CountLeafsInMapping(IMappingInstanceBase mapping, IMappingInformation mappingInfo, ILanguageModelBuilderHelper lmbh, ref bool bError)
        {
            int n = 0;

            IMappingTypeBase mt = mappingInfo.GetMappingTypeByName(mapping.MappingTypeName);
            if (mt != null)
            {
                if (mt is IMappingTypeScalar)
                    n++;
                else if (mt is IMappingTypeStructured)
                {
                    IMappingTypeStructured mts = mt as IMappingTypeStructured;

					var mts2 = mts as IMappingTypeStructured2;
					// A structured type with a base type is replaced by a merged type that also
					// carries the base type's variables, so inherited leaves are counted too.
					if (mts2 != null && !string.IsNullOrEmpty(mts2.BaseType))
					{
						mts = DataSourcesUtilities.CreateMappingTypeWithBaseVariablesStatic(mts2, mappingInfo.MappingTypes);
					}

					// Collapsed arrays are counted by multiplying instead of walking each element;
					// if LocalType does not parse to an array type, the children are walked
					// normally and the placeholder child counts once.
					if (IsHugeArray(mts) && lmbh.LMB.ParseType(mts.LocalType) is IArrayType arrayType)
                    {
                        // IsHugeArray guarantees at least one child mapping, so First() has an
                        // element. Example: if the dimension ranges give 10 and 3, arraySize is
                        // 30, and a first child holding 2 scalars adds 60.
                        if (!DataSourcesObject.GetArraySize(arrayType, out var arraySize))
                            n += arraySize * CountLeafsInMapping(mts.Mappings.Mappings.First(), mappingInfo, lmbh, ref bError);  // just repeate the first childe (there's only one) arraySize times
                        else
                            bError = true;
                    }
                    else
                        n += CountLeafsInMappings(mts.Mappings.Mappings, mappingInfo, lmbh, ref bError);
                }
                else
                    bError = true;
            }
            else
                bError = true;
            return n;
        }

        /// <summary>
        /// Returns the error flag, not success: true means a dimension range failed. size starts at
        /// 1, so a null array type gives size 1 and no error, and each dimension's Range multiplies
        /// into it.
        /// </summary>
        static bool GetArraySize(IArrayType arrayType, out int size)
        {
			bool error = false;
			size = 1;
			if (arrayType != null)
                foreach (var dim in arrayType.Dimensions)
                    size *= dim.Range(ref error, null);
            return error;
        }

        /// <summary>
        /// A child named "[...]" marks a structured type whose elements are represented by a single
        /// child.
        /// </summary>
        static bool IsHugeArray(IMappingTypeStructured structuredType)
        {
            return structuredType.Mappings.Mappings.Any(m => m.LocalVariableName.Equals("[...]"));
        }

        public string GetLanguageModel()
		{
			return null;
		}

		#endregion

		#region LanguageModel

        /// <summary>
        /// Does nothing unless the object is attached, the event args are
        /// AddLanguageModelEventArgs2 and the builder is ILanguageModelBuilder6.
        /// </summary>
        internal void AddLateLanguageModel(AddLanguageModelEventArgs e)
        {
            if (this._metaObject == null)
                return;

            if (e is AddLanguageModelEventArgs2 e2 && e2.LanguageModelBuilder is ILanguageModelBuilder6 builder)
            {
                var visHelper2 = APEnvironment.CreateCachingVisualizationAlgorithmHelper();
                var frameCallTree = Common.CreateFrameTable(this.MetaObject, visHelper2);

				// An empty frame table means no call-tree program is built and nothing is added to
				// the event's list.
				if (frameCallTree.Length == 0)
					return; // no CallTree => no need to create POU

                var builder2 = LanguageModelUtilities.ValidateLMBuilder6(builder, this);
                LanguageModelHelper lmh2 = new LanguageModelHelper(builder2, this._metaObject.ProjectHandle, this._metaObject.ObjectGuid);
                ILanguageModelBuilderHelper gvlBuilderHelper = APEnvironment.CreateLanguageModelBuilderHelper();
                gvlBuilderHelper.Initialize(builder2, this._metaObject.ProjectHandle, this._metaObject.ObjectGuid);

                var provider = lmh2.CreateProgramBuilder("__datasourcesFrameVisualCallTree", GuidHelper.CreateNameBasedGuid(Utilities.PLUGIN_GUID, MetaObject.ObjectGuid, "__FrameVisualCallTreeProgramGuid", GuidHelper.UUIDVersion.NameBasedSHA1));
                DatasourcesLanguageModelLate ddifc = new DatasourcesLanguageModelLate(this, lmh2, gvlBuilderHelper, provider, frameCallTree);
                ddifc.Create();

                // The late model is handed back through the event's list rather than returned.
                e2.StructuredLanguageModelList.Add(ddifc.LanguageModel);
            }
        }

        #endregion

        /// <summary>
        /// Builds a new list on every access by loading each child whose stub type is a
        /// DataSourceObject. The list is then sorted by name, ignoring case, so generated code
        /// follows name order and not the order of the sub-objects.
        /// </summary>
        internal IEnumerable<DataSourceObject> Datasources
		{
			get
			{
				List<DataSourceObject> dsoList = new List<DataSourceObject>();
				foreach (Guid objid in MetaObject.SubObjectGuids)
				{
					IMetaObjectStub objDataSource = APEnvironment.ObjectMgr.GetMetaObjectStub(MetaObject.ProjectHandle, objid);
					if (typeof(DataSourceObject).IsAssignableFrom(objDataSource.ObjectType))
							dsoList.Add((DataSourceObject)APEnvironment.ObjectMgr.GetObjectToRead(objDataSource.ProjectHandle, objDataSource.ObjectGuid).Object);
				}
			    dsoList.Sort((left, right) => string.Compare(left.MetaObject.Name, right.MetaObject.Name, true));
				return dsoList;
			}
		}

		public string LocalizedDisplayName
		{
			get
			{
				return Strings.DataSourcesObject_Name;
			}
		}

		/// <summary>
		/// Compilers below GE_V35_10 are treated as unsupported; otherwise the answer comes from
		/// the target settings of the device that owns this object.
		/// </summary>
		bool IsDataSourcesSupported()
		{
            if (CompilerVersions.GE_V35_10)
            {
                Targetsettings targetSettings = new Targetsettings(Utilities.GetOwningDevice(this._metaObject.ProjectHandle, this._metaObject.ObjectGuid));
                return targetSettings.SupportedByDevice;
            }
            else
                return false; // compiler too old ... 
        }

        /// <summary>
        /// Names of the globals declared in __GVL_Datasources and __GVL_Datasources_Constants.
        /// </summary>
        public static class VariableNames
		{
			public const string Datasources = "g_Datasources";
			public const string DatasourcesFrameManager = "g_DatasourcesFrameManager";
			public const string nLocalVariables = "gc_nVariablesInDatasources";
			public const string xHasOnlyAppV3Datasources = "gc_xHasOnlyAppV3Datasources";
        }

		#region obsolete
		///////////////////////////////////////////////////////////////////////////
		// following variables are not used anymore, only persisted for archive redable purposes, thus hidden (private) and not interface based
		[DefaultSerialization("LMGuids"), DefaultDuplication(DuplicationMethod.Deep), StorageVersion("3.5.10.0")]
		[Obsolete("replaced by name based guids (still there only for storage compatibility)")]
		DataSourcesObjectLMGuids _lmGuids = new DataSourcesObjectLMGuids();
		#endregion
	}
}
