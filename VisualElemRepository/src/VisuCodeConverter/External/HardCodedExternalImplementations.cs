/*
 * Maps IEC function names to GUIDs of replacement implementations, so that calls to selected
 * library functions can be redirected during conversion. The static constructor fills a
 * case-insensitive dictionary once, and after that it is only read. IsExternallyImplemented looks
 * up the signature's name. If the entry has an additional check, that check must also pass. On
 * success the method returns true and hands out the entry's GUID. Each entry registered here uses
 * a library-path substring check. A variant that also requires conversion flags is available.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    static class HardCodedExternalImplementations
    {
        /// <summary>
        /// Extra condition an entry must meet on top of the name match, evaluated against both the
        /// converter context and the called signature.
        /// </summary>
        interface IAdditionalChecks
        {
            bool IsValid(IConverterContext converterContext, ISignature signature);
        }

        /// <summary>
        /// Accepts a signature only when its library path contains the given substring, compared
        /// after lowercasing both sides; e.g. a path containing "CmpLog," matches "cmplog,", while
        /// one with "cmplog" but no comma after it does not.
        /// </summary>
        class CheckByLibrarySubString : IAdditionalChecks
        {
            private string _stSubStr;

            public CheckByLibrarySubString(string stSubStr)
            {
                // Rejecting null here lets IsValid call ToLowerInvariant on the substring without
                // a check; an empty substring would match any non-empty path.
                if (stSubStr == null)
                    throw new ArgumentNullException("stSubStr");
                _stSubStr = stSubStr;
            }

            public virtual bool IsValid(IConverterContext converterContext, ISignature signature)
            {
                // A null or empty LibraryPath fails, whatever the substring is.
                return !String.IsNullOrEmpty(signature.LibraryPath) && signature.LibraryPath.ToLowerInvariant().Contains(_stSubStr.ToLowerInvariant());
            }
        }

        /// <summary>
        /// Adds a context-flag requirement to the library test; the library test runs first, and
        /// the flag test is reached only if it passes.
        /// </summary>
        class CheckByLibrarySubStringAndConversionFlag : CheckByLibrarySubString
        {
            private ConversionFlags _necessaryFlags;

            public CheckByLibrarySubStringAndConversionFlag(string stSubStr, ConversionFlags flag)
                : base(stSubStr)
            {
                _necessaryFlags = flag;
            }

            public override bool IsValid(IConverterContext converterContext, ISignature signature)
            {
                if (base.IsValid(converterContext, signature) == false)
                    return false;
                // Delegates entirely to the context's HasFlag with the flags given at
                // construction.
                return converterContext.HasFlag(_necessaryFlags);
            }
        }

        /// <summary>
        /// One dictionary entry: the GUID to report, plus an optional check; a null check means a
        /// name match alone is enough.
        /// </summary>
        class ExternalImplementationInfo
        {
            public Guid ExternalImplementationGuid;
            public IAdditionalChecks AdditionalChecks;

            public ExternalImplementationInfo(Guid gdExtImpl, IAdditionalChecks optAddChecks)
            {
                ExternalImplementationGuid = gdExtImpl;
                AdditionalChecks = optAddChecks;
            }
        }

        /// <summary>
        /// Keyed by function name with OrdinalIgnoreCase, so a signature named "logadd" finds the
        /// "LogAdd" entry.
        /// </summary>
        static Dictionary<string, ExternalImplementationInfo> s_dictExternalImpls;



        static HardCodedExternalImplementations()
        {
            // Dictionary.Add throws on a duplicate key, and with this comparer keys differing only
            // in case also count as duplicates, so a repeated name makes type initialization fail.
            s_dictExternalImpls = new Dictionary<string, ExternalImplementationInfo>(StringComparer.OrdinalIgnoreCase);

            // - cmplog
            s_dictExternalImpls.Add("LogAdd", new ExternalImplementationInfo(new Guid("{A529D6F4-AB98-4cf5-8705-A09284D161E5}"), new CheckByLibrarySubString("cmplog,")));

            // - cmpdynamictext
            s_dictExternalImpls.Add("DynamicTextGetTextW", new ExternalImplementationInfo(new Guid("{67B14E0D-7E24-4734-88FD-E77099225F91}"), new CheckByLibrarySubString("cmpdynamictext,")));
            s_dictExternalImpls.Add("DynamicTextGetDefaultTextW", new ExternalImplementationInfo(new Guid("{CC37AAE5-BFAA-4401-BE09-33C767139A80}"), new CheckByLibrarySubString("cmpdynamictext,")));
            s_dictExternalImpls.Add("DynamicTextChangeLanguage", new ExternalImplementationInfo(new Guid("{B3A032AC-9009-4ddd-A0B7-6AAA5F78E1FD}"), new CheckByLibrarySubString("cmpdynamictext,")));
            s_dictExternalImpls.Add("DynamicTextGetCurrentLanguage", new ExternalImplementationInfo(new Guid("{584558EE-2D20-4991-A2FC-D1EECF72C838}"), new CheckByLibrarySubString("cmpdynamictext,")));

            // - visuelembase
            s_dictExternalImpls.Add("Visu_FctPrintfForVisuStringConverted", new ExternalImplementationInfo(new Guid("{899482B3-F64C-4302-8A17-19E32603A4E9}"), new CheckByLibrarySubString("visuelembase,")));
            s_dictExternalImpls.Add("Visu_FctWriteValueIfValidConverted", new ExternalImplementationInfo(new Guid("{CD0C7FE9-A599-4538-9467-68DA5008E37C}"), new CheckByLibrarySubString("visuelembase,")));
            s_dictExternalImpls.Add("Visu_FctAnyToStringConverted", new ExternalImplementationInfo(new Guid("{8E353E5E-EFDD-457f-B24D-C98D4050F797}"), new CheckByLibrarySubString("visuelembase,")));
            s_dictExternalImpls.Add("Visu_FctBufferPrintfRealConverted", new ExternalImplementationInfo(new Guid("{80269BBE-7D88-4fdf-8F11-2ED812483FB6}"), new CheckByLibrarySubString("visuelembase,")));
            s_dictExternalImpls.Add("Visu_FctGetErrorTextConverted", new ExternalImplementationInfo(new Guid("{551E9966-9290-4e97-AC3C-FA489E493F57}"), new CheckByLibrarySubString("visuelembase,")));
            s_dictExternalImpls.Add("Visu_FctGetDialogInterfaceConverted", new ExternalImplementationInfo(new Guid("{08C69A44-E190-4460-B8D1-7EAA4A81E62B}"), new CheckByLibrarySubString("visuelembase,")));

            // - StringUtils
            s_dictExternalImpls.Add("_Printf", new ExternalImplementationInfo(new Guid("{0A97A123-19F5-4306-AF56-A890FB9593FD}"), new CheckByLibrarySubString("stringutils,")));

            // - AlarmManager
            s_dictExternalImpls.Add("SysTimeRtcConvertHighResToDate", new ExternalImplementationInfo(new Guid("{AF8B3BA4-AA7F-4237-BB4B-043B9DBF8852}"), new CheckByLibrarySubString("alarmmanager,")));
        }

        /// <summary>
        /// Returns true and sets gdType to the entry's GUID only when the name is registered and
        /// its check, if any, passes; both arguments must be non-null.
        /// </summary>
        public static bool IsExternallyImplemented(IConverterContext converterContext, ISignature signature, out Guid gdType)
        {
            if (converterContext == null)
                throw new ArgumentNullException("converterContext");
            if (signature == null)
                throw new ArgumentNullException("signature");

            // Set before any lookup so every false return leaves gdType as Guid.Empty.
            gdType = Guid.Empty;

            ExternalImplementationInfo extInfo = null;
            // An unregistered name returns false without consulting any check.
            if (s_dictExternalImpls.TryGetValue(signature.Name, out extInfo) == false)
                return false;
            // A null check short-circuits to success; otherwise the check's result decides, and a
            // failed check returns false even though the name matched.
            if (extInfo.AdditionalChecks == null
                || extInfo.AdditionalChecks.IsValid(converterContext, signature))
            {
                gdType = extInfo.ExternalImplementationGuid;
                return true;
            }
            return false;
        }
    }
}
