using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	/// <summary>
    /// Container object for Copy/Paste and Drag/Drop functions in communication list
	/// </summary>
	[Serializable]
	class CommunicationClipboard
	{
		#region members

        /// <summary>
        /// List of Data in Communication table to put into clipboard
        /// </summary>
        private IList<AssemblyParameter> _liData;

		#endregion

		#region constructors

		/// <summary>
        /// creates a new instance of this type
		/// </summary>
		public CommunicationClipboard()
		{
			// Copy/paste and drag/drop go through binary serialization, so every AssemblyParameter
			// added here must be serializable as well.
			_liData = new List<AssemblyParameter>();

            // Every instance adds another handler. It resolves assembly names against assemblies
            // already loaded in the domain, so clipboard data can be deserialized back into these
            // types.
            System.AppDomain.CurrentDomain.AssemblyResolve +=
                new ResolveEventHandler(CurrentDomain_AssemblyResolve);
		}

		#endregion

		#region properties

		/// <summary>
        /// gets the list of data in clipboard
		/// </summary>
		public IList<AssemblyParameter> Data
		{
			get { return _liData; }
		}

		#endregion

		#region methods

		/// <summary>
        /// add item to data list
		/// </summary>
		/// <param name="entry">communication list entry</param>
        public void AddEntry(AssemblyParameter entry)
		{
			_liData.Add(entry);
		}

        /// <summary>
        /// if object is serializable
        /// </summary>
        /// <param name="obj">object to check if serializeable</param>
        /// <returns>true, if can serialize, else false</returns>
        public static bool IsSerializable(object obj)
        {
            // Serializes as a trial run. On failure the user sees an error and false is returned,
            // so CopyToClipboard places nothing on the clipboard.
            MemoryStream stream = new MemoryStream();
            BinaryFormatter serializer = new BinaryFormatter();
            try
            {
                serializer.Serialize(stream, obj);
                return true;
            }
            catch (Exception ex)
            {
                APEnvironment.MessageService.Error("Your object cannot be serialized. The reason is: " + ex.ToString());
                return false;
            }
        }

		/// <summary>
        /// copy this to the clipboard
		/// </summary>
		public void CopyToClipboard()
		{
            if (IsSerializable(this))
            {
                // The format is named after the full type name, and GetFromClipboard looks up the
                // same name.
                DataFormats.Format format = DataFormats.GetFormat(typeof(CommunicationClipboard).FullName);
                DataObject tw = new DataObject();

                tw.SetData(format.Name, false, this);
                // With copy set to false, the data does not stay on the clipboard after the
                // application exits.
                Clipboard.SetDataObject(tw, false);
            }
		}

		/// <summary>
        /// set out of the clipboard
		/// </summary>
		/// <returns>private comlist enties</returns>
		public static CommunicationClipboard GetFromClipboard()
		{
			CommunicationClipboard entries = null;
			IDataObject data = Clipboard.GetDataObject();
			string typename = typeof(CommunicationClipboard).FullName;
			
			// Returns null when the clipboard holds no data in this format, or when that data is
			// not a CommunicationClipboard.
			if (data.GetDataPresent(typename))
            {
                entries = data.GetData(typename) as CommunicationClipboard;
			} 
			return entries;
		}

		#endregion

		#region eventhandling

		/// <summary>
		/// assembly resolving to know it by serialising
		/// </summary>
		private static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			// Only an exact full-name match is returned. Null lets normal resolution failure
			// continue.
			foreach (System.Reflection.Assembly a in ((System.AppDomain)sender).GetAssemblies())
			{
				if (a.FullName == args.Name)
				{
					return a;
				}
			}
			return null;
		}

		#endregion		
	}
}
