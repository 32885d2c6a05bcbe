using System;
using System.Runtime.InteropServices;

namespace MegaDotNet
{
    /// <summary>
    /// The body operations of CMegaObj3D: each calls the host function of its name with the body's
    /// _Obj3D (bHdl, flags). A body the host returns belongs to the new object, which frees it once
    /// (FreeObj3D or Dispose).
    /// </summary>
    public partial class CMegaObj3D
    {
        /// <summary>
        /// Length in characters of the buffer a body name is read into.
        /// </summary>
        const int BodyNameLength = 256;

        internal _Obj3D ToUnmanaged()
        {
            _Obj3D o;
            o.hdl = this.bHdl;
            o.flags = this.flags;
            return o;
        }

        /// <summary>
        /// Wraps a body the host returned; it carries this body's attributes.
        /// </summary>
        unsafe CMegaObj3D NewResult(_Obj3D* o)
        {
            CMegaObj3D res = new CMegaObj3D();
            res.bHdl = o->hdl;
            res.flags = o->flags;
            res.m_bRequiresFreeObj3D = true;
            res.attr.AssignFrom(this.attr);
            return res;
        }

        /// <summary>
        /// Frees the native body if this object owns it; later calls do nothing.
        /// </summary>
        public unsafe void FreeObj3D()
        {
            if (this.m_bRequiresFreeObj3D)
            {
                _Obj3D o = ToUnmanaged();
                Module1.FreeObj3D(&o);
                this.m_bRequiresFreeObj3D = false;
            }
        }

        /// <summary>
        /// Returns the centre of gravity in global coordinates, or null if the host cannot give it.
        /// </summary>
        public unsafe CPoint3D GetBodyGrav()
        {
            _Obj3D o = ToUnmanaged();
            double* p = stackalloc double[3];
            if (Module1.GetBodyGrav(&o, p) == 0)
                return null;
            return new CPoint3D(p[0], p[1], p[2]);
        }

        /// <summary>
        /// Returns the volume, 0 if the calculation cannot be completed.
        /// </summary>
        public unsafe double GetBodyVol()
        {
            _Obj3D o = ToUnmanaged();
            double* grav = stackalloc double[3];
            double vol;
            if (Module1.GetBGravVol(&o, grav, &vol) == 0)
                return 0.0;
            return vol;
        }

