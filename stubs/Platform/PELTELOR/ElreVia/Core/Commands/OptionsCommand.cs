// Stand-in for the IDE platform: the options of the option storage system instance, in place of
// the options dialog. Batch words "options", then:
//   set ROOT PATH NAME VALUE | get ROOT [PATH] | delete ROOT PATH [NAME] | save ROOT [PATH] FILE |
//   load ROOT FILE | merge ROOT PATH FILE | export FILE [ROOT:PATH ...] | import FILE | live on|off
// ROOT is an OptionRoot (Project, Machine, User, ...), PATH the sub keys joined by '/'. A VALUE that
// reads as a whole number or true/false is stored as such. The key events raised meanwhile are listed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{2D6E9B14-7A05-4C3F-8B1D-E4F0A9C6B758}")]
    public class OptionsCommand : MenuCommand
    {
        public override Guid Category => new Guid("{8F1C2A57-4D3E-4B6A-9E07-C5D8A1B2F364}");

        public override string[] BatchCommand => new[] { "options" };

        public override string Name => "Options";

        public override string Description => "Shows, sets, saves, loads, merges, exports and imports options";

        public override bool Enabled => SystemInstances.OptionStorage != null;

        public override string[] CreateBatchArguments() => new[] { "get", OptionRoot.User.ToString() };

        public override void ExecuteBatch(string[] arguments)
        {
            IOptionStorage3 storage = SystemInstances.OptionStorage as IOptionStorage3;
            if (storage == null)
                throw new InvalidOperationException("No option storage is loaded.");
            if (arguments.Length == 0)
                throw new ArgumentException("The options command needs a verb: set, get, delete, save, load, merge, export, import or live.");
            OptionEventHandler onCreated = (s, e) => Print("created", e);
            OptionEventHandler onChanged = (s, e) => Print("changed", e);
            OptionEventHandler onDeleted = (s, e) => Print("deleted", e);
            storage.OptionCreated += onCreated;
            storage.OptionChanged += onChanged;
            storage.OptionDeleted += onDeleted;
            try
            {
                Execute(storage, arguments[0].ToLowerInvariant(), arguments.Skip(1).ToArray());
            }
            finally
            {
                storage.OptionCreated -= onCreated;
                storage.OptionChanged -= onChanged;
                storage.OptionDeleted -= onDeleted;
            }
        }

        private void Execute(IOptionStorage3 storage, string stVerb, string[] args)
        {
            switch (stVerb)
            {
                case "set":
                    Need(args, 4);
                    Key(storage, args[0], args[1], true)[args[2]] = Parse(args[3]);
                    break;
                case "get":
                    IOptionKey key = Key(storage, args.Length > 0 ? args[0] : null, args.Length > 1 ? args[1] : "", false);
                    if (key == null)
                        throw new ArgumentException("No option key " + args[1] + ".");
                    Write(key, "");
                    break;
                case "delete":
                    Need(args, 2);
                    if (args.Length > 2)
                        Key(storage, args[0], args[1], false)?.DeleteValue(args[2]);
                    else
                        Parent(storage, args[0], args[1])?.DeleteSubKey(args[1].Split('/').Last());
                    break;
                case "save":
                    Need(args, 2);
                    IOptionKey saved = args.Length > 2 ? Key(storage, args[0], args[1], false) : null;
                    if (args.Length > 2 && saved == null)
                        throw new ArgumentException("No option key " + args[1] + ".");
                    using (Stream stream = File.Create(args[args.Length - 1]))
                    {
                        if (saved != null)
                            storage.Save(saved, stream);
                        else
                            storage.Save(Root(args[0]), stream);
                    }
                    break;
                case "load":
                    Need(args, 2);
                    using (Stream stream = File.OpenRead(args[1]))
                        storage.Load(Root(args[0]), stream);
                    break;
                case "merge":
                    Need(args, 3);
                    using (Stream stream = File.OpenRead(args[2]))
                        storage.Merge(Key(storage, args[0], args[1], true), stream);
                    break;
                case "export":
                    Need(args, 1);
                    IEnumerable<IExportableOption> options = args.Length > 1
                        ? args.Skip(1).Select(a => (IExportableOption)new ExportableOption(Root(a.Split(':')[0]), Path(a.Substring(a.IndexOf(':') + 1))))
                        : storage.AllExportableOptions;
                    using (Stream stream = File.Create(args[0]))
                        storage.Export(options.ToList(), stream);
                    break;
                case "import":
                    Need(args, 1);
                    using (Stream stream = File.OpenRead(args[0]))
                        storage.Import(stream);
                    break;
                case "live":
                    Need(args, 1);
                    if (string.Equals(args[0], "on", StringComparison.OrdinalIgnoreCase))
                        storage.InitLiveOptionHandler();
                    else
                        storage.UnregisterLiveOptionHandler();
                    break;
                default:
                    throw new ArgumentException("Unknown options verb: " + stVerb);
            }
        }

        private static void Need(string[] args, int nCount)
        {
            if (args.Length < nCount)
                throw new ArgumentException("The options command needs " + nCount + " arguments after its verb.");
        }

        private static OptionRoot Root(string stRoot)
        {
            OptionRoot root;
            if (stRoot == null || !Enum.TryParse(stRoot, true, out root) || !Enum.IsDefined(typeof(OptionRoot), root))
                throw new ArgumentException("Unknown option root: " + stRoot);
            return root;
        }

        private static string[] Path(string stPath) => stPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

        private static IOptionKey Key(IOptionStorage storage, string stRoot, string stPath, bool bCreate)
        {
            IOptionKey key = storage.GetRootKey(Root(stRoot));
            foreach (string stSubKey in Path(stPath))
            {
                if (key == null)
                    return null;
                key = bCreate ? key.CreateSubKey(stSubKey) : key.OpenSubKey(stSubKey);
            }
            return key;
        }

        private static IOptionKey Parent(IOptionStorage storage, string stRoot, string stPath)
        {
            string[] path = Path(stPath);
            return Key(storage, stRoot, string.Join("/", path.Take(path.Length - 1)), false);
        }

        private static object Parse(string stValue)
        {
            int n;
            bool b;
            if (int.TryParse(stValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                return n;
            if (bool.TryParse(stValue, out b))
                return b;
            return stValue;
        }

        private static string FullName(IOptionKey key)
        {
            List<string> names = new List<string>();
            for (IOptionKey k = key; k != null; k = k.ParentKey)
                names.Insert(0, k.Name);
            return string.Join("/", names);
        }

        private static void Print(string stWhat, OptionEventArgs e)
        {
            string stKey = e.OptionKey == null ? "" : FullName(e.OptionKey);
            Output("option " + stWhat + ": " + stKey + (e.Value != null ? " [" + e.Value + "]" : ""));
        }

        private static void Write(IOptionKey key, string stIndent)
        {
            Output(stIndent + key.Name);
            foreach (string stValue in key.ValueNames)
            {
                object value = key[stValue];
                Output(stIndent + "  " + stValue + " = " + Convert.ToString(value, CultureInfo.InvariantCulture) + (value != null ? " (" + value.GetType().Name + ")" : ""));
            }
            foreach (string stSubKey in key.SubKeyNames)
                Write(key.OpenSubKey(stSubKey), stIndent + "  ");
        }

        private static void Output(string stText)
        {
            SystemInstances.MessageStorage?.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Information));
        }
    }
}
