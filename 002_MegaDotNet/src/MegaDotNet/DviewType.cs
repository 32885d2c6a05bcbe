/*
 * Byte enum with three values: Circle 0, Polyline 1, Rectangle 2.
 */
using System.Drawing;

namespace MegaDotNet
{
    public enum DviewType : byte
    {
        Circle = 0,
        Polyline = 1,
        Rectangle = 2,
    }
}
