namespace AEConfiguration
{
	/// <summary>
	/// Provides methods and properties for standard checking and displayinf of selected objects
	/// </summary>
	public interface ICheckable
	{
		string Type
		{
            get;
		}

		string Name
		{
            get; set;
		}

		/// <summary>
		/// Checks the object for the given language and returns the resulting messages.
		/// </summary>
		MessageObject [] Check(string stCurrentLang);
	}
}
