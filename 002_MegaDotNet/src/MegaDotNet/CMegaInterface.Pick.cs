namespace MegaDotNet
{
    public partial class CMegaInterface
    {
        /// <summary>
        /// Lets the user pick an entity of a kind the filter allows; null when nothing was picked.
        /// The point it was picked at is written into pnt2D (in the entity's plane) and pnt3D when
        /// they are given.
        /// </summary>
        public unsafe CMegaEntity ClickEntity(MegaTypeFlags filter, CPoint2D pnt2D, CPoint3D pnt3D, SnapMode snap, bool fModify)
        {
            _entity ent;
            _edta edta;
            _mat44 ecs;
            double* p2 = stackalloc double[2];
            double* p3 = stackalloc double[3];
            ulong f = (ulong)filter;
            if (Module1.ClickEntity((uint)f, (uint)(f >> 32), p2, p3, (uint)snap, &ent, &edta, (ushort)sizeof(_edta), &ecs, (byte)(fModify ? 1 : 0)) == 0)
            {
                return null;
            }
            if (pnt2D != null)
            {
                pnt2D.m_x = p2[0];
                pnt2D.m_y = p2[1];
            }
            if (pnt3D != null)
            {
                pnt3D.m_x = p3[0];
                pnt3D.m_y = p3[1];
                pnt3D.m_z = p3[2];
            }
            return Module1.MakeManagedEntity(&ent);
        }

        /// <summary>
        /// Lets the user pick a macro; null when none was picked. The point it was picked at is
        /// written into pnt when it is given.
        /// </summary>
        public unsafe CMegaMacro ClickMacro(CPoint2D pnt)
        {
            _entity ent;
            _edta edta;
            double* p = stackalloc double[2];
            if (Module1.ClickMacro(p, &ent, &edta, (ushort)sizeof(_edta)) == 0)
            {
                return null;
            }
            if (pnt != null)
            {
                pnt.m_x = p[0];
                pnt.m_y = p[1];
            }
            return (CMegaMacro)Module1.MakeManagedEntity(&ent);
        }
    }
}
