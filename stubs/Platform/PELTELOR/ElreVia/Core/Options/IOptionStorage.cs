// Stand-in for the IDE platform: the option storage system instance.
using System;
using System.IO;

namespace PELTELOR.ElreVia.Core.Options
{
    public interface IOptionStorage
    {
        IOptionKey GetRootKey(OptionRoot root);

        IOptionEditor[] GetEditors(OptionRoot root);

        void Load(OptionRoot root, Stream stream);

        void Save(OptionRoot root, Stream stream);

        void BeginUpdate();

        void EndUpdate();

        void RaiseCreated(IOptionKey key, string stValue);

        void RaiseChanged(IOptionKey key, string stValue);

        void RaiseDeleted(IOptionKey key, string stValue);

        event OptionEventHandler OptionCreated;

        event OptionEventHandler OptionChanged;

        event OptionEventHandler OptionDeleted;
    }
}
