using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ProfinetIO.OnlineServices;

namespace PELTELOR.ElreVia.ProfinetIO.IM
{
    /// <summary>
    /// Reads the I&amp;M records of an IO device of a PROFINET controller and writes back the fields
    /// that were changed; the view that asked is locked meanwhile and shows the fields read.
    /// </summary>
    internal class IMDataDialogController
    {
        /// <summary>The view that reads and writes I&amp;M data through the controller.</summary>
        internal interface IIMDataDialog
        {
            void LockControls();

            void UnlockControls();

            void DisplayData(IMWriteableAdapter data);
        }

        private static readonly ushort[] s_records = { IMWriteableAdapter.IM1Index, IMWriteableAdapter.IM2Index, IMWriteableAdapter.IM3Index };

        private readonly RecordDataService _recordDataService;
        private readonly IIMDataDialog _dialog;
        private string _stStation;

        internal IMDataDialogController(int projectHandle, Guid masterGuid, IIMDataDialog dialog)
        {
            _recordDataService = new RecordDataService(projectHandle, masterGuid);
            _dialog = dialog;
        }

        internal IMWriteableAdapter Data { get; private set; }

        /// <summary>Reads I&amp;M1-3 of the station; a record that the device refuses stays unchangeable, and the refusals are reported.</summary>
        internal void GetIMData(string stStation)
        {
            _dialog.LockControls();
            try
            {
                _stStation = stStation;
                Data = new IMWriteableAdapter();
                List<string> errors = new List<string>();
                foreach (ushort index in s_records)
                {
                    RecordDataReadResult result = _recordDataService.ReadRecordData(stStation, index);
                    if (result.error)
                        errors.Add(string.Format("0x{0:X4}: {1}", index, result.errorMessage));
                    else if (!Data.SetRecord(index, result.recordData))
                        errors.Add(string.Format("0x{0:X4}: {1}", index, "Invalid Data"));
                }
                if (errors.Count > 0)
                    APEnvironment.MessageService.Error(stStation + ": " + string.Join("\n", errors));
                _dialog.DisplayData(Data);
            }
            finally
            {
                _dialog.UnlockControls();
            }
        }

        /// <summary>Writes the records whose fields were changed; each one written is taken as the device's.</summary>
        internal void WriteIMData()
        {
            if (Data == null)
                return;
            _dialog.LockControls();
            try
            {
                foreach (KeyValuePair<ushort, byte[]> record in Data.UpdatedRecords())
                {
                    RecordDataReadResult result = _recordDataService.WriteRecordData(_stStation, record.Key, record.Value);
                    if (result.error)
                        APEnvironment.MessageService.Error(string.Format("{0}: 0x{1:X4}: {2}", _stStation, record.Key, result.errorMessage));
                    else
                        Data.SetRecord(record.Key, record.Value);
                }
                _dialog.DisplayData(Data);
            }
            finally
            {
                _dialog.UnlockControls();
            }
        }
    }
}
