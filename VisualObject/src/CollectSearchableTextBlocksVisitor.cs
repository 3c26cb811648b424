/*
 * Walks a visual object and gathers every piece of searchable text into a list of
 * SearchableTextBlock entries, each tagged with a VisualSourcePosition value stored in
 * PositionIds[1]. visit(IVisualObject) is the entry point: it records the lines of the input
 * definition, then, for each flattened element that has a description tree, records the instance
 * name, runs the tree through the visit overloads and records the configured input events. The
 * element being processed is kept in _elemIndexOrID, which the node and input-event helpers read,
 * so it must be set before that element's tree and inputs are visited. Blocks accumulate across
 * calls and are read through Result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Compression;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// visitor for collecting all searchable text blocks
	/// </summary>
	class CollectSearchableTextBlocksVisitor : ITypeNodeVisitor
    {
        /// <summary>
        /// Gets the resulting list of searchable text blocks
        /// </summary>
        public IList<SearchableTextBlock> Result
		{
			// Returns the list the visitor appends to, not a copy, so blocks added by later visits
			// also show up in a reference taken earlier.
			get
			{
                return _result;
			}
		}

        /// <summary>
        /// visits the visual object
        /// </summary>
        /// <param name="visualObject"></param>
        public void visit(IVisualObject visualObject)
        {
            string[] ar;

            // check input definition
            if (visualObject.Interface.Text != null && visualObject.Interface.Text.Length > 0)
            {
                ar = visualObject.Interface.Text.Split('\n');
                for (int j = 0; j < ar.Length; j++)
                {
                    this.CreateVisualSourcePosition(ar[j], j, false);
                }
            }

            // visit elements
            FlatVisualElementList flat = new FlatVisualElementList(visualObject.VisualElemList);
            // i counts every entry of the flattened list, including those without a description
            // tree, so ElementIndexAll is a position in the whole flat list, not among the
            // recorded elements.
            int i = 0;
            ITypeNodeTree tree;
            foreach (FlatVisualElementEntry fe in flat)
            {
                tree = fe.Element.DescriptionTree;
                if (tree != null)
                {
                    fe.ElementIndexAll = i;

                    // create entry for element
                    _elemIndexOrID = fe.ElementIndexOrID;
                    // Everything from here to the end of this iteration reads the _elemIndexOrID
                    // just assigned to tag blocks with this element. The instance name block takes
                    // the index or id truncated to short, and nothing is added when the name is
                    // null or empty.
                    CreateVisualSourcePosition(fe.Element.InstanceName, _elemIndexOrID._iElemIndexOrID, true);

                    // visit node tree for existing node value
                    tree.Accept(this);

                    // config configured input column
                    CreateVisualSourcePosition(fe.Element.InputConfiguration, fe.Element, (visualObject as IObject).MetaObject);
                }
                ++i;
            }
        }

        /// <summary>
        /// visits basic type node
        /// </summary>
        /// <param name="node"></param>
        public void visit(IBasicTypeNode node)
        {
            // Basic nodes have no children, and a block is added only when the node is visible and
            // holds a value.
            if (Utilities.NodeIsVisible(node))
            {
				CreateVisualSourcePosition(node);
			}
		}
		
        /// <summary>
        /// visits pointer type node
        /// </summary>
        /// <param name="node"></param>
		public void visit( IPointerTypeNode node)
		{
            // The node itself and its children are checked separately, so an invisible pointer
            // node can still have visible children that get visited. The entry call for the
            // pointer node adds a block only when the node also implements IBasicTypeNode with a
            // non-null value.
            if (Utilities.NodeIsVisible(node))
            {
				CreateVisualSourcePosition(node);
			}
            if (Utilities.NodeHasVisibleChilds(node))
            {
				foreach (ITypeNode child in node)
				{
                    child.Accept(this);
				}
			}
		}
		
        /// <summary>
        /// visits array type node
        /// </summary>
        /// <param name="node"></param>
		public void visit(IArrayTypeNode node)
		{
            // Follows the same two-step rule as pointer nodes, and each child dispatches back to
            // its matching visit overload through Accept.
            if (Utilities.NodeIsVisible(node))
            {
				CreateVisualSourcePosition(node);
			}
            if (Utilities.NodeHasVisibleChilds(node))
            {
                foreach (ITypeNode child in node)
				{
                    child.Accept(this);
				}
			}
		}

        /// <summary>
        /// visits structured type node
        /// </summary>
        /// <param name="node"></param>
		public void visit(IStructuredTypeNode node)
		{
            // Members are reached recursively through Accept, so nested structures and arrays are
            // walked to any depth.
            if (Utilities.NodeIsVisible(node))
            {
				CreateVisualSourcePosition(node);
			}
            if (Utilities.NodeHasVisibleChilds(node))
            {
				foreach (ITypeNode child in node)
				{
                    child.Accept(this);
				}
			}
		}

        /// <summary>
        /// visits dynamic array node
        /// </summary>
        /// <param name="node"></param>
        public void visit(IDynamicArrayNode node)
        {
            // Unlike pointer, array and structured nodes, the dynamic array node gets no block of
            // its own, and its children are skipped entirely when the node is not visible.
            if (Utilities.NodeIsVisible(node))
            {
                foreach (ITypeNode child in node)
                {
                    child.Accept(this);
                }
            }
        }

        /// <summary>
        /// visits visualization node
        /// </summary>
        /// <param name="node"></param>
        public void visit(IVisualizationNode node)
        {
            // Same rule as for dynamic arrays: the visibility of this node alone decides whether
            // any child is visited.
            if (Utilities.NodeIsVisible(node))
            {
                foreach (ITypeNode child in node)
                {
                    child.Accept(this);
                }
            }
        }

        /// <summary>
        /// create entry for given node
        /// </summary>
        /// <param name="node"></param>
        private void CreateVisualSourcePosition(ITypeNode node)
        {
            // update value if existing
            IBasicTypeNode basicType = node as IBasicTypeNode;
            // Only basic nodes with a value produce blocks. Every block gets PositionIds[0] = -1,
            // PositionIds[1] = the encoded position and two zero offsets.
            if (basicType != null && basicType.Value != null)
            {
                // prepare SourcePosition
                VisualSourcePosition visualSourcePos;
                // A value with a conversion yields two blocks for the same node: one with the
                // variable text and one, flagged IsSubValueConversion, with the conversion text.
                // When the conversion is empty, the second block repeats the variable text.
                if (basicType.Value is IVariableWithConversion)
                {
                    IVariableWithConversion valueWithConv = basicType.Value as IVariableWithConversion;
                    // variable
                    string stValue = valueWithConv.Variable.ToString();
                    // set in base text
                    SearchableTextBlock textBlock = new SearchableTextBlock();
                    visualSourcePos = new VisualSourcePosition();

                    // The element number comes from the shared _elemIndexOrID, cast to short, and
                    // TypeNodeId identifies the node inside the element's tree.
                    visualSourcePos.ElementNumber = (short)_elemIndexOrID._iElemIndexOrID;
                    visualSourcePos.TypeNodeId = node.IdNumber;

                    // add the new content
                    textBlock.Text = stValue;
                    textBlock.PositionIds = new long[2] { -1, visualSourcePos.Position };
                    textBlock.PositionOffsets = new int[2];
                    // Blocks with empty text are dropped, so a value that prints as an empty
                    // string leaves no entry.
                    if (textBlock.Text.Length > 0)
                    {
                        _result.Add(textBlock);
                    }

                    // value conversion
                    if (valueWithConv.Conversion != string.Empty)
                    {
                        stValue = valueWithConv.Conversion;
                    }

                    // set in base text
                    textBlock = new SearchableTextBlock();
                    visualSourcePos = new VisualSourcePosition();

                    visualSourcePos.ElementNumber = (short)_elemIndexOrID._iElemIndexOrID;
                    visualSourcePos.TypeNodeId = node.IdNumber;
                    visualSourcePos.IsSubValueConversion = true;

                    // add the new content
                    textBlock.Text = stValue;
                    textBlock.PositionIds = new long[2] { -1, visualSourcePos.Position };
                    textBlock.PositionOffsets = new int[2];
                    if (textBlock.Text.Length > 0)
                    {
                        _result.Add(textBlock);
                    }
                }
                else
                {
                    // set in base text
                    SearchableTextBlock textBlock = new SearchableTextBlock();
                    visualSourcePos = new VisualSourcePosition();

                    visualSourcePos.ElementNumber = (short)_elemIndexOrID._iElemIndexOrID;
                    visualSourcePos.TypeNodeId = node.IdNumber;

                    // add the new content
                    textBlock.Text = basicType.Value.ToString();
                    textBlock.PositionIds = new long[2] { -1, visualSourcePos.Position };
                    textBlock.PositionOffsets = new int[2];
                    if (textBlock.Text.Length > 0)
                    {
                        _result.Add(textBlock);
                    }
                }
            }
        }

        /// <summary>
        /// create entry for given ine
        /// </summary>
        /// <param name="st">the code of the text definition</param>
        /// <param name="iPos">the position in text definition lines</param>
        /// <param name="bInstanceName"></param>
        private void CreateVisualSourcePosition(string st, int iPos, bool bInstanceName)
		{
            // A null or empty string adds nothing. With bInstanceName, iPos is the element index
            // or id, truncated to short; otherwise iPos is a line of the input definition and the
            // position is marked as a compile position inside that definition.
            if (st != null && st.Length > 0)
            {
                // prepare SourcePosition
                SearchableTextBlock textBlock = new SearchableTextBlock();
                VisualSourcePosition visualSourcePos = new VisualSourcePosition();

                // set target reference information
                if(bInstanceName)
                {
                    visualSourcePos.ElementName = true;
                    visualSourcePos.ElementNumber = (short)iPos;
                }
                else
                {
                    visualSourcePos.CompilePosition = true;
                    visualSourcePos.VisuInputdefinition = true;
                    // set the position in element definition text
                    visualSourcePos.VisuInputLine = ((int)iPos);
                }

                // set source reference information
                textBlock.Text = st;
                textBlock.PositionIds = new long[2] { -1, visualSourcePos.Position };
                textBlock.PositionOffsets = new int[2];
                // The length test above already excludes empty text, so unlike the node helper no
                // second check is made here.
                _result.Add(textBlock);
            }
        }

        private void CreateVisualSourcePosition(IInputConfiguration inputConfig, IVisualElem elem, IMetaObject mo)
        {
            // A null input configuration adds nothing. Complex inputs are walked with this same
            // visitor, so their basic nodes are tagged with the current element exactly like nodes
            // of the description tree.
            if (inputConfig != null)
            {
                // complex inputs
                IComplexInput[] inputs = inputConfig.ComplexInputs;
                foreach (IComplexInput input in inputs)
                {
                    input.DescriptionTree.Accept(this);
                }

                // input events
                IInputEvent[] events = inputConfig.InputEvents;
                // The event number counts only events that have actions: for events [no actions,
                // A, B], A gets 0 and B gets 1.
                int i = 0;
                foreach (IInputEvent ev in events)
                {
                    if (CreateVisualSourcePosition(ev, i, elem, mo))
                    {
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only for an event without actions, because every loop iteration below
        /// increments the action counter.
        /// </summary>
        private bool CreateVisualSourcePosition(IInputEvent ev, int iEvent, IVisualElem elem, IMetaObject mo)
        {
            // skip not configured events
            if (ev.Actions.Length == 0)
            {
                return false;
            }

            // prepare position
            VisualSourcePosition posOrig = VisualSourcePosition.GetCompilePositionForElement(_elemIndexOrID);
            // All actions of one event share this base position (element, configured-input flag
            // and event number). Each action works on its own clone, so setting the action number
            // leaves the base unchanged.
            posOrig.ConfiguredInput = true;
            posOrig.ConfiguredInputEventNr = iEvent;
            int i = 0;
            foreach (IInputAction ia in ev.Actions)
            {
                VisualSourcePosition pos = (VisualSourcePosition)posOrig.Clone();
                pos.ConfiguredInputActionNr = i;

                // Find-replace actions supply their own blocks, which are reused as returned, with
                // their PositionIds[1] overwritten in place.
                if (ia is IFindReplace)
                {
                    // return internal searchable text blocks of action
                    IFindReplace f = ia as IFindReplace;

                    SearchableTextBlock[] blocks = f.GetSearchableTextBlocks();
                    foreach (SearchableTextBlock block in blocks)
                    {
                        // overlay existing string positions
                        long id = block.PositionIds[1] & 63; // take parts for source pos which are not by code gen
                        // Keeps the low six bits of the block's own position id and ORs them into
                        // this action's position. For an incoming id of 453 the kept part is 5, so
                        // the result is pos.Position | 5, merged with any low bits pos.Position
                        // already has.
                        block.PositionIds[1] = pos.Position | id; // add visusource pos parts
                        _result.Add(block);
                    }

                    // continue skips the code generation below, so the action counter must be
                    // advanced here as well.
                    ++i;
                    continue;
                }

                // search declarations in wrapping st code
                SearchableTextBlock contentBlock = new SearchableTextBlock();

                // generate declarations
                CodeGeneration.InputActionCodeGenerationDataBase codeGenData = new CodeGeneration.InputActionCodeGenerationDataBase(pos.Position, elem);
                // decl stays empty in the declaration-list branch, which instead passes the
                // variables into the generation data for the generated code to use.
                string decl = "";
                // IInputActionHasDeclaration2 is checked first, so an action implementing both
                // interfaces never has its declaration snippet generated. Both checks go by
                // interface full name through ReflectionHelper.
                if (ReflectionHelper.CheckImplementsInterface(ia, typeof(IInputActionHasDeclaration2).FullName))
                {
                    IVariableToDeclare[] vars = ((IInputActionHasDeclaration2)(ia)).GetVariablesToDeclare(elem);
                    // dummy names needed for small code re-use
                    foreach (IVariableToDeclare ivar in vars)
                    {
                        List<string> var_names = new List<string>();
                        for (int i2 = 0; i2 < ivar.Count; i2++)
                        {
                            // Each variable gets Count placeholder names, __internal_dummy0 up to
                            // __internal_dummy(Count-1), written back into the variable objects
                            // returned by the action.
                            var_names.Add(String.Format("__internal_dummy{0}", i2));
                        }
                        ivar.VariableNames = var_names.ToArray();
                    }
                    codeGenData = new CodeGeneration.InputActionCodeGenerationData(mo.ProjectHandle, mo.ObjectGuid, pos.Position, elem, vars, null, 0);
                }
                else if (ReflectionHelper.CheckImplementsInterface(ia, typeof(IInputActionHasDeclaration).FullName))
                {
                    decl = ((IInputActionHasDeclaration)(ia)).GenerateDeclarationSnippet(elem);
                }

                // generate code snippet
                string code = ia.GenerateSTCode(codeGenData);
                // The block text is the declaration followed directly by the code with no
                // separator, so a search sees names from both.
                decl += code; // to be able to find symbols in decl parts
                string contentText = decl;

                // set source reference information
                contentBlock.Text = contentText;
                contentBlock.PositionIds = new long[2] { -1, pos.Position };
                contentBlock.PositionOffsets = new int[2];
                // An action that generates neither declaration nor code adds no block but still
                // uses up an action number.
                if (contentText.Length > 0)
                {
                    _result.Add(contentBlock);
                }

                ++i;
            }

            if (i > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// all collected blocks
        /// </summary>
        private LList<SearchableTextBlock> _result = new LList<SearchableTextBlock>();

        /// <summary>
        /// Index or id of the element being visited. It is set in visit(IVisualObject) and read by
        /// the node and input-event helpers, so its value only has meaning during that call.
        /// </summary>
        private VisualElemIndexOrID _elemIndexOrID;
    }
}
