/*
 * Pairs a TraverseTypes value, type, with a CTraverseObject, gdata, plus a 32-bit cnt and a
 * CSubEnt sub. Nothing links type to the runtime class of gdata, so code that casts gdata has to
 * pick the subclass itself, and every setter accepts any value.
 */
using System;

namespace MegaDotNet
{
    public class CTrvObjSub
    {
        //
        // IMPORTANT: Keep in sync with MDNctTraverseObject in MegaDotNetHelper.h !!
        //
        TraverseTypes _type;
        CTraverseObject _gdata;
        UInt32 _cnt;
        CSubEnt _sub;

        public TraverseTypes type
        {
            set { _type = value; }
            get { return _type; }
        }

        public CTraverseObject gdata
        {
            set { _gdata = value; }
            get { return _gdata; }
        }

        public UInt32 cnt
        {
            set { _cnt = value; }
            get { return _cnt; }
        }

        public CSubEnt sub
        {
            set { _sub = value; }
            get { return _sub; }
        }


    }
}
