using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
   using int_string_dict = Dictionary<int, string>;

   [ReleasedInterface]
   public interface IRecipeDefinitionEditor
   {
      /// <param name="iRecipeId">the null based index of the recipe to assign the values to.</param>
      /// <param name="dictVarId2Value">a dictionary containing variable-id as key and variable value strings as values.
      /// The strings MUST NOT contain the variable names or an assign operator such as :=</param>
      void AssignRecipeValues(int iRecipeId, int_string_dict dictVarId2Value);
   }
}
