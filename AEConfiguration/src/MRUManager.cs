using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AEConfiguration
{
	/// <summary>
	/// The list of recently opened files, kept under HKEY_CURRENT_USER\Software\&lt;path&gt; as
	/// File1 (newest) to File8, and shown as the entries of the "Recent files" menu.
	/// </summary>
	public class MRUManager
	{
		private const int MaxFiles = 8;

		private IMRUClient _client;
		private ToolStripMenuItem _menuItem;
		private string _stRegistryPath;
		private List<string> _files = new List<string>();

		public void Initialize(IMRUClient client, ToolStripMenuItem menuItemRecentFiles, string stRegistryPath)
		{
			_client = client;
			_menuItem = menuItemRecentFiles;
			_stRegistryPath = "Software\\" + stRegistryPath;
			_files.Clear();
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(_stRegistryPath))
			{
				for (int i = 1; key != null && i <= MaxFiles; i++)
				{
					string stFile = key.GetValue("File" + i) as string;
					if (!string.IsNullOrEmpty(stFile))
						_files.Add(stFile);
				}
			}
			UpdateMenu();
		}

		public string[] Files
		{
			get { return _files.ToArray(); }
		}

		public void Add(string stFile)
		{
			_files.RemoveAll(f => string.Equals(f, stFile, StringComparison.OrdinalIgnoreCase));
			_files.Insert(0, stFile);
			if (_files.Count > MaxFiles)
				_files.RemoveRange(MaxFiles, _files.Count - MaxFiles);
			Save();
		}

		public void Remove(string stFile)
		{
			_files.RemoveAll(f => string.Equals(f, stFile, StringComparison.OrdinalIgnoreCase));
			Save();
		}

		private void Save()
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(_stRegistryPath))
			{
				for (int i = 1; i <= MaxFiles; i++)
				{
					if (i <= _files.Count)
						key.SetValue("File" + i, _files[i - 1]);
					else
						key.DeleteValue("File" + i, false);
				}
			}
			UpdateMenu();
		}

		private void UpdateMenu()
		{
			_menuItem.DropDownItems.Clear();
			for (int i = 0; i < _files.Count; i++)
			{
				string stFile = _files[i];
				ToolStripMenuItem item = new ToolStripMenuItem((i + 1) + " " + Path.GetFileName(stFile));
				item.ToolTipText = stFile;
				item.Click += delegate { _client.OpenMRUFile(stFile); };
				_menuItem.DropDownItems.Add(item);
			}
			_menuItem.Enabled = _files.Count > 0;
		}
	}
}
