/*
 * Keeps one bit for each of the 65536 ushort indexes, packed eight to a byte. A null array stands
 * for "every index true", and the indexer reads it that way. The array is only allocated by
 * SetAll, whether through the bool constructor, Initialize or the first write. Because a write on
 * an unallocated set first fills it with false, that first write turns every other index from true
 * to false.
 */
using System.Runtime.InteropServices;

namespace MegaDotNet
{
	public partial class CGroupLayerBits
	{
		internal byte[] m_aBits;
		public CGroupLayerBits([MarshalAs(UnmanagedType.U1)] bool bInitialValue)
		{
			this.SetAll(bInitialValue);
		}
		public CGroupLayerBits()
		{
			this.m_aBits = null;
		}
		public void Initialize([MarshalAs(UnmanagedType.U1)] bool bInitialValue)
		{
			this.SetAll(bInitialValue);
		}
		/// <summary>
		/// Allocates one bit for every ushort index, all set to bValue.
		/// </summary>
		void SetAll([MarshalAs(UnmanagedType.U1)] bool bValue)
		{
			if (this.m_aBits == null)
			{
				// (65535 + 1) >> 3 gives 8192 bytes, eight bits each, so every ushort index has
				// exactly one bit.
				this.m_aBits = new byte[(ushort.MaxValue + 1) >> 3];
			}
			for (int i = 0; i < this.m_aBits.Length; i++)
			{
				this.m_aBits[i] = bValue ? (byte)0xFF : (byte)0;
			}
		}
		public bool this[ushort i]{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				byte[] b = this.m_aBits;
				if (b == null)
				{
					return true;
				}
				// Index i lives in byte i >> 3 at bit i % 8; for example, i = 10 reads bit 2 of
				// byte 1.
				return (b[i >> 3] & 1 << (i % 8)) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			    if (this.m_aBits == null)
				{
					// Allocating here sets every bit to false, so only the index being written can
					// end up true.
					this.Initialize(false);
				}
				if (value)
				{
					this.m_aBits[i >> 3] |= (byte)(1 << (i % 8));
				}
				else
				{
					this.m_aBits[i >> 3] &= (byte)~(1 << (i % 8));
				}
			}
		}
	}
}
