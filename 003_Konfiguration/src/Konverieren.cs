using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Konvertieren
{
    /// <summary>
    /// Hilfen fuer die XML-Konfiguration, von Konfiguration und Rundholz benutzt.
    /// </summary>
    public class Konverieren
    {
        /// <summary>
        /// Schreibt alle Elemente ohne Inhalt als leeres Element (&lt;a /&gt;).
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
        /// Bringt die Konfiguration auf die Struktur dieses Programms: sichert die Datei als *.old,
        /// traegt die Versionsnummer in Struktur_Nr ein und schreibt sie neu.
        /// 0 = schon aktuell, 1 = konvertiert, 2 = fehlgeschlagen.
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
