using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
   /// <summary>
   /// Dispose this object when finished with the online operations.
   /// </summary>
   [ReleasedInterface]
   public interface IRecipeDefinitionOnlineAccess : IDisposable
   {
      /// <summary>
      /// Retrieves the online variable for the provided variable id.
      /// </summary>
      IRecipeOnlineVariable GetOnlineVariable(int id);

      /// <summary>
      /// Reads the recipe from the plc and updates the var values.
      /// If the recipe or one or more recipe values cannot be read an exception is thrown.
      /// </summary>
      void ReadToRecipe(string stRecipeName, int iTimeoutMs, IRecipeDefinitionEditor optEditor);

      /// <summary>
      /// Writes the recipe to the plc, temporarily sets the IOM_SETVALUE flag and resets it to its prior value.
      /// If the recipe cannot be written or does not exist an exception is thrown.
      /// </summary>
      void WriteRecipe(string stRecipeName, int iTimeoutMs, bool bIgnoreSecureOnlineMode);
   }
}
