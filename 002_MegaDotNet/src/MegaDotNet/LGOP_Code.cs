/*
 * Sequential uint opcodes from 1 through 19, grouped by blank lines; each value stands alone
 * rather than acting as a flag. No member is 0, so default(LGOP_Code) is not a named value.
 */
namespace MegaDotNet
{
    public enum LGOP_Code : uint
    {
        LGOP_GetNext = 1,
        LGOP_GetChild = 2,
        LGOP_GetPrev = 3,
        LGOP_GetParent = 4,

        LGOP_LinearNext = 5,
        LGOP_VisibleNext = 6,

        LGOP_LastChild = 7,

        LGOP_FindNum = 8,
        LGOP_FindVisi = 9,
        LGOP_FindIndex = 10,

        LGOP_GetData = 11,
        LGOP_SetData = 12,

        LGOP_Ins_AsChild = 13,
        LGOP_Ins_AsNext = 14,
        LGOP_Mov_AsChild = 15,
        LGOP_Mov_AsNext = 16,

        LGOP_Chk_AsChild = 17,
        LGOP_Chk_AsNext = 18,
        LGOP_Delete = 19,
    }
}
