/*
 * Keeps connection-mark names consistent after a rename, and builds new chart elements from
 * toolbox items and places them on the page grid. The rename handlers find the edited mark,
 * resolve name clashes or propagate the new name, and apply each text change as a ChangeTextAction
 * through Host. The insert methods first check Host.AttemptToModify and that at most one page is
 * selected, then create components through ComponentManager and fill in their pins and texts. They
 * snap the drop point to the grid, choose a PageArea relative to Control.DanglingCellsArea, and
 * insert the element with a TopologicalInsertAction. The add-pin toolbox cases do not create
 * anything; they set _nAddPinToComplexElementId and then run a pin executor on the block under the
 * pointer.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.ToolBox;
using PELTELOR.ElreVia.OnlineUI;
using PELTELOR.ElreVia.Bookmarks;
using PELTELOR.ElreVia.InputAssistant;
namespace PELTELOR.ElreVia.CFCEditor
{
	internal partial class GfxEdAdapter : ICFCViewModel, IDisposable
	{
		#region private methods
		/// <summary>
		/// Reads the new name from the mark's single text. If another mark already uses that name,
		/// the mark is renamed to a unique name and a warning is shown. Every sink mark that still
		/// carries oldName is then renamed to the final name, so the sinks follow their source.
		/// </summary>
		private void HandleSourceConnectionMarkChanged(long sourceConnectionMarkId, string oldName)
		{
			ICFCElement e = Host.ImplementationObject.Find(sourceConnectionMarkId) as ICFCElement;
			// Debug.Assert only checks in debug builds; the code below relies on e being a source
			// mark with exactly one text.
			Debug.Assert(TypeGuidAttribute.FromObject(e).Guid == Common.GUID_CFCSOURCECONNECTIONMARK);
			Debug.Assert(null != e.Texts);
			Debug.Assert(1 == e.Texts.Count);

			string name = ((ICFCText)e.Texts[0]).Text;

			bool marksFound;
			// Passes this mark's own id here, while the sink handler passes null in the same
			// position.
			ICFCElement equalSourceConnectionMark = Common.GetSourceConnectionMark(Host.ImplementationObject, name, sourceConnectionMarkId, out marksFound);
			if (null != equalSourceConnectionMark)
			{
				// here we have found another CFCConnectionMark or a CFCGlobalDocVariable with the same name
				// rename this CFCSourceConnectionMark within the transaction above
				string oldUIname = name;
				// Overwrites name so that the sink loop below uses the corrected name and not the
				// clashing one.
				name = Common.GetUniqueConnectionMarkName(Host.ImplementationObject, oldUIname, false);
				// The true, false flags match the pattern the pin helpers below pass as
				// bRecordForUndo.
				Host.PerformAction(new ChangeTextAction(Host, e.Texts[0].Id, name, true), true, false);

				// show a message
				SystemInstances.MessageService.Warning(string.Format(Strings.ChangedSourceConnectionName, name, oldUIname), "CFCEditorWarningSourceConnectionNameChanged", null);
			}

			// Sinks are looked up by oldName, so only those still linked to the previous source
			// name are renamed.
			foreach(ICFCItem cfcItem in Common.GetSinkConnectionMarks(Host.ImplementationObject, oldName))
			{
				ICFCElement cfcElement = cfcItem as ICFCElement;
				Debug.Assert(null != cfcElement);
				Debug.Assert(TypeGuidAttribute.FromObject(cfcElement).Guid == Common.GUID_CFCSINKCONNECTIONMARK);
				Debug.Assert(null != cfcElement.Texts);
				Debug.Assert(1 == cfcElement.Texts.Count);

				Host.PerformAction(new ChangeTextAction(Host, cfcElement.Texts[0].Id, name, true), true, false);
			}
		}

		/// <summary>
		/// If the sink's new name already matches a source mark, the sink has simply been
		/// reconnected and nothing else changes. Otherwise the source that had oldName is renamed,
		/// and all remaining sinks with oldName follow. Example: a source "C1" with sinks S1 and
		/// S2; S1 is renamed to "X" and no source "X" exists, so the source and S2 both become "X".
		/// </summary>
		private void HandleSinkConnectionMarkChanged(long sinkConnectionMarkId, string oldName)
		{
			ICFCElement e = Host.ImplementationObject.Find(sinkConnectionMarkId) as ICFCElement;
			Debug.Assert(TypeGuidAttribute.FromObject(e).Guid == Common.GUID_CFCSINKCONNECTIONMARK);
			Debug.Assert(null != e.Texts);			
			Debug.Assert(1 == e.Texts.Count);

			string name = ((ICFCText)e.Texts[0]).Text;
			bool marksFound;
			if (null != Common.GetSourceConnectionMark(Host.ImplementationObject, name, null, out marksFound))
				return;

			ICFCElement sourceConnectionMark = Common.GetSourceConnectionMark(Host.ImplementationObject, oldName, null, out marksFound);
			if (null != sourceConnectionMark)
			{
				Debug.Assert(TypeGuidAttribute.FromObject(sourceConnectionMark).Guid == Common.GUID_CFCSOURCECONNECTIONMARK);
				Debug.Assert(null != sourceConnectionMark.Texts);
				Debug.Assert(1 == sourceConnectionMark.Texts.Count);

				Host.PerformAction(new ChangeTextAction(Host, sourceConnectionMark.Texts[0].Id, name, true), true, false);

				// Queried after the source rename; the sink that triggered this already has the
				// new name, so it is not matched again.
				foreach (ICFCItem cfcItem in Common.GetSinkConnectionMarks(Host.ImplementationObject, oldName))
				{
					// Reuses e, because the edited sink is no longer needed at this point.
					e = cfcItem as ICFCElement;
					Debug.Assert(null != e);
					Debug.Assert(TypeGuidAttribute.FromObject(e).Guid == Common.GUID_CFCSINKCONNECTIONMARK);
					Debug.Assert(null != e.Texts);
					Debug.Assert(1 == e.Texts.Count);

					Host.PerformAction(new ChangeTextAction(Host, e.Texts[0].Id, name, true), true, false);
				}
			}
		}

		/// <summary>
		/// Returns the id of the new box, or null when modification is refused, more than one page
		/// is selected, or an exception occurs. The box gets two inputs, one output and five texts.
		/// The fourth text is the editable primary text, set to the item's DefaultBoxType or to
		/// "???".
		/// </summary>
		private long? InsertNewCustomObject(ICFCCustomToolBoxItem customToolBoxItem, Point pointControl, out ICFCText primaryText)
		{
			primaryText = null;
			try
			{
				if (Host.AttemptToModify())
				{
					// A null selection or exactly one selected page is accepted; with two or more
					// pages nothing is inserted and null is returned.
					if ((null == Host.SelectedPageIds) || (1 == Host.SelectedPageIds.Length))
					{
						// Control coordinates are converted to canvas coordinates before grid
						// snapping and before the dangling-area tests below.
						Point pointCanvas = Control.PointToCanvas(pointControl);

						ICFCElement element = null;
						// Unlike InsertNewObject, this is true here, so HandleBoxTypeChanged runs
						// on the new box after it is inserted.
						bool needTypeCheck = true;

						element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCBOXELEMENT);
						ICFCItem inputPin1 = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTPIN);
						ICFCItem inputPin2 = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTPIN);
						ICFCItem outputPin = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCOUTPUTPIN);
						ICFCText function = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);						
						function.Modifiable = false;
						function.Text = "";
						ICFCText name1 = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
						name1.Modifiable = false;
						name1.Text = "";
						ICFCText type = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
						type.Modifiable = false;
						type.Text = "";
						ICFCText name2 = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
						name2.Modifiable = true;
						name2.Text = String.IsNullOrEmpty(customToolBoxItem.DefaultBoxType)? "???" : customToolBoxItem.DefaultBoxType;
						primaryText = name2;
						ICFCText instanceName = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
						ICFCCustomToolBoxItem2 item2 = customToolBoxItem as ICFCCustomToolBoxItem2;
						// The instance-name text is editable only when the item implements
						// ICFCCustomToolBoxItem2 and supplies a non-empty DefaultBoxInstance.
						instanceName.Modifiable = null != item2 && !String.IsNullOrEmpty(item2.DefaultBoxInstance);
						instanceName.Text = null != item2 && !String.IsNullOrEmpty(item2.DefaultBoxInstance)? item2.DefaultBoxInstance : "";
						element.Inputs.Add(inputPin1);
						element.Inputs.Add(inputPin2);																
						element.Outputs.Add(outputPin);						
						// Texts are added in a fixed order, at indices 0 to 4. The primary text,
						// name2, ends up at index 3.
						element.Texts.Add(function);
						element.Texts.Add(name1);
						element.Texts.Add(type);
						element.Texts.Add(name2);
						element.Texts.Add(instanceName);

						if (null != element)
						{
							// A zero-size rectangle at the drop point; PixelToGrid turns it into
							// grid units, and the result becomes the element's position.
							Rectangle bounds = new Rectangle(pointCanvas, Size.Empty);
							Rectangle boundsToGrid = PixelToGrid(bounds);

							element.Bounds = boundsToGrid;
							if (element is ICFCElement2)
							{
								// With no dangling-cells area, the element always goes onto the
								// page itself.
								if (null == Control.DanglingCellsArea)
								{
									((ICFCElement2)element).PageArea = PageArea.Page;
								}
								else
								{
                                    // Inside the area the element goes on the page. At or left of
                                    // the area's left edge it goes to the Left area in grid column
                                    // 1. Otherwise it goes to the Right area.
                                    if (Control.DanglingCellsArea.Rectangle.Contains(pointCanvas))
										((ICFCElement2)element).PageArea = PageArea.Page;
									else if (pointCanvas.X <= Control.DanglingCellsArea.Rectangle.Left)
                                    {
                                        ((ICFCElement2)element).PageArea = PageArea.Left;
                                        element.Bounds = new Rectangle (1, element.Bounds.Y, element.Bounds.Width, element.Bounds.Height);
                                    }
									else
                                    {
                                        ((ICFCElement2)element).PageArea = PageArea.Right;
                                        // The integer column just past the page width minus the
                                        // margin. Example: width 1000, margin 200 and GridSize 10
                                        // give (800 / 10) + 1 = 81.
                                        element.Bounds = new Rectangle ((_pageSize.Width - _pageMarginWidth) / GridSize + 1, element.Bounds.Y, element.Bounds.Width, element.Bounds.Height);
                                    }
								}
							}

							// Inserted only after its bounds and PageArea are final, so the action
							// sees the complete element.
							Host.PerformAction(new TopologicalInsertAction(Host, element, false), true, false);

							if (needTypeCheck)
							{
								// just invalidate the po and refresh the view
								HandleBoxTypeChanged(element.Id);
							}
						}

						// element was assigned unconditionally above, so the id is returned here.
						return null != element ? element.Id : (long?)null;
					}
				}
			}
			catch (Exception exc)
			{
				// Exceptions are reported through the message service and control falls through to
				// return null.
				SystemInstances.MessageService.Error(exc.Message, "CFCEditorExceptionDruingInsertOfNewCustomToolboxItem", new object[] { exc });
			}

			return null;
		}

		/// <summary>
		/// Creates the element that matches the toolbox item type, sets its placeholder text as
		/// primaryText where it has one, then places and inserts it as in InsertNewCustomObject.
		/// AddInput and AddOutput instead add a pin to the block under the pointer and return null.
		/// </summary>
		private long? InsertNewObject(ItemType toolBoxItem, Point pointControl, out ICFCText primaryText)
		{
			primaryText = null;
			// Cleared on every call, so only a successful AddInput or AddOutput step leaves an id
			// here for the pin executor.
			_nAddPinToComplexElementId = null;
			try
			{
				if (Host.AttemptToModify())
				{
					if ((null == Host.SelectedPageIds) || (1 == Host.SelectedPageIds.Length))
					{
						Point pointCanvas = Control.PointToCanvas(pointControl);

						ICFCElement element = null;
						bool needTypeCheck = false;

						switch (toolBoxItem)
						{
							// Simple elements are expected to come with exactly one text, which
							// SetTextForSimpleElements fills in and returns.
							case ItemType.BlockInput:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTELEMENT);
								SetTextForSimpleElements(element, "???", out primaryText);
								break;
							case ItemType.BlockOutput:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCOUTPUTELEMENT);
								SetTextForSimpleElements(element, "???", out primaryText);
								break;

							case ItemType.BlockFunction:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCBOXELEMENT);
								ICFCItem inputPin1 = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTPIN);
								ICFCItem inputPin2 = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTPIN);
								ICFCItem outputPin = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCOUTPUTPIN);
								ICFCText function = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								function.Modifiable = false;
								function.Text = "";
								ICFCText name1 = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								name1.Modifiable = false;
								name1.Text = "";
								ICFCText type = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								type.Modifiable = false;
								type.Text = "";
								ICFCText name2 = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								name2.Modifiable = true;
								name2.Text = "???";
								primaryText = name2;
								ICFCText instanceName = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								instanceName.Modifiable = false;
								instanceName.Text = "";
								element.Inputs.Add(inputPin1);
								element.Inputs.Add(inputPin2);
								element.Outputs.Add(outputPin);
								element.Texts.Add(function);
								element.Texts.Add(name1);
								element.Texts.Add(type);
								element.Texts.Add(name2);
								element.Texts.Add(instanceName);
								break;

							case ItemType.Jump:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCJUMPELEMENT);
								SetTextForSimpleElements(element, "???", out primaryText);
								break;

							case ItemType.Label:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCLABELELEMENT);
								SetTextForSimpleElements(element, "???", out primaryText);
								break;

							// A return element gets no text, so primaryText stays null for it.
							case ItemType.Return:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCRETURNELEMENT);
								break;

							// Two new texts are inserted at indices 0 and 1, ahead of any texts
							// the element already has. This pushes the element's own first text to
							// index 2, which becomes the "???" primary text.
							case ItemType.Make:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCOMPOSERELEMENT);
								ICFCItem defaultPin1 = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTPIN);
								ICFCItem defaultPin2 = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCINPUTPIN);
								ICFCText tTypeName = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								tTypeName.Modifiable = true;
								tTypeName.Text = "";
								ICFCText tInstanceName = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								tInstanceName.Modifiable = true;
								tInstanceName.Text = "";
								element.Inputs.Add(defaultPin1);
								element.Inputs.Add(defaultPin2);
								element.Texts.Insert(0, tTypeName);
								element.Texts.Insert(1, tInstanceName);
								((ICFCText)element.Texts[2]).Text = "???";
								primaryText = (ICFCText)element.Texts[2];
								break;

							// Two texts are appended, and whichever text ends up first in the list
							// is set to "???" and becomes primary.
							case ItemType.Break:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCSELECTORELEMENT);
								ICFCItem outputPin1 = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCOUTPUTPIN);
								ICFCItem outputPin2 = (ICFCItem)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCOUTPUTPIN);
								ICFCText instanceName3 = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								instanceName3.Modifiable = true;
								instanceName3.Text = "";
								ICFCText tTypeName3 = (ICFCText)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCTEXT);
								tTypeName3.Modifiable = true;
								tTypeName3.Text = "";
								element.Outputs.Add(outputPin1);
								element.Outputs.Add(outputPin2);
								element.Texts.Add(instanceName3);
								element.Texts.Add(tTypeName3);
								((ICFCText)element.Texts[0]).Text = "???";
								primaryText = (ICFCText)element.Texts[0];
								break;

							case ItemType.Comment:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCOMMENTELEMENT);
								// The comment starts with a localized prompt instead of "???".
								SetTextForSimpleElements(element, Strings.EnterYourCommentHere, out primaryText);
								break;

							// Takes the cell under the pointer, climbs to its topmost parent and
							// maps a CFCCell to its chart item. A pin is added only while the
							// count stays within MaxInputPinCount. Example: with 3 inputs and a
							// maximum of 4, 3 + 1 <= 4 holds; with 4 inputs, 5 > 4 and nothing is
							// added.
							case ItemType.AddInput:
								GfxCell cell = Control.GetCellAt(Control.PointToCanvas(pointControl));
								while (cell != null && cell.Parent != null)
									cell = cell.Parent;
								ICFCItem cfcItem = null;
								if (cell != null && cell is CFCCell)
								{
									cfcItem = Host.ImplementationObject.Find(((CFCCell)cell).ItemId);
								}							
								if (cfcItem != null)
								{
									element = cfcItem as ICFCElement;
									if (element != null)
									{
										if (element.Inputs.Count + 1 <= element.MaxInputPinCount)
										{
											_nAddPinToComplexElementId = element.Id;
											// The id must be stored in the field before this call,
											// because that field is the only id handed over
											// alongside the executor.
											Host.PerformActions(AddInputPinToComplexElementExecutor, true, false);
										}
									}
								}
								
								// element is cleared here, so the insertion step below is skipped
								// for the existing block.
								element = null;
								break;

							// Same lookup as AddInput, but checked against MaxOutputPinCount and
							// using the output-pin executor.
							case ItemType.AddOutput:
								GfxCell cell2 = Control.GetCellAt(Control.PointToCanvas(pointControl));
								while (cell2 != null && cell2.Parent != null)
									cell2 = cell2.Parent;
								ICFCItem cfcItem2 = null;
								if (cell2 != null && cell2 is CFCCell)
								{
									cfcItem2 = Host.ImplementationObject.Find(((CFCCell)cell2).ItemId);
								}
								if (cfcItem2 != null)
								{
									element = cfcItem2 as ICFCElement;
									if (element != null)
									{
										if (element.Outputs.Count + 1 <= element.MaxOutputPinCount)
										{
											_nAddPinToComplexElementId = element.Id;
											Host.PerformActions(AddOutputPinToComplexElementExecutor, true, false);
										}
									}
								}
								// Cleared so that the existing block is not inserted again and the
								// method returns null.
								element = null;
								break;

							case ItemType.SourceConnectionMark:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCSOURCECONNECTIONMARK);
								// A new source mark gets a unique name built from the prefix "C"
								// rather than "???".
								SetTextForSimpleElements(element, Common.GetUniqueConnectionMarkName(Host.ImplementationObject, "C", true), out primaryText);
								break;

							case ItemType.SinkConnectionMark:
								element = (ICFCElement)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCSINKCONNECTIONMARK);
								SetTextForSimpleElements(element, "???", out primaryText);
								break;
						}

						// Only created elements reach placement; the add-pin cases skipped it by
						// clearing element above.
						if (null != element)
						{
							Rectangle bounds = new Rectangle(pointCanvas, Size.Empty);
							Rectangle boundsToGrid = PixelToGrid(bounds);

							element.Bounds = boundsToGrid;
							if (element is ICFCElement2)
							{
								// The element's type GUID is read once, so input and output
								// elements can be sent to their own PageArea values.
								Guid elementGuidDummy = TypeGuidAttribute.FromObject(element).Guid;
								if (null == Control.DanglingCellsArea)
								{
									if (elementGuidDummy == Common.GUID_CFCINPUTELEMENT)							
										((ICFCElement2)element).PageArea = PageArea.Input;
										else if (elementGuidDummy == Common.GUID_CFCOUTPUTELEMENT)							
											((ICFCElement2)element).PageArea = PageArea.Output;
										else
											((ICFCElement2)element).PageArea = PageArea.Page;
								}
									else
										{
											// Inside the area, input elements go to Input and
											// other elements other than outputs go to Page. An
											// output element goes to Output and is tested four
											// grid cells to the right of the drop point.
											if (Control.DanglingCellsArea.Rectangle.Contains(pointCanvas))
											{
												if (elementGuidDummy == Common.GUID_CFCINPUTELEMENT)							
													((ICFCElement2)element).PageArea = PageArea.Input;
												else if (elementGuidDummy == Common.GUID_CFCOUTPUTELEMENT)
												{
													((ICFCElement2)element).PageArea = PageArea.Output;
														// Only the local pointCanvas is shifted, and only
														// for this edge test. Example: GridSize 10 moves the
														// test point 40 pixels right.
														pointCanvas.Offset(4 * GridSize, 0);
														// If the shifted point passes the area's right edge,
														// the output is moved to the first column beyond the
														// page margin, using the same formula as the Right
														// case.
														if (pointCanvas.X > Control.DanglingCellsArea.Rectangle.Right)
															element.Bounds = new Rectangle((_pageSize.Width - _pageMarginWidth) / GridSize + 1, element.Bounds.Y, element.Bounds.Width, element.Bounds.Height);
												}
												else
													((ICFCElement2)element).PageArea = PageArea.Page;
											}
											else if (pointCanvas.X <= Control.DanglingCellsArea.Rectangle.Left)
											{
												// Left of the area, input elements keep the Input
												// area and other elements go to Left; in both cases
												// X is forced to grid column 1.
												if (elementGuidDummy == Common.GUID_CFCINPUTELEMENT)						
													((ICFCElement2)element).PageArea = PageArea.Input;
												else
													((ICFCElement2)element).PageArea = PageArea.Left;
												element.Bounds = new Rectangle (1, element.Bounds.Y, element.Bounds.Width, element.Bounds.Height);
											}
											else
                                            {
												// Right of the area, output elements keep the Output
												// area and other elements go to Right; X is set to
												// the column just past the page margin.
												if (elementGuidDummy == Common.GUID_CFCOUTPUTELEMENT)						
                                                    ((ICFCElement2)element).PageArea = PageArea.Output;
												else
													((ICFCElement2)element).PageArea = PageArea.Right;
                                                element.Bounds = new Rectangle ((_pageSize.Width - _pageMarginWidth) / GridSize + 1, element.Bounds.Y, element.Bounds.Width, element.Bounds.Height);
                                            }
										}
								}

							Host.PerformAction(new TopologicalInsertAction(Host, element, false), true, false);

							if (needTypeCheck)
							{
								// just invalidate the po and refresh the view
								HandleBoxTypeChanged(element.Id);
							}
						}

						// Yields null for AddInput and AddOutput, and the new id for every created
						// element.
						return null != element ? element.Id : (long?)null;
					}
				}
			}
			catch (Exception exc)
			{
				SystemInstances.MessageService.Error(exc.Message, "CFCEditorExceptionDuringInsertionOfANewToolboxItem", new object[] { exc });
			}

			return null;
		}

		/// <summary>
		/// Puts stText into the element's first text and returns that text through modifiedText.
		/// The assertions expect exactly one text, which covers the simple element types above.
		/// </summary>
		private static void SetTextForSimpleElements(ICFCElement element, string stText, out ICFCText modifiedText)
		{
			Debug.Assert(null != element);
			Debug.Assert(null != element.Texts);
			Debug.Assert(1 == element.Texts.Count);

			modifiedText = (ICFCText)element.Texts[0];
			modifiedText.Text = stText;
		}

		private void AddInputToComplexElement(long elementId, int nInput, bool bInOut, bool bRecordForUndo)
		{
			// bInOut selects PinDirection.Local instead of PinDirection.Input. nInput is passed to
			// the action unchanged as the pin position.
			PinDirection direction = bInOut? PinDirection.Local : PinDirection.Input;
			Host.PerformAction(new AddPinToComplexElementAction(Host, elementId, nInput, direction), bRecordForUndo, false);
		}

		private void RemoveInputFromComplexElement(long elementId, int nInput, bool bRecordForUndo)
		{
			// Removes the pin at nInput through the host; bRecordForUndo is passed straight
			// through as the first PerformAction flag.
			Host.PerformAction(new RemovePinFromComplexElementAction(Host, elementId, nInput, true), bRecordForUndo, false);
		}				
		#endregion private methods
	}
}
