/*
 * Plain uint enum of six consecutive values, 0 through 5, not combinable flags.
 */
using System.Drawing;

namespace MegaDotNet
{
    public enum AttribsDlgWhich : uint
    {
        Stl = 0,
        Pen = 1,
        Col = 2,
        Wid = 3,
        Lay = 4,
        Grp = 5,
    }
}
