/*
 * Mutable holder for settings grouped by prefix: intcurve (a double toleranz, a UInt16 nsegmt and
 * the flags use_tol and gen_arcs), ellipse (a UInt16 nsegmt and tan_arcs) and spline (tan_arcs).
 * No property validates its value, so a zero or negative toleranz and a zero nsegmt are stored as
 * given. A new instance has every number at 0 and every flag false.
 */
using System;

namespace MegaDotNet
{
    // Keep in sync with CPolPtRef.h and Megacalls.h
    public class CPolyPtRefEx
    {
        private double _intcurve_toleranz;

        private UInt16 _intcurve_nsegmt;


        private bool _intcurve_use_tol;
        private bool _intcurve_gen_arcs;

        private UInt16 _ellipse_nsegmt;
        private bool _ellipse_tan_arcs;

        private bool _spline_tan_arcs;


        public double intcurve_toleranz
        {
            get { return _intcurve_toleranz; }
            set { _intcurve_toleranz = value; }
        }

        public UInt16 intcurve_nsegmt
        {
            get { return _intcurve_nsegmt; }
            set { _intcurve_nsegmt = value; }
        }


        public bool intcurve_use_tol
        {
            get { return _intcurve_use_tol; }
            set { _intcurve_use_tol = value; }
        }

        public bool intcurve_gen_arcs
        {
            get { return _intcurve_gen_arcs; }
            set { _intcurve_gen_arcs = value; }
        }

        public UInt16 ellipse_nsegmt
        {
            get { return _ellipse_nsegmt; }
            set { _ellipse_nsegmt = value; }
        }
        

        public bool ellipse_tan_arcs
        {
            get { return _ellipse_tan_arcs; }
            set { _ellipse_tan_arcs = value; }
        }

        public bool spline_tan_arcs
        {
            set { _spline_tan_arcs = value; }
            get { return _spline_tan_arcs; }
        }

    }
}
