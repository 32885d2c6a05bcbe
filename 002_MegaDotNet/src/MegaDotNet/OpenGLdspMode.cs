/*
 * ushort display modes 1 through 9, with Edges at 6 even though it is listed first; 0 has no name.
 */
using System.Drawing;

namespace MegaDotNet
{
    public enum OpenGLdspMode : ushort
    {
      Edges = 6,
      Textures_Edges = 1,
      Material_Edges = 2,
      Textures = 3,
      Material = 4,
      Color = 5,
      HiddenLine = 7,
      WireModel = 8,
      Dotted_HiddenLines = 9,
    }
}
