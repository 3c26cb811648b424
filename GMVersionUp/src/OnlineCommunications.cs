/*
 * Runs the firmware version-up exchange with one connected controller through the vendor's tagged
 * online services. A device is first chosen and connected, either as the root device object of the
 * primary project (CanConnectDevice) or from the device-selection dialog (GetSelectOnlineDevice).
 * Both store it in the shared onlineDevice3 field and connect it under the connectObject token;
 * most command methods then read that field without a null check, so one of the two must run
 * first. Each command builds a service id with VENDORID shifted above bit 16 and the unit or mode
 * group in the low 16 bits, may add data tags, executes it, and parses the reply only when its
 * header carries the matching reply group (request group plus 128: 258→386, 261→389) and the same
 * command. The command constants evaluate to 1 for the device list and for mode change or reboot,
 * 3 for the run-state and update-status queries, and 2 for update start. EndAsync releases the
 * shared connection when the sequence is over.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.GMProgrammer.GMCommon;
using Lorvolin.GMProgrammer.GMCommon.Properties;

namespace Lorvolin.GMProgrammer.GMVersionUp
{
    /// <summary>
    /// OnlineCommunications:オンライン通信処理実装クラス
    /// </summary>
    public static class OnlineCommunications
    {
#region 変数定義
        /// <summary>
        /// オンライン通信コマンドのVendorID
        /// </summary>
        public static readonly long VENDORID = 5801;
        /// <summary>
        /// オンライン通信コマンドのUnitService
        /// </summary>
        public static readonly long UNITSERVICEGROUP = 258;
        /// <summary>
        /// オンライン通信要求コマンドのUnitServiceReply
        /// </summary>
        public static readonly long UNITSERVICEGROUPREPLY = 386;
        /// <summary>
        /// オンライン通信コマンドのModeService
        /// </summary>
        public static readonly long MODESERVICEGROUP = 261;
        /// <summary>
        /// オンライン通信要求コマンドのModeServiceReply
        /// </summary>
        public static readonly long MODESERVICEGROUPREPLY = 389;
        /// <summary>
        /// オンライン通信要求のデータフォーマットを用意します。
        /// </summary>
        public static readonly int TAGREPLY = 0x00000001;
        /// <summary>
        /// オンライン通信要求のデータフォーマットを用意します。
        /// </summary>
        public static readonly int TAGERRORNUM = 0x00000002;
        /// <summary>
        /// オンライン通信要求のデータフォーマットを用意します。
        /// </summary>
        public static readonly int TAGDATA = 0x00000003;
        /// <summary>
        /// オンライン通信要求成功時の戻り値
        /// </summary>
        public static readonly int RESULTOK = 0x00000000;
        /// <summary>
        /// オンライン通信要求失敗時の戻り値
        /// </summary>
        public static readonly int RESULTFAILED = 0x00000001;
        /// <summary>
        /// オンライン通信要求データエラー時の戻り値
        /// </summary>
        public static readonly int RESULTERRORPRAMETER = 0x00000002;
        /// <summary>
        /// オンライン通信要求モードエラー時の戻り値
        /// </summary>
        public static readonly int RESULTMODEERROR = 0x00000027;
        /// <summary>
        /// デバイス一覧取得オンライン通信要求のコマンド
        /// </summary>
        public static readonly int COMMANDDEVICES = 0x00000001;
        /// <summary>
        /// デバイス一覧取得オンライン通信要求Tag1返信
        /// </summary>
        public static readonly int TAG1RESPONEDEVICES = 0x00000001;
        /// <summary>
        /// デバイス一覧取得オンライン通信要求Tag2返信
        /// </summary>
        public static readonly int TAG2RESPONEDEVICES = 0x00000002;
        /// <summary>
        /// デバイス一覧取得オンライン通信要求Tag3返信
        /// </summary>
        public static readonly int TAG3RESPONEDEVICES = 0x00000003;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求のコマンド
        /// </summary>
        public static readonly int COMMANDRUNORSTOP = 0x00000006 - 0x00000003;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求Tag1
        /// </summary>
        public static readonly int TAGCOMMANDRUNORSTOP = 0x00000001;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求Tag1返信
        /// </summary>
        public static readonly int TAG1RESPONERUNORSTOP = 0x00000001;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求Tag2返信
        /// </summary>
        public static readonly int TAG2RESPONERUNORSTOP = 0x00000002;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求Tag3返信
        /// </summary>
        public static readonly int TAG3RESPONERUNORSTOP = 0x00000003;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求Tag2none
        /// </summary>
        public static readonly int TAGNONE = 0x00000000;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求Tag2停止
        /// </summary>
        public static readonly int TAGSTOP = 0x00000001;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求Tag2起動
        /// </summary>
        public static readonly int TAGRUN = 0x00000002;
        /// <summary>
        /// 機器起動状態取得オンライン通信要求Tag2イニシャルアップデートモード
        /// </summary>
        public static readonly int TAGUPDATE = 0x00000003;
        /// <summary>
        /// ファームアップ開始通信要求のコマンド
        /// </summary>
        public static readonly int COMMANDUPDATESTART = 0x000000FB - 0x000000F9;
        /// <summary>
        /// ファームアップ開始通信要求Tag1
        /// </summary>
        public static readonly int TAG1COMMANDUPDATESTART = 0x00000001;
        /// <summary>
        /// ファームアップ開始通信要求Tag2
        /// </summary>
        public static readonly int TAG2COMMANDUPDATESTART = 0x00000002;
        /// <summary>
        /// ファームアップ開始通信要求Tag1返信
        /// </summary>
        public static readonly int TAGRESPONEUPDATESTART = 0x00000001;
        /// <summary>
        /// モード変更通知のコマンド
        /// </summary>
        public static readonly int COMMANDUPDATEMODE = 0x00000003 - 0x00000002;
        /// <summary>
        /// モード変更通知Tag1
        /// </summary>
        public static readonly int TAGCOMMANDUPDATEMODE = 0x00000001;
        /// <summary>
        /// モード変更通知Tag1返信
        /// </summary>
        public static readonly int TAGRESPONEUPDATEMODE = 0x00000001;
        /// <summary>
        /// 機器バージョンMainVersion変換マスク
        /// </summary>
        public static readonly long MAINVERSIONMASK = 0xFF000000;
        /// <summary>
        /// 機器バージョンSubVersion変換マスク
        /// </summary>
        public static readonly long SUBVERSIONMASK = 0x00FF0000;
        /// <summary>
        /// 機器バージョンServicepack変換マスク
        /// </summary>
        public static readonly long SERVICEPACKMASK = 0x0000FF00;
        /// <summary>
        /// 機器バージョンPatchVersion変換マスク
        /// </summary>
        public static readonly long PATCHVERSIONMASK = 0x000000FF;

        /// <summary>
        /// 標準のTCP/IPドライバーGUID
        /// </summary>
        internal static readonly Guid TCPDriverGUID = new Guid("{1a8061b1-cbef-4374-910e-34758a8b914c}");

        /// <summary>
        /// 登録デバイス名ディクショナリー
        /// </summary>
        public static readonly Dictionary<string, string> SLOTDEVICENUMBERDICTIONARY = new Dictionary<string, string>() {
            { "16A90001", "AGM1CSRX16T"},
            { "16A90002", "AGM1CSEC16T/P"},
            { "16A90200", "AGM1X64D2"},
            { "16A90202", "AGM1Y64T"},
            { "16A90206", "AGM1XY64D2T"},
            { "16A90400", "AGM1AD8"},
            { "16A90500", "AGM1DA4"},
            { "16A90601", "AGM1PG04L"},
            { "16A90600", "AGM1PG04T"},
            { "16A90207", "AGM1XY64D2P"},
            { "16A90203", "AGM1Y64P"},
            { "16A90801", "AGM1NSCS1M1"},
            { "16A90804", "AGM1NSCM2"},
            { "16A90805", "AGM1NSCS2"},
        };

        /// <summary>
        /// 登録デバイス名ディクショナリー16A90001
        /// </summary>
        private static readonly Dictionary<string, string> DEVICENUMBERDICTIONARY = new Dictionary<string, string>() {
            { "16A90001", "Device(AGM1CSRX16T)"},
            {"16A90002", "Device(AGM1CSEC16)"},
        };

        /// <summary>
        /// スロットデバイス名ディクショナリー
        /// </summary>
        private static readonly Dictionary<string, string> SLOTDEVICENAMEDICTIONARY = new Dictionary<string, string>() {
            {"AGM1X64D2", "64IN"},
            {"AGM1Y64T", "64OUT"},
            {"AGM1XY64D2T", "32IN_32OUT"},
            {"AGM1AD8", "Analog_8IN"},
            {"AGM1DA4", "Analog_4OUT"},
            {"AGM1PG04L", "Pulse_4Axes"},
            {"AGM1PG04T", "Pulse_4Axes"},
            {"AGM1XY64D2P", "32IN_32OUT"},
            {"AGM1Y64P", "64OUT"},
            {"AGM1NSCS1M1", "Serial_Com"},
            {"AGM1NSCM2", "Serial_Com"},
            {"AGM1NSCS2", "Serial_Com"},
        };

        /// <summary>
        /// オンライン通信呼び出しオブジェクト
        /// </summary>
        private static object connectObject = new object();

        /// <summary>
        /// 機器インフォメーション
        /// </summary>
        private static IOnlineDevice3 onlineDevice3;
        #endregion

        #region オンライン通信制御
        /// <summary>
        /// オンライン通信可否確認
        /// </summary>
        /// <returns>bool</returns>
        internal static bool CanConnectDevice()
        {
            // Connection is possible only while a primary project is open; otherwise the method
            // falls through to return false without touching onlineDevice3.
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                // The project handle scopes every ObjectMgr lookup below, and the active
                // application's object is the starting point for finding the device.
                int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid activeApplication = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
                if (SystemInstances.ObjectMgr.ExistsObject(handle, activeApplication))
                {
                    IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(handle, activeApplication);
                    // Walks up parent links until a stub with an empty ParentObjectGuid is
                    // reached; for example, an application nested two levels below the device
                    // takes two GetMetaObjectStub calls, and the final stub's ObjectGuid names the
                    // device whose online connection is used.
                    while (metaObjectStub.ParentObjectGuid != Guid.Empty)
                    {
                        metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(handle, metaObjectStub.ParentObjectGuid);

                    }

                    // The root object is read only to check its kind and its simulation flag; a
                    // null read means no connection is attempted.
                    IMetaObject metaObjectToRead = SystemInstances.ObjectMgr.GetObjectToRead(handle, metaObjectStub.ObjectGuid);
                    if (null == metaObjectToRead)
                    {
                        return false;
                    }
                    // Only a real device qualifies: a root that is not IDeviceObject4, or one in
                    // simulation mode, returns false before onlineDevice3 is replaced.
                    if (metaObjectToRead.Object is IDeviceObject4)
                    {
                        if (((IDeviceObject4)metaObjectToRead.Object).SimulationMode == true)
                        {
                            return false;
                        }
                    }
                    else
                        return false;

                    // onlineDevice3 is overwritten here, before the null check and the connect
                    // attempt, so after a failed connect the field still holds this device, and
                    // when the 'as' cast fails it becomes null.
                    onlineDevice3 = SystemInstances.OnlineMgr.GetOnlineDevice(metaObjectStub.ObjectGuid) as IOnlineDevice3;
                    if (onlineDevice3 == null)
                    {
                        return false;
                    }

                    try
                    {
                        // SharedConnect runs only when the device is not yet connected, using
                        // connectObject as the token that EndAsync later passes to
                        // SharedDisconnect.
                        if (onlineDevice3.IsConnected == false)
                        {
                            onlineDevice3.SharedConnect(connectObject);
                        }
                        // True is also returned when the device was already connected and no new
                        // share was taken here.
                        return true;
                    }
                    catch
                    {
                        // If connecting threw after the link came up, the share taken under
                        // connectObject is released before false is returned.
                        if (onlineDevice3.IsConnected == true)
                        {
                            onlineDevice3.SharedDisconnect(connectObject);
                        }
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// オンライン通信でデバイス情報を取得
        /// </summary>
        /// <returns>機器情報取得結果</returns>
        internal static List<DeviceInfo> GetConnectedDeviceinfo()
        {
            var deviceInfos = new List<DeviceInfo>();
            // The list created on the line above is replaced by the command's result, which is
            // empty when the device is disconnected, the reply does not match or any step throws.
            deviceInfos = GetConnectedDeviceListCommand();

            var ret = new List<DeviceInfo>();
            foreach (var deviceInfo in deviceInfos)
            {
                if (SLOTDEVICENAMEDICTIONARY.ContainsKey(deviceInfo.ProductNo))
                {
                    var ifo = new DeviceInfo { UnitName = SLOTDEVICENAMEDICTIONARY[deviceInfo.ProductNo], ProductNo = deviceInfo.ProductNo , ProductVersion = deviceInfo.ProductVersion }; 
                    ret.Add(ifo);
                }
            }  

            return deviceInfos;
        }

        /// <summary>
        /// オンライン通信でデバイス情報を取得
        /// </summary>
        /// <returns>機器情報結果</returns>
        internal static List<DeviceInfo> GetConnectedDeviceListCommand()
        {
            // Stays empty and is returned as is when the device is not connected or when the reply
            // header does not match.
            var returnValue = new List<DeviceInfo>();
            // Precondition: onlineDevice3 has been set by CanConnectDevice or
            // GetSelectOnlineDevice; it is read here without a null check.
            if (onlineDevice3.IsConnected)
            {
                try
                {
                    // The device-list request goes to the unit service group and carries no data
                    // tags, only the command code.
                    ITaggedServiceWriter serviceWriter = onlineDevice3.CreateService((VENDORID << 16) + UNITSERVICEGROUP, COMMANDDEVICES);

                    // Any exception from sending the request or reading the reply ends in the
                    // catch below with an empty list.
                    IServiceReader serviceReader = onlineDevice3.ExecuteService(serviceWriter);

                    // The reply is parsed only if its group is UNITSERVICEGROUPREPLY (386, the
                    // request group 258 plus 128) and its command echoes COMMANDDEVICES.
                    if (serviceReader.Header.CommandGroup == UNITSERVICEGROUPREPLY)
                    {
                        if (serviceReader.Header.Command == COMMANDDEVICES)
                        {
                            // Tags are handled in arrival order; tags other than 1 and 3 are read
                            // past without effect.
                            foreach (IServiceTagReader serviceTagReader in serviceReader)
                            {
                                if (serviceTagReader.TagId == TAG1RESPONEDEVICES)
                                {
                                    var response = serviceTagReader.ReadUInt();
                                    // Any tag 1 code other than RESULTOK returns an empty list,
                                    // discarding records already parsed from a tag 3 that came
                                    // earlier.
                                    if (response != RESULTOK)
                                    {
                                        return new List<DeviceInfo>();

                                    }
                                }
                                else if (serviceTagReader.TagId == TAG3RESPONEDEVICES)
                                {
                                    // Tag 3 is a block of 32-byte records: bytes 0–3 state, 4–7
                                    // unit code, 8–11 packed version and 12–15 hardware version,
                                    // each read by BitConverter in host byte order.
                                    byte[] dataArray = serviceTagReader.ReadBytes();

                                    // "X2" gives uppercase hex with at least two digits, so a
                                    // 32-bit code such as 0x16A90200 becomes the eight-character
                                    // key "16A90200" used by the dictionaries.
                                    string hexOutput = "X2";
                                    // The loop steps by 32 bytes; a last record shorter than 16
                                    // bytes makes BitConverter throw, which the catch turns into
                                    // an empty list.
                                    for (int i = 0; i < dataArray.Length; i += 32)
                                    {
                                        // Records at offsets 32, 64 and 96 are skipped, so only
                                        // the first record and those from offset 128 onward become
                                        // entries; for example, a 192-byte block yields records at
                                        // 0, 128 and 160.
                                        switch (i)
                                        {
                                            case 32:
                                            case 64:
                                            case 96:
                                                {
                                                    continue;
                                                }
                                        }


                                        var info = new DeviceInfo();
                                        info.UnitState = BitConverter.ToInt32(dataArray, i);
                                        info.UnitCode = BitConverter.ToInt32(dataArray, i + 4).ToString(hexOutput);

                                        // Codes found in DEVICENUMBERDICTIONARY get a fixed
                                        // head-unit name; any other code is named as a slot
                                        // module.
                                        if (DEVICENUMBERDICTIONARY.ContainsKey(info.UnitCode))
                                        {
                                            info.UnitName = DEVICENUMBERDICTIONARY[info.UnitCode];
                                        }
                                        else
                                        {
                                            // The slot lookup key pairs 40000 with the code split
                                            // by a space after four characters, for example
                                            // "16A90200" becomes "16A9 0200".
                                            var key = Tuple.Create<int, string>(40000,
                                            info.UnitCode.Insert(4, " "));

                                            // The slot number comes from the record offset as (i /
                                            // 32) - 3, so offset 128 gives "Slot1_" and offset 160
                                            // gives "Slot2_", followed by the looked-up text.
                                            info.UnitName = "Slot" +
                                            ((i / 32) - 3).ToString() +
                                            "_" +
                                            GMProgrammerDefine.SLOTDEVICENAMEDICTIONARY[key];
                                        }

                                        // Every code, head unit or slot, must be a key of
                                        // SLOTDEVICENUMBERDICTIONARY; an unknown code makes the
                                        // indexer throw KeyNotFoundException, and the catch then
                                        // returns an empty list for the whole reply.
                                        info.ProductNo = SLOTDEVICENUMBERDICTIONARY[info.UnitCode];
                                        var versionInfo = BitConverter.ToInt32(dataArray, i + 8);
                                        long mainVersion = (versionInfo & MAINVERSIONMASK) >> 24;
                                        long subVersion = (versionInfo & SUBVERSIONMASK) >> 16;
                                        long servicepack = (versionInfo & SERVICEPACKMASK) >> 8;
                                        long patchVersion = (versionInfo & PATCHVERSIONMASK);
                                        info.ProductVersion = mainVersion.ToString() + "." + subVersion.ToString() + "." + servicepack.ToString() + "." + patchVersion.ToString();

                                        // The hardware version is kept as the decimal text of the
                                        // whole 32-bit value, not split into parts.
                                        info.HardVersion = BitConverter.ToInt32(dataArray, i + 12).ToString();

                                        returnValue.Add(info);
                                    }
                                }
                            }
                            // Returned once all tags of a matching reply are read; if no tag 3
                            // arrived, the list is empty.
                            return returnValue;
                        }
                    }
                }
                catch
                {
                    // Any exception, whether a send failure, short record data or a missing
                    // dictionary key, yields an empty list rather than partial results.
                    return new List<DeviceInfo>();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// オンライン通信で機器の起動状態とモードを取得
        /// </summary>
        /// <returns>機器情報</returns>
        internal static ExcuteCommandResult GetGMRunOrStopCommand()
        {
            // Result starts true with the state-read failure message; it becomes false only when
            // tag 2 reports none, stop or update mode, so not connected, a mismatched reply or an
            // exception all leave it true.
            var returnValue = new ExcuteCommandResult();
            returnValue.Result = true;

            returnValue.Message = Resources.VersionUp_Stategetfailed;

            if (onlineDevice3.IsConnected)
            {
                try
                {
                    // The run-state query sends command 3 in the mode group with tag 1 holding the
                    // 4-byte integer 1; GetUpdateStatusCommand sends the same command with 2
                    // instead.
                    ITaggedServiceWriter serviceWriter = onlineDevice3.CreateService((VENDORID << 16) + MODESERVICEGROUP, COMMANDRUNORSTOP);
                    byte[] dataBytes = BitConverter.GetBytes(1);
                    ((IComplexNodeWriter)serviceWriter).AddDataTag(TAGCOMMANDRUNORSTOP, ContentAlignment.Align40).Write(dataBytes);

                    IServiceReader serviceReader = onlineDevice3.ExecuteService(serviceWriter);

                    // Both the group (MODESERVICEGROUPREPLY, 389) and the command must match;
                    // otherwise the defaults set above are returned.
                    if (serviceReader.Header.CommandGroup == MODESERVICEGROUPREPLY &&
                        serviceReader.Header.Command == COMMANDRUNORSTOP)
                    {
                        foreach (IServiceTagReader serviceTagReader in serviceReader)
                        {
                            if (serviceTagReader.TagId == TAG1RESPONERUNORSTOP)
                            {
                                var response = serviceTagReader.ReadUInt();
                                // A non-OK tag 1 code goes to ResultUint with the
                                // failed-or-unregistered message; a later tag 2 overwrites both
                                // ResultUint and Result.
                                if (response != RESULTOK)
                                {
                                    returnValue.Result = true;
                                    returnValue.ResultUint = response;
                                    returnValue.Message = Resources.VersionUp_StategetfailedOrUnregistered;
                                }
                            }
                            else if (serviceTagReader.TagId == TAG2RESPONERUNORSTOP)
                            {
                                var mode = serviceTagReader.ReadUInt();
                                // Mode values run 0 none, 1 stop, 2 run, 3 update; none, stop and
                                // update give Result false with the mode in ResultUint, leaving
                                // Message as it was.
                                if (mode == TAGSTOP || mode == TAGNONE)
                                {
                                    returnValue.Result = false;
                                    returnValue.ResultUint = mode;
                                }
                                else if (mode == TAGUPDATE)
                                {
                                    returnValue.Result = false;
                                    returnValue.ResultUint = mode;
                                }
                                else  if(mode == TAGRUN)
                                {
                                    // Run gives Result true with the mode-switch message, and any
                                    // unknown mode value gives true with the unregistered message.
                                    returnValue.Result = true;
                                    returnValue.ResultUint = mode;
                                    returnValue.Message = Resources.VersionUp_ModeSwitchMessage;
                                }
                                else
                                {
                                    returnValue.Result = true;
                                    returnValue.ResultUint = mode;
                                    returnValue.Message = Resources.VersionUp_StategetfailedOrUnregistered;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception keeps Result true, sets the exception text as Message and
                    // leaves ResultUint unset.
                    returnValue.Result = true;
                    returnValue.Message = ex.Message;
                    return returnValue;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// オンライン通信でモード変更処理通知
        /// </summary>
        /// <returns>実行結果</returns>
        internal static ExcuteCommandResult UpdateModeChangeCommand()
        {
            // These defaults are returned unchanged when the device is not connected or the reply
            // header does not match.
            var returnValue = new ExcuteCommandResult();
            returnValue.Message = Resources.VersionUp_ModeSwitchMessage;
            returnValue.Result = true;

            if (onlineDevice3.IsConnected)
            {
                try
                {
                    // The mode change sends command 1 in the mode group with tag 1 holding the
                    // integer 1; RebootCommand sends the same command with 2.
                    ITaggedServiceWriter serviceWriter = onlineDevice3.CreateService((VENDORID << 16) + MODESERVICEGROUP, COMMANDUPDATEMODE);
                    byte[] dataBytes = BitConverter.GetBytes(1);
                    ((IComplexNodeWriter)serviceWriter).AddDataTag(TAGCOMMANDUPDATEMODE, ContentAlignment.Align40).Write(dataBytes);

                    IServiceReader serviceReader = onlineDevice3.ExecuteService(serviceWriter);

                    if (serviceReader.Header.CommandGroup == MODESERVICEGROUPREPLY &&
                        serviceReader.Header.Command == COMMANDUPDATEMODE)
                    {
                        foreach (IServiceTagReader serviceTagReader in serviceReader)
                        {
                            if (serviceTagReader.TagId == TAGRESPONEUPDATEMODE)
                            {
                                var response = serviceTagReader.ReadUInt();

                                // RESULTOK keeps Result true; RESULTFAILED (1),
                                // RESULTERRORPRAMETER (2) and any unknown code give false with the
                                // mode-change-failed message, while RESULTMODEERROR (0x27, 39)
                                // gives false with the mode-switch message.
                                if (response == RESULTOK)
                                {
                                    returnValue.Result = true;
                                }
                                else if (response == RESULTFAILED)
                                {
                                    returnValue.Result = false;
                                    returnValue.Message = Resources.VersionUp_ModechangeFailed;
                                }
                                else if (response == RESULTERRORPRAMETER)
                                {
                                    returnValue.Result = false;
                                    returnValue.Message = Resources.VersionUp_ModechangeFailed;
                                }
                                else if (response == RESULTMODEERROR)
                                {
                                    returnValue.Result = false;
                                    returnValue.Message = Resources.VersionUp_ModeSwitchMessage;
                                }
                                else
                                {
                                    returnValue.Result = false;
                                    returnValue.Message = Resources.VersionUp_ModechangeFailed;
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // An exception sets Result false here, unlike GetGMRunOrStopCommand where it
                    // stays true.
                    returnValue.Result = false;
                    returnValue.Message = ex.Message;
                    return returnValue;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// オンライン通信でファームアップ開始通知
        /// </summary>
        /// <returns>実行結果</returns>
        internal static bool UpdateStartCommand(List<DeviceInfo> deviceInfos)
        {
            // Returns true only when a matching reply has tag 1 equal to RESULTOK; not connected,
            // a mismatched header, a missing tag 1 or any exception give false.
            if (onlineDevice3.IsConnected)
            {
                try
                {
                    ITaggedServiceWriter serviceWriter = onlineDevice3.CreateService((VENDORID << 16) + MODESERVICEGROUP, COMMANDUPDATESTART);

                    // Tag 1 holds the number of devices whose UpdateVersion differs from the
                    // no-change text, while tag 2 lists every device, changed or not.
                    int deviceCount = 0;
                    foreach (var deviceInfo in deviceInfos)
                    {
                        if (deviceInfo.UpdateVersion != Resources.VersionUp_NoChange)
                        {
                            deviceCount++;
                        }
                    }

                    // The count is sent as a 4-byte integer in host byte order.
                    byte[] deviceCountBytes = BitConverter.GetBytes(deviceCount);
                    ((IComplexNodeWriter)serviceWriter).AddDataTag(TAG1COMMANDUPDATESTART, ContentAlignment.Align40).Write(deviceCountBytes);

                    // Tag 2 is always 128 bytes of 8-byte entries placed at 8 * index, room for 16
                    // devices; unused entries stay zero, and a 17th device makes Array.Copy throw,
                    // so the method returns false.
                    byte[] deviceInfoBytes = new byte[128];
                    int index = 0;
                    foreach (var deviceInfo in deviceInfos)
                    {
                        if (deviceInfo.UpdateVersion == Resources.VersionUp_NoChange)
                        {
                            // UnitCode is parsed two hex digits at a time, for example "16A90200"
                            // gives the bytes 16 A9 02 00.
                            byte[] value = new byte[deviceInfo.UnitCode.Length / 2];
                            for (int i = 0; i < value.Length; i++)
                            {
                                value[i] = Convert.ToByte(deviceInfo.UnitCode.Substring(i * 2, 2).Trim(), 16);
                            }
                            byte[] valueChange = new byte[value.Length];
                            // Reversing gives 00 02 A9 16, which is how BitConverter lays out
                            // 0x16A90200 on a little-endian host, so the device gets back the same
                            // 32-bit code it reported in the device list.
                            for (int j = 0; j < valueChange.Length; j++)
                            {
                                valueChange[j] = value[value.Length - j - 1];
                            }

                            byte[] unitCodeBytes = valueChange;
                            // Devices left unchanged are sent with version 0.
                            byte[] versionBytes = BitConverter.GetBytes((uint)0);
                            byte[] deviceCode = new byte[8];
                            // Only the first four code bytes are used, so UnitCode needs at least
                            // eight hex digits; a shorter code makes Array.Copy throw and the
                            // method returns false.
                            Array.Copy(unitCodeBytes, 0, deviceCode, 0, 4);
                            Array.Copy(versionBytes, 0, deviceCode, 4, 4);

                            Array.Copy(deviceCode, 0, deviceInfoBytes, 8 * index, 8);
                            index++;
                        }
                        else
                        {
                            byte[] value = new byte[deviceInfo.UnitCode.Length / 2];
                            for (int i = 0; i < value.Length; i++)
                            {
                                value[i] = Convert.ToByte(deviceInfo.UnitCode.Substring(i * 2, 2).Trim(), 16);
                            }
                            byte[] valueChange = new byte[value.Length];
                            for (int j = 0; j < valueChange.Length; j++)
                            {
                                valueChange[j] = value[value.Length - j - 1];
                            }

                            byte[] unitCodeBytes = valueChange;

                            // UpdateVersion needs four dot-separated numbers; fewer parts or
                            // non-numeric text throw and give false.
                            string[] updateVersionSplite = deviceInfo.UpdateVersion.Split('.');
                            uint mainVersion = Convert.ToUInt32(updateVersionSplite[0]) << 24;
                            uint subVersion = Convert.ToUInt32(updateVersionSplite[1]) << 16;
                            uint servicepack = Convert.ToUInt32(updateVersionSplite[2]) << 8;
                            uint patchVersion = Convert.ToUInt32(updateVersionSplite[3]);
                            uint updateVersion = mainVersion | subVersion | servicepack | patchVersion;
                            byte[] versionBytes = BitConverter.GetBytes(updateVersion);
                            byte[] deviceCode = new byte[8];
                            Array.Copy(unitCodeBytes, 0, deviceCode, 0, 4);
                            Array.Copy(versionBytes, 0, deviceCode, 4, 4);

                            Array.Copy(deviceCode, 0, deviceInfoBytes, 8 * index, 8);
                            index++;
                        }

                    }
                    ((IComplexNodeWriter)serviceWriter).AddDataTag(TAG2COMMANDUPDATESTART, ContentAlignment.Align40).Write(deviceInfoBytes);

                    IServiceReader serviceReader = onlineDevice3.ExecuteService(serviceWriter);

                    if (serviceReader.Header.CommandGroup == MODESERVICEGROUPREPLY &&
                        serviceReader.Header.Command == COMMANDUPDATESTART)
                    {
                        foreach (IServiceTagReader serviceTagReader in serviceReader)
                        {
                            if (serviceTagReader.TagId == TAGRESPONEUPDATESTART)
                            {
                                var response = serviceTagReader.ReadUInt();
                                if (response == RESULTOK)
                                {
                                    return true;
                                }
                            }
                        }
                        // A matching reply without an OK tag 1 returns false.
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// オンライン通信で再起動開始通知
        /// </summary>
        /// <returns>実行結果</returns>
        internal static ExcuteCommandResult RebootCommand(List<DeviceInfo> deviceInfos)
        {
            // Defaults of true with the mode-switch message are returned when not connected or
            // when the reply header does not match.
            var returnValue = new ExcuteCommandResult();
            returnValue.Message = Resources.VersionUp_ModeSwitchMessage;
            returnValue.Result = true;

            if (onlineDevice3.IsConnected)
            {
                try
                {
                    ITaggedServiceWriter serviceWriter = onlineDevice3.CreateService((VENDORID << 16) + MODESERVICEGROUP, COMMANDUPDATEMODE);
                    // The request and reply handling match UpdateModeChangeCommand, except that
                    // tag 1 carries the integer 2 instead of 1.
                    byte[] dataBytes = BitConverter.GetBytes(2);
                    ((IComplexNodeWriter)serviceWriter).AddDataTag(TAGCOMMANDUPDATEMODE, ContentAlignment.Align40).Write(dataBytes);

                    IServiceReader serviceReader = onlineDevice3.ExecuteService(serviceWriter);

                    if (serviceReader.Header.CommandGroup == MODESERVICEGROUPREPLY &&
                        serviceReader.Header.Command == COMMANDUPDATEMODE)
                    {
                        foreach (IServiceTagReader serviceTagReader in serviceReader)
                        {
                            if (serviceTagReader.TagId == TAGRESPONEUPDATEMODE)
                            {
                                var response = serviceTagReader.ReadUInt();

                                if (response == RESULTOK)
                                {
                                    returnValue.Result = true;
                                }
                                else if (response == RESULTFAILED)
                                {
                                    returnValue.Result = false;
                                    returnValue.Message = Resources.VersionUp_ModechangeFailed;
                                }
                                else if (response == RESULTERRORPRAMETER)
                                {
                                    returnValue.Result = false;
                                    returnValue.Message = Resources.VersionUp_ModechangeFailed;
                                }
                                else if (response == RESULTMODEERROR)
                                {
                                    returnValue.Result = false;
                                    returnValue.Message = Resources.VersionUp_ModeSwitchMessage;
                                }
                                else
                                {
                                    returnValue.Result = false;
                                    returnValue.Message = Resources.VersionUp_ModechangeFailed;
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // An exception gives Result false with the exception text as Message.
                    returnValue.Result = false;
                    returnValue.Message = ex.Message;
                    return returnValue;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// オンライン通信でファームアップ状態取得開始通知
        /// </summary>
        /// <returns>実行結果</returns>
        internal static List<UpdateStatus> GetUpdateStatusCommand(List<UpdateStatus> deviceUpdateStatus)
        {
            // One new UpdateStatus collects this reply's tags and is appended to
            // deviceUpdateStatus, which is changed in place and also returned.
            UpdateStatus updateStatus = new UpdateStatus();
            if (onlineDevice3.IsConnected)
            {
                try
                {
                    // This reuses run-state command 3 with tag 1 holding 2, and its reply tags are
                    // read as reply code, error code and per-device status rather than as a run
                    // mode.
                    ITaggedServiceWriter serviceWriter = onlineDevice3.CreateService((VENDORID << 16) + MODESERVICEGROUP, COMMANDRUNORSTOP);
                    byte[] dataBytes = BitConverter.GetBytes(2);
                    ((IComplexNodeWriter)serviceWriter).AddDataTag(TAGCOMMANDRUNORSTOP, ContentAlignment.Align40).Write(dataBytes);

                    IServiceReader serviceReader = onlineDevice3.ExecuteService(serviceWriter);

                    if (serviceReader.Header.CommandGroup == MODESERVICEGROUPREPLY &&
                        serviceReader.Header.Command == COMMANDRUNORSTOP)
                    {
                        foreach (IServiceTagReader serviceTagReader in serviceReader)
                        {
                            if (serviceTagReader.TagId == TAG1RESPONERUNORSTOP)
                            {
                                var response = serviceTagReader.ReadUInt();
                                // Tag 1 goes to CommandReply and tag 2 to ErrorCode on the object
                                // held at that moment.
                                updateStatus.CommandReply = response;
                            }
                            else if (serviceTagReader.TagId == TAG2RESPONERUNORSTOP)
                            {
                                var errorCode = serviceTagReader.ReadUInt();
                                updateStatus.ErrorCode = errorCode;
                            }
                            else if (serviceTagReader.TagId == TAG3RESPONERUNORSTOP)
                            {
                                // In tag 3, bytes 0–3 identify the device and bytes 4–7 become
                                // uppercase hex text as the status value.
                                var statuse = serviceTagReader.ReadBytes();
                                byte[] deviceBytes = new byte[4];
                                Array.Copy(statuse, deviceBytes, 4);
                                string hex = "X2";
                                string val = BitConverter.ToInt32(statuse, 4).ToString(hex).ToUpper();
                                int device = BitConverter.ToInt32(deviceBytes,0);

                                // Only the last list entry is compared: if it is for the same
                                // device it is removed and reused, so repeated polls of one device
                                // keep one entry at the end; for example [dev 5 "10"] plus a dev 5
                                // reply with "20" gives [dev 5 "20"], while a dev 6 reply gives
                                // two entries.
                                if (deviceUpdateStatus.Count != 0 && deviceUpdateStatus.Last().DeviceStatus.Item1.Equals(device))
                                {
                                    // The reused entry keeps its own CommandReply and ErrorCode;
                                    // values read from tags 1 and 2 before tag 3 in this reply
                                    // stay on the new object that is dropped.
                                    updateStatus = deviceUpdateStatus.Last();
                                    deviceUpdateStatus.Remove(updateStatus);
                                    updateStatus.DeviceStatus = Tuple.Create<int, string>(device, val);
                                }
                                else
                                {
                                    Tuple<int, string> deviceStatus = Tuple.Create<int, string>(device, val);
                                    updateStatus.DeviceStatus = deviceStatus;
                                }

                            }
                        }
                        // Appended even when no tag 3 arrived, in which case DeviceStatus is not
                        // set by this method.
                        deviceUpdateStatus.Add(updateStatus);
                        return (deviceUpdateStatus);
                    }
                }
                catch 
                {
                    // On any exception the list is returned as it stands, without the object being
                    // built.
                    return (deviceUpdateStatus);
                }
            }
            else
            {
                return (deviceUpdateStatus);
            }
            // Reached when the reply header does not match; the list is returned without a new
            // entry.
            return (deviceUpdateStatus);
        }

        /// <summary>
        /// オンライン通信でファイルダウンロードを実行
        /// </summary>
        /// <returns>実行結果</returns>
        internal static bool TriggerFileDownload(System.IO.FileStream file, string filePath)
        {
            // Returns true only when EndDownload progress was seen; a null file or no selected
            // device returns false without connecting.
            bool returnValue = false;
            if (file != null)
            {
                if (onlineDevice3 != null)
                {
                    if (onlineDevice3 != null)
                    {
                        // A fresh token, passed to SharedConnect here and to SharedDisconnect in
                        // finally, keeps this download's connection share apart from the one held
                        // under connectObject.
                        object asyncState = new object();
                        IFileDownload2 fileDownload = null;
                        IAsyncResult asyncResult = null;

                        try
                        {
                            onlineDevice3.SharedConnect(asyncState);

                            onlineDevice3.CreateDirFunctionService();
                            DownloadProgress downloadProgress = default(DownloadProgress);
                            // The target is filePath joined with the stream's bare file name, so a
                            // local C:\fw\a.bin sent to filePath "Data" is written as
                            // "Data\a.bin".
                            fileDownload = onlineDevice3.CreateFileDownload(file, Path.Combine(filePath, Path.GetFileName(file.Name))) as IFileDownload2;
                            // BeginDownload gets no callback; completion is detected by polling
                            // the wait handle below.
                            asyncResult = fileDownload.BeginDownload(true, null, null);
                            long sendBytes = 0;
                            long totalBytes = -1;
                            long errPosition = 0;

                            // Polls every 10 ms until the download finishes; returnValue becomes
                            // true when EndDownload progress is seen, also after the last poll.
                            while (!asyncResult.AsyncWaitHandle.WaitOne(10, false))
                            {
                                // GetProgress fills downloadProgress, sendBytes and totalBytes
                                // through the ref arguments on every poll.
                                fileDownload.GetProgress(asyncResult, ref downloadProgress, ref sendBytes, ref totalBytes);
                                switch (downloadProgress)
                                {
                                    case DownloadProgress.StartDownloader:
                                        break;
                                    case DownloadProgress.Download:
                                        errPosition = sendBytes;
                                        break;
                                    case DownloadProgress.EndDownload:
                                        returnValue = true;
                                        break;
                                }
                                // DoEvents pumps the Windows Forms message queue so the window
                                // keeps responding while this thread polls; other UI event
                                // handlers can run inside this loop.
                                Application.DoEvents();
                            }
                            fileDownload.GetProgress(asyncResult, ref downloadProgress, ref sendBytes, ref totalBytes);
                            returnValue |= downloadProgress == DownloadProgress.EndDownload;
                        }
                        catch (Exception ex)
                        {
                            // Errors are reported through the message service instead of being
                            // thrown, and returnValue keeps what the polling set.
                            SystemInstances.Engine.MessageService.Error(Resources.VersionUp_DownloadFailed + ex.Message);
                        }
                        finally
                        {
                            // Cleanup releases this call's connection share, then closes the
                            // caller's FileStream on every path, then ends the asynchronous
                            // download.
                            if (onlineDevice3 != null && onlineDevice3.IsConnected)
                            {
                                onlineDevice3.SharedDisconnect(asyncState);
                            }
                            if (file != null)
                            {
                                file.Close();
                            }
                            if (fileDownload != null && asyncResult != null)
                            {
                                fileDownload.EndDownload(asyncResult);
                            }
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Releases the shared connection that CanConnectDevice or GetSelectOnlineDevice took under
        /// connectObject; onlineDevice3 stays assigned, so later commands see a disconnected device
        /// and return their defaults.
        /// </summary>
        internal static void EndAsync()
        {
            if (onlineDevice3 != null)
            {
                if (onlineDevice3.IsConnected)
                {
                    onlineDevice3.SharedDisconnect(connectObject);
                }

            }
        }
        #endregion

        #region ゲートウェイ関連取得
        /// <summary>
        /// Adds a gateway named "Gateway-1" with default parameters for a driver whose GUID equals
        /// TCPDriverGUID; exceptions are swallowed and whatever was set before them, null if
        /// nothing, is returned.
        /// </summary>
        internal static IGateway AddStandardGateway()
        {
            IGateway returnValue = null;
            try
            {
                foreach (IGatewayDriver gatewayDriver in SystemInstances.OnlineMgr.GetGatewayDrivers())
                {
                    if (gatewayDriver.DriverGuid == TCPDriverGUID)
                    {
                        IGatewayParams gatewayParams = gatewayDriver.CreateParams();

                        returnValue = SystemInstances.OnlineMgr.AddGateway("Gateway-1", gatewayDriver.DriverGuid, gatewayParams);
                    }
                }
            }
            catch
            {
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the last existing gateway whose DriverName is "TCP/IP", and creates one through
        /// AddStandardGateway only when none exists, so the result can still be null.
        /// </summary>
        internal static IGateway GetGateway()
        {
            IGateway expectValue = null;

            IGateway[] gateways = SystemInstances.OnlineMgr.GetGateways();
            foreach (IGateway gateway in gateways)
            {


                if (gateway.DriverName == "TCP/IP")
                {
                    expectValue = gateway;
                }

            }

            if (expectValue == null)
            {
                expectValue = AddStandardGateway();
            }

            return expectValue;
        }

        /// <summary>
        /// 機器情報取得関連
        /// </summary>
        /// <returns>実行結果</returns>
        internal static bool GetSelectOnlineDevice()
        {
            // The device-selection service is created from its component GUID; Debug.Assert checks
            // it only in debug builds.
            ISelectDeviceService3 iselectDeviceService = ComponentManager.Singleton.CreateInstance<ISelectDeviceService3>(GMProgrammerGuidDefine.GUIDSELECTDEVICESERVICE);
            Debug.Assert(iselectDeviceService != null, "iselectDeviceService is Null.");
            // Clearing onlineDevice3 first means a new online device is created on every call
            // rather than reusing one chosen earlier.
            onlineDevice3 = null;
            string text;
            IDeviceAddress deviceAddress;
            IDeviceIdentification deviceIdentification;
            // Makes sure a TCP/IP gateway exists before the selection dialog is shown.
            var gateway = GetGateway();

            iselectDeviceService.Invoke(SystemInstances.FrameForm, out text, out deviceAddress, out deviceIdentification);
            // All three outputs null means the dialog produced no selection, and false is returned
            // without a message.
            if (text == null && deviceAddress == null && deviceIdentification == null)
            {
                return false;
            }
            // Without an identification the error names the device as "[address]", or as "-" when
            // no address came back either.
            if (deviceIdentification == null)
            {
                string text2 = "-";
                if (deviceAddress != null)
                {
                    text2 = "[" + deviceAddress.ToString() + "]";
                }
                SystemInstances.MessageService.Error(string.Format("The specified device '{0}' could not be found.",
                        text2),
                    "SourceUpload_Error_NoDevice", new object[0]);
                return false;
            }
            if (onlineDevice3 == null)
            {
                // The cast to IOnlineManager11 is an explicit cast, so an OnlineMgr without that
                // interface throws InvalidCastException out of this method.
                onlineDevice3 = (((IOnlineManager11)SystemInstances.OnlineMgr).CreateOnlineDevice(text,deviceAddress, deviceIdentification,true)) as IOnlineDevice3;
            }
            if (onlineDevice3 == null)
            {
                return false;
            }
            try
            {
                // Connected under connectObject, the same token that EndAsync releases.
                if (onlineDevice3.IsConnected == false)
                {
                    onlineDevice3.SharedConnect(connectObject);
                }
                return true;
            }
            catch(Exception ex)
            {
                if (onlineDevice3.IsConnected == true)
                {
                    onlineDevice3.SharedDisconnect(connectObject);
                }
                // Unlike CanConnectDevice, a failed connect is rethrown; only the message goes
                // into the new Exception, not the original type or stack trace.
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
