using System;
using System.Windows.Forms;
using MegaDotNet;

internal partial class Module1
{
	/// <summary>
	/// The notification codes of MegaNotify, as the host declares them (cadhost.h).
	/// </summary>
	internal const int NFY_EXIT = 1, NFY_FREE = 2, NFY_FNEW = 3, NFY_DIALOG = 4, NFY_LOAD = 5,
		NFY_REDO = 6, NFY_SAVE = 7, NFY_UNDO = 8, NFY_SWAPBUFFERS = 9, NFY_ASKWHOLEMAC = 10,
		NFY_COPYENT = 11, NFY_DELENT = 12, NFY_SELENT = 13;

	/// <summary>
	/// Entry the host calls when something happens, the sibling of MegaMain. It builds the
	/// parameter object of the code from the block, passes it to the loaded add-ins (applId of the
	/// block names one, 0 all) and writes their answer back into the block. Always returns 0;
	/// exceptions appear only as message boxes.
	/// </summary>
	internal unsafe static short MegaNotify(int code, _nfypara* para)
	{
		CLoadedDllManager manager = CLoadedDllManager.sm_DllManager;
		// Before the first MegaMain no add-in is loaded, so there is nobody to tell.
		if (manager == null)
		{
			return 0;
		}
		try
		{
			switch (code)
			{
			case NFY_EXIT:
				manager.Fire_NF_EXIT();
				break;
			case NFY_FREE:
				manager.Fire_NF_FREE();
				break;
			case NFY_FNEW:
				manager.Fire_NF_Fnew();
				break;
			case NFY_DIALOG:
				manager.Fire_NF_Dialog(para->flag != 0);
				break;
			case NFY_LOAD:
				manager.Fire_NF_Load();
				break;
			case NFY_REDO:
				manager.Fire_NF_Redo();
				break;
			case NFY_SAVE:
				manager.Fire_NF_Save();
				break;
			case NFY_UNDO:
				manager.Fire_NF_Undo();
				break;
			case NFY_SWAPBUFFERS:
				manager.Fire_NF_SwapOpenGlBuffers(para->flag != 0);
				break;
			case NFY_ASKWHOLEMAC:
			{
				CAskWholeMacPara ask = new CAskWholeMacPara();
				ask.m_id = para->id;
				ask.m_l1 = para->l1;
				ask.m_l2 = para->l2;
				ask.m_iAnswer = (TriAnswer)para->answer;
				ask.m_ent = CMegaEntity.GetEntity(para->id);
				manager.Fire_Event_NF_AskWholeMac(ask);
				para->answer = (int)ask.m_iAnswer;
				break;
			}
			case NFY_COPYENT:
			{
				CCopyEntPara copy = new CCopyEntPara();
				copy.m_appl = new CApplicationData();
				CMegaUnmanaged.GetAppl(&para->appl, copy.m_appl);
				copy.m_subReason = (NotifySubReason)para->subReason;
				copy.m_bCopyAllowed = para->answer != 0;
				copy.m_ent = CMegaEntity.GetEntity(para->id);
				manager.Fire_Event_NF_CopyEnt(copy, para->applId);
				para->answer = copy.m_bCopyAllowed ? 1 : 0;
				break;
			}
			case NFY_DELENT:
			{
				CMfyNfyPara mfy = new CMfyNfyPara();
				mfy.appl = new CApplicationData();
				CMegaUnmanaged.GetAppl(&para->appl, mfy.appl);
				mfy.id = para->id;
				mfy.retval = para->answer != 0;
				manager.Fire_Event_NF_DelEnt(mfy, para->applId);
				para->answer = mfy.retval ? 1 : 0;
				break;
			}
			case NFY_SELENT:
			{
				CSelNfyPara sel = new CSelNfyPara();
				sel.m_subReason = (NotifySubReason)para->subReason;
				sel.m_ptr = new COwNfy[para->count];
				for (uint i = 0; i < para->count; i++)
				{
					_ownfy* own = para->ptr + i;
					COwNfy entry = new COwNfy();
					entry.appl = new CApplicationData();
					CMegaUnmanaged.GetAppl(&own->appl, entry.appl);
					entry.id = own->id;
					sel.m_ptr[i] = entry;
				}
				manager.Fire_Event_NF_SelEnt(sel, para->applId);
				break;
			}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(string.Format(".NET notification {0} caused an exception: {1}", code, ex.Message));
		}
		return 0;
	}
}
