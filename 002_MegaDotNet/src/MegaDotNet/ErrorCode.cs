/*
 * Two sets of uint codes share one numbering: the LGE_ codes and GetExpressionError use 0-10, and
 * the PDF_ codes reuse 0-7. NoError and PDF_NoErr are both 0, and PDF_ErrorBase equals
 * LGE_InvalidList, so ToString may print either name.
 */
namespace MegaDotNet
{
    public enum ErrorCode : uint
    {
        NoError = 0,

        LGE_InvalidList = 1,
        LGE_InvalidItem = 2,
        LGE_DataNeeded = 3,
        LGE_NumTwice = 4,
        LGE_Memory = 5,
        LGE_Recursive = 6,
        LGE_MaxLevel = 7,
        LGE_OpCode = 8,
        LGE_RootNext = 9,

        GetExpressionError = 10,

        PDF_NoErr = 0,
        PDF_ErrorBase = 1,
        PDF_ErrorEmpty = 2,
        PDF_ErrorRights = 3,
        PDF_ErrorPath = 4,
        PDF_ErrorCancel = 5,
        PDF_WarnFMT = 6,
        PDF_WarnRect = 7,
    }
}
