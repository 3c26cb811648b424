/*
 * Holds small helpers: a case-insensitive string comparer, an immutable record that pairs an
 * instance path with descriptive text and a type, and a formatter that produces no argument text.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.CFCEditor
{
    internal class CaseInsensitiveEqualityComparer : IEqualityComparer<string>
    {
        /// <summary>
        /// One shared instance is enough, because the comparer has no state.
        /// </summary>
        internal static readonly CaseInsensitiveEqualityComparer Singleton = new CaseInsensitiveEqualityComparer();

        public bool Equals(string x, string y)
        {
            return string.Equals(x, y, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(string obj)
        {
            // The lowercase form is hashed so that strings differing only in case, such as "Pin"
            // and "PIN", share a hash just as Equals treats them as equal.
            return obj.ToLowerInvariant().GetHashCode();
        }
    }

    internal class ItemInfo
    {
        /// <summary>
        /// The fields are assigned only in the constructor and are readonly, so a record cannot
        /// change after it is built.
        /// </summary>
        internal readonly string LocalInstancePath;
        internal readonly string Info;
        internal readonly IType Type;

        internal ItemInfo(string stLocalInstancePath, string stInfo, IType stType)
        {
            LocalInstancePath = stLocalInstancePath;
            Info = stInfo;
            Type = stType;
        }
    }

    internal class EmptyInputAssistantArgumentsFormatter : IInputAssistantArgumentsFormatter
    {
        internal static readonly IInputAssistantArgumentsFormatter SINGLETON = new EmptyInputAssistantArgumentsFormatter();
        /// <summary>
        /// Ignores the signature and always returns an empty string.
        /// </summary>
        public string FormatString(ISignature signature)
        {
            return string.Empty;
        }
    }
}
