/*
 * Maps a raw IEC literal string to the matching entry of an enum type list for a CIP data type.
 * The string is parsed by the language model's IEC converter and widened to a signed or unsigned
 * 64-bit value, depending on the data type. The value is then matched either by whole value or,
 * for bit strings, by bit position. Any exception during parsing or matching yields null.
 */
namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    using System;
    using System.Linq;
    using System.Collections;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using System.Collections.ObjectModel;

    public static class EnumTypeCollectionExtension
    {
        public static EnumType GetEnumType(this ReadOnlyCollection<EnumType> enumTypeList, CIPDataType dataType, string stRawValue)
        {
            EnumType enumType = null;
            IConverterFromIEC converterFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            object resultValue = null;
            try
            {
                // A null or empty list, or an empty raw string, skips parsing and returns null.
                if (enumTypeList != null && enumTypeList.Count > 0 && !string.IsNullOrEmpty(stRawValue))
                {
                    TypeClass typeClass;
                    converterFromIEC.GetLiteralValue(stRawValue, out resultValue, out typeClass);
                    if (dataType.IsSignedNumeric())
                    {
                        resultValue = Convert.ToInt64(resultValue);
                    }
                    else
                    {
                        resultValue = Convert.ToUInt64(resultValue);
                    }
                    if (dataType.IsBitString())
                    {
                        // Each set bit's index is compared with lEnumValue, and the last match
                        // wins. For example, raw 5 (bits 0 and 2) returns the entry with value 2
                        // when one exists.
                        var bitArray = new BitArray(BitConverter.GetBytes(Convert.ToUInt64(resultValue)));
                        var index = 0;
                        foreach (var singleBit in bitArray)
                        {
                            if ((bool)singleBit)
                            {
                                foreach (var item in enumTypeList)
                                {
                                    if (item.lEnumValue == index)
                                    {
                                        enumType = item;
                                    }
                                }
                            }
                            index++;
                        }
                    }
                    else
                    {
                        // Values are compared as decimal text. First throws when nothing matches,
                        // and the empty catch turns that into a null result.
                        enumType = enumTypeList.First(item => string.Equals(item.lEnumValue.ToString(), resultValue.ToString(), StringComparison.InvariantCultureIgnoreCase));
                    }
                }
            }
            catch
            {
            }
            return enumType;
        }
    }
}
