using System;
using System.Collections.Generic;
using System.IO;
using PELTELOR.ElreVia.IniFiles;

namespace AEConfiguration
{
	/// <summary>
	/// The settings of the configurator that outlive a configuration file: the languages in
	/// which alarm texts are written (the first is the active one) and whether languages may be
	/// added. They are kept in AEConfigurator.ini in the user's application data folder.
	/// </summary>
	public class GlobalSettings
	{
		private static GlobalSettings _settings;
		private static readonly string[] DefaultLanguages = new string[] { "EN", "DE" };

		private List<string> _languages = new List<string>();
		private bool _bButtonAddLangEnabled = true;

		private GlobalSettings()
		{
			ReadSettingsInifile();
		}

		public static GlobalSettings Settings()
		{
			if (_settings == null)
				_settings = new GlobalSettings();
			return _settings;
		}

		public static string SettingsFile
		{
			get
			{
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AEConfigurator", "AEConfigurator.ini");
			}
		}

		public string[] Languages()
		{
			return _languages.ToArray();
		}

		public string GetLang(int nIndex)
		{
			return _languages[nIndex];
		}

		public bool ButtonAddLangEnabled()
		{
			return _bButtonAddLangEnabled;
		}

		public bool Contains(string stLang)
		{
			return _languages.Exists(l => string.Equals(l, stLang, StringComparison.OrdinalIgnoreCase));
		}

		public void AddLang(string stLang)
		{
			if (!Contains(stLang))
				_languages.Add(stLang.ToUpperInvariant());
		}

		private void ReadSettingsInifile()
		{
			IniSection section = null;
			if (File.Exists(SettingsFile))
			{
				IniFile iniFile = new IniFile();
				using (StreamReader reader = new StreamReader(SettingsFile, true))
					iniFile.Load(reader);
				section = iniFile.ReadSection("Settings");
			}
			IniSectionEntry languages = section == null ? null : section.GetSectionEntry("Languages");
			foreach (string stLang in languages == null ? DefaultLanguages : languages.GetValue().Split(','))
			{
				if (stLang.Trim().Length > 0)
					AddLang(stLang.Trim());
			}
			if (_languages.Count == 0)
				_languages.AddRange(DefaultLanguages);
			IniSectionEntry addLang = section == null ? null : section.GetSectionEntry("AddLanguageButton");
			_bButtonAddLangEnabled = addLang == null || addLang.GetValue() != "0";
		}

		public void WriteSettingsInifile()
		{
			IniFile iniFile = new IniFile();
			iniFile.AddEntry("Settings", "Languages", string.Join(",", _languages.ToArray()));
			iniFile.AddEntry("Settings", "AddLanguageButton", _bButtonAddLangEnabled ? "1" : "0");
			Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
			using (StreamWriter writer = new StreamWriter(SettingsFile))
				iniFile.Write(writer);
		}
	}
}
