/*
 * Keeps one list of loaded add-ins, looked up case-insensitively by name, so each name is loaded
 * at most once through AddIfNotThere. Host notifications are passed on to the add-ins in list
 * order. Every Fire_ method snapshots the list reference and skips add-ins whose m_iMega is null.
 * Entity events can be narrowed to one add-in through its MegaCAD application ID, where 0 means
 * all add-ins. sm_DllManager is a static slot for a shared instance.
 */
using System;
using System.Collections.Generic;
using MegaDotNet;

internal class CLoadedDllManager
{
    internal static CLoadedDllManager sm_DllManager;
    internal List<CLoadedDll> m_lstDlls;

    internal CLoadedDllManager()
    {
        this.m_lstDlls = new List<CLoadedDll>();
    }

    /// <summary>
    /// Scans the whole list without stopping, so if two entries match, the last one wins; returns
    /// null when nothing matches. "ADDIN.dll" matches "addin.DLL" because case is ignored with
    /// invariant culture rules.
    /// </summary>
    internal CLoadedDll Find(string strDllName)
    {
        CLoadedDll found = null;
        foreach (CLoadedDll current in this.m_lstDlls)
        {
            if (strDllName.Equals(current.m_strName, StringComparison.InvariantCultureIgnoreCase))
            {
                found = current;
            }
        }
        return found;
    }

    /// <summary>
    /// For a known name, only the parameters and namespace are replaced; the assembly and
    /// MegaInvoke instance from the first load are kept, so the new namespace is not used to
    /// rebuild anything. A new add-in is added only if LoadDll succeeds; on failure the method
    /// returns null and leaves the list unchanged, so a later call tries the load again.
    /// </summary>
    internal CLoadedDll AddIfNotThere(string strName, string strNameSpace, string strParameters)
    {
        CLoadedDll existing = this.Find(strName);
        if (existing != null)
        {
            existing.m_strParameters = strParameters;
            existing.m_strNameSpace = strNameSpace;
            return existing;
        }
        // The constructor takes parameters before namespace, the reverse of this method's argument
        // order.
        CLoadedDll dll = new CLoadedDll(strName, strParameters, strNameSpace);
        if (!dll.LoadDll())
        {
            return null;
        }
        this.m_lstDlls.Add(dll);
        return dll;
    }

    /// <summary>
    /// The list must not change while the loop runs: a List enumerator throws
    /// InvalidOperationException if an add-in is added during the notification.
    /// </summary>
    internal void Fire_NF_EXIT()
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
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

    /// <summary>
    /// Same snapshot, null check and skip of add-ins without m_iMega as Fire_NF_EXIT.
    /// </summary>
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

    /// <summary>
    /// Add-ins are notified in the order they were loaded.
    /// </summary>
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

    /// <summary>
    /// bDisplay is passed unchanged to every add-in; the U1 marshalling makes the bool a single
    /// byte across the native boundary.
    /// </summary>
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

    /// <summary>
    /// Has no per-add-in filter; every add-in with a non-null m_iMega is notified.
    /// </summary>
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

    /// <summary>
    /// Redo and Undo go to all add-ins alike, with no application ID filter.
    /// </summary>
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

    /// <summary>
    /// Mirrors Fire_NF_Redo, including the order of notification.
    /// </summary>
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

    /// <summary>
    /// bReflection is passed unchanged to each add-in, marshalled as one byte like bDisplay.
    /// </summary>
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

    /// <summary>
    /// Unlike the other entity events, this one has no usJustForThisDLL argument; the target is
    /// chosen by the entity's application data instead.
    /// </summary>
    internal void Fire_Event_NF_AskWholeMac(CAskWholeMacPara para)
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll current in list)
            {
                CMegaInterface mega = current.m_iMega;
                if (mega != null)
                {
                    CMegaEntity entity = para.m_ent;
                    // Only the add-in whose application ID equals the entity's application data
                    // id (its owner) receives this event; a null entity reaches no add-in.
                    if ((entity != null) && (entity.appl.id == current.m_usApplID))
                    {
                        mega.Fire_NF_AskWholeMac(para);
                    }
                }
            }
        }
    }

    /// <summary>
    /// usJustForThisDLL 0 reaches every add-in. A nonzero value, e.g. 7, reaches only add-ins whose
    /// m_usApplID is 7, so an add-in still at ID 0 is reached only by broadcasts.
    /// </summary>
    internal void Fire_Event_NF_CopyEnt(CCopyEntPara para, ushort usJustForThisDLL)
    {
        List<CLoadedDll> list = this.m_lstDlls;
        if (list != null)
        {
            foreach (CLoadedDll current in list)
            {
                CMegaInterface mega = current.m_iMega;
                if (mega != null)
                {
                    if ((usJustForThisDLL == 0) || (usJustForThisDLL == current.m_usApplID))
                    {
                        mega.Fire_NF_CopyEnt(para);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same filter on usJustForThisDLL as Fire_Event_NF_CopyEnt.
    /// </summary>
    internal void Fire_Event_NF_DelEnt(CMfyNfyPara para, ushort usJustForThisDLL)
    {
        if (!object.ReferenceEquals(this.m_lstDlls, null))
        {
            foreach (CLoadedDll current in this.m_lstDlls)
            {
                CMegaInterface mega = current.m_iMega;
                if (mega != null)
                {
                    if ((usJustForThisDLL == 0) || (usJustForThisDLL == current.m_usApplID))
                    {
                        mega.Fire_NF_DelEnt(para);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same filter as Fire_Event_NF_DelEnt; para goes unchanged to each selected add-in.
    /// </summary>
    internal void Fire_Event_NF_SelEnt(CSelNfyPara para, ushort usJustForThisDLL)
    {
        if (!object.ReferenceEquals(this.m_lstDlls, null))
        {
            foreach (CLoadedDll current in this.m_lstDlls)
            {
                CMegaInterface mega = current.m_iMega;
                if (mega != null)
                {
                    if ((usJustForThisDLL == 0) || (usJustForThisDLL == current.m_usApplID))
                    {
                        mega.Fire_NF_SelEnt(para);
                    }
                }
            }
        }
    }
}
