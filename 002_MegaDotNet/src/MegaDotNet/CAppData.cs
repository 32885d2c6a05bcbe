/*
 * Mutable holder for a 16-bit applID, AppDataOptions flags, a 32-bit size and the abData byte
 * array. Nothing ties size to abData.Length, and abData stays null until it is assigned, so code
 * reading size and abData has to check both.
 */
using System;

namespace MegaDotNet
{
    //
    // Keep in sync with CObjMaP and Megacalls.h
    //
    public class CAppData
    {
        private UInt16 _applID;
        private AppDataOptions _flags;
        private UInt32 _size;
        private byte[] _abData;

        public UInt16 applID
        {
            get { return _applID; }
            set { _applID = value; }
        }

        public AppDataOptions flags
        {
            get { return _flags; }
            set { _flags = value; }
        }
        
        public UInt32 size
        {
            get { return _size; }
            set { _size = value; }
        }

        public byte[] abData
        {
            get { return _abData; }
            set { _abData = value; }
        }
    }
}
