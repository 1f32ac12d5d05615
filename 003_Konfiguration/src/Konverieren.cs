using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Konvertieren
{
    /// <summary>
    /// Helpers for the XML configuration, used by Konfiguration and Rundholz.
    /// </summary>
    public class Konverieren
    {
        /// <summary>
        /// Writes all elements without content as empty elements (&lt;a /&gt;).
        /// </summary>
        public static void CollapseEmptyElements(XmlNode node)
        {
            foreach (XmlNode n in node.ChildNodes)
                CollapseEmptyElements(n);
            XmlElement e = node as XmlElement;
            if (e != null && !e.IsEmpty && e.InnerXml == "")
                e.IsEmpty = true;
        }

        /// <summary>
        /// Brings the configuration to this program's structure: saves the file as *.old,
        /// enters the version number in Struktur_Nr and writes it anew.
        /// 0 = already current, 1 = converted, 2 = failed.
        /// </summary>
        public int Do(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
                    doc.Load(sr);
                XmlNode node_konfig = doc.SelectSingleNode("Konfiguration");
                if (node_konfig == null)
                    return 2;

                string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                XmlNode node_nr = node_konfig.SelectSingleNode("Struktur_Nr");
                if (node_nr == null)
                {
                    node_nr = doc.CreateElement("Struktur_Nr");
                    node_konfig.PrependChild(node_nr);
                }
                if (node_nr.InnerText == version)
                    return 0;

                File.Copy(path, Path.ChangeExtension(path, ".old"), true);
                node_nr.InnerText = version;
                CollapseEmptyElements(doc);
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    using (XmlWriter wr = XmlWriter.Create(sw, settings))
                        doc.Save(wr);
                }
                return 1;
            }
            catch (Exception)
            {
                return 2;
            }
        }
    }
}
