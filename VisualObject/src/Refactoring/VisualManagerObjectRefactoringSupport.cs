/*
 * Lets the refactoring engine rename variables and signatures that are referenced inside hotkey
 * action code of a visual manager object. Supports accepts only visual manager objects without
 * embedded object types, and only rename-signature or rename-variable operations. Perform groups
 * the cross references by position id and decodes each node's position as a VisualSourcePosition.
 * It passes the nodes that point at hotkey action code to PerformHotkeyRefactoring, and a position
 * key that has succeeded once is skipped for later nodes. The return value tells the caller
 * whether any rename was applied.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Core.Compiler;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.VisuElement;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualObject.Refactoring
{
	[TypeGuid("{2FF50071-6F05-4BF3-A94C-27C8E7B9D6D8}")]
	public class VisualManagerObjectRefactoringSupport: AbstractRefactoringSupport
		,ISupportExternalRefactoring
	{
		public bool Supports(Type operation, Type objectType, Type[] embeddedObjectTypes)
		{
			// The checks use assignability, so subclasses of VisualManagerObject and interfaces
			// derived from the two rename operations also match, while a non-empty embedded type
			// array always rejects the request.
			return typeof(VisualManagerObject).IsAssignableFrom(objectType) &&
				(embeddedObjectTypes == null || embeddedObjectTypes.Length == 0) && //We need the common visuobject
				(
					typeof(IRefactoringRenameSignatureOperation).IsAssignableFrom(operation) ||
					typeof(IRefactoringRenameVariableOperation).IsAssignableFrom(operation)
				);
		}

		public bool Perform(RefactoringExecutionPerformerEventArgs refactoringEvent, IMetaObject mo, ICrossRefCollection crossReferences)
		{
			bool bSomethingToDo = false;
			
			//Generic Hash as easy "Contains"
			Dictionary<long, object> alreadyPerformedOperations = new Dictionary<long, object>();

			//first split crossreferences based on ids since each configured hotkey is an element in Visu objects
			IDictionary<long, ICrossRefCollection> positionCollection = crossReferences.SplitByPositionId();
			// The cast throws for any object that is not a VisualManagerObject, which is the same
			// type that Supports checks.
			VisualManagerObject visAppManObj = (VisualManagerObject) mo.Object;
			foreach (ICrossRefCollection crossReferenceCollection in positionCollection.Values)
			{
				if (crossReferenceCollection != null)
				{
					foreach (ICrossReferenceNode crossReferenceNode in crossReferenceCollection)
					{
						//First the position check
						IRefactoringRenameOperation operation = crossReferenceCollection[crossReferenceNode] as IRefactoringRenameOperation;
						if (operation != null)
						{
							// The key combines Position and PositionOffset, so two references at
							// different offsets in one hotkey snippet are both handled, while a
							// second node at the same offset is skipped.
							long position = PositionHelper.CombinePosition(crossReferenceNode.Position, crossReferenceNode.PositionOffset);
							bool operationPerformed = alreadyPerformedOperations.ContainsKey(position);
							if (!operationPerformed)
							{
								VisualSourcePosition pos = new VisualSourcePosition(crossReferenceNode.Position);
								// Nodes at non-hotkey positions, and hotkey positions that are not
								// action code, are ignored.
								if (pos.HotkeyPosition)
								{
									if (pos.IsHotkeyActionPosition)
									{
										if (PerformHotkeyRefactoring(visAppManObj.Hotkeys, operation, crossReferenceNode))
										{
											bSomethingToDo = true;
											// The key is recorded only on success, so a later node
											// with the same key can still try when an earlier
											// attempt returned false.
											alreadyPerformedOperations.Add(position, null);
										}
									}
								}
							}
						}
					}
				}
			}
			return bSomethingToDo;
		}
	}
}
