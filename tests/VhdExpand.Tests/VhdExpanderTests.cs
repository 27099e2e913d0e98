/*
 * Tests VhdExpander on a pair of temp files per test instance, deleted in Dispose. MakeSource
 * writes seeded random data into a dynamic source. Each Expand call copies it into a destination
 * of a chosen type and capacity. ReadDestination reopens the result to check both capacity and
 * content.
 */
using System;
using System.IO;
using System.Threading;
using Torrenix.Vhd;
using Xunit;

namespace Torrenix.VhdExpand.Tests
{
    public class VhdExpanderTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates empty files. CreateVhd opens with FileMode.Create, so it
        /// replaces them.
        /// </summary>
        String _Source = Path.GetTempFileName(), _Destination = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_Source);
            File.Delete(_Destination);
        }

        /// <summary>
        /// A dynamic source of the given size, filled with random data; returns its sectors.
        /// </summary>
        Byte[] MakeSource(UInt32 sectors)
        {
            Byte[] data = new Byte[sectors * 512];
            // A fixed seed makes the data the same on every run.
            new Random(2).NextBytes(data);
            DiskInfo di = new DiskInfo();
            VhdFile.CreateVhd((Int32)DiskType.Dynamic, sectors, _Source, null, di);
            VhdFile.WriteVhd(di, 0, sectors, data);
            VhdFile.CloseVhd(di);
            return data;
        }

        Byte[] ReadDestination(UInt32 sectors, UInt32 capacity)
        {
            DiskInfo di = new DiskInfo();
            VhdFile.OpenVhd(_Destination, false, di);
            Assert.Equal(capacity, di.Capacity);
            Byte[] data = new Byte[sectors * 512];
            // ReadVhd returns 0 only when the whole range lies within the capacity.
            Assert.Equal(0u, VhdFile.ReadVhd(di, 0, sectors, data));
            VhdFile.CloseVhd(di);
            return data;
        }

        [Fact]
        public void ExpandCopiesIntoLargerAndSmallerDisks()
        {
            Byte[] source = MakeSource(4096);

            VhdExpander expander = new VhdExpander();
            // Larger destination: all 4096 sectors are copied, and only those are compared.
            expander.Expand(_Source, _Destination, DiskType.Fixed, 6000);
            Assert.Equal(4096u, expander.TotalSectors);
            Assert.Equal(expander.TotalSectors, expander.CopiedSectors);
            Assert.Equal(source, ReadDestination(4096, 6000));

            expander = new VhdExpander();
            // Smaller destination: only the first 3000 sectors fit and are copied.
            expander.Expand(_Source, _Destination, DiskType.Dynamic, 3000);
            Assert.Equal(3000u, expander.CopiedSectors);
            Assert.Equal(new ArraySegment<Byte>(source, 0, 3000 * 512), ReadDestination(3000, 3000));

            // A destination that cannot be created ends in an error, not in a copy of nothing.
            Assert.Throws<ApplicationException>(() => new VhdExpander().Expand(_Source, _Destination, DiskType.Difference, 3000));
        }

        [Fact]
        public void CancelStopsTheCopyAndDeletesTheDestination()
        {
            DiskInfo di = new DiskInfo();
            // 1 << 20 sectors (512 MB) makes the copy long enough to still be running when
            // cancelled.
            VhdFile.CreateVhd((Int32)DiskType.Dynamic, 1 << 20, _Source, null, di);
            VhdFile.CloseVhd(di);

            VhdExpander expander = new VhdExpander();
            ExpanderDelegate expand = new ExpanderDelegate(expander.Expand);
            IAsyncResult result = expand.BeginInvoke(_Source, _Destination, DiskType.Dynamic, 1 << 20, null, null);
            while (expander.CopiedSectors == 0 && !result.IsCompleted) Thread.Sleep(1);
            // Reached once copying has started, or earlier if the copy already finished.
            expander.CancelConvert();
            // Waits for the worker to end and rethrows any exception it raised.
            expand.EndInvoke(result);

            Assert.True(expander.Aborted);
            Assert.True(expander.CopiedSectors < expander.TotalSectors);
            Assert.False(File.Exists(_Destination));
        }
    }
}
