using System;
using DiscUtils.Vhd;

namespace Torrenix.Vhd
{
    /// <summary>
    /// A disk opened or created by VhdFile; it stays open until VhdFile.CloseVhd.
    /// </summary>
    public class DiskInfo
    {
        internal Disk _Disk = null;

        /// <summary>
        /// In sectors of 512 bytes; zero while no disk is open.
        /// </summary>
        public UInt32 Capacity
        {
            get { return _Disk == null ? 0 : (UInt32)(_Disk.Capacity / 512); }
        }
    }
}
