/*
 * Validates and allocates AS-Interface slave addresses against a list of SlaveConfig entries that
 * the caller supplies through Slaves. CheckAddressUsed is the core collision test.
 * GetNextFreeAddress scans candidate addresses through it, and CheckAddress adds range and
 * addressing-mode rules and turns the result into a user message. Entries that belong to the slave
 * being checked are skipped, matched by GUID or by reference when the GUID is empty, so a slave
 * never collides with itself. GetFreeAddresses works separately and counts only exact address
 * matches.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{    
    public class ASiAddressManager
    {        
        #region Se/Getter
        private List<SlaveConfig> _slaves = new List<SlaveConfig>();
        /// <summary>
        /// Callers replace the whole list, and it is not copied, so the manager works on the
        /// caller's list object itself.
        /// </summary>
        internal List<SlaveConfig> Slaves
        {
            get { return _slaves; }
            set { _slaves = value; }
        }
        #endregion
        
        #region Methods

        /// <summary>
        /// Copies the address onto every entry with the same object GUID; an entry with an empty
        /// GUID only matches the same instance.
        /// </summary>
        internal void UpdateAddress(SlaveConfig source)
        {
            foreach (SlaveConfig config in _slaves)
            {
                if (source.ObjectGuid == config.ObjectGuid && (config.ObjectGuid != Guid.Empty || ReferenceEquals(config, source)))
                {
                    config.Address = source.Address;
                }
            }
        }

        ///<param name="source">Quelle der Addressaenderung</param>
        ///<param name="byAddress">die abzufragende Adresse</param>
        internal bool CheckAddressUsed(SlaveConfig source, byte byAddress)
        {
            bool bUsed = false;
            bool matches;
            int o, iAddressOffset;
            foreach (SlaveConfig slave in _slaves)
            {
                // A slave matches the source when their GUIDs are equal. An empty slave GUID falls
                // back to reference identity, so two distinct configs that both have empty GUIDs
                // never match. Matching entries are skipped entirely and cannot block any address.
                matches = source.ObjectGuid == slave.ObjectGuid;
                if (slave.ObjectGuid == Guid.Empty)
                {
                    matches = ReferenceEquals(slave, source);
                }
                if (!matches)
                {
                    if (slave.Address == byAddress)
                    {
                        bUsed = true;
                    }
                    //if the id code of the slave is not A then 0x20 equals 0x00
                    if (slave.IdCode0 != 0x0A && slave.Address == byAddress - 0x20)
                    {
                        // Example: a slave at 0x05 whose IdCode0 is not 0x0A also blocks 0x25,
                        // because 0x25 - 0x20 = 0x05.
                        bUsed = true;
                    }
                    // For slaves with IoCode 0x06, IdCode2 sets how many consecutive addresses the
                    // slave occupies, and addresses strictly between Address and Address + offset
                    // are blocked. Example: a slave at 0x10 with IdCode2 0x03 gets offset 3 and
                    // blocks 0x11 and 0x12. Any other IdCode2 leaves the offset at 0, which blocks
                    // nothing extra.
                    if (slave.IoCode == 0x06)
                    {
                        if (slave.IdCode0 == 0 || slave.IdCode0 == 0x0A)
                        { // nibble is used only if id0 is 0 or A
                            o = slave.IdCode2;
                            iAddressOffset = 0;
                            if (o == 0x02 || o == 0x0A)
                            {
                                iAddressOffset = 2;
                            }
                            if (o == 0x03 || o == 0x0B)
                            {
                                iAddressOffset = 3;
                            }
                            if (o == 0x04 || o == 0x0C)
                            {
                                iAddressOffset = 4;
                            }
                            if (byAddress > slave.Address && byAddress < slave.Address + iAddressOffset){
                                bUsed = true;
                            }
                            // With IdCode0 0 the same range also applies 0x20 higher, so a slave
                            // at 0x10 with offset 3 also blocks 0x31 and 0x32.
                            if (slave.IdCode0 == 0 && byAddress - 0x20 > slave.Address && byAddress - 0x20 < slave.Address + iAddressOffset)
                            {
                                bUsed = true;
                            }
                        }
                    }
                }
            }
            return bUsed;
        }

        /// <param name="config">config for that the valid address shall be searched for</param>
        internal byte GetNextFreeAddress(SlaveConfig config)
        {
            // The scan covers 0x01 to 0x1F, or 0x01 to 0x3F for slaves with IdCode0 0x0A, and
            // skips 0x20. It returns 0x00 when every candidate is used, and callers treat that as
            // no free address.
            int maxAddress = SupportsExtendedAddressing(config) ? 0x40 : 0x20;
            for (byte address = 0x1; address < maxAddress; ++address)
            {
                if (address != 0x20 && !CheckAddressUsed(config, address))
                {
                    return address;
                }
            }
            return 0x00;
        }

        private static bool SupportsExtendedAddressing(SlaveConfig config)
        {
            return config.IdCode0 == 0x0A;
        }

        /// <summary>
        /// Applies the same rules as CheckAddress and discards the message.
        /// </summary>
        internal bool CheckAddressAvailable(SlaveConfig slaveConfig, byte address)
        {
            string message;
            return CheckAddress(slaveConfig, address, out message);
        }

        /// <summary>
        /// The checks run in order, so an address that is both taken and out of range reports the
        /// duplicate message. The valid range is 0x01 to 0x3F without 0x20, and addresses above
        /// 0x20 also need IdCode0 0x0A. On success the message is empty.
        /// </summary>
        internal bool CheckAddress(SlaveConfig source, byte byAddress, out string message)
        {
            if (CheckAddressUsed(source, byAddress))
            {
                message = Strings.ErrorDuplicateAddress;
                return false;
            }
            else if (byAddress <= 0x00 || byAddress >= 0x40 || byAddress == 0x20)
            {
                message = Strings.ErrorInvalidAddress;
                return false;
            }
            else if (source.IdCode0 != 0x0A && byAddress > 0x20)
            {
                message = Strings.ErrorAddressingMode;
                return false;
            }
            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Takes no source config, so every entry's own address counts as used, including that of a
        /// slave being edited.
        /// </summary>
        internal IList<byte> GetFreeAddresses()
        {
            List<byte> addresses = new List<byte>();
            // Upper bound is exclusive, so 0x3F is the last address listed. Only exact address
            // matches count here, unlike CheckAddressUsed, and 0x20 is skipped.
            for (byte address = 0x01; address < 0x40; address++)
            {
                bool isUsed = false;
                foreach (SlaveConfig config in _slaves)
                {
                    if (config.Address == address)
                    {
                        isUsed = true;
                        break;
                    }
                }
                if (!isUsed && address != 0x20)
                {
                    addresses.Add(address);
                }
            }
            return addresses;
        }
        #endregion
    }
}
