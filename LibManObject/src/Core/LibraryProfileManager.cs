using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The library profiles: here the list of libraries that are not to be used (the blacklist).</summary>
	public interface ILibraryProfileManager
	{
		ILibraryBlacklist Blacklist { get; }
	}

	/// <summary>Display names of libraries that are not to be used (an OEM's list in the machine options).</summary>
	public interface ILibraryBlacklist
	{
		string[] GetEntries();
	}

	internal class LibraryProfileManager : ILibraryProfileManager, ILibraryBlacklist
	{
		private const string SUB_KEY = "{816F0281-00D5-4d94-AF82-41F3F6A77C51}";
		private const string BLACKLIST = "LibraryBlacklist";

		public ILibraryBlacklist Blacklist => this;

		public string[] GetEntries()
		{
			IOptionKey key = APEnvironment.OptionStorage.GetRootKey(OptionRoot.Machine).CreateSubKey(SUB_KEY);
			return key.HasValue(BLACKLIST, typeof(ArrayList)) ? ((ArrayList)key[BLACKLIST]).Cast<string>().ToArray() : new string[0];
		}
	}
}
