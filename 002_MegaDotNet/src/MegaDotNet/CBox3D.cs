namespace MegaDotNet
{
	/// <summary>
	/// DLL interface class CBox3D.
	/// </summary>
	public class CBox3D
	{
        /// <summary>
        /// No check keeps LowerLeft below UpperRight; callers must keep the order themselves.
        /// </summary>
        private CPoint3D ptLowerLeftField;
        private CPoint3D ptUpperRightField;

		/// <summary>
		/// constructor
		/// </summary>
		public CBox3D() : base()
		{
			this.ptLowerLeftField = new CPoint3D();
			this.ptUpperRightField = new CPoint3D();
		}

		/// <summary>
		/// Returns the lower left 3d-point of the box (pt1)
		/// </summary>
		public CPoint3D LowerLeft
		{
			get
			{
				return this.ptLowerLeftField;
			}
			set
			{
				this.ptLowerLeftField = value;
			}
		}

		/// <summary>
		/// Returns the upper right 3d-point of the box (pt2)
		/// </summary>
		public CPoint3D UpperRight
		{
			get
			{
				return this.ptUpperRightField;
			}
			set
			{
				this.ptUpperRightField = value;
			}
		}
	}
}
