/*
 * Models a user-management group whose members can be users or other groups. get_user_members
 * takes a recursive flag and get_group_members takes none. Flags mark the everyone and owner
 * groups, and the group links back to its group list.
 */
using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptGroup : IScriptUserOrGroup
    {
        IScriptGroupList grouplist { get; }

        void add_member(IScriptUserOrGroup member);
        void remove_member(IScriptUserOrGroup member);

        bool has_member(IScriptUserOrGroup member);
        IList<Object> get_user_members(bool recursive);
        IList<Object> get_group_members();

        bool is_everyone_group { get;}

        bool is_owner_group { get; }

        void rename(string newname);
        void remove();

    }
}
