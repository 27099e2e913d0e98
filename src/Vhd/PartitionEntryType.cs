namespace Torrenix.Vhd
{
    /// <summary>
    /// Values are the one-byte type codes found in a partition entry; codes without a member still
    /// cast in and simply match no constant here.
    /// </summary>
    public enum PartitionEntryType
    {
        /// <summary>
        /// Empty
        /// </summary>
        NONE = 0x00,
        /// <summary>
        /// DOS 12-bit FAT
        /// </summary>
        DOS_FAT12 = 0x01,
        /// <summary>
        /// XENIX root
        /// </summary>
        XENIX_ROOT = 0x02,
        /// <summary>
        /// XENIX usr
        /// </summary>
        XENIX_USR = 0x03,
        /// <summary>
        /// DOS 16-bit FAT (up to 32M)
        /// </summary>
        DOS_FAT16 = 0x04,
        /// <summary>
        /// Extended DOS
        /// </summary>
        DOS_EXT = 0x05,
        /// <summary>
        /// DOS 16-bit >=32M
        /// </summary>
        DOS_HUGE = 0x06,
        /// <summary>
        /// OS/2 HPFS, NTFS
        /// </summary>
        NTFS_HPFS = 0x07,
        /// <summary>
        /// AIX boot
        /// </summary>
        AIX_BOOT = 0x08,
        /// <summary>
        /// AIX data
        /// </summary>
        AIX_DATA = 0x09,
        /// <summary>
        /// OS/2 Boot Manager
        /// </summary>
        OS2_BOOT = 0x0a,
        /// <summary>
        /// Win95 FAT32
        /// </summary>
        DOS_FAT32 = 0x0b,
        /// <summary>
        /// Win95 FAT32 (LBA)
        /// </summary>
        DOS_FAT32X = 0x0c,
        /// <summary>
        /// Win95 FAT16 (LBA)
        /// </summary>
        DOS_FAT16X = 0x0e,
        /// <summary>
        /// Win95 Extended (LBA)
        /// </summary>
        DOS_EXTX = 0x0f,
        /// <summary>
        /// OPUS
        /// </summary>
        OPUS = 0x10,
        /// <summary>
        /// Hidden FAT12
        /// </summary>
        FAT12_HIDDEN = 0x11,
        /// <summary>
        /// Compaq diagnostics
        /// </summary>
        COMPAQ_DIAG = 0x12,
        /// <summary>
        /// Hidden FAT16 <32M
        /// </summary>
        FAT16_HIDDEN = 0x14,
        /// <summary>
        /// Hidden FAT16
        /// </summary>
        FAT16_HUGE_HIDDEN = 0x16,
        /// <summary>
        /// Hidden HPFS/NTFS
        /// </summary>
        NTFS_HPFS_HIDDEN = 0x17,
        /// <summary>
        /// AST SmartSleep Partition
        /// </summary>
        AST_SMARTSLEEP = 0x18,
        /// <summary>
        /// Willowtech Photon coS
        /// </summary>
        WILLOWTECH = 0x19,
        /// <summary>
        /// Hidden FAT32
        /// </summary>
        FAT32_HIDDEN = 0x1b,
        /// <summary>
        /// Hidden FAT32 (LBA)
        /// </summary>
        FAT32X_HIDDEN = 0x1c,
        /// <summary>
        /// Hidden FAT16 (LBA)
        /// </summary>
        FAT16X_HIDDEN = 0x1e,
        /// <summary>
        /// Willowsoft Overture File System (OFS1)
        /// </summary>
        WILLOWSOFT_OFS1 = 0x20,
        /// <summary>
        /// oxygenOS filesystem
        /// </summary>
        FSO2 = 0x21,
        /// <summary>
        /// NEC DOS
        /// </summary>
        NEC_DOS = 0x24,
        /// <summary>
        /// Theos
        /// </summary>
        THEOS = 0x38,
        /// <summary>
        /// Plan 9
        /// </summary>
        PLAN_9 = 0x39,
        /// <summary>
        /// PartitionMagic recovery
        /// </summary>
        PARTITION_MAGIC = 0x3c,
        /// <summary>
        /// Minix
        /// </summary>
        OLD_MINIX = 0x80,
        /// <summary>
        /// Minix / old Linux
        /// </summary>
        LINUX_MINIX = 0x81,
        /// <summary>
        /// Linux swap / Solaris
        /// </summary>
        LINUX_SWAP = 0x82,
        /// <summary>
        /// Linux
        /// </summary>
        LINUX = 0x83,
        /// <summary>
        /// NTFT FAT16
        /// </summary>
        NTFT_FAT16 = 0x84,
        /// <summary>
        /// Linux extended
        /// </summary>
        LINUX_EXT = 0x85,
        /// <summary>
        /// NTFS volume set
        /// </summary>
        NTFS_VOLUME = 0x86,
        /// <summary>
        /// NTFS volume set or Linux plaintext
        /// </summary>
        NTFS_VOLUMES = 0x87,
        /// <summary>
        /// Linux plaintext partition table
        /// </summary>
        LINUX_PLAINTEXT = 0x87,
        /// <summary>
        /// NTFT FAT32 / Linux kernel image
        /// </summary>
        NTFT_FAT32 = 0x8b,
        /// <summary>
        /// NTFT FAT32X
        /// </summary>
        NTFT_FAT32X = 0x8c,
        /// <summary>
        /// Linux LVM
        /// </summary>
        LINUX_LVM = 0x8e,
        /// <summary>
        /// Linux RAID
        /// </summary>
        LINUX_RAID = 0xfd,
    }
}
