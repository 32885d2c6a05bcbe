/*
 * Byte palette index built from bits: Blue 1, Green 2, Red 4, plus 8 for the bright forms. So Cyan
 * 3 is Blue|Green, and BrightRed 12 is Red|8.
 */
namespace MegaDotNet
{
    public enum BasicColors : byte
    {
        Black = 0,
        Red = 4,
        Green = 2,
        Blue = 1,
        Cyan = 3,
        Magenta = 5,
        Yellow = 6,
        White = 7,
        BrightBlack = 8,
        BrightBlue = 9,
        BrightGreen = 10,
        BrightCyan = 11,
        BrightRed = 12,
        BrightMagenta = 13,
        BrightYellow = 14,
        BrightWhite = 15,
    }
}
