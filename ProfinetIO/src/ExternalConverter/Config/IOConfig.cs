/*
 * Turns the I/O data items of a GSDML submodule description into channels of a submodule converter
 * and registers those channels' texts as language resources. InitIO sends the input items and then
 * the output items through AddChannels. AddChannels maps each item's type with GetDataType, adds
 * the channel and any bit items, and collects the text IDs into one list shared by both
 * directions. Only once every channel has been added does InitIO walk that list and register each
 * text for every language table. CheckHasIOData and GetPrimaryLang read the same description on
 * their own, without that shared list.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ProfinetIO.Scan;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.GSDML;
using PELTELOR.ElreVia.Core.AssemblyLoader;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ProfinetIO.Import.CommandHandler;
using PELTELOR.ElreVia.ProfinetIO.Import;
using PELTELOR.ElreVia.ProfinetIO.OnlineServices;
using PELTELOR.ElreVia.ProfinetIO.OnlineServices.CallbackService;

namespace PELTELOR.ElreVia.ProfinetIO.ExternalConverter.Config
{
    internal class IOConfig
    {
        /// <summary>
        /// Adds the input and output channels of the submodule, then registers each channel's text
        /// in every available language.
        /// </summary>
        internal static void InitIO(StringRefFactory textFactory, RecordDataEditor.GsdSubmodule gsdSubmodule, ISubmoduleConverter submoduleConv)
        {
            // One list serves both directions, so a text ID used by an input and an output channel
            // is registered only once.
            List<string> textIDs = new List<string>();
            IIoData ioData = submoduleConv.IoData;

            SubmoduleItemBaseTIOData io = gsdSubmodule.submoduleItem.IOData;

            ExternalTextT textValue;
            // When Input or its DataItem array is missing, no input channels are added; an empty
            // array also adds none.
            if (io.Input != null && io.Input.DataItem != null)
            {
                IODataTDataItem[] inputs = io.Input.DataItem;

                IDataItemList list = ioData.Inputs;
                AddChannels(list, inputs, textIDs);
            }

            if (io.Output != null && io.Output.DataItem != null)
            {
                IODataTDataItem[] outputs = io.Output.DataItem;

                IDataItemList list = ioData.Outputs;
                AddChannels(list, outputs, textIDs);
            }

            // Texts are registered only after both channel lists are filled, because the IDs come
            // from AddChannels.
            foreach (string textId in textIDs)
            {
                // Finds the "en" language table, if there is one, to use as the "en-en" text.
                Dictionary<string, ExternalTextT> primary = null;
                // If the factory has no "en" key, primary stays null and the "en-en" text falls
                // back to the primary-language value below.
                foreach (KeyValuePair<string, Dictionary<string, ExternalTextT>> lang in textFactory.Languages)
                {
                    if (lang.Key == "en")
                        primary = lang.Value;
                }

                // Text IDs missing from the primary language get no resources at all, not even in
                // other languages.
                if (textFactory.PrimaryLanguage.TryGetValue(textId, out textValue))
                {
                    ExternalTextT primaryValue;//hol die primäre IO-txt 
                    // Example: "T1" is "Speed" in the primary language and "Velocity" in the "en"
                    // table, so "en-en" gets "Velocity"; with no "en" table it gets "Speed".
                    if (primary != null && primary.TryGetValue(textId, out primaryValue))
                        submoduleConv.AddLangResource("en-en", textId, primaryValue.Value);
                    else
                        submoduleConv.AddLangResource("en-en", textId, textValue.Value);

                    // textValue is reused and overwritten by each lookup, and a language without
                    // this ID is skipped.
                    foreach (KeyValuePair<string, Dictionary<string, ExternalTextT>> lang in textFactory.Languages)
                    {
                        Dictionary<string, ExternalTextT> p = lang.Value;
                        // The reference check skips the "en" table, which is already written as
                        // "en-en", so it is not added twice.
                        if ((object)p != (object)primary)
                        {
                            if (p.TryGetValue(textId, out textValue))
                            {
                                // The language key is doubled to form the code, for example "de"
                                // becomes "de-de".
                                string langCode = lang.Key + "-" + lang.Key;
                                submoduleConv.AddLangResource(langCode, textId, textValue.Value);
                            }
                        }
                    }


                }
            }
        }

        #region Scan Io

        private static void AddChannels(IDataItemList list, IODataTDataItem[] dataItems, List<string> textIDs)
        {
            foreach (IODataTDataItem dataItem in dataItems)
            {
                // An unmapped type throws here, so channels already added to the list stay there
                // and no texts are registered.
                IoDataType dataType = GetDataType(dataItem.DataType);
                // Text and octet-string items take their length from the description; other types
                // get no length here.
                if (dataType == IoDataType.TEXT || dataType == IoDataType.OCTET_STRING)
                {
                    // Only these two types pass the description's Length, which sets the size of
                    // the channel.
                    list.AddDataItem(dataType, dataItem.UseAsBits, dataItem.TextId, dataItem.Length);
                }
                else
                {
                    // The returned item is kept because bit items are attached to it.
                    IDataItem item = list.AddDataItem(dataType, dataItem.UseAsBits, dataItem.TextId);
                    // Bit items are added only when the item is used as bits and lists them;
                    // otherwise the item's own text ID is still collected below.
                    if (dataItem.UseAsBits && dataItem.BitDataItem != null)
                    {
                        foreach (IODataTDataItemBitDataItem sitem in dataItem.BitDataItem)
                        {
                            item.AddBitDataItem(sitem.BitOffset, sitem.TextId);
                            // Text IDs are collected once each, including those of bit items, so
                            // each text is registered once.
                            if (!textIDs.Contains(sitem.TextId))
                            {
                                textIDs.Add(sitem.TextId);
                            }
                        }
                    }
                }

                // This runs after the bit loop, so for an item with bits the list holds its bit
                // IDs before its own ID.
                if (!textIDs.Contains(dataItem.TextId))
                {
                    textIDs.Add(dataItem.TextId);
                }
            }
        }

        /// <summary>
        /// Returns true when inputs or outputs have at least one data item; empty arrays count as
        /// no I/O data, though InitIO accepts them.
        /// </summary>
        internal static bool CheckHasIOData(RecordDataEditor.GsdSubmodule gsdSubmodule)
        {
            SubmoduleItemBaseTIOData io = gsdSubmodule.submoduleItem.IOData;

            bool inputs = io.Input != null && io.Input.DataItem != null && io.Input.DataItem.Length > 0;
            bool outputs = io.Output != null && io.Output.DataItem != null && io.Output.DataItem.Length > 0;

            // The non-short-circuit OR evaluates both flags, but the result equals that of ||.
            return inputs | outputs;
        }

        private static void AddLang(ISO15745Profile gsd, ISubmoduleConverter submoduleConv, List<string> textIDs)
        {
            ApplicationProcessTExternalTextList text = gsd.ProfileBody.ApplicationProcess.ExternalTextList;
            if (text != null && text.PrimaryLanguage != null)
            {
                Dictionary<string, string> desc = new Dictionary<string, string>();
                foreach (ExternalTextT et in text.PrimaryLanguage)
                {
                }
            }
        }

        /// <summary>
        /// Returns the value of the first primary-language text whose ID matches exactly (ordinal,
        /// case-sensitive), or null when none matches or the list is absent.
        /// </summary>
        internal static string GetPrimaryLang(ISO15745Profile gsd, string txtID)
        {
            ApplicationProcessTExternalTextList text = gsd.ProfileBody.ApplicationProcess.ExternalTextList;
            if (text.PrimaryLanguage != null)
            {
                foreach (ExternalTextT et in text.PrimaryLanguage)
                {
                    if (et.TextId == txtID)
                    {
                        return et.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a description data type to the controller's I/O type; any unlisted type throws,
        /// which aborts InitIO.
        /// </summary>
        private static IoDataType GetDataType(DataItemTypeEnumT dataItemType)
        {
            // Each description type maps to one I/O type, for example Float32 to REAL and
            // Unsigned16 to UINT.
            switch (dataItemType)
            {
                case DataItemTypeEnumT.Integer8:
                    return IoDataType.SINT;
                case DataItemTypeEnumT.Integer16:
                    return IoDataType.INT;
                case DataItemTypeEnumT.Integer32:
                    return IoDataType.DINT;
                case DataItemTypeEnumT.Unsigned8:
                    return IoDataType.USINT;
                case DataItemTypeEnumT.Unsigned16:
                    return IoDataType.UINT;
                case DataItemTypeEnumT.Unsigned32:
                    return IoDataType.UDINT;
                case DataItemTypeEnumT.Float32:
                    return IoDataType.REAL;
                case DataItemTypeEnumT.Float64:
                    return IoDataType.LREAL;
                case DataItemTypeEnumT.Date:
                    return IoDataType.DATE;
                case DataItemTypeEnumT.Integer64:
                    return IoDataType.LINT;
                case DataItemTypeEnumT.Unsigned64:
                    return IoDataType.ULINT;
                case DataItemTypeEnumT.OctetString:
                    return IoDataType.OCTET_STRING;
                case DataItemTypeEnumT.TimeDifferencewithdateindication:
                    return IoDataType.TIME_DIFF_date;
                case DataItemTypeEnumT.TimeDifferencewithoutdateindication:
                    return IoDataType.TIME_DIFF;
                case DataItemTypeEnumT.NetworkTime:
                    return IoDataType.NTP;
                case DataItemTypeEnumT.NetworkTimeDifference:
                    return IoDataType.NTP_DIFF;
                case DataItemTypeEnumT.VisibleString:
                    return IoDataType.TEXT;
                case DataItemTypeEnumT.TimeOfDaywithdateindication:
                    return IoDataType.TOD_date;
                case DataItemTypeEnumT.TimeOfDaywithoutdateindication:
                    return IoDataType.TOD;
                // Both composite types become STRUCTURE, so which pair the item held is no longer
                // known after this mapping.
                case DataItemTypeEnumT.Unsigned8Unsigned8:
                case DataItemTypeEnumT.Float32Unsigned8:
                    return IoDataType.STRUCTURE;
                // The two message-trailer types differ only in trailer size, which is kept in the
                // separate 4 and 5 values.
                case DataItemTypeEnumT.F_MessageTrailer4Byte:
                    return IoDataType.F_MESSAGE_TRAILER_4;
                case DataItemTypeEnumT.F_MessageTrailer5Byte:
                    return IoDataType.F_MESSAGE_TRAILER_5;
                // Any type not listed, including ones the enum may add later, ends in this
                // exception.
                default:
                    throw new Exception("No valid FSCP 3/1 Datatype !");
            }
        }

        #endregion
    }
}
