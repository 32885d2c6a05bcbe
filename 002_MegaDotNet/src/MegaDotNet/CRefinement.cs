/*
 * Mutable holder for four bytes, nsegmt, triang, shape and active. Each takes any value from 0 to
 * 255 with no check, and a new instance has all four at 0.
 */
using System;

namespace MegaDotNet
{    
    //
    // Keep in sync with MegaDotNetHelper.h and Megacalls.h !!
    //
    public class CRefinement
    {
       private Byte _nsegmt;
       private Byte _triang;
       private Byte _shape;
       private Byte _active;

       public Byte nsegmt
       {
           get { return _nsegmt; }
           set { _nsegmt = value; }
       }

       public Byte triang
       {
           get { return _triang; }
           set { _triang = value; }
       }

       public Byte shape
       {
           get { return _shape; }
           set { _shape = value; }
       }

       public Byte active
       {
           get { return _active; }
           set { _active = value; }
       }
    }
}
