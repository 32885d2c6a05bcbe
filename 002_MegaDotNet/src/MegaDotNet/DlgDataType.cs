/*
 * Byte enum of sixteen sequential codes, DLG_Sht 0 through DLG_Rad 15; it is not a flags type, so
 * each value stands alone rather than being ORed.
 */
namespace MegaDotNet
{
    public enum DlgDataType : byte
    {
        DLG_Sht = 0,
        DLG_Lng = 1,
        DLG_Phi = 2,
        DLG_Len = 3,
        DLG_Fac = 4,
        DLG_Str = 5,
        DLG_Grp = 6,
        DLG_Lay = 7,
        DLG_Pen = 8,
        DLG_Wid = 9,
        DLG_Stl = 10,
        DLG_Rgb = 11,
        DLG_But = 12,
        DLG_Def = 13,
        DLG_Chk = 14,
        DLG_Rad = 15,
    }
}
