/*
 * Stores the two form paths as XML beside the executable through XmlSerializer, which writes the
 * public fields header and search. Form1 calls ReadIni once at startup and WriteIni on closing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace MCFctParser
{
    public class IniClass
    {
        public string header;
        public string search;

        public IniClass()
        {
            header = "";
            search = "";
        }

        /// <summary>
        /// Returns false and leaves the fields untouched when the file is absent or any read or
        /// deserialization step throws; only a full read copies both values over.
        /// </summary>
        public bool ReadIni()
        {
            bool rval = false;
            string fi = GetXmlName();
            if(!File.Exists(fi))
            {
                return rval;
            }

            IniClass ini = new IniClass();
            if(File.Exists(fi))
            {
                try
                {
                    using XmlReader xr = XmlReader.Create(fi);
                    XmlSerializer xml = new XmlSerializer(typeof(IniClass));
                    ini = xml.Deserialize(xr) as IniClass;
                    xr.Close();
                    header = ini.header;
                    search = ini.search;
                    rval = true;
                }
                catch
                {
                    rval = false;
                }
            }
            return rval;
        }

        public bool WriteIni()
        {
            bool rval = false;
            string fi = GetXmlName();
            try
            {
                XmlWriter xw = XmlWriter.Create(fi);
                XmlSerializer xml = new XmlSerializer(typeof(IniClass));
                xml.Serialize(xw, this);
                xw.Close();
                rval = true;
            }
            catch
            {
                rval = false;
            }
            return rval;
        }

        /// <summary>
        /// Swaps the executable's extension for .xml, so Parser.exe reads and writes Parser.xml in
        /// its own folder.
        /// </summary>
        private string GetXmlName()
        {
            string xmlName = Application.ExecutablePath;
            xmlName = Path.ChangeExtension(xmlName, ".xml");
            return xmlName;
        }
    }
}
