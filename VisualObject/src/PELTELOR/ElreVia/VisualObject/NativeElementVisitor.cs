/*
 * Walks the type-node trees of visual elements and records, per element, init and update methods
 * whose parameters come from valued basic nodes, then turns those records into generated variable
 * declarations and assignment statements. A caller sets CurrentElement or
 * CurrentFlatVisualElementEntry first, then lets nodes Accept this visitor. Push and Pop keep
 * parallel stacks in step: the method-name path, the inherited INIT/UPDATE location, the inherited
 * animation flag and, when present, the client animation builder's own stack. Structures marked
 * VisuBlobInit send their leaves to a BlobInitCollector instead. GetDeclarations,
 * GetInitAssignments, GetUpdateAssignments and GetBlobInitBuilder then read the collected
 * descriptions for a given CodeGenContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElemRepository.Profiles;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.TypeMaps;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Acts as both the node visitor that fills the element descriptions and the source of the
    /// generated code built from them, so visiting must be finished for an element before its
    /// declarations or statements are requested.
    /// </summary>
    [TypeGuid("{2203B166-51D7-4039-B009-6A68BE5AD01E}")]
    internal class NativeElementVisitor: INativeElementVisitor, ITypeNodeVisitor
    {

        /// <summary>
        /// Caches one identifier per CodeGenContext for the element array, so
        /// GetArrayInstanceNameExpr and GetDeclarations called with the same context refer to the
        /// same variable, while another context gets its own name from its own IdentifierGenerator.
        /// </summary>
        private class UniqueNameHelper
        {
            public string GetNativeElementsName(CodeGenContext context)
            {
                if (!_nativeElementsName.ContainsKey(context))
                {
                    // The generator is asked only on the first request for a context; later calls
                    // return the stored name.
                    _nativeElementsName[context] = context.IdentifierGenerator.GetUniqueVariableName(context.VisualObject.MetaObject.Name, "_nativeelements");
                }
                return _nativeElementsName[context];
            }

            private Dictionary<CodeGenContext, string> _nativeElementsName = new Dictionary<CodeGenContext, string>();
        }

        /// <summary>
        /// One helper per visitor, so all elements share a single array name per context.
        /// </summary>
        private UniqueNameHelper UniqueNameHelperInstance { get; } = new UniqueNameHelper();

        #region INativeElementVisitor Members

        /// <summary>
        /// Without a client animation builder, every `?.` call on _optClientAnimations is skipped
        /// and Handle is treated as not handling the node.
        /// </summary>
        public NativeElementVisitor() : this(null)
        {
        }

        /// <summary>
        /// The one language model builder is shared by the two additional-assignment collectors and
        /// the method name stack; blob collectors created later get a builder of their own.
        /// </summary>
        public NativeElementVisitor(ClientAnimationBuilder optClientAnimations)
        {
            _optClientAnimations = optClientAnimations;
            // Created through APEnvironment, so constructing the visitor needs that environment to
            // be available.
            ILanguageModelBuilder builder = APEnvironment.LMServiceProvider.CreatorService.CreateLanguageModelBuilder();
            _animationData = new Stack<bool>();
            _assignLocation = new Stack<AssignLocation>();
            _nativeElements = new Dictionary<IVisualElem, NativeElementDescription>();
            _additionalInitAssignments = new AssignmentCollector(builder);
            _additionalUpdateAssignments = new AssignmentCollector(builder);
            _methodNameStack = new MethodNameStack(builder);
        }

        /// <summary>
        /// Children are visited between Push and Pop, so their names are composed under the
        /// pointer's name and they inherit its assign location and animation flag.
        /// </summary>
        public void visit(IPointerTypeNode node)
        {
            Push(node);
            // The pointer node is pushed to the client animation builder once, inside Push, and
            // removed again by Pop.
            _optClientAnimations?.Handle(node);            
            foreach (ITypeNode child in node)
            {
                child.Accept(this);
            }
            Pop();
        }

        /// <summary>
        /// Same pattern as the pointer and array cases: the node frames its children's paths and
        /// inherited values and contributes nothing itself.
        /// </summary>
        public void visit(IDynamicArrayNode node)
        {
            Push(node);
            foreach (ITypeNode child in node)
            {
                child.Accept(this);
            }

            Pop();
        }

        /// <summary>
        /// Visualization nodes are not part of the trees this visitor accepts; reaching one throws.
        /// </summary>
        public void visit(IVisualizationNode node)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A leaf is pushed so that its own name joins the path and its own assign location is
        /// resolved, then popped at once. The popped path becomes the method name: a leaf color
        /// inside a structure style gives the component access of style and color.
        /// </summary>
        public void visit(IBasicTypeNode node)
        {
            Push(node);
            // When the client animation builder claims the leaf, it is popped and nothing is
            // recorded for it, which keeps the stacks balanced.
            if(_optClientAnimations?.Handle(node) ?? false)
            {
                Pop();
                return;
            }
            // Read before Pop, since Pop removes the leaf's own entry and CurrentAssignLocation
            // would then give the parent's location.
            var assignLoc = CurrentAssignLocation;
            IExpression lValue = Pop().ToExpression();
            string strRhsExpr = node?.Value?.ToString();
            // Leaves whose value is null or has empty text record nothing, but the push and pop
            // have already happened, so the stacks stay balanced.
            if (!string.IsNullOrEmpty(strRhsExpr))
            {
                // Outside a VisuBlobInit structure the leaf becomes a method of the current
                // element; inside one it becomes an assignment in the collector, and the path
                // computed above goes unused.
                if (_blobInitCollector == null)
                {
                    if (assignLoc == AssignLocation.INIT)
                    {
                        // INIT methods carry the text from Utilities.MapTypeToJavaScript for this
                        // node, not the node's value; UPDATE methods carry the value text. Both
                        // lists hold exactly one entry, so each method's parameter array is later
                        // declared as ARRAY[0..0].
                        var parameter = Utilities.MapTypeToJavaScript(node);
                        var parameters = new List<string>() { parameter };
                        // Needs CurrentElement to have been set, because CurrentNativeElement
                        // looks the description up by the current element.
                        CurrentNativeElement.AddInitMethod(lValue.ToString(), parameters);
                    }
                    else if (assignLoc == AssignLocation.UPDATE)
                    {
                        // The method name text is the dictionary key, so a later leaf with the
                        // same path replaces the earlier update entry.
                        var parameters = new List<string>() { strRhsExpr };
                        CurrentNativeElement.AddUpdateMethod(lValue.ToString(), parameters);
                    }
                }
                else
                {
                    // The collector assigns to the leaf's bare name, not to its full path.
                    _blobInitCollector.AddAssignment(node);
                }
            }
        }

        public void visit(IArrayTypeNode node)
        {
            Push(node);
            foreach (ITypeNode child in node)
            {
                child.Accept(this);
            }

            Pop();
        }

        /// <summary>
        /// A structure either frames its children like the other container nodes or, with the
        /// VisuBlobInit attribute, opens a blob collector that gathers all valued leaves below it.
        /// </summary>
        public void visit(IStructuredTypeNode node)
        {
            // This runs before the VisuBlobInit check, so a structure reached through a pointer is
            // offered to the client animation builder in both branches.
            var parentPointerNode = (node.Parent as IPointerTypeNode);
            if (parentPointerNode != null)
            {
                _optClientAnimations?.TryAddDynamicInstance(node, parentPointerNode);
            }

            // A VisuBlobInit structure is not pushed: its name does not enter the method path and
            // no assign location or animation entry is added for it.
            if (node.Attributes.HasAttribute("VisuBlobInit"))
            {
                // A new collector replaces any current one; its Node records which structure
                // opened it.
                _blobInitCollector = new BlobInitCollector(APEnvironment.LMServiceProvider.CreatorService.CreateLanguageModelBuilder(), node);
                foreach (ITypeNode child in node)
                {
                    child.Accept(this);
                }

                // The collector is attached to the current element only while it still belongs to
                // this structure, and it is cleared afterwards so that leaves visited later become
                // methods again.
                if (_blobInitCollector.Node == node)
                {
                    //This is our node. So add the blob collector to the native element and release holder.
                    CurrentNativeElement.AddBlobInitCollector(_blobInitCollector);
                    _blobInitCollector = null;
                }
            }
            else
            {
                Push(node);
                foreach (ITypeNode child in node)
                {
                    child.Accept(this);
                }

                Pop();
            }
        }

        /// <summary>
        /// Write-only: forwards the entry to the client animation builder, then registers the
        /// entry's element through the CurrentElement setter.
        /// </summary>
        public FlatVisualElementEntry CurrentFlatVisualElementEntry
        {
            set
            {
                if(_optClientAnimations != null)
                {
                    _optClientAnimations.CurrentFlatVisualElementEntry = value;
                }
                CurrentElement = value.Element;
            }
        }

        public IVisualElem CurrentElement
        {
            get
            {
                return _currentElement;
            }
            // Setting an element starts a new walk for it; reading only returns the stored
            // element.
            set
            {
                _currentElement = value;
                // Clearing the name stack makes every element's paths start from its own top-level
                // nodes; the assign-location and animation stacks are not cleared here.
                _methodNameStack.Clear();
                if (!_nativeElements.ContainsKey(_currentElement))
                {
                    // A new element gets as Index the number already registered, so the first gets
                    // 0 and the second 1; an element seen again keeps its index and its recorded
                    // methods. TypeName becomes the description's Name, emitted later as
                    // elementName.
                    _nativeElements[_currentElement] = new NativeElementDescription(_nativeElements.Count, _currentElement.TypeName);
                }
            }
        }

        /// <summary>
        /// Valid only after CurrentElement has been set; the dictionary indexer throws otherwise.
        /// </summary>
        private NativeElementDescription CurrentNativeElement
        {
            get
            {
                return _nativeElements[_currentElement];
            }
        }

        private IEnumerable<NativeElementDescription> AllNativeElements
        {
            get { return _nativeElements.Values; }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an element that was never made current;
        /// GetNativeElementDescription returns null instead.
        /// </summary>
        private NativeElementDescription GetNativeElement(IVisualElem elem)
        {
            return _nativeElements[elem];
        }

        /// <summary>
        /// Builds arrayName[Index]: the third registered element yields the literal 2 into the
        /// array that GetDeclarations declares for the same context.
        /// </summary>
        public IExpression GetArrayInstanceNameExpr(IVisualElem elem, CodeGenContext context)
        {
            var lmBuilder = context.LMHelp.Builder;
            var nativeElem = GetNativeElement(elem);
            return lmBuilder.CreateIndexAccessExpression(null,
                    lmBuilder.CreateVariableExpression(null, UniqueNameHelperInstance.GetNativeElementsName(context)),
                    lmBuilder.CreateLiteralExpression(null, nativeElem.Index));
        }

        /// <summary>
        /// Returns the variables of all methods of all elements followed by the element array,
        /// whose input assignments take the addresses of those method arrays.
        /// </summary>
        public IList<VarInfo> GetDeclarations(CodeGenContext context)
        {
            var lmBuilder = context.LMHelp.Builder;
            var varInfos = new List<VarInfo>();
            // With no registered element the result is null, not an empty list.
            var nativeElemCount = AllNativeElements.Count();
            if (nativeElemCount > 0)
            {
                // The array spans exactly the registered elements: three elements give ARRAY[0..2]
                // OF VisuNativeControl.VisuNativeElement.
                VarInfo nativeElementInstances = VarInfo.Create(UniqueNameHelperInstance.GetNativeElementsName(context),
                    string.Format("ARRAY[0..{0}] OF {1}", nativeElemCount - 1, "VisuNativeControl.VisuNativeElement"));
                var inputAssignments = new List<IAssignmentExpression>();
                 // For each element, five input assignments are appended in a fixed order:
                 // elementName, pInitMethods, nInitMethods, pUpdateMethods, nUpdateMethods.
                 foreach (var elem in AllNativeElements)
                {
                    var initMethodAssignment = lmBuilder.CreateAssignmentExpression(null, lmBuilder.CreateVariableExpression(null, "elementName"), lmBuilder.CreateLiteralExpression(null, elem.Name));

                    // An element without init methods gets VisuElems.NULL.
                    // NativeElementDescription.GetDeclarations declares no init array in that
                    // case, so no ADR refers to an undeclared name.
                    var initMethodArrayAssignment = lmBuilder.CreateAssignmentExpression(null,
                        lmBuilder.CreateVariableExpression(null, "pInitMethods"),
                        elem.InitMethodsCount == 0 ?
                        (IExpression)lmBuilder.ParseExpression(null, "VisuElems.NULL", true) :
                        (IExpression)lmBuilder.CreateOperatorExpression(null, Operator.AddressOf, lmBuilder.ParseExpression(null, elem.GetInitMethodsArrayName(context), true)));

                    var initMethodCountAssignment = lmBuilder.CreateAssignmentExpression(null, lmBuilder.CreateVariableExpression(null, "nInitMethods"),
                        lmBuilder.CreateLiteralExpression(null, elem.InitMethodsCount));

                    // Same rule for update methods: NULL when there are none, otherwise the
                    // address of the element's update array.
                    var updateMethodArrayAssignment = lmBuilder.CreateAssignmentExpression(null,
                        lmBuilder.CreateVariableExpression(null, "pUpdateMethods"),
                        elem.UpdateMethodsCount == 0 ?
                        (IExpression)lmBuilder.ParseExpression(null, "VisuElems.NULL", true) :
                        (IExpression)lmBuilder.CreateOperatorExpression(null, Operator.AddressOf, lmBuilder.ParseExpression(null, elem.GetUpdateMethodsArrayName(context), true)));

                    var updateMethodCountAssignment = lmBuilder.CreateAssignmentExpression(null, lmBuilder.CreateVariableExpression(null, "nUpdateMethods"),
                        lmBuilder.CreateLiteralExpression(null, elem.UpdateMethodsCount));

                    IAssignmentExpression[] assignments = new IAssignmentExpression[] { initMethodAssignment,
                        initMethodArrayAssignment, initMethodCountAssignment,
                        updateMethodArrayAssignment, updateMethodCountAssignment};
                    inputAssignments.AddRange(assignments);
                    // The element's own method and parameter variables are collected here, ahead
                    // of the element array.
                    varInfos.AddRange(elem.GetDeclarations(context));
                }
                nativeElementInstances.SetInputAssignments(inputAssignments.ToArray());
                // The element array goes last in the list.
                varInfos.Add(nativeElementInstances);
                return varInfos;
            }
            return null;
        }

        /// <summary>
        /// Concatenates each element's init statements in dictionary enumeration order, followed by
        /// the statements of the additional init collector.
        /// </summary>
        public ISequenceStatement GetInitAssignments(CallerLocation caller, CodeGenContext context)
        {
            var sequence = context.LMHelp.Builder.CreateSequenceStatement(null);

            foreach (var elem in AllNativeElements)
            {
                sequence.AddSequenceStatement(elem.GetInitAssignments(caller, context));
            }
            // The additional init assignments always come after all element statements.
            sequence.AddSequenceStatement(_additionalInitAssignments.Generate(context));
            return sequence;
        }

        /// <summary>
        /// Same structure as GetInitAssignments, using the update methods and the additional update
        /// collector.
        /// </summary>
        public ISequenceStatement GetUpdateAssignments(CallerLocation caller, CodeGenContext context)
        {
            var sequence = context.LMHelp.Builder.CreateSequenceStatement(null);

            foreach (var elem in AllNativeElements)
            {
                sequence.AddSequenceStatement(elem.GetUpdateAssignments(caller, context));
            }
            sequence.AddSequenceStatement(_additionalUpdateAssignments.Generate(context));
            return sequence;
        }

        /// <summary>
        /// Throws for an element never made current; the builders are produced only when the result
        /// is enumerated.
        /// </summary>
        public IEnumerable<VisuBlobInitCodeBuilder> GetBlobInitBuilder(IVisualElem elem, CodeGenContext context)
        {
            return GetNativeElement(elem).GetBlobInitBuilder(context);
        }

        /// <summary>
        /// These are meaningful only after the matching assignments have been generated, because
        /// methods set UsingInstanceLazies while GetAssignments runs.
        /// </summary>
        public bool UsingInitInstanceLazies => AllNativeElements.Any(elem => elem.UsingInitInstanceLazies);
        public bool UsingUpdateInstanceLazies => AllNativeElements.Any(elem => elem.UsingUpdateInstanceLazies);

        #endregion

        #region private types

        /// <summary>
        /// INIT is the default for nodes without a location of their own and without a parent;
        /// UPDATE comes only from the Assigndestination attribute.
        /// </summary>
        private enum AssignLocation
        {
            INIT,
            UPDATE
        }

        /// <summary>
        /// An assignment collector tied to the VisuBlobInit structure that opened it. Node lets the
        /// visitor recognise its own collector, and Assignments lets GetBlobInitBuilder read the
        /// pairs.
        /// </summary>
        private class BlobInitCollector : AssignmentCollector
        {
            public BlobInitCollector(ILanguageModelBuilder lmBuilder, IStructuredTypeNode node) : base(lmBuilder)
            {
                Node = node;
            }

            public IStructuredTypeNode Node { get; }
            public IEnumerable<AssignmentDescription> Assignments { get { return _assignments; } }
        }

        /// <summary>
        /// Keeps an ordered list of left/right expression pairs; Generate turns each pair into one
        /// assignment statement.
        /// </summary>
        private class AssignmentCollector
        {
            protected IList<AssignmentDescription> _assignments;

            public AssignmentCollector(ILanguageModelBuilder lmBuilder)
            {
                LMBuilder = lmBuilder;
                _assignments = new List<AssignmentDescription>();
            }

            /// <summary>
            /// The left side is the node's bare name as a variable expression, not a path.
            /// </summary>
            public void AddAssignment(IBasicTypeNode node)
            {
                AddAssignment(node, LMBuilder.CreateVariableExpression(null, node.Name));
            }

            public void AddAssignment(IBasicTypeNode node, IExpression lValue)
            {
                // A null value adds nothing; otherwise the value text is parsed as an expression
                // with the collector's builder.
                string strRhsExpr = node?.Value?.ToString();
                if (strRhsExpr != null)
                {
                    AddAssignment(node, lValue, LMBuilder.ParseExpression(strRhsExpr));
                }
            }

            public void AddAssignment(ITypeNode node, IExpression lValue, IExpression rValue)
            {
                _assignments.Add(new AssignmentDescription(node, lValue, rValue));
            }

            /// <summary>
            /// Wraps the right side in the address-of operator, so the generated statement assigns
            /// ADR of it.
            /// </summary>
            public void AddAddressAssignment(ITypeNode node, IExpression lValue, IExpression rValue)
            {
                var rValueAddress = LMBuilder.CreateOperatorExpression(null, Operator.AddressOf, rValue);
                AddAssignment(node, lValue, rValueAddress);
            }

            /// <summary>
            /// Statements keep insertion order and are built with the context's builder, not with
            /// the builder the collector was created with.
            /// </summary>
            public ISequenceStatement Generate(CodeGenContext context)
            {
                var lmBuilder = context.LMHelp.Builder;
                var statements = new List<IStatement>();
                foreach (var assignment in _assignments)
                {
                    var assignmentExpr = lmBuilder.CreateAssignmentStatement(null, assignment.LValue, assignment.RValue);
                    statements.Add(assignmentExpr);
                }
                return lmBuilder.CreateSequenceStatement(null, statements);
            }

            private ILanguageModelBuilder LMBuilder { get; }
        }

        private class AssignmentDescription
        {
            public AssignmentDescription(ITypeNode node, IExpression lValue, IExpression rValue)
            {
                Node = node;
                LValue = lValue;
                RValue = rValue;
            }

            public ITypeNode Node { get; }
            public IExpression LValue { get; }
            public IExpression RValue { get; }
        }

        /// <summary>
        /// Each Push composes the new name with the current top, so the top always holds the full
        /// path from the outermost pushed node, and Pop restores the parent's path.
        /// </summary>
        private class MethodNameStack
        {
            public MethodNameStack(ILanguageModelBuilder lmBuilder)
            {
                LMBuilder = lmBuilder;
            }
            public void Push(ITypeNode item)
            {
                var expr = LMBuilder.CreateVariableExpression(null, item.Name);
                // With an empty stack the bare name becomes the root of the path.
                if(_methodName.Count > 0)
                {
                    // After style is pushed, pushing color stores the component access of style
                    // and color; a further push nests inside that expression.
                    _methodName.Push(new MethodNameExpression(LMBuilder.CreateCompoAccessExpression(null, _methodName.Peek().ToExpression(), expr)));
                    return;
                }
                _methodName.Push(new MethodNameExpression(expr));
            }

            public MethodNameExpression Pop()
            {
                return _methodName.Pop();
            }

            /// <summary>
            /// Called when the current element changes, so a new element's paths never continue
            /// those of a previous one.
            /// </summary>
            public void Clear()
            {
                _methodName.Clear();
            }

            private ILanguageModelBuilder LMBuilder { get; }
            private Stack<MethodNameExpression> _methodName = new Stack<MethodNameExpression>();
        }

        /// <summary>
        /// Holds one path expression; ToString gives the text used as the method dictionary key,
        /// and ToExpression gives the expression that the next push nests inside.
        /// </summary>
        private class MethodNameExpression
        {
            public MethodNameExpression(IExpression expression)
            {
                _methodNameExpression = expression;
            }

            public override string ToString()
            {
                return _methodNameExpression.ToString();
            }

            public IExpression ToExpression()
            {
                return _methodNameExpression;
            }

            private IExpression _methodNameExpression;
        }

        /// <summary>
        /// Describes one element: init and update methods keyed by method name text, any blob
        /// collectors, and the element's Index into the visitor's element array. Builds that
        /// element's method array declarations and the statements that fill the method parameters.
        /// </summary>
        [TypeGuid("{9FE5628F-0567-4DE8-80BA-176353964AA5}")]
        private class NativeElementDescription : INativeElementDescription
        {
            /// <summary>
            /// Each description has its own helper, so each element's init and update arrays get
            /// names of their own per context.
            /// </summary>
            private class UniqueNameHelper
            {
                public string GetInitMethodsName(CodeGenContext context)
                {
                    if (!_initMethodsName.ContainsKey(context))
                    {
                		_initMethodsName[context] = context.IdentifierGenerator.GetUniqueVariableName(context.VisualObject.MetaObject.Name, "_nativeElementInitMethods");
                    }
                    return _initMethodsName[context];
                }
                public string GetUpdateMethodsName(CodeGenContext context)
                {
                    if (!_updateMethodsName.ContainsKey(context))
                    {
                		_updateMethodsName[context] = context.IdentifierGenerator.GetUniqueVariableName(context.VisualObject.MetaObject.Name, "_nativeElementUpdateMethods");
                    }
                    return _updateMethodsName[context];
                }

                private Dictionary<CodeGenContext, string> _initMethodsName = new Dictionary<CodeGenContext, string>();
                private Dictionary<CodeGenContext, string> _updateMethodsName = new Dictionary<CodeGenContext, string>();
            }

            private UniqueNameHelper UniqueNameHelperInstance { get; } = new UniqueNameHelper();

            /// <summary>
            /// Stays null until the first VisuBlobInit structure of this element attaches its
            /// collector.
            /// </summary>
            private List<BlobInitCollector> _blobInitCollectors;
            private const string VISU_NATIVE_ELEMENT_METHOD = "VisuNativeControl.VisuNativeElementMethod";
                       
            private NativeElementDescription()
            {
            }

            public NativeElementDescription(int index, string name)
            {
                Index = index;
                Name = name;
            }

            /// <summary>
            /// The new method's index is the count before adding; the same method name again
            /// replaces the earlier entry, and the count does not grow.
            /// </summary>
            public void AddInitMethod(string methodName, IList<string> parameters)
            {
                var index = _initMethods.Count;
                _initMethods[methodName] = new NativeElementMethod(index, methodName, parameters);
            }

            /// <summary>
            /// Keyed by method name like the init methods, so a repeated name replaces the earlier
            /// update entry.
            /// </summary>
            public void AddUpdateMethod(string methodName, IList<string> parameters)
            {
                var index = _initMethods.Count;
                _updateMethods[methodName] = new NativeElementMethod(index, methodName, parameters);
            }

            /// <summary>
            /// A method array is declared only for a non-empty set, which matches the NULL pointers
            /// the visitor emits for empty sets.
            /// </summary>
            public List<VarInfo> GetDeclarations(CodeGenContext context)
            {
                var declarations = new List<VarInfo>();
                if (InitMethodsCount > 0)
                {
                    declarations.AddRange(GetMethodDeclarations(GetInitMethodsArrayName(context), _initMethods, context));
                }
                if (UpdateMethodsCount > 0)
                {
                    declarations.AddRange(GetMethodDeclarations(GetUpdateMethodsArrayName(context), _updateMethods, context));
                }
                return declarations;
            }

            /// <summary>
            /// The list is created on first use; collectors are kept in the order their structures
            /// finished.
            /// </summary>
            public void AddBlobInitCollector(BlobInitCollector collector)
            {
                if (_blobInitCollectors == null)
                    _blobInitCollectors = new List<BlobInitCollector>();
                _blobInitCollectors.Add(collector);
            }

            /// <summary>
            /// An iterator: for each collector a builder is created, the assignments are placed
            /// inside OpenStruct and CloseStruct named after the structure that opened the
            /// collector, and the builder is yielded.
            /// </summary>
            public IEnumerable<VisuBlobInitCodeBuilder> GetBlobInitBuilder(CodeGenContext context)
            {
                foreach (var collector in _blobInitCollectors)
                {
                    var builder = new VisuBlobInitCodeBuilder(collector.Node, context.OptionalTypesMap, context.LMHelp);
                    builder.OpenStruct(collector.Node.Name);
                    //only one blob in the native element may be initialized. Thats why we can use its node
                    foreach (var assignment in collector.Assignments)
                    {
                        builder.AppendAssignment(assignment.LValue, assignment.RValue);
                    }
                    builder.CloseStruct();
                    yield return builder;
                }
            }

            /// <summary>
            /// Statements follow the enumeration order of the init method dictionary.
            /// </summary>
            public ISequenceStatement GetInitAssignments(CallerLocation caller, CodeGenContext context)
            {
                return DoGetAssignments(_initMethods.Values, caller, context);
            }

            public ISequenceStatement GetUpdateAssignments(CallerLocation caller, CodeGenContext context)
            {
                return DoGetAssignments(_updateMethods.Values, caller, context);
            }

            /// <summary>
            /// True once any method of the set has declared a __LAZY instance variable during
            /// GetAssignments.
            /// </summary>
            public bool UsingInitInstanceLazies => _initMethods.Values.Any(method => method.UsingInstanceLazies);
            public bool UsingUpdateInstanceLazies => _updateMethods.Values.Any(method => method.UsingInstanceLazies);

            #region INativeElementDescription Members

            public string Name { get; }

            /// <summary>
            /// Declares one method array plus each method's parameter variables, with the array
            /// last.
            /// </summary>
            private List<VarInfo> GetMethodDeclarations(string methodArrayName, Dictionary<string, NativeElementMethod> methods, CodeGenContext context)
            {
                var varInfos = new List<VarInfo>();
                // An empty or null array name yields no declarations.
                if (!string.IsNullOrEmpty(methodArrayName))
                {
                    var lmBuilder = context.LMHelp.Builder;
                    // Sized to the number of methods: two methods give ARRAY[0..1] OF
                    // VisuNativeControl.VisuNativeElementMethod.
                    var initMethodListVar = VarInfo.Create(methodArrayName,
                        string.Format("ARRAY[0..{0}] OF {1}", methods.Count - 1, VISU_NATIVE_ELEMENT_METHOD));
                    List<IAssignmentExpression> inputAssignments = new List<IAssignmentExpression>();
                    //Insert methodData. 
                    foreach (var pair in methods)
                    {
                        var methodName = pair.Key;
                        var method = pair.Value;
                        // Each method contributes two input assignments: its name as a literal,
                        // and the address of its parameter list variable as pParameterList.
                        IAssignmentExpression[] assignments = new IAssignmentExpression[] {
                            lmBuilder.CreateAssignmentExpression(null, lmBuilder.CreateVariableExpression(null, "methodName"), lmBuilder.CreateLiteralExpression(null, methodName)),
                        lmBuilder.CreateAssignmentExpression(null, lmBuilder.CreateVariableExpression(null, "pParameterList"), lmBuilder.CreateOperatorExpression(null, Operator.AddressOf, lmBuilder.ParseExpression(null, method.GetParameterListName(context), true))) };
                        inputAssignments.AddRange(assignments);
                        // The method's parameter array and list are added before the method array
                        // that points at them.
                        varInfos.AddRange(method.GetDeclarations(context));
                    }
                    initMethodListVar.SetInputAssignments(inputAssignments.ToArray());
                    varInfos.Add(initMethodListVar);
                }
                return varInfos;
            }

            /// <summary>
            /// Concatenates the parameter statements of each given method in enumeration order.
            /// </summary>
            private ISequenceStatement DoGetAssignments(IEnumerable<NativeElementMethod> methods, CallerLocation caller, CodeGenContext context)
            {
                var sequence = context.LMHelp.Builder.CreateSequenceStatement(null);

                foreach (var method in methods)
                {
                    sequence.AddSequenceStatement(method.GetAssignments(caller, context));
                }
                return sequence;
            }

            public string GetInitMethodsArrayName(CodeGenContext context)
            {
                return UniqueNameHelperInstance.GetInitMethodsName(context);
            }
            public string GetUpdateMethodsArrayName(CodeGenContext context)
            {
                return UniqueNameHelperInstance.GetUpdateMethodsName(context);
            }

            public int InitMethodsCount
            {
                get
                {
                    return _initMethods.Count;
                }
            }

            public int UpdateMethodsCount
            {
                get
                {
                    return _updateMethods.Count;
                }
            }

            /// <summary>
            /// Position in the visitor's element array, fixed when the element was first made
            /// current.
            /// </summary>
            public int Index { get; private set; }

            /// <summary>
            /// Keyed by the method name text produced from the leaf path.
            /// </summary>
            private Dictionary<string, NativeElementMethod> _initMethods = new Dictionary<string, NativeElementMethod>();
            public IEnumerable<INativeElementMethod> InitMethods { get { return _initMethods.Values; } }

            private Dictionary<string, NativeElementMethod> _updateMethods = new Dictionary<string, NativeElementMethod>();
            public IEnumerable<INativeElementMethod> UpdateMethods { get { return _updateMethods.Values; } }

            #endregion INativeElementDescription Members
        }

        /// <summary>
        /// One native method: its name and parameter expression texts. Declares a parameter array
        /// and a parameter list that points at it, and generates the statements that fill each slot
        /// with address, type and size.
        /// </summary>
        [TypeGuid("{EB73A368-71F3-4B7F-8179-370469F28557}")]
        private class NativeElementMethod : INativeElementMethod
        {
            /// <summary>
            /// Each method has its own helper, so every method's parameter array and parameter list
            /// get names of their own per context.
            /// </summary>
            private class UniqueNameHelper
            {
                public string GetMethodParametersName(CodeGenContext context)
                {
                    if (!_methodParametersName.ContainsKey(context))
                    {
                		_methodParametersName[context] = context.IdentifierGenerator.GetUniqueVariableName(context.VisualObject.MetaObject.Name, "_nativeElementMethodParameters");
                    }
                    return _methodParametersName[context];
                }
                public string GetMethodParameterListName(CodeGenContext context)
                {
                    if (!_methodParameterListName.ContainsKey(context))
                    {
                		_methodParameterListName[context] = context.IdentifierGenerator.GetUniqueVariableName(context.VisualObject.MetaObject.Name, "_nativeElementMethodParameterList");
                    }
                    return _methodParameterListName[context];
                }

                private Dictionary<CodeGenContext, string> _methodParametersName = new Dictionary<CodeGenContext, string>();
                private Dictionary<CodeGenContext, string> _methodParameterListName = new Dictionary<CodeGenContext, string>();
            }

            private UniqueNameHelper UniqueNameHelperInstance { get; } = new UniqueNameHelper();
			
            private string _methodName;
            private IList<string> _parameters;
            private const string VISU_FB_ANALYZE_PARAMETER = "VisuElems.VisuFbAnalyzeParameter";
            private const string VISU_NATIVE_ELEMENT_METHOD_PARAMETER_LIST = "VisuNativeControl.VisuNativeElementMethodParameterList";
            private NativeElementMethod()
            {
            }

            public NativeElementMethod(int arrayIndex, string methodName, IList<string> parameters)
            {
                _methodName = methodName;
                _parameters = parameters;
                ArrayIndex = arrayIndex;
            }

            /// <summary>
            /// One parameter gives ARRAY[0..0] OF VisuElems.VisuFbAnalyzeParameter. The list
            /// variable gets pParams := ADR of that array and nParams := the count, so it describes
            /// the array to the runtime.
            /// </summary>
            public List<VarInfo> GetDeclarations(CodeGenContext context)
            {
                var lmBuilder = context.LMHelp.Builder;
                int numParams = _parameters.Count;
                VarInfo method_params = VarInfo.Create(GetParameterArrayName(context),
                    string.Format("ARRAY[0..{0}] OF {1}", numParams - 1, VISU_FB_ANALYZE_PARAMETER));
                VarInfo paramList = VarInfo.Create(GetParameterListName(context),
                    VISU_NATIVE_ELEMENT_METHOD_PARAMETER_LIST);
                // GetParameterArrayName is called again here but returns the cached name, so the
                // ADR refers to the array declared above.
                IAssignmentExpression[] assignments = new IAssignmentExpression[] { lmBuilder.CreateAssignmentExpression(null, lmBuilder.CreateVariableExpression(null, "pParams"),
                    lmBuilder.CreateOperatorExpression(null, Operator.AddressOf,
                    lmBuilder.ParseExpression(null, GetParameterArrayName(context), true))),
                    lmBuilder.CreateAssignmentExpression(null, lmBuilder.CreateVariableExpression(null, "nParams"),
                    lmBuilder.CreateLiteralExpression(null, numParams))
                };
                paramList.SetInputAssignments(assignments);
                var varInfos = new List<VarInfo>()
                {
                    method_params,
                    paramList
                };
                return varInfos;
            }

            /// <summary>
            /// Generate the sequence-statements which will linked the parameters-list with the parameters
            /// like:
            /// paramList := ADR(paramList));
            /// paramList[0].pVar := ADR(localVar_Name);
            /// paramList[0].dwVarType := TYPEOF(localVar_Name);
            /// paramList[0].dwVarSize := SIZEOF(localVar_Name);
            /// </summary>
            public ISequenceStatement GetAssignments(CallerLocation caller, CodeGenContext context)
            {
                // Produces, per parameter, any prerequisite statements followed by the pVar,
                // dwVarType and dwVarSize assignments for slot i of the parameter array.
                var lmBuilder = context.LMHelp.Builder;
                var sequence = lmBuilder.CreateSequenceStatement(null);
                for (int i = 0; i < _parameters.Count; i++)
                {
                    ISequenceStatement prerequisiteStatements;
                    IOperatorExpression varTypeExpr, varSizeExpr;
                    // The text is parsed as an expression: for update methods it is the leaf's
                    // value, for init methods the mapped type text.
                    IExpression exprToAssign = lmBuilder.ParseExpression(_parameters[i]);
                    //Provide the value of _parameters[i] as expression
                    IExpression varToAddress = GenerateAssignmentValue(exprToAssign, caller, context, out varTypeExpr, out varSizeExpr, out prerequisiteStatements);
                    // Each of the three assignments below gets its own DUP of this slot expression
                    // rather than sharing one object.
                    var listItem = lmBuilder.CreateIndexAccessExpression(null, lmBuilder.CreateVariableExpression(null, GetParameterArrayName(context)), lmBuilder.CreateLiteralExpression(null, i));
                    var assignment1 = lmBuilder.CreateAssignmentStatement(null,
                        lmBuilder.CreateCompoAccessExpression(null, DUP(listItem, context), lmBuilder.CreateVariableExpression(null, "pVar")),
                        lmBuilder.CreateOperatorExpression(null, Operator.AddressOf, DUP(varToAddress, context)));
                    var assignment2 = lmBuilder.CreateAssignmentStatement(null,
                        lmBuilder.CreateCompoAccessExpression(null, DUP(listItem, context), lmBuilder.CreateVariableExpression(null, "dwVarType")),
                        DUP(varTypeExpr, context));
                    var assignment3 = lmBuilder.CreateAssignmentStatement(null,
                        lmBuilder.CreateCompoAccessExpression(null, DUP(listItem, context), lmBuilder.CreateVariableExpression(null, "dwVarSize")),
                        DUP(varSizeExpr, context));
                    // Prerequisites come first, so any __LAZY instance variable already holds its
                    // value when its address, type and size are taken.
                    sequence.AddSequenceStatement(prerequisiteStatements);
                    //Pragma deactivate type-inference causes compile-error at the exprToAssign = ADR(varToParse)
                    sequence.AddStatement(lmBuilder.CreatePragmaStatement2(null, "lazytypeinference off"));
                    //A TYPEOF-expression within a statement can not be type-converted from lazy var, if it is not 
                    //seperately assigned to a variable, which is cast to an older type. Therefore expr must be separately parsed.
                    //listItem.pVar := ADR(varToParse);
                    sequence.AddStatement(assignment1);
                    sequence.AddStatement(lmBuilder.CreatePragmaStatement2(null, "lazytypeinference on"));
                    //listItem.dwVarType := TYPEOF(varToParse);
                    sequence.AddStatement(assignment2);
                    //listItem.dwVarSize := SIZEOF(varToParse);
                    sequence.AddStatement(assignment3);
                }
                return sequence;
            }

            /// <summary>
            /// Returns the expression whose address goes into pVar, sets typeOf and sizeOf for it,
            /// and collects the statements that must run before the slot assignments.
            /// </summary>
            private IExpression GenerateAssignmentValue(IExpression exprToAssign, CallerLocation caller, CodeGenContext context, out IOperatorExpression typeOf, out IOperatorExpression sizeOf, out ISequenceStatement prerequisiteStatements)
            {
                var lmBuilder = context.LMHelp.Builder;
                List<IStatement> sequence = new List<IStatement>();
                IExpression exprToAddress;
                //check, if exprToAssign is a variable or property
                if (exprToAssign is IVariableExpression || exprToAssign is ICompoAccessExpression ||
                exprToAssign is IIndexAccessExpression || exprToAssign is IGlobalScopeExpression || exprToAssign is IDeRefAccessExpression)
                {
                    //exprToAssign is a variable => nothing to do.
                    exprToAddress = DUP(exprToAssign, context);
                }
                else
                {
                    //exprToAssign is a function or operator => create a var_inst (instance) of the type __LAZY. Assign exprToAssign to var_inst
                    //and use var_inst for the left side of the assignments of the parameter-list
                    UsingInstanceLazies = true;
                    // The instance variable is named by the caller's name generator and declared
                    // in the caller's function block, so every non-addressable parameter adds one
                    // variable there.
                    String instanceVarName = caller.NamesGen.GetUniqueVarName("instvar");
                    // The __LAZY type lets the variable take the type of the expression assigned
                    // to it.
                    caller.FB.DeclareVariable(VarInfo.Create(instanceVarName, "__LAZY"));
                    exprToAddress = lmBuilder.CreateVariableExpression(null, instanceVarName);
                    var instanceAssignment = lmBuilder.CreateAssignmentStatement(null, DUP(exprToAddress, context), DUP(exprToAssign, context));
                    sequence.Add(instanceAssignment);
                }
                // TYPEOF and SIZEOF are built before the property step, so in that case they
                // describe the expression that the property variable copies.
                typeOf = lmBuilder.CreateOperatorExpression(null, Operator.TypeOf, DUP(exprToAddress, context));
                sizeOf = lmBuilder.CreateOperatorExpression(null, Operator.SizeOf, DUP(exprToAddress, context));

                //Assigning varToAddress to a new __LAZY instance variable if property support is active
                if ((PropertySupportActive))
                {
                    // Property support adds a second __LAZY variable on top of any instance
                    // variable declared above.
                    UsingInstanceLazies = true;
                    String propertyVarName = caller.NamesGen.GetUniqueVarName("instvar");
                    caller.FB.DeclareVariable(VarInfo.Create(propertyVarName, "__LAZY"));
                    var previousExprToAddress = exprToAddress;
                    exprToAddress = lmBuilder.CreateVariableExpression(null, propertyVarName);
                    // Assigns the previous expression to the new __LAZY variable, so the new
                    // variable holds the value it stands for. From here on, pVar points at the new
                    // variable; TYPEOF and SIZEOF, built above, describe the previous expression,
                    // whose type the new variable takes.
                    var propertyInstanceAssignment = lmBuilder.CreateAssignmentStatement(null, DUP(exprToAddress, context), DUP(previousExprToAddress, context));
                    sequence.Add(propertyInstanceAssignment);
                }
                prerequisiteStatements = lmBuilder.CreateSequenceStatement(null, sequence);
                return exprToAddress;
            }

            private string GetParameterArrayName(CodeGenContext context)
            {
                return UniqueNameHelperInstance.GetMethodParametersName(context);
            }

            public string GetParameterListName(CodeGenContext context)
            {        
                return UniqueNameHelperInstance.GetMethodParameterListName(context);
            }

            /// <summary>
            /// Checked on every call: the active profile must be an IVisualizationProfile3, its
            /// language model version must pass the GE(2, 0) check, and the general
            /// property-support option must be set.
            /// </summary>
            private bool PropertySupportActive
            {
                get
                {
                    IVisualizationProfile3 profileEx = APEnvironment.VisualizationProfileMgr.ActiveProfile as IVisualizationProfile3;
                    return profileEx != null && profileEx.ProfileInfo2.LanguageModelVersionInfo.GE(2, 0) && VisualOptionsWatcher.Singleton.GeneralPropertySupport;
                }
            }

            public int ArrayIndex { get; private set; }

            /// <summary>
            /// Set during GenerateAssignmentValue and never reset, so it stays true once a __LAZY
            /// variable has been declared for this method.
            /// </summary>
            public bool UsingInstanceLazies { get; private set; }

            /// <summary>
            /// Every expression inserted into a statement is passed through this, so the code never
            /// places the same expression object in two statements.
            /// </summary>
            private T DUP<T>(T expr, CodeGenContext context) where T : IExprement
            {
                return context.LMHelp.Duplicate(expr);
            }

            #region INativeElementMethod Members

            public string Name
            {
                get { return _methodName; }
            }

            public IEnumerable<string> Parameters
            {
                get { return _parameters; }
            }

            #endregion
        }

        #endregion

        #region private methods

        /// <summary>
        /// Pushes name, client animation entry, assign location and animation flag; Pop removes
        /// them in reverse order, so each Push must be paired with exactly one Pop.
        /// </summary>
        private void Push(ITypeNode node)
        {
            _methodNameStack.Push(node);
            _optClientAnimations?.Push(node);
            _assignLocation.Push(GetAssignLocation(node));
            _animationData.Push(ContainsAnimationData(node));
        }

        /// <summary>
        /// The flag is inherited: once a node has the AnimationData attribute, every node below it
        /// is flagged as well.
        /// </summary>
        private bool ContainsAnimationData(ITypeNode node)
        {
            return node.Attributes.HasAttribute("AnimationData") || (_animationData.Count > 0 && _animationData.Peek());
        }

        /// <summary>
        /// Only the exact value Update switches to UPDATE; any other value inherits the parent's
        /// location, so a child marked Init under an Update parent stays UPDATE.
        /// </summary>
        private AssignLocation GetAssignLocation(ITypeNode node)
        {
            AssignLocation assignLoc = AssignLocation.INIT;
            // With no attribute and an empty stack, the default INIT is kept.
            if (node.Attributes.HasAttribute("Assigndestination") && node.Attributes.GetAttributeValue("Assigndestination") == "Update")
            {
                assignLoc = AssignLocation.UPDATE;
            }
            else if (_assignLocation.Count > 0)
            {
                assignLoc = _assignLocation.Peek();
            }
            return assignLoc;
        }

        /// <summary>
        /// Returns the popped node's full path, which the basic-node case uses as the method name.
        /// </summary>
        private MethodNameExpression Pop()
        {
            _animationData.Pop();
            _assignLocation.Pop();
            _optClientAnimations?.Pop();
            return _methodNameStack.Pop();
        }

        /// <summary>
        /// Outside any pushed node the location is INIT.
        /// </summary>
        private AssignLocation CurrentAssignLocation
        {
            get
            {
                if (_assignLocation.Count > 0)
                    return _assignLocation.Peek();
                return AssignLocation.INIT;
            }
        }

        /// <summary>
        /// Null-returning lookup for elements that were never made current, unlike the throwing
        /// GetNativeElement.
        /// </summary>
        public INativeElementDescription GetNativeElementDescription(IVisualElem elem)
        {
            if(!_nativeElements.ContainsKey(elem))
            {
                return null;
            }
            return _nativeElements[elem];
        }

        #endregion

        #region private data

        private IVisualElem _currentElement;
        /// <summary>
        /// One inherited animation flag per pushed node.
        /// </summary>
        private Stack<bool> _animationData;
        /// <summary>
        /// Registration order decides each description's Index and thus its position in the
        /// generated element array.
        /// </summary>
        private Dictionary<IVisualElem, NativeElementDescription> _nativeElements;
        /// <summary>
        /// One resolved assign location per pushed node; the top is the location of the node being
        /// visited.
        /// </summary>
        private Stack<AssignLocation> _assignLocation;
        private MethodNameStack _methodNameStack;
        private ClientAnimationBuilder _optClientAnimations;
        /// <summary>
        /// Non-null only from the opening of a VisuBlobInit structure until its collector is
        /// attached.
        /// </summary>
        private BlobInitCollector _blobInitCollector;
        /// <summary>
        /// Statements from these collectors are emitted after the statements of all elements.
        /// </summary>
        private AssignmentCollector _additionalInitAssignments;
        private AssignmentCollector _additionalUpdateAssignments;

        #endregion
    }
}
