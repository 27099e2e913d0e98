/*
 * Virtual disk kinds; Expand passes the numeric value to CreateVhd.
 */
namespace Torrenix.Vhd
{
    public enum DiskType
    {
        Unknown = 0,
        Fixed = 2,
        Dynamic = 3,
        Difference = 4,
    }
}
