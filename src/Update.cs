/*
 * Fetches the version string the update server lists for this tool. readServerToolVersion streams
 * the server's ini.xml and looks for the first software element whose text is MP710PCTool. It then
 * returns the text of the next version element. It returns an empty string both when no such entry
 * is found and when the read throws, so callers cannot tell the two apart.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Xml;
using System.Windows.Forms;
namespace FitnessWPF
{
    class Update
    {
        public static string currentVersion = "v1.3";
        /// <summary>
        /// The update server's software folder: it holds the version list, and the update screen opens it.
        /// </summary>
        public static string softwareFolder = "http://updates.example/files/software/";
        public static string readServerToolVersion()
        {
            
            
            try
            {
                using (XmlTextReader xmlReader = new XmlTextReader(softwareFolder + "ini.xml"))
                {
                    // With no resolver, DTDs and external entities named in the document are not
                    // fetched.
                    xmlReader.XmlResolver = null;
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            if (xmlReader.Name == "software")
                            {
                                // Moves onto the element's text node so that Value holds its text;
                                // an element without text leaves the reader elsewhere and the
                                // match fails.
                                xmlReader.Read();
                                if (xmlReader.Value == "MP710PCTool")
                                {
                                    while (xmlReader.Read())
                                    {
                                        if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "version")
                                        {
                                            xmlReader.Read();
                                            // The first version element after the matching
                                            // software element is taken, even if it belongs to a
                                            // later entry.
                                            return xmlReader.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
