using PELTELOR.ElreVia.Core.Objects;
using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
   [ReleasedInterface]
   public interface IRecipeDefinitionFileAccess
   {
      /// <summary>
      /// Asks the user to select a recipe file.
      /// </summary>
      string AskForRecipeFile(bool bOpen, string stTitle, Guid gdStatePersistency);

      /// <summary>
      /// Loads the recipe from the provided file.
      /// If the complete recipe could not be loaded the callback is invoked.
      /// If the callback is NULL the recipe loading fails.
      /// If the callback returns cancel, the loaded recipe variables may be invalid.</summary>
      /// <param name="stRecipeName">the name of the recipe that should be loaded. Do not pass null.</param>
      /// <param name="stRecipeFilePath">the path of the recipe file to load (do not pass null).</param>
      /// <param name="optEditor">since the file does not store variable names but variable ids, the CallbackObject requires an editor to
      /// access the variables. Pass NULL if no variable information must be used (variable additional information is ignored).</param>
      void LoadRecipe(string stRecipeName, string stRecipeFilePath, IRecipeDefinitionEditor optEditor, IRecipeLoadingCallback optCallback);

      /// <summary>
      /// Saves the recipe to the provided file.
      /// If the recipe cannot be saved or does not exist an exception is thrown.
      /// </summary>
      /// <param name="stRecipeName">The name of the recipe to be saved. Do not pass null.</param>
      /// <param name="stRecipeFilePath">The path to the recipe file (Only used when overwriting settings).</param>
      void SaveRecipe(string stRecipeName, string stRecipeFilePath, int iTimeoutMs);
   }
}
