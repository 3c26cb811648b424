using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The repositories of the managed library manager, the disabled ones too; each change is told through OnChange.</summary>
	internal class LibraryRepositoryList : IRepositoryList
	{
		private readonly List<IManagedLibraryRepository6> _list;

		public LibraryRepositoryList(IEnumerable<IManagedLibraryRepository6> repositories)
		{
			_list = repositories.ToList();
		}

		/// <summary>Called after each change (the manager saves the list to the options).</summary>
		public Action OnChange { get; set; }

		private void Changed() => OnChange?.Invoke();

		public int Count => _list.Count;

		public IManagedLibraryRepository6 this[int nIndex] => _list[nIndex];

		public void Add(IManagedLibraryRepository6 repository)
		{
			_list.Add(repository);
			Changed();
		}

		public void Insert(int nIndex, IManagedLibraryRepository6 repository)
		{
			_list.Insert(nIndex, repository);
			Changed();
		}

		/// <summary>Inserts a new user-defined repository of that folder.</summary>
		public IManagedLibraryRepository6 Insert(int nIndex, string stRootFolder, string stName)
		{
			UserDefinedManagedLibraryRepository repository = new UserDefinedManagedLibraryRepository(stRootFolder, stName);
			Insert(nIndex, repository);
			return repository;
		}

		public void Remove(IManagedLibraryRepository6 repository)
		{
			if (_list.Remove(repository))
				Changed();
		}

		public int IndexOf(IManagedLibraryRepository6 repository) => _list.IndexOf(repository);

		public void Move(int nFrom, int nTo)
		{
			IManagedLibraryRepository6 repository = _list[nFrom];
			_list.RemoveAt(nFrom);
			_list.Insert(nTo > nFrom ? nTo - 1 : nTo, repository);
			Changed();
		}

		public IEnumerator<IManagedLibraryRepository6> GetEnumerator() => _list.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
