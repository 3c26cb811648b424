/*
 * Converts slave address text such as "5A" or "5B" to one byte and back: A addresses 0..31 map to
 * bytes 0..31 and B addresses map to 32..63. It also recognises the zero address written in text.
 */
using System;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    class ASiAddressParser
    {
        internal static bool TryParseAddress(string address, out byte byAddress)
        {
            if (null != address)
            {
                // The match requires one or two leading digits and one final letter, so when the
                // letter is found its position is 1 or 2.
                Match m = Regex.Match(address, @"^\d{1,2}[A|B]$");    // \d{1,2}[A|B]
                if (m.Success)
                {
                    int posA = address.IndexOf("A");
                    int posB = address.IndexOf("B");

                    if (posA > 0) // [0..31]A
                    {
                        string st = address.Substring(0, posA);
                        return (byte.TryParse(st, out byAddress) && !(byAddress > 31));
                    }
                    else if (posB > 0)
                    {
                        string st = address.Substring(0, posB);
                        if (byte.TryParse(st, out byAddress) && !(byAddress > 31))
                        {
                            // B addresses follow the 32 A addresses, so "5B" parses to 5 and
                            // becomes 37.
                            byAddress += 32;
                            return true;
                        }
                        else
                        {
                            byAddress = 0;
                            return false;
                        }
                    }
                    else
                    {
                        byAddress = 0;
                        return false;
                    }
                }
            }
            byAddress = 0;
            return false;
        }

        /// <summary>
        /// This reverses TryParseAddress: 5 gives "5A" and 37 gives "5B".
        /// </summary>
        internal static String Format(byte byAddress)
        {
            if (byAddress < 32)
            {
                return byAddress + "A";
            }
            else
            {
                return (byAddress - 32) + "B";
            }
        }

        internal static bool CheckZero(string stAddress)
        {
            // This checks the text, not the parsed byte, because "0B" parses to 32 rather than 0.
            return (!String.IsNullOrEmpty(stAddress) && (stAddress == "0" || stAddress == "0A" || stAddress == "0B"));
        }
    }
}
