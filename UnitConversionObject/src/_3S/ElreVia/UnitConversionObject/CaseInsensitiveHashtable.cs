/*
 * Hashtable whose string keys are compared with ordinal, case-insensitive rules, so "Meter" and
 * "METER" address the same entry.
 */
using System;
using System.Collections;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{BFDABC0D-D153-4D05-9CCB-802B7D1C112B}")]
    [PELTELOR.ElreVia.Core.StorageVersion("3.5.4.0")]
    public class CaseInsensitiveHashtable : Hashtable
    {
        public CaseInsensitiveHashtable()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
