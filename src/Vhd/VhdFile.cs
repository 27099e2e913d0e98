using System;
using System.IO;
using DiscUtils.Streams;
using DiscUtils.Vhd;

namespace Torrenix.Vhd
{
    /// <summary>
    /// Opens, creates, reads and writes VHD files in sectors of 512 bytes. A non-zero result is an
    /// error code; failures of the file system or of the VHD format throw.
    /// </summary>
    public static class VhdFile
    {
        public const UInt32 ErrorInvalidType = 1, ErrorOutOfRange = 2;

        public static UInt32 OpenVhd(String path, Boolean writable, DiskInfo di)
        {
            di._Disk = new Disk(path, writable ? FileAccess.ReadWrite : FileAccess.Read);
            return 0;
        }

        /// <summary>
        /// Creates a fixed or dynamic VHD of sizeInSectors, replacing any file at path, and leaves
        /// it open in di. A differencing disk needs a parent and is not created here.
        /// </summary>
        public static UInt32 CreateVhd(Int32 type, UInt32 sizeInSectors, String path, String parentPath, DiskInfo di)
        {
            if (type != (Int32)DiskType.Fixed && type != (Int32)DiskType.Dynamic) return ErrorInvalidType;

            Int64 capacity = (Int64)sizeInSectors * 512;
            FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            try
            {
                if (type == (Int32)DiskType.Fixed) di._Disk = Disk.InitializeFixed(stream, Ownership.Dispose, capacity);
                else di._Disk = Disk.InitializeDynamic(stream, Ownership.Dispose, capacity);
            }
            catch
            {
                stream.Dispose();
                throw;
            }
            return 0;
        }

        public static UInt32 ReadVhd(DiskInfo di, UInt32 lba, UInt32 count, Byte[] buffer)
        {
            Stream content = Seek(di, lba, count);
            if (content == null) return ErrorOutOfRange;

            Int32 done = 0, length = (Int32)count * 512;
            while (done < length)
            {
                Int32 read = content.Read(buffer, done, length - done);
                if (read <= 0) return ErrorOutOfRange;
                done += read;
            }
            return 0;
        }

        public static UInt32 WriteVhd(DiskInfo di, UInt32 lba, UInt32 count, Byte[] buffer)
        {
            Stream content = Seek(di, lba, count);
            if (content == null) return ErrorOutOfRange;

            content.Write(buffer, 0, (Int32)count * 512);
            return 0;
        }

        public static void CloseVhd(DiskInfo di)
        {
            if (di._Disk == null) return;
            di._Disk.Dispose();
            di._Disk = null;
        }

        /// <summary>
        /// The disk's content placed at lba, or null when the range runs past the capacity.
        /// </summary>
        static Stream Seek(DiskInfo di, UInt32 lba, UInt32 count)
        {
            if ((UInt64)lba + count > di.Capacity) return null;

            Stream content = di._Disk.Content;
            content.Position = (Int64)lba * 512;
            return content;
        }
    }
}
