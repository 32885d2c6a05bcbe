/*
 * Single-bit values without [Flags], so ToString on a combined value such as 3 prints just 3.
 */
namespace MegaDotNet
{
    public enum LayerGroupPFlags : byte
    {
        LGPF_Parent = 1,
        LGPF_Child = 2,
        LGPF_Prev = 4,
        LGPF_Next = 8,
    }
}