        public unsafe CMat44 GetBodyTransform()
        {
            _Obj3D o = ToUnmanaged();
            _mat44 m;
            Module1.GetBodyTransform(&o, &m);
            CMat44 ecs = new CMat44();
            ecs.TransferFromUnmanaged(&m);
            return ecs;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetBodyTransform(CMat44 ecs)
        {
            _Obj3D o = ToUnmanaged();
            _mat44 m;
            ecs.TransferToUnmanaged(&m);
            return Module1.SetBodyTransform(&o, &m) != 0;
        }

        /// <summary>
        /// Returns the part of the body on the upper (normal) or lower side of the XY plane of
        /// plane, as a new body; null when nothing is left on that side.
        /// </summary>
        public unsafe CMegaObj3D CutBodyPlane([MarshalAs(UnmanagedType.U1)] bool upper, CMat44 plane)
        {
            _Obj3D o = ToUnmanaged();
            _Obj3D res;
            _mat44 m;
            plane.TransferToUnmanaged(&m);
            if (Module1.CutBodyPlane(&o, (ushort)(upper ? 1 : 0), &m, &res) == 0)
                return null;
            return NewResult(&res);
        }

        /// <summary>
        /// Returns the body as points, faces and transform: AdfSize gives the list sizes,
        /// BodyToAdf fills the lists. Null if the host cannot convert the body.
        /// </summary>
        public unsafe CAdf ToAdf()
        {
            _Obj3D o = ToUnmanaged();
            _Adf adf = default(_Adf);
            if (Module1.AdfSize(&o, &adf) == 0)
                return null;
            double[] pnt = new double[adf.npnt * 3];
            int[] pol = new int[adf.npol];
            fixed (double* pPnt = pnt)
            fixed (int* pPol = pol)
            {
                adf.pnt_lst = pPnt;
                adf.pol_lst = pPol;
                if (Module1.BodyToAdf(&o, &adf) == 0)
                    return null;
            }
            CAdf res = new CAdf();
            res.pol_lst = pol;
            res.pnt_lst = new CPoint3D[adf.npnt];
            for (int i = 0; i < res.pnt_lst.Length; i++)
                res.pnt_lst[i] = new CPoint3D(pnt[i * 3], pnt[i * 3 + 1], pnt[i * 3 + 2]);
            res.ecs.TransferFromUnmanaged(&adf.ecs);
            return res;
        }

        /// <summary>
        /// Returns the normal of a planar body in global coordinates, or null if it has none.
        /// </summary>
        public unsafe CVector3D PlaneNormal()
        {
            _Obj3D o = ToUnmanaged();
            double* n = stackalloc double[3];
            if (Module1.PlaneNormal(&o, n) == 0)
                return null;
            return new CVector3D(n[0], n[1], n[2]);
        }

        /// <summary>
        /// Calls func with each face of the body (and each edge with TRV_Edge) until it returns
        /// BreakLoop; the host counts a save for CallSaveCount.
        /// </summary>
        public unsafe void TraverseBody(TraverseBodyFlags flags, TraverseCallback func, object para)
        {
            _Obj3D o = ToUnmanaged();
            Module1.TraverseBodyFunc cb = (TraverseBodyPara_t* d) => (short)func(MakeTrvObjSub(d), para);
            Module1.TraverseBody(&o, (uint)flags, cb);
            GC.KeepAlive(cb);
        }

        static unsafe CTrvObjSub MakeTrvObjSub(TraverseBodyPara_t* d)
        {
            double* g = d->gdata;
            CTrvObjSub sub = new CTrvObjSub();
            sub.type = (TraverseTypes)d->type;
            sub.cnt = d->cnt;
            sub.sub = new CSubEnt(d->sub);
            switch (sub.type)
            {
                case TraverseTypes.TT_Plane:
                    CPlane plane = new CPlane();
                    plane.normal = new CVector3D(g[0], g[1], g[2]);
                    plane.bpt = new CPoint3D(g[3], g[4], g[5]);
                    sub.gdata = plane;
                    break;
                case TraverseTypes.TT_Line3D:
                    CLin3D lin = new CLin3D();
                    lin.pntStart = new CPoint3D(g[0], g[1], g[2]);
                    lin.pntEnd = new CPoint3D(g[3], g[4], g[5]);
                    sub.gdata = lin;
                    break;
                case TraverseTypes.TT_Ellipse:
                    sub.gdata = MakeElip(g);
                    break;
                case TraverseTypes.TT_Cone:
                    CFcone cone = new CFcone();
                    cone.@base = MakeElip(g);
                    cone.sine_angle = g[13];
                    cone.cosine_angle = g[14];
                    sub.gdata = cone;
                    break;
                case TraverseTypes.TT_Sphere:
                    CFsphere sphere = new CFsphere();
                    sphere.centre = new CPoint3D(g[0], g[1], g[2]);
                    sphere.radius = g[3];
                    sub.gdata = sphere;
                    break;
                case TraverseTypes.TT_Torus:
                    CFtorus torus = new CFtorus();
                    torus.centre = new CPoint3D(g[0], g[1], g[2]);
                    torus.normal = new CVector3D(g[3], g[4], g[5]);
                    torus.major_radius = g[6];
                    torus.minor_radius = g[7];
                    sub.gdata = torus;
                    break;
            }
            return sub;
        }

        static unsafe CElip MakeElip(double* g)
        {
            CElip e = new CElip();
            e.centre = new CPoint3D(g[0], g[1], g[2]);
            e.major_axis = new CVector3D(g[3], g[4], g[5]);
            e.minor_axis = new CVector3D(g[6], g[7], g[8]);
            e.major_radius = g[9];
            e.minor_radius = g[10];
            e.start_angle = g[11];
            e.end_angle = g[12];
            return e;
        }

        public unsafe int CountLumps()
        {
            _Obj3D o = ToUnmanaged();
            return Module1.CountLumps(&o);
        }

        /// <summary>
        /// Returns one new body per lump (CountLumps of them); the body itself stays as it is.
        /// </summary>
        public unsafe CMegaObj3D[] SplitBodies()
        {
            _Obj3D o = ToUnmanaged();
            int num = Module1.CountLumps(&o);
            if (num <= 0)
                return new CMegaObj3D[0];
            _Obj3D* parts = stackalloc _Obj3D[num];
            num = Module1.SplitBodies(&o, parts);
            CMegaObj3D[] res = new CMegaObj3D[num];
            for (int i = 0; i < num; i++)
                res[i] = NewResult(&parts[i]);
            return res;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPlanarFace()
        {
            _Obj3D o = ToUnmanaged();
            return Module1.IsPlanarFace(&o) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CleanBody()
        {
            _Obj3D o = ToUnmanaged();
            return Module1.CleanBody(&o) != 0;
        }

        /// <summary>
        /// Returns the body's name, null if the host knows no such body.
        /// </summary>
        public unsafe string ReadBodyName()
        {
            _Obj3D o = ToUnmanaged();
            char* buf = stackalloc char[BodyNameLength];
            if (Module1.ReadBodyName(&o, buf, BodyNameLength) == 0)
                return null;
            return new string(buf);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool WriteBodyName(string name)
        {
            _Obj3D o = ToUnmanaged();
            char* ptr = Module1.StringToNativeChars(name);
            bool ok = Module1.WriteBodyName(&o, ptr) != 0;
            Module1.delete(ptr);
            return ok;
        }

        public unsafe string ReadBodyNameEx(BodyNameFlags flags)
        {
            _Obj3D o = ToUnmanaged();
            char* buf = stackalloc char[BodyNameLength];
            if (Module1.ReadBodyNameEx(&o, buf, BodyNameLength, (uint)flags) == 0)
                return null;
            return new string(buf);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool WriteBodyNameEx(string name, BodyNameFlags flags)
        {
            _Obj3D o = ToUnmanaged();
            char* ptr = Module1.StringToNativeChars(name);
            bool ok = Module1.WriteBodyNameEx(&o, ptr, (uint)flags) != 0;
            Module1.delete(ptr);
            return ok;
        }

        /// <summary>
        /// Takes over what a boolean operation left: the tools and the blank get their bodies back
        /// as the host wrote them (a body the host used up is no longer theirs to free), the tool
        /// and blank entities are deleted when del_t / del_b ask for it, and the result becomes a
        /// new body with the blank's attributes. A failed operation (no result) changes nothing
        /// and gives null.
        /// </summary>
        internal static unsafe CMegaObj3D FinishBooleanOperation(_Obj3D* resUnmanaged, _Obj3D* toolUnmanaged, _Obj3D* blankUnmanaged, CMegaObj3D[] tools, CMegaObj3D blank, [MarshalAs(UnmanagedType.U1)] bool del_t, [MarshalAs(UnmanagedType.U1)] bool del_b)
        {
            if (resUnmanaged->hdl == 0)
                return null;
            for (int i = 0; i < tools.Length; i++)
            {
                TakeBack(tools[i], &toolUnmanaged[i]);
                if (del_t && tools[i].id != 0)
                    Module1.DeleteEntity(tools[i].id);
            }
            TakeBack(blank, blankUnmanaged);
            if (del_b && blank.id != 0)
                Module1.DeleteEntity(blank.id);
            return blank.NewResult(resUnmanaged);
        }

        static unsafe void TakeBack(CMegaObj3D obj, _Obj3D* o)
        {
            obj.bHdl = o->hdl;
            obj.flags = o->flags;
            if (o->hdl == 0)
                obj.m_bRequiresFreeObj3D = false;
        }
    }
}
