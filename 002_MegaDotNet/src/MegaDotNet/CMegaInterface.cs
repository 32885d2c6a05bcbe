using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace MegaDotNet
{
/// <summary>
/// This code implements everything you need to develop standalone
/// .NET applications that have access to the Mega programs functionality. 
/// The functions are implemented in Module1 and named the way they are 
/// used in C\C++ for writing state based Mega programs.<br/>
/// The Sample project "Setseg" implements a Mega program that asks the user
/// to select 2 points and creates a line connecting this points.
/// </summary>
    public partial class CMegaInterface
    {
		/// <summary>
		/// One CLGItem built on the value 1 is shared by every CMegaInterface instance, and
		/// LGITEM_Root always returns this same object.
		/// </summary>
		public static CLGItem LGITEM_Root_var = new CLGItem(1);
		private CLoadedDll m_dll_var;
		private ErrorCode m_eLastError;
        /// <summary>
        /// The loaded add-in DLL this interface is registered with.
        /// </summary>
        internal CLoadedDll m_dll
		{
		 get
			{
				return m_dll_var;
			}
		 set
			{
				m_dll_var = value;
			}
		}
        public CMegaInterface()
		{
		}
        /// <summary>
        /// Binds the add-in to the host through the environment object its MegaInvoke constructor
        /// is handed: registers this interface with the loaded DLL, so it gets the host's
        /// notifications and its application ID, and hands the host handles to the host.
        /// </summary>
        public CMegaInterface(object environment)
		{
			CMegaEnvironment env = (CMegaEnvironment)environment;
			m_dll = env.dll;
			m_dll.m_iMega = this;
			Module1.InitializeInterface(env.MegaCAD_IF, env.MegaCAD_ptr);
		}
        /// <summary>
        /// LGITEM_Root returns a CLGItem object with which you get access to the root layer [1]
        /// structure.
        /// </summary>
        /// <returns>Root layer</returns>
        public static CLGItem LGITEM_Root()
		{
			return LGITEM_Root_var;
		}
        /// <summary>
        /// This command writes information about the given object to the output window.
        /// </summary>
        /// <returns>void</returns>
        public void CheckObject(object obj)
		{
			Trace.WriteLine(obj.ToString());
		}
        /// <summary>
        /// OrReturn combines &lt;return-flags&gt; into a cumulative flag.
        /// </summary>
        /// <returns>Cumulative flag</returns>
        public CB_Return OrReturn(CB_Return first, CB_Return second)
		{
			// The flags are OR-ed as 16-bit values, so only the low 16 bits of each CB_Return take
			// part in the result.
			return (CB_Return)((System.Int16)first | (System.Int16)second);
		}
        /// <summary>
        /// OrMegaTypeFlags combines &lt;mask-flags&gt; into cumulative flags.
        /// </summary>
        /// <returns>Cumulative flags</returns>
        public MegaTypeFlags OrMegaTypeFlags(MegaTypeFlags first, MegaTypeFlags second)
		{
			return first | second;
		}
        /// <summary>
        /// OrPlaceMacFlags combines &lt;place-flags&gt; into cumulative flags.
        /// </summary>
        /// <returns>Cumulative flags</returns>
        public PlaceMacFlags OrPlaceMacFlags(PlaceMacFlags first, PlaceMacFlags second)
		{
			return first | second;
		}
		///
		/// <summary>
		/// This callback is triggered when Mega is exited and the User Macro is still running.
		/// </summary>
		///
		public event NF_Exit Event_NF_Exit;
		protected void raise_Event_NF_Exit()
		{
			// The delegate is copied to a local first. A handler that unsubscribes between the
			// null test and the call then cannot cause a NullReferenceException.
			NF_Exit ev = this.Event_NF_Exit;
			if ((object)ev != null)
				ev();
		}
		/// <summary>
		/// This does the same as raise_Event_NF_Exit but is public, so code outside the class can
		/// raise the event. The Fire_ and raise_ pairs below follow the same pattern.
		/// </summary>
		public void Fire_NF_Exit()
		{
			NF_Exit ev =  this.Event_NF_Exit;
			if ((object)ev != null) {
				ev();
			}
		}
		///
		/// <summary>
		/// This callback is triggered just before Mega creates a new file.
		/// </summary>
		///
		public event NF_Free Event_NF_Free;
		protected void raise_Event_NF_Free()
		{
			NF_Free ev = this.Event_NF_Free;
			if ((object)ev != null)
				ev();
		}
		public void Fire_NF_Free()
		{
			NF_Free ev =  this.Event_NF_Free;
			if ((object)ev != null) {
				ev();
			}
		}
		///
		/// <summary>
		/// This callback is triggered just before Mega creates a new file.
		/// </summary>
		///
		public event NF_Fnew Event_NF_Fnew;
		protected void raise_Event_NF_Fnew()
		{
			NF_Fnew ev = this.Event_NF_Fnew;
			if ((object)ev != null)
				ev();
		}
		public void Fire_NF_Fnew()
		{
			NF_Fnew ev =  this.Event_NF_Fnew;
			if ((object)ev != null) {
				ev();
			}
		}
		///
		/// <summary>
		/// This callback is triggered when a dialog in Mega starts or ends displaying.
		/// </summary>
		///
		public event NF_Dialog Event_NF_Dialog;
		protected void raise_Event_NF_Dialog(bool value0)
		{
			NF_Dialog ev = this.Event_NF_Dialog;
			if ((object)ev != null)
				ev(value0);
		}
		public void Fire_NF_Dialog(bool bDisplay)
		{
			NF_Dialog ev =  this.Event_NF_Dialog;
			if ((object)ev != null) {
				ev(bDisplay);
			}
		}
		///
		/// <summary>
		/// This callback is triggered just after Mega loaded a file.
		/// </summary>
		///
		public event NF_Load Event_NF_Load;
		protected void raise_Event_NF_Load()
		{
			NF_Load ev = this.Event_NF_Load;
			if ((object)ev != null)
				ev();
		}
		public void Fire_NF_Load()
		{
			NF_Load ev =  this.Event_NF_Load;
			if ((object)ev != null) {
				ev();
			}
		}
		///
		/// <summary>
		/// This callback is triggered when Redo has altered the database.
		/// </summary>
		///
		public event NF_Redo Event_NF_Redo;
		protected void raise_Event_NF_Redo()
		{
			NF_Redo ev = this.Event_NF_Redo;
			if ((object)ev != null)
				ev();
		}
		public void Fire_NF_Redo()
		{
			NF_Redo ev =  this.Event_NF_Redo;
			if ((object)ev != null) {
				ev();
			}
		}
		///
		/// <summary>
		/// This callback is triggered just before Mega saves a file.
		/// </summary>
		///
		public event NF_Save Event_NF_Save;
		protected void raise_Event_NF_Save()
		{
			NF_Save ev = this.Event_NF_Save;
			if ((object)ev != null)
				ev();
		}
		public void Fire_NF_Save()
		{
			NF_Save ev =  this.Event_NF_Save;
			if ((object)ev != null) {
				ev();
			}
		}
		///
		/// <summary>
		/// This callback is triggered when Undo has altered the database.
		/// </summary>
		///
		public event NF_Undo Event_NF_Undo;
		protected void raise_Event_NF_Undo()
		{
			NF_Undo ev = this.Event_NF_Undo;
			if ((object)ev != null)
				ev();
		}
		public void Fire_NF_Undo()
		{
			NF_Undo ev =  this.Event_NF_Undo;
			if ((object)ev != null) {
				ev();
			}
		}
		///
		/// <summary>
		/// This callback is triggered when Mega wants to update the OpenGL view.
		/// </summary>
		///
		public event NF_SwapOpenGlBuffers Event_NF_SwapOpenGlBuffers;
		protected void raise_Event_NF_SwapOpenGlBuffers(bool value0)
		{
			NF_SwapOpenGlBuffers ev = this.Event_NF_SwapOpenGlBuffers;
			if ((object)ev != null)
				ev(value0);
		}
		public void Fire_NF_SwapOpenGlBuffers(bool bReflection)
		{
			NF_SwapOpenGlBuffers ev =  this.Event_NF_SwapOpenGlBuffers;
			if ((object)ev != null) {
				ev(bReflection);
			}
		}
		///
		/// <summary>
		/// This callback is triggered to ask the user Macro for a NF_DrawEnt parameter block.
		/// </summary>
		///
		public event NF_AskWholeMac Event_NF_AskWholeMac;
		protected void raise_Event_NF_AskWholeMac(CAskWholeMacPara value0)
		{
			NF_AskWholeMac ev = this.Event_NF_AskWholeMac;
			if ((object)ev != null)
				ev(value0);
		}
		public void Fire_NF_AskWholeMac(CAskWholeMacPara para)
		{
			NF_AskWholeMac ev =  this.Event_NF_AskWholeMac;
			if ((object)ev != null) {
				ev(para);
			}
		}
		///
		/// <summary>
		/// This callback is triggered when Mega copies an Entity.
		/// </summary>
		///
		public event NF_CopyEnt Event_NF_CopyEnt;
		protected void raise_Event_NF_CopyEnt(CCopyEntPara value0)
		{
			NF_CopyEnt ev = this.Event_NF_CopyEnt;
			if ((object)ev != null)
				ev(value0);
		}
		public void Fire_NF_CopyEnt(CCopyEntPara para)
		{
			NF_CopyEnt ev =  this.Event_NF_CopyEnt;
			if ((object)ev != null) {
				ev(para);
			}
		}
		///
		/// <summary>
		/// This callback is triggered when Mega deletes an Entity.
		/// </summary>
		///
		public event NF_DelEnt Event_NF_DelEnt;
		protected void raise_Event_NF_DelEnt(CMfyNfyPara value0)
		{
			NF_DelEnt ev = this.Event_NF_DelEnt;
			if ((object)ev != null)
				ev(value0);
		}
		public void Fire_NF_DelEnt(CMfyNfyPara para)
		{
			NF_DelEnt ev =  this.Event_NF_DelEnt;
			if ((object)ev != null) {
				ev(para);
			}
		}
		///
		/// <summary>
		/// This callback is triggered when Mega saves a file with embedded data.
		/// </summary>
		///
		public event NF_EmbedSave Event_NF_EmbedSave;
		protected void raise_Event_NF_EmbedSave(CMegaEmbeddedFile value0)
		{
			NF_EmbedSave ev = this.Event_NF_EmbedSave;
			if ((object)ev != null)
				ev(value0);
		}
		public void Fire_NF_EmbedSave(CMegaEmbeddedFile ent)
		{
			NF_EmbedSave ev =  this.Event_NF_EmbedSave;
			if ((object)ev != null) {
				ev(ent);
			}
		}
		///
		/// <summary>
		/// This callback is triggered when Mega (de)selects an Entity.
		/// </summary>
		///
		public event NF_SelEnt Event_NF_SelEnt;
		protected void raise_Event_NF_SelEnt(CSelNfyPara value0)
		{
			NF_SelEnt ev = this.Event_NF_SelEnt;
			if ((object)ev != null)
				ev(value0);
		}
		public void Fire_NF_SelEnt(CSelNfyPara para)
		{
			NF_SelEnt ev =  this.Event_NF_SelEnt;
			if ((object)ev != null) {
				ev(para);
			}
		}
		///
		/// <summary>
		/// This callback is triggered when an Entity was selected by drag and drop.
		/// </summary>
		///
		public event NF_DragDrop Event_NF_DragDrop;
		protected void raise_Event_NF_DragDrop(CMegaEntity value0)
		{
			NF_DragDrop ev = this.Event_NF_DragDrop;
			if ((object)ev != null)
				ev(value0);
		}
		public void Fire_NF_DragDrop(CMegaEntity ent)
		{
			NF_DragDrop ev =  this.Event_NF_DragDrop;
			if ((object)ev != null) {
				ev(ent);
			}
		}

		public void SetMegaCadAsParent(Form form)
		{
			// This takes the main window of the process this code runs in and makes it the parent
			// of the form. Reading form.Handle creates the form's window handle if it does not
			// exist yet.
			IntPtr handle = Process.GetCurrentProcess().MainWindowHandle;
			Module1.SetParent(form.Handle, handle);
		}
        /// <summary>
        /// This is the general way to create entities from a .NET program.
        /// </summary>
        /// <returns> id of created entity </returns>
        public UInt32 CreateEntity(CMegaEntity ent, UInt32 idPrev)
        {
            return ent.CreateEntity(idPrev) ? ent.id : 0;
        }
        /// <summary>
        /// This function is used to pass a command to Mega as if it was input by the keyboard
        /// or any other means the user has. You can pass more than 1 command separated by
        /// semicolons. You will also need this command to start Mega internal commands in a
        /// Mega program. This command call returns immediately, so you need to start a loop
        /// like shown below to wait for the end of the programm to let it do its job.
        /// Usage:
        ///
        ///    MegaDotNet.MegaCMD("MA CS;L0");
        ///    MegaDotNet.MegaCMD("L>;LL");
        ///    while (!MegaDotNet.CommandEOF())
        ///    {
        ///        Thread.Sleep(1);
        ///        Application.DoEvents();
        ///    }   
        /// </summary>
        /// <param name="strCommand">Mega command line.</param>
        public void MegaCMD(string strCommand)
		{
			unsafe
			{
				// Module1.StringToNativeChars returns a native buffer that must outlive the native call. It is
				// released only after MegaCMD returns, so keep the delete after the call.
				char* ptr = Module1.StringToNativeChars(strCommand);
				Module1.MegaCMD(ptr);
				Module1.delete(ptr);
			}
        }
        /// <summary>
        /// generates a "inverted" color, i.e. a color suitable for drawing operations in inversion modes.
        /// </summary>
        /// <param name="f">foreground</param>
        /// <param name="b">background</param>
        /// <param name="s">whether single color should be meant</param>
        /// <returns>Inverted color</returns>
        public ushort HlpInv(BasicColors f, BasicColors b, bool s)
		{
			// The background goes into bits 4-7, the foreground into bits 0-3 and the
			// single-colour flag into bit 15. Only the low nibble of each colour survives.
			// Example: f=3, b=5, s=true gives (5<<4)|3|0x8000 = 0x8053 = 32851.
			return (ushort)(((byte)b << 4 & 240) | ((byte)f & 15) | ((s ? 1 : 0) << 15));
		}
        /// <summary>
        /// sends two strings as help text to appear in the status line during selections.
        /// </summary>
        public void MouseHelp(string str1, string str2, ushort inv)
		{
			unsafe
			{
				char* ptr2;
				// Both strings are converted before the call and both buffers are released after
				// it. Each StringToNativeChars result needs its own delete.
				char* ptr1 = Module1.StringToNativeChars(str1);
				ptr2 = Module1.StringToNativeChars(str2);
				Module1.MouseHelp(ptr1, ptr2, inv);
				Module1.delete(ptr1);
				Module1.delete(ptr2);
			}
        }
        /// <summary>
        /// creates the upper, menu-like list of Mega functions, similar to MA FT.
        /// The list is built from a semicolon-separated list of commands.
        /// This list normally appears when a new command comes into play.
        /// </summary>
        public void SetFuncText(string strCommand)
		{
			unsafe
			{
				char* ptr = Module1.StringToNativeChars(strCommand);
				Module1.SetFuncText(ptr);
				Module1.delete(ptr);
			}
        }
        /// <summary>
        /// Invalid Color
        /// </summary>
        /// <returns>Color Invalid</returns>
        public Color InvalidColor()
		{
			return Color.FromArgb(0, 0, 0, 0);
		}

        /// <summary>
        /// lets the user pick an Entity from the database. Whether a previously selected Entity
        /// is de-selected depends on <paramref name="fModify"/>.
        /// </summary>
        public CMegaEntity ClickEntity(MegaTypeFlags filter, bool fModify)
		{
			// Passing null points and SNP_Nix means no preset position and no snapping.
			return ClickEntity(filter, null, null, SnapMode.SNP_Nix, fModify);
		}

        /// <summary>
        /// schallt die Selektion im Create-Mode ab!
        /// ExChangeEntity gibt die id des Entities zurück, hat es im Vergleich zum 
        /// Originalentity Änderungne erfahren z.B: Umbenennung des parents!
        /// mit create->CreateEntity wird das neu geschriebene Entity erstellt!
        /// </summary>
        /// <returns>id des entities</returns>
	   	public uint ExChangeEntity(CMegaEntity ent, CMat44 ecs)
		{
	    	// The id is returned only when the exchange succeeds. A failure yields 0, so callers
	    	// can test for 0.
	    	if (ent.ExChangeEntity(ecs))
            {
			    return ent.id;
            }
    		return 0;
		}
        /// <summary>
        /// This command prepares Mega for selecting Entities in a loop without executing Mega
        /// commands. SelectInit is most important when you want to select the last entity in the
        /// database because new Entities are created at the end of the database. Because you use
        /// this function only when the Entity does not exist already you will need this function
        /// for the last Selection, because the normal ClickEntity function would be out of luck
        /// in this case.
        /// </summary>
        /// <param name="filter">Filters to select specific items.</param>
        public void SelectInit(MegaTypeFlags filter)
		{
			// The 64-bit filter is split into its low and high 32-bit halves. Example:
			// 0x0000000100000002 is passed as low=2, high=1. A flag above bit 31 reaches the
			// native side only through the second argument.
			Module1.SelectInit((System.UInt32)(System.UInt64)filter, (System.UInt32)((System.UInt64)filter >> 32));
		}
        /// <summary>
        /// deletes an Entity.
        /// </summary>
        /// <returns>true, if succeeded</returns>
        public bool DeleteEntity(uint id)
		{
			return Module1.DeleteEntity(id) != 0;
		}
        /// <summary>
        /// This function is used to get access to the Mega database.
        /// </summary>
        /// <param name="id">Entity id.</param>
        /// <returns>The interface object.</returns>
        public CMegaEntity GetEntity(uint id)
		{
			return CMegaEntity.GetEntity(id);
		}
        /// <summary>
        /// returns the layer or group flags for the pertinent item.
        /// </summary>
        public LayerGroupFlags LG_GetFlags(ushort num, LayerOrGroup eType)
		{
			int nType;
			// LayerOrGroup.ForLayer maps to 0 and every other value maps to 1.
			if(eType!=LayerOrGroup.ForLayer)
			{ nType=1;
			}
			else
			{ nType=0;
			}
			return (LayerGroupFlags)(Module1.LG_GetFlags(num, (System.UInt16)nType));
		}
        /// <summary>
        /// replaces the existing List structs by new ones.
        /// This command supersedes the MA LB operation for replacing all
        /// pertinent Layer and Table Groups.
        /// </summary>
        /// <returns>true = success</returns>
        public bool LG_Replace(CLGList hLayList, CLGList hGrpList, bool bDeleteLayList, bool bDeleteGrpList)
		{
			System.UInt32 grpList;
			int layFlag;
			if(!bDeleteLayList)
			{ layFlag=0;
			}
			else
			{ layFlag=1;
			}
			int grpFlag;
			// The layer delete option is bit 0 (value 1) and the group delete option is bit 1
			// (value 2). Both together give 3.
			if(!bDeleteGrpList)
			{ grpFlag=0;
			}
			else
			{ grpFlag=2;
			}
			// A null list is passed to the native side as the handle 0.
			if (hGrpList == null) {
				grpList = 0;
			} else {
				grpList = hGrpList.lst;
			}
			System.UInt32 layList;
			if (hLayList == null) {
				layList = 0;
			} else {
				layList = hLayList.lst;
			}
			return Module1.LG_Replace(layList, grpList, (System.UInt16)(grpFlag | layFlag)) != 0;
		}
        /// <summary>
        /// Gets Mega's last internal error.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public ErrorCode GetLastError()
		{
			return m_eLastError;
		}
        /// <summary>
        /// asks the user to place a macro from the MacroList set up in the Dialog GUI.
        /// </summary>
        public CMegaMacro ClickMacro()
		{
			return ClickMacro(null);
		}
        /// <summary>
        /// calculates the length of an entity.
        /// </summary>
        /// <returns>the length</returns>
   		public double EntityLen(CMegaEntity ent)
		{
			return ent.GetLength();
		}
        /// <summary>
        /// is exactly the same as the MA PL command. Creates a textfile with the entity list with
        /// details specified by <paramref name="flags"/>.
        /// </summary>
        /// <returns>number of lines written to file, &lt;0 indicates error</returns>
        public short PartList(string strFmt, string strOut, PartListFlags flags)
		{
			unsafe
			{
				char* ptrOut;
				char* ptrFmt = Module1.StringToNativeChars(strFmt);
				// A null output name is passed as a null pointer instead of a converted string.
				if (!(strOut == null)){
					ptrOut = Module1.StringToNativeChars(strOut);
				}else{
					ptrOut = null;
				}
				short res=Module1.PartList(ptrFmt, ptrOut, (byte)flags);
				Module1.delete(ptrFmt);
				Module1.delete(ptrOut);
				return res;
			}
        }
        /// <summary>
        /// deletes a macro Entity.
        /// </summary>
        /// <returns>true, if succeeded</returns>
        public bool DeleteMacro(uint id)
		{
			return Module1.DeleteMacro(id) != 0;
		}
        /// <summary>
        /// resets the save savecount. This call normally is not necessary when a database
        /// is created or loaded, because the count then may be assumed zero.
        /// </summary>
        public void ResetSavecount()
		{
			Module1.ResetSavecount();
		}
        /// <summary>
        /// gets the ApplID registered in Mega under the given name.
        /// </summary>
        public unsafe ushort GetApplID(string name)
		{
			// The string buffer is released only after the native result has been stored.
			char* ptr = Module1.StringToNativeChars(name);
			ushort res=Module1.GetApplID(ptr);
			Module1.delete(ptr);
			return res;
        }
        /// <summary>
        /// allows you to store the current file under the name <paramref name="fname"/>.
        /// <paramref name="flags"/> may include SC_Force to overwrite an existing file.
        /// the saved file's opened status is unaffected.
        /// <br/>
        /// A positive return value indicates success. 
        /// </summary>
        /// <returns>Error-code -1 = Can't save. 1 = Success.</returns>
        public unsafe int SaveCurrentFile(string fname, SaveCurrentFlags flags)
		{
			char* ptr = Module1.StringToNativeChars(fname);
			int res=Module1.SaveCurrentFile(ptr, (System.UInt32)flags);
			Module1.delete(ptr);
			return res;
        }
        /// <summary>
        /// checks, whether a Macro Entity is the only instance of its kind.
        /// </summary>
        /// <returns>true = unique</returns>
        public bool IsMacroExclusive(uint id)
		{
			return Module1.IsMacroExclusive(id) != 0;
		}
		/// <summary>
		/// This License Function tests the running Mega Authority object for licensed usability of this Application Addition written to run in Mega.
		/// </summary>
		/// <returns>The License details.</returns>		
		public System.UInt32 LicenseTerms()

		{
			return Module1.LicenseTerms();
		}
        /// <summary>
        /// sets the WEP_Overlay flag in an Entity's private data region, which causes the Entity
        /// to be drawn in inverted mode. See also MA+F2 in Mega.
        /// <paramref name="stl"/>, <paramref name="rgb"/>, and <paramref name="wid"/> set the style, color, and line width of Entity <paramref name="id"/>.
        /// </summary>
        public void DrawInvID(uint id, short stl, Color rgb, short wid)
		{
			// Module1.ColorToNative converts the Color into the native colour value before it is passed on.
			Module1.DrawInvID(id, stl, (int)Module1.ColorToNative(rgb), wid);
		}
        /// <summary>
        /// checks whether the active mode is Mod2D.
        /// </summary>
        /// <returns>true = Mod2D mode</returns>
        public bool IsMod2D()
		{
			return Module1.IsMod2D() != 0;
		}
        /// <summary>
        /// Makes the identified sheet the current Sheet.<br/>
        /// Please note that <i>each</i> redraw and <i>each</i> creation of an Entity in the top window will be faster
        /// if there are fewer Sheets, because Mega always has to determine which Sheet all Entities belong to.
        /// Thus, creating 100 Entities on one Sheet is significantly faster than creating 100 Entities
        /// on (possibly different) 100 Sheets.
        /// </summary>
        /// <returns>true, if succeeded</returns>
        public bool SetCurrentSheet(uint sid)
		{
			return Module1.SetCurrentSheet(sid) != 0;
		}
        /// <summary>
        /// checks whether Mega actually is in Sheet mode, and sets a flag so that Mega will not close the
        /// Sheet container by itself. Since those Sheet containers must be closed in all cases, use SetSheetAllowed
        /// to make Mega close the Sheets just when the user leaves Mega, ends the drawing by using MA TO, or creates a new drawing by calling the MA FN command. You can check, whether you need to call CloseSheet() by testing if variable 21 is zero.
        /// </summary>
        /// <returns>true if we are in Sheetmode</returns>
        public bool SetSheetAllowed()
		{
			return Module1.SetSheetAllowed() != 0;
		}
        /// <summary>
        /// checks whether selection status has changed since the last call of the same function,
        /// and resets the internal flag for the maximum speed with which polling must take place.
        /// </summary>
        public void InvertChanged()
		{
			Module1.InvertChanged();
		}
        /// <summary>
        /// forces the complete redraw of the whole screen. If <paramref name="chkTime"/> is false, Mega will
        /// redraw the scree without respecting the user inactivity time.
        /// </summary>
        public void UpdateScreen(bool chkTime)
		{
			// The bool is passed as 1 or 0.
			Module1.UpdateScreen((ushort)(chkTime ? 1 : 0));
		}
        /// <summary>
        /// determines whether Mega is in multiple window mode.
        /// </summary>
        /// <returns>true = MultiWindow mode on</returns>
        public bool GetModMultiWindw()
		{
			return Module1.GetModMultiWindw() != 0;
		}
        /// <summary>
        /// It starts the command CA with the given parameters. In contrast to MegaCMD() the function
        /// remains inside the Clean procedure and does not return, until the Clean process has been terminated.
        /// </summary>
        /// <returns>the number of cleaned Entities</returns>
        public uint CleanUp(CleanUpFlags fOptions, double dEpsilon)
		{
			return Module1.CleanUp((System.UInt32)fOptions, dEpsilon);
		}
        /// <summary>
        /// converts a C8_RED, C8_GREEN, C8_BLUE RGB color to the internally used RA_LCOL,
        /// RA_FCOL and RA_ICOL color.
        /// </summary>
        /// <returns>identified color</returns>
        public byte RGBtoMCcol(Color RGB)
		{
			return (byte)Module1.RGBtoMCcol(Module1.ColorToNative(RGB));
		}
        /// <summary>
        /// sets the current snap mode to <paramref name="mod"/> and returns the old mode.
        /// The <paramref name="mod"/> State can be set to SNP_Nix, SNP_All, SNP_Fang or a combination of the
        /// specific snap Flags. Use SNP_Nix to resume plain mode [equivalent to MA F12]
        /// Use SNP_All to pick the first possible control points for an Entity at hand
        /// </summary>
        /// <returns>former mode</returns>
        public SnapMode SetSnapMode(SnapMode mod)
		{
			// The mode goes through UInt32 to Int32, so the high-bit flags keep their bit pattern
			// in both directions.
			return (SnapMode)(System.UInt32)Module1.SetSnapMode((System.Int32)(System.UInt32)mod);
		}
        /// <summary>
        /// is just like ReadFile and loads the specified file as the current file for all future Mega activities.
        /// </summary>
        /// <returns>true if successful</returns>
    	public unsafe bool SetCurrentFile(string fname)
		{
			char* ptr = Module1.StringToNativeChars(fname);
			// The buffer is released after the result is evaluated, on both the success and
			// failure paths.
			bool res = Module1.SetCurrentFile(ptr) != 0;
			Module1.delete(ptr);
			return res;
		}
        /// <summary>
        /// determines whether Mega is in model sheet.
        /// </summary>
        /// <returns>true = Modelsheet mode</returns>
        public bool IsModelSheetActive()
		{
			return Module1.IsModelSheetActive() != 0;
		}
        /// <summary>
        /// is required to give Mega the CPU power necessary to "do things" with the database.
        /// If this function is not executed, Mega will not react on any command, key or function.
        /// </summary>
        public int DoWinEvents()
		{
			return Module1.DoWinEvents();
		}
        /// <summary>
        /// gets the current savecount from Mega.
        /// </summary>
        public int GetSavecount()
		{
			return Module1.GetSavecount();
		}
        /// <summary>
        /// A Mega function is available, when it is not disabled. Functions are disabled, when the
        /// preceded operation is not finished, when the user attempts to do something that is
        /// forbidden and when Mega is busy invoking a Mega compatible Macro.
        /// </summary>
        /// <returns>true if Function is available</returns>
        public bool FuncAvail(uint num, uint flags)
		{
			// Any non-zero native result counts as available.
			return Module1.FuncAvail(num, flags) != 0;
		}
        /// <summary>
        /// The flags for this command are documented in CMegaMacro::Flags. <paramref name="id"/> must identify
        /// a (user) Macro Entity, and <paramref name="flags"/> controls which data are copied.
        /// </summary>
        /// <returns>id of (new) macro Entity</returns>
        public unsafe uint ExChangeMacro(uint id, ExchangeMacroFlags flags, string fname)
		{
			char* ptr = Module1.StringToNativeChars(fname);
			uint res=Module1.ExChangeMacro(id, (System.UInt32)flags, ptr);
			Module1.delete(ptr);
			return res;
        }
        /// <summary>
        /// clears the status line.
        /// </summary>
        public void StatusClear()
		{
			Module1.StatusClear();
		}
        /// <summary>
        /// gets the ApplID assigned to the running Macro by Mega.
        /// </summary>
        public unsafe ushort MakeApplID(string name)
		{
			ushort res;
			char* ptr = Module1.StringToNativeChars(name);
			res=Module1.MakeApplID(ptr);
			Module1.delete(ptr);
			// The new ApplID is also stored on the loaded DLL object, so m_dll must be set before
			// this is called. Otherwise m_dll_var is null and this line throws.
			m_dll_var.m_usApplID = res;
			return res;
        }
        /// <summary>
        /// sets Mega's active Interface Release version to <paramref name="release"/>, allowing the creation
        /// of CMegaMacro Entities marked for Releases later than their own.
        /// </summary>
        /// <returns>previous release nr.</returns>
        public uint SetInterfaceRelease(uint release)
		{
			return Module1.SetInterfaceRelease(release);
		}
        /// <summary>
        /// This function is just a shortcut for causing the destructor to be executed.
        /// </summary>
        public void FreeObj3D(CMegaObj3D obj)
		{
			obj.FreeObj3D();
		}

        /// <summary>
        /// lets you create a CLin3D Entity.
        /// </summary>
        /// <returns>id of Entity created</returns>
        public uint CreateLin3D(CLin3D lin, CMegaAttributes attr, CApplicationData appl)
		{
			return lin.CreateLin3D(attr, appl);
		}
        /// <summary>
        /// determines the superpostion of the two coordinate systems <paramref name="ecs1"/> and <paramref name="ecs2"/>.
        /// The result is the matrix that maps points defined in <paramref name="ecs2"/> into <paramref name="ecs1"/>.
        /// </summary>
        /// <returns>cartesian coordinate system, in which the coordinates are evlauated</returns>
        public CMat44 MatSuperpos(CMat44 ecs1, CMat44 ecs2)
		{
			return CMat44.Superposition(ecs1, ecs2);
		}
        /// <summary>
        /// This function takes an CMegaObj3D derived object like a surface, composite or body and
        /// returns the current transformation matrix of the object.
        /// </summary>
        /// <returns>transformation matrix of the body</returns>
        public CMat44 GetBodyTransform(CMegaObj3D obj)
		{
			return obj.GetBodyTransform();
		}
        /// <summary>
        /// solves an equation given by coordinate-system <paramref name="akt"/> and a vector or coordinate-system <paramref name="res"/>.
        /// </summary>
        /// <returns>the unknown system or vector</returns>
        public CMat44 MatSolve(CMat44 akt, CMat44 res)
		{
			return CMat44.Solve(akt, res);
		}
        /// <summary>
        /// generates a 3D-matrix (ecs) of the user's plane coordinate system (UCS).
        /// </summary>
        /// <returns>result matrix</returns>
  		public CMat44 PlaneToEcs(CVector3D xvec, CVector3D yvec, CPoint3D origin)
		{
			return CMat44.FromPlane(xvec, yvec, origin);
		}
        /// <summary>
        /// generates a 3D-matrix (ecs) from three points. They are interpreted as origin <paramref name="pt1"/>,
        /// the direction to <paramref name="pt3"/> and the plane shall be spanned also by the direction of <paramref name="pt2"/>.
        /// </summary>
        /// <returns>result matrix</returns>
        public CMat44 PointsToEcs(CPoint3D pt1, CPoint3D pt2, CPoint3D pt3)
		{
			return CMat44.FromPoints(pt1, pt2, pt3);
		}
        /// <summary>
        /// normalises the matrix or eulers, or performs any other check on invalid data.
        /// Returns true, if the given ecs has been normalised.
        /// </summary>
        /// <returns>status</returns>
 		public bool CheckMat(CMat44 ecs)
		{
			return ecs.Check();
		}
        /// <summary>
        /// This function takes an CMegaObj3D derived object like a surface, composite or body and
        /// returns the virtual gravity midpoint of the object.
        /// </summary>
        /// <returns>gravity midpoint</returns>
        public CPoint3D GetBodyGrav(CMegaObj3D obj)
		{
			return obj.GetBodyGrav();
		}
        /// <summary>
        /// calculates the part of the body that is in the given direction relative to
        /// a plane given by <paramref name="plane"/>. Only the z-axis of <paramref name="plane"/> is used for defining
        /// a plane, so it does not matter where the origin of <paramref name="plane"/> is.
        /// </summary>
        /// <returns>new body</returns>
        public CMegaObj3D CutBodyPlane(CMegaObj3D obj, bool upper, CMat44 plane)
		{
			return obj.CutBodyPlane(upper, plane);
		}
        /// <summary>
        /// converts obj-files to igs-files.
        /// </summary>
        public unsafe void ObjToIGS(string fname)
		{
			char* ptr = Module1.StringToNativeChars(fname);
			Module1.ObjToIGS(ptr);
			Module1.delete(ptr);
		}
        /// <summary>
        /// This function takes an CMegaObj3D derived object like a surface, composite or body and
        /// returns the volume of the body if applicable. If the Calculation cannot be
        /// completed this call will return 0.
        /// </summary>
        /// <returns>volume of body</returns>
        public double GetBodyVol(CMegaObj3D obj)
		{
			return obj.GetBodyVol();
		}

        /// <summary>
        /// is the reverse function to ConvertAdf and converts the body into an ADF.
        /// </summary>
        /// <returns>ADF of the body</returns>
        public CAdf BodyToAdf(CMegaObj3D obj)
		{
			return obj.ToAdf();
		}
        /// <summary>
        /// It determines the normal vector in global coordinates of the plane in which the previously
        /// selected planar node lies.
        /// This call assumes that the currently selected Entity is valid.
        /// </summary>
        /// <returns>vertice [Resulting 3d vector]</returns>
        public CVector3D PlaneNormal(CMegaObj3D obj)
		{
			return obj.PlaneNormal();
		}
        /// <summary>
        /// goes through any whole body or surface. For traversal of only the facets in one particular
        /// plane it is necessary to first select that plane using CMegaObj3D::SelectFaceSelNum and
        /// CMegaObj3D::SelectFacePlane, and <paramref name="flags"/> is to contain TR_FacetsInPlane.
        /// </summary>
        public void TraverseBody(CMegaObj3D obj, TraverseBodyFlags flags, TraverseCallback func, object para)
		{
			obj.TraverseBody(flags, func, para);
		}
        /// <summary>
        /// allows the current body transformation matrix (ecs) to be changed.
        /// </summary>
        /// <returns>readback status</returns>
        public bool SetBodyTransform(CMegaObj3D obj, CMat44 ecs)
		{
			return obj.SetBodyTransform(ecs);
		}
        /// <summary>
        /// toggles the 2D/3D mode. This call is the same as the MA R2 command in Mega.
        /// Mega's graphic modules have two different modes.
        /// </summary>
        public void SetMod2D(bool mod2D)
		{
			// True is passed as 1 and false as 0.
			Module1.SetMod2D((ushort)(mod2D ? 1 : 0));
		}
        /// <summary>
        /// determines the number of lumps - that is, the number of separate solid bodies - a CMegaObj3D consists of.
        /// </summary>
        /// <returns>number of lumps</returns>
        public int CountLumps(CMegaObj3D obj)
		{
			return obj.CountLumps();
		}
        /// <summary>
        /// extracts the lumps of a CMegaObj3D and gives them back to you in as much new CMegaObj3D as there are
        /// lumps as output argument. This function is not recursive.
        /// </summary>
        /// <returns>generated objects</returns>
        public CMegaObj3D[] SplitBodies(CMegaObj3D obj)
		{
			return obj.SplitBodies();
		}
        /// <summary>
        /// checks, whether CMegaObj3D is planar.
        /// </summary>
        /// <returns>status</returns>
        public bool IsPlanarFace(CMegaObj3D obj)
		{
			return obj.IsPlanarFace();
		}
        /// <summary>
        /// checks whether the active mode is 2D mode. The call is the same as the MA R2 command.
        /// </summary>
        /// <returns>true = 2D mode</returns>
  		public bool GetMod2D()
		{
			return Module1.GetMod2D() != 0;
		}
  		public void Set0Ucs()
		{
			Module1.Set0Ucs();
		}
        /// <summary>
        /// determines the current selection mode.
        /// </summary>
        /// <returns>current mode</returns>
        public SelectMode GetSelectMode()
		{
			return (SelectMode)Module1.GetSelectMode();
		}
        /// <summary>
        /// cleans and repairs a surface or composite. Actually, this function only copies the object
        /// and modifies this copy in such a way, that it is the same geometry, but with the object
        /// repaired with a retriangulation.
        /// </summary>
        /// <returns>status</returns>
        public bool CleanBody(CMegaObj3D obj)
		{
			return obj.CleanBody();
		}
        /// <summary>
        /// converts all data to be 2D before being drawn when set to True.
        /// </summary>
        public void EnableObj2D(bool fEnable)
		{
			// The flag is passed as a single byte, 1 or 0.
			Module1.EnableObj2D((byte)(fEnable ? 1 : 0));
		}
        /// <summary>
        /// enables or disables the feature tree.
        /// </summary>
        /// <returns>true, if OK</returns>
        public bool EnableFtree(bool fEnable)
		{
			// The flag is passed as 1 or 0. Any non-zero result counts as success.
			return Module1.EnableFtree((System.UInt32)(fEnable ? 1 : 0)) != 0;
		}
        /// <summary>
        /// load a materiallibrary. After the Library has been loaded you have to run DoMaterialDlg, if you
        /// want access to the materials in this library.
        /// </summary>
        /// <returns>the library instance</returns>
        public CMaterialLib ReadMatLib(string fname)
		{
			return CMaterialLib.ReadMatLib(fname);
		}
        /// <summary>
        /// deletes material library.
        /// </summary>
        public void FreeMatLib(CMaterialLib matlib)
		{
			matlib.FreeMatLib();
		}
        /// <summary>
        /// Select the given material. This material is asigned to all CMegaObj3D objects created with ReadAdf.
        /// </summary>
        /// <returns>The material number.If the given material is not defined then it returns MK_None</returns>
        public uint SelectMaterial(CMaterialLib matlib, int idx)
		{
			return matlib.SelectMaterial(idx);
		}
        /// <summary>
        /// query the materialname of the given material.
        /// </summary>
        /// <returns>The material name.</returns>
        public string MaterialName(CMaterialLib matlib, uint idx)
		{
			return matlib.MaterialName(idx);
		}
        /// <summary>
        /// Run the modal dialog for the given material library. You should preferably use this form of
        /// access to the library because the materials are created and destroyed with the library.
        /// </summary>
        /// <returns>The selected material number</returns>
        public int DoMaterialDlg(CMaterialLib matlib, int idx)
		{
			return matlib.DoMaterialDlg(idx);
		}
        /// <summary>
        /// starts booling of two CMegaObj3D objects.
        /// </summary>
        /// <returns>true, if succeded</returns>
        public bool BlockAttach(uint eId, uint bId)
		{
			return Module1.BlockAttach(eId, bId) != 0;
		}
        /// <summary>
        /// detaches booling of two objects previously attached.
        /// </summary>
        public void BlockDetach(uint eId)
		{
			Module1.BlockDetach(eId);
		}
  		public uint BlockPartner(uint eId)
		{
			return Module1.BlockPartner(eId);
		}
        /// <summary>
        /// resets the save count by hand. This call normally is not
        /// necessary when a database  is created or loaded, because
        /// the count then may be assumed zero.
        /// </summary>
        public void savecount()
		{
			Module1.savecount();
		}
        /// <summary>
        /// stores the current parameter settings of Mega for a full
        /// restoration by Para3D_Load.
        /// </summary>
        public void Para3D_Store()
		{
			Module1.Para3D_Store();
		}
        /// <summary>
        /// Sets the working sheet.
        /// </summary>
        /// <returns>True if succeeded.</returns>
 		public unsafe bool SetWorkingSheet(string name)
		{
			char* ptr = Module1.StringToNativeChars(name);
			bool res = Module1.SetWorkingSheet(ptr) != 0;
			Module1.delete(ptr);
			return res;
		}
        /// <summary>
        /// returns a CMegaObj3D with the specified multi attachment.
        /// </summary>
        /// <returns>CMegaObj3D with multi unite</returns>
        public CMegaObj3D MultiUnite(IEnumerable<CMegaObj3D> tools, bool del_t, bool del_b, CMat44 ecs)
		{
			// The sequence is enumerated twice, once to count and once to fill. It must yield the
			// same items in the same order both times.
			int num = 0;
			foreach (CMegaObj3D t in tools)
			{
				num = num + 1;
			}
			// An empty sequence gives null, and nothing is united.
			if (num == 0) {
				return null;
			}
			// The first item becomes the base body and is not stored in the array, so the array
			// holds num - 1 tools. Example: with three items, the first is the base and the array
			// holds the second and third.
			CMegaObj3D[] arr = new CMegaObj3D[num - 1];
			CMegaObj3D result = null;
			int i = 0;
			foreach (CMegaObj3D t in tools)
			{
				if (i == 0) {
					result = t;
				}
				else {
					arr[i - 1] = t;
				}
				i = i + 1;
			}
			// With a single item there are no tools to unite, and that item is returned unchanged.
			// The deletion flags and ecs are ignored in that case.
			if (num > 1) {
				return MultiUnite(arr, result, del_t, del_b, ecs);
			}
			return result;
		}
        /// <summary>
        /// Reads full body name.
        /// </summary>
        /// <returns>Body name.</returns>
     	public string ReadBodyName(CMegaObj3D obj)
		{
			return obj.ReadBodyName();
		}
        /// <summary>
        /// Writes full body name.
        /// </summary>
        /// <returns>success status</returns>
     	public bool WriteBodyName(CMegaObj3D obj, string name)
		{
			return obj.WriteBodyName(name);
		}
        /// <summary>
        /// Reads body name with flags.
        /// </summary>
        /// <returns>Body name.</returns>
     	public string ReadBodyNameEx(CMegaObj3D obj, BodyNameFlags flags)
		{
			return obj.ReadBodyNameEx(flags);
		}
        /// <summary>
        /// Writes body name with flags.
        /// </summary>
        /// <returns>success status</returns>
     	public bool WriteBodyNameEx(CMegaObj3D obj, string name, BodyNameFlags flags)
		{
			return obj.WriteBodyNameEx(name, flags);
		}
        /// <summary>
        /// Deletes material.
        /// </summary>
        /// <returns>previous mateiral</returns>
     	public uint DelMaterial(uint matNo)
		{
			return Module1.DelMaterial(matNo);
		}
        /// <summary>
        /// Sets working sheet flags.
        /// </summary>
        /// <returns>True if succeeded.</returns>
        public unsafe bool SetWorkingSheetFlags(string name, WorkSheetFlags flags)
		{
			char* ptr = Module1.StringToNativeChars(name);
			// The result is read before the buffer is released, so the native call never sees a
			// freed pointer.
			bool res = Module1.SetWorkingSheetFlags(ptr, (int)flags) != 0;
			Module1.delete(ptr);
			return res;
		}
        /// <summary>
        /// Sets working view flags.
        /// </summary>
        /// <returns>True if succeeded.</returns>
        public unsafe bool SetWorkingViewFlags(string name, WorkViewFlags flags)
		{
			char* ptr = Module1.StringToNativeChars(name);
			bool res = Module1.SetWorkingViewFlags(ptr, (int)flags) != 0;
			Module1.delete(ptr);
			return res;
		}
        /// <summary>
        /// Removes working sheet.
        /// </summary>
        /// <returns>True if succeeded.</returns>
        public unsafe bool RemoveWorkingSheet(string name)
		{
			char* ptr = Module1.StringToNativeChars(name);
			bool res = Module1.RemoveWorkingSheet(ptr) != 0;
			Module1.delete(ptr);
			return res;
		}
    }
}
