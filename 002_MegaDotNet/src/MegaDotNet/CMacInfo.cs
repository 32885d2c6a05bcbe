namespace MegaDotNet
{
	/// <summary>
	/// DLL interface class CMacInfo.
	/// </summary>
	public class CMacInfo
	{
		private CPoint3D pntField;
		/// <summary>
		/// There is no constructor default, so srec and info stay null until they are assigned.
		/// </summary>
		private CMegaRect[] recField;
		private string[] infoField;
		/// <summary>
		/// constructor
		/// </summary>
		public CMacInfo() : base()
		{
			this.pntField = new CPoint3D();
		}
		
		/// <summary>
		/// Returns or sets the reference point of the MAC entity in ECS
		/// </summary>
		public CPoint3D rpnt
		{
			get
			{
				return this.pntField;
			}
			set
			{
				this.pntField = value;
			}
		}
		/// <summary>
		/// Returns or sets the shrink rectangles in ECS
		/// </summary>
		public CMegaRect[] srec
		{
			get
			{
				return this.recField;
			}
			set
			{
				this.recField = value;
			}
		}
		/// <summary>
		/// Returns or sets the strings that comprise the MAC entitiy
		/// </summary>
		public string[] info
		{
			get
			{
				return this.infoField;
			}
			set
			{
				this.infoField = value;
			}
		}
	}
}
