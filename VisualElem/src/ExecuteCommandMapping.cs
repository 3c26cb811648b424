/*
 * Builds, once per process, a table of executable commands and lets callers list every entry or
 * look one up by its display name. Each command identifier is paired with a display name and a
 * description read from the string resources. The static constructor fills the table through
 * CreateItem before any member is used, and FindByName and AllItems only read it afterwards. Each
 * returned item carries the name, description and identifier it was created with.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace PELTELOR.ElreVia.VisualElem
{
	internal class ExecuteCommandMapping
	{
		/// <summary>
		/// Matches the resource-derived CommandName, not the identifier key, by scanning every
		/// entry with an ordinal case-insensitive comparison. Returns null when nothing matches. If
		/// two entries share a display name, the one met first in the hashtable's enumeration order
		/// wins, and that order is not defined.
		/// </summary>
		public static ExecuteCommandMappingItem FindByName(string stName)
		{
			foreach (ExecuteCommandMappingItem item in s_htEntries.Values)
			{
				if (string.Compare(item.CommandName, stName, StringComparison.OrdinalIgnoreCase) == 0)
					return item;
			}
			return null;
		}

		public static ExecuteCommandMappingItem[] AllItems
		{
			get
			{
				// Returns a new array on each call, so a caller can change it without touching the
				// table. The order of the entries follows the hashtable and is not fixed.
				ExecuteCommandMappingItem[] itemCopy = new ExecuteCommandMappingItem[s_htEntries.Values.Count];
				s_htEntries.Values.CopyTo(itemCopy, 0);
				
				return itemCopy;
			}
		}

		private static Hashtable s_htEntries;
		
		/// <summary>
		/// Ten identifiers are registered here. SelectRecipeDefinition, SelectRecipe, LoadRecipe
		/// and SaveRecipe get no entry, so FindByName and AllItems never yield them. An exception
		/// from the resource lookup here fails the type's initialization.
		/// </summary>
		static ExecuteCommandMapping()
		{
			s_htEntries = new CaseInsensitiveHashtable();
			s_htEntries[ExecuteClientProgram] = CreateItem(ExecuteClientProgram);
			s_htEntries[ExecutePLCProgram] = CreateItem(ExecutePLCProgram);
			s_htEntries[ReadRecipe] = CreateItem(ReadRecipe);
			s_htEntries[WriteRecipe] = CreateItem(WriteRecipe);
			s_htEntries[CreateRecipe] = CreateItem(CreateRecipe);
			s_htEntries[DeleteRecipe] = CreateItem(DeleteRecipe);
			s_htEntries[SaveRecipeAs] = CreateItem(SaveRecipeAs);
			s_htEntries[LoadRecipeFrom] = CreateItem(LoadRecipeFrom);
			s_htEntries[PrintCommand] = CreateItem(PrintCommand);
			s_htEntries[NavigateURL] = CreateItem(NavigateURL);

		}

		/// <summary>
		/// Resource keys are the identifier's value plus a suffix. PrintCommand gives "Print_Name"
		/// and "Print_Description", and ExecutePLCProgram gives "ExecutePlcProgram_Name", because
		/// the constant's value is used, not its name.
		/// </summary>
		private static ExecuteCommandMappingItem CreateItem(string stIdent)
		{
			string name = APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), stIdent + "_Name");
			string description = APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), stIdent + "_Description");
			return new ExecuteCommandMappingItem(name, description, stIdent);
		}

		public const string ExecuteClientProgram = "ExecuteClientProgram";
		public const string ExecutePLCProgram = "ExecutePlcProgram";
		public const string SelectRecipeDefinition = "SelectRecipeDefinition";
		public const string SelectRecipe = "SelectRecipe";
		public const string ReadRecipe = "ReadRecipe";
		public const string WriteRecipe = "WriteRecipe";
		public const string LoadRecipe = "LoadRecipe";
		public const string SaveRecipe = "SaveRecipe";
		public const string CreateRecipe = "CreateRecipe";
		public const string DeleteRecipe = "DeleteRecipe";
		public const string SaveRecipeAs = "SaveRecipeAs";
		public const string LoadRecipeFrom = "LoadRecipeFrom";
		public const string PrintCommand = "Print";
		

		internal const string NavigateURL = "NavigateURL";
	}

	/// <summary>
	/// Its three values are set only by the internal constructor and are exposed through read-only
	/// properties.
	/// </summary>
	internal class ExecuteCommandMappingItem
	{
		internal ExecuteCommandMappingItem(string stName, string stDesc, string stIdent)
		{
			_stName = stName;
			_stDescription = stDesc;
			_stIdentifier = stIdent;
		}

		public string CommandName
		{
			get
			{
				return _stName;
			}
		}

		public string CommandDescription
		{
			get
			{
				return _stDescription;
			}
		}

		public string Identifier
		{
			get
			{
				return _stIdentifier;
			}
		}

		private string _stName;
		private string _stDescription;
		private string _stIdentifier;
	}
}
