/*
 * Builds the Structured Text bodies for every method of a generated function block and serializes
 * the finished block into an XML language model string. The constructor picks an empty
 * visualisation or dialog block skeleton. Generate first declares variables, which also fills
 * _genVariables with unique names. It then fills Initialize and Update, whose collected assignment
 * expressions feed ElementInfo, and then the remaining methods. BuildLanguageModel writes the XML
 * last. Many branches emit different ST text depending on the compiler version in use and the
 * major language model version. When errors were found beforehand, only Initialize gets a body,
 * holding the error messages.
 */
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
#region usings
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;
#endregion

/// <summary>
/// One instance produces the code for the single visual object held by the CodeGenContext. Generate
/// is the public entry point. The private Generate* helpers share the fields below, so they rely on
/// Generate's call order.
/// </summary>
public class STCodeGenerator
    {
    #region methodConstants
    /// <summary>
    /// These strings are used to look up methods in the block skeleton by name and to build calls
    /// in the emitted ST. They must therefore match the names that CreateFbDescription registers.
    /// The derived classes extend the sets, so the derived names also reach the base constants.
    /// </summary>
    internal abstract class VisualElementMethods
        {
        public const string INIT = "Initialize";
        public const string UPDATE = "Update";
        public const string GETUPDATERECTS = "GetUpdateRects";
        public const string SETCLIENTDATA = "SetClientData";
        public const string HANDLEINPUT = "HandleInput";
        public const string PAINT = "Paint";
        public const string SETSTATICSTATE = "SetStaticState";
        public const string CONTAINSPOINT = "ContainsPoint";
        public const string DESTRUCT = "Destruct";
        public const string GETCLIENTDATA = "GetClientData";
        public const string GETTEXTPROPERTIES = "GetTextProperties";
        public const string GETSURROUNDINGRECT = "GetSurroundingRect";
        public const string GETCLIENTSPECIFICDATA = "GetClientSpecificData";
        public const string ELEMENTINFO = "ElementInfo";
        public const string GETTEXT = "GetText";
        public const string GETTOOLTIP = "GetTooltip";
        }

    /// <summary>
    /// Methods that exist only on a whole visualisation, on top of the per-element method names
    /// inherited from the base class.
    /// </summary>
    internal abstract class VisualisationMethods : VisualElementMethods
        {
        public const string GETSIZE = "GetSize";
        public const string GETTRANSLATOR = "GetTranslator";
        public const string SETVISUFLAGSINTERNAL = "SetVisuFlagsInternal";
        public const string GETNAMESPACE = "GetNamespace";
        public const string GETNAME = "GetName";
        public const string GETELEMENTARRAY = "GetElementArray";
        public const string GETELEMENTIDARRAY = "GetElementIdArray";
        }

    /// <summary>
    /// The _OLD names are the Version_0 dialog method names. The dialog generators upper-case them
    /// before the lookup and use that upper-cased text as the method's return variable.
    /// </summary>
    internal abstract class VisualisationDialogMethods : VisualisationMethods
        {
        public const string SETDIALOGINTERFACE_OLD = "SetInterface";
        public const string SETDIALOGINTERFACE = "SetDialogInterface";
        public const string GETDIALOGINTERFACE_OLD = "GetInterface";
        public const string GETDIALOGINTERFACE = "GetDialogInterface";
        public const string GETDIALOGINTERFACESIZE_OLD = "GetInterfaceSize";
        public const string GETDIALOGINTERFACESIZE = "GetDialogInterfaceSize";
        public const string GETINSTANCE = "GetInstance";
        public const string GETRESULT = "GetResult";
        public const string SETRESULT = "SetResult";
        }
    
    /// <summary>
    /// Holds names that are not part of the element or visualisation sets but are still called from
    /// generated code.
    /// </summary>
    private abstract class GeneralMethods
        {
        /// <summary>
        /// This name is used three ways: as the lookup key for the method, as its return variable,
        /// and as a function call inside Initialize and SetClientData.
        /// </summary>
        public const string GETINITIALIZEVERSON = "GetInitializeVersion";
        }
    #endregion
#region Constants
    /// <summary>
    /// This is the ST array holding one interface reference per top-level element. CreateVarDecls
    /// declares it with bounds 0..Count-1. Every per-element loop in the generated code indexes it
    /// with the loop variable.
    /// </summary>
    private const string INTERFACEARRAY = "IElemArray";
    /// <summary>
    /// The name given to VisuBlobElemIdInitialization. GetElementIdArray returns the address of
    /// this variable.
    /// </summary>
    private const string ELEMIDARRAY = "ElemIdArray";
    /// <summary>
    /// This is the instance of the input block. Initialize calls its Initialize(THIS) method, and
    /// interface variables are redirected into it with REF=. It is internal, so other code
    /// generation classes can refer to the same name.
    /// </summary>
    internal const string INPUTINSTANCE = "GenInp";
    /// <summary>
    /// A local of Initialize, declared only when blob-init assignments exist. It is passed to every
    /// GenerateAssignment call as the element-info variable.
    /// </summary>
    private const string INIT_ELEMINFOVAR = "_visu_elementinfo_locvar";

    #endregion

    #region fields
    /// <summary>
    /// This loop template is configured in Generate with the start value 0 and the stop value
    /// Count-1. It must be configured before any method that reads RunVar or builds a controlled
    /// loop. Each loop is built from a duplicate of it.
    /// </summary>
    private ForHelper m_TemplForHelper = new ForHelper();
    /// <summary>
    /// Never null, because the constructor throws ArgumentNullException otherwise.
    /// </summary>
    private CodeGenContext _cgContext;
    /// <summary>
    /// The function block skeleton whose method bodies, declarations and attributes are filled by
    /// the generators. BuildLanguageModel names it and serializes it.
    /// </summary>
    private FbHelper m_FbGenerator;
    /// <summary>
    /// AddInternalDecls fills these names during CreateVarDecls. Every later generator reads them,
    /// so method bodies can only be produced after the declarations.
    /// </summary>
    private GeneratedVariables _genVariables = new GeneratedVariables();
    /// <summary>
    /// Stored without a null check. AddComplexInputAssignments indexes it by element GUID and
    /// implementation name to find each complex input's instance name.
    /// </summary>
    private ComplexInputInstanceList _complInputInsts;
    /// <summary>
    /// Filled at the start of Generate. Its variable list is added to the ElementInfo expressions.
    /// Its errors are reported through ErrorHandler, and its language model is written only when
    /// there were no errors.
    /// </summary>
    private ComplexElementInitialization _complexElemInit = new ComplexElementInitialization();
    /// <summary>
    /// Stays null until Generate creates it. It must exist before CreateVarDecls, which hands it to
    /// the dynamic-instance visitor and asks it for the array declarations.
    /// </summary>
    private ElementInstanceNameHelper _elementInstanceNameHelper;
    #endregion

    public STCodeGenerator(GenericFbDescription desc, ComplexInputInstanceList compInsts, CodeGenContext cgContext, VisualUsageType usageType)
        {
        // Only cgContext is checked here. The desc and compInsts arguments are used as given.
        if (cgContext == null)
            {
            throw new ArgumentNullException("cgContext");
            }
        _cgContext = cgContext;

        _complInputInsts = compInsts;

        // Only VisualUsageType.Visualization gets the plain visualisation skeleton. Every other
        // usage type gets the dialog skeleton, which also carries the dialog methods. The block's
        // name stays empty until BuildLanguageModel sets it.
        if (usageType == VisualUsageType.Visualization)
            {
            m_FbGenerator = GenericFbGenerator.CreateEmptyIVisualisationFb(String.Empty, desc, cgContext.MajorLanguageModelVersion);
            }
        else
            {
            m_FbGenerator = GenericFbGenerator.CreateEmptyIVisualisationDialogFb(String.Empty, desc, cgContext.MajorLanguageModelVersion);
            }
        }

    //this must be kept in sync with the IDL of the function block
    public static GenericFbDescription CreateFbDescription(MajorLanguageModelVersion version, bool bForDialog)
        {
        // Builds the list of method names the block must provide, each with a new random GUID. Two
        // calls therefore never yield equal GUIDs. The generators later fetch these methods by
        // name, so a name missing here makes a GetMethod lookup fail. Version_0 adds
        // GetClientSpecificData, and Version_1 adds GetText, GetTooltip and the two array getters.
        // Dialogs add the old or new interface trio per version, plus GetInstance, GetResult and
        // SetResult.
        GenericFbDescription desc = new GenericFbDescription();
        desc.FbName = "NotImportant";
        desc.FbGuid = Guid.NewGuid();

        desc.AddMethod("ContainsPoint", Guid.NewGuid());
        desc.AddMethod("GetUpdateRects", Guid.NewGuid());
        desc.AddMethod("HandleInput", Guid.NewGuid());
        desc.AddMethod("Initialize", Guid.NewGuid());
        desc.AddMethod("Paint", Guid.NewGuid());
        desc.AddMethod("SetClientData", Guid.NewGuid());
        desc.AddMethod("SetStaticState", Guid.NewGuid());
        desc.AddMethod("Update", Guid.NewGuid());
        desc.AddMethod("ElementInfo", Guid.NewGuid());
        desc.AddMethod("GetSize", Guid.NewGuid());
        desc.AddMethod("Destruct", Guid.NewGuid());
        desc.AddMethod("GetTextProperties", Guid.NewGuid());
        desc.AddMethod("GetSurroundingRect", Guid.NewGuid());
        desc.AddMethod("GetTranslator", Guid.NewGuid());
        desc.AddMethod("GetClientData", Guid.NewGuid());
        desc.AddMethod("SetVisuFlagsInternal", Guid.NewGuid());
        desc.AddMethod("GetNamespace", Guid.NewGuid());
        desc.AddMethod("GetName", Guid.NewGuid());
        // Because the checks test for exact equality, a version other than Version_0 or Version_1
        // gets neither extra group of methods.
        if (version == MajorLanguageModelVersion.Version_0)
            {
            desc.AddMethod("GetClientSpecificData", Guid.NewGuid());
            }
        if (version == MajorLanguageModelVersion.Version_1)
            {
            desc.AddMethod("GetText", Guid.NewGuid());
            desc.AddMethod("GetTooltip", Guid.NewGuid());
            desc.AddMethod("GetElementArray", Guid.NewGuid());
            desc.AddMethod("GetElementIdArray", Guid.NewGuid());
            }
        if (bForDialog)
            {
            if (version == MajorLanguageModelVersion.Version_0)
                {
                desc.AddMethod("GetInterface", Guid.NewGuid());
                desc.AddMethod("SetInterface", Guid.NewGuid());
                desc.AddMethod("GetInterfaceSize", Guid.NewGuid());
                }
            if (version == MajorLanguageModelVersion.Version_1)
                {
                desc.AddMethod("GetDialogInterface", Guid.NewGuid());
                desc.AddMethod("SetDialogInterface", Guid.NewGuid());
                desc.AddMethod("GetDialogInterfaceSize", Guid.NewGuid());
                }
            desc.AddMethod("GetInstance", Guid.NewGuid());
            desc.AddMethod("GetResult", Guid.NewGuid());
            desc.AddMethod("SetResult", Guid.NewGuid());
            }
        // FB_Reinit, GetInitializeVersion and FB_Exit are added for every version and usage type,
        // and GenerateReInit, GenerateGetInitializeVersion and GenerateExit fetch them
        // unconditionally.
        desc.AddMethod("FB_Reinit", Guid.NewGuid());//old FB_Init
        desc.AddMethod("GetInitializeVersion", Guid.NewGuid());
        desc.AddMethod("FB_Exit", Guid.NewGuid());
        return desc;
        }

    #region code generation
    /// <summary>Generates the visualisation function block in ST code.</summary>
	/// <param name="errors"></param>
    /// <param name="stsUsedInputVars">The variables used in the visuelements that are lefthandsided in the visualisations.</param>
    /// <param name="usageType">Indicates if the dialog interface must be available or not.</param>
    /// <param name="codeListTable">fills the list with symfile information if codeListTable is not null.</param>
    public string Generate(GlobalErrorChecks errors, string[] stsUsedInputVars, VisualUsageType usageType, List<List<string>> codeListTable)
        {
        // These asserts act only in debug builds. In release builds, a null argument fails later,
        // at the first dereference.
        Debug.Assert(stsUsedInputVars != null);
        Debug.Assert(errors != null);

        if (errors.NoErrors)
            {
            // Filled before CreateVarDecls because the dynamic-instance visitor built there
            // receives _complexElemInit and reads from it.
            _complexElemInit.Fill(_cgContext);
            m_FbGenerator.Declaration.InvalidatePrefix("__blobinit_"); //remove all variables that give "blobinit" as a prefix (used for initialisation of visuelements)

            // The helper is built from the flat element list, which includes nested children. It
            // turns instance names into array-element names for compilers from 3.2.0.4.
            _elementInstanceNameHelper = new ElementInstanceNameHelper(_cgContext.AllElementsFlat);
            
            FindDynamicInstancesVisitor usedAnims;
            // Besides declaring the element array and the dynamic instances, this runs
            // AddInternalDecls. That call fills _genVariables, which the following generators
            // read.
            CreateVarDecls(m_FbGenerator.Declaration, out usedAnims, usageType);
            AddVisuFunctionBlockAttributes();

            // For example, with 5 top-level elements the template becomes FOR
            // _visu_localloop_element_index := 0 TO 4. With no elements the stop value would be
            // -1, but GenerateElementForControlledStatement then emits an empty statement instead
            // of a loop.
            m_TemplForHelper.SetStartExpression("_visu_localloop_element_index", "INT", "0");
            m_TemplForHelper.StopExpression = String.Format(CultureInfo.InvariantCulture, "{0}", _cgContext.VisualElemList.Count - 1);

            // When the compiler flag is set, this uses the frames-count array name that
            // AddInternalDecls assigns for compilers from 3.3.1.0. Otherwise the fixed literal
            // name is passed.
            string stFramesCountVar = CompilerVersions.GE_V33_1_0
                                          ? _genVariables.FramesCountArrayVar
                                          : "unuseddummy";
            FramesMaximalElementCounterHelp framesCounter = new FramesMaximalElementCounterHelp(stFramesCountVar);
            
            string[] stsAssignInit;
            // The expressions are collected in this order: used input variables first, then
            // Initialize's assignment values, then Update's, then the complex-element-init
            // variables. The full list becomes ElementInfo's data server expressions.
            List<string> liAssignments = new List<string>();
            liAssignments.AddRange(stsUsedInputVars);
            // Initialize must be generated before GetUpdateRects, because GenerateInit fills
            // framesCounter with every flat element and GetNestedElementCount later reads it.
            GenerateInit(m_FbGenerator, usedAnims, out stsAssignInit, framesCounter);
            liAssignments.AddRange(stsAssignInit);

            string[] stsAssignUpdate;
            GenerateUpdate(m_FbGenerator, usedAnims, out stsAssignUpdate);
            liAssignments.AddRange(stsAssignUpdate);

            // SetStaticState, Paint, ContainsPoint, GetUpdateRects, SetClientData, HandleInput and
            // GetSize do not depend on each other. They only need the declarations and the loop
            // template prepared above.
            GenerateSetStaticState(m_FbGenerator);
            GeneratePaint(m_FbGenerator);
            GenerateContainsPoint(m_FbGenerator);
            GenerateGetUpdateRects(m_FbGenerator, framesCounter);
            GenerateSetClientData(m_FbGenerator);
            GenerateHandleInput(m_FbGenerator);
            GenerateGetSize(m_FbGenerator);

            // ElementInfo is generated only after Initialize and Update, because it needs every
            // collected assignment expression.
            liAssignments.AddRange(_complexElemInit.GetVariableList(_cgContext.VisualObject));
            GenerateElementInfo(liAssignments.ToArray());


            GenerateGetTranslator(m_FbGenerator);
            // The version checks test for equality, so each version gets only its own group of
            // getters. These must match the methods CreateFbDescription registered for the same
            // version.
            if (_cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_0)
                {
                GenerateGetClientData(m_FbGenerator);
                GenerateGetClientSpecificData();
                }
            if (_cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_1)
                {
                GenerateGetElementArray();
                GenerateGetElementIdArray();
                }
            GenerateSetVisuFlagsInternal();
            GenerateGetName();
            GenerateGetNamespace(m_FbGenerator);
            GenerateReInit();
            GenerateGetInitializeVersion();
            GenerateExit();
            // The dialog getters and setters are emitted only for dialog usage types, matching the
            // dialog skeleton chosen in the constructor.
            if (Utilities.IsDialogVisualization(usageType))
                {
                GenerateDialogGetInterface(_cgContext.InterfaceInfo);
                GenerateDialogSetInterface(_cgContext.InterfaceInfo);
                GenerateDialogGetInterfaceSize(_cgContext.InterfaceInfo);
                GenerateDialogGetInstance();
                GenerateDialogGetSetResult();
                }

            #region make FB_Destruct empty

            // Destruct gets an empty statement as its body, whatever the skeleton held.
            m_FbGenerator.GetMethod(VisualElementMethods.DESTRUCT).Statements = new Statement();
            #endregion
            }
        else
            {
            // In the error path, no variables are declared and no other method gets a body. Only
            // Initialize receives the error message statements.
            m_FbGenerator.Implicit = true;
            GenerateErrorInitMethod(errors);
            }

        // end of standard generation
        return BuildLanguageModel(errors, codeListTable);
        }

    /// <summary>Builds the language model of the visu ST code.</summary>
    private string BuildLanguageModel(GlobalErrorChecks errors, List<List<string>> codeListTable)
        {
        // The XML is written into a string buffer and returned as text. The writer is closed in
        // the finally block even if generation throws. Closing it flushes any pending XML into the
        // StringWriter before ToString reads it.
        StringWriter stringWriter = new StringWriter();
        XmlWriter xmlWriter = null;
        try
            {
            xmlWriter = new XmlTextWriter(stringWriter);
            LanguageModelGenerator langModelGen = new LanguageModelGenerator(xmlWriter, codeListTable);
            langModelGen.MessageGuidPragma = _cgContext.VisualObject.MessageGuidPragma;
            // The block's name is set here rather than in the constructor, so both the error path
            // and the normal path get the name derived from the visual object.
            m_FbGenerator.Name = Common.GetVisuTypename(_cgContext.VisualObject.MetaObject.Name);
            m_FbGenerator.Generate(langModelGen);
            // The complex-element-init model is appended only without errors, because
            // _complexElemInit.Fill ran only in that case.
            if (errors.NoErrors)
                {
                _complexElemInit.GetLanguageModel(xmlWriter, _cgContext.VisualObject);
                }
            }
        finally
            {
            if (xmlWriter != null)
                {
                xmlWriter.Close();
                }
            }
        return stringWriter.ToString();
        }

    private void AddVisuFunctionBlockAttributes()
        {
        // add interface attribute to let the editor indicate that this code was regenerated
        // we add the attribute even if there is no interface for compatibility reasons
        // (to allow an automatic invalidation of an invalid instance with the "new"/"old" libraries)
        m_FbGenerator.Attributes.Add("visuattr_hasinterfacechecksum", String.Empty);
        // Either the checksum attribute or visuattr_emptyinterface is added, never both, next to
        // the marker attribute added unconditionally above.
        if (_cgContext.InterfaceInfo != null)
            {
            m_FbGenerator.Attributes.Add(
                Attributes.GeneratedVisuAttributes.GetInterfaceChecksumAttribute(_cgContext.InterfaceInfo.Checksum),
                String.Empty);
            }
        else
            {
            m_FbGenerator.Attributes.Add("visuattr_emptyinterface",
                                         String.Empty);
            }

        // add profile compatibility attributes
        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 0, 0) && _cgContext.VisualObject.ProfileCompatibilityId >= 0)
            {
            m_FbGenerator.Attributes.Add("visuattr_hasprofilecompatibility", String.Empty);
            m_FbGenerator.Attributes.Add(Attributes.GeneratedVisuAttributes.GetProfileCompatibilityAttribute(_cgContext.VisualObject.ProfileCompatibilityId), String.Empty);
            }
        }

    /// <summary> Generates the FB code with no code in the Initialize method (+ error messages in addition). </summary>
    private void GenerateErrorInitMethod(GlobalErrorChecks errors)
        {
        // Only Initialize gets a body here. It is a statement list holding the collected error
        // messages, so they appear when the generated block is compiled.
        MethodHelper mhInit = m_FbGenerator.GetMethod(VisualElementMethods.INIT);
        StatementList stmts = new StatementList();
        stmts.AddStatement(errors.ErrorMessages);
        mhInit.Statements = stmts;
        }
    #region Variable Declaration

    /// <summary>
    /// Scans the top-level type nodes for a pointer named m_pAbsoluteAnimation with exactly one
    /// child. Below it there must be a structure with one child and, under that, a structure with
    /// exactly four children. The method returns true if any of those four basic nodes has a
    /// non-empty value text. The loop keeps scanning after a match, and any shape other than this
    /// yields false.
    /// </summary>
    private bool NeedsCenter(ITypeNodeTree tntree)
        {
        bool bRet = false;

        foreach (ITypeNode tn in tntree.TypeNodes)
            {
            if ((tn is IPointerTypeNode) &&
                tn.Name == "m_pAbsoluteAnimation" &&
                tn.ChildCount == 1)
                {
                IStructuredTypeNode sttn2 = tn.GetChild(0) as IStructuredTypeNode;

                if (sttn2 != null &&
                    sttn2.ChildCount == 1)
                    {
                    IStructuredTypeNode sttn3 = sttn2.GetChild(0) as IStructuredTypeNode;

                    if (sttn3 != null &&
                        sttn3.ChildCount == 4)
                        {
                        for (int i = 0; i < sttn3.ChildCount; i++)
                            {
                            IBasicTypeNode btn = sttn3.GetChild(i) as IBasicTypeNode;

                            if (btn != null)
                                {
                                if (btn.Value != null && btn.Value.ToString().Length > 0)
                                    bRet = true;
                                }
                            }
                        }
                    }
                }
            }

        return bRet;
        }

	#endregion

    private void CheckForDuplicateInstanceNames(ErrorHandler errHandler, FlatVisualElementList visualElemList)
        {
        ElementInstanceNameHelper nameHelper = new ElementInstanceNameHelper(visualElemList);

        if (nameHelper.HasErrors)
            {
            foreach (string st in nameHelper.ErrorMessages)
                {
                errHandler.AddErrorMessage(st);
                }
            }
        }

    #region method generation
    /// <summary>Generates the initialize method.</summary>
    private void GenerateInit(FbHelper fb, FindDynamicInstancesVisitor usedAnims, out string[] assignedValues, FramesMaximalElementCounterHelp framesCounter)
        {
        MethodHelper mhInit = fb.GetMethod(VisualElementMethods.INIT);
        StatementList stmts = new StatementList();
        // The handler writes into the same statement list that becomes the body, so its messages
        // end up in Initialize.
        ErrorHandler errh = new ErrorHandler(this, stmts);
        if (errh.MissingVisualManagerErrorNeeded && Common.CompilerVersionManager.CompilerVersionToUse() < new Version("3.2.1.1"))
            {
            errh.AddMissingVisualManagerError();
            }

        // Client data allocation comes first, so the background client index is registered before
        // any element is initialized.
        stmts.AddStatement(GenerateAllocateClientDataCode());

        // reset the InitializationVar
        stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0} := FALSE;", _genVariables.InitializationVar));

        // Stores Initialize's first input in the parent variable. GenerateExit and
        // AfterInitializeHelper later test this variable against 0.
        stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0} := {1};",
                                         _genVariables.ParentVisuVar,
                                         mhInit.Declaration.GetVar(Operator.VAR_INPUT, 0).
                                             name));

        // Records the current value of GetInitializeVersion(). SetClientData compares against it
        // and re-initializes when the two differ.
        stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0} := {1}();", _genVariables.LastFoundVersionVar,
                                         GeneralMethods.GETINITIALIZEVERSON));

        #region Check for dublicate instance names
        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 2, 1, 20))
            {
            CheckForDuplicateInstanceNames(errh, _cgContext.AllElementsFlat);
            }
        #endregion Check for dublicate instance names

        #region fill visuelement interface array
        // Collects the ids of elements that implement IVisualElem6. AddBlobInitAssignments
        // declares them only for Version_1.
        VisuBlobElemIdInitialization blobElemIds = new VisuBlobElemIdInitialization(ELEMIDARRAY);
        // This loop walks the top-level list, not the flat one, so index i is the element's slot
        // in the interface array. For example, three elements produce IElemArray[0], [1] and [2].
        for (int i = 0; i < _cgContext.VisualElemList.Count; ++i)
            {
            IVisualElem ive = _cgContext.VisualElemList[i];

            #region v3.2 and higher
            if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.4"))
                {
                stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0}[{1}] := {2};", INTERFACEARRAY, i, _elementInstanceNameHelper.GetArrayInstanceName(ive.InstanceName)));
                }
            #endregion v3.2

            #region v3.1
            else
                {
                stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0}[{1}] := {2};", INTERFACEARRAY, i, ive.InstanceName));
                }
            #endregion v3.1

            IVisualElem6 ive6 = ive as IVisualElem6;
            if (ive6 != null)
                {
                blobElemIds.AddElemId(ive6.Id);
                }
            }
        #endregion

        #region initialize used visuelement instances (not method calls)
        // Assignments for dynamic instances used more than once are emitted before any element's
        // input values are assigned.
        foreach (string st in usedAnims.UsedDynamicInstances.MultipleUsages.GetAssignments())
            {
            stmts.AddStatement(st);
            }
        #endregion

        #region initialize all input values
        // This collector gathers the blob-init assignments for all flat elements.
        // CurrentElementNumber tells it which flat element the visitor is currently processing.
        VisuBlobInitInitialization blobInitInit = new VisuBlobInitInitialization(_cgContext);
        List<string> liAllAssignmentValues = new List<string>();
        bool addAssignmentValues = Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.1.3.2");
        // This counter starts at -1 and is incremented at the top of each pass, so the first flat
        // element is number 0. Unlike i above, it counts the flat list, which includes nested
        // children.
        int iElementNumber = -1;
        foreach (FlatVisualElementEntry fve in _cgContext.AllElementsFlat)
            {
            ++iElementNumber;
            IVisualElem ive = fve.Element;
            string instName = ive.InstanceName;
            #region v3.2 and higher
            if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.4"))
                {
                instName = _elementInstanceNameHelper.GetArrayInstanceName(instName);
                }
            #endregion v3.2
            ITypeNodeTree tntree = _cgContext.DescriptionTrees.GetTypeNodeTree(ive.Identification);

            blobInitInit.CurrentElementNumber = iElementNumber;
            // The visitor runs in initialization mode (the third argument is true). It gets the
            // NeedsCenter result, the blob-init collector and the interface info, none of which
            // Update's visitor receives.
            VarAssignGeneratorVisitor assignVisitor = new VarAssignGeneratorVisitor(instName, usedAnims.UsedDynamicInstances, true, m_FbGenerator, NeedsCenter(tntree), blobInitInit, _cgContext.InterfaceInfo, _cgContext, null);
            tntree.Accept(assignVisitor);
            if (addAssignmentValues)
                {
                liAllAssignmentValues.AddRange(assignVisitor.AssignmentValuesInit);
                }
            // Extra variables the visitor needs become locals of Initialize.
            mhInit.Declaration.AddVariables(assignVisitor.AdditionalVariables);
            if (assignVisitor.UsingInstanceLazies)
                {
                // The attribute is stored with a null value, so only the key's presence marks that
                // the method uses instance lazies.
                mhInit.Attributes[CompileAttributes.ATTRIBUTE_USESINSTANCELAZIES] = null;
                }
            string[] stsAssignmentValues = assignVisitor.GetAssignments();
            // Each statement gets a source position derived from its element's root list index, so
            // compile messages can point back to that element.
            VisualSourcePosition gensp = VisualSourcePosition.GetCompilePositionForElement(fve.RootElementListIndex);
            gensp.AnyGeneratedMethod = true;
            foreach (string et in stsAssignmentValues)
                {
                VisualSourcePosition sp = assignVisitor.GetSourcePosition(et, gensp);
                stmts.AddStatement(et, sp);
                }

            // The input type-node generator always runs. The complex-element generator is added
            // only if any complex init instance exists.
            List<IAdditionalGeneration> liGeneratiors = new List<IAdditionalGeneration>(2);
            liGeneratiors.Add(new InputTypeNodeInitialisationGenerator());
            if (usedAnims.UsedDynamicInstances.HasComplexInitInstances())
                liGeneratiors.Add(new ComplexElementInitializationGenerator());
            AdditionalCodeGeneratorVisitor acgVisit = new AdditionalCodeGeneratorVisitor(_cgContext, ive, instName, liGeneratiors.ToArray(), usedAnims.UsedDynamicInstances);
            tntree.Accept(acgVisit);
            string[] additionalGenerated = acgVisit.GeneratedExpressions;
            foreach (string st in additionalGenerated)
                {
                stmts.AddStatement(st);
                }

            if (Common.CompilerVersionManager.CompilerVersionToUse() < new Version(3, 3, 1, 0))
                {
                // 3.3.1.0 uses AssignOutputs
                //assigns the elements meant for the complex input, if there are any.
                AddComplexInputAssignments(ive, stmts, usedAnims.UsedDynamicInstances, gensp, _cgContext.IdentifierGenerator, out assignedValues);
                liAllAssignmentValues.AddRange(assignedValues);
                }

            // Every flat element is counted, so the frames counter knows every frame, including
            // frames nested in groups.
            framesCounter.AddElement(fve.Element);
            }
        assignedValues = liAllAssignmentValues.ToArray();


        bool bUseAssignOutputsOnly = Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 0, 0);
        if (!bUseAssignOutputsOnly)
            {
            AddAssignElemNumbersCode(stmts);
            }
        // Input initialization and the complex-init redirects come after all per-element
        // assignments and before the groups.
        AddInputInitializeCode(stmts);
        AddComplexInitializsationInitializeCode(stmts, usedAnims.UsedDynamicInstances);
        #region enumerate groups
        NestedElementChildInfo[] allNestedElementInfo = usedAnims.UsedDynamicInstances.NestedElements;
        AddNestedElementInitializations(stmts, errh, allNestedElementInfo);
        if (bUseAssignOutputsOnly)
            {
            AddAssignElemNumbersCode(stmts);
            }
        #endregion enumerate groups
        #endregion

        #region Call InitInit for all of the visu elements
        // The loop body calls Initialize(THIS^) on each element. In the simple case,
        // AddBlobInitAssignments adds the blob assignment to this same body. Otherwise it emits
        // separate loops into stmts.
        StatementList liBlobInitInit = new StatementList();
        Statement CallInitInit = new Statement(String.Format(CultureInfo.InvariantCulture, "{0}[{1}].Initialize(THIS^);",
                                               INTERFACEARRAY, m_TemplForHelper.RunVar));
        liBlobInitInit.AddStatement(CallInitInit);
        AddBlobInitAssignments(fb, mhInit, stmts, blobInitInit, blobElemIds, allNestedElementInfo, liBlobInitInit, allNestedElementInfo);
        // With no elements this adds an empty statement, so no loop with stop value -1 is emitted.
        stmts.AddStatement(GenerateElementForControlledStatement(liBlobInitInit));
        errh.AddErrorMessages(!blobInitInit.Empty);
        #endregion

        #region allocate space for the number of elements in a frame
        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 1, 0))
            {
            if (framesCounter.Necessary())
                {
                fb.Declaration.AddVariable(framesCounter.GetDeclaration());
                stmts.AddStatement(framesCounter.GetInitializationCode(_cgContext.Identifiers, _elementInstanceNameHelper));
                }
            }
        #endregion allocate space for the number of elements in a frame

        #region on library level listen
        // The after-init code is appended last, so it runs after every element has been
        // initialized.
        AfterInitializeHelper afterInitializeHelper = new AfterInitializeHelper(mhInit, this);
        stmts.AddStatement(afterInitializeHelper.MethodCode);
        #endregion on library level listen
        mhInit.Statements = stmts;
        }

    /// <summary>
    /// Adds statements initializing nested elements (groups) in a visualization.
    /// </summary>
    /// <param name="stmts"></param>
    /// <param name="errh"></param>
    /// <param name="nestedElementChildInfo">Must not be null but may be empty.</param>
    private void AddNestedElementInitializations(StatementList stmts, ErrorHandler errh, NestedElementChildInfo[] nestedElementChildInfo)
        {
        Debug.Assert(nestedElementChildInfo != null);

        if ((nestedElementChildInfo.Length > 0) && (Common.CompilerVersionManager.CompilerVersionToUse() < new Version(3, 3, 0, 0)))
            {
            errh.AddGroupsNotYetSupportedError();
            return;
            }
        else if (nestedElementChildInfo.Length > 0)
            {
            // The library check is added once for all groups, before their blocks.
            errh.AddGroupsLibrayCheck();
            #region neste elements available
            foreach (NestedElementChildInfo nei in nestedElementChildInfo)
                {
                StringBuilder stb = new StringBuilder(1000);

                stb.AppendLine("{implicit on}");

                // assign values to array
                string[] sts = nei.ChildInstanceNames;
                for (int i = 0; i < sts.Length; i++)
                    {
                    string stChild = _elementInstanceNameHelper.GetArrayInstanceName(sts[i]);
                    stb.AppendLine(string.Format("{0}[{1}] := {2};", nei.InterfaceArrayName, i, stChild));
                    }

                // tell the 'nested element' (group) about its children
                string stElement = _elementInstanceNameHelper.GetArrayInstanceName(nei.NestedElement.InstanceName);
                stb.AppendLine(String.Format("{0}.{1}.pReferences := ADR({2});", stElement, nei.ChildrenStructureVarName, nei.InterfaceArrayName));
                if (this._cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_1)
                    {
                    stb.AppendLine(String.Format("{0}.{1}.pElemIds := ADR({2});", stElement, nei.ChildrenStructureVarName, nei.ChildrenElemIdsVarName));
                    }
                if (this.GenerateNumberOfGroupedElementAssignment())
                    {
                    stb.AppendLine(String.Format("{0}.{1}.iCount := {2};", stElement, nei.ChildrenStructureVarName, sts.Length));
                    }

                stb.AppendLine("{implicit off}");

                stmts.AddStatement(stb.ToString());
                }
            #endregion
            }
        }

    private bool GenerateNumberOfGroupedElementAssignment()
        {
        Version curVersion = Common.CompilerVersionManager.CompilerVersionToUse();
        Version v33_0 = new Version(3, 3, 0, 0);
        Version v33_0_10 = new Version(3, 3, 0, 10);
        Version v33_0_20 = new Version(3, 3, 0, 20);
        if (curVersion >= v33_0_20)
            {
            return true;
            }
        else if (curVersion >= v33_0 && curVersion < v33_0_10)
            {
            return true;
            }
        else if (this._cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_1 && curVersion >= v33_0_10 && curVersion < v33_0_20)
            {
            return true;
            }

        return false;
        }

    /// <summary>
    /// Appends a VAR_STAT section to the block's existing additional declarations. It holds the
    /// blob-init declarations if any, and for Version_1 the element-id declarations for the top
    /// level and for each group that has them. The section is emitted even when nothing is declared
    /// in it. GenerateInit passes the same group array as both group parameters.
    /// </summary>
    private void AddBlobInitAssignments(FbHelper fb, MethodHelper mh, StatementList stmts, VisuBlobInitInitialization blobinit, VisuBlobElemIdInitialization blobinitElemIds, NestedElementChildInfo[] nestedElementInfo, StatementList loopstmts, NestedElementChildInfo[] nestedElementChildInfo)
        {
        StringBuilder sb = new StringBuilder(fb.Declaration.AdditionalDeclarations);
        sb.AppendLine("VAR_STAT");
        if (!blobinit.Empty)
            {
            sb.Append(blobinit.GetVariableDeclaration());
            }
        if (this._cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_1)
            {
            sb.Append(blobinitElemIds.GetVariableDeclaration());
            foreach (NestedElementChildInfo nei in nestedElementInfo)
                {
                if (nei.BlobInitElemIds != null)
                    {
                    sb.Append(nei.BlobInitElemIds.GetVariableDeclaration());
                    }
                }
            }
        sb.AppendLine("END_VAR");
        fb.Declaration.AdditionalDeclarations = sb.ToString();

        #region if required set the value for the 'clientdata' pointer inthe blob init backend
        if (!blobinit.Empty)
            {
            mh.Declaration.AddVariable(Operator.VAR, this._cgContext.Identifiers.Visu_StructElementInfo, INIT_ELEMINFOVAR);
            if (Common.CompilerVersionManager.CompilerVersionToUse() < new Version(3,3,0,0) || nestedElementChildInfo.Length == 0)
                {
                string stLoopInvariant;
                string stBlobAssignment = blobinit.GenerateAssignment(INTERFACEARRAY, m_TemplForHelper.RunVar, INIT_ELEMINFOVAR, 0, out stLoopInvariant);
                stmts.AddStatement(stLoopInvariant);
                loopstmts.AddStatement(stBlobAssignment);
                return;
                }
            string stIndexVarName = m_TemplForHelper.RunVar;
            // 3.3 and above
            Dictionary<System.Guid, NestedElementChildInfo> dictNestedElemGuid2Children = new Dictionary<Guid, NestedElementChildInfo>();
            // Each group is keyed by its GUID, so the recursive generator can find its child-array
            // name. Two groups with the same GUID would make Dictionary.Add throw.
            foreach (NestedElementChildInfo nei in nestedElementChildInfo)
                {
                dictNestedElemGuid2Children.Add(nei.NestedElement.Identification, nei);
                }
            // generate the complex blob init code.
            // we try to minimize the number of loops by generating multiple for loops, breaking if 
            // a nested element is reached
            StringBuilder sbGenerated = new StringBuilder(this._cgContext.VisualElemList.Count / 20 * 150);
            // The list is copied into an array so that top-level elements and group children can
            // be passed to the recursive generator in the same way.
            IVisualElem[] visuElements = new IVisualElem[_cgContext.VisualElemList.Count];
            for(int i = 0; i < this._cgContext.VisualElemList.Count; ++i)
                {
                visuElements[i] = this._cgContext.VisualElemList[i];
                }
            int iNumInitialized;
            string stLoopInvariant2;
            GenerateBlobInitCodeRecursive(sbGenerated, 0, visuElements, INTERFACEARRAY, 
                stIndexVarName, blobinit, dictNestedElemGuid2Children, true, out iNumInitialized, out stLoopInvariant2);
            stmts.AddStatement(stLoopInvariant2);
            stmts.AddStatement(sbGenerated.ToString());
            }
        #endregion
        }

    /// <summary>Generates blob init code for all Visu_blobinit[initial] assigment expressions.</summary>
    /// <param name="sb">generated code appended</param>
    /// <param name="iLoopStartIndex">the loop index pf the for-loop we are generating for the vis elems.</param>
    /// <param name="visuElements">visu elemnts	</param>
    /// <param name="stItfArray">name of the interface array to actually access the elements of the visu elements</param>
    /// <param name="stLoopVar">name of the loop variable</param>
    /// <param name="blobinit">collector object for all visu_blobinit assignments that should be movcd outside of the loop, this is always the visu element at runVar</param>
    /// <param name="dictNestedElemGuid2Children">collector object for the visu elements forming nested structures</param>
    /// <param name="iNumInitializedElems">A reference to an integer variable that returns the number of elements that got init code through the loop of iLoopStartIndex only</param>
    /// <param name="stInvariant">A reference to a stirng that returns the possible loop invariant in nested structures for the element [RunVar].</param>
    /// <param name="bTopLevel">'true' for the top level loop, so only in that case array access is allowed</param>
    private void GenerateBlobInitCodeRecursive(StringBuilder sb, int iLoopStartIndex, IVisualElem[] visuElements, string stItfArray, string stLoopVar, VisuBlobInitInitialization blobinit, Dictionary<Guid, NestedElementChildInfo> dictNestedElemGuid2Children, bool bTopLevel, out int iNumInitializedElems, out string stInvariant)
        {
        // Emits one FOR loop for each run of non-group elements and recurses into each group's
        // children, while the loop index keeps counting across levels. Take the top level [a, b,
        // G(c, d), e]. It gives FOR 0 TO 1 for a and b, then the child loop FOR 2 TO 3, then FOR 4
        // TO 5 for G and e. G itself is counted after its children. iNumInitializedElems returns
        // 6.
        Debug.Assert(sb != null);
        Debug.Assert(visuElements != null);

        #region logic
        // iterates over visuElements
        // - tries to find IVisualElem5 (=nested visu element)
        // - if found, generates the blob init code for all visu elements that were find before the current (end of loop reached)
        // - then calls oneself again, with the nested children passed as visuElements and adds the generated code (recursion stopper = no IVisualElem5 found
        #endregion

        int iLoopConstructStart = iLoopStartIndex;
        // The recursion stops once a child list contains no group that still has to be handled.
        IVisualElem5 visuElemNested = null; // the nested element (IVisualElem5) - used in recursive calls
        IVisualElem[] visuElemChildren = null; // the children of the nested element in 'visuElemNested' - used in recursive calls
        int iElemIndex = 0;
        bool bNestedElementHandled = false;
        iNumInitializedElems = 0;
        int iNumInitializedElemsNested = 0;
        stInvariant = string.Empty;
        while (iElemIndex < visuElements.Length)
            {
            // This offset is how far the running index is ahead of the slot in stItfArray. In the
            // example, the top level's second pass runs 4..5 against slots 2..3, an offset of 2,
            // which equals the children already handled. Child arrays start at slot 0, so nested
            // calls also add iLoopStartIndex.
            int iNumElemsForInvariant = bTopLevel ? iNumInitializedElemsNested : iLoopStartIndex + iNumInitializedElemsNested;
            // The assignment text is produced before the run length is known, and stInvariant is
            // overwritten on each pass, so only the value from the final pass is returned.
            string stAssignBlobInit = blobinit.GenerateAssignment(stItfArray, stLoopVar, INIT_ELEMINFOVAR, iNumElemsForInvariant, out stInvariant);
            visuElemNested = null;
            visuElemChildren = null;
            int iLocalLoopCount = 0;
            for (; iElemIndex < visuElements.Length; ++iElemIndex)
                {
                // The scan stops at a group that has not been handled yet. Right after recursion,
                // iElemIndex still points at that group, so the next pass counts it as an ordinary
                // loop entry and clears the children returned for it.
                if (Utilities.IsNestedElement(visuElements[iElemIndex], out visuElemNested, out visuElemChildren) && !bNestedElementHandled)
                    {
                    break;
                    }
                ++iLocalLoopCount;
                if (bNestedElementHandled)
                    {
                    visuElemChildren = null;
                    }
                bNestedElementHandled = false;
                }

            iNumInitializedElems += iLocalLoopCount;
            // No loop is emitted when the run is empty, for example when the first element is
            // itself a group.
            if (iLocalLoopCount > 0)
                {
                sb.AppendLine(String.Format(CultureInfo.InvariantCulture, "FOR {0} := {1} TO {2} DO", stLoopVar, iLoopConstructStart, iLoopConstructStart + iLocalLoopCount - 1));
                sb.AppendLine(stAssignBlobInit);
                sb.AppendLine("END_FOR");
                iLoopConstructStart += iLocalLoopCount;
                }

            if (visuElemChildren != null)
                {
                Debug.Assert(visuElemNested != null);
                // Every group met here must have an entry in the dictionary, because a missing key
                // makes the indexer throw.
                NestedElementChildInfo nci = dictNestedElemGuid2Children[visuElemNested.Identification];
                Debug.Assert(nci != null);
                string stInvariant2;
                int iNumChildElems;
                // The children are accessed through the group's own interface array, starting at
                // the current running index. Their count advances iLoopConstructStart, so the next
                // loop continues after them.
                GenerateBlobInitCodeRecursive(sb, iLoopConstructStart, visuElemChildren, nci.InterfaceArrayName, 
                    stLoopVar, blobinit, dictNestedElemGuid2Children, false, out iNumChildElems, out stInvariant2);
                iNumInitializedElemsNested += iNumChildElems;
                iNumInitializedElems += iNumChildElems;
                iLoopConstructStart += iNumChildElems;
                bNestedElementHandled = true;
                }
            }
        }

    /// <summary>Generates the code for assigning the visu element numbers.</summary>
    private void AddAssignElemNumbersCode(StatementList stmts)
        {
        // For example, four top-level elements give AssignElemNumbers(ADR(IElemArray), 4, 0);. The
        // function's actual name comes from the identifiers.
        stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{3}(ADR({0}), {1}, {2});",
            INTERFACEARRAY, _cgContext.VisualElemList.Count, 0, _cgContext.Identifiers.Visu_FctAssignElemNumbers));
        }

    /// <summary>
    /// Generates the code for initializing the input parameters.
    /// </summary>
    private void AddInputInitializeCode(StatementList stmts)
        {
        // The input instance is initialized with THIS. Then each interface variable for which
        // IsRedirectedVariable holds gets a reference, for example GenInp.x REF= x;. Without
        // interface info, only the Initialize call is emitted.
        stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0}.Initialize(THIS);", INPUTINSTANCE));

        VarInfo[] scalarInterfaceVars = null;
        if (_cgContext.InterfaceInfo != null)
            scalarInterfaceVars = _cgContext.InterfaceInfo.Variables;
        if (scalarInterfaceVars != null)
            {
            for (int i = 0; i < scalarInterfaceVars.Length; ++i)
                {
                // add redirects if the namespace is an import and the variable is not static
                if (_cgContext.InterfaceInfo.IsRedirectedVariable(scalarInterfaceVars[i]))
                    {
                    stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0}.{1} REF= {1};{2}", INPUTINSTANCE, scalarInterfaceVars[i].name, Environment.NewLine));
                    }
                }
            }
        }


    /// <summary>
    /// For each top-level element with a complex init instance, every redirected interface variable
    /// gets a REF= into that instance, for example Inst.x REF= x;. Elements with a null or empty
    /// instance name are skipped, and nothing is emitted without interface info.
    /// </summary>
    private void AddComplexInitializsationInitializeCode(StatementList stmts, DynamicInstancesList dynInsts)
        {
        int cntInstances = _cgContext.VisualElemList.Count;

        // for all visu elements with complex initialisation instances at the interface, add redirects
        IVisualElem ive = null;
        string stInstName = null;
        VarInfo[] scalarInterfaceVars = null;
        if (_cgContext.InterfaceInfo != null)
            scalarInterfaceVars = _cgContext.InterfaceInfo.Variables;
        if (scalarInterfaceVars != null)
            {
            for (int i = 0; i < cntInstances; ++i)
                {
                ive = _cgContext.VisualElemList.GetVisualElem(i);

                stInstName = dynInsts.GetComplexInitInstance(ive);
                if (!String.IsNullOrEmpty(stInstName))
                    {
                    // complex init instance, add redirects for all scalar instances
                    for (int j = 0; j < scalarInterfaceVars.Length; ++j)
                        {
                        // add redirects if the namespace is an import and the variable is not static
                        if (_cgContext.InterfaceInfo.IsRedirectedVariable(scalarInterfaceVars[j]))
                            {
                            stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0}.{1} REF= {1};{2}", stInstName, scalarInterfaceVars[j].name, Environment.NewLine));
                            }
                        }
                    }
                }
            }
        }

    /// <summary>
    /// Generates the Update function body ST code.
    /// </summary>
    /// <param name="fb"></param>
    /// <param name="usedAnims"></param>
    /// <param name="stsAssignments"></param>
    private void GenerateUpdate(FbHelper fb, FindDynamicInstancesVisitor usedAnims, out string[] stsAssignments)
        {
        MethodHelper mhUpdate = fb.GetMethod(VisualElementMethods.UPDATE);

        StatementList stmts = new StatementList();

        // stores the assigned values for each of the variables in the update part code
        ArrayList liAllAssignmentVars = new ArrayList();

        foreach (FlatVisualElementEntry fVE in _cgContext.AllElementsFlat)
            {
            ITypeNodeTree tntree = _cgContext.DescriptionTrees.GetTypeNodeTree(fVE.Element.Identification);
            IVisualElem visuElem = fVE.Element;
            string instName = fVE.Element.InstanceName;
            #region v3.2 and higher
            if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.4"))
                {
                instName = _elementInstanceNameHelper.GetArrayInstanceName(instName);
                }
            #endregion v3.2

            // Update mode (the third argument is false) always passes true where Initialize passes
            // the NeedsCenter result. It also passes no blob-init collector and no interface info.
            VarAssignGeneratorVisitor assignVisitor = new VarAssignGeneratorVisitor(instName, usedAnims.UsedDynamicInstances, false, m_FbGenerator, true, null, null, _cgContext, null);
            tntree.Accept(assignVisitor);

            // store past variable assignment values
            liAllAssignmentVars.AddRange(assignVisitor.AssignmentValues);

            mhUpdate.Declaration.AddVariables(assignVisitor.AdditionalVariables);
            if (assignVisitor.UsingInstanceLazies)
                {
                mhUpdate.Attributes[CompileAttributes.ATTRIBUTE_USESINSTANCELAZIES] = null;
                }
            string[] stsAssignmentValues = assignVisitor.GetAssignments();
            VisualSourcePosition gensp = VisualSourcePosition.GetCompilePositionForElement(fVE.RootElementListIndex);
            gensp.AnyGeneratedMethod = true;
            foreach (string st in stsAssignmentValues)
                {
                VisualSourcePosition sp = assignVisitor.GetSourcePosition(st, gensp);
                stmts.AddStatement(st, sp);
                }

            if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 1, 0))
                {
                // complex input configuration
                AddComplexInputAssignments(visuElem, stmts, usedAnims.UsedDynamicInstances, gensp, _cgContext.IdentifierGenerator, out stsAssignments);
                liAllAssignmentVars.AddRange(stsAssignments);
                }
            }

        // enumerate variables assigned
        stsAssignments = new string[liAllAssignmentVars.Count];
        // The out parameter was used as per-element scratch above. Here it is replaced by the full
        // collected list, so callers see every element's values.
        liAllAssignmentVars.CopyTo(stsAssignments);

        // add loop counter for statement line.
        Statement CallUpdate = new Statement(
            String.Format(CultureInfo.InvariantCulture, "{0}[{1}].{2}();",
            INTERFACEARRAY, m_TemplForHelper.RunVar, VisualElementMethods.UPDATE));
        stmts.AddStatement(GenerateElementForControlledStatement(CallUpdate));
        mhUpdate.Statements = stmts;
        }

    /// <summary>
    /// Reads the single input parameter of HandleInput, which is the event. When hotkeys are
    /// configured and the compiler flag is set, it first emits a conditional-compile block. That
    /// block calls the input instance's key handler if the library identifier is defined and raises
    /// a compile error otherwise. The per-element dispatch loop always follows.
    /// </summary>
    private void GenerateHandleInput(FbHelper fb)
        {
        MethodHelper mhHandleInput = fb.GetMethod(VisualElementMethods.HANDLEINPUT);

        StatementList stmts = new StatementList();

        int inparamsCnt = mhHandleInput.Declaration.GetVarCount(Operator.VAR_INPUT);
        Debug.Assert(inparamsCnt == 1);
        string stEventParam = mhHandleInput.Declaration.GetVar(Operator.VAR_INPUT, 0).name;

        if (_cgContext.VisualObject.Hotkeys.ConfiguredHotkeys.Count > 0 && CompilerVersions.GE_V33_1_0)
            {
            String errOldLib = Strings.Error_LibVersion_NoHotkeySupport;
            string generatedString = String.Format(
                CultureInfo.InvariantCulture,
                "\r\n" +
                "{{IF defined(variable:{3})}}\r\n" +
                "\t{0}.HandleKeyEventIf({1}, {2});\r\n" +
                "{{ELSE}}\r\n" +
                "\t{{error '{4}' show_compile}}\r\n" +
                "{{END_IF}}",
                INPUTINSTANCE,
                stEventParam,
                _genVariables.ClientDataVar,
                // handle VisuInputs::HandleKeyEvent under 3.3.1.0
                _cgContext.Identifiers.VersionIdentifiers.VisuInputs_3_3_1_0, errOldLib);
            stmts.AddStatement(generatedString);
            }

        // add standard
        string generatedStatements = GenerateHandleInputElementLoop(fb, mhHandleInput, stEventParam);
        stmts.AddStatement(generatedStatements);

        mhHandleInput.Statements = stmts;
        }

    /// <summary>
    /// Generates an loop which dispatches the eventarg to all handleinput methods.
    /// </summary>
    /// <param name="fb"></param>
    /// <param name="mh">The mh holding the handleinput method.mj.</param>
    /// <param name="stEventParam"></param>
    /// <returns>A string containing a for-loop statement calling HandleInput for all visu elements.</returns>
    private string GenerateHandleInputElementLoop(FbHelper fb, MethodHelper mh, string stEventParam)
        {
        // Counts down from Count-1 to 0, so the last element in the list gets the event first. The
        // loop stops at the first element whose HandleInput returns TRUE, and that value becomes
        // the method's result. With three elements the order is 2, 1, 0. This loop is emitted even
        // with zero elements: it starts at -1, below the end value 0, so it runs no iteration.
        const string usedLoopCounterVariable = "_visu_localloop_element_index";
        string stLinepartCalls = String.Format(
            CultureInfo.InvariantCulture,
            "{0} := {1}[{2}].{3}({4});",
            mh.Name, INTERFACEARRAY, usedLoopCounterVariable,
            VisualElementMethods.HANDLEINPUT,
            stEventParam);

        mh.Declaration.AddVariable(Operator.VAR, "INT", usedLoopCounterVariable);
        string stHandleInputLoop = String.Format(
            CultureInfo.InvariantCulture,
            "FOR {0} := {1} TO 0 BY -1 DO\r\n" +
            "\t{2};\r\n" +
            "\tIF {3} THEN\r\n" +
            "\t\tEXIT;\r\n" +
            "\tEND_IF\r\n" +
            "END_FOR\r\n",
            usedLoopCounterVariable,
            _cgContext.VisualElemList.Count - 1, //for loop is counting down, we must start with elem count-1
            stLinepartCalls,
            mh.Name);

        return stHandleInputLoop;
        }

    /// <summary>Generates the SetStaticState method body ST code.</summary>
    private void GenerateSetStaticState(FbHelper fb)
        {
        // The body is one loop calling SetStaticState() on every top-level element, or an empty
        // statement if there are none.
        MethodHelper mhSetStaticState = fb.GetMethod(VisualElementMethods.SETSTATICSTATE);
        StatementList stmts = new StatementList();

        // add loop counter for statement line.
        Statement CallSetStaticState = new Statement(
            String.Format(CultureInfo.InvariantCulture, "{0}[{1}].{2}();",
            INTERFACEARRAY, m_TemplForHelper.RunVar, VisualElementMethods.SETSTATICSTATE));
        stmts.AddStatement(GenerateElementForControlledStatement(CallSetStaticState));
        mhSetStaticState.Statements = stmts;
        }

    /// <summary>Generates the Paint method body ST code.</summary>
    private void GeneratePaint(FbHelper fb)
        {
        // The background code comes first, so it is drawn before any element. Each element's Paint
        // receives all of Paint's inputs in declaration order. For example, inputs a, b and c give
        // IElemArray[i].Paint(a,b,c);, and no inputs give Paint();.
        MethodHelper mhPaintMethod = fb.GetMethod(VisualElementMethods.PAINT);

        StatementList stmts = new StatementList();

        // draw the background
        string stBackgroundPaint = GeneratePaintBackground(mhPaintMethod);
        stmts.AddStatement(stBackgroundPaint);

        string stLinepartCallPaint = String.Format(CultureInfo.InvariantCulture, "{0}[{1}].{2}(",
            INTERFACEARRAY, m_TemplForHelper.RunVar, VisualElementMethods.PAINT);
        int paramCount = mhPaintMethod.Declaration.GetVarCount(Operator.VAR_INPUT);
        for (int i = 0; i < paramCount; ++i)
            {
            stLinepartCallPaint += String.Format(CultureInfo.InvariantCulture, "{0}",
                mhPaintMethod.Declaration.GetVar(Operator.VAR_INPUT, i).name);
            if (i < paramCount - 1)
                stLinepartCallPaint += ",";
            }
        stLinepartCallPaint += ");";

        // add loop counter for statement
        stmts.AddStatement(GenerateElementForControlledStatement(new Statement(stLinepartCallPaint)));

        mhPaintMethod.Statements = stmts;
        }

    /// <summary>Generates the ContainsPoint method body ST code.</summary>
    private void GenerateContainsPoint(FbHelper fb)
        {
        // ContainsPoint gets an empty statement as its body.
        MethodHelper mhContainsPoint = fb.GetMethod(VisualElementMethods.CONTAINSPOINT);
        mhContainsPoint.Statements = new Statement(); // not supported by visu elrevia
        }

    /// <summary>
    /// Splits the top-level list into runs of single-entry elements. Each run becomes a FOR loop
    /// that calls GetUpdateRects and adds 1 to the counter parameter. Each frame or group gets a
    /// direct call at its index, and the counter is then advanced by its count expression. For [a,
    /// b, F, c] with frame F, the result is FOR 0 TO 1, IElemArray[2].GetUpdateRects(p) with p := p
    /// + count, then FOR 3 TO 3.
    /// </summary>
    private void GenerateGetUpdateRects(FbHelper fb, FramesMaximalElementCounterHelp framesCounter)
        {
        MethodHelper mh = fb.GetMethod(VisualElementMethods.GETUPDATERECTS);
        StatementList stmts = new StatementList();

        string stLoopVar = "_visu_localloop_element_index";

        int paramCount = mh.Declaration.GetVarCount(Operator.VAR_INPUT);
        Debug.Assert(paramCount == 1);
        string stParam = mh.Declaration.GetVar(Operator.VAR_INPUT, 0).name;

        mh.Declaration.AddVariable(Operator.VAR, "INT", stLoopVar);

        IVisualElemList vel = _cgContext.VisualElemList;
        int nCount = vel.Count;
        int nStart = 0;
        do
            {
            // find all simple elements
            int simpleStart = nStart;
            // The run ends at the first frame or group. If the list starts with one, the run is
            // empty and the loop FOR 0 TO -1 is emitted, which runs no iteration. An empty list
            // emits only that loop, because the do-while body runs once.
            for (; nStart < nCount && IsSingleEntryElement(vel[nStart]); ++nStart)
                {
                ;
                }

            // iterate them
            string stSimpleLoopBody = String.Format(
                CultureInfo.InvariantCulture,
                "{0}[{1}].{2}({3});\r\n{3} := {3} + 1;\r\n",
                INTERFACEARRAY, stLoopVar,
                VisualElementMethods.GETUPDATERECTS, stParam);
            stmts.AddStatement(String.Format(
                CultureInfo.InvariantCulture,
                "FOR {0} := {1} TO {2} DO\r\n{3};\r\nEND_FOR",
                stLoopVar, simpleStart, nStart - 1,
                stSimpleLoopBody));


            // at the end?
            if (nStart >= nCount)
                {
                break;
                }

            // this is a nested structure
            IVisualElem ive = vel[nStart];
            // The counter is advanced by the element's whole count expression, so entries of the
            // next run continue after every entry the frame or group reported.
            if(!IsSingleEntryElement(ive))
                {
                string stCount = GetNestedElementCount(ive, framesCounter);

                // iterate this one only, counter will be increased inside of the call
                stmts.AddStatement(String.Format(
                    CultureInfo.InvariantCulture,
                    "{0}[{1}].{2}({3})",
                    INTERFACEARRAY, nStart,
                    VisualElementMethods.GETUPDATERECTS, stParam));

                // update coutner - simple one
                stmts.AddAssignment(stParam,
                    String.Format(CultureInfo.InvariantCulture, "{0} + {1}", stParam, stCount));
                ++nStart;
                }
            } while (nStart < nCount);

        // done
        mh.Statements = stmts;
        }
    private string GetNestedElementCount(IVisualElem elem, FramesMaximalElementCounterHelp framesCount)
        {
        Debug.Assert(elem != null);
        if (elem.IsFrame)
            {
            if(Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 1, 0))
                {
                return framesCount.GetMaxElementCount(elem);
                }
#pragma warning disable 612,618
            int iProject = -1;
            // 3.3.0.20
            if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 0, 20))
                {
                iProject = this._cgContext.VisualObject.MetaObject.ProjectHandle;
                }
            return ObsoleteUtilities.CalculateMaximalElementCountInElement(elem, iProject).ToString();
