/*
 * ulong mask with one bit per MegaType code, built by shifting 1 left by that code. A set of types
 * therefore fits in one value, and membership is tested with flags & (1UL << (int)type). MTF_NONE
 * selects nothing, while MTF_ALL sets every bit, including the bits of gap codes.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum MegaTypeFlags : ulong
    {
        MTF_NONE = 0,
        /// <summary>
        /// MT_TXTLIN is 1, so this flag is 2; bit 0 stays free because MT_DONT_CARE gets no flag.
        /// </summary>
        MTF_TXTLIN = (ulong)1 << (int)MegaType.MT_TXTLIN,
        MTF_POINT = (ulong)1 << (int)MegaType.MT_POINT,
        MTF_LINE = (ulong)1 << (int)MegaType.MT_LINE,
        MTF_CIRCLE = (ulong)1 << (int)MegaType.MT_CIRCLE,
        MTF_C_ARC = (ulong)1 << (int)MegaType.MT_C_ARC,
        MTF_H_DIM = (ulong)1 << (int)MegaType.MT_H_DIM,
        MTF_V_DIM = (ulong)1 << (int)MegaType.MT_V_DIM,
        MTF_P_DIM = (ulong)1 << (int)MegaType.MT_P_DIM,
        MTF_A_DIM = (ulong)1 << (int)MegaType.MT_A_DIM,
        MTF_D_DIM = (ulong)1 << (int)MegaType.MT_D_DIM,
        MTF_R_DIM = (ulong)1 << (int)MegaType.MT_R_DIM,
        MTF_T_DIM = (ulong)1 << (int)MegaType.MT_T_DIM,
        MTF_SPLINE = (ulong)1 << (int)MegaType.MT_SPLINE,
        MTF_TXTBLK = (ulong)1 << (int)MegaType.MT_TXTBLK,
        MTF_MACRO = (ulong)1 << (int)MegaType.MT_MACRO,
        MTF_XHATCH = (ulong)1 << (int)MegaType.MT_XHATCH,
        MTF_ELLIPS = (ulong)1 << (int)MegaType.MT_ELLIPS,
        MTF_E_ARC = (ulong)1 << (int)MegaType.MT_E_ARC,
        MTF_POLYLN = (ulong)1 << (int)MegaType.MT_POLYLN,
        MTF_BITMAP = (ulong)1 << (int)MegaType.MT_BITMAP,
        MTF_MIDLIN = (ulong)1 << (int)MegaType.MT_MIDLIN,
        MTF_OBJ3D = (ulong)1 << (int)MegaType.MT_OBJ3D,
        MTF_DVIEW = (ulong)1 << (int)MegaType.MT_DVIEW,
        MTF_FEMBED = (ulong)1 << (int)MegaType.MT_FEMBED,
        MTF_ENDMAC = (ulong)1 << (int)MegaType.MT_ENDMAC,
        /// <summary>
        /// MT_RTFTXT is 38, giving 0x4000000000, which is beyond uint range and so needs the ulong
        /// base.
        /// </summary>
        MTF_RTFTXT = (ulong)1 << (int)MegaType.MT_RTFTXT,
        MTF_SHWOBJ = (ulong)1 << (int)MegaType.MT_SHWOBJ,
        MTF_ALL = 0xffffffffffffffff,
    }
}
