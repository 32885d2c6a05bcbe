/*
 * Mutable holder for a name, a width and a height, four edge values (rLeft, rTop, rRight and
 * rBottom) and a 32-bit sid. Nothing checks that rLeft is below rRight or how rTop and rBottom are
 * ordered, and name starts null.
 */
using System;

namespace MegaDotNet
{
   // Keep in sync with CLaySta.h and Megacalls.h
   public class CLayoutDta
   {
      private string _name;
      private double _width;
      private double _height;
      private double _rLeft;
      private double _rTop;
      private double _rRight;
      private double _rBottom;
      private UInt32 _sid;

      public string name
      {
          get { return _name; }
          set { _name = value; }
      }

      public double width
      {
          get { return _width; }
          set { _width = value; }
      }

      public double height
      {
          get { return _height; }
          set { _height = value; }
      }

      public double rLeft
      {
          get { return _rLeft; }
          set { _rLeft = value; }
      }

      public double rTop
      {
          get { return _rTop; }
          set { _rTop = value; }
      }

      public double rRight
      {
          get { return _rRight; }
          set { _rRight = value; }
      }

      public double rBottom
      {
          get { return _rBottom; }
          set { _rBottom = value; }
      }

      /// <summary>
      /// sid is a plain unsigned value that starts at 0 in a new instance; no property checks or
      /// derives it.
      /// </summary>
      public UInt32 sid
      {
          get { return _sid; }
          set { _sid = value; }
      }
   }
}
