/*
 * Builds CANopen EDS device description files and installs them in the device repository. There
 * are two paths. One is built on a CANSlaveParameter: it hands the whole export to that object's
 * OD and installs the file only when the export reports success. The other is built from
 * CANSlaveParams: it writes the header sections into an IniFile itself, fills a CANObjectDirectory
 * with communication, PDO mapping and SDO-range objects, exports the directory into the same
 * IniFile, then writes and installs the file. Installing runs the file through a converter
 * component looked up by a fixed Guid and imports every description that converter returns.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.IniFiles;
using System.Globalization;
using System.IO;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using System.Threading;
using System.Diagnostics;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
	/// <summary>
	/// Holds no state besides the optional slave parameter, so the CANSlaveParams path can be used
	/// on any instance.
	/// </summary>
	class EDSExport
	{
	    /// <summary>
	    /// Stays null when the parameterless constructor is used. ExportTo and the parameterless
	    /// InstallDevice read it, so they need the other constructor.
	    /// </summary>
	    private readonly CANSlaveParameter _slaveParameter;

	    public EDSExport()
	    {
	    }

	    /// <summary>Exports the slave's object dictionary as it is configured (CANObjectDictionary.Export).</summary>
	    public EDSExport(CANSlaveParameter slaveParameter)
	    {
	        // Only stored here; nothing reads it until an export or install is requested.
	        _slaveParameter = slaveParameter;
	    }

	    /// <summary>
	    /// Asks for the file, writes the slave's EDS file there and installs it in the device
	    /// repository; does nothing if the user cancels the dialog.
	    /// </summary>
	    public void ExportEDSFile(string stDeviceName)
	    {
	        // The using block disposes the dialog however the method leaves, including when the
	        // export or install throws.
	        using (SaveFileDialog dlgFileDialog = new SaveFileDialog())
	        {
	            // Only the .eds extension is offered, and it is added when the user types a name
	            // without one.
	            dlgFileDialog.DefaultExt = ".eds";
	            dlgFileDialog.Filter = "CANopen eds files (*.eds)|*.eds";
	            dlgFileDialog.FileName = stDeviceName;
	            // The && short-circuits, so the file is installed only after the user confirmed
	            // the dialog and ExportTo returned true.
	            if (dlgFileDialog.ShowDialog() == DialogResult.OK && ExportTo(dlgFileDialog.FileName))
	                InstallDevice(dlgFileDialog.FileName);
	        }
	    }

	    /// <summary>Installs the slave's EDS file in the device repository, written to a temporary file first.</summary>
	    public bool InstallDevice()
	    {
	        // A fresh Guid-named folder under the temp path keeps this export from clashing with
	        // files of other exports.
	        string stDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
	        Directory.CreateDirectory(stDirectory);
	        try
	        {
	            // Falls back to "CANopenDevice.eds" when the product name is null or empty, so the
	            // file name is never just ".eds".
	            string stFileName = Path.Combine(stDirectory, (string.IsNullOrEmpty(_slaveParameter.stProductName) ? "CANopenDevice" : _slaveParameter.stProductName) + ".eds");
	            // The install is attempted only if the export returned true. The return value is
	            // computed before the finally block runs, so the file still exists while it is
	            // imported.
	            return ExportTo(stFileName) && InstallDevice(stFileName);
	        }
	        finally
	        {
	            // Deletes the folder recursively, even when the export or install throws, so no
	            // temporary EDS file is left behind.
	            Directory.Delete(stDirectory, true);
	        }
	    }

	    private bool ExportTo(string stFileName)
	    {
	        // Passes vendor name, product name and safety flag through; the boolean result decides
	        // whether the callers install the file.
	        return _slaveParameter.OD.Export(stFileName, _slaveParameter.stVendorName, _slaveParameter.stProductName, _slaveParameter.IsSafety);
	    }

	    public void ExportEDSFile(string stDeviceName, CANSlaveParams slaveparams)
	    {
	        // Unlike the other overload, this dialog is not wrapped in a using block.
	        SaveFileDialog dlgFileDialog = new SaveFileDialog();
	        dlgFileDialog.DefaultExt = ".eds";
	        dlgFileDialog.Filter = "CANopen eds files (*.eds)|*.eds";
	        dlgFileDialog.FileName = stDeviceName;
	
	        // Show save file dialog box
	        if (dlgFileDialog.ShowDialog() == DialogResult.OK)
	        {
	            // The bool returned by SaveEdsFile is dropped; failures are already reported
	            // inside it through the message service.
	            SaveEdsFile(dlgFileDialog.FileName, slaveparams);
	        }

	    }

		/// <summary>
		/// Starts the export of EDS file
		/// </summary>
		/// <param name="stFileName">The EDS output filename</param>
		private bool SaveEdsFile(string stFileName, CANSlaveParams slaveparams)
		{
			// Sections and entries go into this IniFile in the order they are added: Comments,
			// FileInfo, DeviceInfo and DummyUsage first, then every section the object directory
			// exports.
			IniFile iniFile = new IniFile();
			iniFile.Normalize = false;
			string stSection;

			// creates a comment section
			stSection = "Comments";
			iniFile.AddSection(stSection);
			// Declares an empty comment block; no comment lines follow.
			iniFile.AddEntry(stSection, "Lines", "0");

			// creates the file info section
			stSection = "FileInfo";
			iniFile.AddSection(stSection);
			// Only the bare file name is stored, not the folder chosen in the dialog.
			iniFile.AddEntry(stSection, "FileName", Path.GetFileName(stFileName));
			iniFile.AddEntry(stSection, "FileVersion", "1"); // required
			iniFile.AddEntry(stSection, "FileRevision", "0");
			iniFile.AddEntry(stSection, "EDSVersion", "4.0");
			iniFile.AddEntry(stSection, "Description", slaveparams.stProductName);
			DateTime now = System.DateTime.Now;

			// The time uses the en-US format so that "tt" yields an AM/PM marker; for example,
			// 2:05 in the afternoon becomes "02:05PM".
			CultureInfo enUs = new CultureInfo("en-US", false);
			DateTimeFormatInfo dateTimeInfo = enUs.DateTimeFormat;
			string stTime = now.ToString("hh:mmtt", dateTimeInfo);
			// The date format takes no explicit culture. Its hyphens are literal, giving two-digit
			// month, two-digit day and four-digit year.
			string stDate = now.ToString("MM-dd-yyyy");

			iniFile.AddEntry(stSection, "CreationTime", stTime);
			iniFile.AddEntry(stSection, "CreationDate", stDate);
			iniFile.AddEntry(stSection, "CreatedBy", "ElreVia V3.x");
			// Creation and modification stamps get the same values, because every export builds a
			// new file.
			iniFile.AddEntry(stSection, "ModificationTime", stTime);
			iniFile.AddEntry(stSection, "ModificationDate", stDate);
			iniFile.AddEntry(stSection, "ModifiedBy", "ElreVia V3.x");

			// creates the device info section
			stSection = "DeviceInfo";
			iniFile.AddSection(stSection);
			iniFile.AddEntry(stSection, "VendorName", slaveparams.stVendorName);
			// Vendor, product and revision numbers are each formatted with width 4 by
			// EDSHelper.ConvertStringAsHex; the same values are reused in the 0x1018 identity
			// object below.
			iniFile.AddEntry(stSection, "VendorNumber", EDSHelper.ConvertStringAsHex(slaveparams.uiVendorNumber, 4));
			iniFile.AddEntry(stSection, "ProductName", slaveparams.stProductName);
			iniFile.AddEntry(stSection, "ProductNumber", EDSHelper.ConvertStringAsHex(slaveparams.uiProductNumber, 4));
			iniFile.AddEntry(stSection, "RevisionNumber", EDSHelper.ConvertStringAsHex(slaveparams.uiRevisionNumber, 4));
			iniFile.AddEntry(stSection, "OrderCode", "0");
			// Every listed baud rate from 10 to 1000 is declared as supported, whatever the slave
			// parameters say.
			iniFile.AddEntry(stSection, "BaudRate_10", "1");
			iniFile.AddEntry(stSection, "BaudRate_20", "1");
			iniFile.AddEntry(stSection, "BaudRate_50", "1");
			iniFile.AddEntry(stSection, "BaudRate_125", "1");
			iniFile.AddEntry(stSection, "BaudRate_250", "1");
			iniFile.AddEntry(stSection, "BaudRate_500", "1");
			iniFile.AddEntry(stSection, "BaudRate_800", "1");
			iniFile.AddEntry(stSection, "BaudRate_1000", "1");
			iniFile.AddEntry(stSection, "DynamicChannelsSupported", "0");
			iniFile.AddEntry(stSection, "GroupMessaging", "0");
			iniFile.AddEntry(stSection, "LSS_Supported", "0");
			iniFile.AddEntry(stSection, "Granularity", "0");
			iniFile.AddEntry(stSection, "SimpleBootUpSlave", "0");
			iniFile.AddEntry(stSection, "SimpleBootUpMaster", "0");

			// Rounds the byte count up to whole 8-byte PDOs. For example, 10 bytes gives (10 + 7)
			// / 8 = 2 PDOs, 16 bytes also gives 2, and 0 bytes gives 0.
			uint uiTxPdosByte = (CANSlaveParams.GetNumberBytesTxPdos(slaveparams.liIoRange) + 7) / 8;
			uint uiRxPdosByte = (CANSlaveParams.GetNumberBytesRxPdos(slaveparams.liIoRange) + 7) / 8;

			// RX is written before TX here, while both counts were computed TX first.
			iniFile.AddEntry(stSection, "NrOfRXPDO", uiRxPdosByte.ToString());
			iniFile.AddEntry(stSection, "NrOfTXPDO",  uiTxPdosByte.ToString());

			// creates the dummy-definition section
			stSection = "DummyUsage";
			iniFile.AddSection(stSection);
			// Declares all seven dummy entries as unused.
			iniFile.AddEntry(stSection, "Dummy0001", "0");
			iniFile.AddEntry(stSection, "Dummy0002", "0");
			iniFile.AddEntry(stSection, "Dummy0003", "0");
			iniFile.AddEntry(stSection, "Dummy0004", "0");
			iniFile.AddEntry(stSection, "Dummy0005", "0");
			iniFile.AddEntry(stSection, "Dummy0006", "0");
			iniFile.AddEntry(stSection, "Dummy0007", "0");

			// Every CreateIndex and CreateIndexWithSub call adds to a SortedList keyed by index,
			// so a second object with the same index throws. CreateSubIndex attaches a sub-index
			// only to an existing parent created with CreateIndexWithSub, so each parent must be
			// created before its sub-indices.
			CANObjectDirectory objectDir = new CANObjectDirectory();
			
			//
			//	Part one: create mandatory objects
			//
			objectDir.CreateIndex("Device Type", 0x1000, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_CONST, EDSHelper.ConvertStringAsHex(slaveparams.uiDeviceType, 4), false, 0, 0xFFFFFFFF);
			// Creates 0x1000 and 0x1001 here because CANObjectDirectory.Export throws when either
			// of them is missing.
			objectDir.CreateIndex("Error Register", 0x1001, 7, CanTypeclass.UNSIGNED8, AccessType.ACCESS_RO, "0x00", false, 0, 0xFF);

			// Objects are not created in index order; the SortedList orders them by index on
			// export.
			objectDir.CreateIndex("Sync COB-ID", 0x1005, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_RW, "0x00000080", false);
			objectDir.CreateIndex("Communication Cycle Period", 0x1006, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_RW, "0x00000000", false);
			
			// Identity object
			objectDir.CreateIndexWithSub("Identity Object", 0x1018, 9);
			// Sub-index 0 holds the number of entries; here it is "0x3", matching sub-indices 1 to
			// 3 below, with limits 1 to 3.
			objectDir.CreateSubIndex("number of entries", 0x1018, 0, 7, CanTypeclass.UNSIGNED8, AccessType.ACCESS_RO, "0x3", false, 1, 3);
			objectDir.CreateSubIndex("Vendor Id", 0x1018, 1, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_RO, EDSHelper.ConvertStringAsHex(slaveparams.uiVendorNumber, 4), false, 0, 0xFFFFFFFF);
			objectDir.CreateSubIndex("Product Code", 0x1018, 2, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_RO, EDSHelper.ConvertStringAsHex(slaveparams.uiProductNumber, 4), false, 0, 0xFFFFFFFF);
			objectDir.CreateSubIndex("Revision number", 0x1018, 3, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_RO, EDSHelper.ConvertStringAsHex(slaveparams.uiRevisionNumber, 4), false, 0, 0xFFFFFFFF);

			// These objects use the overloads without limits, so their sections get no LowLimit or
			// HighLimit entries.
			objectDir.CreateIndex("guard time", 0x100C, 7, CanTypeclass.UNSIGNED16, AccessType.ACCESS_RW, "0", false);
			objectDir.CreateIndex("life time factor", 0x100D, 7, CanTypeclass.UNSIGNED8, AccessType.ACCESS_RW, "0", false);
			// The default value is kept as the text "$NODEID+0x80" instead of a fixed number, so
			// it is written to the file unchanged.
			objectDir.CreateIndex("COB-ID EMCY", 0x1014, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_RW, "$NODEID+0x80", false);

			// Consumer Heartbeat Time
			objectDir.CreateIndexWithSub("Consumer Heartbeat Time", 0x1016, 8);
			// The entry count "0x1" matches the single consumer heartbeat sub-index created next,
			// with both limits set to 1.
			objectDir.CreateSubIndex("number of entries", 0x1016, 0, 7, CanTypeclass.UNSIGNED8, AccessType.ACCESS_RO, "0x1", false, 1, 1);
			objectDir.CreateSubIndex("Consumer Heartbeat Time", 0x1016, 1, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_RW, "0", false);

			// Unlike the other records, 0x1016 was created with object type 8, not 9.
			objectDir.CreateIndex("Producer Heartbeat Time", 0x1017, 7, CanTypeclass.UNSIGNED16, AccessType.ACCESS_RW, "0x0", false);

			System.Collections.ArrayList arTxPdo;
			System.Collections.ArrayList arRxPdo;

			// Builds the TX and RX PDO lists from the slave parameters; CreateMapping then turns
			// each list into communication, mapping and mapped-variable objects.
			ConfigHelper.CreatePDOMapping(slaveparams, out arTxPdo , out arRxPdo);

			// The TX and RX lists are processed in separate calls. If both map the same object
			// index, the second CreateIndexWithSub for it hits the duplicate key.
			CreateMapping(objectDir, arTxPdo);
			CreateMapping(objectDir, arRxPdo);

			// Writable SDO ranges get indices upward from 0x5000 and readable ones upward from
			// 0x5800. Both lie in 0x2000–0x5FFF, so Export lists them under ManufacturerObjects.
			uint uiIndex = 0x5000;
			uint uiIndexForPdo = 0x5800;

			foreach (SDOParameter sdoParameter in slaveparams.liSdoRange)
			{
				if (sdoParameter.accessType == SDOAccessType.Readable)
				{
					// Writes the assigned index back into the caller's SDOParameter. For example,
					// the second readable range gets 0x5801.
					sdoParameter.uiIndex = uiIndexForPdo++;
				}
				else
				{
					// After 0x800 writable ranges, this series reaches 0x5800 and would collide
					// with the readable series.
					sdoParameter.uiIndex = uiIndex++;
				}
				objectDir.CreateIndexWithSub(sdoParameter.stRangeName, sdoParameter.uiIndex, 9);
				// Sub-index 0 carries nCount, and both limits are pinned to that same value.
				objectDir.CreateSubIndex("number of entries", sdoParameter.uiIndex, 0, 7, 
					CanTypeclass.UNSIGNED8, 
					AccessType.ACCESS_RO,
					EDSHelper.ConvertStringAsHex((uint)sdoParameter.nCount, 2), false, (ulong)(uint)sdoParameter.nCount, (ulong)(uint)sdoParameter.nCount);

				CanTypeclass type;
				ulong min;
				ulong max;
				// Only the type is used below; the sub-indices are created without limits.
				GetDataType(sdoParameter.stDatatype, out type, out min, out max);

				for (int i = 0; i < sdoParameter.nCount; i++)
				{
					// Sub-indices are named after the range with a 1-based suffix. For example, a
					// range "Out" with nCount 2 yields "Out_1" and "Out_2" at sub-indices 1 and 2.
					// They have empty defaults, so no DefaultValue entry is written, and they are
					// not PDO-mappable.
					objectDir.CreateSubIndex(sdoParameter.stRangeName + "_" + (i + 1).ToString(),
						sdoParameter.uiIndex, 
						(uint)(i + 1),
						7,
						type,
                        sdoParameter.accessType == SDOAccessType.Readable ? AccessType.ACCESS_RO :
                         AccessType.ACCESS_WO,
						string.Empty, false);
				}
			}
			// write the directory into the file.
			objectDir.Export(iniFile, string.Empty);
			// write EDS file
			iniFile.WriteFileName(stFileName);

            // Only the file write is guarded. An exception thrown earlier, for example by a
            // duplicate index, leaves this method uncaught.
            try
            {
                // A write failure is reported through the message service and ends the method with
                // false, so nothing is installed.
                iniFile.Write(stFileName);
            }
            catch (Exception e)
            {
                SystemInstances.Engine.MessageService.Error(string.Format("Could not write device file '{0}': {1}",
                    stFileName, e.Message));
                // The result of the install is not checked, so true only means the file was
                // written.
                return false;
            }
            //Install the device in the device repository.
            InstallDevice(stFileName);

			return true;
		}

        /// <summary>
        /// Installs the given device in the device repository.
        /// </summary>
        /// <param name="stFileName">The EDS output filename</param>
        private static bool InstallDevice(string stFileName)
        {
            // This fixed Guid selects the component that provides the device description converter
            // factory.
            Guid id = new Guid("{1ce4a9c1-37d3-496c-9e80-cd99ad3807ee}");

            IDeviceDescriptionConverter converter;
            try
            {
                // Both a failed lookup and a failed cast throw inside this try, and so are
                // reported as a converter creation error.
                IDeviceDescriptionConverterFactory converterFactory = (IDeviceDescriptionConverterFactory)ComponentManager.Singleton.CreateInstance(id);

                // Debug.Assert is checked only in debug builds; in release builds a null factory
                // shows up as an exception from Create, which the catch reports.
                Debug.Assert(converterFactory != null);

                converter = converterFactory.Create();
            }
            catch (Exception e)
            {
                SystemInstances.Engine.MessageService.Error(string.Format("Could not create the device description converter '{0}': {1}",
                    id, e.Message));
                return false;
            }

            bool imported = false;
            try
            {
                // The stream is closed as soon as Import returns, so the file can be deleted
                // afterwards.
                using (FileStream stream = File.OpenRead(stFileName))
                {
                    // A false result is handled separately below, since Import can fail without
                    // throwing.
                    imported = converter.Import(stream, stFileName);
                }
            }
            catch (Exception e)
            {
                SystemInstances.Engine.MessageService.Error(string.Format("Could not import device file '{0}': {1}",
                    stFileName, e.Message));
                return false;
            }

            if (!imported)
            {
                SystemInstances.Engine.MessageService.Error(string.Format("Could not import device file '{0}'",
                    stFileName));
                return false;
            }

            // One imported file can yield several device descriptions; each is handed to the
            // repository in turn.
            for (int i = 0; i < converter.DeviceDescriptionCount; i++)
            {
                try
                {
                    // The converter writes the description into this stream, leaving its position
                    // at the end.
                    MemoryStream memStream = new MemoryStream();
                    converter.GetDeviceDescription(i, memStream);
                    // Rewinding to the start lets ImportDevice read the description from its first
                    // byte.
                    memStream.Position = 0;

                    string pathName = Path.GetDirectoryName(stFileName);

                    // Always imports into the first repository source and passes the folder of the
                    // EDS file.
                    DeviceRepository.ImportDevice(memStream, DeviceRepository.Sources[0], pathName);
                }
                catch
                {
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the device repository.
        /// </summary>
        /// <value>The device repository.</value>
        private static IDeviceRepository DeviceRepository
        {
            // Looked up again on every access instead of being cached.
            get { return (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName); }
        }
		
		/// <summary>
		/// Each entry in arPdo yields a communication record at its PDO index and a mapping record
		/// at that index plus 0x200; for example, 0x1400 and 0x1600, or 0x1800 and 0x1A00. It also
		/// creates one record for each mapped object index.
		/// </summary>
		internal void CreateMapping(CANObjectDirectory dir, System.Collections.ArrayList arPdo)
		{
			// Tracks the last mapped object index across all PDOs of this list. It starts at 0, so
			// the first mapping always creates a record.
			uint uiLastIndex = 0;
			for (int i = 0; i<arPdo.Count; i++)
			{
				bool bIsRxPdo = false;
				PDOEntry pdoEntry = (PDOEntry) arPdo[i];
				// The counter restarts at 1 for each list, so the TX and RX parameters are
				// numbered separately.
				string pdoCounter = (i + 1).ToString();
				// PDO indices from 0x1400 to 0x15FF are treated as receive PDOs; every other index
				// is treated as transmit.
				if (pdoEntry.uiPDOIndex >= 0x1400 &&
					pdoEntry.uiPDOIndex < 0x1600)
				{
					bIsRxPdo = true;
				}

				if (bIsRxPdo)
				{
					dir.CreateIndexWithSub("Receive PDO Communication Parameter " + pdoCounter, pdoEntry.uiPDOIndex, 9);
				}
				else
				{
					dir.CreateIndexWithSub("Transmit PDO Communication Parameter " + pdoCounter, pdoEntry.uiPDOIndex, 9);
				}
				// The entry count is "2" for receive and "5" for transmit, which matches the
				// sub-indices created below. The lower limit is 2 in both cases.
				dir.CreateSubIndex("number of entries", pdoEntry.uiPDOIndex, 0, 7,
					CanTypeclass.UNSIGNED8, 
					AccessType.ACCESS_RO,
					bIsRxPdo ? "2" : "5",
				   false, 
				   2,
				   (ulong)(bIsRxPdo ? 2 : 5));

               // Strips single quotes and turns a "16#" prefix into "0x"; for example, "16#200"
               // becomes "0x200".
               string cobid = pdoEntry.stGenericCobID.Replace("'", "").Replace("16#", "0x");
               dir.CreateSubIndex("COB-ID", pdoEntry.uiPDOIndex, 1, 7, CanTypeclass.UNSIGNED32, AccessType.ACCESS_RW,
                   cobid,
                  false, 1, 0xFFFFFFFF);

				dir.CreateSubIndex("Transmission Type", pdoEntry.uiPDOIndex, 2, 7, CanTypeclass.UNSIGNED8, AccessType.ACCESS_RW,
					EDSHelper.ConvertStringAsHex(pdoEntry.pdodata.usTransmissionType, 2), false, 0, 0xFF);
				// Only transmit PDOs get sub-indices 3 to 5. Sub-index 4 has an empty default, so
				// it gets no DefaultValue entry.
				if (!bIsRxPdo)
				{
					dir.CreateSubIndex("Inhibit Time", pdoEntry.uiPDOIndex, 3, 7, CanTypeclass.UNSIGNED16, AccessType.ACCESS_RW, "0x0000", false);
					dir.CreateSubIndex("Reserved", pdoEntry.uiPDOIndex, 4, 7, CanTypeclass.UNSIGNED8, AccessType.ACCESS_RW, string.Empty, false);
					dir.CreateSubIndex("Event Timer", pdoEntry.uiPDOIndex, 5, 7, CanTypeclass.UNSIGNED16, AccessType.ACCESS_RW, "0", false);
				}

				// create mapping parameters
				if (bIsRxPdo)
				{
					dir.CreateIndexWithSub("Receive PDO Mapping Parameter " + pdoCounter, pdoEntry.uiPDOIndex + 0x200, 9);
				}
				else
				{
					dir.CreateIndexWithSub("Transmit PDO Mapping Parameter " + pdoCounter, pdoEntry.uiPDOIndex + 0x200, 9);
				}
				// The mapping count is allowed to range from 0 to 64.
				dir.CreateSubIndex("number of entries", pdoEntry.uiPDOIndex + 0x200, 0, 7, CanTypeclass.UNSIGNED8, AccessType.ACCESS_RO, 
					EDSHelper.ConvertStringAsHex(pdoEntry.uiNumberOfPdoMapping, 2), false, 0, 64);

				// The loop is bounded by uiNumberOfPdoMapping, so only that many leading entries
				// of pdomapping are used.
				for (int j = 0; j<pdoEntry.uiNumberOfPdoMapping; j++)
				{
					PDOMapping pm = (PDOMapping)pdoEntry.pdomapping[j];

					SDOSubIndex subIndex = null;

					// create mapping entry 
					uint uiData = 0;
					// Packs index, sub-index and bit length into one 32-bit word; << binds tighter
					// than |. For example, index 0x2000, sub-index 1 and length 8 give 0x20000108.
					uiData = pm.uiIndex <<16 | (uint)pm.usSubIndex << 8 | pm.uiLength;

					// Every mapping entry gets the same name, "Mapping Entry ", with a trailing
					// space; sub-indices start at 1.
					dir.CreateSubIndex("Mapping Entry ", pdoEntry.uiPDOIndex + 0x200, (uint)(j + 1), 7, 
						CanTypeclass.UNSIGNED32, AccessType.ACCESS_RO, EDSHelper.ConvertStringAsHex(uiData, 8), false, 0, UInt32.MaxValue);

					// a new PDM mapping object is needed.
					if (uiLastIndex != pm.uiIndex)
					{
                        SDOIndexWithSub mappingObject = dir.CreateIndexWithSub(pm.stName, pm.uiIndex, 9);
					    // The refuse flags differ from VAR, so Export writes an ObjFlags entry for
					    // this record.
					    mappingObject.ObjFlags = ObjectFlags.REFUSE_WRITE | ObjectFlags.REFUSE_READ;

						// count of the mapping elements with the same index.
						uint uiNumber = 0;

						// Counts every mapping with this index in all PDOs of the list, using
						// their full pdomapping lists. For example, two TX PDOs that each map one
						// entry of 0x2000 give 2.
						foreach (PDOEntry tmpPdoEntry in arPdo)
						{
							foreach (PDOMapping mapping in tmpPdoEntry.pdomapping)
							{
								if (mapping.uiIndex == pm.uiIndex)
								{
									uiNumber++;
								}
							}
						}

						subIndex = dir.CreateSubIndex("number of entries", pm.uiIndex, 0, 7, CanTypeclass.UNSIGNED8, 
							AccessType.ACCESS_RO, EDSHelper.ConvertStringAsHex(uiNumber, 2), false, 
							uiNumber, uiNumber);

					    // Setting the flags through the SDOSubIndex changes the SDOIndex it wraps,
					    // which is what gets exported.
					    subIndex.ObjFlags = ObjectFlags.REFUSE_WRITE | ObjectFlags.REFUSE_READ;

						uiLastIndex = pm.uiIndex;
					}
					CanTypeclass dataType;
					ulong min; 
					ulong max;
					// Only the data type is used; the mapped variable is created without limits.
					GetDataType(pm.stDataType, out dataType, out min, out max);

					// The mapped variable is read-write in receive PDOs and read-only in transmit
					// PDOs. It is marked PDO-mappable, with no default.
					subIndex = dir.CreateSubIndex(pm.stName, pm.uiIndex, pm.usSubIndex, 7, dataType, 
						bIsRxPdo ? AccessType.ACCESS_RW : AccessType.ACCESS_RO, 
						string.Empty, true);
					// A subIndex whose parent record was never created is not attached to it, so
					// these flags only reach the file for mappings whose index got a record above.
					subIndex.ObjFlags = ObjectFlags.REFUSE_WRITE | ObjectFlags.REFUSE_READ;
				}

			}
		}

        /// <summary>
        /// Builds the type class and the min and max values to the given data type.
        /// </summary>
        /// <param name="stDatatype">The data type.</param>
        /// <param name="typeClass">The type class.</param>
        /// <param name="ulMinimum">Min value.</param>
        /// <param name="ulMaximum">Max value.</param>
        internal void GetDataType(string stDatatype, out CanTypeclass typeClass, out ulong ulMinimum, out ulong ulMaximum)
		{
			// Unrecognised type classes fall through the switch with INTEGER16 and both limits set
			// to 0.
			typeClass = CanTypeclass.INTEGER16;
			TypeClass Type_ = CANSlaveParams.GetClassDataType(stDatatype);

			ulMaximum = 0;
			ulMinimum = 0;

			switch (Type_)
			{
                case TypeClass.INT:
					typeClass = CanTypeclass.INTEGER16;
                    long sMin = -32768;
                    // Masks the negative minimum to 16 bits: -32768 & 0xFFFF = 0x8000, so
                    // ulMinimum is 32768.
                    ulMinimum = (ulong)(sMin & unchecked((uint)0xFFFF));
					ulMaximum = 32767;
					break;

                case TypeClass.UINT:
					typeClass = CanTypeclass.UNSIGNED16;
					ulMinimum = 0;
					ulMaximum = 65535;
					break;

                case TypeClass.SINT:
					typeClass = CanTypeclass.INTEGER8;
					long cMin =  -128;
					// Masks to 8 bits: -128 & 0xFF = 0x80, so ulMinimum is 128.
					ulMinimum = (ulong)(cMin & unchecked((uint)0xFF));
					ulMaximum = 127;
					break;

                case TypeClass.USINT:
					typeClass = CanTypeclass.UNSIGNED8;
					ulMinimum = 0;
					ulMaximum = 255;
					break;

                case TypeClass.DINT:
					typeClass = CanTypeclass.INTEGER32;
					long lMin = -2147483648;
					// There is no mask here, so the cast sign-extends to 64 bits: -2147483648
					// becomes 0xFFFFFFFF80000000.
					ulMinimum = (ulong) lMin;
					ulMaximum = 2147483647;
					break;

				case TypeClass.UDINT:
					typeClass = CanTypeclass.UNSIGNED32;
					ulMinimum = 0;
					ulMaximum = 4294967295;
					break;

				case TypeClass.LINT:
					typeClass = CanTypeclass.INTEGER64;
					long llMin = -9223372036854775807 - 1;
					// The cast keeps the bit pattern, so ulMinimum becomes 0x8000000000000000.
					ulMinimum = (ulong) llMin;
					ulMaximum = 9223372036854775807;
					break;

				case TypeClass.ULINT:
					typeClass = CanTypeclass.UNSIGNED64;
					ulMinimum = 0;
					ulMaximum = 18446744073709551615;
					break;

				case TypeClass.REAL:
					typeClass = CanTypeclass.REAL32;
					// REAL gets the same integer bounds as DINT, reusing lMin from that case.
					lMin = -2147483648;
					ulMinimum = (ulong) lMin;
					ulMaximum = 2147483647;
					break;

				case TypeClass.LREAL:
					typeClass = CanTypeclass.REAL64;
					llMin = -9223372036854775807 - 1;
					// LREAL gets the same integer bounds as LINT, reusing llMin.
					ulMinimum = (ulong) llMin;
					ulMaximum = 9223372036854775807;
					break;
			}

		}
	};
}
