/*
 * Copies the sectors of an existing VHD into a newly created one of the chosen type and size, one
 * block at a time. Expand opens the source, creates the destination, copies up to the smaller
 * capacity and closes both disks whatever happens. Progress and timing fields change after each
 * block and are read through properties, while CancelConvert sets a flag checked before each
 * block.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Torrenix.Vhd;

namespace Torrenix.VhdExpand
{
	public sealed class VhdExpander
	{
		UInt32 _TotalSectors = 0, _CopiedSectors = 0;
		Double _SecondsPerSector = 0;
		Boolean _Abort = false;
		/// <summary>
		/// Block length in sectors; at 512 bytes per sector the buffer holds 512 KiB.
		/// </summary>
		UInt32 _BlockSize = 1024; // Sectors
		Boolean _Running = true;

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);

		public void Expand(string sourceFile, string destinationFile, DiskType type, UInt32 sizeInSectors)
		{
			DiskInfo source = null, destination = null;
			try
			{
				_Running = true;
				_Abort = false;
				Int64 ticksPerSecond;
				QueryPerformanceFrequency(out ticksPerSecond);

				source = new DiskInfo();
				VhdFile.OpenVhd(sourceFile, false, source);

				destination = new DiskInfo();
				UInt32 err = VhdFile.CreateVhd((Int32)type, sizeInSectors, destinationFile, null, destination);
				if (err != 0) throw new ApplicationException("Create Error");

				// Only the smaller capacity is copied, so sectors past the source's end in a
				// larger destination are not written.
				if (source.Capacity >= destination.Capacity) _TotalSectors = destination.Capacity;
				else _TotalSectors = source.Capacity;

				Byte[] sectors = new Byte[512 * _BlockSize];
				Int64 begin, end;
				for (UInt32 lba = 0; lba < _TotalSectors; lba += _BlockSize)
				{
					// Cancelling closes both disks and deletes the partial destination; clearing
					// the references keeps the finally block from closing them again.
					if (_Abort)
					{
						VhdFile.CloseVhd(source);
						source = null;
						VhdFile.CloseVhd(destination);
						destination = null;

						if (File.Exists(destinationFile)) File.Delete(destinationFile);

						return;
					}
					QueryPerformanceCounter(out begin);
					// Only the final block can be shorter; what is left of TotalSectors is read and
					// written alone, e.g. a total of 2500 copies 1024, 1024, then 452 sectors.
					if ((_TotalSectors - lba) > _BlockSize)
					{
						err = VhdFile.ReadVhd(source, lba, _BlockSize, sectors);
						if (err != 0) throw new ApplicationException("Read Error");

						err = VhdFile.WriteVhd(destination, lba, _BlockSize, sectors);
						if (err != 0) throw new ApplicationException("Write Error");
					}
					else
					{
						err = VhdFile.ReadVhd(source, lba, _TotalSectors - lba, sectors);
						if (err != 0) throw new ApplicationException("Read Error");

						err = VhdFile.WriteVhd(destination, lba, _TotalSectors - lba, sectors);
						if (err != 0) throw new ApplicationException("Write Error");
					}
					QueryPerformanceCounter(out end);

					// Time of this block only: 2,000,000 ticks at 10,000,000 per second over 1024
					// sectors is about 0.000195 s per sector.
					_SecondsPerSector = (Double)(end - begin) / ticksPerSecond / _BlockSize;
					// Capped so the last short block reports the total, e.g. lba 2048 with a total
					// of 2500 gives 2500.
					_CopiedSectors = Math.Min(lba + _BlockSize, _TotalSectors);
				}
			}
			finally
			{
				if(source != null) VhdFile.CloseVhd(source);
				if (destination != null) VhdFile.CloseVhd(destination);
				_Running = false;
			}
		}

		public void CancelConvert()
		{
			_Abort = true;
		}

		public Boolean Aborted { get { return _Abort; } }
		public Boolean IsRunning { get { return _Running; } }

		public UInt32 TotalSectors { get { return _TotalSectors; } }
		public UInt32 CopiedSectors { get { return _CopiedSectors; } }
		public Double SecondsPerSector { get { return _SecondsPerSector; } }
	}
}
