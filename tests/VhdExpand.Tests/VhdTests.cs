/*
 * Tests VhdFile and PartitionTable on temp files. The theory runs once per disk type. It writes
 * the last 8 sectors of a 3000-sector disk, reopens it read-only, and checks the capacity, the
 * data and the rejection of a range past the end. The other test builds an MBR and a chain of two
 * EBRs by hand with Sector and checks the parsed items.
 */
using System;
using System.IO;
using Torrenix.Vhd;
using Xunit;

namespace Torrenix.VhdExpand.Tests
{
    public class VhdTests
    {
        [Theory]
        [InlineData(DiskType.Fixed)]
        [InlineData(DiskType.Dynamic)]
        public void WrittenSectorsReadBackAfterReopening(DiskType type)
        {
            String path = Path.GetTempFileName();
            try
            {
                DiskInfo di = new DiskInfo();
                Assert.Equal(0u, VhdFile.CreateVhd((Int32)type, 3000, path, null, di));
                Byte[] data = new Byte[8 * 512];
                new Random(1).NextBytes(data);
                // 2992 + 8 = 3000 exactly reaches the capacity. This is accepted because only lba
                // + count > capacity is rejected.
                Assert.Equal(0u, VhdFile.WriteVhd(di, 2992, 8, data));
                VhdFile.CloseVhd(di);

                // The same DiskInfo is reusable because CloseVhd cleared its disk.
                VhdFile.OpenVhd(path, false, di);
                Assert.Equal(3000u, di.Capacity);
                Byte[] back = new Byte[8 * 512];
                Assert.Equal(0u, VhdFile.ReadVhd(di, 2992, 8, back));
                Assert.Equal(data, back);
                // 2993 + 8 = 3001 exceeds 3000, so ErrorOutOfRange is returned before anything is
                // read.
                Assert.NotEqual(0u, VhdFile.ReadVhd(di, 2993, 8, back));
                VhdFile.CloseVhd(di);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void PartitionTableListsPrimaryAndLogicalPartitions()
        {
            String path = Path.GetTempFileName();
            try
            {
                DiskInfo di = new DiskInfo();
                VhdFile.CreateVhd((Int32)DiskType.Dynamic, 2048, path, null, di);
                // No boot record has been written yet, so Read returns null.
                Assert.Null(PartitionTable.Read(di));

                // Two primaries and an extended partition at 400 whose first EBR links to a
                // second one 200 sectors into it; logical starts are relative to their EBR.
                Byte[] mbr = Sector(0x07, 63, 100, 0x0b, 200, 100, 0x05, 400, 1000);
                VhdFile.WriteVhd(di, 0, 1, mbr);
                VhdFile.WriteVhd(di, 400, 1, Sector(0x83, 10, 100, 0x05, 200, 300));
                VhdFile.WriteVhd(di, 600, 1, Sector(0x07, 10, 50));

                PartitionItem[] items = PartitionTable.Read(di).Items;
                VhdFile.CloseVhd(di);

                Assert.Equal(4, items.Length);
                // The extended and link entries are not listed. Logical starts add up as 400 + 10
                // = 410 and (400 + 200) + 10 = 610.
                Int32[][] expected = { new[] { 1, 63, 100, 0x07, 0 }, new[] { 2, 200, 100, 0x0b, 0 }, new[] { 3, 410, 100, 0x83, 1 }, new[] { 4, 610, 50, 0x07, 1 } };
                for (Int32 i = 0; i < 4; i++)
                {
                    Assert.Equal(expected[i], new[] { items[i].Index, items[i].Offset, items[i].Length, (Int32)items[i].EntryType, items[i].Logical ? 1 : 0 });
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// A boot record whose entries are given as (type, start, length) triples.
        /// </summary>
        static Byte[] Sector(params Int32[] entries)
        {
            Byte[] sector = new Byte[512];
            // One 16-byte entry per triple, starting at offset 446. Leftover values beyond a
            // multiple of three are ignored.
            for (Int32 i = 0; i < entries.Length / 3; i++)
            {
                // The type byte is at +4, the start sector at +8 and the sector count at +12.
                // BitConverter writes in host byte order, which matches the MBR's little-endian
                // fields on little-endian machines.
                sector[446 + 16 * i + 4] = (Byte)entries[3 * i];
                BitConverter.GetBytes(entries[3 * i + 1]).CopyTo(sector, 446 + 16 * i + 8);
                BitConverter.GetBytes(entries[3 * i + 2]).CopyTo(sector, 446 + 16 * i + 12);
            }
            // The 0x55 0xAA signature in the last two bytes marks the sector as a boot record.
            sector[510] = 0x55;
            sector[511] = 0xAA;
            return sector;
        }
    }
}
