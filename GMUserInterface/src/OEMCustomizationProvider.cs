/*
 * Answers configuration lookups by section and key, returning fixed product values such as names,
 * icon, help file name, start page path, offered UI cultures and several on/off flags. GetValue
 * returns the value itself as an object whose type depends on the key (string, bool, int,
 * dictionary or resource), and null for anything it does not handle. HasValue reports which
 * section and key pairs are answered, so the two switch trees must be edited together. Both send
 * compiler map version keys through ShowCompilerVersion, which accepts exactly one fixed version.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Framework;
using Lorvolin.GMProgrammer.GMCommon;
using Properties = Lorvolin.GMProgrammer.GMCommon.Properties.Resources;

namespace Lorvolin.GMProgrammer.GMUserInterface
{
    [TypeGuid("{5B614525-266A-415c-954F-7D9FE869F935}")]
    public class OEMCustomizationProvider : IOEMCustomizationProvider
    {
        #region IOEMCustomizationProvider メンバ

        /// <summary>
        /// セクションのキーに対する値を取得します。
        /// </summary>
        /// <param name="stSection">セクション</param>
        /// <param name="stKey">キー</param>
        /// <returns>値</returns>
        public object GetValue(string stSection, string stKey)
        {
            // A null or empty section selects the top-level product identity keys; an unknown key
            // here falls through to the final null.
            if (string.IsNullOrEmpty(stSection))
            {
                switch (stKey)
                {
                    case "Company":
                        return Properties.COMMON_COMPANY;
                    case "ProductName":
                        return Properties.COMMON_PRODUCT_NAME;
                    case "ProductPathComponent":
                        return Properties.COMMON_PRODUCT_PATH_COMPONENT;
                    case "Icon":
                        return Properties.Ico_GM;
                }
            }
            else
            {
                switch (stSection)
                {
                    case "Security":
                        switch (stKey)
                        {
                            case "DisableProjectFileIntegrity":
                                return true;
                        }
                        break;
                    case "FileCommands":
                        switch (stKey)
                        {
                            case "NewsPage":
                                // Built by appending a forward-slash relative path to the
                                // framework root folder, so the result uses forward slashes
                                // whatever separators RootFolder contains.
                                return ComponentManager.Singleton.RootFolder + "/Common/pic/GM_Programmer_Start.bmp";
                            case "LossOfDataWarningBehavior2":
                                return 2;
                        }
                        break;
                    case "Frame":
                        switch (stKey)
                        {
                            // The cultures offered for UI language selection are English, Japanese
                            // and the zh-CHS Chinese culture, each mapped to a null string.
                            case "I18NOptionControlUICultures":
#pragma warning disable 0612
                                // Warning 0612 (use of an obsolete member) is suppressed only
                                // around this initializer and restored right after it, so it stays
                                // active for the rest of the file.
                                return new Dictionary<CultureInfo, string>()
                                    {
                                        { new CultureInfo("en"), null },
                                        { new CultureInfo("ja"), null },
                                        { new CultureInfo("zh-CHS"), null},
                                    };
#pragma warning restore 0612
                        }

                        break;
                    case "LoadAndSaveOptionControl":
                        switch (stKey)
                        {
                            case "DisableAtStartup":
                                return true;
                        }
                        break;
                    case "OnlineHelp":
                        switch (stKey)
                        {
                            case "DisableWebHelp":
                                return true;
                            case "ChmName":
                                // Produces the file name GMP.chm with no folder part.
                                return Path.ChangeExtension("GMP", ".chm");
                        }
                        break;
                    case "LanguageModelManager":
                        // This is an ordinal, case-sensitive comparison, so a key that differs
                        // only in case falls through to the prefix test below.
                        if ("CompilerVersionFilterEx".Equals(stKey))
                        {
                            return true;
                        }

                        if (stKey.StartsWith("ExtendedMapVersion:", StringComparison.InvariantCultureIgnoreCase))
                        {
                            int i = "ExtendedMapVersion:".Length;
                            string version = stKey.Substring(i);
                            return ShowCompilerVersion(version);
                        }

                        break;
                    case "TaskConfigObject":
                        switch (stKey)
                        {
                            case "ProhibitAutomaticTaskGeneration":
                                return true;
                        }
                        break;
                    case "PlcLogicObject":
                        switch (stKey)
                        {
                            case "LocalizedDisplayName":
                                return Properties.NAVIGATOR_TEXT_PLC_LOGIC;
                                
                            case "AutomaticallyCreateApplicationObject":
                                return false;
                        }
                        break;
                }
            }
            // Unknown sections, unlisted keys within a known section, and top-level keys other
            // than the four identity names all end here.
            return null;
        }

        /// <summary>
        /// Returns the requested version string unchanged if it parses to exactly the supported
        /// version, else null. The four-part Version is built by splitting the constant on dots,
        /// and TryParse handles malformed input without throwing, so "abc" simply yields null.
        /// </summary>
        private string ShowCompilerVersion(string stVersion)
        {
            string GMP_VERSION = "3.5.15.40";
            string[] spl = GMP_VERSION.Split('.');
            Version exist = new Version(int.Parse(spl[0]), int.Parse(spl[1]), int.Parse(spl[2]), int.Parse(spl[3]));
            if (Version.TryParse(stVersion, out Version selected))
            {
                if (selected == exist)
                {
                    return stVersion;
                }
            }
            return null;
        }

        /// <summary>
        /// セクション内にキーが存在するかを確認します
        /// </summary>
        /// <param name="stSection">セクション</param>
        /// <param name="stKey">キー</param>
        /// <returns>存在するか</returns>
        public bool HasValue(string stSection, string stKey)
        {
            // GetValue()がnullを返す場合にそのセクション、キーの設定を無効化したいためfalseを返します。
            if (stSection == null)
            {
                switch (stKey)
                {
                    case "Company":
                    case "ProductName":
                    case "ProductPathComponent":
                    case "Icon":
                    case "NotificationCenterServerUrl":
                        return true;
                }
            }
            else
            {
                // Each case mirrors a branch of GetValue; a key the inner switch does not list
                // breaks out and reaches the final false.
                switch (stSection)
                {
                    case "Security":
                        switch (stKey)
                        {
                            case "DisableProjectFileIntegrity":
                                return true;
                        }
                        break;
                    case "FileCommands":
                        switch (stKey)
                        {
                            case "NewsPage":
                            case "LossOfDataWarningBehavior2":
                                return true;
                        }
                        break;
                    case "Frame":
                        // Keys starting with DisplayOptionEditor_ are checked against the option
                        // blacklist instead of the fixed key list, so I18NOptionControlUICultures
                        // is only reached for keys without that prefix.
                        if (stKey.StartsWith("DisplayOptionEditor_"))
                        {
                            foreach (string s in GMProgrammerGuidDefine.OPTIONBLACKLIST)
                            {
                                // The blacklist entry is lowercased before a case-sensitive suffix
                                // test, so a key matches only if its suffix is written in
                                // lowercase; for example, an entry Foo matches
                                // DisplayOptionEditor_foo but not DisplayOptionEditor_Foo.
                                if (stKey.EndsWith(s.ToLowerInvariant()))
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            switch (stKey)
                            {
                                case "I18NOptionControlUICultures":
                                    return true;
                            }
                        }
                        break;
                    case "LoadAndSaveOptionControl":
                        switch (stKey)
                        {
                            case "DisableAtStartup":
                                return true;
                        }
                        break;
                    case "OnlineHelp":
                        switch (stKey)
                        {
                            case "DisableWebHelp":
                            case "ChmName":
                                return true;
                        }
                        break;
                    case "LanguageModelManager":
                        if ("CompilerVersionFilterEx".Equals(stKey))
                        {
                            return true;
                        }

                        if (stKey.StartsWith("ExtendedMapVersion:", StringComparison.InvariantCultureIgnoreCase))
                        {
                            int i = "ExtendedMapVersion:".Length;
                            string version = stKey.Substring(i);
                            // Uses the same version check as GetValue, so the pair is reported
                            // present only when GetValue would return a non-null version string.
                            return ShowCompilerVersion(version) != null;
                        }
                        break;
                    case "TaskConfigObject":
                        switch (stKey)
                        {
                            case "ProhibitAutomaticTaskGeneration":
                                return true;
                        }
                        break;
                    case "PlcLogicObject":
                        switch (stKey)
                        {
                            case "LocalizedDisplayName":
                            case "AutomaticallyCreateApplicationObject":
                                return true;
                        }
                        break;
                }
            }
            // Reached for every unlisted section or key, and for a DisplayOptionEditor_ key that
            // matches no blacklist entry.
            return false;

        }

        #endregion
    }
}
