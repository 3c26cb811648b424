/*
 * Lets a loading caller decide whether to go on when variables are missing or entries are unknown.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
   [ReleasedInterface]
   public interface IRecipeLoadingCallback
   {
      /// <summary>
      /// The return value tells the loader whether to continue; the recipe and the affected items
      /// are passed in.
      /// </summary>
      bool ContinueWhenVariablesMissing(IRecipeDefinitionObject recipeDefinition, IRecipe2 recipe, IEnumerable<IRecipeVariable3> missingVars);
      bool ContinueWhenUnknownEntries(IRecipeDefinitionObject recipeDefinition, IRecipe2 recipe, IEnumerable<string> unknownEntries);
   }
}
