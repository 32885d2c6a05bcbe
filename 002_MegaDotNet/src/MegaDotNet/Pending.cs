using System;

namespace MegaDotNet
{
    public partial class CMegaInterface
    {
        public CMegaObj3D MultiUnite(CMegaObj3D[] tools, CMegaObj3D blank, bool del_t, bool del_b, CMat44 ecs)
        {
            throw new NotImplementedException("issue [E] fills this");
        }
    }

    public partial class CMaterialLib
    {
        public static CMaterialLib ReadMatLib(string fname)
        {
            throw new NotImplementedException("issue [D] fills this");
        }

        public string MaterialName(uint idx)
        {
            throw new NotImplementedException("issue [D] fills this");
        }
    }

    public partial class CDrawInvObj
    {
        void Free()
        {
            throw new NotImplementedException("issue [E] fills this");
        }
    }

    public partial class CMegaObj3D
    {
        public void FreeObj3D()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public CPoint3D GetBodyGrav()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public double GetBodyVol()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public CMat44 GetBodyTransform()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public bool SetBodyTransform(CMat44 ecs)
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public CMegaObj3D CutBodyPlane(bool upper, CMat44 plane)
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public CAdf ToAdf()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public CVector3D PlaneNormal()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public void TraverseBody(TraverseBodyFlags flags, TraverseCallback func, object para)
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public int CountLumps()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public CMegaObj3D[] SplitBodies()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public bool IsPlanarFace()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public bool CleanBody()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public string ReadBodyName()
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public bool WriteBodyName(string name)
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public string ReadBodyNameEx(BodyNameFlags flags)
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        public bool WriteBodyNameEx(string name, BodyNameFlags flags)
        {
            throw new NotImplementedException("issue [E] fills this");
        }

        internal static unsafe CMegaObj3D FinishBooleanOperation(_Obj3D* resUnmanaged, _Obj3D* toolUnmanaged, _Obj3D* blankUnmanaged, CMegaObj3D[] tools, CMegaObj3D blank, bool del_t, bool del_b)
        {
            throw new NotImplementedException("issue [E] fills this");
        }
    }
}
