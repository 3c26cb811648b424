/*
 * Turns EtherCAT XML description files into device and module description objects collected in
 * _devdescbuilders. Import clears the ESI messages and the builder list. It then runs
 * ReadEthercatXMLFile, which calls CollectEthercatDevices and afterwards links devices of the same
 * file that share modules through a common identification. ReadEthercatFile and
 * ReadEthercatModuleFile deserialize the XML with XmlSerializer and pass each device or module to
 * AddDeviceDesc, which filters for a reimport, drops duplicates, marks hidden types and gives
 * repeated device ids a suffix. Module images become temporary icon files whose paths are kept in
 * _liTemporaryFiles, and static helpers parse hex and boolean text and build identifiers.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using System.Text;
using System.Drawing;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;

#endregion

namespace PELTELOR.ElreVia.Ethercat
{
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{C4AFD144-43DA-4046-8C57-EDD48E9BE8ED}")]
    public partial class EthercatDeviceDescriptionConverter : IDeviceDescriptionConverter4
    {
        #region member
        /// <summary>
        /// When set, AddDeviceDesc keeps only descriptions whose id equals _stReimportDeviceId, and
        /// ShowError shows no message box while _messages is null.
        /// </summary>
        protected bool _bReimportInProgress;
        private String _stTempPath;
		#endregion
		#region interface
		/// <summary>
		/// May be null; ShowError treats a null list as the signal to report errors directly
		/// instead of collecting them.
		/// </summary>
		public List<ConverterMessage> Messages
		{
			get
			{
				return _messages;
			}
		}

		/// <summary>
		/// Errors go into _messages with an empty detail text when that list exists; otherwise they
		/// go to the message service, or are dropped during a reimport.
		/// </summary>
		internal void ShowError(string stError)
		{
			if (_messages == null)
			{
				if (!_bReimportInProgress)
				{
					APEnvironment.MessageService.Error(stError, stError);
				}
			}
			else
			{
				this._messages.Add(new ConverterMessage(DeviceDescriptionMessageSeverity.Error, stError, String.Empty));
			}
		}

		/// <summary>
		/// Fuer jede EtherCAT-Definitionsdatei wird eine Instanz des
		/// Konverters angelegt.
		/// Import reads the contents of the converters file
		/// </summary>
		/// <param name="stream">Data source.</param>
		/// <param name="stStreamName">Representation of the data source in a path format.</param>
		/// <returns>Returns true if import was successful</returns>
		public bool Import(Stream stream, string stStreamName)
		{
			// Only the ESI category is cleared, so messages from earlier imports in that category
			// do not mix with this file's messages.
			APEnvironment.MessageStorage.ClearMessages(ESIMessageCategory.Instance);

			// Clearing the builders makes each Import start from an empty set, but _liAllModules
			// is not cleared here and can still hold modules from earlier imports.
			_devdescbuilders.Clear();
			ReadEthercatXMLFile(stream, stStreamName);

			// Every path that returns yields true; any exception thrown while reading reaches the
			// caller instead.
			return true;
		}

        /// <summary>
        /// Accepts "1" and anything bool.TryParse understands, such as "true" or "False"; "0", an
        /// empty string or other text all yield false.
        /// </summary>
        internal bool GetBoolValue(String stValue)
        {
            bool bValue = false;
            if (stValue == "1")
                bValue = true;
            else
                bool.TryParse(stValue, out bValue);

            return bValue;
        }

        /// <summary>
        /// Normalizes a number to uppercase hex without prefix: "#x1a" becomes "1A", and the
        /// decimal text "26" also becomes "1A".
        /// </summary>
        internal static String GetStringValueHex(String stValue)
        {
            stValue = stValue.ToUpperInvariant();

            uint ui;
            // Every "#X" in the text is removed before parsing, not only a leading one.
            if (stValue.Contains("#X"))
            {
                if (uint.TryParse(stValue.Replace("#X", ""), System.Globalization.NumberStyles.HexNumber, null, out ui))
                {
                    return ui.ToString("X");
                }
            }
            else if(uint.TryParse(stValue, out ui))
                return ui.ToString("X");
            
            // Reached both for decimal text that does not parse and for "#X" text whose remainder
            // is not valid hex.
            throw new Exception("Could not parse value " + stValue);
        }

        /// <summary>
        /// Checks whether a specified charact is a hexadecimal digit
        /// </summary>
        /// <param name="c">character to check</param>
        /// <returns>true if character is a hexadecimal</returns>
        public static bool IsHexDigit(char c)
        {
            // Compares code points, so after uppercasing only 'A' to 'F' and '0' to '9' count as
            // hex digits.
            int iA = System.Convert.ToInt32('A');
            int i0 = System.Convert.ToInt32('0');

            c = char.ToUpper(c);

            int iChar = System.Convert.ToInt32(c);

            if ((iChar >= iA) && (iChar < (iA + 6)))
                return true;
            if ((iChar >= i0) && (iChar < (i0 + 10)))
                return true;

            return false;
        }

        /// <summary>
        /// Converts hex values (1 or 2 characters) to bytes
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private static byte HexToByte(string hex)
        {
            // Callers must pass one or two characters; a pair that does not parse as hex gives 0,
            // because TryParse leaves the output at 0.
            if (hex.Length > 2 || hex.Length <= 0)
                throw new ArgumentException("hex must be 1 or 2 characters in length");
            byte newByte;
            byte.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out newByte);
            return newByte;
        }

        /// <summary>
        /// Get bytes from hex string discarding any invalid hex digits
        /// </summary>
        /// <param name="hexString">string to convert</param>
        /// <param name="discarded">number discarded chars</param>
        /// <returns>byte array</returns>
        public static byte[] GetBytes(string hexString, out int discarded)
        {
            // Example: "0A-1b-C" keeps "0A1bC" with two dashes discarded, then drops the odd
            // trailing 'C' (discarded = 3), giving {0x0A, 0x1B}.
            discarded = 0;
            string newString = "";
            char c;
            // remove any characters that are not hex digits (and count discarded chars)
            for (int i = 0; i < hexString.Length; i++)
            {
                c = hexString[i];
                if (IsHexDigit(c))
                    newString += c;
                else
                    ++discarded;
            }
            // if odd number of characters, discard last character
            if (newString.Length % 2 != 0)
            {
                ++discarded;
                newString = newString.Substring(0, newString.Length - 1);
            }

            // After the trimming, the string has an even length, so every pair read below exists.
            int byteLength = newString.Length / 2;
            byte[] bytes = new byte[byteLength];
            string hex;
            int j = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                hex = new String(new Char[] { newString[j], newString[j + 1] });
                bytes[i] = HexToByte(hex);
                j = j + 2;
            }
            return bytes;
        }

        /// <summary>
        /// Modules are recorded in _liAllModules before any filter, so ReadEthercatXMLFile also
        /// sees modules that are not added to _devdescbuilders.
        /// </summary>
        private void AddDeviceDesc(object value)
        {
            if (value is ETCModule)
            {
                _liAllModules.Add(value as ETCModule);
            }

			// if _bReimportInProgress is true, only Devices of type ETCLogicalDevice or ETCDevice with id _stReimportDeviceId shall be added
			if(_bReimportInProgress)
			{
				// Each of the three kinds is filtered against the same reimport id; any other
				// object type passes this step unchanged.
				if (value is ETCLogicalDevice)
				{
					if ((value as ETCLogicalDevice).GetDeviceIdString() != this._stReimportDeviceId) return;
				}
				else if(value is ETCDevice)
				{
					if((value as ETCDevice).GetDeviceIdString() != this._stReimportDeviceId) return;
				}

                if (value is ETCModule)
                {
                    if ((value as ETCModule).GetDeviceIdString() != this._stReimportDeviceId) return;
                }
			}

			// Modules with an equal id, and logical devices with an equal id and revision, are
			// skipped. Plain ETCDevice entries are not skipped here; they are renamed below.
			foreach(object obj in _devdescbuilders)
			{
                if (obj is ETCModule && value is ETCModule)
                {
                    if ((obj as ETCModule).GetDeviceIdString() == (value as ETCModule).GetDeviceIdString())
                        return;
                }

				if((obj is ETCLogicalDevice) && (value is ETCLogicalDevice))
				{
                    if ((obj as ETCLogicalDevice).GetDeviceIdString() == (value as ETCLogicalDevice).GetDeviceIdString()
                        &&
						(obj as ETCLogicalDevice).sProductRevisionNo == (value as ETCLogicalDevice).sProductRevisionNo
						)
						return;
				}
			}

			if( value is ETCDevice )
			{
				ETCDevice etcDev = value as ETCDevice;

				//Check if types are marked to be hidden
				foreach (KeyValuePair<String, String> p in _alHideTypes)
				{
					// Every matching entry of _alHideTypes is checked; a device is hidden when
					// both product code and revision equal a pair.
					if (etcDev.sProductCode == p.Key && etcDev.sProductRevisionNo == p.Value)
						etcDev.bHide = true;
				}

				//devices with duplicate Ids will get the suffixes starting from 1
				bool bDevExists = true;
				// The suffix counter keeps rising across passes. The outer loop rescans the whole
				// list after any match, so the final suffix is checked against every ETCDevice
				// already added.
				int iSuffix = 1;
				while (bDevExists)
				{
				    bDevExists = false;
				    foreach (object obj in _devdescbuilders)
				    {
				        if (obj is ETCDevice)
				        {
				            while ((obj as ETCDevice).GetDeviceIdString() == (value as ETCDevice).GetDeviceIdString())
				            {
				                (value as ETCDevice).stIdSuffix = iSuffix.ToString();
				                iSuffix++;
				                bDevExists = true;
				            }
				        }
				    }
				}
			}
			// Reached only if no filter or duplicate check returned earlier.
			this._devdescbuilders.Add(value);
		}

        /// <summary>
        /// Builds a string identifier key out of the string identifier T_DeviceName.
        /// </summary>
        /// <param name="stBase">base of key</param>
        /// <returns>Token-Key</returns>
        internal static String BuildStringIdentifier(String stBase)
        {
            // One-character buffer used to UTF-8 encode each non-alphanumeric character on its
            // own.
            char[] s = new char[1]; 
            StringBuilder sb = new StringBuilder(stBase.Length * 2);

            // stBase must be non-empty, because its first character is read without a check. A
            // leading digit gets a '_' prefix.
            if ("0123456789".IndexOf(stBase[0]) >= 0)
                sb.Append('_');
            foreach (char c in stBase)
            {
                if (c>='a' && c<='z' || c>='A' && c<='Z' || c>='0' && c<='9')
                    sb.Append(c);
                else
                {
                    s[0] = c;
                    // Example: "1 ä" becomes "_1", then a space gives "20" and 'ä' gives its UTF-8
                    // bytes "C3A4", so the result is "_120C3A4".
                    byte[] encodedBytes = Encoding.UTF8.GetBytes(s);
                    for(int i=0; i<encodedBytes.Length; i++)
                        sb.AppendFormat("{0:X2}", encodedBytes[i]);
                }
            }

            return sb.ToString();
        }


        /// <summary>
        /// Builds a string identifier key out of the string identifier T_DeviceName. All characters 
        /// that are not allowed in T_DeviceName are changed to '_'
        /// </summary>
        /// <param name="stBase">base of key</param>
        /// <returns>Token-Key</returns>
        public static String BuildIecIdentifier(String stBase)
        {
            // Tracks whether the last appended character is '_', so that a run of other characters
            // collapses into one underscore.
            bool bAddUnderscore = false;
            StringBuilder sb = new StringBuilder();

            // Example: "1-Port  Box" gives "_1_Port_Box". The prefix '_' sets the flag, the digit
            // clears it, and the dash and the double space each add one '_'.
            if ("0123456789".IndexOf(stBase[0]) >= 0)
            {
                sb.Append('_');
                bAddUnderscore = true;
            }
            foreach (char c in stBase)
            {
                if (c >= '0' && c <= '9' || c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')
                {
                    sb.Append(c);
                    bAddUnderscore = false;
                }
                else if (!bAddUnderscore)
                {
                    sb.Append('_');
                    bAddUnderscore = true;
                }
            }

            String stNameComp = sb.ToString();

            // Only the first token is examined. If the scanner does not classify it as an
            // identifier, a trailing underscore is appended.
            IScanner myScanner = APEnvironment.LanguageModelMgr.CreateScanner(stNameComp, false, false, false, false);
            IToken myToken;
            myScanner.GetNext(out myToken);
            if (myToken.Type == TokenType.Ident)
                return stNameComp;
            else
                return stNameComp + '_';
        }

        #region Read

		/// <summary>
		/// ReadModuleFile reads an xml module file
		/// </summary>
		/// <param name="fsSource"></param>
		/// <returns></returns>
		private EtherCATModuleClass.EtherCATModule ReadModuleFile(Stream fsSource)
		{
			// Returns null when the root element does not match the EtherCATModule type, so
			// callers must check the result.
			EtherCATModuleClass.EtherCATModule myModule = null;
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.IgnoreComments = true;
			settings.IgnoreWhitespace = true;

			XmlReader xrReader = XmlReader.Create(fsSource, settings);

			if(xrReader != null)
			{
				XmlSerializer serializer = new XmlSerializer(typeof(EtherCATModuleClass.EtherCATModule));

				// CanDeserialize tests the root element first, so a file of another kind yields
				// null instead of a serializer exception.
				if(serializer.CanDeserialize(xrReader))
				{
					Object objDeserialized = serializer.Deserialize(xrReader);
					Type myType = objDeserialized.GetType();

					if(objDeserialized is EtherCATModuleClass.EtherCATModule)
					{
						myModule = (EtherCATModuleClass.EtherCATModule)(objDeserialized);
					}
				}
				xrReader.Close();
			}

			return myModule;
		}


		/// <summary>
		/// ReadEthercatModuleFile reads an xml module file
		/// </summary>
		/// <param name="fsSource"></param>
		/// <param name="fsName"></param>
		private void ReadEthercatModuleFile(Stream fsSource, String fsName)
		{
			// A null result, from a non-matching file, adds nothing.
			EtherCATModuleClass.EtherCATModule myModule = ReadModuleFile(fsSource);

			if (myModule != null)
			{
				foreach (EtherCATModuleClass.ModuleType myModuleType in myModule.Modules)
				{
					ETCModule module = new ETCModule();
					module.Vendor = myModule.Vendor;
					module.Module = myModuleType;
					// An icon is made only for 16x14 image data when the module type has a value;
					// that value names the icon file.
					if (myModuleType.Item != null)
					{
						if (myModuleType.ItemElementName == EtherCATModuleClass.ItemChoiceType1.ImageData16x14)
						{
							byte[] imageData = (myModuleType.Item as byte[]);
							if (myModuleType != null)
							{
								if (myModuleType.Type != null && myModuleType.Type.Value != null && imageData != null)
								{
									module.IconFile = CreateIcon(imageData, myModuleType.Type.Value);
								}
							}
						}
					}
					// The full path is resolved against the current directory. ReadEthercatXMLFile
					// later compares only the file name part of it.
					String stModuleFilePath = Path.GetFullPath(fsName);
					module.sFileName = stModuleFilePath;
					this.AddDeviceDesc(module);
				}
			}
		}

		private byte[] GetImageData(XmlNode xnImage)
		{
			string hexStr = xnImage.InnerText.Trim();
			// Two hex characters make one byte; "424D" gives {0x42, 0x4D}. The text must have an
			// even length, since Substring throws for a single trailing character, and a pair that
			// does not parse is stored as 0.
			byte[] data = new byte[hexStr.Length / 2];

			for (int i = 0; i < hexStr.Length; i += 2)
			{
				byte output;
				Byte.TryParse(hexStr.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out output);
				data[i / 2] = output;
			}
			return data;
		}

		//name: stFileName
		//Erstellung der Icon-Datei
		private string CreateIcon(byte[] iconData, string stFileName)
		{
			string stIconFile = null;
			if (iconData.Length > 10)
			{
				// More than ten bytes are required so that the two-byte type and the four-byte
				// size at offset 2 can be read.
				ushort usType = BitConverter.ToUInt16(iconData, 0);
				uint uSize = BitConverter.ToUInt32(iconData, 2);

				// 0x4D42 is "BM" read little-endian, the bitmap signature. If the header declares
				// more bytes than are present, the data is zero-padded to that size before Bitmap
				// reads it.
				if (usType == 0x4D42 && uSize > iconData.Length) //BM
				{
					byte[] newData = new byte[uSize];
					iconData.CopyTo(newData, 0);
					iconData = newData;
				}
			}
			try
			{
				using (MemoryStream ms = new MemoryStream(iconData))
				{
					// Creates the icon file.
					Bitmap bm = new Bitmap(ms);

					// A 32-bit ARGB copy is built so that pixels can carry alpha; pure magenta
					// (R=255, G=0, B=255) is treated as the background key.
					Bitmap bitmap = new Bitmap(bm.Width, bm.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

					// Replace the magenta color with a transparency value to 
					// the new bitmap file.
					for (int ix = 0; ix < bm.Width; ++ix)
					{
						for (int iy = 0; iy < bm.Height; ++iy)
						{
							Color pixelColor = bm.GetPixel(ix, iy);

							if (pixelColor.R == 0xFF && pixelColor.B == 0xFF
								&& pixelColor.G == 0x00)
							{
								// Output it like that to get a 100% transparant background
								bitmap.SetPixel(ix, iy, Color.FromArgb(0xFF, Color.Transparent));
							}
							else
							{
								bitmap.SetPixel(ix, iy, pixelColor);
							}
						}
					}

					Icon icon = GraphicsHelper.IconFromBitmap(bitmap);

					// Write the icon to a temporary file.
					using (MemoryStream msIcon = new MemoryStream())
					{
						icon.Save(msIcon);
						// GetBuffer returns the stream's internal buffer, which can be longer than
						// the bytes written, and the whole buffer is written to the file.
						byte[] iconBytes = msIcon.GetBuffer();
						// In the ICO format, byte 9 is the reserved field of the first directory
						// entry, which must be 0.
						if (iconBytes[9] != 0)
							iconBytes[9] = 0;

						AuthFileStream afsFile = null;
						// The name comes from stFileName, so modules with the same type value
						// write to the same temp file.
						stIconFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(stFileName) + ".ico");
						try
						{
							afsFile = AuthFile.Open(stIconFile, FileMode.Create, FileAccess.Write, FileShare.None);
							afsFile.Write(iconBytes, 0, iconBytes.Length);
							// The path is recorded only after a successful write.
							_liTemporaryFiles.Add(stIconFile);
						}
						finally
						{
							if (afsFile != null)
								afsFile.Close();
						}
					}

					bm.Dispose();
					bitmap.Dispose();
				}
			}
			catch
			{
				// Any failure while decoding, converting or writing leaves the module without an
				// icon instead of stopping the import.
				stIconFile = null;
			}

			return stIconFile;
		}

		/// <summary>
		/// ReadEthercatFile reads an xml device description file
		/// </summary>
		/// <param name="fsSource"></param>
		/// <param name="fsName"></param>
		private EtherCATInfoClass.EtherCATInfo ReadEthercatFile(Stream fsSource, String fsName)
		{
			// Returns null when the root element is not EtherCATInfo.
			EtherCATInfoClass.EtherCATInfo myInfo = null;
			XmlTextReader xtrReader = new XmlTextReader(fsSource);

			if (xtrReader != null)
			{
				// With no resolver, external DTDs or entities referenced by the file are not
				// fetched.
				xtrReader.XmlResolver = null;
				if (fsSource != null)
				{
					XmlSerializer serializer = new XmlSerializer(typeof(EtherCATInfoClass.EtherCATInfo));

					if (serializer.CanDeserialize(xtrReader))
					{
						Object objDeserialized = serializer.Deserialize(xtrReader);
						Type myType = objDeserialized.GetType();

						if (objDeserialized is EtherCATInfoClass.EtherCATInfo)
						{
							myInfo = (EtherCATInfoClass.EtherCATInfo)(objDeserialized);

							// Each device of the file is wrapped with the file's full path and the
							// vendor shared by the whole file before going through AddDeviceDesc.
							foreach (EtherCATInfoClass.EtherCATInfoDescriptionsDevice myDevice in myInfo.Descriptions.Devices)
							{
								ETCXmlDevice xmlDevice = new ETCXmlDevice();
								String stDeviceFilePath = Path.GetFullPath(fsName);
								xmlDevice.sFileName = stDeviceFilePath;
								xmlDevice.Device = myDevice;
								xmlDevice.Vendor = myInfo.Vendor;
								this.AddDeviceDesc(xmlDevice);
							}
						}
					}
				}
				xtrReader.Close();
			}
			return myInfo;
		}

		/// <summary>
		/// Reads all devices of the file and assigns a common identification to
		/// devices which share modules
		/// </summary>
		/// <param name="fsSource"></param>
		/// <param name="fsName"></param>
		private void ReadEthercatXMLFile(Stream fsSource, String fsName)
		{
			// Fills _liAllModules; the grouping below depends on the module-to-device links it
			// sets.
			CollectEthercatDevices(fsSource, fsName);

			if (_liAllModules.Count > 0)
			{
				// modules of this file, sorted by their device
				LDictionary<ETCDevice, LDictionary<ETCModule, String>> dictDeviceModules = new LDictionary<ETCDevice, LDictionary<ETCModule, String>>();
				foreach (ETCModule module in _liAllModules)
				{
					// Only modules whose file name equals this file's name and that know their
					// device are used, which excludes modules left in _liAllModules from other
					// files.
					if (module.etcDevice != null && Path.GetFileName(module.sFileName) == Path.GetFileName(fsName))
					{
						LDictionary<ETCModule, String> dictModules;
						if (!dictDeviceModules.TryGetValue(module.etcDevice, out dictModules))
						{
							dictModules = new LDictionary<ETCModule, String>();
							dictDeviceModules.Add(module.etcDevice, dictModules);
						}
						dictModules.Add(module, module.GetDeviceIdString());
					}
				}

				// group the devices which share at least one module
				List<Tuple<List<ETCDevice>, LDictionary<ETCModule, String>>> liGroups = new List<Tuple<List<ETCDevice>, LDictionary<ETCModule, String>>>();
				// A device joins the first group holding a module with an equal id, for each of
				// its modules. It can therefore enter several groups, and groups are never merged
				// with each other.
				foreach (KeyValuePair<ETCDevice, LDictionary<ETCModule, String>> kvDevice in dictDeviceModules)
				{
					bool bGroupFound = false;
					foreach (KeyValuePair<ETCModule, String> kvModule in kvDevice.Value)
					{
						foreach (Tuple<List<ETCDevice>, LDictionary<ETCModule, String>> group in liGroups)
						{
							if (group.Item2.ContainsValue(kvModule.Value))
							{
								bGroupFound = true;
								if (!group.Item1.Contains(kvDevice.Key))
									group.Item1.Add(kvDevice.Key);

								foreach (KeyValuePair<ETCModule, String> kvDeviceModule in kvDevice.Value)
								{
									if (!group.Item2.ContainsKey(kvDeviceModule.Key))
										group.Item2.Add(kvDeviceModule.Key, kvDeviceModule.Value);
								}
								break;
							}
						}
					}

					// A new group reuses the device's own module dictionary, so later devices that
					// match add their modules into that same dictionary.
					if (!bGroupFound)
					{
						List<ETCDevice> liDevices = new List<ETCDevice>();
						liDevices.Add(kvDevice.Key);
						liGroups.Add(new Tuple<List<ETCDevice>, LDictionary<ETCModule, String>>(liDevices, kvDevice.Value));
					}
				}

				// the common identification is the AND of all product codes of a group
				foreach (Tuple<List<ETCDevice>, LDictionary<ETCModule, String>> group in liGroups)
				{
					// Starts with all bits set and ANDs in each hex product code; codes 0x1234 and
					// 0x1236 give 0x1234. A code that does not parse counts as 0.
					uint uiCommonIdentification = uint.MaxValue;
					foreach (ETCDevice device in group.Item1)
					{
						uint uiProductCode;
						uint.TryParse(device.sProductCode, System.Globalization.NumberStyles.HexNumber, null, out uiProductCode);
						uiCommonIdentification &= uiProductCode;
					}

					// A result of 0 means the codes share no bit, and that group's devices and
					// modules keep their current value.
					if (uiCommonIdentification != 0)
					{
						foreach (ETCDevice device in group.Item1)
						{
							device.uiCommonIdentification = uiCommonIdentification;
						}
						foreach (ETCModule module in group.Item2.Keys)
						{
							module.uiCommonIdentification = uiCommonIdentification;
						}
					}
				}
			}
		}

		#endregion
		#endregion
	}
}
