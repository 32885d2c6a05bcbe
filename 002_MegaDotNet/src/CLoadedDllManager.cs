using System;
using System.Collections.Generic;
using MegaDotNet;

internal class CLoadedDllManager
{
    /// <summary>
    /// A single shared instance is used to reach all loaded add-ins.
    /// </summary>
    internal static CLoadedDllManager sm_DllManager;
    internal List<CLoadedDll> m_lstDlls;

    internal CLoadedDllManager()
    {
        this.m_lstDlls = new List<CLoadedDll>();
    }

    internal CLoadedDll Find(string strDllName)
    {
        CLoadedDll found = null;
        foreach (CLoadedDll current in this.m_lstDlls)
        {
            // The name comparison ignores case. If two entries match, the last one in the list
            // wins.
            if (strDllName.Equals(current.m_strName, StringComparison.InvariantCultureIgnoreCase))
            {
                found = current;
            }
        }
        return found;
    }

    internal CLoadedDll AddIfNotThere(string strName, string strNameSpace, string strParameters)
    {
        CLoadedDll current = this.Find(strName);
        if (current != null)
        {
            // For an add-in that is already loaded, the parameters and namespace are refreshed but
            // the assembly is not loaded again.
            current.m_strParameters = strParameters;
            current.m_strNameSpace = strNameSpace;
            return current;
        }
        CLoadedDll current2 = new CLoadedDll(strName, strParameters, strNameSpace);
        if (!current2.LoadDll())
        {
            // current is null here, so a failed load returns null and is never added to the list.
            return current;
        }
        this.m_lstDlls.Add(current2);
        return current2;
    }

    internal void Fire_NF_EXIT()
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            // Each Fire_ method skips add-ins whose interface is still null, meaning they have not
            // registered for events.
            foreach (CLoadedDll dll in list)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_Exit();
                }
            }
        }
    }

    internal void Fire_NF_FREE()
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll dll in list)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_Free();
                }
            }
        }
    }

    internal void Fire_NF_Fnew()
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll dll in list)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_Fnew();
                }
            }
        }
    }

    internal void Fire_NF_Dialog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisplay)
    {
        if (!object.ReferenceEquals(this.m_lstDlls, null))
        {
            foreach (CLoadedDll dll in this.m_lstDlls)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_Dialog(bDisplay);
                }
            }
        }
    }

    internal void Fire_NF_Load()
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll dll in list)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_Load();
                }
            }
        }
    }

    internal void Fire_NF_Redo()
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll dll in list)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_Redo();
                }
            }
        }
    }

    internal void Fire_NF_Save()
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll dll in list)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_Save();
                }
            }
        }
    }

    internal void Fire_NF_Undo()
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll dll in list)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_Undo();
                }
            }
        }
    }

    internal void Fire_NF_SwapOpenGlBuffers([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bReflection)
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll dll in list)
            {
                CMegaInterface mega = dll.m_iMega;
                if (mega != null)
                {
                    mega.Fire_NF_SwapOpenGlBuffers(bReflection);
                }
            }
        }
    }

    internal void Fire_Event_NF_AskWholeMac(CAskWholeMacPara para)
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll current in list)
            {
                CMegaInterface interface2 = current.m_iMega;
                if (interface2 != null)
                {
                    CMegaEntity entity = para.m_ent;
                    // Only the add-in whose application ID equals the entity's application data
                    // id (its owner) receives this event; a null entity reaches no add-in.
                    if ((entity != null) && (entity.appl.id == current.m_usApplID))
                    {
                        interface2.Fire_NF_AskWholeMac(para);
                    }
                }
            }
        }
    }

    internal void Fire_Event_NF_CopyEnt(CCopyEntPara para, ushort usJustForThisDLL)
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll current in list)
            {
                CMegaInterface interface2 = current.m_iMega;
                if (interface2 != null)
                {
                    // Zero broadcasts the event to every add-in; any other value targets the
                    // add-in with that application ID.
                    if ((usJustForThisDLL == 0) || (usJustForThisDLL == current.m_usApplID))
                    {
                        interface2.Fire_NF_CopyEnt(para);
                    }
                }
            }
        }
    }

    internal void Fire_Event_NF_DelEnt(CMfyNfyPara para, ushort usJustForThisDLL)
    {
        if (!object.ReferenceEquals(this.m_lstDlls, null))
        {
            foreach (CLoadedDll current in this.m_lstDlls)
            {
                CMegaInterface interface2 = current.m_iMega;
                if (interface2 != null)
                {
                    if ((usJustForThisDLL == 0) || (usJustForThisDLL == current.m_usApplID))
                    {
                        interface2.Fire_NF_DelEnt(para);
                    }
                }
            }
        }
    }

    internal void Fire_Event_NF_SelEnt(CSelNfyPara para, ushort usJustForThisDLL)
    {
        if (!object.ReferenceEquals(this.m_lstDlls, null))
        {
            foreach (CLoadedDll current in this.m_lstDlls)
            {
                CMegaInterface interface2 = current.m_iMega;
                if (interface2 != null)
                {
                    if ((usJustForThisDLL == 0) || (usJustForThisDLL == current.m_usApplID))
                    {
                        interface2.Fire_NF_SelEnt(para);
                    }
                }
            }
        }
    }
}
