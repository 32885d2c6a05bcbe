/*
 * Defines CTraverseObject, an empty base class, and its subclasses CElip, CPlane, CFcone,
 * CFsphere, CFtorus and CLin3D, each a holder of geometric values; CTrvObjSub keeps any of them in
 * its gdata field. Only CLin3D has behaviour: CreateAsEntity calls CreateLin3D, fetches the new
 * object as a CMegaLine through CMegaEntity.GetEntity, and can put it in place of an existing
 * entity id. No subclass initialises its fields, so every point and vector starts null.
 */
using System;

namespace MegaDotNet
{
    /// <summary>
    /// It has no members, so code holding a CTraverseObject has to cast to a subclass to read any
    /// value.
    /// </summary>
    public class CTraverseObject
    {
    };

    //
    // Elips
    //
    public class CElip : CTraverseObject
    {
    	/// <summary>
    	/// No field is initialised, so centre and both axes start null and the radii and angles
    	/// start at 0 until they are set.
    	/// </summary>
    	CPoint3D _centre;
    	CVector3D _major_axis;
    	CVector3D _minor_axis;
    	Double _major_radius;
    	Double _minor_radius;
    	Double _start_angle;
    	Double _end_angle;

        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h !!
        //
    	public CPoint3D centre  {get{ return _centre; } set { _centre = value; }}
    	public CVector3D major_axis{ set { _major_axis = value; } get { return _major_axis; } }
    	public CVector3D minor_axis { set { _minor_axis = value; } get { return _minor_axis; } }
    	public Double major_radius { set { _major_radius = value; } get { return _major_radius; } }
    	public Double minor_radius{ set { _minor_radius = value; } get { return _minor_radius; } }
    	public Double start_angle { set { _start_angle = value; } get { return _start_angle; } }
    	public Double end_angle  { set { _end_angle = value; } get { return _end_angle; } }
    }
    
    // 
    // plane
    //
    public class CPlane : CTraverseObject
    {
        /// <summary>
        /// normal and bpt start null, and the setter neither normalises nor checks normal.
        /// </summary>
        CVector3D _normal;
        CPoint3D _bpt;

        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h !!
        //
        public CVector3D normal
        {
            set { _normal = value; }
            get { return _normal;  }
        }
        public CPoint3D bpt
        {
            set { _bpt = value; }
            get { return _bpt;  }
        }
    };

    // 
    // CFcone
    //
    public class CFcone : CTraverseObject
    {
    	/// <summary>
    	/// sine_angle and cosine_angle are separate fields; no setter keeps them consistent, so
    	/// setting one does not update the other.
    	/// </summary>
    	CElip _base;
    	Double _sine_angle;
    	Double _cosine_angle;

        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h !!
        //
        public CElip @base
        {
            set { _base = value; }
            get { return _base;  }
        }

        public Double sine_angle
        {
            set { _sine_angle = value; }
            get { return _sine_angle; }
        }

        public Double cosine_angle
        {
            set { _cosine_angle = value; }
            get { return _cosine_angle;  }
        }
    };

    // 
    // CFsphere
    //
    public class CFsphere : CTraverseObject
    {
    	/// <summary>
    	/// radius accepts any double, zero or negative included.
    	/// </summary>
    	CPoint3D _centre;
    	Double _radius;

        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h !!
        //
    	public CPoint3D centre { set { _centre = value; } get { return _centre; } }
    	public Double radius { set { _radius = value; } get { return _radius; } }
    };

    //
    // CFtorus
    //
    public class CFtorus : CTraverseObject
    {
    	CPoint3D _centre;
    	CVector3D _normal;
    	Double _major_radius;
    	Double _minor_radius;

        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h !!
        //
    	public CPoint3D centre {set { _centre = value; } get { return _centre; } }
    	public CVector3D normal { set { _normal = value; } get { return _normal; } }
    	public Double major_radius {set { _major_radius = value; } get { return _major_radius; } }
    	public Double minor_radius {set { _minor_radius = value; } get { return _minor_radius; } }
    };

    //
    // LIN3D
    //
    public partial class CLin3D : CTraverseObject
    {
        CPoint3D _pntStart;
        CPoint3D _pntEnd;

        //
        // IMPORTANT: Keep in sync with MegaDotNetHelper.h !!
        //
        public CPoint3D pntStart { set { _pntStart = value; } get { return _pntStart; } }
        public CPoint3D pntEnd { set { _pntEnd = value; } get { return _pntEnd; } }

        /// <summary>
        /// Both short overloads pass null attributes and null application data; the parameterless
        /// one also passes idPrev 0, so no existing entity is replaced.
        /// </summary>
        public CMegaLine CreateAsEntity()
        {
            return this.CreateAsEntity(null, null, 0);
        }
        public CMegaLine CreateAsEntity(uint idPrev)
        {
            return this.CreateAsEntity(null, null, idPrev);
        }
        /// <summary>
        /// Returns null when CreateLin3D yields id 0. Otherwise the result is cast to CMegaLine, so
        /// GetEntity has to return that type for this id or the cast throws InvalidCastException.
        /// </summary>
        public CMegaLine CreateAsEntity(CMegaAttributes attr, CApplicationData appl, uint idPrev)
        {
            uint id = this.CreateLin3D(attr, appl);
            if (id != 0)
            {
                CMegaLine m = (CMegaLine)CMegaEntity.GetEntity(id);
                // The order matters: the new id is deleted before CreateEntity(idPrev) is called
                // on the same m object, so m is reused after its first entity is gone. With idPrev
                // 0, m is returned as created.
                if (idPrev != 0)
                {
                    // new entity will replace entity with idPrev !
                    // old entity will be deleted
                    Module1.DeleteEntity(id);
                    // and now new entity is created by replacing old entity
                    m.CreateEntity(idPrev);
                }
                return m;
            }
            return null;
        }
    };

    
}
