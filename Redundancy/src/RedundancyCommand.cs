/*
 * Runs the redundancy batch command. arguments[0] is the path of a redundancy object, arguments[1]
 * the sub-command, and any further arguments are its operands. The object is fetched for
 * modification, changed through IRedundancyObject and stored back with SetObject; list only reads,
 * and returns before that store. GVL and program operands are found by path and must be among the
 * object's local or global GVLs or programs. Results go to the script message category as text.
 */
using System;
using System.Drawing;
using System.Globalization;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// The areas of a redundancy configuration (its editor is not in the tree), batch
	/// "redundancy OBJECT add START SIZE" (a redundant area), "... add GVL_OR_PROGRAM" (its
	/// variables, in the order added), "... remove ID",
	/// "... exclude GVL_OR_PROGRAM" (a non-redundant area), "... include GVL_OR_PROGRAM" and
	/// "... list" (the areas, and the GVLs and programs that can be excluded).
	/// </summary>
	[TypeGuid("{5E19B7D3-28C4-4A6F-9D03-B6E2F8A14C75}")]
	public class RedundancyCommand : IStandardCommand
	{
		public Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

		public string Name => "Redundancy areas";

		public string Description => "Registers the redundant and non-redundant areas of a redundancy configuration";

		public string ToolTipText => Description;

		public Icon SmallIcon => null;

		public Icon LargeIcon => null;

		public bool Enabled => true;

		public string[] BatchCommand => new[] { "redundancy" };

		public bool IsVisible(bool bContextMenu) => false;

		public void AddedToUI() { }

		public void RemovedFromUI() { }

		public string[] CreateBatchArguments() => null;

		public void ExecuteBatch(string[] arguments)
		{
			// At least the object path and the sub-command are needed; each sub-command checks its
			// own argument count.
			if (arguments == null || arguments.Length < 2)
				throw new BatchTooFewArgumentsException(BatchCommand, arguments == null ? 0 : arguments.Length, 2);
			int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(nProject, ObjectPaths.Find(arguments[0]));
			IRedundancyObject redundancy = mo.Object as IRedundancyObject;
			// The object at the path must be a redundancy configuration, else nothing is changed.
			if (redundancy == null)
				throw new ArgumentException("'" + arguments[0] + "' is no redundancy configuration.");
			// Sub-commands match case-insensitively, so 'Add' and 'ADD' both run add.
			switch (arguments[1].ToLowerInvariant())
			{
				case "add":
					if (arguments.Length == 3)
					{
						// a whole GVL or program, registered in this order
						Guid areaGuid = FindGVLOrProgram(redundancy, arguments[2]);
						// Adding an area that is already registered keeps its place in the order
						// but is still reported.
						if (!redundancy.OrderedRegisteredAreas.Contains(areaGuid))
							redundancy.OrderedRegisteredAreas.Add(areaGuid);
						Report("Registered area " + NameOf(nProject, areaGuid));
						break;
					}
					long nSize;
					// The size must parse in the invariant culture as a whole number above 0: '16'
					// passes, while '0', '-4' and '1.5' fail. The start is passed on as text.
					if (arguments.Length != 4 || !long.TryParse(arguments[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out nSize) || nSize <= 0)
						throw new ArgumentException("Give the start of the area and its size in bytes, a number above 0.");
					Report("Redundant area " + redundancy.RegisterRedundantArea(arguments[2], nSize));
					break;
				case "remove":
					long nId;
					if (arguments.Length != 3 || !long.TryParse(arguments[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out nId))
						throw new ArgumentException("Give the number of the redundant area.");
					// An id with no area is an error; a successful removal reports nothing.
					if (!redundancy.UnregisterRedundantArea(nId))
						throw new ArgumentException("There is no redundant area " + arguments[2] + ".");
					break;
				case "exclude":
				case "include":
					if (arguments.Length != 3)
						throw new ArgumentException("Give the GVL or program.");
					Guid objectGuid = FindGVLOrProgram(redundancy, arguments[2]);
					// Exclude and include share one case, so the lower-cased word is tested again
					// to pick the branch.
					if (arguments[1].ToLowerInvariant() == "exclude")
						Report("Non-redundant area " + redundancy.RegisterNonRedundantArea(objectGuid));
					else if (!redundancy.UnregisterNonRedundantArea(objectGuid))
						throw new ArgumentException("'" + arguments[2] + "' is not registered as non-redundant.");
					break;
				case "list":
					foreach (Guid areaGuid in redundancy.OrderedRegisteredAreas)
						Report("registered " + NameOf(nProject, areaGuid));
					foreach (IRedundantArea area in redundancy.RedundantAreas)
						Report(string.Format(CultureInfo.InvariantCulture, "redundant {0}: {1}, {2} bytes", area.Id, area.Start, area.Size));
					foreach (INonRedundantArea area in redundancy.NonRedundantAreas)
						Report(string.Format(CultureInfo.InvariantCulture, "non-redundant {0}: {1}{2}", area.Id, NameOf(nProject, area.ObjectGuid),
							RedundancyObjectHelper.IsSubsequent(nProject, area.ObjectGuid) ? " (subsequent)" : ""));
					// Lists, by name, the GVLs and then the programs that can be excluded, local
					// ones before global ones.
					Report("GVLs: " + string.Join(", ", redundancy.GetLocalGVLs().ConvertAll(g => NameOf(nProject, g))) + "; global: " + string.Join(", ", redundancy.GetGlobalGVLs().ConvertAll(g => NameOf(nProject, g))));
					Report("Programs: " + string.Join(", ", redundancy.GetLocalPrograms().ConvertAll(g => NameOf(nProject, g))) + "; global: " + string.Join(", ", redundancy.GetGlobalPrograms().ConvertAll(g => NameOf(nProject, g))));
					// Returns without SetObject, since list changes nothing.
					return;
				default:
					throw new ArgumentException("Unknown: " + arguments[1] + " (add, remove, exclude, include, list).");
			}
			// Reached only by add, remove, exclude and include; stores the changed object.
			APEnvironment.ObjectMgr.SetObject(mo, true, null);
		}

		private static Guid FindGVLOrProgram(IRedundancyObject redundancy, string stPath)
		{
			Guid objectGuid = ObjectPaths.Find(stPath);
			// All four lists are checked, so a path outside this application's GVLs and programs
			// is rejected before anything changes.
			if (!redundancy.GetLocalGVLs().Contains(objectGuid) && !redundancy.GetGlobalGVLs().Contains(objectGuid)
				&& !redundancy.GetLocalPrograms().Contains(objectGuid) && !redundancy.GetGlobalPrograms().Contains(objectGuid))
				throw new ArgumentException("'" + stPath + "' is no GVL or program of the application.");
			return objectGuid;
		}

		/// <summary>
		/// Reads the name from the object's meta object stub in the given project.
		/// </summary>
		private static string NameOf(int nProject, Guid objectGuid) => APEnvironment.ObjectMgr.GetMetaObjectStub(nProject, objectGuid).Name;

		private static void Report(string stText)
		{
			SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Text));
		}
	}
}
