/*
 * Builds a comparison tree of trace variable settings for a diff viewer, and records which
 * differences the user accepts. GetTree reads the variables from the snippet context and creates
 * one node per variable. Under each variable node it adds titled groups, and each group holds
 * editable nodes that share one assignment description per variable index. The accept methods
 * store insertions, deletions and value changes in a single modifications table, and IsDirty
 * reports on it. Finish writes that table to the object only when the caller commits and something
 * was accepted.
 */
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ActionObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes;
using PELTELOR.ElreVia.VisualElem.Trace;
using PELTELOR.ElreVia.VisualElem.Trace.Common;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.AssignmentDescription;
using PELTELOR.ElreVia.PropertyView;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualElem.STVariables;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.InitialValuesAssigner;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.ContentProvider {
	/// <summary>
	/// Serves as snippet provider, block-accept handler and child provider at once. Every editable
	/// node it creates gets this instance, so accepts made on any node land in the same
	/// modifications table.
	/// </summary>
	[TypeGuid("{6460ACC1-7A18-43FB-A5EC-F6444B61C664}")]
	internal sealed class TraceMgrVariableDiffContentProvider : IDiffGenericSnippetProvider, IDiffGenericContentProviderBase, IDiffGenericContentProviderBlockAccept {
		/// <summary>
		/// Set through Parent by the owning viewer. AcceptSingle and AcceptBlock need it to be an
		/// IDiffGenericContentProvider so they can reach ParentViewer for parent and child lookups;
		/// if it is not one, list inserts, list deletes and block accepts record nothing.
		/// </summary>
		private IDiffGenericContentProviderBase _parent;
		/// <summary>
		/// Collects every accepted change until Finish applies it. It is created once in the
		/// constructor and shared by all accept paths.
		/// </summary>
		private readonly IDiffGenericModificationsTable _modifications;

		public TraceMgrVariableDiffContentProvider() {
			this._modifications = APEnvironment.CreateDiffModificationsTable();
		}

		#region IDiffGenericContentProviderBase Members

		public IDiffGenericContentProviderBase Parent {
			get { return _parent; }
			set { _parent = value; }
		}

		#endregion

		#region IDiffGenericSnippetProvider Members

		/// <summary>
		/// The context must implement ITraceMgrVariableDiffGenericSnippetContext, or the cast
		/// throws InvalidCastException. The newer context interface is optional and only supplies
		/// the element ID.
		/// </summary>
		public IDiffGenericNode GetTree(IObject obj, IDiffGenericSnippetContext ctx) {
			ITraceMgrVariableDiffGenericSnippetContext traceMgrVariableContext = (ITraceMgrVariableDiffGenericSnippetContext)ctx;
            ITraceMgrVariableDiffGenericSnippetContext2 traceMgrVariableContext2 = ctx as ITraceMgrVariableDiffGenericSnippetContext2;
			// Stays 0 when the context does not implement the second interface. Every node created
			// below is given this same ID.
			int elemID = 0;
            if(traceMgrVariableContext2 != null ) {
                elemID = traceMgrVariableContext2.ElemID;
            }
			ITraceMgrVariable[] variables = traceMgrVariableContext.GetVariables();

			// The root is returned even when there are no variables, so the caller always gets a
			// node, possibly with no children.
			TitledDiffNode traceMgrVariablesTitledNode = new TraceMgrVariablesDiffNode(elemID, this);
			if(variables == null || variables.Length == 0) {
				return traceMgrVariablesTitledNode;
			}
			// The index i identifies the variable. It goes both to the assignment description and
			// to the variable node, so accepted edits are tied to the variable's position in the
			// array.
			for(int i=0;i<variables.Length;i++) {
                // Each cast is null when the variable does not implement that interface. The curve
                // type, fill, line style and width, style color and visibility groups only appear
                // for variables that implement the matching interface.
                ITraceMgrVariable2 traceMgrVariable2 = variables[i] as ITraceMgrVariable2;
                ITraceMgrVariable3 traceMgrVariable3 = variables[i] as ITraceMgrVariable3;
                ITraceMgrVariable5 traceMgrVariable5 = variables[i] as ITraceMgrVariable5;
                ITraceMgrVariable7 traceMgrVariable7 = variables[i] as ITraceMgrVariable7;
                // One description per variable, reused by all of that variable's editable nodes,
                // so each accepted attribute is assigned back to the same variable.
                ITraceMgrVariableAssignmentDescription variableAssignmentDescription = AssignmentDescriptionFactory.Instance.CreateTraceMgrVariableAssignmentDescription(i);
                TraceMgrVariableDiffNode varDescriptionNode = new TraceMgrVariableDiffNode(elemID, this, variables[i], variableAssignmentDescription, i);
                traceMgrVariablesTitledNode.AddChild(varDescriptionNode);
                TitledDiffNode attributeTitledNode;
                // Curve type comes first among the attributes, but only for variables implementing
                // the seventh interface.
                if (traceMgrVariable7 != null) {
                    attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceCurveType_Text, null);
                    varDescriptionNode.AddChild(attributeTitledNode);
                    attributeTitledNode.AddChild(new EditableDiffNode(elemID, this, traceMgrVariable7.CurveType, ConfigurationEntry.CurveType, variableAssignmentDescription));
                }
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareColor_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                TitledDiffNode attributeSubTitledNode;
                // GraphColor is a packed 32-bit ARGB integer; for example 0xFFFF0000 becomes
                // opaque red.
                Color c = Color.FromArgb(variables[i].GraphColor);
                INamedStyleColor sc = null;
                // The style color is taken only from the second interface; otherwise sc stays null
                // for the graph color node.
                if (traceMgrVariable2 != null) {
                    sc = traceMgrVariable2.GraphStyleColor;
                }
                attributeTitledNode.AddChild(new ColorEditableDiffNode(elemID, this, c,
                    ConfigurationEntry.GraphColor, sc, ConfigurationEntry.GraphStyleColor, variableAssignmentDescription));
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceLineType_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                // The line type node and the point type node below are both built from the same
                // GraphType value. Both are tagged with ATTRIBUTE_GRAPH_TYPE, which makes
                // CanAcceptSingle refuse them and CanAcceptBlock allow them, so the two are
                // accepted together.
                LineTypeEditableDiffNode lineTypeNode = new LineTypeEditableDiffNode(elemID, this, variables[i].GraphType, variableAssignmentDescription);
                lineTypeNode.AddAttribute(EditableDiffNode.ATTRIBUTE_GRAPH_TYPE);
                attributeTitledNode.AddChild(lineTypeNode);
                // Line style and line width are shown with an icon that Utils.GetIcon derives from
                // each value.
                if (traceMgrVariable5 != null) {
                    attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceLineStyle_Text, null);
                    varDescriptionNode.AddChild(attributeTitledNode);
                    attributeTitledNode.AddChild(new EditableDiffNode(elemID, this, traceMgrVariable5.LineStyle, ConfigurationEntry.LineStyle, variableAssignmentDescription, Utils.GetIcon(traceMgrVariable5.LineStyle)));
                    attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceLineWidth_Text, null);
                    varDescriptionNode.AddChild(attributeTitledNode);
                    attributeTitledNode.AddChild(new EditableDiffNode(elemID, this, traceMgrVariable5.LineWidth, ConfigurationEntry.LineWidth, variableAssignmentDescription, Utils.GetIcon(traceMgrVariable5.LineWidth)));
                }
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareTracePointType_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                PointTypeEditableDiffNode pointTypeNode = new PointTypeEditableDiffNode(elemID, this, variables[i].GraphType, variableAssignmentDescription);
                pointTypeNode.AddAttribute(EditableDiffNode.ATTRIBUTE_GRAPH_TYPE);
                attributeTitledNode.AddChild(pointTypeNode);
                // Fill settings: the filling type node, then a plain-fill group and, when present,
                // a gradient group, each added to the variable node after its sub-groups are
                // filled.
                if (traceMgrVariable7 != null) {
                    attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceFillingType_Text, null);
                    varDescriptionNode.AddChild(attributeTitledNode);
                    attributeTitledNode.AddChild(new EditableDiffNode(elemID, this, traceMgrVariable7.CurveAreaFillingType, ConfigurationEntry.FillingType, variableAssignmentDescription));
                    attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceFillingTypePlain_Text, null);
                    attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceUseFillingColor_Text, null);
                    attributeSubTitledNode.AddChild(new BoolEditableDiffNode(elemID, this, traceMgrVariable7.CurveAreaUseFillColor, ConfigurationEntry.UseFillColor, variableAssignmentDescription));
                    attributeTitledNode.AddChild(attributeSubTitledNode);
                    // Without a fill style color the default fill color is used. Its OriginalColor
                    // becomes the displayed color, so the node always has a color to show.
                    if (traceMgrVariable7.CurveAreaFillStyleColor != null) {
                        sc = traceMgrVariable7.CurveAreaFillStyleColor;
                    } else {
                        sc = TraceDefaultValues.FillColor;
                    }
                    attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceFillingColor_Text, null);
                    attributeSubTitledNode.AddChild(new ColorEditableDiffNode(elemID, 
                        this, sc.OriginalColor, 
                        ConfigurationEntry.FillingColor, 
                        sc, 
                        ConfigurationEntry.FillingStyleColor, 
                        variableAssignmentDescription));
                    attributeTitledNode.AddChild(attributeSubTitledNode);
                    attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceAlphaFillingColor_Text, null);
                    attributeSubTitledNode.AddChild(new EditableDiffNode(elemID, this, traceMgrVariable7.CurveAreaFillAlphaColor, ConfigurationEntry.FillingAlphaColor, variableAssignmentDescription));
                    attributeTitledNode.AddChild(attributeSubTitledNode);
                    varDescriptionNode.AddChild(attributeTitledNode);

                    // The gradient group is skipped entirely when the variable has no gradient.
                    IXYGradientViewEx gradient = traceMgrVariable7.CurveAreaFillGradient;
                    if (gradient != null) {
                        string colName;
                        attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceFillingTypeGradient_Text, null);
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientType_Text, null);
                        attributeSubTitledNode.AddChild(new EditableDiffNode(elemID, this, gradient.GradientType, ConfigurationEntry.GradientType, variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientColor1_Text, null);
                        // A non-null NamedColor1 is read as an object array whose element at index
                        // 1 gives the name. Otherwise the name is Color's ToString text, such as
                        // "Color [A=255, R=255, G=0, B=0]".
                        colName = gradient.NamedColor1 != null ? ((object[])gradient.NamedColor1)[1].ToString() : Color.FromArgb(gradient.Color1).ToString();
                        // Wrapping color and name together lets the color node show both the raw
                        // color and its name.
                        sc = new NamedStyleColor(Color.FromArgb(gradient.Color1), colName);
                        attributeSubTitledNode.AddChild(new ColorEditableDiffNode(elemID, this, sc.OriginalColor,
                            ConfigurationEntry.GradientColor1,
                            sc,
                            ConfigurationEntry.GradientStyleColor1,
                            variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientColor2_Text1, null);
                        // Same naming rule as the first gradient color, applied to the second one.
                        colName = gradient.NamedColor2 != null ? ((object[])gradient.NamedColor2)[1].ToString() : Color.FromArgb(gradient.Color2).ToString();
                        sc = new NamedStyleColor(Color.FromArgb(gradient.Color2), colName);
                        attributeSubTitledNode.AddChild(new ColorEditableDiffNode(elemID, this, sc.OriginalColor,
                            ConfigurationEntry.GradientColor2,
                            sc,
                            ConfigurationEntry.GradientStyleColor2,
                            variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientAngle_Text1, null);
                        attributeSubTitledNode.AddChild(new EditableDiffNode(elemID, this, gradient.Angle, ConfigurationEntry.GradientAngle, variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientCenterX_Text, null);
                        attributeSubTitledNode.AddChild(new EditableDiffNode(elemID, this, gradient.CenterX, ConfigurationEntry.GradientCenterX, variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientCenterY_Text, null);
                        attributeSubTitledNode.AddChild(new EditableDiffNode(elemID, this, gradient.CenterY, ConfigurationEntry.GradientCenterY, variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        // Shown as true only when UseTwoColors is 0; any other value, such as 1,
                        // shows false.
                        bool use2Colors = (gradient.UseTwoColors == 0) ? true : false;
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientUse2Col_Text, null);
                        attributeSubTitledNode.AddChild(new EditableDiffNode(elemID, this, use2Colors, ConfigurationEntry.GradientUseTwoColors, variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientBrig_Text, null);
                        attributeSubTitledNode.AddChild(new EditableDiffNode(elemID, this, gradient.Brightness, ConfigurationEntry.GradientBrightness, variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        attributeSubTitledNode = new TitledDiffNode(this, Strings.CompareTraceGradientBrigColor_Text, null);
                        // Same naming rule again, applied to the brightness color.
                        colName = gradient.NamedColorBrightness != null ? ((object[])gradient.NamedColorBrightness)[1].ToString() : Color.FromArgb(gradient.ColorBrightness).ToString();
                        sc = new NamedStyleColor(Color.FromArgb(gradient.ColorBrightness), colName);
                        attributeSubTitledNode.AddChild(new ColorEditableDiffNode(elemID, 
                            this, sc.OriginalColor,            
                            ConfigurationEntry.GradientColorBrightness,
                            sc,
                            ConfigurationEntry.GradientStyleColorBrightness,
                            variableAssignmentDescription));
                        attributeTitledNode.AddChild(attributeSubTitledNode);
                        varDescriptionNode.AddChild(attributeTitledNode);

                    }
                }

                // Minimum and maximum warnings each get three groups in the same order: the
                // activation flag, the threshold and the color.
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceActivateMinimumWarning_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                attributeTitledNode.AddChild(new BoolEditableDiffNode(elemID, 
                    this, variables[i].ActivateMinWarning, ConfigurationEntry.ActivateMinWarning, variableAssignmentDescription));
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceMinimumWarningThreshold_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                attributeTitledNode.AddChild(new EditableDiffNode(elemID, 
                    this, variables[i].MinWarningArea, ConfigurationEntry.MinWarningArea, variableAssignmentDescription));
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceMinColor_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                // MinColor is packed ARGB like GraphColor. The style color is updated only when
                // the second interface exists; otherwise sc keeps whatever was last assigned in
                // this iteration.
                c = Color.FromArgb(variables[i].MinColor);
                if (traceMgrVariable2 != null) {
                    sc = traceMgrVariable2.MinStyleColor;
                }
                attributeTitledNode.AddChild(new ColorEditableDiffNode(elemID, this, c, ConfigurationEntry.MinColor, sc, ConfigurationEntry.MinStyleColor, variableAssignmentDescription));
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceActivateMaximumWarning_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                attributeTitledNode.AddChild(new BoolEditableDiffNode(elemID, 
                    this, variables[i].ActivateMaxWarning, ConfigurationEntry.ActivateMaxWarning, variableAssignmentDescription));
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceMaximumWarningThreshold_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                attributeTitledNode.AddChild(new EditableDiffNode(elemID, 
                    this, variables[i].MaxWarningArea, ConfigurationEntry.MaxWarningArea, variableAssignmentDescription));
                attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceMaxColor_Text, null);
                varDescriptionNode.AddChild(attributeTitledNode);
                // Same pattern for the maximum color, with its style color again taken only from
                // the second interface.
                c = Color.FromArgb(variables[i].MaxColor);
                if (traceMgrVariable2 != null) {
                    sc = traceMgrVariable2.MaxStyleColor;
                }
                attributeTitledNode.AddChild(new ColorEditableDiffNode(elemID, 
                    this, c, ConfigurationEntry.MaxColor, sc, ConfigurationEntry.MaxStyleColor, variableAssignmentDescription));
                // The visibility variable name is added last, only for variables implementing the
                // third interface.
                if (traceMgrVariable3 != null) {
                    attributeTitledNode = new TitledDiffNode(this, Strings.CompareTraceVisibilityVariable_Text, null);
                    varDescriptionNode.AddChild(attributeTitledNode);
                    attributeTitledNode.AddChild(new EditableDiffNode(elemID, 
                        this, traceMgrVariable3.VisibilityVariableName, ConfigurationEntry.VisibilityVariableName, variableAssignmentDescription));
                }
			}
			return traceMgrVariablesTitledNode;
		}
    
		/// <summary>
		/// Nothing is written when the caller cancels or when no accept has marked the table dirty.
		/// Otherwise every stored change is assigned to obj in one call.
		/// </summary>
		public void Finish(IObject obj, bool commit) {
			if (!commit || !IsDirty()) {
				return;
			}
			this._modifications.AssignModifications(obj);
		}
		#endregion

		#region IDiffGenericContentProviderBlockAccept Members

		/// <summary>
		/// When both sides are empty there is nothing to accept. A one-sided selection is an
		/// insertion or a deletion, and it is allowed only when the present node carries the
		/// variable-root attribute, that is, a whole variable entry. When both sides exist, nodes
		/// tagged with the graph type attribute are refused here because they must go through block
		/// accept.
		/// </summary>
		public bool CanAcceptSingle(IDiffGenericNodePair selection) {
			if (selection.Left == null && selection.Right == null) {
				return false;
			}
			else if (selection.Left == null && selection.Right != null) {
				IDiffGenericNodeWithAttribute parent = selection.Right as IDiffGenericNodeWithAttribute;
				if (parent != null && parent.HasAttribute(EditableDiffNode.ATTRIBUTE_VARIABLE_ROOT_NODE)) {
					return true;
				}
				return false;
			}
			else if (selection.Left != null && selection.Right == null) {
				IDiffGenericNodeWithAttribute parent = selection.Left as IDiffGenericNodeWithAttribute;
				if (parent != null && parent.HasAttribute(EditableDiffNode.ATTRIBUTE_VARIABLE_ROOT_NODE)) {
					return true;
				}
				return false;
			}
			IDiffGenericNodeWithAttribute node = selection.Left as IDiffGenericNodeWithAttribute;
			if (node != null && node.HasAttribute(EditableDiffNode.ATTRIBUTE_GRAPH_TYPE)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Right-only selections become insertions into a list and left-only selections become
		/// deletions. Both use the parent pair from the viewer to find the owning list. The method
		/// returns true only for those two cases.
		/// </summary>
		public bool AcceptSingle(IDiffGenericNodePair selection) {
			if (selection.Left == null && selection.Right == null) {
				return false; /* Cannot Accept */
			}
			else if (selection.Left == null && selection.Right != null) {
				IDiffGenericContentProvider viewer = _parent as IDiffGenericContentProvider;
				if (viewer != null) {
					// The parent's Right side must be a list node and the selection a list member.
					// Otherwise nothing is recorded and the method returns false.
					IDiffGenericListNode parentNode = viewer.ParentViewer.GetParentNode(selection.Right).Right as IDiffGenericListNode;
					IDiffGenericListMemberNode listMemberNode = selection.Right as IDiffGenericListMemberNode;
					if (parentNode != null && listMemberNode != null) {
						this._modifications.AcceptInsertionToList(parentNode, listMemberNode);
						return true;
					}
				}
			}
			else if (selection.Left != null && selection.Right == null) {
				IDiffGenericContentProvider viewer = _parent as IDiffGenericContentProvider;
				if (viewer != null) {
					// For deletions the parent is looked up from the Left side, because only that
					// side exists.
					IDiffGenericListNode parentNode = viewer.ParentViewer.GetParentNode(selection.Left).Left as IDiffGenericListNode;
					IDiffGenericListMemberNode listMemberNode = selection.Left as IDiffGenericListMemberNode;
					if (parentNode != null && listMemberNode != null) {
						this._modifications.AcceptDeletionFromList(parentNode, listMemberNode);
						return true;
					}
				}
			}
			else {
				// The value change is recorded in the table, yet control falls through and the
				// method returns false.
				this._modifications.AcceptValueModification(selection);
			}
			return false;
		}

		/// <summary>
		/// Finish relies on this, so an accept that records nothing keeps commits from writing.
		/// </summary>
		public bool IsDirty() {
			return this._modifications.IsDirty();
		}

		#endregion

		#region IDiffGenericContentProviderBlockAccept Members

		/// <summary>
		/// Both sides must exist, and the left node must be tagged with the graph type attribute,
		/// which only the line type and point type nodes in GetTree get.
		/// </summary>
		public bool CanAcceptBlock(IDiffGenericNodePair selection) {
			if (selection.Left == null || selection.Right == null) {
				return false;
			}
			IDiffGenericNodeWithAttribute node = selection.Left as IDiffGenericNodeWithAttribute;
			if (node != null && node.HasAttribute(EditableDiffNode.ATTRIBUTE_GRAPH_TYPE)) {
				return true;
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// Climbs two levels from the selected node, from the editable node to its titled group and
		/// then to the variable node. AddNodes then accepts every graph-type node under that
		/// variable. For example, accepting the line type also accepts the point type, since both
		/// show GraphType. When the checks fail, an empty dictionary is returned.
		/// </summary>
		public IEnumerable<KeyValuePair<IDiffGenericNodePair, bool>> AcceptBlock(IDiffGenericNodePair selection) {
			Dictionary<IDiffGenericNodePair, bool> results = new Dictionary<IDiffGenericNodePair, bool>();
			IDiffGenericContentProvider viewer = _parent as IDiffGenericContentProvider;
			IDiffGenericNodeWithAttribute node = selection.Left as IDiffGenericNodeWithAttribute;
			if (viewer != null && node != null && node.HasAttribute(EditableDiffNode.ATTRIBUTE_GRAPH_TYPE)) {
				IDiffGenericNodePair parent = viewer.ParentViewer.GetParentNode(selection.Left);
				// The second lookup uses the Left side of the first parent, which CanAcceptBlock's
				// requirement for a non-null Left makes available.
				parent = viewer.ParentViewer.GetParentNode(parent.Left);
				this.AddNodes(results, parent, EditableDiffNode.ATTRIBUTE_GRAPH_TYPE, viewer.ParentViewer);
			}
			return results;
		}

		/// <summary>
		/// Walks the subtree depth-first through the viewer's children. Each pair whose left node
		/// has the graph type attribute is added to the results with false, and its value change is
		/// recorded. Dictionary.Add throws if the same pair is reached twice.
		/// </summary>
		private void AddNodes(Dictionary<IDiffGenericNodePair, bool> htResultNodes, IDiffGenericNodePair nodePair, string stAttribute, IDiffGenericViewer genericDiffViewer) {
			IDiffGenericNodeWithAttribute node = nodePair.Left as IDiffGenericNodeWithAttribute;
			if (node != null && node.HasAttribute(EditableDiffNode.ATTRIBUTE_GRAPH_TYPE)) {
				htResultNodes.Add(nodePair, false);
				this._modifications.AcceptValueModification(nodePair);
			}
			// Recursion continues below matching nodes as well, so nested graph-type nodes are
			// also collected.
			foreach (IDiffGenericNodePair child in genericDiffViewer.GetChildren(nodePair)) {
				this.AddNodes(htResultNodes, child, stAttribute, genericDiffViewer);
			}
		}
		#endregion



	}
}
