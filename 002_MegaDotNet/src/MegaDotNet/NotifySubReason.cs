/*
 * int enum starting at 1, so its default value 0 names no member.
 */
namespace MegaDotNet
{
    public enum NotifySubReason
    {
        SNF_DelEnt = 1,
        SNF_MovEnt = 2,
        SNF_AttrEnt = 3,
        SNF_StretchEnt = 4,
    }
}
