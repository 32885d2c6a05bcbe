/*
 * ushort bit flags 1, 2, 4 and 8 over None; for example, Shadow|Smooth is 5.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum OpenGLdspStl : ushort
    {
      None = 0,
      Shadow = 1,
      Reflection = 2,
      Smooth = 4,
      Shad = 8,
    }
}
