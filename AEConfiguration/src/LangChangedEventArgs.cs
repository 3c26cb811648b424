using System;

namespace AEConfiguration
{
	public class LangChangedEventArgs : EventArgs
	{
		private string _stLang;

		public LangChangedEventArgs(string stLang)
		{
			_stLang = stLang;
		}

		public string Lang
		{
			get { return _stLang; }
		}
	}
}
