/*
 * int bit flags from 1 to 128. PDF_UseDefaults is -1, which has all bits set, so it contains every
 * flag.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum PdfFlags : int
    {
        PDF_UseDefaults = -1,
        PDF_ExpOfflays = 1,
        PDF_2D_BW = 2,
        PDF_OglNoLay = 4,
        PDF_FormatAuto = 8,
        PDF_ModelRect = 16,
        PDF_ModelZoom = 32,
        PDF_AllNoLay = 64,
        PDF_FormatFit = 128,
    }
}
