/*
 * Declares the settings that govern how recipes are stored, the storage kinds, and the codes for
 * parts of a variable's source text. A file storage type is paired with a path, an extension, a
 * token separator and a column list. The second settings interface adds an auto-save flag.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
	[ReleasedInterface]
	public interface IRecipeManagerStorageSettings
	{
		RecipeManagerStorageType StorageType
		{
			get;
			set;
		}

		string FilePath
		{
			get;
			set;
		}

		string FileExtension
		{
			get;
			set;
		}


		string TokenSeparator
		{
			get;
			set;
		}

		string ColumnList
		{ 
			get; 
			set; 
		}
	}

	[ReleasedInterface]
	public interface IRecipeManagerStorageSettings2 : IRecipeManagerStorageSettings
	{
		bool AutoSaveRecipes
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Textual takes the implicit value 1, the one after Binary.
	/// </summary>
	public enum RecipeManagerStorageType : uint
	{
		[ReleasedEnumMember]
		Binary = 0,
		[ReleasedEnumMember]
		Textual
	}

	/// <summary>
	/// The values run from 1 to 5 and are not bit flags: MinValue is 0x03, which equals
	/// VariableName or VariableType combined. No member has the value 0.
	/// </summary>
	public enum VariablePositionInfo
	{
		[ReleasedEnumMember]
		VariableName = 0x01,
		[ReleasedEnumMember]
		VariableType = 0x02,
		[ReleasedEnumMember]
		MinValue = 0x03,
		[ReleasedEnumMember]
		MaxValue = 0x04,
		[ReleasedEnumMember]
		Name = 0x05
	}
}
