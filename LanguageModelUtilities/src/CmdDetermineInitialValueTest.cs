/*
 * Runs a scripted self-test of InitialValue.Determine against a project that is already open and
 * returns the outcome through the message service. ExecuteBatch first finds the PLC_PRG object by
 * walking the object tree by name: a root object named "Device", then "Plc Logic", then
 * "Application", then "PLC_PRG". From the Application and PLC_PRG GUIDs it builds an evaluation
 * context and hands it to a private Tester. Tester runs one access path per call, counts each call
 * and the failed ones, and collects a text line for every failure. Once every case has run, the
 * counts decide between an error report and a success message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.POUObject;

/// <summary>
/// Test for PELTELOR.ElreVia.LanguageModelUtilities.InitialValue.Determine()
/// </summary>
namespace PELTELOR.ElreVia.LanguageModelUtilities
{
  #region [Command] Execute Tests

  [TypeGuid("{F2AFD7A1-FAAA-4F09-995B-58BB547FC587}")]
  [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Command created via CmdMngr")]
  internal sealed class CmdDetermineInitialValueTest : IStandardCommand
  {
    // * ICommand impl

    public string[] BatchCommand
    {
      // The batch command splits into two words, "Test" and "DetermineInitialValue()", and
      // CreateBatchArguments supplies an empty argument list for it.
      get { return new []{ "Test", "DetermineInitialValue()" }; }
    }

    public string Name { get { return "Test DetermineInitialValue() (DEBUG)"; } }

    public void ExecuteBatch(string[] arguments)
    {
      // Every lookup and the evaluation context work on the primary project, so that project must
      // contain the Device/Plc Logic/Application/PLC_PRG hierarchy.
      int nProj = SystemInstances.Engine.Projects.PrimaryProject.Handle;
      // Guid.Empty as the parent tells FindObj to search among the project's root objects.
      Guid gdDevice = FindObj(nProj, Guid.Empty, "Device");
      Guid gdLogic = FindObj(nProj, gdDevice, "Plc Logic");
      Guid gdApp = FindObj(nProj, gdLogic, "Application");
      Guid gdPlcPrg = FindObj(nProj, gdApp, "PLC_PRG");

#pragma warning disable 0436
      var utils = new PreCompileUtilities();
#pragma warning restore 0436

      // The context is built from the application GUID and the PLC_PRG GUID and serves as the
      // scope for every access path below.
      var ctx = utils.CreateContext(gdApp, gdPlcPrg);
      var tester = new Tester(ctx);

      // Expects the TypeFoundNotDeclared result and no particular value, so no expression text is
      // compared for this path.
      tester.Do("structGibtsNicht", InitialValueResult.TypeFoundNotDeclared);
      // Each call that gives only a string expects result OK and an expression whose ToString()
      // equals that string; for example, "struct1.i1" passes only if the expression prints as "1".
      tester.Do("struct1.i1", "1");
      tester.Do("struct2.struct1.i1", "3");
      tester.Do("struct2.i2", "2");
      tester.Do("fbOne.i3", "7");
      tester.Do("fbOne.struct2.i2", "5");
      tester.Do("fbOne.struct2.struct1.i1", "6");
      tester.Do("fbOne.struct1.i1", "4");
      // Array elements in the same declaration can have different initial values: element 0
      // expects "11" here, while element 1 below expects "3".
      tester.Do("fbOne.as2[0].struct1.i1", "11");
      tester.Do("fbOne.as2[1].struct1.i1", "3");
      tester.Do("fbOne.as2[2].i2", "2");
      tester.Do("fbTwo.fbOne.struct2.i2", "8");
      tester.Do("fbTwo.fbOne.struct2.struct1.i1", "9");
      tester.Do("fbThree.fbOne.struct2.i2", "12");
      tester.Do("fbThree.fbOne.struct2.struct1.i1", "13");
      tester.Do("fbFour.i4", "14");
      tester.Do("fbFour.i5", "15");
      tester.Do("fbFive.i4", "177");
      tester.Do("fbFive.i5", "101");
      tester.Do("atest[99]", "7");
      tester.Do("atest[100]", "8");
      tester.Do("atest[101]", "6");
      // The four indices select one element of a multi-dimensional array, and negative indices are
      // used as they stand; the expected values run from 1 to 16 in index order, with the last
      // index changing fastest.
      tester.Do("aiMultiDim[0,2,0,-1]", "1");
      tester.Do("aiMultiDim[0,2,0, 0]", "2");
      tester.Do("aiMultiDim[0,2,1,-1]", "3");
      tester.Do("aiMultiDim[0,2,1, 0]", "4");
      tester.Do("aiMultiDim[0,3,0,-1]", "5");
      tester.Do("aiMultiDim[0,3,0, 0]", "6");
      tester.Do("aiMultiDim[0,3,1,-1]", "7");
      tester.Do("aiMultiDim[0,3,1, 0]", "8");
      tester.Do("aiMultiDim[1,2,0,-1]", "9");
      tester.Do("aiMultiDim[1,2,0, 0]", "10");
      tester.Do("aiMultiDim[1,2,1,-1]", "11");
      tester.Do("aiMultiDim[1,2,1, 0]", "12");
      tester.Do("aiMultiDim[1,3,0,-1]", "13");
      tester.Do("aiMultiDim[1,3,0, 0]", "14");
      tester.Do("aiMultiDim[1,3,1,-1]", "15");
      tester.Do("aiMultiDim[1,3,1, 0]", "16");
      // Two separate index brackets, unlike the single comma-separated list above; the expected
      // values run 1 to 6 with the second index changing fastest.
      tester.Do("aiRec[-7][3]", "1");
      tester.Do("aiRec[-7][4]", "2");
      tester.Do("aiRec[-7][5]", "3");
      tester.Do("aiRec[-6][3]", "4");
      tester.Do("aiRec[-6][4]", "5");
      tester.Do("aiRec[-6][5]", "6");
      
      // * Did we meet our test goals?
      if (tester.NumFailed != 0)
      {
        // ErrorText already ends every failure line with a newline, so the message lists one
        // failure per line after the summary.
        var stMessage = string.Format("{0} of {1} Test(s) failed:\n{2}",
                                      tester.NumFailed, tester.NumTests, tester.ErrorText);
        SystemInstances.Engine.MessageService.Error(stMessage);
      }
      else
      {
        SystemInstances.Engine.MessageService.Information(
          string.Format("Performed {0} Test(s) successfully", tester.NumTests));
      }
    }

    /// <summary>
    /// Returns the GUID of the first child of gdParent whose name matches stName according to
    /// Helpers.StrEqCI, or Guid.Empty when no child matches, because FirstOrDefault yields the
    /// default Guid.
    /// </summary>
    private static Guid FindObj(int nProj, Guid gdParent, string stName)
    {
      var objMgr = SystemInstances.ObjectMgr;
      IEnumerable<Guid> children = null;
      if (gdParent == Guid.Empty)  // @ project
      {
        // A root object is one whose ParentObjectGuid is Guid.Empty, so every object in the
        // project is fetched and then filtered.
        children = objMgr.GetAllObjects(nProj).Where(gd => IsRoot(nProj, gd));
      }
      else
      {
        var gdObj = objMgr.GetMetaObjectStub(nProj, gdParent);
        children = gdObj.SubObjectGuids;
      }
      return children.FirstOrDefault(gd => HasName(nProj, gd, stName));
    }

    private static bool HasName(int nProj, Guid gdObj, string stName)
    {
      var objMgr = SystemInstances.ObjectMgr;
      var obj = objMgr.GetMetaObjectStub(nProj, gdObj);
      return Helpers.StrEqCI(obj.Name, stName);
    }

    private static bool IsRoot(int nProj, Guid gdObj)
    {
      var objMgr = SystemInstances.ObjectMgr;
      var obj = objMgr.GetMetaObjectStub(nProj, gdObj);
      return obj.ParentObjectGuid == Guid.Empty;
    }

    // * ICommand impl

    public string Description { get { return Name; } }
    public string ToolTipText { get { return Description; } }
    public string[] CreateBatchArguments()
    {
      return new string[0];
    }

    // * ICommandBase impl

    public Guid Category { get { return new Guid("{E43E3D71-7A87-4797-B4BA-6DD34B4754EE}"); } }
    public Icon SmallIcon { get { return null; } }
    public Icon LargeIcon { get { return null; } }
    public bool Enabled { get { return true; } }
    /// <summary>
    /// Returns false when asked about a context menu and true everywhere else.
    /// </summary>
    public bool IsVisible(bool bContextMenu) { return !bContextMenu; }
    public void AddedToUI() { }
    public void RemovedFromUI() { }

    #region [Command] Tester

    /// <summary>
    /// Runs the access-path cases against one fixed evaluation context and gathers the counts and
    /// failure text that ExecuteBatch reports.
    /// </summary>
    private class Tester
    {
      // * Attribute

      private IEvaluationContext m_context;
      private int m_iNumTests;
      private int m_iNumFailed;
      private StringBuilder m_sbError;

      // * Construction

      public Tester(IEvaluationContext context)
      {
        m_context = context;
        m_iNumTests = 0;
        m_iNumFailed = 0;
        m_sbError = new StringBuilder();
      }

      // * Public methods

      public int NumTests
      {
        get { return m_iNumTests; }
      }

      public int NumFailed
      {
        get { return m_iNumFailed; }
      }

      public string ErrorText
      {
        get { return m_sbError.ToString(); }
      }

      /// <summary>
      /// The three checks are tried in order and at most one failure line is written for each call;
      /// the value comparison is reached only when the result is OK and exp is not null.
      /// </summary>
      public void Do(string stAccessPath,
                     InitialValueResult resultExpected,
                     string stExpected)
      {
        bool fIsFailed = false;
        IExpression exp;
        IEvaluationContext2 outCtx;
        var result =
          InitialValue.Determine(m_context, stAccessPath, out exp, out outCtx);
        // A wrong result code ends the checks for this path, so a result other than OK never has
        // its expression inspected.
        if (result != resultExpected)
        {
          m_sbError.AppendFormat("Access path '{0}': wrong result '{1}', expected '{2}'\n",
                                 stAccessPath, result, resultExpected);
          fIsFailed = true;
        }
        else if (result == InitialValueResult.OK
                 && exp == null)
        {
          m_sbError.AppendFormat("Access path '{0}': result == OK but exp == null, expected '{1}'\n",
                                 stAccessPath, stExpected);
          fIsFailed = true;
        }
        else if (result == InitialValueResult.OK
                 && stExpected != exp.ToString())
        {
          m_sbError.AppendFormat("Access path '{0}': unexpected initial '{1}', expected '{2}'\n",
                                 stAccessPath, exp, stExpected);
          fIsFailed = true;
        }

        // NumTests increases on every call, and NumFailed only on failing calls, so NumFailed
        // never exceeds NumTests.
        if (fIsFailed) m_iNumFailed++;
        m_iNumTests++;
      }

      public void Do(string stAccessPath, string stExpected)
      {
        Do(stAccessPath, InitialValueResult.OK, stExpected);
      }

      public void Do(string stAccessPath, InitialValueResult result)
      {
        // Passes null as the expected text; this is harmless because the text is only compared
        // when the result is OK.
        Do(stAccessPath, result, null);
      }
    }

    #endregion
  }

  #endregion
}
