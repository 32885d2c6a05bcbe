namespace MegaDotNet
{
    public partial class CMegaInterface
    {
        /// <summary>
        /// unites the tools with the blank into a new CMegaObj3D, placed in <paramref name="ecs"/>
        /// (null: the blank's transform); <paramref name="del_t"/> and <paramref name="del_b"/>
        /// delete the tools and the blank.
        /// </summary>
        /// <returns>the united body, null if the host could not unite them</returns>
        public unsafe CMegaObj3D MultiUnite(CMegaObj3D[] tools, CMegaObj3D blank, bool del_t, bool del_b, CMat44 ecs)
		{
			_Obj3D* toolUnmanaged = stackalloc _Obj3D[tools.Length];
			for (int i = 0; i < tools.Length; i++)
				toolUnmanaged[i] = tools[i].ToUnmanaged();
			_Obj3D blankUnmanaged = blank.ToUnmanaged();
			_Obj3D res = default(_Obj3D);
			_mat44 m;
			if (ecs != null)
				ecs.TransferToUnmanaged(&m);
			Module1.MultiUnite(toolUnmanaged, &blankUnmanaged, (uint)tools.Length, (uint)(del_t ? 1 : 0),
				(uint)(del_b ? 1 : 0), ecs != null ? &m : null, &res);
			return CMegaObj3D.FinishBooleanOperation(&res, toolUnmanaged, &blankUnmanaged, tools, blank, del_t, del_b);
		}
    }
}
