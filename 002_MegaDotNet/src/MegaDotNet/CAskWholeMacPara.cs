/*
 * Carries two numbers and an entity out to a caller through read-only properties, and takes a
 * TriAnswer back through the write-only iAnswer property, which only same-assembly code can read
 * from the field.
 */
namespace MegaDotNet
{
	public class CAskWholeMacPara
	{
		internal uint m_id;
		internal uint m_l1;
		internal uint m_l2;
		internal TriAnswer m_iAnswer;
		internal CMegaEntity m_ent;
		internal CAskWholeMacPara()
		{
		}
		public uint l1
		{
			get
			{
				return this.m_l1;
			}
		}
		public uint l2
		{
			get
			{
				return this.m_l2;
			}
		}
		public CMegaEntity ent
		{
			get
			{
				return this.m_ent;
			}
		}
		public TriAnswer iAnswer
		{
			set
			{
				this.m_iAnswer = value;
			}
		}
	}
}
