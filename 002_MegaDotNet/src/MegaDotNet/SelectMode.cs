/*
 * int enum of eighteen sequential values, from SELECT_Single 0 through SELECT_Auto 17; it is not
 * flags, so values are not combined. SELECT_Rec 2 and SELECT_Rect 3 are distinct values.
 */
namespace MegaDotNet
{
    public enum SelectMode
    {
        SELECT_Single = 0,
        SELECT_Scr = 1,
        SELECT_Rec = 2,
        SELECT_Rect = 3,
        SELECT_Plg = 4,
        SELECT_Plgt = 5,
        SELECT_Clin = 6,
        SELECT_Grp = 7,
        SELECT_Lay = 8,
        SELECT_Col =  9,
        SELECT_Stl = 10,
        SELECT_Wid = 11,
        SELECT_Pat = 12,
        SELECT_Pln = 13,
        SELECT_Area = 14,
        SELECT_AreaIns = 15,
        SELECT_Edge = 16,
        SELECT_Auto = 17,
    }
}
