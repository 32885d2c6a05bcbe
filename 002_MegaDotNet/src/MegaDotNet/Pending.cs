using System;

namespace MegaDotNet
{
    public partial class CMegaBitmap
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaCircle
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaCircleArc
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaCrossHatch
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaDview
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaEmbeddedFile
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaEndMac
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaLine
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaObj3D
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaPoint
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaPolyLine
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaDimensionBase
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaMacro
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaMidLine
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaPolygon
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaRtfText
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaEllipse
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaEllipseArc
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    public partial class CMegaTextBase
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }

    internal partial class CMegaShowObj
    {
        internal override unsafe CMegaUnmanaged* MakeMegaCadData()
        {
            throw new NotImplementedException("issue [C] fills MakeMegaCadData");
        }
    }
    public abstract partial class CMegaEntity
    {
        public bool CreateEntity(uint idPrev)
        {
            throw new NotImplementedException("issue [C] fills this");
        }

        public bool ExChangeEntity(CMat44 ecs)
        {
            throw new NotImplementedException("issue [C] fills this");
        }

        public bool ExChangeAttribs(CMegaAttributes attr)
        {
            throw new NotImplementedException("issue [C] fills this");
        }

        internal unsafe void TransferFromUnmanaged(_entity* ent)
        {
            throw new NotImplementedException("issue [C] fills this");
        }

        public static CMegaEntity GetEntity(uint id)
        {
            throw new NotImplementedException("issue [C] fills this");
        }

        public double GetLength()
        {
            throw new NotImplementedException("issue [C] fills this");
        }
    }

    public partial class CMegaAttributes
    {
        public void ReadDefaultAttributes(MegaType type)
        {
            throw new NotImplementedException("issue [C] fills this");
        }
    }

    public partial class CMegaTextBase
    {
        internal void Initialize(MegaType type)
        {
            throw new NotImplementedException("issue [C] fills this");
        }
    }

    public partial class CMegaDimensionBase
    {
        internal void Initialize(MegaType type)
        {
            throw new NotImplementedException("issue [C] fills this");
        }
    }

    public partial class CLin3D
    {
        public uint CreateLin3D(CMegaAttributes attr, CApplicationData appl)
        {
            throw new NotImplementedException("issue [C] fills this");
        }
    }

    public partial class CMegaInterface
    {
        public CMegaEntity ClickEntity(MegaTypeFlags filter, CPoint2D pnt2D, CPoint3D pnt3D, SnapMode snap, bool fModify)
        {
            throw new NotImplementedException("issue [C] fills this");
        }

        public CMegaMacro ClickMacro(CPoint2D pnt)
        {
            throw new NotImplementedException("issue [C] fills this");
        }

        public CMegaObj3D MultiUnite(CMegaObj3D[] tools, CMegaObj3D blank, bool del_t, bool del_b, CMat44 ecs)
        {
            throw new NotImplementedException("issue [E] fills this");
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
