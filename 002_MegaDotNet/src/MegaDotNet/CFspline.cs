/*
 * Like CFother, a CTraverseObject subclass whose sole addition is a ushort named dummy.
 */
using System;

namespace MegaDotNet
{
    public class CFspline : CTraverseObject
    {
        public UInt16 dummy;
    }
}
