/*
 * uint values 0, 1 and 2 without [Flags]; SIM_GetMatrix is the zero default.
 */
namespace MegaDotNet
{
    public enum SimulationFlags : uint
    {
        SIM_GetMatrix = 0,
        SIM_SetMatrix = 0x1,
        SIM_OrgMatrix = 0x2,
    }
}
