using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApplicationComposerDeviceDiagnosis
{
    public class Checker
    {
        /// <summary>
        /// Enables the device diagnosis
        /// </summary>
        /// <param name="devObj">the device</param>
        public static void EnableDeviceDiagnosis(IDeviceObject devObj)
        {
            // The resolve wrapper is opened before the modify wrapper, so the modification is
            // finished before r.Obj is read.
            using (ResolveObjectWrapper<IDeviceObject> r = new ResolveObjectWrapper<IDeviceObject>(devObj))
            {
                using (ModifyObjectWrapper<IDeviceObject> w = new ModifyObjectWrapper<IDeviceObject>(devObj))
                {
                    // GetDriverInfo8 returns null for devices without that driver info, so d8
                    // would then throw on the next line.
                    IDriverInfo8 d8 = GetDriverInfo8(w.Obj);
                    d8.EnableDiagnosis = true;
                }
                // Assigning to the parameter has no effect for the caller.
                devObj = r.Obj;
            }
        }

        /// <summary>
        /// Gets the drivers from the device object
        /// </summary>
        /// <param name="devObj">the device</param>
        /// <returns>a driver info (8) or null</returns>
        public static IDriverInfo8 GetDriverInfo8(IDeviceObject devObj)
        {
            IDeviceObject2 d2 = devObj as IDeviceObject2;
            if (d2 == null)
                return null;
            IDriverInfo8 d8 = d2.DriverInfo as IDriverInfo8;
            if (d8 == null)
                return null;
            return d8;
        }

        /// <summary>
        /// Checks if a plc obj is prepared to make diagnosis (e.g. library inclusion, toplevel)
        /// </summary>
        /// <param name="args">the args</param>
        /// <param name="mio">the module instance</param>
        /// <param name="gdApp">the application to build from</param>
        /// <param name="plcs">a dictionary which should contain only one toplevel per plc</param>
        /// <returns>true, if everything seems ok</returns>
        public bool CheckAndPrepareToplevel(IGeneratorArgs args, IModuleInstanceObject mio, Guid gdApp, IDictionary<Guid, bool> plcs)
        {
            bool bRet = true;

            // plc
            if (gdApp == Guid.Empty)
            {
                args.Logger.Log(ELogSeverity.ERROR, new LoggerMIPos(mio.InstanceGuid, GH.GUID_TOPLEVELEDITOR), Strings.Gen_Check_NoPLCApp);
                bRet = false;
            }

            // This still runs when gdApp is empty; the missing toplevel check below then ends the
            // method.
            var app = GH.Resolve<IApplicationObject>(args.ProjectHandle, gdApp);
            var toplevel = GH.FindToplevelDeviceOfObject(app) as IDeviceObject2;
            if (toplevel == null)
            {
                args.Logger.Log(ELogSeverity.ERROR, new LoggerMIPos(mio.InstanceGuid, GH.GUID_TOPLEVELEDITOR), Strings.Gen_Check_NoPLCforApp);
                bRet = false;
                return bRet;
            }

            // The dictionary is shared across calls; the first application seen for a PLC claims
            // it and any later one on the same PLC is rejected.
            if (plcs.ContainsKey(toplevel.MetaObject.ObjectGuid))
            {
                args.Logger.Log(ELogSeverity.ERROR, new LoggerMIPos(mio.InstanceGuid, GH.GUID_TOPLEVELEDITOR), Strings.Gen_Check_OnlyOneToplevelPerPLC);
                bRet = false;
            }
            else
            {
                plcs[toplevel.MetaObject.ObjectGuid] = true;
            }

            // library
            IDriverInfo8 driverInfo5 = GetDriverInfo8(toplevel);

            string library = null;
            // The target is looked up by the non-simulation device identification, so the library
            // setting comes from the real device.
            PELTELOR.ElreVia.Core.TargetSettings.ITargetSettings target = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById((toplevel as IDeviceObject5).DeviceIdentificationNoSimulation);
            if (target != null)
            {
                library = target.GetStringValue(@"library-management\placeholder-libraries\CAA Device Diagnosis", string.Empty);
            }

            // Diagnosis needs both the driver info and a configured diagnosis placeholder library;
            // either one missing fails the check.
            if (driverInfo5 == null || string.IsNullOrEmpty(library))
            {
                args.Logger.Log(ELogSeverity.ERROR, new LoggerMIPos(mio.InstanceGuid, GH.GUID_TOPLEVELEDITOR), Strings.Gen_Check_PLCHasNoDiag);
                bRet = false;
            }

            // device diagnosis enabled
            if (driverInfo5 != null && !driverInfo5.EnableDiagnosis)
            {
                EnableDeviceDiagnosis(toplevel);

                args.Logger.Log(ELogSeverity.INFO, new LoggerMIPos(mio.InstanceGuid, GH.GUID_TOPLEVELEDITOR), Strings.Gen_Check_PleaseRestart);
				SystemInstances.MessageService.Prompt(Strings.Gen_Check_PleaseRestart, PromptChoice.OK, PromptResult.OK, "{53835767-C3EB-4958-9842-5B8FE3C3311F}");
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Checks the three templates and the ddg
        /// </summary>
        /// <param name="args">the args with settings</param>
        /// <param name="ddgArgs">the ddg args to find visu templates</param>
        /// <returns>true, if everything seems to be fine</returns>
        public bool CheckVisuTemplates(IGeneratorArgs args, DDGArgs ddgArgs)
        {
            IGenSettings settings = (IGenSettings)args.Settings;
            int nProj = args.ProjectHandle;
            bool bRet = true;
            // check visu templates
            string sMissingTemplates = string.Empty;

            // Each call adds nothing on success or a message ending in a space, so an empty total
            // means every template passed.
            sMissingTemplates += CheckVisuTemplate(ddgArgs, nProj, settings.BusTemp);
            sMissingTemplates += CheckVisuTemplate(ddgArgs, nProj, settings.ParentDeviceTemp);
            sMissingTemplates += CheckVisuTemplate(ddgArgs, nProj, settings.ChildDeviceTemp);
            sMissingTemplates += CheckVisuTemplate(ddgArgs, nProj, settings.PLCTemp);
            // The details template is not checked here.
            sMissingTemplates += CheckVisuTemplate(ddgArgs, nProj, settings.StackTemp);

            if (sMissingTemplates != string.Empty)
            {
                // The trailing space from the last template message is trimmed before formatting.
                args.Logger.Log(ELogSeverity.ERROR, new LoggerEmptyPos(), string.Format(Strings.Gen_Check_TemplatesMissing_1, sMissingTemplates.TrimEnd(new char[] { ' ' })));
                bRet = false;
            }
                

            // check visu ddg visu
            IVisualObject visu = VH.FindVisu(ddgArgs, nProj, Guid.Empty, settings.DDGVisuTemp);
            if (visu == null)
            {
                args.Logger.Log(ELogSeverity.ERROR, new LoggerEmptyPos(), string.Format(Strings.Gen_Check_TemplatesMissing_1, settings.DDGVisuTemp));
                bRet = false;
            }
            else
            {
                string sMissingVisuElems = string.Empty;
                sMissingVisuElems = CheckDDGVisu(visu);
                if (sMissingVisuElems != string.Empty)
                {
                    args.Logger.Log(ELogSeverity.ERROR, new LoggerEmptyPos(), string.Format(Strings.Gen_Check_ElementsMissing_1, sMissingVisuElems));
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Checks the ddgvisu
        /// </summary>
        /// <param name="visu">the visu</param>
        /// <returns>an empty string or an error string of missing elements</returns>
        public static string CheckDDGVisu(IVisualObject visu)
        {
            // Starts with both required element names and removes each one found; whatever text is
            // left names the missing elements.
            string elems = VH.ELEM_VISULINE + " " + VH.ELEM_VISUBOX;
            foreach (IVisualElem vElem in visu.VisualElemList)
            {
                if (GH.StrEqIC(vElem.InstanceName, VH.ELEM_VISULINE))
                    elems = elems.Replace(VH.ELEM_VISULINE + " ", "");
                if (GH.StrEqIC(vElem.InstanceName, VH.ELEM_VISUBOX))
                    elems = elems.Replace(VH.ELEM_VISUBOX, "");
                if (elems == string.Empty)
                    break;
            }

            return elems;
        }

        /// <summary>
        /// Returns an empty string on success, otherwise a message ending in a space so several
        /// results can be joined.
        /// </summary>
        private static string CheckVisuTemplate(DDGArgs ddgArgs, int nProj, string stTemplate)
        {
            IVisualObject visu = VH.FindVisu(ddgArgs, nProj, Guid.Empty, stTemplate);
            if (visu == null)
            {
                return "(missing: " + stTemplate + ") ";
            }

            return CheckVisuTempObject(stTemplate, visu);
        }

        /// <summary>
        /// Checks if a visu template contains certain visu interface variables like ddi
        /// </summary>
        /// <param name="stTemplate">the name of the template</param>
        /// <param name="visu">the visualization</param>
        /// <returns>an empty string or an error string with missing interface variables</returns>
        public static string CheckVisuTempObject(string stTemplate, IVisualObject visu)
        {
            // The interface variable name is compared without regard to case.
            IVisualInterfaceVariable2 ddi = Fun.Find<IVisualInterfaceVariable2>(new Fun1<IVisualInterfaceVariable2, bool>((v) => { return GH.StrEqIC(VH.VISUINTERFACE_DDI, v.Name); }), VH.VisuInterfaceVars(visu));
            if (ddi == null)
                return "(interface variable ddi missing: " + stTemplate + ") ";
            return string.Empty;
        }
    }
}
