/*
 * Two holders of a single 32-bit value, lst and item, which start at 0; CLGItem can also be built
 * internally with a given value.
 */
using System;

namespace MegaDotNet
{
    //
    // Keep in sync with CLGList.h and Megacalls.h
    //
    public class CLGList
    {
        internal UInt32 lst = 0;
        public CLGList()
        {
        }
    }

    public class CLGItem
    {
        internal UInt32 item;
        internal CLGItem (UInt32 it)
        {
            item = it;
        }
        public CLGItem()
        {
            item = 0;
        }
    }
}
