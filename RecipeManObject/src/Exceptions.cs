/*
 * Defines the recipe exception types. RecipesException is the common base of
 * RecipesOnlineException and RecipesFileException, so one catch of RecipesException handles both.
 * The cancel exception derives straight from ApplicationException and is therefore not caught by
 * that handler.
 */
using System;

namespace PELTELOR.ElreVia.RecipeManObject
{
   /// <summary>
   /// Has only a parameterless constructor, so it carries no message or inner exception; the type
   /// alone signals the cancel.
   /// </summary>
   public class RecipeOperationCanceledException : System.ApplicationException
   {
      public RecipeOperationCanceledException()
      {
      }
   }

   public class RecipesException : System.ApplicationException
   {
      public RecipesException(string stMsg) : base(stMsg)
      {
      }

      public RecipesException(string stMsg, System.Exception innerException) : base(stMsg, innerException)
      {
      }
   }

   /// <summary>
   /// Each subclass only forwards its message and optional inner exception to RecipesException.
   /// </summary>
   public class RecipesOnlineException : RecipesException
   {
      public RecipesOnlineException(string stMsg) : base(stMsg)
      {
      }

      public RecipesOnlineException(string stMsg, System.Exception innerException) : base(stMsg, innerException)
      {
      }
   }

   public class RecipesFileException : RecipesException
   {
      public RecipesFileException(string stMsg) : base(stMsg)
      {
      }

      public RecipesFileException(string stMsg, System.Exception innerException) : base(stMsg, innerException)
      {
      }
   }
}
