/*
 * Loads a managed add-in assembly by file name, finds the class MegaInvoke in a configured
 * namespace and builds one instance of it from a CMegaEnvironment. Later it calls that class's
 * MegaMain with the stored name and parameter strings. LoadDll must succeed before InvokeMegaMain,
 * because InvokeMegaMain uses the method info and instance that LoadDll stores. Lookup and
 * construction failures are shown in a message box and reported as a false return rather than
 * thrown.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MegaDotNet;

internal class CLoadedDll
{
    internal string m_strName;
    internal string m_strParameters;
    internal string m_strNameSpace;
    internal Assembly m_extension;
    internal Type m_type;
    /// <summary>
    /// Assigned before its null check, so after a failed lookup it can still hold null.
    /// </summary>
    internal MethodInfo m_infoMethodMegaMain;
    internal object m_oInterface;
    /// <summary>
    /// Starts null; the manager's Fire_ methods skip any add-in whose m_iMega is still null.
    /// </summary>
    internal CMegaInterface m_iMega;

    /// <summary>
    /// m_usApplID is the ID MegaCAD generated for this application
    /// it has nothing to do with the ID windows generated for this dll
    /// </summary>
    internal ushort m_usApplID;

    /// <summary>
    /// Only stores the strings; nothing is loaded until LoadDll is called.
    /// </summary>
    internal CLoadedDll(string strName, string strParameters, string strNameSpace)
        : base()
    {
        this.m_strName = strName;
        this.m_strParameters = strParameters;
        this.m_strNameSpace = strNameSpace;
        this.m_iMega = null;
        this.m_usApplID = 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal bool LoadDll()
    {
        CMegaEnvironment environment = new CMegaEnvironment();
        // The environment carries the host interface and a back-reference to this object into the
        // add-in's constructor.
        environment.MegaCAD_IF = Module1.GetInterfaceIF();
        environment.MegaCAD_ptr = Module1.GetInterfacePtr();
        environment.dll = this;
        bool loaded = true;
        Assembly assembly = this.LoadTheDll(this.m_strName);
        this.m_extension = assembly;
        if (assembly == null)
        {
            return false;
        }
        try
        {
            // The full type name is the namespace plus ".MegaInvoke", e.g. namespace "Tools" gives
            // "Tools.MegaInvoke"; GetType returns null instead of throwing when it is absent.
            Type type = this.m_extension.GetType(this.m_strNameSpace + ".MegaInvoke");
            if (type == null)
            {
                throw new Exception(string.Format("Could not find class <MegaInvoke> in namespace <{0}>", this.m_strNameSpace));
            }
            MethodInfo method = type.GetMethod("MegaMain");
            this.m_infoMethodMegaMain = method;
            if (method == null)
            {
                throw new Exception("Could not find function <MegaMain> in class <MegaInvoke>");
            }
            // The constructor must take exactly one parameter of type object; the environment is
            // passed as that argument.
            ConstructorInfo constructor = type.GetConstructor(new Type[] { typeof(object) });
            if (constructor == null)
            {
                throw new Exception("Could not find constructor in class <MegaInvoke> with one argument of type <object>");
            }
            this.m_oInterface = constructor.Invoke(new object[] { environment });
        }
        catch (Exception exception)
        {
            MessageBox.Show(string.Format("Loading <{0}> failed: {1}", this.m_strName, exception.Message));
            loaded = false;
        }
        return loaded;
    }

    /// <summary>
    /// Always returns 0, whether or not MegaMain ran; MegaMain's own return value is discarded.
    /// Exceptions thrown inside MegaMain arrive wrapped by reflection, which is why InnerException
    /// is shown with the message.
    /// </summary>
    internal short InvokeMegaMain()
    {
        try
        {
            this.m_infoMethodMegaMain.Invoke(this.m_oInterface, new object[] { this.m_strName, this.m_strParameters });
        }
        catch (Exception exception)
        {
            MessageBox.Show(string.Format("MegaMain invoke threw exception in <{0}>: {1} ({2})", this.m_strName, exception.Message, exception.InnerException));
        }
        return 0;
    }

    /// <summary>
    /// First tries the name as given, resolved against the current directory; on any failure it
    /// retries next to the executing assembly, e.g. "Addin.dll" becomes that assembly's folder plus
    /// "Addin.dll". An exception from the second attempt is not caught here.
    /// </summary>
    private Assembly LoadTheDll(string strDll)
    {
        Assembly assembly = null;
        try
        {
            assembly = Assembly.LoadFrom(strDll);
        }
        catch (Exception)
        {
            assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), strDll));
        }
        return assembly;
    }
}
