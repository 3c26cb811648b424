namespace PELTELOR.ElreVia.DataSourcesObject
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.Core.Messages;
    using PELTELOR.ElreVia.DataSourcesObject.Provider;
    using PELTELOR.ElreVia.DeviceObject;
    using PELTELOR.ElreVia.LanguageModelUtilities;

    /// <summary>
    /// Emits the code that creates, configures and registers the runtime data source instances; it
    /// depends on a DatasourcesSymbolsLanguagemodel for the symbol root array and its size.
    /// </summary>
    internal class DatasourcesInstanceLanguagemodel : DatasourcesLanguagemodelBase
    {
        internal DatasourcesInstanceLanguagemodel(DataSourcesObject dso, LanguageModelHelper lmh, ILanguageModelBuilderHelper lmbh, IProgramBuilder program, DatasourcesSymbolsLanguagemodel symbolLM) : base(dso, lmh, lmbh, program)
        {
            // RootCount is read later, in CallDatasourcesInstanceInitAndAssignValues, so the
            // symbols model must have run its DoCreate by then or the emitted count stays zero.
            this._symbolsLM = symbolLM;
        }

        /// <summary>
        /// The order matters: DeclareSourcesProviderAndConfigVars sets
        /// _bNotAllProvidersAreSupported, which the two following steps read to pick their source
        /// list, and dsInst must be declared and initialized before AssignToLibrary copies it.
        /// </summary>
        protected override void DoCreate()
        {
            // Reset on every run, so a previous build with unsupported sources does not make this
            // build filter its lists.
            _bNotAllProvidersAreSupported = false;

            DeclareSourcesProviderAndConfigVars();
            DeclareDatasourcesInstance();

            CallProviders();

            CallDatasourcesInstanceInitAndAssignValues();

            AssignToLibrary();
        }

        private void AssignToLibrary()
        {
            var pMgr = _lmbh.Compo(_lmbh.Compo("Datasources", "DataSources_PRG"), "DSMgr");
            IAssignmentExpression assign = _lmh.LMB.CreateAssignmentExpression(null, pMgr, _lmbh.Var("dsInst"), Operator.Assignment);

            _program.AddStatement(null, _lmbh.LMB.CreatePragmaStatement2(null, "implicit on"));
            _program.AddStatement(null, _lmbh.LMB.CreateExpressionStatement(assign));
            _program.AddStatement(null, _lmbh.LMB.CreatePragmaStatement2(null, "implicit off"));
        }
        protected override int GlobalInitCallSlot
        {
            get { return 57000; }
        }

        /// <summary>
        /// For each source in allDatasources order, emits Init(providerInstance, sourceName) and
        /// sets _tUpdateRate; then calls dsInst.Init with the array address, the entry count, the
        /// symbol root array address and the root count.
        /// </summary>
        private void CallDatasourcesInstanceInitAndAssignValues()
        {
            // Also serves as the entry count: after the loop it equals the number of Init calls
            // emitted, for example 3 for entries 0, 1 and 2.
            int datasourceIndex = 0;
            IEnumerable<DSAndProviderCodeGen> dscgens = null;
            // When some source is unsupported, only supported sources are walked, which keeps
            // indices aligned with the allDatasources array declared for supported providers only.
            if (this._bNotAllProvidersAreSupported)
            {
                dscgens = this.SupportedDatasourceCodegens;
            }
            else
            {
                dscgens = this.DatasourceCodegens;
            }
            foreach (DSAndProviderCodeGen dscgen in dscgens)
            {
                // Example for the second source: allDatasources[1].Init(<provider instance of that
                // source>, '<source object name>').
                IExpression initCall = this._lmbh.CreateMethodCallExpression(
                                 this._lmbh.CreateLiteralArrayAccess("allDatasources", datasourceIndex),
                                 "Init",
                                 this._lmbh.Var(LMC.ProviderInstance(dscgen.Datasource)),
                                 this._lmh.LMB.CreateLiteralExpression(null, dscgen.Datasource.MetaObject.Name));

                this._program.AddStatement(null, this._lmbh.Stmt(initCall));
                this._program.AddStatement(null, this._lmbh.LMB.CreatePragmaStatement2(null, "implicit on"));
                // The update rate is cast to a long literal and wrapped in a UINT-to-TIME
                // conversion, so the stored number is taken as the TIME value.
                this._program.AddStatement(null, this._lmbh.CreateAssignToCompo(this._lmbh.CreateLiteralArrayAccess("allDatasources", datasourceIndex), "_tUpdateRate", this._lmh.LMB.CreateConversionExpression(null, TypeClass.T_UINT, TypeClass.T_TIME, this._lmbh.Lit((long)dscgen.Datasource.UpdateRate))));
                this._program.AddStatement(null, this._lmbh.LMB.CreatePragmaStatement2(null, "implicit off"));
                datasourceIndex++;
            }
            IExpression pAllDatasources = this._lmbh.Adr(this._lmbh.Var("allDatasources"));
            IExpression iDatasourceCount = this._lmbh.Lit(datasourceIndex);

            // Points to the symbolsRootArr of the __datasourcesSymbols program, which is declared
            // by the symbols language model.
            IExpression pSymbolRoots = this._lmbh.Adr(this._lmbh.Compo("__datasourcesSymbols", "symbolsRootArr"));
            IExpression iSymbolRootCount = this._lmbh.Lit(this._symbolsLM.RootCount);

            this._program.AddStatement(null, this._lmbh.Stmt(this._lmbh.CreateMethodCallExpression("dsInst", "Init", pAllDatasources, iDatasourceCount, pSymbolRoots, iSymbolRootCount)));
        }

        private void CallProviders()
        {
            IEnumerable<DSAndProviderCodeGen> dscgens = null;
            if (this._bNotAllProvidersAreSupported)
            {
                dscgens = this.SupportedDatasourceCodegens;
            }
            else
            {
                dscgens = this.DatasourceCodegens;
            }
            foreach (var dscgen in dscgens)
            {
                var providerCFG = this._lmbh.Var(LMC.ProviderCFGInstance(dscgen.Datasource));

                // Only code generators implementing this interface get a separate initialize call;
                // for the rest the Init call below is the only setup.
                var initializeCallee = dscgen.Codegen as IProviderCodegenerationExpectsInitializeCall;
                if (initializeCallee != null)
                {
                    var call = initializeCallee.GetInitializeCallee();
                    this._program.AddStatement(null, this._lmbh.CreateCallInputsOnly(call, providerCFG));
                }

                // The settings variable is passed again through Dup, not as the same expression
                // object used in the initialize call above.
                IExpression call2 = this._lmbh.CreateMethodCallExpression(this._lmbh.Var(LMC.ProviderInstance(dscgen.Datasource)),
                                    "Init", this._lmbh.Adr(this._lmbh.Dup(providerCFG)));
                this._program.AddStatement(null, this._lmbh.Stmt(call2));

                if (CompilerVersions.GE_V35_14)
                {
                    var two = dscgen.Codegen as IProviderCodegeneration2;
                    if (two != null)
                    {
                        var stmts = two.CreateAdditionalPragmaStatements();
                        foreach (var stmt in stmts)
                        {
                            this._program.AddStatement(null, stmt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The declared type of dsInst is chosen by the compiler version flag; later code calls
        /// Init on it either way.
        /// </summary>
        private void DeclareDatasourcesInstance()
        {
            if (CompilerVersions.GE_V35_13)
            {
                _program.AddVariableDeclaration(null, VarFlag.Local, "dsInst", "__datasourcesDiagnosisFB");
            }
            else
            {
                _program.AddVariableDeclaration(null, VarFlag.Local, "dsInst", "Datasources.DatasourcesMgr");
            }
        }

        /// <summary>
        /// Declares per-source variables, reports settings validation messages, creates an error
        /// program for each unsupported source and finally declares allDatasources sized to the
        /// supported count.
        /// </summary>
        private void DeclareSourcesProviderAndConfigVars()
        {
            List<IExpression> supportedDSProviders = new List<IExpression>();
            foreach (var dscgen in this.DatasourceCodegens)
            {
                // Supported sources get declarations; an unsupported one sets the flag and gets an
                // error program, so it has no driver variable and no array slot.
                if (this.IsDataSourceSupported(dscgen.Datasource))
                {
                    // Extra declarations from the generator come before the settings and driver
                    // variables of the same source.
                    var additionalInitDeclarations = dscgen.Codegen as IProviderCodegenerationAdditionalInitializeDecl;
                    if (additionalInitDeclarations != null)
                    {
                        foreach (var decl in additionalInitDeclarations.Variables)
                        {
                            AddLocalVar(decl.VariableName.ToString(), decl.Type, decl.InitialValue);
                        }
                    }

                    // Without a settings type name, no settings variable is declared for this
                    // source.
                    var settingsType = dscgen.Codegen.GetSettingsTypeName();
                    if (settingsType != null)
                    {
                        var instInit = dscgen.Codegen.CreateSettingsInstanceInitialization();
                        AddLocalVar(LMC.ProviderCFGInstance(dscgen.Datasource), settingsType.ToString(), instInit);
                    }

                    var driverType = dscgen.Codegen.GetDriverTypeName();
                    var instance = LMC.ProviderInstance(dscgen.Datasource);
                    _program.AddVariableDeclaration(null, VarFlag.Local, instance, driverType.ToString());
                    // Validation uses the provider factory found from the settings, with
                    // ProjectCompile as the validation type; factories without
                    // IProviderValidateSettings are not validated.
                    var factory = Common.GetProviderBySettings(dscgen.Datasource.ProviderSettings);
                    var validator = factory as IProviderValidateSettings;
                    if (validator != null)
                    {
                        IEnumerable<IProviderSettingError> errors;
                        validator.
                            Validate(
                            dscgen.Datasource.ProviderSettings,
                            dscgen.Datasource.MetaObject.ProjectHandle,
                            dscgen.Datasource.MetaObject.ObjectGuid,
                            ProviderValidationType.ProjectCompile,
                            out errors);
                        foreach (var error in errors)
                        {
                            var de = error as IProviderSettingErrorOrWarning;
                            // Only errors that implement IProviderSettingErrorOrWarning and have
                            // DisplayAsWarning set become warnings; everything else, including a
                            // null cast, is an error.
                            var severity = ((de?.DisplayAsWarning == true) ? Severity.Warning : Severity.Error);
                            _program.AddStatement(null, this._lmh.LMB.CreateMessageGuidPragmaStatement(dscgen.Datasource.MetaObject.ObjectGuid));
                            _program.AddStatement(null, _lmh.CreateMessageStatement(error.Message, severity, false));
                        }
                    }
                    supportedDSProviders.Add(this._lmbh.Var(instance));
                }
                else
                {
                    // Forces the later steps to use SupportedDatasourceCodegens so that array
                    // indices skip this source.
                    _bNotAllProvidersAreSupported = true;
                    // Named "__<source name>_error"; it holds only an error message statement and
                    // is added to the language model next to the main program.
                    var errorName = string.Format("__{0}_error", dscgen.Datasource.MetaObject.Name);
                    var prog = _lmh.CreateProgramBuilder(errorName, dscgen.Datasource.MetaObject.ObjectGuid);
                    prog.AddAttribute(CompileAttributes.ATTRIBUTE_SIGNATURE_FLAG, 1073741824.ToString() /* 2^30 */);
                    prog.AddStatement(null, _lmh.CreateMessageStatement(Strings.DataSourceObject_ErrorNotSupported, Severity.Error, false));
                    _lmh.AddToLanguageModel(prog);
                }
            }
            // Upper bound is count minus one, e.g. three supported sources give ARRAY[0..2] OF
            // Datasources.Datasource.
            var typeName = string.Format("ARRAY[0..{0}] OF {1}",
                    supportedDSProviders.Count - 1, "Datasources.Datasource");
            AddLocalVar("allDatasources", typeName);
        }

        #region Utilities
        private void AddLocalVar(string varName, string type, IExpression optInitialValue = null)
        {
            AddVar(varName, type, VarFlag.Local, optInitialValue);
        }

        /// <summary>
        /// Chooses the declaration overload with or without an initial value, depending on whether
        /// one was given.
        /// </summary>
        private void AddVar(string varName, string type, VarFlag flag, IExpression optInitialValue = null)
        {
            if (optInitialValue != null)
            {
                _program.AddVariableDeclaration(null, flag, varName, type, optInitialValue);
            }
            else
            {
                _program.AddVariableDeclaration(null, flag, varName, type);
            }
        }

        /// <summary>
        /// Lazy: every enumeration builds new DSAndProviderCodeGen objects and calls Initialize on
        /// their generators again; sources with unsupported providers are still included.
        /// </summary>
        private IEnumerable<DSAndProviderCodeGen> DatasourceCodegens
        {
            get
            {
                return this.Datasources.
                        Where(ds => ds.ProviderSettings != null).
                        Select(ds => new DSAndProviderCodeGen(this, ds));
            }
        }
        /// <summary>
        /// Built eagerly into a list; keeps only sources that have provider settings and pass
        /// IsDataSourceSupported.
        /// </summary>
        private IEnumerable<DSAndProviderCodeGen> SupportedDatasourceCodegens
        {
            get
            {
                List<DSAndProviderCodeGen> l = new List<DSAndProviderCodeGen>();
                foreach (var ds in Datasources)
                {
                    if (ds.ProviderSettings != null && IsDataSourceSupported(ds))
                    {
                        l.Add(new DSAndProviderCodeGen(this, ds));
                    }
                }
                return l;
            }
        }

        /// <summary>
        /// Pairs a source with the provider code generator obtained from its provider settings.
        /// </summary>
        private class DSAndProviderCodeGen
        {
            internal DataSourceObject Datasource { get; private set; }
            internal IProviderCodegeneration Codegen { get; private set; }

            internal DSAndProviderCodeGen(DatasourcesInstanceLanguagemodel parent, DataSourceObject ds)
            {
                this.Datasource = ds;
                var fid = ds.ProviderSettings;
                this.Codegen = ds.GetProviderCodeGen(fid);
                // The generator is initialized right away with the settings, the source and the
                // parent's language model builder.
                this.Codegen.Initialize(fid, ds, parent._lmh.LMB);
            }
        };
        private readonly DatasourcesSymbolsLanguagemodel _symbolsLM;
        private bool _bNotAllProvidersAreSupported;
        #endregion Utilities
    }
    /// <summary>
    /// Emits the symbol tree for all data sources and declares the root arrays whose sizes
    /// TreeNodeProvider counts.
    /// </summary>
    internal class DatasourcesSymbolsLanguagemodel : DatasourcesLanguagemodelBase
    {
        private int _rootCount;
        /// <summary>
        /// Two counters, filled by TreeNodeProvider: index 0 sizes symbolsRootInstsArr and index 1
        /// sizes symbolsRootRenamedInstsArr.
        /// </summary>
        private int[] _iRootComponentCounter = new int[2];

        internal DatasourcesSymbolsLanguagemodel(DataSourcesObject dso, LanguageModelHelper lmh, ILanguageModelBuilderHelper lmbh, IProgramBuilder program) : base(dso, lmh, lmbh, program)
        {
        }

        internal int RootCount { get { return _rootCount; } }

        protected override int GlobalInitCallSlot
        {
            get { return 56000; }
        }

        protected override void DoCreate()
        {
            // Resets the pseudo node index from the base class before the tree is generated.
            _iPseudoNodeIndex = 0;
            var root2nodeDict = new Hashtable();
            TreeNodeProvider tnProvider = new TreeNodeProvider(_lmh, _lmbh, _program, "symbolsRootArr");


            //Symbol Tree
            int dsIdx = 0;
            // dsIdx counts every source in Datasources, including those with no provider settings,
            // so it is not the allDatasources index.
            foreach (IDataSourceObject ds in Datasources)
            {
                tnProvider.DoCreateDataSourceSymbols(ds, root2nodeDict, null,
                    dsIdx, ref _rootCount, ref _iRootComponentCounter, null);
                dsIdx++;
            }

            //generate array vars
            for (int i = 0; i < 2; i++)
            {
                // A counter of zero means no array of that kind is declared; otherwise the bound
                // is counter minus one, e.g. 4 gives ARRAY[0..3].
                if (_iRootComponentCounter[i] > 0)
                {
                    switch (i)
                    {
                        case 0:
                            _program.AddVariableDeclaration(null, VarFlag.Local, "symbolsRootInstsArr", string.Format("ARRAY[0..{0}] OF {1}",
                            _iRootComponentCounter[i] - 1, _lmh.DSVarAsString("RootDatasourceIndex")));
                            break;
                        case 1:
                            _program.AddVariableDeclaration(null, VarFlag.Local, "symbolsRootRenamedInstsArr", string.Format("ARRAY[0..{0}] OF {1}",
                            _iRootComponentCounter[i] - 1, _lmh.DSVarAsString("RootRenamedDatasourceIndex")));
                            break;
                    }
                }
            }
            // symbolsRootArr is always declared, sized by the root count the provider accumulated
            // across all sources.
            _program.AddVariableDeclaration(null, VarFlag.Local, "symbolsRootArr", string.Format("ARRAY[0..{0}] OF {1}",
                    _rootCount - 1, RootItfOrPtrArray));

            if (CompilerVersions.GE_V35_12)
            {
                _program.AddVariableDeclaration(null, VarFlag.Local, "_iMemberCounter", "INT");
            }

            //Warnings
            _program.AddStatement(null, tnProvider.GetErrorMessages());

            // Ends the program with an empty statement.
            _program.AddStatement(null, _lmh.LMB.CreateEmptyStatement(null));
        }
    }

    /// <summary>
    /// Like the symbols model, but only for sources whose provider settings carry address
    /// information, and it also declares the root count as a variable.
    /// </summary>
    internal class DatasourcesProviderSymbolsLanguagemodel : DatasourcesLanguagemodelBase
    {
        private int _rootCount;
        /// <summary>
        /// Four counters are passed to TreeNodeProvider; only index 3 is used here, to size
        /// symbolsRootInstsArr.
        /// </summary>
        private int[] _iRootComponentCounter = new int[4];

        internal DatasourcesProviderSymbolsLanguagemodel(DataSourcesObject dso, LanguageModelHelper lmh, ILanguageModelBuilderHelper lmbh, IProgramBuilder program) : base(dso, lmh, lmbh, program)
        {
        }

        internal int RootCount { get { return _rootCount; } }

        protected override int GlobalInitCallSlot
        {
            get { return 56000; }
        }

        protected override void DoCreate()
        {
            _iPseudoNodeIndex = 0;
            var root2nodeDict = new Hashtable();
            var dsDict = new Hashtable();
            TreeNodeProvider tnProvider = new TreeNodeProvider(_lmh, _lmbh, _program, "symbolsRootArr");
            

            //Symbol Tree
            int dsIdx = 0, dsAppIdx = 0;
            // dsIdx advances for every source, so a matched source keeps its position among all
            // sources; dsAppIdx counts only the matched ones.
            foreach (IDataSourceObject ds in Datasources)
            {
                var appProviderSettings = ds.ProviderSettings as IAddressInfoProviderSettings;
                if (appProviderSettings != null)
                {
                    // Unlike the plain symbols model, a dictionary of sources and the address
                    // settings are passed along.
                    tnProvider.DoCreateDataSourceSymbols(ds, root2nodeDict, dsDict,
                        dsIdx, ref _rootCount, ref _iRootComponentCounter, appProviderSettings);
                    dsAppIdx++;
                }
                dsIdx++;
            }
            // With no matching source, no arrays, count or counter are declared; only the trailing
            // empty statement is emitted.
            if (dsAppIdx > 0)
            {
                _program.AddVariableDeclaration(null, VarFlag.Local, "symbolsRootInstsArr", string.Format("ARRAY[0..{0}] OF {1}",
                            _iRootComponentCounter[3] - 1, "DatasourceAppV3.RootAddressDatasourceIndex"));
                _program.AddVariableDeclaration(null, VarFlag.Local, "symbolsRootArr", string.Format("ARRAY[0..{0}] OF {1}",
                    _rootCount - 1, RootItfOrPtrArray)); //create array with number of root symbols
                // symbolsRootCount is a UINT initialized to the same root count that sizes
                // symbolsRootArr.
                _program.AddVariableDeclaration(null, VarFlag.Local, "symbolsRootCount", TypeClass.T_UINT, _lmbh.Lit(_rootCount));
                if (CompilerVersions.GE_V35_12)
                {
                    _program.AddVariableDeclaration(null, VarFlag.Local, "_iMemberCounter", "INT");
                }
                //Warnings
                _program.AddStatement(null, tnProvider.GetErrorMessages());
            }

            _program.AddStatement(null, _lmh.LMB.CreateEmptyStatement(null));
        }
    }

    /// <summary>
    /// Emits a table of update-by-default variable paths for the supported sources and hooks it
    /// into dsInst's _defaultUpdateItems.
    /// </summary>
    internal class DatasourcesUpdateByDefaultLanguagemodel : DatasourcesLanguagemodelBase
    {
        internal DatasourcesUpdateByDefaultLanguagemodel(DataSourcesObject dso, LanguageModelHelper lmh, ILanguageModelBuilderHelper lmbh, IProgramBuilder program) : base(dso, lmh, lmbh, program)
        {
        }

        #region overrides
        protected override int GlobalInitCallSlot
        {
            get { return 600; }
        }

        protected override void DoCreate()
        {
            // Runs across all sources, so table entries are numbered continuously, e.g. two paths
            // in the first source and one in the second give indices 0, 1 and 2.
            int symbolIndex = 0;
            //implicit on
            _program.AddStatement(null, this._lmbh.LMB.CreatePragmaStatement2(null, "implicit on"));

            // Refers to dsInst in the __datasourcesInstances program, the variable the instance
            // model declares.
            IExpression DataSourceInstancesVar = _lmbh.Compo("__datasourcesInstances", "dsInst");

            int datasourceIndex = 0;
            foreach (DataSourceObject datasource in Datasources)
            {
                // Only sources that have an entry in "allDatasources" get items and an index.
                if (datasource.ProviderSettings == null || !IsDataSourceSupported(datasource))
                {
                    continue;
                }
                IDataSourceObject dsource = datasource;
                //sort update by default items
                List<string> allUpdateByDefaultVars = new List<string>();
                foreach (string updateByDefaultVar in dsource.UpdateByDefault.Keys)
                {
                    allUpdateByDefaultVars.Add(updateByDefaultVar);
                }
                // Sorting puts each path next to its neighbours so that the check below compares a
                // path with the next one in order.
                allUpdateByDefaultVars.Sort();

                for (int index = 0; index < allUpdateByDefaultVars.Count; index++)
                {
                    string varPath = allUpdateByDefaultVars[index];
                    string nextVarPath = string.Empty;
                    if (index + 1 < allUpdateByDefaultVars.Count)
                    {
                        nextVarPath = allUpdateByDefaultVars[index + 1];
                    }

                    // A path is skipped when the next path extends it with "."; for "a.b" followed
                    // by "a.b.c", only "a.b.c" gets an entry.
                    if (nextVarPath != string.Empty && nextVarPath.StartsWith(varPath + "."))
                    {
                        continue;
                    }

                    // Removes the dot before an index, e.g. "arr.[2]" becomes "arr[2]".
                    string fixedArrayVarPath = varPath.Replace(".[", "[");

                    if (CompilerVersions.GE_V35_13)
                    {
                        // With GE_V35_13 spaces are also removed, e.g. "arr[1, 2]" becomes
                        // "arr[1,2]".
                        fixedArrayVarPath = fixedArrayVarPath.Replace(" ", "");
                    }

                    IExpression updateByDefaultArrAccess = _lmbh.CreateLiteralArrayAccess("updateByDefaultArr", symbolIndex);
                    IExpression indexAssignment = _lmbh.Compo(updateByDefaultArrAccess, "iDatasourceIndex");
                    IExpression pStringAssignment = _lmbh.Compo(_lmbh.Dup(updateByDefaultArrAccess), "pString");
                    IExpression pStringVar = _lmbh.Var(string.Format("updateByDefault{0}", symbolIndex));

                    // Emits updateByDefaultArr[n].iDatasourceIndex := source index and
                    // updateByDefaultArr[n].pString := updateByDefaultN.
                    _program.AddStatement(null, this._lmbh.Assign(indexAssignment, _lmbh.Lit(datasourceIndex)));
                    _program.AddStatement(null, this._lmbh.Assign(pStringAssignment, pStringVar));
                    // Each path gets its own variable updateByDefaultN, a POINTER TO STRING(1024)
                    // initialized with the address of the path literal.
                    _program.AddVariableDeclaration(null, VarFlag.Local,
                        string.Format("updateByDefault{0}", symbolIndex), "POINTER TO STRING(1024)",
                        _lmbh.Adr(this._lmbh.LMB.CreateLiteralExpression(null, string.Format("{0}", fixedArrayVarPath))));

                    symbolIndex++;
                }

                // Advances for each supported source even when it has no paths, so the index stays
                // aligned with allDatasources.
                datasourceIndex++;

            }
            // Sized by the number of emitted entries, e.g. three entries give ARRAY[0..2].
            _program.AddVariableDeclaration(null, VarFlag.Local, "updateByDefaultArr", string.Format("ARRAY[0..{0}] OF {1}",
                symbolIndex - 1, "Datasources.UpdateByDefaultItem"));
            _program.AddVariableDeclaration(null, VarFlag.Local, "updateByDefaultCount", TypeClass.T_UINT, this._lmbh.Lit(symbolIndex));
            IExpression updateByDefaultItemsArrAccessCompo = _lmbh.Compo(_lmbh.Dup(DataSourceInstancesVar), "_defaultUpdateItems");

            _program.AddStatement(null, _lmbh.CreateAssignToCompo(updateByDefaultItemsArrAccessCompo, "diUpdateItems", this._lmbh.Lit(symbolIndex)));
            _program.AddStatement(null, _lmbh.CreateAssignToCompo(_lmbh.Dup(updateByDefaultItemsArrAccessCompo), "ppItems", _lmbh.Adr(_lmbh.Var("updateByDefaultArr"))));

            _program.AddStatement(null, this._lmbh.LMB.CreatePragmaStatement2(null, "implicit off"));

        }
        #endregion
    }
}