#pragma warning restore 612,618
            }
        else
            {
            // try to cast it to IVisualelem5
            IVisualElem5 ive5 = elem as IVisualElem5;
            IVisualElem[] visuElemChildren2 = ive5 != null ? ive5.NestedElements : null;
            if (visuElemChildren2 != null)
                {
                int elemConst = 1;

                // children
                List<string> colExpr = new List<string>();
                foreach (IVisualElem ive in visuElemChildren2)
                    {
                    if (IsSingleEntryElement(ive))
                        {
                        ++elemConst;
                        }
                    else
                        {
                        colExpr.Add(GetNestedElementCount(ive, framesCount));
                        }
                    }

                // calculate result
                string[] stSummands = new string[1 + colExpr.Count];
                colExpr.CopyTo(stSummands);
                // The constant is always the last summand, after the recursive expressions. A
                // group without nested children therefore yields just the number, for example "3".
                stSummands[stSummands.Length - 1] = elemConst.ToString();
                return String.Join(" + ", stSummands);
                }
            else
                {
                // this is a simple element itself if the case should occur (it should not)
                return "1";
                }
            }

        }

    /// <summary>
    /// Frames, and elements whose IVisualElem5 nested list is non-null, take more than one entry. A
    /// non-null but empty nested list still counts as not single. Every other element counts as one
    /// entry.
    /// </summary>
    private bool IsSingleEntryElement(IVisualElem elem)
        {
        Debug.Assert(elem != null);

        if (elem.IsFrame)
            {
            return false;
            }

        IVisualElem5 ive5 = elem as IVisualElem5;
        IVisualElem[] visuElemChildren2 = ive5 != null ? ive5.NestedElements : null;
        if (visuElemChildren2 != null)
            {
            return false;
            }

        return true;
        }

    /// <summary>Generates the SetClientData method body ST code.</summary>
    private void GenerateSetClientData(FbHelper fb)
        {
        // SetClientData first re-initializes when the stored version differs from the constant
        // compiled into GetInitializeVersion. Next, it runs a one-time initialization while
        // _bToInitialize is TRUE. It then stores the client data pointer and forwards all inputs
        // to each element's SetClientData. The order matters: elements receive the data only after
        // any re-initialization.
        MethodHelper mhSetClientData = fb.GetMethod(VisualElementMethods.SETCLIENTDATA);
        StatementList stmts = new StatementList();

        #region 3.3.2.0 - inform all frames of an online change
        string stFrameOlInfo = string.Empty;
        // The frame online-change call is wrapped in a defined check on the library version
        // identifier, so older libraries without it still compile. Below the flag, the text is
        // empty.
        if (CompilerVersions.GE_V33_2_0)
            {
            stFrameOlInfo = string.Format(
                CultureInfo.InvariantCulture,
                "{{IF defined(variable:{0})}}\r\n" +
                "    {1}();\r\n" +
                "{{END_IF}}",
                _cgContext.Identifiers.VersionIdentifiers.VisuElemBase_3_3_2_0, _cgContext.Identifiers.Visu_HandleOnlineChangeForClients);
            }
        #endregion

        #region 3.5 - reinitialize the function block
        string stReinit = string.Empty;
        // From the 3.5 flag on, the block is exited and initialized again before Initialize runs,
        // because {8} comes before {2} in the pattern below.
        if (CompilerVersions.GE_V35)
            {
            stReinit = "\r\n    FB_Exit(FALSE);\r\n    FB_Init(TRUE, FALSE);\r\n";
            }
        #endregion

        // For example, the version branch expands to IF last <> GetInitializeVersion() THEN last
        // := GetInitializeVersion(); Initialize(parent); SetStaticState();
        // InvalidateAll(clientdata); END_IF. The optional re-init and frame calls are placed
        // around it. The stored version is updated first, so the branch runs once per change.
        stmts.AddStatement(string.Format(CultureInfo.InvariantCulture, "\r\nIF {0} <> {1}() THEN\r\n\t{0} := {1}();\r\n    {8}\r\n\t{2}({3});\r\n\t{4}();\r\n\t{6}({5});\r\n    {7}\r\nEND_IF",
            // {0}=last found version
            _genVariables.LastFoundVersionVar,
            // {1}=GetInitializeVersion
            GeneralMethods.GETINITIALIZEVERSON,
            // {2}=Initialize
            VisualElementMethods.INIT,
            // {3}=parent visu variable name
            _genVariables.ParentVisuVar,
            // {4}=SetStaticState
            VisualElementMethods.SETSTATICSTATE,
            // {5}=clientdata parameter
            mhSetClientData.Declaration.GetVar(Operator.VAR_INPUT, 0).name,
            // {6}=Invalidateall fct
            _cgContext.Identifiers.Visu_FctInvalidateAll,
            // {7}=additional frame element handling (on online change)
            stFrameOlInfo,
            // {8}=reinitialization of the function block
            stReinit
            ));


        // InitializationVar is only TRUE after ctor, each SetclientData must Initialize the elements
        stmts.AddStatement(string.Format(CultureInfo.InvariantCulture, "\r\nIF {0} THEN\r\n\t\t{1}(0);\r\n\t\t{2}();\r\nEND_IF",
                                         _genVariables.InitializationVar, VisualElementMethods.INIT,
                                         VisualElementMethods.SETSTATICSTATE));

        // stuff from Genkernel
        if ((_genVariables.ClientDataVar != null) && (_genVariables.ClientDataVar.Length > 0))
            {
            // The pointer is stored after both initialization checks, so the background code reads
            // the current client data on the next Paint.
            stmts.AddStatement(string.Format(CultureInfo.InvariantCulture, "{0} := {1};", _genVariables.ClientDataVar,
                                             mhSetClientData.Declaration.GetVar(Operator.VAR_INPUT, 0).name));
            }

        // add loop counter for statement
        string stLinepartCall = string.Format(CultureInfo.InvariantCulture, "{0}[{1}].{2}(",
                                              INTERFACEARRAY, m_TemplForHelper.RunVar,
                                              VisualElementMethods.SETCLIENTDATA);
        // Every input of SetClientData is forwarded in declaration order, comma separated, as in
        // the Paint call.
        int iParamCount = mhSetClientData.Declaration.GetVarCount(Operator.VAR_INPUT);
        for (int i = 0; i < iParamCount; ++i)
            {
            stLinepartCall += String.Format(CultureInfo.InvariantCulture, "{0}",
                                            mhSetClientData.Declaration.GetVar(Operator.VAR_INPUT, i).name);
            if (i < iParamCount - 1)
                {
                stLinepartCall += ",";
                }
            }
        stLinepartCall += ");";
        stmts.AddStatement(GenerateElementForControlledStatement(new Statement(stLinepartCall)));

        mhSetClientData.Statements = stmts;
        }

    /// <summary>Generates the GetSize method body ST code.</summary>
    private void GenerateGetSize(FbHelper fb)
        {
        // The size is computed once, at generation time, and emitted as constants. For example, an
        // 800 by 600 result gives GetSize.iX := 800; and GetSize.iY := 600;.
        MethodHelper mhGetSize = fb.GetMethod(VisualisationMethods.GETSIZE);
        StatementList stmts = new StatementList();

        Size visuSize = _cgContext.VisualObject.CalculateSize();

        stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0}.iX := {1};", mhGetSize.Name, visuSize.Width));
        stmts.AddStatement(String.Format(CultureInfo.InvariantCulture, "{0}.iY := {1};", mhGetSize.Name, visuSize.Height));
        mhGetSize.Statements = stmts;
        }

    /// <summary>
    /// If the lookup with true as its second argument yields null, an INT method named ElementInfo
    /// is created with the pData pointer input and added to the block. The helper's constructor
    /// declares the locals its code needs, and its MethodCode becomes the body.
    /// </summary>
    private void GenerateElementInfo(string[] assignedValues)
        {
        MethodHelper mh = m_FbGenerator.GetMethod(VisualElementMethods.ELEMENTINFO, true);
        if (mh == null)
            {
            mh = new MethodHelper("ElementInfo", "INT");
            mh.Declaration.AddVariable(Operator.VAR_INPUT, "pData", String.Format(CultureInfo.InvariantCulture, "POINTER TO {0}", _cgContext.Identifiers.Visu_StructElementInfo));
            m_FbGenerator.AddMethod(mh);
            }
        ElementInfoHelper DataHelper = new ElementInfoHelper(mh, this, assignedValues);

        mh.Statements = new Statement(DataHelper.MethodCode);

        }

    /// <summary>Generates the GetClientData method body ST code.</summary>
    private void GenerateGetClientData(FbHelper fb)
        {
        // The body holds only an ST comment, so the method does nothing.
        MethodHelper mhGetClientData = fb.GetMethod(VisualElementMethods.GETCLIENTDATA);
        StatementList stmts = new StatementList();

        // there is no client data member in the interface any more, so we just don't do anything anymore!
        stmts.AddStatement("(*nothing todo*)");
        mhGetClientData.Statements = stmts;
        }

    /// <summary>
    /// The method returns the translator instance reference that the identifiers supply.
    /// </summary>
    private void GenerateGetTranslator(FbHelper fb)
        {
        MethodHelper mh = fb.GetMethod(VisualisationMethods.GETTRANSLATOR);
        StatementList stmts = new StatementList();

        stmts.AddAssignment(VisualisationMethods.GETTRANSLATOR, _cgContext.Identifiers.DynamicTextTranslatorInstRef);
        mh.Statements = stmts;
        }

    /// <summary>
    /// Returns the address of the namespace string that AddInternalDecls declares with the
    /// init_namespace attribute.
    /// </summary>
    private void GenerateGetNamespace(FbHelper fb)
        {
        MethodHelper mh = fb.GetMethod(VisualisationMethods.GETNAMESPACE);
        StatementList stmts = new StatementList();

        stmts.AddAssignment(VisualisationMethods.GETNAMESPACE, String.Format(CultureInfo.InvariantCulture, "ADR({0})", _genVariables.NamespaceVar));
        mh.Statements = stmts;
        }

    /// <summary>
    /// Like GetClientData, the body holds only an ST comment. It is generated only for Version_0,
    /// which registered the method.
    /// </summary>
    private void GenerateGetClientSpecificData()
        {
        MethodHelper mhGetClientSpecificData = m_FbGenerator.GetMethod(VisualElementMethods.GETCLIENTSPECIFICDATA);
        StatementList stmts = new StatementList();

        // there is no client specific data member in the interface any more, so we just don't do anything anymore!
        stmts.AddStatement("(*nothing todo*)");
        mhGetClientSpecificData.Statements = stmts;
        }

    /// <summary>
    /// If the method is missing it is created. The input names are taken from the helper's
    /// constants, because the helper's generated code refers to exactly those names.
    /// </summary>
    private void GenerateSetVisuFlagsInternal()
        {
        MethodHelper mh = m_FbGenerator.GetMethod(VisualisationMethods.SETVISUFLAGSINTERNAL, true);
        if (mh == null)
            {
            mh = new MethodHelper(VisualisationMethods.SETVISUFLAGSINTERNAL, "BOOL");
            mh.Declaration.AddVariable(Operator.VAR_INPUT, SetVisuFlagsInternalHelper.Param1Type, SetVisuFlagsInternalHelper.Param1);
            mh.Declaration.AddVariable(Operator.VAR_INPUT, SetVisuFlagsInternalHelper.Param2Type, SetVisuFlagsInternalHelper.Param2);
            m_FbGenerator.AddMethod(mh);
            }
        SetVisuFlagsInternalHelper helper = new SetVisuFlagsInternalHelper(this, mh);

        StatementList stmts = new StatementList();
        stmts.AddStatement(helper.MethodCode);
        mh.Statements = stmts;
        }

    /// <summary>Currently used to get the full visu name + end to the frame setpath attribute mechanism without adding overhead</summary>
    private void GenerateGetName()
        {
        // Emits GetName's body. With bFullName it returns the namespace, a dot and the path when
        // the namespace is non-empty, or the path alone otherwise. Without bFullName it returns
        // the plain object name. For example, namespace 'Lib' and path 'Main' give 'Lib.Main'.
        MethodHelper mh = m_FbGenerator.GetMethod(VisualisationMethods.GETNAME, true);
        String stParamName = "bFullName";

        if (mh == null)
            {
            mh = new MethodHelper(VisualisationMethods.GETNAME, "STRING");
            mh.Declaration.AddVariable(Operator.VAR_INPUT, "BOOL", stParamName);
            m_FbGenerator.AddMethod(mh);
            }

        StatementList stmts = new StatementList();

        // The third argument asks GetFullVisuname to avoid spaces, which is done only below
        // compiler 3.3.0.0.
        bool bAllowFullnamesContainingSpaceChar = Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 0, 0);
        String stVisuPath = VisuNameUtils.GetFullVisuname(this._cgContext.VisualObject, Guid.Empty, !bAllowFullnamesContainingSpaceChar);
        String stVisuName = _cgContext.VisualObject.MetaObject.Name;
        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 2, 0, 4) &&
             Core.SystemInstances.Engine.Projects.GetProjectByHandle(this._cgContext.VisualObject.MetaObject.ProjectHandle).Library)
            {
            stVisuPath = stVisuName; // GetFullVisuname can'tgive a correct resolt if this is vis is in a library
            }
                
        // A compile warning is emitted when either string is 80 characters or longer. The
        // assignments are generated regardless.
        if(stVisuPath.Length >= 80 || stVisuName.Length >= 80)
            {
            stmts.AddStatement(String.Format("{{warning '{0}'}}", Core.SystemInstances.Engine.ResourceManager.GetString(typeof(PELTELOR.ElreVia.VisualObject.Strings), @"TooLongVisuPath_Warning")));
            }

        if (CompilerVersions.GE_V33_1_20)
            {
            string stAssignValue1 =
                String.Format(
                    CultureInfo.InvariantCulture,
                    "\r\n"
                    + "IF {0} THEN\r\n"
                    + "\tIF {5}({2}) > 0 THEN\r\n"
                    + "\t\t{1} := {6}({2}, '.{3}');\r\n"
                    + "\tELSE\r\n"
                    + "\t\t{1} := '{3}';\r\n"
                    + "\tEND_IF\r\n"
                    + "ELSE\r\n"
                    + "\t{1} := '{4}';\r\n"
                    + "END_IF",
                    stParamName,
                    VisualisationMethods.GETNAME,
                    _genVariables.NamespaceVar,
                    stVisuPath,
                    stVisuName,
                    _cgContext.Identifiers.StandardLen,
                    _cgContext.Identifiers.StandardConcat
                    );
            stmts.AddStatement(stAssignValue1);
            }
        else
            {
            string stAssignValue1 =
                String.Format(
                    CultureInfo.InvariantCulture,
                    "\r\n"
                    + "IF {0} THEN\r\n"
                    + "\tIF LEN({2}) > 0 THEN\r\n"
                    + "\t\t{1} := CONCAT({2}, '.{3}');\r\n"
                    + "\tELSE\r\n"
                    + "\t\t{1} := '{3}';\r\n"
                    + "\tEND_IF\r\n"
                    + "ELSE\r\n"
                    + "\t{1} := '{4}';\r\n"
                    + "END_IF",
                    stParamName,
                    VisualisationMethods.GETNAME,
                    _genVariables.NamespaceVar,
                    stVisuPath,
                    stVisuName
                    );
            stmts.AddStatement(stAssignValue1);
            }


        mh.Statements = stmts;
        }

    /// <summary>
    /// FB_Reinit re-runs Initialize with 0, the same argument that SetClientData's one-time
    /// initialization passes.
    /// </summary>
    private void GenerateReInit()
        {
        MethodHelper mh = m_FbGenerator.GetMethod("FB_Reinit");
        mh.Statements = new Statement("Initialize(0);");
        }

    private void GenerateExit()
        {
        MethodHelper mh = m_FbGenerator.GetMethod("FB_Exit");
        StatementList stmts = new StatementList();
        // FB_Exit's first input gates the unregistering. When it is FALSE and the background index
        // is registered, the client data is released and the index is set back to -1, so Allocate
        // registers again on the next Initialize.
        string parentParamName = mh.Declaration.GetVar(Operator.VAR_INPUT, 0).name;
        stmts.AddStatement(new Statement(
            string.Format(CultureInfo.InvariantCulture,
            // <> -1 because -1 means already unregistered
            "\r\n" +
            "IF NOT {0} AND {1} <> -1 THEN\r\n" +
            "\t{2}.UnregisterClientData({1});\r\n" +
            "\t{1} := -1;\r\n" +
            "END_IF",
            parentParamName, _genVariables.BackgroundClientIndexVar, _cgContext.Identifiers.AddtionalClientDataManagerInst)));

        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 2, 1, 1))
            {
            stmts.AddStatement(string.Format(CultureInfo.InvariantCulture,
            "\r\n" +
            "{{IF defined(variable:{1}.ResourcesTable)}}\r\n" +
            "\tIF {0} = 0 THEN\r\n" +
            "\t\t{2}(THIS^);\r\n" +
            "\tEND_IF\r\n" +
            "{{END_IF}}",
            _genVariables.ParentVisuVar, _cgContext.Identifiers.Visu_Resources, _cgContext.Identifiers.Visu_FctResourcesExitHelp));
            }
        mh.Statements = stmts;
        }

    private void GenerateGetInitializeVersion()
        {
        MethodHelper mh = m_FbGenerator.GetMethod(GeneralMethods.GETINITIALIZEVERSON);
        // The result stays 0 when the meta object does not implement IMetaObject3.
        uint uiTimestamp = 0;

        if (_cgContext.VisualObject.MetaObject is IMetaObject3)
            {
            long timestamp = ((IMetaObject3) _cgContext.VisualObject.MetaObject).TimeStamp;

            // The offset is added to the timestamp, and the sum is cast to uint. In an unchecked
            // context only the low 32 bits remain, so 0x1_0000_0005 becomes 5. SetClientData
            // compares its stored value with this constant.
            uiTimestamp = (uint) (timestamp + _cgContext.VisualObject._iTimestampOffset);
            }
        mh.Statements = new Statement(String.Format(CultureInfo.InvariantCulture, "{0} := {1}",
                                                    GeneralMethods.GETINITIALIZEVERSON, uiTimestamp));
        m_FbGenerator.AddMethod(mh);
        }

    private void GenerateGetElementArray()
        {
        MethodHelper mh = m_FbGenerator.GetMethod(VisualisationMethods.GETELEMENTARRAY);

        // Returns the address of the interface array and sets the nElementCount output to the
        // top-level count. For example, 4 elements give nElementCount := 4;.
        string stCode = String.Format(CultureInfo.InvariantCulture, "\r\n{0} := ADR({1});\r\nnElementCount := {2};\r\n", VisualisationMethods.GETELEMENTARRAY, INTERFACEARRAY, _cgContext.VisualElemList.Count);
        mh.Statements = new Statement(stCode);
        }
    private void GenerateGetElementIdArray()
        {
        // Same as GetElementArray, but returns the address of the element-id array, with the same
        // top-level count.
        MethodHelper mh = m_FbGenerator.GetMethod(VisualisationMethods.GETELEMENTIDARRAY);

        string stCode = String.Format(CultureInfo.InvariantCulture, "\r\n{0} := ADR({1});\r\nnElementCount := {2};\r\n",
            VisualisationMethods.GETELEMENTIDARRAY, ELEMIDARRAY, _cgContext.VisualElemList.Count);
        mh.Statements = new Statement(stCode);
        }

    private void GenerateDialogGetInterface(VisualizationInterfaceInfo itfInfo)
        {
        // Version_0 uses the upper-cased old name. Because the same text is the method's return
        // variable, the final statement assigns TRUE to that name.
        string stMethodName = (_cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_0) 
            ? VisualisationDialogMethods.GETDIALOGINTERFACE_OLD.ToUpperInvariant() : VisualisationDialogMethods.GETDIALOGINTERFACE;
        MethodHelper mh = m_FbGenerator.GetMethod(stMethodName);

        // gets the interface variables from the input instance (stored in pInterface) into the interface struct (pointed to by GetInterface)
        StringBuilder stb = new StringBuilder(50);
        // The copy code is emitted only when interface variables exist. It then expects Variables
        // to be non-null whenever itfInfo is. If the passed pointer is non-zero, it is stored in
        // _pInterface and each variable is copied into the struct, for example _pInterface^.x :=
        // x;. TRUE is returned either way.
        if (itfInfo != null && itfInfo.Variables.Length > 0)
            {
            stb.EnsureCapacity(50 + 50 * itfInfo.Variables.Length);
            
            stb.Append("IF pInterface <> 0 THEN\r\n");
            stb.Append("_pInterface := pInterface;\r\n");
            foreach (VarInfo vi in itfInfo.Variables)
                {
                stb.AppendFormat("_pInterface^.{0} := {0};\r\n", vi.name);
                }
            stb.Append("END_IF\r\n");
            }
        stb.Append(stMethodName + " := TRUE;");

        mh.Statements = new Statement(stb.ToString());
        }

    /// <summary>
    /// The reverse of GetInterface: each variable is read back from the struct, for example x :=
    /// _pInterface^.x;, under the same non-zero pointer check. TRUE is returned either way.
    /// </summary>
    private void GenerateDialogSetInterface(VisualizationInterfaceInfo itfInfo)
        {
        string stMethodName = (_cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_0)
            ? VisualisationDialogMethods.SETDIALOGINTERFACE_OLD.ToUpperInvariant() : VisualisationDialogMethods.SETDIALOGINTERFACE;
        MethodHelper mh = m_FbGenerator.GetMethod(stMethodName);

        // sets the interface variables to the input instance
        StringBuilder stb = new StringBuilder();
        if (itfInfo != null && itfInfo.Variables.Length > 0)
            {
            stb.EnsureCapacity(50 + 50 * itfInfo.Variables.Length);

            stb.Append("IF pInterface <> 0 THEN\r\n");
            stb.Append("_pInterface := pInterface;\r\n");
            foreach (VarInfo vi in itfInfo.Variables)
                {
                stb.AppendFormat("{0} := _pInterface^.{0};\r\n", vi.name);
                }
            stb.Append("END_IF\r\n");
            }
        stb.Append(stMethodName + " := TRUE;");

        mh.Statements = new Statement(stb.ToString());
        }

    /// <summary>
    /// With interface variables, the method returns SIZEOF of the dialog struct type, named after
    /// the object plus the dialog extension. Without them it returns 0.
    /// </summary>
    private void GenerateDialogGetInterfaceSize(VisualizationInterfaceInfo itfInfo)
        {
        string stMethodName = (_cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_0)
            ? VisualisationDialogMethods.GETDIALOGINTERFACESIZE_OLD.ToUpperInvariant() : VisualisationDialogMethods.GETDIALOGINTERFACESIZE;
        MethodHelper mh = m_FbGenerator.GetMethod(stMethodName);

        // gets the interface size of the dut
        if (itfInfo != null && itfInfo.Variables.Length > 0)
            {
            mh.Statements = new Statement(String.Format(CultureInfo.InvariantCulture, "{0} := SIZEOF({1});", stMethodName, _cgContext.VisualObject.MetaObject.Name + Common.DIALOG_DUT_EXTENSION));
            }
        else
            {
            mh.Statements = new Statement(stMethodName + " := 0;");
            }
        }

    private void GenerateDialogGetInstance()
        {
        // Returns the block's own instance.
        MethodHelper mh = m_FbGenerator.GetMethod(VisualisationDialogMethods.GETINSTANCE);
        mh.Statements = new Statement("GETINSTANCE := THIS;");
        }

    private void GenerateDialogGetSetResult()
        {
        // Both methods use the _result variable, which CreateVarDecls declares for every dialog
        // usage type. The setter reads an input named result.
        MethodHelper mh = m_FbGenerator.GetMethod(VisualisationDialogMethods.GETRESULT);
        mh.Statements = new Statement("GETRESULT := _result;");
        mh = m_FbGenerator.GetMethod(VisualisationDialogMethods.SETRESULT);
        mh.Statements = new Statement("_result := result;");
        }

    #endregion method generation
    #region util
    /// <summary> Creates the variable declaration and collects variable names and methods</summary>
    /// <param name="decl">The declaration to fill</param>
    /// <param name="usageType">
    ///	Indicates if the dialog interface must be available too or not.
    ///	This means that the dialog interface pointer is declared.
    /// </param>
    /// <param name="usedDynInstances"></param>
    private void CreateVarDecls(DeclarationHelper decl, out FindDynamicInstancesVisitor usedDynInstances, VisualUsageType usageType)
        {
        // The visitor needs _complexElemInit and the name helper, which Generate prepares before
        // this call. It walks every flat element's type tree to find dynamic instances and groups,
        // and it is returned to the caller for Initialize and Update.
        usedDynInstances = new FindDynamicInstancesVisitor(_cgContext, _complexElemInit, _elementInstanceNameHelper); //this corresponds to the input struct

        if (Utilities.IsDialogVisualization(usageType))
            {
            if (_cgContext.InterfaceInfo != null)
                {
                // _pInterface is declared when the compiler is below 3.4, or when the interface
                // actually has variables. The dialog interface methods read and write it.
                if (CompilerVersions.LT_V34 ||
                    _cgContext.InterfaceInfo.Variables != null && _cgContext.InterfaceInfo.Variables.Length > 0)
                    {
                    decl.AddVariable("POINTER TO " + _cgContext.VisualObject.MetaObject.Name + Common.DIALOG_DUT_EXTENSION,
                                    "_pInterface");
                    }
                }
            decl.AddVariable(_cgContext.Identifiers.Visu_DialogResult, "_result");
            }

        #region v3.2 and higher
        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.4"))
            {
            _elementInstanceNameHelper.AddDeclarations(decl);
            }
        #endregion v3.2

        // add all (unique) visu elements
        ITypeNodeTree tntree = null;
        IVisualElem ive;
        string elemType;
        VisualSourcePosition sp;
        IVisualElem5 visuElem5;
        IVisualElem[] visuElem5Children;
        #region Iterate over all visu elements to search for usedDynInstances and complex input insances
        // Every flat element is visited, including nested children. Groups are registered with
        // their children so that Initialize can assign the child arrays later.
        foreach (FlatVisualElementEntry fve in _cgContext.AllElementsFlat)
            {
            ive = fve.Element;
            elemType = ive.TypeName;
            Debug.Assert(elemType != null && elemType.Length > 0);

            // The source position is marked as the element's name, so errors in this declaration
            // point at the element.
            sp = VisualSourcePosition.GetCompilePositionForElement(fve.RootElementListIndex);
            sp.ElementName = true;

            #region v3.1
            if (Common.CompilerVersionManager.CompilerVersionToUse() < new Version("3.2.0.4"))
                {
                decl.AddVariable(elemType, ive.InstanceName, sp);
                }
            #endregion v3.1

            // type node information collection
            usedDynInstances.CurrentElement = ive;
            tntree = _cgContext.DescriptionTrees.GetTypeNodeTree(ive.Identification);
            usedDynInstances.SetTypeNodeTree(tntree);
            tntree.Accept(usedDynInstances); // VisitVisualElem*

            if (Utilities.IsNestedElement(fve.Element, out visuElem5, out visuElem5Children))
                {
                usedDynInstances.UsedDynamicInstances.AddNestedElement(visuElem5, visuElem5Children);
                }
            }

        #endregion

        // For example, 3 top-level elements give ARRAY [0..2] OF the element interface type.
        string visuElementArrayType = String.Format(CultureInfo.InvariantCulture, "ARRAY [0..{0}] OF {1}",
                                             _cgContext.VisualElemList.Count - 1, _cgContext.Identifiers.Interfaces.IVisualElement);

        decl.AddVariable(visuElementArrayType, INTERFACEARRAY);

        // add variables for dynamic instances
        VarInfo[] varsInsts = usedDynInstances.UsedDynamicInstances.GetDeclarations();
        foreach (VarInfo vi in varsInsts)
            {
            decl.AddVariable(vi);
            }

        #region internal decls
        // This call fills _genVariables and declares the internal variables that every later
        // method body uses.
        AddInternalDecls(_cgContext.IdentifierGenerator, Utilities.IsDialogVisualization(usageType));
        #endregion
        #region add IVisualizationInterface
        if (_cgContext.InterfaceInfo != null)
            {
            //we always must be aware that the projectcompiled interfacevars are the types of the visudialog and not of the input structure
            decl.AdditionalDeclarations = _cgContext.InterfaceInfo.InterfaceAsReferenceString;
            VarInfo[] scalarInterfaceVars = _cgContext.InterfaceInfo.Variables;
            if (scalarInterfaceVars != null)
                {
                // The interface declarations are set as a whole string, replacing earlier
                // additional declarations. AddBlobInitAssignments later appends its VAR_STAT
                // section to this text. The interface variable names are then invalidated in the
                // ordinary declaration.
                decl.InvalidateVarNames(scalarInterfaceVars);
                }
            }
        #endregion
        }

    /// <summary>Adds complex input assignments that apply to this instance</summary>
    /// <param name="elem">The visu element to generate the statements for.</param>
    /// <param name="stmts">The StatementList each statement is added to.</param>
    /// <param name="sourcePos">The source position information.</param>
    /// <param name="uidgen">The uid generator.</param>
    /// <param name="dynInsts">
    ///	Instanceinformation dictionary that maps the instance names of dynamic instances
    ///	to the implementation guids of these. Notice that at this location, type information is
    ///	not interesting. This is used to avoid duplicate variable names in one input statement.
    /// </param>
    /// <param name="assignedValues">The array that contains all assignment expressions generated now.</param>
    private void AddComplexInputAssignments(IVisualElem elem, StatementList stmts, DynamicInstancesList dynInsts, VisualSourcePosition sourcePos, UniqueIdentifierGenerator uidgen, out string[] assignedValues)
        {
        // With no input configuration, the list is empty and nothing is emitted. For each complex
        // input, the instance name is found by element GUID and implementation name. The visitor
        // then runs in initialization mode over that input's own tree, with the prefix
        // GenInp.<instance>. The out array returns the assigned values of every complex input of
        // the element.
        IComplexInput[] comInputs = Utilities.GetInputConfiguration(elem, _cgContext.DescriptionTrees)?.ComplexInputs ?? new IComplexInput[0];
        List<string> liAssignmentVars = new List<string>();

        foreach (IComplexInput ci in comInputs)
            {
            Guid elemGuid = elem.Identification;
            string instName = _complInputInsts[elemGuid, ci.ImplementationName];
            string assignExpressionPrefix = String.Format(CultureInfo.InvariantCulture, "{0}.{1}", INPUTINSTANCE, instName);
            ITypeNodeTree tn = ci.DescriptionTree;
            VarAssignGeneratorVisitor assignVisitor =
                new VarAssignGeneratorVisitor(assignExpressionPrefix, null, true, m_FbGenerator, true, null, null, _cgContext, tn);
            tn.Accept(assignVisitor);

            string[] stsAssignments = assignVisitor.GetAssignments();
            // store past variable assignment expressions
            liAssignmentVars.AddRange(assignVisitor.AssignmentValues);

            foreach (string st in stsAssignments)
                {
                VisualSourcePosition sp = assignVisitor.GetSourcePosition(st, sourcePos);
                stmts.AddStatement(st, sp);
                }
            }
        assignedValues = liAssignmentVars.ToArray();
        }

    /// <summary>Generates the ST code of the "For Visuelems" structure</summary>
    /// <param name="ist">The Statement/Callstatements that shall be placed inside the for loop.</param>
    /// <returns>The codelines of the for loop</returns>
    private IStStatement GenerateElementForControlledStatement(IStStatement ist)
        {
        // With elements, the statement becomes the body of a duplicate of the loop template, so
        // each method gets its own loop object. With none, an empty statement is returned.
        if (_cgContext.VisualElemList.Count > 0)
            {
            ForHelper fh = m_TemplForHelper.Duplicate();
            fh.SetControlledStatement(ist);
            return fh;
            }
        return new Statement();
        }

    /// <returns>The path relative to the surrounding frame (if any) to the instance variable 'ive'.</returns>
    private string GetVarPath(IVisualElem ive)
        {
        #region v3.2 and higher
        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.4"))
            {
            return _elementInstanceNameHelper.GetArrayInstanceName(ive.InstanceName) + ".";
            }
        #endregion

        #region v3.1
        return ive.InstanceName + ".";
        #endregion
        }

    /// <summary>
    /// Declares two locals before checking the background settings, so Paint has them even when the
    /// method returns an empty string. The generated code sets the image size and flags, then calls
    /// the background function when the paint condition holds.
    /// </summary>
    private string GeneratePaintBackground(MethodHelper mhPaintMethod)
        {
        Debug.Assert(_genVariables.ClientDataVar != null);
        Debug.Assert(_genVariables.BackgroundClientIndexVar != null);

        // local variables
        string vLocPoint = "ptTemp";
        // This flags local starts as the fixed flag and gets the no-color flag ORed in when no
        // background color is used.
        string vLocFlags = "dwBgFlagsTemp";

        // add decls
        mhPaintMethod.Declaration.AddVariable(Operator.VAR, _cgContext.Identifiers.VisuStructPoint, vLocPoint);
        mhPaintMethod.Declaration.AddVariable(Operator.VAR, "DWORD", vLocFlags);

        // query visual element list
        IVisualElemList3 ivel3 = _cgContext.VisualElemList as IVisualElemList3;

        // When the element list does not implement IVisualElemList3, or its background is null, no
        // background code is produced.
        IBackgroundSettings background = ivel3 != null ? ivel3.Background : null;
        if (background == null)
            {
            // this happens if "2.x" version of the visu manager is compiled with a newer library version
            return string.Empty;
            }
        StringBuilder sb = new StringBuilder(500);
        // The bitmap id counts only when the setting enables it. An empty or missing id becomes
        // the empty literal '' in the call.
        string stBmpId = background.UseBackgroundBitmap ? background.BackgroundBitmapId : null;

        // determine size of the image
        if (stBmpId != null && stBmpId.Length > 0)
            {
            // ptTemp is assigned only when the image pool and the image are both found. Otherwise
            // no size assignment is emitted.
            IImagePoolObject ipool = Utilities.GetImagePoolFromId(stBmpId, _cgContext.VisualObject.MetaObject.ProjectHandle, _cgContext.VisualObject.MetaObject.ObjectGuid);
            if (ipool != null)
                {
                Image img = ipool.GetImageFromID(stBmpId);
                if (img != null)
                    {
                    sb.AppendFormat("{0}.iX := {1};\r\n{0}.iY := {2};\r\n", vLocPoint, img.Width, img.Height);
                    }
                }
            }
        else
            {
            stBmpId = string.Empty;
            }

        // flags
        sb.AppendFormat("{0} := {1};\r\n", vLocFlags, _cgContext.Identifiers.Visu_Dbf_Fixed);
        // The no-color flag is ORed in under a defined check, so libraries without that identifier
        // still compile.
        if (!background.UseBackgroundColor)
            {
            sb.AppendFormat("{{IF defined(variable:{1})}}\r\n" +
                "\t{0} := {0} OR {1};\r\n" +
                "{{END_IF}}\r\n", vLocFlags, _cgContext.Identifiers.Visu_Dbf_NoBgColor);
            }

        // call draw method
        string stPaintCondition = String.Format(CultureInfo.InvariantCulture,
            " ({0} AND {1}.Background) <> 0 ",
            mhPaintMethod.Declaration.GetVar(Operator.VAR_INPUT, 0).name, _cgContext.Identifiers.Visu_EnumPaintFlags);
        // use old flags as condition for old library versions
        if (_cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_0)
            {
            // Version_0 replaces the flags test with a check that the second and third Paint
            // inputs are both FALSE.
            stPaintCondition = String.Format(CultureInfo.InvariantCulture,
                " {0} = FALSE AND {1} = FALSE ",
                mhPaintMethod.Declaration.GetVar(Operator.VAR_INPUT, 1).name,
                mhPaintMethod.Declaration.GetVar(Operator.VAR_INPUT, 2).name);
            }
        // The color is masked to its low 24 bits and printed as uppercase hex. For example,
        // 0xFF102030 becomes 16#102030. Argument {1} is empty and does not appear in the pattern.
        sb.AppendFormat(
            CultureInfo.InvariantCulture,
            "IF {0} THEN\r\n" +
            "{7}({2} (* pclientdata*), {3} (* bgFlagClientDataIndex *), THIS^, '{4}' (* stBmp *),\r\n" +
            "\t\tptTemp, {5}\t(* dwBmpFlags *), 16#{6:X} (*dwBgColor*));\r\n" +
            "END_IF",
            stPaintCondition,
            // 1
            string.Empty,
            // 2
            _genVariables.ClientDataVar,
            // 3
            _genVariables.BackgroundClientIndexVar,
            // 4
            stBmpId,
            // 5
            vLocFlags,
            // 6
            background.BackgroundColor & 0x00FFFFFF, // color with alpha => this breaks code!
            // 7
            _cgContext.Identifiers.Visu_FctHandleVisuBackground);
        return sb.ToString();
        }

    /// <summary>
    /// Returns code that registers one byte of client data once, while the background index is -1,
    /// and logs a warning if registration still returns -1. The index starts at -1 in its
    /// declaration and is reset to -1 in Exit, so each new registration goes through this code.
    /// </summary>
    private string GenerateAllocateClientDataCode()
        {
        string stPrefix = string.Empty;
        Debug.Assert(_genVariables.BackgroundClientIndexVar != null);
        string stNoAllocateWarning;
        // The object name is embedded in the warning text, which the generated LogAdd call passes
        // as an ST string literal.
        string warningMsg = String.Format(CultureInfo.InvariantCulture, "Visu <{0}> was not able to allocate data for the handling of the background", _cgContext.VisualObject.MetaObject.Name);
        if (Common.CompilerVersionManager.CompilerVersionToUse() < new Version("3.3.0.0"))
            {
            // argh - hardcoded code instead of available classes.
            stNoAllocateWarning = String.Format(
                CultureInfo.InvariantCulture,
                "\r\n" +
                "\t\t\t\t{{IF defined(pou:LogAdd)}}\r\n" +
                "\t\t\t\t\tLogAdd(LOG_STD_LOGGER, '', LOG_WARNING, 0, 0, '{0}'); \r\n" +
                "\t\t\t\t{{END_IF}}", warningMsg);
            }
        else
            {
            stNoAllocateWarning = String.Format(
                CultureInfo.InvariantCulture,
                "\r\n" +
                "\t\t\t\t{{IF defined(pou:LogAdd)}}\r\n" +
                "\t\t\t\t\t{{IF defined(variable:LOG_WARNING)}}\r\n" +
                "\t\t\t\t\t\tLogAdd(LOG_STD_LOGGER, '', LOG_WARNING, 0, 0, '{0}');\r\n" +
                "\t\t\t\t\t{{ELSIF defined(variable:LogClass.LOG_WARNING)}}\r\n" +
                "\t\t\t\t\t\tLogAdd(LOG_STD_LOGGER, '', UDINT_TO_DINT(LogClass.LOG_WARNING), 0, 0, '{0}');\r\n" +
                "\t\t\t\t\t{{END_IF}}\r\n" +
                "\t\t\t\t{{END_IF}}", warningMsg);
            }
        // The outer IF keeps an index that is already registered.
        stPrefix += String.Format(CultureInfo.InvariantCulture, "\r\n" +
                "IF {0} = -1 THEN\r\n" +
                "\t{0} := {1}.RegisterClientdata(1 (* SIZEOF(BOOL) *));\r\n" +
                "\tIF {0} = -1 THEN\r\n" +
                "\t\t{2}\r\n" +
                "\t\t;\r\n" +
                "\tEND_IF\r\n" +
                "END_IF\r\n",
                _genVariables.BackgroundClientIndexVar, _cgContext.Identifiers.AddtionalClientDataManagerInst, stNoAllocateWarning);
        return stPrefix;
        }

    
    /// <summary>
    ///	Adds to the declitions needed for code generation; runnertype variable, clientdatavar, backgroundClientVar and paramname variables.
    /// </summary>
    private void AddInternalDecls(UniqueIdentifierGenerator uidgen, bool bDialog)
        {
        // Every internal name is made unique through the identifier generator, seeded with the
        // object name. The generated variables therefore cannot clash with the user's names. Every
        // name stored in _genVariables comes from here, and the names are read by the method
        // generators that run afterwards.
        UniqueSignatureIdInfo idInfo = new UniqueSignatureIdInfo(uidgen, _cgContext.VisualObject.MetaObject.Name);

        _genVariables.ClientDataVar = idInfo.GetUniqueVarname("_pCurrentClientData");
        _genVariables.BackgroundClientIndexVar = idInfo.GetUniqueVarname("_iBackgroundVarClientIndex");

        m_FbGenerator.Declaration.AddVariable(Operator.VAR, String.Format(CultureInfo.InvariantCulture, "POINTER TO {0}", _cgContext.Identifiers.VisuStructClientData), _genVariables.ClientDataVar);
        // The initial value -1 marks the index as not registered. Allocate, Exit and the repaint
        // handling all test for -1.
        m_FbGenerator.Declaration.AddVariable(Operator.VAR, "DINT", _genVariables.BackgroundClientIndexVar, "-1");

        // last found version
        _genVariables.LastFoundVersionVar = idInfo.GetUniqueVarname("_uiLastFoundVersion");
        m_FbGenerator.Declaration.AddVariable(Operator.VAR, "UDINT", _genVariables.LastFoundVersionVar);

        _genVariables.InitializationVar = idInfo.GetUniqueVarname("_bToInitialize");
        // It starts as TRUE, so the first SetClientData calls Initialize(0). Initialize then
        // resets the flag to FALSE.
        m_FbGenerator.Declaration.AddVariable(Operator.VAR, "BOOL", _genVariables.InitializationVar, "TRUE");
        
        _genVariables.ParentVisuVar = idInfo.GetUniqueVarname("_visParent");
        m_FbGenerator.Declaration.AddVariable(Operator.VAR, _cgContext.Identifiers.Interfaces.IVisualization, _genVariables.ParentVisuVar);

        // The input instance is declared with the type name derived from the object, and every
        // INPUTINSTANCE reference in the generated code relies on this.
        m_FbGenerator.Declaration.AddVariable(Operator.VAR, Common.GetVisuInputFbName(_cgContext.VisualObject.MetaObject.Name), INPUTINSTANCE);
        // The block is marked Implicit here, as in the error path of Generate.
        m_FbGenerator.Implicit = true;


        _genVariables.NamespaceVar = idInfo.GetUniqueVarname("_stNamespace");

        // do the following two in a uniform way
        VarInfo viNamespace = null;
        viNamespace = new VarInfo();
        viNamespace.name = _genVariables.NamespaceVar;
        viNamespace.type = "STRING";
        viNamespace.vartype = Operator.VAR;
        // The init_namespace attribute is attached with an empty value. The variable is declared
        // through a VarInfo so the attribute can be set.
        viNamespace.attributes["init_namespace"] = string.Empty;

        m_FbGenerator.Declaration.AddVariable(viNamespace);

        // Only the name is reserved here. The frames-count array is declared in GenerateInit, when
        // the counter reports it is needed.
        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 3, 1, 0))
            {
            _genVariables.FramesCountArrayVar = idInfo.GetUniqueVarname("_maxFrameChildren");
            }

        // Interface-typed variables exist only for Version_1, and the dialog interface variable
        // only for dialogs.
        if (_cgContext.MajorLanguageModelVersion == MajorLanguageModelVersion.Version_1)
            {
            // add interfaces
            _genVariables.InterfaceVar_IVisualElement = idInfo.GetUniqueVarname("_itfVisualElem");
            m_FbGenerator.Declaration.AddVariable(Operator.VAR, _cgContext.Identifiers.Interfaces.IVisualElement, _genVariables.InterfaceVar_IVisualElement); 

            _genVariables.InterfaceVar_IVisualization = idInfo.GetUniqueVarname("_itfVisualization");
            m_FbGenerator.Declaration.AddVariable(Operator.VAR, _cgContext.Identifiers.Interfaces.IVisualization, _genVariables.InterfaceVar_IVisualization); 
            if (bDialog)
                {
                _genVariables.InterfaceVar_IVisualizationDialog = idInfo.GetUniqueVarname("_itfVisualizationDialog");
                m_FbGenerator.Declaration.AddVariable(Operator.VAR, _cgContext.Identifiers.Interfaces.IVisualizationDialog, _genVariables.InterfaceVar_IVisualizationDialog); 
                }
            }
        if (CompilerVersions.GE_V35)
            {
            // certain flag that the internal visu flags already contains certain flags (because the invalidate all state has been set)
            _genVariables.VisuFlagsInternal = idInfo.GetUniqueVarname("_uiVisuFlagsInternal");
            m_FbGenerator.Declaration.AddVariable(Operator.VAR, "UDINT", _genVariables.VisuFlagsInternal);
            }
        }

    #endregion util
    #region private nested classes
    /// <summary>
    /// Helper class for generating the boilerplate code srround the custom visu_setstaticstate code
    /// body. Now includes all SetVisuFlagsInternal related handling.
    /// </summary>
    private class SetVisuFlagsInternalHelper
        {
        /// <summary>
        /// Builds SetVisuFlagsInternal's body: first the repaint flag handling, then forwarding of
        /// both parameters to every frame. The parameter names are fixed constants, because
        /// GenerateSetVisuFlagsInternal declares the method's inputs with them.
        /// </summary>
        private const string BoolPointer = "pBool";
        private const string BoolPointerType = "POINTER TO BOOL";

        /// <summary>
        /// The two DWORD inputs are named dwFlags and dwParam, and the generated body refers to
        /// them by these names.
        /// </summary>
        public const string Param1 = "dwFlags";
        public const string Param1Type = "DWORD";
        public const string Param2 = "dwParam";
        public const string Param2Type = "DWORD";


        private STCodeGenerator _stGen;
        private MethodHelper _mh;
        /// <summary>
        /// Both arguments are required, and null throws ArgumentNullException.
        /// </summary>
        public SetVisuFlagsInternalHelper(STCodeGenerator stgen, MethodHelper mh)
            {
            if (stgen == null)
                {
                throw new ArgumentNullException("stgen2");
                }
            if (mh == null)
                {
                throw new ArgumentNullException("mh");
                }
            this._stGen = stgen;
            this._mh = mh;
            }

        /// <summary>
        /// Repaint handling comes before frame forwarding in the body.
        /// </summary>
        public string MethodCode
            {
            get
                {
                StringBuilder stb = new StringBuilder(500);
                stb.Append(this.RepaintHandling);
                stb.Append(this.ForwardingToFramesCode);
                return stb.ToString();
                }
            }
        private string RepaintHandling
            {
            get
                {
                string st = string.Empty;
                // Declares pBool only if it is not already present, so reading this property more
                // than once does not duplicate the local.
                this.AssureHasTemporaryBoolPointerVar();
                Debug.Assert(this._stGen._genVariables.ClientDataVar != null &&
                        this._stGen._genVariables.ClientDataVar.Length > 0);
                Debug.Assert(this._stGen._genVariables.BackgroundClientIndexVar != null &&
                        this._stGen._genVariables.BackgroundClientIndexVar.Length > 0);

                // When dwFlags equals the full-repaint value and the background index is
                // registered, pBool is read from the client data's additional data at that index.
                // If pBool is non-null, the BOOL it points to is written. By IEC SEL semantics,
                // SEL(dwParam = 0, TRUE, FALSE) yields FALSE when dwParam is 0 and TRUE otherwise,
                // so dwParam 5 stores TRUE.
                st = String.Format(CultureInfo.InvariantCulture, "IF {0} = {5} THEN\r\n" +
                    // iBackgroundVarClientIndex <> -1
                    "IF {1} <> -1 THEN\t\r\n" +
                    // bFlag := AdditionalRegisteredDataPtr.Value^[iBackgroundVarClientIndex];
                    "\t{2} := {3}^.AdditionalElementsData.pAdditionalData^[{1}];\r\n" +
                    // if(bFlag <> PtrReference(dwFlags AND FULLREPAINT))
                    "\tIF {2} <> {6} THEN\r\n" +
                    // bFlag := dwFlags AND FULLREPAINT <> 0
                    "\t\t{2}^ := SEL({4} = 0, TRUE, FALSE);\r\n" +
                    "\tEND_IF\r\n" +
                    "END_IF\r\n" +
                    "END_IF\r\n",
                    Param1, this._stGen._genVariables.BackgroundClientIndexVar, BoolPointer, this._stGen._genVariables.ClientDataVar,
                    // dw param flags
                    Param2, // 4
                    _stGen._cgContext.Identifiers.Visu_Vf_SetFullRepaint, //5
                    _stGen._cgContext.Identifiers.Null // 6
                    );
                return st;
                }
            }
        private string ForwardingToFramesCode
            {
            get
                {
                // Only frames are forwarded, taken from the flat list so that frames nested in
                // groups are included. Names go through the helper from 3.2.0.4. For example,
                // frame F gives F.SetVisuFlagsInternal(dwFlags, dwParam);.
                StringBuilder stb = new StringBuilder(3 * this._stGen._cgContext.AllElementsFlat.Count);
                foreach (FlatVisualElementEntry fve in this._stGen._cgContext.AllElementsFlat)
                    {
                    if (fve.Element.IsFrame)
                        {
                        string instName = fve.Element.InstanceName;
                        #region v3.2 and higher
                        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.4"))
                            {
                            instName = this._stGen._elementInstanceNameHelper.GetArrayInstanceName(instName);
                            }
                        #endregion v3.2
                        // caution!! do not call SetVisuFlagsInternal2 (is visital thingy of VisuElemBase !)
                        stb.AppendFormat("{0}.{1}({2}, {3});\r\n",
                            instName, "SetVisuFlagsInternal", Param1, Param2);
                        }
                    }
                return stb.ToString();
                }
            }
        private void AssureHasTemporaryBoolPointerVar()
            {
            // search for a suitable pointer to bool
            for (int i = 0; i < this._mh.Declaration.GetVarCount(Operator.VAR); ++i)
                {
                VarInfo vi = this._mh.Declaration.GetVar(Operator.VAR, i);

                // Both the type and the name are compared case-insensitively. A variable matching
                // only one of them does not count.
                if (string.Compare(vi.type, BoolPointerType, StringComparison.OrdinalIgnoreCase) == 0
                 && string.Compare(vi.name, BoolPointer, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                    return;
                    }
                }

            // was not there, must be added
            this._mh.Declaration.AddVariable(Operator.VAR, BoolPointerType, BoolPointer);
            }
        }

    /// <summary> Helper class for generating the data info </summary>
    private class ElementInfoHelper
        {
        /// <summary>
        /// Builds ElementInfo as a CASE on the requested info. It first sets the result to
        /// service-unknown, then handles the max-sub-element-count case and the set-frame-path
        /// case. The ELSE branch handles data server configuration and visibility and forwards the
        /// request to all elements. The constructor declares the three locals this code uses.
        /// </summary>
        private const string PointerToString = "pst";
        private const string BoolVarTemp = "bVar";
        private const string Suffix = "\r\nEND_CASE\r\n";
        private const string DataServerItemNameStringVar = "tempString";

        /// <summary>
        /// The input pointer's name. GenerateElementInfo declares the input with this same name
        /// when it creates the method.
        /// </summary>
        public const string Param = "pData";
        private MethodHelper _mh;
        private STCodeGenerator _stGen;
        /// <summary>
        /// This holds every assignment expression collected in Generate.
        /// VariableExpressionCollector extracts the variable names from it, and those variables are
        /// activated at the data server.
        /// </summary>
        private string[] _stsUpdateExpressions;
        private ILibraryElementInfoIdentifiers _elemInfoIdents;

        /// <summary>
        /// All three arguments are required. The locals pst, tempString and bVar are added to the
        /// method's declaration here, once per helper.
        /// </summary>
        public ElementInfoHelper(MethodHelper mh, STCodeGenerator stGen, string[] stsUpdateExpressions)
            {
            if (mh == null)
                {
                throw new ArgumentNullException("mh");
                }
            if (stGen == null)
                {
                throw new ArgumentNullException("stGen");
                }
            if
                (stsUpdateExpressions == null)
                {
                throw new System.ArgumentNullException("stsUpdateExpressions");
                }
            this._mh = mh;
            this._mh.Declaration.AddVariable(Operator.VAR, "POINTER TO STRING(255)", PointerToString);

            this._stsUpdateExpressions = stsUpdateExpressions;

            CalculateLongestUpdateExpression();
            this._mh.Declaration.AddVariable(Operator.VAR, String.Format("STRING({0})", 255), DataServerItemNameStringVar);
            this._mh.Declaration.AddVariable(Operator.VAR, "BOOL", BoolVarTemp);

            this._stGen = stGen;
            this._elemInfoIdents = this._stGen._cgContext.Identifiers.ElementInfoIdentifiers;
            }

        /// <summary>
        /// The resulting layout is: result := unknown; CASE pData^.iRequestedInfo OF &lt;max count
        /// case&gt; &lt;set frame path case&gt; ELSE &lt;data server and visibility&gt; END_CASE.
        /// </summary>
        public string MethodCode
            {
            get
                {
                // The capacity is a heuristic size per flat element, used only to avoid
                // reallocations.
                StringBuilder sb = new StringBuilder(Heuristics.AvgElementInfoCodePerElement * this._stGen._cgContext.AllElementsFlat.Count);

                sb.Append(this.Prefix);

                sb.Append(this.MaxSubElementCount);
                sb.Append(this.SetFramePath);

                sb.Append("ELSE\r\n");
                sb.Append(this.VisuVisibilityAndDataServerRegistration);
                sb.Append(Suffix);

                return sb.ToString();
                }
            }



        private string Prefix
            {
            get { return String.Format(CultureInfo.InvariantCulture, "\r\n{0} := {2};\r\nCASE {1}^.iRequestedInfo OF\r\n", this._mh.Name, Param, this._elemInfoIdents.ResultServiceUnknown); }
            }


        private string MaxSubElementCount
            {
            get
                {
                // This case sets dwParam1 to the maximum element count that a library function
                // computes from the interface array and the top-level count, and the result to OK.
                return String.Format(CultureInfo.InvariantCulture, "\r\n" +
                    "\t{4}: \r\n" +
                    "\t\t{1}^.dwParam1 := {6}(ADR({2}), {3});\r\n" +
                    "\t\t{0} := {5};\r\n", this._mh.Name, Param, INTERFACEARRAY, this._stGen._cgContext.VisualElemList.Count,
                    this._elemInfoIdents.MaxSubElemCount, this._elemInfoIdents.ResultOk, this._stGen._cgContext.Identifiers.Visu_FctGetMaximalElementsInList);
                }
            }

        /// <summary>
        /// Returns the set frame path code for the frames of this visualization
        /// </summary>
        private string SetFramePath
            {
            // Runs only when bRecursive is set. dwParam1 is taken as a pointer to the path string.
            // Every frame in the flat list then gets its set-path call with THIS^, its instance
            // name as a literal, the path and dwParam2. This case sets no result value.
            get
                {
                StringBuilder stb = new StringBuilder(100 + 6 * this._stGen._cgContext.AllElementsFlat.Count);
                stb.AppendFormat("{0}:\r\n", this._elemInfoIdents.SetFramePath);
                stb.AppendFormat("IF {0}^.bRecursive THEN\r\n", Param);
                stb.AppendFormat("{0} := {1}^.dwParam1;\r\n", PointerToString, Param);

                foreach (FlatVisualElementEntry fve in this._stGen._cgContext.AllElementsFlat)
                    {
                    IVisualElem ive = fve.Element;
                    if (ive.IsFrame)
                        {
                        string frameName = ive.InstanceName;
                        #region v3.2 and higher
                        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.4"))
                            {
                            frameName = this._stGen._elementInstanceNameHelper.GetArrayInstanceName(frameName);
                            }
                        #endregion v3.2
                        stb.AppendFormat("{4}({0}, THIS^, '{1}', {2}^, {3}^.dwParam2);\r\n", frameName, ive.InstanceName, PointerToString, Param,
                            this._stGen._cgContext.Identifiers.Visu_FctCallFrameSetPathElementInfo);
                        }
                    }
                stb.AppendFormat("END_IF\r\n");

                return stb.ToString();
                }
            }

        /// <summary>
        /// Matches an expression against the interface variables by case-insensitive prefix.
        /// Non-scalar variables accept any prefix match. Scalar variables also require the
        /// expression's first token to be that exact identifier. For example, scalar i does not
        /// match iCount, because the first token is iCount, but it does match i. bScalarType
        /// reports the type of the variable checked last.
        /// </summary>
        private bool IsInterfaceVar(string stExpr, out bool bScalarType)
            {
            bScalarType = false;
            VisualizationInterfaceInfo itf = this._stGen._cgContext.InterfaceInfo;
            if (itf == null)
                {
                return false;
                }

            foreach (VarInfo vi in itf.Variables)
                {
                if (stExpr.ToUpperInvariant().StartsWith(vi.name.ToUpperInvariant()))
                    {
                    bScalarType = TypeInformationUtil.IsScalarDataType(vi.type);
                    // make sure that we only return true if the match is exact for non scalar types so that ST "a.b" is not matched by InterfaceVar "a.bb", but "i[a.b]" is
                    if (!bScalarType || ExpressionStartsWithIdentifier(stExpr, vi.name))
                        {
                        return true;
                        }
                    }
                }
            return false;
            }

        /// <summary>
        /// Uses the language model's scanner on the expression. The result is true only when the
        /// first token is an identifier whose text equals the given name, ignoring case.
        /// </summary>
        private bool ExpressionStartsWithIdentifier(string stExpr, string stIdentifier)
            {
            IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stExpr, false, false, false, false);
            IToken token;
            TokenType tokenType = scanner.GetNext(out token);
            if (tokenType == TokenType.Identifier)
                {
                if (scanner.GetTokenText(token).Equals(stIdentifier, StringComparison.OrdinalIgnoreCase))
                    {
                    return true;
                    }
                }
            return false;
            }


        /// <summary>
        /// Emits the ELSE-branch code, wrapped in implicit on/off. The data server configuration
        /// case maps dwParam1 0 to BeginDataConfiguration(TRUE), 1 to BeginDataConfiguration(FALSE)
        /// and 2 to EndDataConfiguration(). The visibility case activates each collected variable
        /// and forwards the request to all elements. If the visibility identifier is undefined, a
        /// compile warning is shown instead.
        /// </summary>
        private string VisuVisibilityAndDataServerRegistration
            {
            get
                {
                StringBuilder stb = new StringBuilder(400);
                string gvlname = String.Empty;
                if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 2, 1, 1))
                    {
                    gvlname = Common.GVL_DATASERVERINTERN + ".";
                    }
                stb.Append("{implicit on}");
                // The outer check requires g_DataServer to be defined with the DataServerInstance
                // attribute. The inner check requires the configuration identifier.
                stb.AppendFormat("{{IF defined(variable:{1}g_DataServer) AND hasattribute(variable:{1}g_DataServer, '{0}')}}\r\n", "DataServerInstance", gvlname);
                stb.AppendFormat("{{IF defined(variable:{0})}}\r\n", _elemInfoIdents.DataServerConfiguration);
                stb.AppendFormat("IF {0}^.iRequestedInfo = {1} THEN\r\n", Param, _elemInfoIdents.DataServerConfiguration);
                stb.AppendFormat("IF {0}^.dwParam1 = 0 THEN\r\n", Param);
                stb.AppendFormat("{0}g_DataServer.BeginDataConfiguration(TRUE);\r\n", gvlname);
                stb.AppendFormat("ELSIF {0}^.dwParam1 = 1 THEN\r\n", Param);
                stb.AppendFormat("{0}g_DataServer.BeginDataConfiguration(FALSE);\r\n", gvlname);
                stb.AppendFormat("ELSIF {0}^.dwParam1 = 2 THEN\r\n", Param);
                stb.AppendFormat("{0}g_DataServer.EndDataConfiguration();\r\n", gvlname);
                stb.Append("END_IF\r\n");
                stb.Append("END_IF\r\n");
                stb.Append("{END_IF}\r\n");
                // From the 3.4.3 flag, the outer data server check is closed here, and the
                // visibility block repeats both checks inside its IF. Below 3.4.3, the outer check
                // stays open and is closed by the final {END_IF}.
                if (CompilerVersions.GE_V34_3)
                    {
                    stb.Append("{END_IF}\r\n");
                    }

                stb.AppendFormat("{{IF defined(variable:{0})}}\r\n", _elemInfoIdents.VisuVisibility);
                stb.AppendFormat("IF {0}^.iRequestedInfo = {1} THEN\r\n", Param, _elemInfoIdents.VisuVisibility);
                if (CompilerVersions.GE_V34_3)
                    {
                    stb.AppendFormat("{{IF defined(variable:{1}g_DataServer) AND hasattribute(variable:{1}g_DataServer, '{0}')}}\r\n", "DataServerInstance", gvlname);
                    stb.AppendFormat("{{IF defined(variable:{0})}}\r\n", _elemInfoIdents.DataServerConfiguration);
                    }

                // 0 starts data configuration, active in config
                // 1 starts data configuration, not active in config
                // 2 ends the configuration
                // 3 indicates that a online change run through and the client can rebuild the services the were not in the configuration if any
                stb.AppendFormat("{0} := SEL({1}^.dwParam1 = 1 OR {1}^.dwParam1 = 3, TRUE, FALSE);\r\n", BoolVarTemp, Param);

                // use var collector to collect used inputs (also collect pointers which works somehow for the VisuElemBase implementation so far)
                VariableExpressionCollector vecol = new VariableExpressionCollector(this._stsUpdateExpressions);
                // By SEL semantics, bVar is TRUE for dwParam1 0 or 2 and FALSE for 1 or 3. It is
                // the activation flag passed with every variable below.
                vecol.Collect();
                stb.EnsureCapacity(stb.Capacity + vecol.CollectedExpressions.Length * Heuristics.AvgStatementLength);
                foreach (string st in vecol.CollectedExpressions)
                    {
                    // Spaces are removed before matching and emitting, so "a . b" becomes "a.b".
                    string usedName = st.Replace(" ", "");

                    bool bScalarType = false;
                    if (IsInterfaceVar(usedName, out bScalarType))
                        {
                        #region v3.2.2+
                        if (!bScalarType || Common.CompilerVersionManager.CompilerVersionToUse() < new Version("3.2.2.0"))
                            {
                            stb.AppendFormat("{0} := '{1}';\r\n{4}({3}g_DataServerFrameManager.GetReplacedPath(ADR({0}), pData^.dwParam2) , {2});\r\n",
                                DataServerItemNameStringVar, usedName, BoolVarTemp, gvlname, this._stGen._cgContext.Identifiers.Visu_FctActivateDataServerVar);
                            }
                        #endregion
                        }
                    else
                        {
                        #region v3.2 and higher
                        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.0"))
                            {
                            // notice that this does not work for the visu_elem_library (but at least for sourcevariable of messagelist)
                            stb.AppendFormat("{2}(ADR('{0}'), {1});\r\n", usedName, BoolVarTemp, this._stGen._cgContext.Identifiers.Visu_FctActivateDataServerVar);
                            }
                        #endregion

                        #region v3.1
                        else
                            {
                            stb.AppendFormat("{0} := '{1}';\r\n{3}(ADR({0}), {2});\r\n", DataServerItemNameStringVar, usedName, BoolVarTemp, this._stGen._cgContext.Identifiers.Visu_FctActivateDataServerVar);
                            }
                        #endregion
                        }
                    }
                if (CompilerVersions.GE_V34_3)
                    {
                    stb.Append("{END_IF}\r\n");
                    stb.Append("{END_IF}\r\n");
                    }
                // call ElemntInfo method of all visual elements, only after calling the service
                stb.AppendFormat("{3}({0}, ADR({1}), {2});", Param, INTERFACEARRAY, this._stGen._cgContext.VisualElemList.Count, this._stGen._cgContext.Identifiers.Visu_FctForwardElementInfoCall);
                stb.Append("END_IF\r\n");
                // This {ELSE} belongs to the visibility-identifier check opened above, so the
                // warning is shown when that identifier is undefined.
                stb.AppendFormat("{{ELSE}}\r\n{{warning '{0}' show_compile}}\r\n", SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), @"VisuLibNotSupportingDataserver"));
                stb.Append("{END_IF}");
                if (CompilerVersions.LT_V34_3)
                    {
                    stb.Append("{END_IF}");
                    }
                stb.Append("{implicit off}");
                return stb.ToString();
                }
            }

        /// <summary>
        /// Returns the length of the longest expression, or 0 for an empty array.
        /// </summary>
        private int CalculateLongestUpdateExpression()
            {
            Debug.Assert(this._stsUpdateExpressions != null);

            int nMaxLength = 0;
            foreach (string st in this._stsUpdateExpressions)
                {
                nMaxLength = Math.Max(nMaxLength, st.Length);
                }
            return nMaxLength;
            }
        }

    /// <summary> Helper class for generating the statements after initialization of all of the elements </summary>
    private class AfterInitializeHelper
        {
        private MethodHelper _mhInit;
        private STCodeGenerator _stGen;
        /// <summary>
        /// Both arguments are required, and null throws ArgumentNullException.
        /// </summary>
        public AfterInitializeHelper(MethodHelper mhInit, STCodeGenerator stGen)
            {
            if (mhInit == null)
                {
                throw new ArgumentNullException("mhInit");
                }
            if (stGen == null)
                {
                throw new ArgumentNullException("stGen");
                }
            this._mhInit = mhInit;
            this._stGen = stGen;
            }

        public string MethodCode
            {
            get
                {
                StringBuilder sb = new StringBuilder(300);
                sb.Append(String.Format(CultureInfo.InvariantCulture,
                            "IF {0} = 0 THEN\r\n", this._stGen._genVariables.ParentVisuVar));
                sb.AppendLine(String.Format(CultureInfo.InvariantCulture, "\t{{IF NOT defined(variable:{0})}}",
                                this._stGen._cgContext.Identifiers.VersionIdentifiers.VisuElemBase_3_1_2_0));
                sb.Append(this.DeriveElementCount);
                sb.Append("\t{END_IF}");
                sb.Append(this.SetFramePath);
                // The lone ';' keeps the IF body valid when there are no frames and the count call
                // is compiled out.
                sb.Append("\r\n" + ";" + "\r\nEND_IF");

                return sb.ToString();
                }
            }

        private string DeriveElementCount
            {
            get
                {
                return String.Format(CultureInfo.InvariantCulture,
                    "{0}();", this._stGen._cgContext.Identifiers.Visu_FctDeriveMaximalElementCountInAllVisus);
                }
            }
        /// <summary>
        /// Returns the set frame path code for the frames of this visualization
        /// </summary>
        private string SetFramePath
            {
            get
                {
                // Frames come from the flat list, so frames inside groups also get their path.
                // Names go through the helper from 3.2.0.4.
                StringBuilder stb = new StringBuilder(5 * this._stGen._cgContext.AllElementsFlat.Count);

                foreach (FlatVisualElementEntry fve in this._stGen._cgContext.AllElementsFlat)
                    {
                    IVisualElem ive = fve.Element;
                    if (ive.IsFrame)
                        {
                        string frameName = ive.InstanceName;
                        #region v3.2 and higher
                        if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version("3.2.0.4"))
                            {
                            frameName = this._stGen._elementInstanceNameHelper.GetArrayInstanceName(frameName);
                            }
                        #endregion v3.2
                        stb.AppendFormat("{2}({0}, THIS^, '{1}', '', 0);\r\n", frameName, ive.InstanceName,
                            this._stGen._cgContext.Identifiers.Visu_FctCallFrameSetPathElementInfo);
                        }
                    }

                return stb.ToString();
                }
            }
        }

    /// <summary> Helper class for handling errormessages </summary>
    private class ErrorHandler
        {
        private STCodeGenerator _codeGen;
        private StatementList _stmts;

        public ErrorHandler(STCodeGenerator codegen, StatementList stmts)
            {
            if (codegen == null)
                {
                throw new ArgumentNullException("codegen");
                }
            if (stmts == null)
                {
                throw new ArgumentNullException("stmts");
                }
            _codeGen = codegen;
            _stmts = stmts;
            }

        public void AddErrorMessage(string st)
            {
            _stmts.AddStatement(st);
            }

        public void AddErrorMessages(bool bBlobInitNeeded)
            {
            // Inserting at index 0 places the version, encoding and interface checks before every
            // other statement in the method.
            _stmts.InsertStatement(GetErrorMessages(bBlobInitNeeded), 0); // at the beg9inning
            }

        public void AddMissingVisualManagerError()
            {
            _stmts.AddStatement(GetMissingVisualManagerError());
            }

        /// <summary>3.3 only</summary>
        public void AddGroupsNotYetSupportedError()
            {
            _stmts.AddStatement(GetGroupsNotYetSupportedError());
            }

        /// <summary>
        /// True whenever the visual object has a parent object, meaning its ParentObjectGuid is not
        /// empty.
        /// </summary>
        public bool MissingVisualManagerErrorNeeded
            {
            get
                {
                return _codeGen._cgContext.VisualObject.MetaObject.ParentObjectGuid != Guid.Empty;
                }
            }

        /// <summary>
        /// Compares the Unicode option with the VISU_USEWSTRING define. With the option on, the
        /// error fires when the define is missing. With it off, the error fires when the define is
        /// present.
        /// </summary>
        private string GetUnicodeError()
            {
            // if the compiler can check for undefined strings we do
            string errUnSupported =
                string.Format("{{error'{0}' show_compile}}", SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), @"InconsistentUnicodeSettings"));

            string stOnly = VisualOptionsWatcher.Singleton.UseUnicodeStrings ? "NOT" : "";
            string ifdefExpr = String.Format(CultureInfo.InvariantCulture, @"{{IF {0} defined(VISU_USEWSTRING)}}", stOnly);
            string stOut = String.Format(
                CultureInfo.InvariantCulture,
                "{0}\r\n" +
                "{1}\r\n" +
                "{{END_IF}}",
                ifdefExpr, errUnSupported);
            return stOut;
            }

        private string GetErrorMessages(bool bNeeds3200)
            {
            StringBuilder sb = new StringBuilder(1000);
            sb.AppendLine(GetUnicodeError());
            sb.AppendLine(GetLibraryVersionError(bNeeds3200));
            if (_codeGen._complexElemInit.HasErrors)
                {
                foreach (string st in _codeGen._complexElemInit.ErrorMessages)
                    {
                    sb.AppendLine(st);
                    }
                }
            if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version(3, 2, 1, 1))
                {
                if (MissingVisualManagerErrorNeeded)
                    {
                    sb.AppendLine(GetMissingVisualManagerError());
                    }
                sb.AppendLine(this.GetInterfaceErrorsIfNeeded(_codeGen._cgContext.InterfaceInfo));
                }
            return sb.ToString();
            }

        private string GetInterfaceErrorsIfNeeded(VisualizationInterfaceInfo itfInfo)
            {
            const string stParamStringOfAttribute = "ParameterStringOf";
            StringBuilder stb = new StringBuilder(); // unlikely to happen, perhaps resulting in empty string
            if (itfInfo != null && itfInfo.Variables != null)
                {
                VarInfo[] vis = itfInfo.Variables;
                foreach (VarInfo vi in vis)
                    {
                    #region add errors
                    if(vi.attributes.Contains(stParamStringOfAttribute))
                        {
                        List<string> liErrors = new List<string>();
                        // VAR_INPUT && STRING
                        if(vi.vartype != Operator.VAR_INPUT)
                            {
                            liErrors.Add(string.Format(Strings.ParameterStringOfOnlyOnInputs_Error_Pattern, stParamStringOfAttribute));
                            }
                        // Only types whose text starts with STRING pass. For example, WSTRING
                        // fails this check.
                        if(!vi.type.Trim().ToUpperInvariant().StartsWith("STRING"))
                            {
                            liErrors.Add(string.Format(Strings.ParameterStringOfOnlyOnStrings_Error_Pattern, stParamStringOfAttribute));
                            }

                        // non empty source variable
                        string stSourceVarName = vi.attributes[stParamStringOfAttribute] as string;
                        if(string.IsNullOrEmpty(stSourceVarName))
                            {
                            liErrors.Add(string.Format(Strings.ParameterStringOfMissingSource_Error_Pattern, stParamStringOfAttribute));
                            }
                        if(liErrors.Count == 0)
                            {
                            Debug.Assert(!string.IsNullOrEmpty(stSourceVarName));
                            // is there a second input variable that has the specified name?
                            bool bFound = false;
                            for(int i = 0; i < vis.Length; ++i)
                                {
                                VarInfo viTest = vis[i];
                                // The first condition excludes the variable itself, so an
                                // attribute naming its own variable still counts as a missing
                                // source.
                                if(string.Compare(viTest.name, vi.name, StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(viTest.name, stSourceVarName, StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                    // is an indeed case-insensitive match (2 or more don't care)
                                    bFound = true;
                                    break;
                                    }
                                }
                            if(!bFound)
                                {
                                liErrors.Add(string.Format(Strings.ParameterStringOfMissingSourceVar_Error_Pattern, stSourceVarName, stParamStringOfAttribute));
                                }
                            }

                        if(liErrors.Count > 0)
                            {
                            stb.AppendLine(null != vi.sourceposition ? vi.sourceposition.PositionPragma : string.Empty);
                            foreach (string stError in liErrors)
                                {
                                stb.AppendLine(string.Format("{{error '{0}' show_compile}}", stError));
                                }
                            }
                        }
                    #endregion
                    }
                }
            return stb.ToString();   
            }

        private string GetLibraryVersionError(bool bNeeds3200)
            {
            ILibraryVersionVariables vi = _codeGen._cgContext.Identifiers.VersionIdentifiers;
            Debug.Assert(vi != null);

            StringBuilder sb = new StringBuilder(4000);
            // 3_1_3_0
            string erronoldlib31x = string.Format(Strings.Error_LibVersionLessParam, "3.1.3.0");
            sb.AppendLine
                (string.Format("{{IF NOT defined(variable:{1})}}\r\n\t{{error '{0}' show_compile}}\r\n{{END_IF}}", erronoldlib31x, vi.VisuElemBase_3_1_3_0));
            // 3_2_0_0
            if (bNeeds3200)
                {
                string erronoldlib32 = string.Format(Strings.Error_LibVersionLessParam, "3.2.0.0");
                sb.AppendLine(string.Format("\r\n{{IF NOT defined(variable:{1})}}\r\n\t{{error '{0}' show_compile}}\r\n{{END_IF}}",
                    erronoldlib32, vi.VisuElemBase_3_2_0_0));
                }
            // 3_2_0_0 - COMPILERVERSION_COMPARISON
            erronoldlib31x = string.Format(Strings.Error_LibVersionCompilerVersion_Pattern, "3.2.0.0");
            sb.AppendLine
                (string.Format("{{IF COMPILERVERSION(GE, '3.2.0.0') AND NOT defined(variable:{1})}}\r\n\t{{error '{0}' show_compile}}\r\n{{END_IF}}", erronoldlib31x, vi.VisuElemBase_3_2_0_0));
            return sb.ToString();
            }

        /// <summary>
        /// Emits a compile error when g_LinMemManInit is not defined, wrapped in implicit on/off.
        /// </summary>
        private string GetMissingVisualManagerError()
            {
            string missingVisuManErr = string.Format("{{error'{0}' show_compile}}",
                Strings.VisualManagerMissing);
            string sb = string.Format("{{implicit on}}\r\n\t{{IF NOT defined(variable:{0})}}\r\n\t\t{1}\r\n\t{{END_IF}}\r\n{{implicit off}}\r\n",
                "g_LinMemManInit", missingVisuManErr);
            return sb;
            }

        /// <summary>3.3 only</summary>
        private string GetGroupsNotYetSupportedError()
            {
            // Returns the resource text as it is. AddGroupsNotYetSupportedError appends it to the
            // statements.
            return Strings.GroupsNotYetSupportedByCompiler_Error;
            }

        /// <summary>the visualization is not romless because it has groups</summary>
        internal void AddGroupsLibrayCheck()
            {
            // Adds a compile error when the group block type VisuFbGroup is not defined. It is
            // called once when groups exist and the compiler is at least 3.3.0.0.
            string missingVisuManErr = string.Format("{{IF NOT defined(pou:VisuFbGroup)}}\r\n\t{{error '{0}' show_compile}}\r\n{{END_IF}}", Strings.GroupsNotYetSupportedByLibrary_Error);
            this._stmts.AddStatement(missingVisuManErr);
            }
        }

    private class GeneratedVariables
        {
        public string ClientDataVar;
        public string InitializationVar;
        public string ParentVisuVar;
        public string NamespaceVar;
        public string BackgroundClientIndexVar;
        public string LastFoundVersionVar;
        public string VisuFlagsInternal;
        // interfaces
        public string InterfaceVar_IVisualization;
        public string InterfaceVar_IVisualElement;
        public string InterfaceVar_IVisualizationDialog;
        public string FramesCountArrayVar;
        }
    #endregion
    #endregion
    }
}
