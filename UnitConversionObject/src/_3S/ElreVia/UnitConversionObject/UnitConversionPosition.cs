using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// This type GUID equals Guids.UnitConversionSourcePos; both must stay the same value.
    /// </summary>
    [TypeGuid("{9CCBF4BD-6CE7-4329-B758-DE2319B02385}")]
    public class UnitConversionPosition : IUnitConversionSourcePosition2
    {
        #region Position Masks
        /// <summary>
        /// 24 bits for the conversion id, so ids above 0xFFFFFF lose their high bits when encoded.
        /// </summary>
        public static long CONVERSIONMASK = 0x000000FFFFFF0000;     // bits 16-39 conversion Id
        public static long INFOMASK = 0x00000000000FFFF;            // 16 bit reserved         
        /// <summary>
        /// Bits 44-47 hold the general position. It is one value, not independent flags: Type is
        /// 0x1, Condition 0x2, TypeUsesCondition 0x3 and Name 0x4.
        /// </summary>
        public const long Const_Mask = 0x0000F00000000000;          // 44 -> 47 mask
        public const long Const_Type = 0x0000100000000000;          // 44 bit Type
        public const long Const_Condition = 0x0000200000000000;     // 45 bit Condition
        public const long Const_TypeUsesCondition = 0x0000300000000000; // 44 + 45
        public const long Const_ConvName = 0x0000400000000000;      // 46 bit Name

        /// <summary>
        /// Bits 40-43 hold the detailed position, also as one value: left condition value is 0x1,
        /// switch reference 0x2.
        /// </summary>
        public const long Const_Mask_Detailed = 0x00000F0000000000;       // 40 -> 43 mask
        public const long Const_ConditionLeftValue = 0x0000010000000000;   // 40 bit condition value left
        public const long Const_SwitchRefConversion = 0x0000020000000000;  // 41 bit
        #endregion

        long _lPositionId = 0;

        public UnitConversionPosition()
        { 
            
        }

        public UnitConversionPosition(long lPositionId)
        {
            this._lPositionId = lPositionId;
        }

        /// <summary>
        /// Fügt der Position die Konvertierungs-Id und die Typ-Info hinzu
        /// und setzt die Typ-Position.
        /// </summary>
        /// <param name="ConversionId">Konvertierungs-Id.</param>
        /// <param name="TypeInfo">Gewünschte Typ-Info innerhalb der Konvertierung</param>
        /// <returns>Kombinierte Position der übergebenen Position.</returns>
        public long SetConversionTypePos(int ConversionId, int TypeInfo)
        {
            // Example: id 5 and info 3 give 0x50003, and setting the type adds bit 44, giving
            // 0x0000100000050003.
            this._lPositionId |= ((ConversionId & (UnitConversionPosition.CONVERSIONMASK >> 16)) << 16);	// Conversion Id
            // Only the low 16 bits of the info are kept, e.g. 0x12345 becomes 0x2345.
            this._lPositionId |= (TypeInfo & (int)UnitConversionPosition.INFOMASK);                             // specific type info
            // The flag is set after the id and info bits, and it replaces any general position
            // that was there before.
            ConversionType = true;                                                                              // set type to true
            return _lPositionId;
        }

        /// <summary>
        /// Fügt der Position die Konvertierungs-Id und die Condition-Info hinzu
        /// und setzt die Condition-Position.
        /// </summary>
        /// <param name="ConversionId">Konvertierungs-Id.</param>
        /// <param name="ConditionInfo">Gewünschte Condition-Info innerhalb der Konvertierung</param>
        /// <returns>Kombinierte Position der übergebenen Position.</returns>
        public long SetConditionSettingPos(int ConversionId, int ConditionInfo)
        {
            // Same layout as SetConversionTypePos; the only difference is that the general
            // position is set to Condition.
            this._lPositionId |= ((ConversionId & (UnitConversionPosition.CONVERSIONMASK >> 16)) << 16);	// Conversion Id
            this._lPositionId |= (ConditionInfo & (int)UnitConversionPosition.INFOMASK);                        // specific type info
            ConditionSetting = true;                                                                            // set condition to true
            return _lPositionId;
        }

        #region IUnitConversionSourcePosition Members
        /// <summary>
        /// UnitConversion Source Position. Liefert Position in Form eines
        /// Long-Wertes, der im Plugin selbst festgelegt ist.
        /// Bits 0 - 15: typspezifische Info, <br />
        /// Bits 16 - 39: Conversion-Id, <br />
        /// Bits 40 - 43: detaillierte Position, <br />
        /// Bits 44 - 47: generelle Position (Typ, Condition, Name). <br />
        /// 
        /// Der Bereich der unteren 16 Bit ist für den jeweiligen Typ
        /// reserviert und wird für Typspezifische Zuordnungen verwendet.
        /// </summary>
        public long Position
        {
            get { return this._lPositionId; }
            set { this._lPositionId = value; }
        }

        /// <summary>
        /// ConversionId wird aus Position konvertiert und
        /// dem aktuellen Eintrag zugewiesen.
        /// Bit 16 bis 39. 
        /// </summary>
        public int ConversionId
        {
            get 
            {
                // The result of the mask is shifted before the cast to int.
                return (int)((this._lPositionId & UnitConversionPosition.CONVERSIONMASK) >> 16); 
            }
            set 
            {
                // Only ORs the id in; bits from an id set earlier stay set, so this works as
                // intended only on a position whose id bits are zero.
                this._lPositionId |= (value & UnitConversionPosition.CONVERSIONMASK >> 16) << 16;
            }
        }

        /// <summary>
        /// InfoEntry beinhaltet die zusätzlichen reservierten Bits
        /// in der Position.
        /// 
        /// Bits 0 - 15
        /// </summary>
        public int InfoEntry
        {
            get
            {
                return (int)(this._lPositionId & UnitConversionPosition.INFOMASK);
            }
            set
            {
                // Only ORs into bits 0-15; info bits that are already set are not cleared.
                this._lPositionId |= (value & (int)UnitConversionPosition.INFOMASK);
            }
        }

        /// <summary>
        /// Typ-Eigenschaft der Quellposition. Übergebene Stelle bezieht sich auf
        /// Type einer Konvertierung (Bit 44)
        /// </summary>
        public bool ConversionType
        {
            get
            {
                // True only when the general field is exactly Type; a position marked
                // TypeUsesCondition (0x3) reads false here.
                return IsGeneralPositionSet(UnitConversionPosition.Const_Type);
            }
            set
            {
                SetGeneralPosition(UnitConversionPosition.Const_Type, value);
            }
        }

        /// <summary>
        /// Condition-Eigenschaft der Quellposition. Übergebene Stelle bezieht sich auf
        /// Condition einer Konvertierung (Bit 45)
        /// </summary>
        public bool ConditionSetting
        {
            get
            {
                return IsGeneralPositionSet(UnitConversionPosition.Const_Condition);
            }
            set
            {
                SetGeneralPosition(UnitConversionPosition.Const_Condition, value);
            }
        }

        /// <summary>
        /// Name Eigenschaft der Stelle der Quellposition.
        /// Übergebene Stelle bezieht sich auf Name der Konvertierung (Bit 46)
        /// </summary>
        public bool ConversionName
        {
            get
            {
                return IsGeneralPositionSet(UnitConversionPosition.Const_ConvName);
            }
            set
            {
                SetGeneralPosition(UnitConversionPosition.Const_ConvName, value);
            }
        }

        /// <summary>
        /// Typ + Condition Eigenschaft der Quellposition. Übergebene Stelle
        /// bezieht sich auf einen Typ, der Conditions benutzt (z.B. ConditionalConversion)
        /// und dann als Wert der Eigenschaft true ergibt.        
        /// </summary>
        public bool TypeUsesConditionSetting
        {
            get
            {
                // Reads true only for the combined value 0x3, not when just Type or just Condition
                // is set.
                return IsGeneralPositionSet(UnitConversionPosition.Const_TypeUsesCondition);
            }
            set
            {
                SetGeneralPosition(UnitConversionPosition.Const_TypeUsesCondition, value);
            }
        }

        /// <summary>
        /// Detailed condition value left. Condition. Bit 40.
        /// </summary>
        public bool ConditionSettingValueLeft
        {
            get
            {
                return IsDetailedPositionSet(UnitConversionPosition.Const_ConditionLeftValue);
            }
            set
            {
                SetDetailedPosition(UnitConversionPosition.Const_ConditionLeftValue, value);
            }
        }

        /// <summary>
        /// Detailed position in relation to switchable conversion type (bit 41).
        /// </summary>
        public bool SwitchableTypeRefConversionName
        {
            get
            {
                return IsDetailedPositionSet(UnitConversionPosition.Const_SwitchRefConversion);
            }
            set
            {
                SetDetailedPosition(UnitConversionPosition.Const_SwitchRefConversion, value);
            }
        }
        #endregion

        #region IUnitConversionSourcePosition2 Members

        /// <summary>
        /// Pruft, ob es sich um eine generelle  Position handelt. Man überprüft explizit an einer 
        /// "entscheidenden" Stelle sowie, dass an den übrigen Stellen keine Eigenschaften verändert
        /// wurden.
        /// </summary>
        private bool IsGeneralPositionSet(long lValPos)
        {
            // Compares the whole 4-bit field for equality, so at most one general property reads
            // true at a time.
            return (this._lPositionId & UnitConversionPosition.Const_Mask) == lValPos;
        }

        /// <summary>
        /// Setzt der generelle Position. 
        /// </summary>
        private void SetGeneralPosition(long lValPos, bool bSet)
        {
            // UND-Verknüpfung einer Bitmaske, bei der alle Bits von Const_Mask
            // auf 0 gesetzt werden.
            this._lPositionId &= ~(UnitConversionPosition.Const_Mask);
            // The field has already been cleared, so setting any general property to false also
            // clears whichever one was set.
            if (bSet)
            {
                // ODER-Verknüpfung: Hier Setzen der Stelle des Plugin-Eigene Position auf 1
                this._lPositionId |= (lValPos & UnitConversionPosition.Const_Mask);
            }
        }

        /// <summary>
        /// prüft, ob es sich um eine detaillierte Position handelt, die bzw. deren Eigenschaft
        /// an der übergeben Stelle gesetzt wurde. Führt nur eine indirekte Abfrage durch.
        /// Explizite Abfrage, nach Bit, das gesetzt ist, erfolgt für jedes Attribut explizit.
        /// </summary>
        private bool IsDetailedPositionSet(long lValPos)
        {
            // Equality test over bits 40-43, so ConditionSettingValueLeft and
            // SwitchableTypeRefConversionName exclude each other.
            return (this._lPositionId & UnitConversionPosition.Const_Mask_Detailed) == lValPos;
        }

        /// <summary>
        /// Setzt an der angegebenen Stelle die Detaillierten Eigenschaften der von der Stelle betroffenen
        /// Eigenschaft.
        /// </summary>
        private void SetDetailedPosition(long lValPos, bool bSet)
        {
            // Clears all detailed bits first; setting either detailed property to false also
            // clears the other.
            this._lPositionId &= ~(UnitConversionPosition.Const_Mask_Detailed);
            if (bSet)
            {
                this._lPositionId |= (lValPos & UnitConversionPosition.Const_Mask_Detailed);
            }
        }
        #endregion

    }
}
