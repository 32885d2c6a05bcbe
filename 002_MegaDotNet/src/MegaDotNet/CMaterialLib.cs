/*
 * Wraps a native material library that the host loads from a file, keeping the host's handle and
 * the material count together. ReadMatLib is the only public way to get an instance. It hands the
 * file name to the host as native characters and stores the handle and count the host returns. The
 * naming, selection and dialog calls pass that handle back to the host. FreeMatLib or Dispose
 * hands the handle and count back to be freed and resets both to zero.
 */
using System;
using System.Runtime.InteropServices;

namespace MegaDotNet
{
	public partial class CMaterialLib : IDisposable
	{
		private ulong m_material;
		internal int m_iCnt;
		internal CMaterialLib()
		{
			this.m_material = 0uL;
			this.m_iCnt = 0;
		}
		internal ulong material
		{
			get
			{
				return this.m_material;
			}
			set
			{
				this.m_material = value;
			}
		}
		private void ReleaseMaterial()
		{
			// A zero handle means nothing is held, so a second release or a release of an unread
			// library does nothing.
			if (this.m_material != 0uL)
			{
				Module1.FreeMatLib(this.m_material, (uint)this.m_iCnt);
				this.m_material = 0uL;
				this.m_iCnt = 0;
			}
		}
		public int cnt
		{
			get
			{
				return this.m_iCnt;
			}
		}
		public void FreeMatLib()
		{
			// Unlike ReleaseMaterial, this calls the host even when the handle is already zero.
			Module1.FreeMatLib(this.m_material, (uint)this.m_iCnt);
			this.m_material = 0uL;
			this.m_iCnt = 0;
		}
		/// <summary>
		/// Reads the library file through the host; a file the host cannot read gives a library
		/// without materials.
		/// </summary>
		public unsafe static CMaterialLib ReadMatLib(string fname)
		{
			CMaterialLib lib = new CMaterialLib();
			ulong material = 0uL;
			// The native copy of the name is deleted as soon as the host has read it.
			char* ptr = Module1.StringToNativeChars(fname);
			lib.m_iCnt = Module1.ReadMatLib(&material, ptr);
			Module1.delete(ptr);
			lib.material = material;
			return lib;
		}
		/// <summary>
		/// The host writes the name as 8-bit characters.
		/// </summary>
		public unsafe string MaterialName(uint idx)
		{
			// The buffer and its size are both 256, so the host is told exactly how much room it
			// has. new string(sbyte*) stops at the first zero byte.
			sbyte* name = stackalloc sbyte[256];
			Module1.MaterialName(this.m_material, idx, name, 256u);
			return new string(name);
		}
		public uint SelectMaterial(int idx)
		{
			// A negative idx becomes a large uint in the cast; the host decides what that means.
			return Module1.SelectMaterial(this.m_material, (uint)idx);
		}
		public int DoMaterialDlg(int idx)
		{
			// The dialog gets the count as well as the index.
			return Module1.DoMaterialDlg(this.m_material, (uint)idx, (uint)this.m_iCnt);
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				// Only the explicit Dispose path (b true) gives the native handle back.
				this.ReleaseMaterial();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
		    GC.SuppressFinalize(this);
		}
	}
}
