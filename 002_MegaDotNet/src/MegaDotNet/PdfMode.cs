/*
 * int choices 0 through 3, not flags; PDF_Printer is the zero default.
 */
namespace MegaDotNet
{
    public enum PdfMode : int
    {
        PDF_Printer = 0,
        PDF_ActArea = 1,
        PDF_ActAreaSub = 2,
        PDF_All = 3,
    }
}
