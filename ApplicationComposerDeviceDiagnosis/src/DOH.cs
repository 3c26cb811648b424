/*
 * Finds, for a device object, the name of the variable holding its diagnosis function block, and
 * rates that block by the diagnosis interfaces it implements. GetAllIoProvidersOfDevice walks the
 * device and its connectors as IO providers. TryToGetDiagInstance goes through every FB instance
 * in those providers' required libraries and works out an instance name and an FB type name for
 * each. It then looks the instance up among the GVL signatures of all pre-compile contexts and
 * calls CheckInterfaces. CheckInterfaces depends on the IDevice, IBus and IStack declarations that
 * DDGArgs finds in the application.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace ApplicationComposerDeviceDiagnosis
{
    public static class DOH
    {
        public const string DEVICE_FBDIAG = "CAADiagDeviceDefault";

        /// <summary>
        /// Lazy sequence. At index -1 it yields the device itself cast to IIoProvider, then one
        /// entry for each connector that is an IConnector2, cast to IIoProvider. Entries can be
        /// null, so callers must check them. For example, three connectors where the second is not
        /// an IConnector2 yield the device, connector 0 and connector 2. The do-while loop still
        /// yields the device when there are no connectors.
        /// </summary>
        public static IEnumerable<IIoProvider> GetAllIoProvidersOfDevice(IDeviceObject2  devObj)
        {
            int nI = -1;
            IIoProvider provider = devObj as IIoProvider;
            do
            {
                bool bYield = true;
                if (nI != -1)
                {
                    IConnector2 connector = devObj.Connectors[nI] as IConnector2;
                    bYield = connector != null;
                    if (bYield) provider = connector as IIoProvider;
                }
                if (bYield)
                {
                    yield return provider;
                }
                nI++;
            } while (nI < devObj.Connectors.Count);
        }

        /// <summary>
        /// Returns the instance name left by the last FB instance processed, or null. stFBName is
        /// reset at the start of each instance and set only when the variable's type matches the FB
        /// name and that FB implements a diagnosis interface. As a result, only a match on the last
        /// instance survives.
        /// </summary>
        public static string TryToGetDiagInstance(IDeviceObject2 devObj, DDGArgs args, out string stFBName)
        {
            string stName = devObj.MetaObject.Name;
            stFBName = null;
            string stInstance = null;
            string stFB = null;
            int nHighestRating = 0;
            foreach (IIoProvider provider in GetAllIoProvidersOfDevice(devObj))
            {
                if (provider != null)
                {
                    IMetaObject prov = provider.GetMetaObject();
                    foreach (IRequiredLib lib in provider.DriverInfo.RequiredLibs)
                    {
                        string stLibVersion = string.Empty;
                        if (typeof(IRequiredLib2).IsAssignableFrom(lib.GetType()))
                        {
                            IRequiredLib2 lib2 = (IRequiredLib2)lib;
                            stLibVersion = lib2.Client;
                        }
                        foreach (IFbInstance instance in lib.FbInstances)
                        {
                            IFbInstance3 instance2 = instance as IFbInstance3;
                            if (instance2 != null)
                            {
                                stFBName = null;
                                // Choosing names for each instance works as follows. An explicit
                                // diagnosis FB name wins. Otherwise, if there is a variable name,
                                // the FB factories are asked in order and the first non-empty
                                // answer is used, and exceptions from them are swallowed, leaving
                                // stFB null. Without a variable name, the device name serves as
                                // the instance name.
                                if (!string.IsNullOrEmpty(instance2.FbNameDiag))
                                {
                                    stFB = instance2.FbNameDiag;
                                    stInstance = instance2.Instance.Variable;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(instance2.Instance.Variable))
                                    {
                                        stInstance = instance2.Instance.Variable;
                                        stFB = null;
                                        try
                                        {
                                            foreach (IFbInstanceFactory factory in args.FBFactories)
                                            {
                                                ILibManItem glib = null;
                                                string stFBNameTmp = factory.FBInstanceDiagnosis(prov, provider, out glib);
                                                if (!string.IsNullOrEmpty(stFBNameTmp))
                                                {
                                                    stFB = stFBNameTmp;
                                                    break;
                                                }
                                            }
                                        }
                                        catch 
                                        {
                                        }
                                    }
                                    else
                                    {
                                        stInstance = devObj.MetaObject.Name;
                                        stFB = null;
                                    }
                                }
                                ISignature2 sign;
                                IVariable var = null;
                                try
                                {
                                    // Searches the GVL signatures of every pre-compile context for
                                    // a variable named stInstance and stops at the first hit. Any
                                    // exception ends the search and leaves var null.
                                    foreach (ISignature sign2 in Fun.Join(Fun.Map(pcc => pcc.GVLSignatures.AsEnumerable(), SystemInstances.LanguageModelMgr.AllPreCompileContexts(true, false).AsEnumerable())))
                                    {
                                        if (sign2 is ISignature2)
                                        {
                                            var = args.PCU.FindVar((ISignature2)sign2, stInstance, out sign);
                                            if (var != null) break;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                if (var != null)
                                {
                                    if (stFB == null)
                                    {
                                        // When no FB name is known yet, the last dot-separated
                                        // part of the variable's type is used, so "Lib.Sub.DiagFB"
                                        // gives "DiagFB".
                                        string[] vecOrigType = var.OriginalType.ToString().Split(new char[] { '.' });
                                        stFB = vecOrigType[vecOrigType.Length - 1];
                                    }
                                    int nTmp = CheckInterfaces(args, stFB);
                                    // A rating of 0 means the FB implements none of the
                                    // interfaces, so this instance's names are discarded.
                                    if (nTmp == 0)
                                    {
                                        stFB = null;
                                        stInstance = null;
                                    }
                                    else if (nTmp > nHighestRating)
                                    {
                                        string[] vecOrigTypeTmp = var.OriginalType.ToString().Split(new char[] { '.' });
                                        // The name is reported only when the variable's own type
                                        // name equals stFB, compared through GH.StrEqIC. A name
                                        // taken from FbNameDiag or from a factory that differs
                                        // from the type is not reported.
                                        if (GH.StrEqIC(vecOrigTypeTmp[vecOrigTypeTmp.Length - 1], stFB))
                                        {
                                            stFBName = stFB;
                                        }
                                    }
                                }
                            }
    
                        }
                    }
                }
            }
            return stInstance;
        }

        /// <summary>
        /// Resolves stFBName in the application and tests IDevice, IBus and IStack in that order,
        /// counting only the first match, so the result is 0 or 1. It is also 0 when the
        /// declaration is not found or when none of the interface declarations exist.
        /// </summary>
        public static int CheckInterfaces(DDGArgs args, string stFBName)
        {
            IDecl decl = args.BufferedCI.FindDeclaration(args.ProjectHandle, args.AppGuid, stFBName);
            int nImplementedInterfaces = 0;
            if (decl != null)
            {
                if (args.ItfDevice != null && args.BufferedCI.ImplementsInterface(decl, args.ItfDevice))
                {
                    nImplementedInterfaces++;
                }
                else if (args.ItfBus != null && args.BufferedCI.ImplementsInterface(decl, args.ItfBus))
                {
                    nImplementedInterfaces++;
                }
                else if (args.ItfStack != null && args.BufferedCI.ImplementsInterface(decl, args.ItfStack))
                {
                    nImplementedInterfaces++;
                }
            }
            return nImplementedInterfaces;
        }
    }
}
