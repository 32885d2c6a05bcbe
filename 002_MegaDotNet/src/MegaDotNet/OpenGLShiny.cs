/*
 * ushort levels Shiny0 through Shiny4, each valued at its suffix digit.
 */
namespace MegaDotNet
{
    public enum OpenGLShiny : ushort
    {
        Shiny0 = 0,
        Shiny1 = 1,
        Shiny2 = 2,
        Shiny3 = 3,
        Shiny4 = 4,
    }
}
