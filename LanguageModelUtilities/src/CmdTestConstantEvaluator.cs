/*
 * Checks ConstantEvaluator against a fixed list of constant expressions in the primary project and
 * reports whether all of them evaluate as expected. ExecuteBatch picks a scope object, calls
 * TestValue once per expression with the expected signed value, and adds up the returned values.
 * TestValue builds a fresh evaluator for every call, reports each mismatch through the message
 * service and returns 1 for it, so the sum equals the number of failed expressions. A final
 * message then reports overall success or failure.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.POUObject;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
  #region [Command] Execute Tests

  [TypeGuid("{ECE52E7E-0D01-4209-92EB-E7A41F696741}")]
  public class CmdTestConstantEvaluator : IStandardCommand
  {
    private static readonly Guid GUID_SCANFORMODULES = new Guid("{32B0EB92-CE70-43b8-83D8-1AEACD8181E2}");

    public string[] CreateBatchArguments()
    {
      return new string[0];
    }

    public void AddedToUI()
    {
    }

    public void RemovedFromUI()
    {
    }

    public Guid Category
    {
      // Same GUID as CmdCategoryTest's TypeGuid, which places this command in that category.
      get { return new Guid("{E43E3D71-7A87-4797-B4BA-6DD34B4754EE}"); }
    }

    public string Name
    {
      get { return "ConstantEvaluatorTester (DEBUG)"; }
    }

    public string Description
    {
      get { return Name; }
    }

    public string ToolTipText
    {
      get { return Name; }
    }

    public Icon SmallIcon
    {
      get { return null; }
    }

    public Icon LargeIcon
    {
      get { return null; }
    }

    public bool Enabled
    {
      get { return true; }
    }

    public bool IsVisible(bool bContextMenu)
    {
      return !bContextMenu;
    }

    public string[] BatchCommand
    {
      // An empty batch command, unlike the initial-value test command, which uses a two-word
      // command.
      get { return new string[0]; }
    }

    [SuppressMessage("Microsoft.Usage", "CA2241:FormatStringsMustMatchArguments")]
    public void ExecuteBatch(string[] arguments)
    {
      var nProj = SystemInstances.Engine.Projects.PrimaryProject.Handle;
      
      // The scope is the first object returned for "LibModule" whose object type implements
      // IPOUObject; if none qualifies, gdLocalModuleGuid stays Guid.Empty and that value is passed
      // as the scope.
      var names = SystemInstances.ObjectMgr.GetAllObjects(nProj, "LibModule");
      var gdLocalModuleGuid = Guid.Empty;
      foreach (var gdObj in names)
      {
        IMetaObjectStub objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProj, gdObj);
        if (typeof (IPOUObject).IsAssignableFrom(objectStub.ObjectType))
        {
          gdLocalModuleGuid = gdObj;
          break;
        }
      }

      // Counts the failed expressions, because each TestValue call returns 0 on success and 1 on
      // failure; for example, two wrong values give nSum == 2 and lead to the error message.
      var nSum = 0;
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.AC_Lib1_1.g_c_LibFB.varflex", 9567);
      nSum += TestValue(nProj, gdLocalModuleGuid, "g_c_IntStruct.var1", 200);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.AC_Lib1_1.g_c_LibStruct.var1", 234);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.AC_Lib1_1.g_c_LibStruct.varflex1.varflex", 12567);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.g_c_Lib1", 1);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.AC_Lib1_1.g_c_Lib1_1", 11);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.AC_Lib1_1.g_c_LibArr[1]", 456);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.g_c_StructArr[0].var1", 43);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.g_c_StructArr[1].arr1[2]", 33);
      nSum += TestValue(nProj, gdLocalModuleGuid, "g_c_IntArr[0]", 56);
      nSum += TestValue(nProj, gdLocalModuleGuid, "g_c_IntEnum", 0);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.g_c_Lib1Enum", 17);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.g_c_ParLib1", 2);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.AC_Lib1_1.g_c_ParLib1_1", 14);
      // Multi-dimensional indices are written inside one bracket and separated by commas, with or
      // without a space.
      nSum += TestValue(nProj, gdLocalModuleGuid, "g_c_IntMultiArr[2, 0]", 7);
      nSum += TestValue(nProj, gdLocalModuleGuid, "g_c_IntMultiArrStruct[0, 0].var2", 2);
      nSum += TestValue(nProj, gdLocalModuleGuid, "g_c_IntMultiArrStruct[1, 0].var3", 9);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.AC_Lib1_1.g_c_LibArrStruct[0,1].vararrflex[1]", 5);
      nSum += TestValue(nProj, gdLocalModuleGuid, "AC_LIB1.AC_Lib1_1.g_c_LibArrStruct[1,1].varflex", 226);
      nSum += TestValue(nProj, gdLocalModuleGuid, "g_c_Lib1", 1);
      
      if(nSum == 0)
        SystemInstances.Engine.MessageService.Information("Successfully passed all tests");
      else
        SystemInstances.Engine.MessageService.Error("Not all tests were passed (see additional messages)");
    }

    /// <summary>
    /// Evaluates expr in the scope gdScope and compares the literal's SignedLong with tobeVal; it
    /// returns 1 after posting an error naming expr, and 0 when the values match.
    /// </summary>
    public int TestValue(int nProj, Guid gdScope, string expr, long tobeVal)
    {
      // Each call creates a new evaluator and context, so no evaluation state is carried from one
      // expression to the next.
      IConstantEvaluator evaluator = new ConstantEvaluator(new EvaluationContext2(nProj, nProj, gdScope));
      ILiteralValue evaled = evaluator.Evaluate(expr);
      // A null result from Evaluate counts as a failure, the same as a wrong value, and the ||
      // short-circuit keeps SignedLong from being read on null.
      if (evaled == null || evaled.SignedLong != tobeVal)
      {
        string msg = string.Format("Expression {0} was evaluated wrong.", expr);
        SystemInstances.Engine.MessageService.Error(msg);
        return 1;
      }
      return 0;
    }
  }

  #endregion
}
