/*
 * Reads the MBR partition table of an opened VHD into a flat list of partitions. Read checks
 * sector 0 for the 0x55 0xAA signature and lists each used primary entry, but only remembers where
 * an extended entry starts. It then follows the chain of extended boot records inside that
 * partition and takes one logical partition from each. All reads share one 512-byte buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Torrenix.Vhd
{
    /// <summary>
    /// Pack = 1 with this field order makes the struct exactly 16 bytes, the size of one table
    /// entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PartitionEntryStruct
    {
        public byte boot, start_head, start_sec, start_cyl;
        public byte type;
        public byte end_head, end_sec, end_cyl;
        public int lba_start, lba_length;

        /// <summary>
        /// True for the three type codes that Read follows as containers instead of listing.
        /// </summary>
        public bool IsExtended
        {
            get
            {
                return (
                    this.EntryType == PartitionEntryType.DOS_EXT ||
                    this.EntryType == PartitionEntryType.DOS_EXTX ||
                    this.EntryType == PartitionEntryType.LINUX_EXT
                    );
            }
        }

        public PartitionEntryType EntryType
        {
            get { return (PartitionEntryType)type; }
        }
    }

    /// <summary>
    /// One partition found by Read, with its LBA start and length and the CHS bytes copied
    /// unchanged from its entry.
    /// </summary>
    public class PartitionItem
    {
        public Int32 Index = 0;
        public Int32 Offset = 0, Length = 0;
        public Int32 StartCylinder = 0, StartHead = 0, StartSector = 0;
        public Int32 EndCylinder = 0, EndHead = 0, EndSector = 0;
        public Boolean Logical = false;
        public PartitionEntryType EntryType = 0;
        public PartitionItem(Int32 index, PartitionEntryStruct entry)
        {
            Index = index;

            Offset = entry.lba_start;
            Length = entry.lba_length;

            StartCylinder = entry.start_cyl;
            StartHead = entry.start_head;
            StartSector = entry.start_sec;
            EndCylinder = entry.end_cyl;
            EndHead = entry.end_head;
            EndSector = entry.end_sec;

            this.EntryType = entry.EntryType;
        }
        /// <summary>
        /// A logical entry's start is relative to its own boot record, so that record's absolute
        /// sector is added: a record at 6000 with lba_start 63 gives Offset 6063.
        /// </summary>
        public PartitionItem(Int32 index, PartitionEntryStruct entry, UInt32 logicalOffset)
        {
            Index = index;

            Offset = (Int32)(entry.lba_start + logicalOffset);
            Length = entry.lba_length;

            StartCylinder = entry.start_cyl;
            StartHead = entry.start_head;
            StartSector = entry.start_sec;
            EndCylinder = entry.end_cyl;
            EndHead = entry.end_head;
            EndSector = entry.end_sec;
            Logical = true;

            this.EntryType = entry.EntryType;
        }
    }
    public class PartitionTable
    {
        List<PartitionItem> _Items = new List<PartitionItem>();
        public PartitionItem[] Items
        {
            get { return _Items.ToArray(); }
        }

        /// <summary>
        /// Needs at least 512 bytes; a sector without the boot signature is treated as holding no
        /// table.
        /// </summary>
        public static bool CheckSignature(Byte[] sector)
        {
            return (sector[510] == 0x55 && sector[511] == 0xAA);
        }

        public static PartitionEntryStruct[] GetPartitionEntries(Byte[] sector)
        {
            PartitionEntryStruct[] entries = new PartitionEntryStruct[4];

            // Each 16-byte entry is marshalled from its own offset, so the four primary slots are
            // 446, 462, 478 and 494 and the last one ends at 510, just before the signature bytes.
            // The buffer is pinned while its addresses are in use, so a collection cannot move it.
            GCHandle pin = GCHandle.Alloc(sector, GCHandleType.Pinned);
            try
            {
                entries[0] = (PartitionEntryStruct)Marshal.PtrToStructure(Marshal.UnsafeAddrOfPinnedArrayElement(sector, 446), typeof(PartitionEntryStruct));
                entries[1] = (PartitionEntryStruct)Marshal.PtrToStructure(Marshal.UnsafeAddrOfPinnedArrayElement(sector, 462), typeof(PartitionEntryStruct));
                entries[2] = (PartitionEntryStruct)Marshal.PtrToStructure(Marshal.UnsafeAddrOfPinnedArrayElement(sector, 478), typeof(PartitionEntryStruct));
                entries[3] = (PartitionEntryStruct)Marshal.PtrToStructure(Marshal.UnsafeAddrOfPinnedArrayElement(sector, 494), typeof(PartitionEntryStruct));
            }
            finally
            {
                pin.Free();
            }

            return entries;
        }
        public static PartitionTable Read(DiskInfo di)
        {
            if (di == null) return null;

            PartitionEntryStruct[] entries;

            // This one buffer also receives every extended boot record read later, so each
            // sector's entries are parsed before the next read overwrites it.
            Byte[] MBR = new byte[512];

            VhdFile.ReadVhd(di, 0, 1, MBR);
            // A missing signature here gives null; in a later record it only ends the scan.
            if (!PartitionTable.CheckSignature(MBR)) return null;

            entries = PartitionTable.GetPartitionEntries(MBR);

            PartitionTable pt = new PartitionTable();
            Int32 index = 1;
            Boolean extendedPresent = false;
            Int32 extendedOffset = 0;
            foreach (PartitionEntryStruct pe in entries)
            {
                if (pe.type != 0)
                {
                    if (pe.IsExtended)
                    {
                        extendedPresent = true;
                        // If several extended entries exist, the last one's start is the one
                        // followed.
                        extendedOffset = pe.lba_start;
                        continue;
                    }
                    PartitionItem pi = new PartitionItem(index++, pe);
                    pt._Items.Add(pi);
                }
            }

            if (!extendedPresent) return pt;

            // Position of the current boot record relative to the extended partition's start; 0 is
            // the first record.
            UInt32 lastExtendedOffset = 0;
            HashSet<UInt32> visitedOffsets = new HashSet<UInt32>();
            Boolean read = false;
            while (!read)
            {
                read = true;
                // A link back to an already read record would loop forever, so a repeated offset
                // ends the scan.
                if (!visitedOffsets.Add(lastExtendedOffset)) return pt;
                VhdFile.ReadVhd(di, (UInt32)extendedOffset + lastExtendedOffset, 1, MBR);
                if (!PartitionTable.CheckSignature(MBR)) return pt;

                entries = PartitionTable.GetPartitionEntries(MBR);

                // Only the first used, non-extended entry of each record becomes a partition.
                foreach (PartitionEntryStruct pes in entries)
                {
                    if (pes.type == 0) continue;
                    if (pes.IsExtended) continue;

                    PartitionItem pi = new PartitionItem(index++, pes, (UInt32)(extendedOffset + lastExtendedOffset));
                    pt._Items.Add(pi);

                    break;
                }

                // The next link is relative to the extended partition, not this record: extended
                // start 1000 plus a link of 5000 reads sector 6000; no link ends the loop.
                foreach (PartitionEntryStruct pe in entries)
                {
                    if (pe.IsExtended)
                    {
                        lastExtendedOffset = (UInt32)pe.lba_start;
                        read = false;
                        break;
                    }
                }
            }

            return pt;
        }
    }
}
