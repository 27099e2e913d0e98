/*
 * Delegate signatures for starting an expansion and for reporting text with a progress number.
 */
using System;
using Torrenix.Vhd;

namespace Torrenix.VhdExpand
{
    public delegate void ExpanderDelegate(string sourceFile, String destinationFile, DiskType type, UInt32 sizeInSectors);
    public delegate void UpdateDelegate(String value, Int32 progress);
}
