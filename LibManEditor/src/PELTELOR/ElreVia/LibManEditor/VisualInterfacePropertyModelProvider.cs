/*
 * Builds an editable property tree of visual objects' interface variables and writes the chosen
 * declarations back into each visual object's interface text. PropertyRootNodes builds the tree
 * once and caches it under _sentinelNode. The tree has one node per visual object whose interface
 * text contains "None", one child per non-output variable holding its type, and below each
 * variable a selector between VAR_INPUT and VAR_IN_OUT. Edits reach the nodes through the property
 * model's change event, which the constructor wires to OnPropertiesChanged. SaveChanges then walks
 * the same cached tree, so PropertyRootNodes must have run first.
 */
using System;
using System.Collections;

using System.Runtime.InteropServices;
using System.Text;

using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.UserManagement;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.LibManEditor
{
	public class VisualInterfacePropertyModelProvider : IPropertyModelProvider
	{
		public VisualInterfacePropertyModelProvider(int nProjectHandle)
		{
			_nProjectHandle = nProjectHandle;
			PELTELOR.ElreVia.Controls.Controls.PropertyModel propertyModel = new PELTELOR.ElreVia.Controls.Controls.PropertyModel();
			propertyModel.PropertyModelProvider = this;
			// This handler copies edits from the property model into the nodes' DataObject values,
			// and SaveChanges later reads those values.
			propertyModel.ChangedProperties += new PropertyModelEventHandler(OnPropertiesChanged);
			_propertyModel = propertyModel;
		}

		/// <summary>
		/// Scans all project objects for the first visual object whose name matches exactly,
		/// case-sensitively. It returns Guid.Empty when none matches, and SaveChanges then skips
		/// that node.
		/// </summary>
		private Guid FindVisualObject(string stName)
		{
			foreach (Guid currentObject in APEnvironment.ObjectMgr.GetAllObjects(_nProjectHandle))
			{
				IMetaObjectStub metaObjectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(_nProjectHandle, currentObject);
				if (typeof(VisualObject.IVisualObject).IsAssignableFrom(metaObjectStub.ObjectType))
				{
					if (metaObjectStub.Name.Equals(stName))
					{
						return currentObject;
					}
				}
			}
			return Guid.Empty;
		}

		public void SaveChanges()
		{
			// _sentinelNode is null until the PropertyRootNodes getter has built the tree.
			ITreeTableNode sentinelNode = _sentinelNode;
			for (int i = 0; i < sentinelNode.ChildCount; i++)
			{
				ITreeTableNode visuNode = sentinelNode.GetChild(i);
				string visuObjectName = ((IPropertyNode)visuNode).PropertyItem.Name;
				Guid visuObjectGuid = FindVisualObject(visuObjectName);
				if (visuObjectGuid != Guid.Empty)
				{
					IMetaObject visuObjectMeta = APEnvironment.ObjectMgr.GetObjectToModify(_nProjectHandle, visuObjectGuid);
					// Only an object actually obtained for modification is changed; otherwise this
					// visual object is left as it was.
					if (visuObjectMeta != null && APEnvironment.ObjectMgr.IsObjectToModify(visuObjectMeta))
					{
						VisualObject.IVisualObject visuObject = (VisualObject.IVisualObject)visuObjectMeta.Object;
						LStringBuilder varInOutsB = new LStringBuilder();
						LStringBuilder varInputsB = new LStringBuilder();
						ITextDocument visuInterface = visuObject.Interface;
						varInputsB.Append("VAR_INPUT\n");
						varInOutsB.Append("VAR_IN_OUT\n");
						for (int j = 0; j < visuNode.ChildCount; j++)
						{
							IPropertyNode variableNode = (IPropertyNode)visuNode.GetChild(j);
							// Only variable nodes with exactly one selector child are written. The
							// selector's StandardObject is read as an index into InputTypes: 0 for
							// VAR_INPUT and 1 for VAR_IN_OUT.
							if (variableNode.ChildCount == 1)
							{
								IPropertyNode typeNode = (IPropertyNode)((PropertyNode)variableNode).GetChild(0);
								if (typeNode.PropertyItem.ObjectWrapper != null)
								{
									int selectedInputType = (int)typeNode.PropertyItem.ObjectWrapper.StandardObject;
									string inputTypeName = InputTypes[selectedInputType];
									if (inputTypeName.Equals("VAR_INPUT"))
										varInputsB.Append(variableNode.PropertyItem.Name + ":" + variableNode.PropertyItem.DataObject + ";\n");
									else if (inputTypeName.Equals("VAR_IN_OUT"))
										varInOutsB.Append(variableNode.PropertyItem.Name + ":" + variableNode.PropertyItem.DataObject + ";\n");
								}
							}
						}
						// Both blocks are closed even when empty, and the VAR_IN_OUT block follows
						// the VAR_INPUT block. For example, x of type INT as input and y of type
						// BOOL as in-out give
						// "VAR_INPUT\nx:INT;\nEND_VAR\nVAR_IN_OUT\ny:BOOL;\nEND_VAR\n".
						varInputsB.Append("END_VAR\n");
						varInOutsB.Append("END_VAR\n");
						varInputsB.Append(varInOutsB.ToString());
						// The whole interface text is replaced, so afterwards it declares only the
						// variables written from the tree.
						visuInterface.Text = varInputsB.ToString();
						APEnvironment.ObjectMgr.SetObject(visuObjectMeta, true, this);
					}
				}

			}
		}

		private IPropertyItem CreatePropertyItem(string stName, string stDataObject, bool bTopLevel,
			ITreeTableViewEditorFactory editorFactory)
		{
			IPropertyItem propertyItem = PropertyHelper.CreatePropertyItem();
			propertyItem.Name = stName;
			propertyItem.Description = "";
			propertyItem.Access = PropertyAccess.Read;	//accessible, but cannot be changed
			propertyItem.DataObject = stDataObject;
			propertyItem.EditorFactory = editorFactory;
			// Top-level items, which are the sentinel and the visual objects, become groups;
			// variables and selectors become standard items.
			if (bTopLevel)
			{
				propertyItem.Type = PropertyType.GROUP;
			}
			else
			{
				propertyItem.Type = PropertyType.STANDARD;
			}
			propertyItem.Category = ""; //use empty category to display this property in "misc" addon node
			return propertyItem;

		}


		#region IPropertyModelProvider Members

		public string ProviderName
		{
			get { return "VisualInterfacePropertyModelProvider"; }
		}

		/// <summary>
		/// The order matters, because SaveChanges maps the selector's stored index back to these
		/// names.
		/// </summary>
		static string[] InputTypes = new string[] { "VAR_INPUT", "VAR_IN_OUT" };

		public IPropertyNode[] PropertyRootNodes
		{
			get
			{
				LList<IPropertyNode> rootNodes = new LList<IPropertyNode>();
				bool visuUpdated = false;

				// The tree is built only on the first call; later calls return the same cached
				// nodes with their edited values.
				if (_sentinelNode == null)
				{
					Guid[] allObjectGuids = APEnvironment.ObjectMgr.GetAllObjects(_nProjectHandle);
					_sentinelNode = PropertyHelper.CreatePropertyNode();
					_sentinelNode.PropertyItem = CreatePropertyItem("Sentinel", String.Empty, true, null);
					foreach (Guid currentObject in allObjectGuids)
					{
						IMetaObjectStub metaObjectStub = APEnvironment.ObjectMgr.GetMetaObjectStub(_nProjectHandle, currentObject);
						if (typeof(VisualObject.IVisualObject).IsAssignableFrom(metaObjectStub.ObjectType))
						{
							// The newest visual profile's libraries are added once, before the
							// first visual object is read, and only when the project has at least
							// one visual object.
							if (!visuUpdated)
							{
								visuUpdated = true;
								APEnvironment.VisualProfileMgr.AddNecessaryLibrariesFromNewestProfile(_nProjectHandle, Guid.Empty);
							}

							IMetaObject visuObjectMeta = APEnvironment.ObjectMgr.GetObjectToRead(_nProjectHandle, currentObject);
							if (visuObjectMeta != null)
							{
								VisualObject.IVisualObject visuObject = (VisualObject.IVisualObject)visuObjectMeta.Object;
								// A visual object gets a node only when its interface text
								// contains "None".
								if (visuObject.Interface.Text.IndexOf("None") >= 0)
								{
									IPropertyNode visuNode = PropertyHelper.CreatePropertyNode();

									visuNode.PropertyItem = CreatePropertyItem(visuObjectMeta.Name, String.Empty, true, null);
									_sentinelNode.AppendChild(visuNode);

									VisualObject.IVisualInterfaceService visuInfService = APEnvironment.CreateVisualInterfaceService();
									visuInfService.Initialize(visuObject);
									VisualObject.IVisualInterfaceVariable[] visuVars = visuInfService.GetVariables(0);
									if (visuVars.Length != 0)
									{
										foreach (VisualObject.IVisualInterfaceVariable var in visuVars)
										{
											// Output variables are left out. Every other variable
											// gets a node whose value is its type, or empty when
											// the type is NONE, plus a selector child that starts
											// at VAR_IN_OUT.
											if (var.VariableType != Operator.OUTPUT)
											{
												string stInputType = APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "VisualInputType");
												InputAssistantTextBoxEditorFactory inputAssistantEditorFactory = new InputAssistantTextBoxEditorFactory(_nProjectHandle, currentObject);

												IPropertyNode varNode = PropertyHelper.CreatePropertyNode();
												if (var.Type.Equals("NONE"))
													varNode.PropertyItem = CreatePropertyItem(var.Name, String.Empty, false, inputAssistantEditorFactory);
												else
													varNode.PropertyItem = CreatePropertyItem(var.Name, var.Type, false, inputAssistantEditorFactory);
												IPropertyNode varTypeNode = PropertyHelper.CreatePropertyNode();
												varTypeNode.PropertyItem = CreatePropertyItem(stInputType, "VAR_IN_OUT", false, null);
												varTypeNode.PropertyItem.Type = PropertyType.OBJECTLIST;
												varTypeNode.PropertyItem.ObjectWrapper = new EnumPropertyWrapper(InputTypes);
												varTypeNode.PropertyItem.ObjectWrapper.StandardObject = "VAR_IN_OUT";
												varNode.AppendChild(varTypeNode);

												visuNode.AppendChild(varNode);
											}
										}
									}

								}
							}
						}
					}
				}

				// The sentinel is returned only when at least one visual object qualified;
				// otherwise the result is an empty array.
				if (_sentinelNode.ChildCount > 0)
				{
					rootNodes.Add(_sentinelNode);
				}
				return rootNodes.ToArray();
			}
		}

		public IPropertyComparer PropertyComparer
		{
			get { return null; }
		}

		public IPropertyFilter PropertyFilter
		{
			get { return null; }
		}

		public IPropertyModel PropertyModel
		{
			get { return _propertyModel; }
		}

		public event PropertyModelEventHandler ChangedProperties;

		private void PropertiesChanged(PropertyModelEventArgs e)
		{
			if (ChangedProperties != null)
			{
				ChangedProperties(this, e);
			}
		}

		void OnPropertiesChanged(object sender, PropertyModelEventArgs e)
		{
			IPropertyNode[] nodes = e.PropertyNodes;
			ArrayList values = e.Values;
			// Nodes and values are parallel lists, and the value at each index becomes that node's
			// DataObject.
			for (int i = 0; i < nodes.Length; i++)
			{
				nodes[i].PropertyItem.DataObject = values[i];
			}
		}
		#endregion

		private int _nProjectHandle;
		private IPropertyModel _propertyModel;
		/// <summary>
		/// Root of the cached tree; its children are the visual object nodes that SaveChanges
		/// walks.
		/// </summary>
		private IPropertyNode _sentinelNode;
	}
}
