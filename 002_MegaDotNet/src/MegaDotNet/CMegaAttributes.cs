/*
 * Holds one entity's seven attribute values as plain read-write properties. It can copy them field
 * by field from another instance, or fill them from the host's defaults for a given entity kind.
 */
using System.Drawing;

namespace MegaDotNet
{
	public partial class CMegaAttributes
	{
		private byte m_stl;
		private byte m_pen;
		private System.Drawing.Color m_rgb;
		private byte m_wid;
		private ushort m_lay;
		private ushort m_grp;
		private ushort m_iID;
		public CMegaAttributes()
		{
		}
		public byte stl
		{
			get
			{
				return this.m_stl;
			}
			set
			{
				this.m_stl = value;
			}
		}
		public byte pen
		{
			get
			{
				return this.m_pen;
			}
			set
			{
				this.m_pen = value;
			}
		}
		public System.Drawing.Color rgb
		{
			get
			{
				return this.m_rgb;
			}
			set
			{
				this.m_rgb = value;
			}
		}
		public byte wid
		{
			get
			{
				return this.m_wid;
			}
			set
			{
				this.m_wid = value;
			}
		}
		public ushort lay
		{
			get
			{
				return this.m_lay;
			}
			set
			{
				this.m_lay = value;
			}
		}
		public ushort grp
		{
			get
			{
				return this.m_grp;
			}
			set
			{
				this.m_grp = value;
			}
		}
		public ushort iID
		{
			get
			{
				return this.m_iID;
			}
			set
			{
				this.m_iID = value;
			}
		}
		/// <summary>
		/// Copies all seven fields directly; Color is a struct, so the copy shares nothing with
		/// attr. A null attr throws NullReferenceException.
		/// </summary>
		public void AssignFrom(CMegaAttributes attr)
		{
			this.m_stl = attr.m_stl;
			this.m_pen = attr.m_pen;
			this.m_rgb = attr.m_rgb;
			this.m_wid = attr.m_wid;
			this.m_lay = attr.m_lay;
			this.m_grp = attr.m_grp;
			this.m_iID = attr.m_iID;
		}
		/// <summary>
		/// Reads the host's default attributes for an entity kind into this object.
		/// </summary>
		public unsafe void ReadDefaultAttributes(MegaType type)
		{
			// The native struct lives on the stack only for this call. The host fills it using the
			// entity kind cast to ushort, and CMegaUnmanaged.GetAttribs then moves its values into
			// this object.
			_attribs a;
			Module1.GetAttributes((ushort)type, &a);
			CMegaUnmanaged.GetAttribs(&a, this);
		}
		/// <summary>
		/// The new object and this one can be changed independently after the copy.
		/// </summary>
		public CMegaAttributes Clone()
		{
			CMegaAttributes copy = new CMegaAttributes();
			copy.AssignFrom(this);
			return copy;
		}
	}
}
