/*
 * Check outcomes; Empty is zero, the enum's default value.
 */
namespace nortaLix.Utils
{
    public enum EnumCheckOutput
    {
        Empty = 0,
        IsgeneralVariable,
        IsRangeObject,
        IsCellsFunc,
        NotMatched
    }
}
