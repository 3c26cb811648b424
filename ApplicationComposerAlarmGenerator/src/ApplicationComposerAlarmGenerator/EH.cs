using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>The alarm generator's helpers over alarm expressions: checked and written relative to the project.</summary>
    public static class EH
    {
        /// <summary>Checks the alarm expression against the module's function block (variables, constants, allowed constructs).</summary>
        public static bool PrepareAlarmExpression(int nProj, string stExpr, IMDecl mdcl, out string stPrepared, out string stError)
        {
            return Prepare(nProj, stExpr, null, mdcl, out stPrepared, out stError);
        }

        /// <summary>The alarm expression of the module instance with each variable written with the instance's path.</summary>
        public static bool PrepareAlarmInstanceExpression(int nProj, string stExpr, IModuleInstance mi, out string stChanged, out string stError)
        {
            IMDecl mdcl = ACH.MH.GetModuleRepository().GetMDecl(nProj, mi.ModuleName);
            if (mdcl == null)
            {
                stChanged = stExpr;
                stError = mi.ModuleName;
                return false;
            }
            return Prepare(nProj, stExpr, mi, mdcl, out stChanged, out stError);
        }

        private static bool Prepare(int nProj, string stExpr, IModuleInstance mi, IMDecl mdcl, out string stPrepared, out string stError)
        {
            stPrepared = stExpr;
            IExpression exp = ExpressionParser.Parse(stExpr);
            if (exp == null)
            {
                stError = Strings.Err_NotAllowedExpression;
                return false;
            }
            AlarmExpressionPreparer preparer = new AlarmExpressionPreparer(nProj, mi, mdcl, stExpr);
            exp.AcceptVisitor(preparer);
            stPrepared = preparer.PreparedExpression;
            stError = preparer.ErrorText;
            return preparer.IsPreparationOK;
        }

        /// <summary>The variable of the module instance's function block written with the instance's path (null stays null).</summary>
        public static string AddInstancePath(string stVar, IModuleInstance mi)
        {
            if (string.IsNullOrEmpty(stVar))
                return stVar;
            return ACH.Helpers.GeneratorHelpers.GetInstFBPath(ACH.Helpers.ModuleHelpers.GetModuleRepository(), mi, true) + "." + stVar;
        }
    }
}
