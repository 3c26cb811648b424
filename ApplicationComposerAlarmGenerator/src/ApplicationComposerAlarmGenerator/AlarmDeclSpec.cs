/*
 * Describes the layout of an Alarm declaration and checks its contents when it is analysed. The
 * constructor builds a fixed tree of section specs: an outer Alarm section holding one SetAlarm
 * section, which holds typed definitions and six alarm-type subsections. Each section spec is
 * given one of the private Check callbacks, so the tree itself decides which check runs for which
 * section. Every check reads values from secFull.Entries through DH, adds errors or warnings to
 * args.Messages with a source position, and returns false on an error. Checks combine their
 * results with &=, so every test still runs and all problems are reported at once.
 */
using System;
using System.Collections.Generic;
using System.CodeDom;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.TextList;
using PELTELOR.ElreVia.ApplicationComposerAlarmGenerator;
using PELTELOR.ElreVia.ApplicationComposerHelper;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>
    /// Supplies the section layout through SecSpecs and the extension creators through
    /// DeclCreators; the top-level Check adds no rules of its own.
    /// </summary>
    public class AlarmDeclSpec : IDeclSpec
    {
        /// <summary>
        /// Built once in the constructor and handed out as the same list by SecSpecs, so callers
        /// share this instance.
        /// </summary>
        private IList<ISecSpec> m_Secs;

        /// <summary>
        /// The callback passed last to each CreateSecSpec call belongs to that section; changing
        /// the nesting also changes which check sees which Entries.
        /// </summary>
        public AlarmDeclSpec()
        {
            // Params
            m_Secs = new List<ISecSpec>();

            //                                  Pflicht   Mehrf.          unique   
            m_Secs.Add(
                ACH.SF.CreateSecSpec(
                "Alarm", false, Fun.Tuple("UPDATE"), false,
                Fun.Tuple<ISecSpec>(
                ACH.SF.CreateSecSpec("SetAlarm", false, Fun.Tuple("UPDATE"), true,
                    Fun.Tuple<IEntrySpec>(
                    ACH.SF.CreateDefSpec("Class",           true,  new List<string> { }, ACH.TF.GetDefTypeId()),
                    ACH.SF.CreateDefSpec("Message",         true,  new List<string> { }, ACH.TF.GetDefTypeTextListEntry()),
                    ACH.SF.CreateDefSpecFBVar("LatchVar1",  false, new List<string> { }),
                    ACH.SF.CreateDefSpecFBVar("LatchVar2",  false, new List<string> { }),
                    ACH.SF.CreateDefSpecFBVar("Deactivation",  false, new List<string> { }),
                    ACH.SF.CreateDefSpec("PendingTime",     false, new List<string> { }, ACH.TF.GetDefTypeTimeLiteral()),
                    ACH.SF.CreateDefSpec("HigherPrioAlarm", false, new List<string> { }, ACH.TF.GetDefTypeId()),
                    ACH.SF.CreateDefSpec("ModuleCalls",     false, new List<string> { }, DTCallFlags.Instance),
                    ACH.SF.CreateSecSpec("UpperLimit",       false, Fun.Tuple("UPDATE"), false,
                        Fun.Tuple<IDefSpec>(
                        ACH.SF.CreateDefSpec("Expression",   true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("IncludeBorder", true, new List<string> { }, ACH.TF.GetDefTypeBoolFlag()),
                        ACH.SF.CreateDefSpec("UpperExpression", true, new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("Hysteresis",   false, new List<string> { }, ACH.TF.GetDefTypeLiteral())),
                        CheckUpperLimit),
                    ACH.SF.CreateSecSpec("LowerLimit",      false, Fun.Tuple("UPDATE"), false,
                        Fun.Tuple<IDefSpec>(
                        ACH.SF.CreateDefSpec("Expression",   true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("IncludeBorder", true, new List<string> { }, ACH.TF.GetDefTypeBoolFlag()),
                        ACH.SF.CreateDefSpec("LowerExpression", true, new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("Hysteresis",   false, new List<string> { }, ACH.TF.GetDefTypeLiteral())),
                        CheckLowerLimit),
                    ACH.SF.CreateSecSpec("InsideRange",     false, Fun.Tuple("UPDATE"), false,
                        Fun.Tuple<IDefSpec>(
                        ACH.SF.CreateDefSpec("Expression",   true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("AreaLow",      true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("LowIncludeBorder", true, new List<string> { }, ACH.TF.GetDefTypeBoolFlag()),
                        ACH.SF.CreateDefSpec("HighIncludeBorder", true, new List<string> { }, ACH.TF.GetDefTypeBoolFlag()),
                        ACH.SF.CreateDefSpec("AreaHigh",     true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("Hysteresis",   false, new List<string> { }, ACH.TF.GetDefTypeLiteral())),
                        CheckInsideRange),
                    ACH.SF.CreateSecSpec("OutsideRange",    false, Fun.Tuple("UPDATE"), false,
                        Fun.Tuple<IDefSpec>(
                        ACH.SF.CreateDefSpec("Expression",   true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("AreaLow",      true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("LowIncludeBorder", true, new List<string> { }, ACH.TF.GetDefTypeBoolFlag()),
                        ACH.SF.CreateDefSpec("HighIncludeBorder", true, new List<string> { }, ACH.TF.GetDefTypeBoolFlag()),
                        ACH.SF.CreateDefSpec("AreaHigh",     true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("Hysteresis",   false, new List<string> { }, ACH.TF.GetDefTypeLiteral())),
                        CheckOutsideRange),
                    ACH.SF.CreateSecSpec("Digital",         false, Fun.Tuple("UPDATE"), false,
                        Fun.Tuple<IDefSpec>(
                        ACH.SF.CreateDefSpec("Expression",      true, new List<string> { }, ACH.TF.GetDefTypeStringLiteral()),
                        ACH.SF.CreateDefSpec("Equal",           true, new List<string> { }, ACH.TF.GetDefTypeBoolFlag()),
                        ACH.SF.CreateDefSpec("EqualsExpression",true, new List<string> { }, ACH.TF.GetDefTypeStringLiteral())),
                        CheckDigital),
                    ACH.SF.CreateSecSpec("Change",           false, Fun.Tuple("UPDATE"), false,
                        Fun.Tuple<IDefSpec>(
                        ACH.SF.CreateDefSpec("Expression",   true,  new List<string> { }, ACH.TF.GetDefTypeStringLiteral())),
                        CheckChange)
                    ),
                    CheckSetAlarm)),
                CheckAlarm)                                    
                );                                            


        }

        /// <summary>
        /// The outer Alarm section has no rules of its own; its content is checked by the nested
        /// SetAlarm callback.
        /// </summary>
        private bool CheckAlarm(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            return true;
        }

        /// <summary>
        /// Runs every SetAlarm check in turn: alarm class, storage count, message text, alarm type,
        /// instance variables and module calls. Only the text-entry lookup and the module-call
        /// checks produce warnings; all other problems are errors that make the result false.
        /// </summary>
        private bool CheckSetAlarm(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            var ok = true;

            // Becomes true only when a matching alarm class template is found.
            bool f = false;
            // Class-Test: Existiert Alarm-Klasse?
            string clName = DH.GetDefValue<string>("Class", secFull.Entries);
            // Only objects whose name matches the Class value are searched. A match must be
            // top-level, meaning it has no parent object, and its type must implement
            // IAlarmClassTemplateObject; nested objects with the same name do not count.
            foreach (var g in GH.OM.GetAllObjects(mdclFull.DeclSyn.Pos.ProjectHandle, new[] { clName }))
            {
                var o = GH.OM.GetMetaObjectStub(mdclFull.DeclSyn.Pos.ProjectHandle, g);
                if (o.ParentObjectGuid == Guid.Empty && typeof(PELTELOR.ElreVia.AlarmConfigurationObjects.IAlarmClassTemplateObject).IsAssignableFrom(o.ObjectType))
                {
                    f = true;
                    break;
                }
            }
            if (!f)
            {
                args.Messages.Add(new CMsg(ELogSeverity.Error, string.Format(Strings.Err_MissingAlarmClassTemp_1, clName), secFull.SecSyn.Pos));
                ok = false;
            }

            ok &= f;

            // Storages?
            int n = 0;
            // Unlike the class search, this scans every object in the project. Zero or one
            // top-level database-file storage template passes; two or more is an error.
            foreach (var g in GH.OM.GetAllObjects(mdclFull.DeclSyn.Pos.ProjectHandle))
            {
                var o = GH.OM.GetMetaObjectStub(mdclFull.DeclSyn.Pos.ProjectHandle, g);
                if (o.ParentObjectGuid == Guid.Empty && typeof(PELTELOR.ElreVia.AlarmConfigurationObjects.IDatabaseFileAlarmStorageTemplateObject).IsAssignableFrom(o.ObjectType))
                {
                    n++;
                }
            }
            if (n > 1)
            {
                args.Messages.Add(new CMsg(ELogSeverity.Error, Strings.Err_WrongStorageTemp, secFull.SecSyn.Pos));
                ok = false;
            }


            // Textlisteneintrag prüfen?
            var textRef = DH.GetDefValue<ITextRef>("Message", secFull.Entries);
            // A null textRef means the Message value could not be read as a text-list reference,
            // which is an error. A readable reference whose row is missing in the list is only a
            // warning.
            if (textRef != null)
            {
                ITextListObject tab;
                var id = GH.GetTextListRow(mdclFull.DeclSyn.Pos.ProjectHandle, textRef, out tab);
                if (id == null)
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Warning, string.Format(Strings.Wrn_TextEntryNotFound_1, textRef.TextlistName +"."+textRef.Id), secFull.SecSyn.Pos));
                }
            }
            else
            {
                args.Messages.Add(new CMsg(ELogSeverity.Error, Strings.Err_NotTextListEntryParsable, secFull.SecSyn.Pos));
                ok = false;
            }

            // Alarmaktion an?
            var cnt = 0;
            // Each of the six subsections present adds one to cnt, and exactly one is allowed. For
            // example, if UpperLimit and Digital are both present, cnt is 2 and an error is
            // reported.
            ISec upper = DH.GetSec("UpperLimit", secFull.Entries);
            cnt += upper != null ? 1 : 0;
            ISec lower = DH.GetSec("LowerLimit", secFull.Entries);
            cnt += lower != null ? 1 : 0;
            ISec inside = DH.GetSec("InsideRange", secFull.Entries);
            cnt += inside != null ? 1 : 0;
            ISec outside = DH.GetSec("OutsideRange", secFull.Entries);
            cnt += outside != null ? 1 : 0;
            ISec digital = DH.GetSec("Digital", secFull.Entries);
            cnt += digital != null ? 1 : 0;
            ISec change = DH.GetSec("Change", secFull.Entries);
            cnt += change != null ? 1 : 0;


            if (cnt == 0)
            {
                args.Messages.Add(new CMsg(ELogSeverity.Error, Strings.Err_AtLeastOneAlarmTypeSection, secFull.SecSyn.Pos));
                ok = false;
            }
            else if (cnt > 1)
            {
                // The ?? chain takes the first present section in the order Upper, Lower, Inside,
                // Outside, Digital, Change. In the example above, the error is placed at
                // UpperLimit.
                ISec s = upper ?? lower ?? inside ?? outside ?? digital ?? change;
                args.Messages.Add(new CMsg(ELogSeverity.Error, Strings.Err_OnlyOneAlarmTypeSection, s.SecSyn.Pos));
                ok = false;
            }

            // Instanzvars
            ok &= CheckInstanceAccess(args, "LatchVar1", null, secFull, mdclFull);
            ok &= CheckInstanceAccess(args, "LatchVar2", null, secFull, mdclFull);
            ok &= CheckInstanceAccess(args, "Deactivation", TypeClass.Bool, secFull, mdclFull);

            // Module-Aufrufe für Alarmierung registriert?
            var flags = DH.GetDef("ModuleCalls", secFull.Entries);
            // If ModuleCalls is absent, the value is Never and both module-call checks below are
            // skipped.
            var calls = flags != null ? (EModuleAlarmCallFlags)flags.Value : EModuleAlarmCallFlags.Never;

            if (calls != EModuleAlarmCallFlags.Never)
            {
                // Requesting calls to parents on a module that has a std.Toplevel section gives
                // only a warning.
                if ((calls & EModuleAlarmCallFlags.Parents) != 0 && DH.GetSec("std.Toplevel", mdclFull) != null)
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Warning, string.Format(Strings.Wrn_ModuleCallsParentButToplevel_1, mdclFull.DeclSyn.ModuleName.Name), secFull.SecSyn.Pos));
                }

                // The interface is looked up by the name in STR_ITFMODULEALARMING, in the project
                // and object of this section. If the implementing module does not implement it,
                // that is also only a warning.
                var itf = args.CompileInfo.FindDeclaration(secFull.SecSyn.Pos.ProjectHandle, secFull.SecSyn.Pos.ObjectGuid, STR_ITFMODULEALARMING);
                if (!args.CompileInfo.ImplementsInterface(mdclFull.ImplementedBy, itf))
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Warning, string.Format(Strings.Wrn_NotImplementsModAlarmItf_2, secFull.SecSyn.Target, STR_ITFMODULEALARMING), secFull.SecSyn.Pos));
                }
            }

            return ok;
        }

        /// <summary>
        /// Upper and lower limits differ only in which definition holds the bound, so both use
        /// CheckLimit.
        /// </summary>
        private bool CheckUpperLimit(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            return CheckLimit(args, "UpperExpression", mdclFull, secFull);
        }

        private bool CheckLowerLimit(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            return CheckLimit(args, "LowerExpression", mdclFull, secFull);
        }

        /// <summary>
        /// Checks the monitored expression, the bound named by stLimitExpr and the optional
        /// hysteresis. All three run even when an earlier one fails.
        /// </summary>
        private bool CheckLimit(IAnalyzerArgs args, string stLimitExpr, IMDecl mdclFull, ISec secFull)
        {
            var ok = true;
            ok &= CheckExpression(args, "Expression", secFull, mdclFull);
            ok &= CheckExpression(args, stLimitExpr, secFull, mdclFull);
            ok &= CheckHysteresis(args, mdclFull, secFull);

            return ok;
        }

        /// <summary>
        /// Hysteresis is optional. When it has a value, that value is evaluated as a constant in
        /// the implementing module and must come out as long or double. Any other result is an
        /// error at the Hysteresis definition.
        /// </summary>
        private static bool CheckHysteresis(IAnalyzerArgs args, IMDecl mdclFull, ISec secFull)
        {
            var ok = true;

            var def = DH.GetDef("Hysteresis", secFull.Entries);
            var stHysterese = DH.GetDefValue<string>(def);

            if (stHysterese != null)
            {
                var hyst = ACH.CI.FromConstantExpression(mdclFull.ImplementedBy, stHysterese);
                if (!(hyst is long) && !(hyst is double))
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Error, Strings.Err_HystOnlyIntsAllowed, def.DefSyn.Pos));
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>
        /// Inside and outside ranges share one check. The border flags are typed in the spec but
        /// not tested here.
        /// </summary>
        private bool CheckInsideRange(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            return CheckRange(args, mdclFull, secFull);
        }

        private bool CheckOutsideRange(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            return CheckRange(args, mdclFull, secFull);
        }

        /// <summary>
        /// Checks the monitored expression, both area bounds and the hysteresis, and reports each
        /// failure separately.
        /// </summary>
        private bool CheckRange(IAnalyzerArgs args, IMDecl mdclFull, ISec secFull)
        {
            var ok = true;

            ok &= CheckExpression(args, "Expression", secFull, mdclFull);
            ok &= CheckExpression(args, "AreaLow", secFull, mdclFull);
            ok &= CheckExpression(args, "AreaHigh", secFull, mdclFull);
            ok &= CheckHysteresis(args, mdclFull, secFull);

            return ok;
        }

        /// <summary>
        /// Only the two expressions are checked; the Equal flag is left to its type in the spec.
        /// </summary>
        private bool CheckDigital(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            var ok = true;

            ok &= CheckExpression(args, "Expression", secFull, mdclFull);
            ok &= CheckExpression(args, "EqualsExpression", secFull, mdclFull);

            return ok;
        }

        private bool CheckChange(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            return CheckExpression(args, "Expression", secFull, mdclFull);
        }

        private bool CheckEvent(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull)
        {
            return true;
        }

        /// <summary>
        /// Fails when the definition has no string value or when PrepareAlarmExpression rejects it.
        /// The prepared text in stExpr is not used; only success counts. The project passed in is
        /// GH.PrimaryProject, not the declaration's own project handle.
        /// </summary>
        private bool CheckExpression(IAnalyzerArgs args, string stDef, ISec secFull, IMDecl mdcl)
        {
			var stExpr = "";
			var sterror = "";

            var def = DH.GetDef(stDef, secFull.Entries);
            var st = DH.GetDefValue<string>(def);
            // With a null value, PrepareAlarmExpression is never called, so sterror keeps its
            // initial value in the message.
            if (st == null || !EH.PrepareAlarmExpression(GH.PrimaryProject, st, mdcl, out stExpr, out sterror))
            {
                args.Messages.Add(new CMsg(ELogSeverity.Error, string.Format(Strings.Err_ProblemsPreparingExpression_1, sterror), def.DefSyn.Pos));
                return false;
            }

            return true;
        }

        /// <summary>
        /// An absent definition passes, because these variables are optional in the spec. A present
        /// one must resolve to a variable of the implementing module.
        /// </summary>
        private bool CheckInstanceAccess(IAnalyzerArgs args, string stDef, TypeClass? type, ISec secFull, IMDecl mdcl)
        {
            var def = DH.GetDef(stDef, secFull.Entries);
            if (def != null)
            {
                var acc = DH.GetDefValue<IInstanceAccess>(def);
                var vr = ACH.CH.FindVar(mdcl.ImplementedBy, acc);
                if (vr == null)
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Error, string.Format(Strings.Err_CanNotFindInstanceAccesVar_2, acc.ToString(), mdcl.ImplementedBy.Name), def.DefSyn.Pos));
                    return false;
                }
                // The type test runs only when the caller asks for a class, as it does for
                // Deactivation.
                if (type != null && vr.Type.LMMType.Class != type.Value)
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Error, string.Format(Strings.Err_InstVarNotOfNeededType_3, acc.ToString(), type.ToString(), stDef), def.DefSyn.Pos));
                    return false;
                }
            }

            return true;
        }

        #region IDeclSpec Members

        public IList<ISecSpec> SecSpecs
        {
            get { return m_Secs; }
        }
        /// <summary>
        /// Always returns true; all validation happens in the section callbacks registered in the
        /// constructor.
        /// </summary>
        public bool Check(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull)
        {
            return true;
        }
        /// <summary>
        /// Each read builds a new list holding a new AlarmExtensionDeclCreator.
        /// </summary>
        public IList<IExtensionDeclCreator> DeclCreators { get { return new List<IExtensionDeclCreator>(new[] { new AlarmExtensionDeclCreator() }); } }

        #endregion

        /// <summary>
        /// Fully qualified name of the interface a module must implement for module-call alarming.
        /// It is used both for the lookup and in the warning text.
        /// </summary>
        public static readonly string STR_ITFMODULEALARMING = "AC_Alarming.IModuleAlarming";

    }

}
