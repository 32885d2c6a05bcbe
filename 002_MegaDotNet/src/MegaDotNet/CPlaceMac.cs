/*
 * Holds fac, yfac, zfac and phi, the point dpt, the matrices mcs and dcs, and PlaceMacFlags, and
 * makes deep copies of them. AssignFrom copies the numbers and flags, builds a new CPoint3D from
 * the source's dpt and clones each matrix, so later changes to a copy's point or matrices leave
 * the source untouched. Clone and the copy constructor both go through AssignFrom.
 */
using System;

namespace MegaDotNet
{
    public class CPlaceMac
    {
        /* Keep in sync with CPlaceDta.h and Megacalls.h */

        Double _fac = 0;
        Double _yfac = 0;
        Double _zfac = 0;
        Double _phi = 0;
        CPoint3D _dpt;
        CMat44 _mcs;
        CMat44 _dcs;
        PlaceMacFlags _flags = 0;

        /// <summary>
        /// The copy goes through AssignFrom, so other must be non-null, or it throws a
        /// NullReferenceException; matrices not yet assigned stay null in the copy.
        /// </summary>
        public CPlaceMac(CPlaceMac other)
        {
            AssignFrom(other);
        }
        /// <summary>
        /// A default instance has every factor and phi at 0, flags at 0 and a fresh dpt.
        /// </summary>
        public CPlaceMac()
        {
            _dpt = new CPoint3D();
        }

        public double fac
        {
            get { return _fac; }
            set { _fac = value; }
        }

        public double yfac
        {
            get { return _yfac; }
            set { _yfac = value; }
        }

        public double zfac
        {
            get { return _zfac; }
            set { _zfac = value; }
        }

        public double phi
        {
            get { return _phi; }
            set { _phi = value; }
        }

        public CPoint3D dpt
        {
            get { return _dpt; }
            set { _dpt = value; }
        }
        public CMat44 mcs
        {
            get { return _mcs; }
            set { _mcs = value; }
        }
        public CMat44 dcs
        {
            get { return _dcs; }
            set { _dcs = value; }
        }

        public PlaceMacFlags flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        /// <summary>
        /// Clone builds through the parameterless constructor, so it first allocates a dpt that
        /// AssignFrom then replaces with a copy of this instance's point.
        /// </summary>
        public CPlaceMac Clone() { CPlaceMac m = new CPlaceMac(); m.AssignFrom(this); return m; }

        public void AssignFrom(CPlaceMac other)
        {
            _fac = other._fac;
            _yfac = other._yfac;
            _zfac = other._zfac;
            _phi = other._phi;
            _dpt = new CPoint3D(other._dpt);
            _mcs = other._mcs?.Clone();
            _dcs = other._dcs?.Clone();
            _flags = other._flags;
        }
	   
	   
    }
}
