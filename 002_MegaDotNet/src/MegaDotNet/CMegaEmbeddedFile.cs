namespace MegaDotNet
{
	/// <summary>
	/// DLL interface class CMegaEmbeddedFile.
	/// embedded files are entities in MegaCAD
	/// </summary>
	public partial class CMegaEmbeddedFile : CMegaEntity
	{
		private string onameField;
		private ushort flagsField;
		internal string m_fname;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="oname"></param>
		public CMegaEmbeddedFile(string oname) : base()
		{
			// If setup throws, the base Dispose runs in finally before the exception escapes; the
			// flag is set last so that this happens only on failure.
			bool success = false;

			try
			{
				// Setup runs first, because it resets the original name to null; the name is
				// assigned afterwards so it is kept.
				this.PseudoConstructor();
				this.onameField = oname;
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// constructor
		/// </summary>
		public CMegaEmbeddedFile() : base()
		{
			bool success = false;

			try
			{
				this.PseudoConstructor();
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Returns the temporary name where MegaCAD has stored the above represented file.
		/// </summary>
		public string fname
		{
			get
			{
				// Nothing in this class assigns m_fname; it is filled in by internal code
				// elsewhere.
				return this.m_fname;
			}
		}
		/// <summary>
		/// Returns or sets the original name of the file represented in this entity.
		/// </summary>
		public string oname
		{
			get
			{
				return this.onameField;
			}
			set
			{
				this.onameField = value;
			}
		}
		/// <summary>
		/// MegaCAD internal flags, please do not use
		/// </summary>
		internal ushort flags
		{
			get
			{
				return this.flagsField;
			}
			set
			{
				this.flagsField = value;
			}
		}

		/// <summary>
		/// helper for constructor
		/// </summary>
		private void PseudoConstructor()
		{
			this.onameField = null;
			this.m_fname = null;
			this.flagsField = 0;
			// Fresh attributes are loaded with the defaults for an embedded file before the entity
			// type is set.
			base.attr = new CMegaAttributes();
			base.attr.ReadDefaultAttributes(MegaType.MT_FEMBED);
			base.type = MegaType.MT_FEMBED;
		}
	}
}
