/*
 * Reads and writes named members of ENIParam struct values, and looks up localized text. The Add
 * helpers create a named member, set its value and append it to the given struct. The Get helpers
 * find a member's index by name, fetch that member and convert it, returning a type default (null,
 * false, 0 or DateTime.MinValue) when the name is absent. Each Get helper has an overload without
 * the out flag that forwards to the flagged one, so callers of that overload cannot tell a missing
 * member from a real default value. Error and message text come from one shared ResourceManager
 * bound to the Strings type.
 */
using System;
using System.Text;
using PELTELOR.ENI.ENIClient;
using System.Resources;
using System.Diagnostics;

namespace PELTELOR.ENI.ENIClientL7Sync
{
    /// <summary>
    /// Holds only static members; being abstract, it cannot be instantiated.
    /// </summary>
    abstract class Common
    {
        /// <summary>
        /// Appends a new member named stName holding stValue; a repeated name is passed straight to
        /// AddStructMember without any check here.
        /// </summary>
        public static void AddStringParam(ENIParam param, string stName, string stValue)
        {
            Debug.Assert(param != null);

            // Add the string
            ENIParam member = new ENIParam(stName);
            member.SetStringValue(stValue);
            param.AddStructMember(member);
        }

        // Helper function to SetStructValue for bool
        public static void AddBoolParam(ENIParam param, string stName, bool bValue)
        {
            Debug.Assert(param != null);

            // Add the bool
            ENIParam member = new ENIParam(stName);
            member.SetBoolValue(bValue);
            param.AddStructMember(member);
        }

        public static string GetStringParam(ENIParam param, string stName, out bool bExisting)
        {
            Debug.Assert(param != null);

            // Get index of the named member
            int nMemberIndex = param.FindStructMember(stName);
            // A negative index means no member has that name, so the out flag and the null default
            // report it as missing.
            if (nMemberIndex < 0)
            {
                bExisting = false;
                return null;
            }

            ENIParam member = param.GetStructMember(nMemberIndex);
            string stValue;
            // The result of GetStringValue is not consulted, so bExisting reports only that the
            // name was found.
            member.GetStringValue(out stValue);
            bExisting = true;
            return stValue;
        }

        public static string GetStringParam(ENIParam param, string stName)
        {
            bool bExisting;
            return GetStringParam(param, stName, out bExisting);
        }

        // Helper function to get a bool struct member
        public static bool GetBoolParam(ENIParam param, string stName, out bool bExisting)
        {
            Debug.Assert(param != null);

            // Get index of the named member
            int nMemberIndex = param.FindStructMember(stName);
            if (nMemberIndex < 0)
            {
                bExisting = false;
                return false;
            }

            ENIParam member = param.GetStructMember(nMemberIndex);
            bool bValue;
            member.GetBoolValue(out bValue);
            bExisting = true;
            return bValue;
        }

        public static bool GetBoolParam(ENIParam param, string stName)
        {
            bool bExisting;
            return GetBoolParam(param, stName, out bExisting);
        }

        // Helper function to get an int struct member
        public static int GetIntParam(ENIParam param, string stName, out bool bExisting)
        {
            Debug.Assert(param != null);

            // Get index of the named member
            int nMemberIndex = param.FindStructMember(stName);
            if (nMemberIndex < 0)
            {
                bExisting = false;
                return 0;
            }

            // Get the parameter
            ENIParam member = param.GetStructMember(nMemberIndex);
            int nValue;
            // A member that exists but fails I4 conversion is reported as missing, returning 0
            // with bExisting false.
            if (!member.GetI4Value(out nValue))
            {
                bExisting = false;
                return 0;
            }
            bExisting = true;
            return nValue;
        }

        public static int GetIntParam(ENIParam param, string stName)
        {
            bool bExisting;
            return GetIntParam(param, stName, out bExisting);
        }

        // Helper function to get a DateTime struct member
        public static DateTime GetTimeParam(ENIParam param, string stName, out bool bExisting)
        {
            Debug.Assert(param != null);

            // Get index of the named member
            int nMemberIndex = param.FindStructMember(stName);
            if (nMemberIndex < 0)
            {
                bExisting = false;
                return DateTime.MinValue;
            }

            ENIParam member = param.GetStructMember(nMemberIndex);
            DateTime timeValue;
            // As with ints, a failed time conversion counts as missing and yields
            // DateTime.MinValue with bExisting false.
            if (!member.GetTimeValue(out timeValue))
            {
                bExisting = false;
                return DateTime.MinValue;
            }
            bExisting = true;
            return timeValue;
        }

        public static DateTime GetTimeParam(ENIParam param, string stName)
        {
            bool bExisting;
            return GetTimeParam(param, stName, out bExisting);
        }

        public static string GetDBERRString(int nErrorCode)
        {
            // Keys are built from the decimal code, so 42 looks up "DBERR_42" and -3 looks up
            // "DBERR_-3"; when no such entry exists, the generic UnknownError text is used
            // instead.
            string stBuf = s_resourceMgr.GetString("DBERR_" + nErrorCode);
            if (stBuf == null)
                stBuf = s_resourceMgr.GetString("UnknownError");
            return stBuf;
        }

        public static string GetString(string stId)
        {
            // Returns null when stId has no entry, since ResourceManager.GetString does so for a
            // missing name.
            return s_resourceMgr.GetString(stId);
        }

        /// <summary>
        /// Initialized once, before any static member is first used; ResourceManager looks for
        /// resources named after the Strings type's full name in that type's assembly.
        /// </summary>
        private static ResourceManager s_resourceMgr = new ResourceManager(typeof(Strings));
    }
}
