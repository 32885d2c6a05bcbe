using System;

namespace MegaDotNet
{
    //
    // Keep in sync with MegaDotNetHelper.h and Megacalls.h
    //
    public class CIdSet
    {
        /// <summary>
        /// Holds a native set handle; 0 means no set has been assigned yet.
        /// </summary>
        internal UInt32 list_data = 0;// for the intern handling
        public CIdSet()
        {
        }
    }
}
