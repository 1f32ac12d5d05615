/*
 * Lays out the fields of the settings form's input masks below panelTop. Each row sits at a
 * multiple of Globals.theApp.iKopfFeldHoehe, and widths are fractions of panelTop.Width chosen by
 * Globals.theApp.orientation. When Hilf is 17 or 21, it first completes the Download-Filter node
 * under Kopfdaten in the configuration XML held in Globals.doc, and reads from it the rows, tab
 * order and focus of the DATUM and LISTE2 filter fields. The blocks for license data, filter
 * fields, the Umbuchung form, ZuAb, printing and login data then run on every call and reuse the
 * same rows, so their controls lie on top of each other. Within a row each control starts at the
 * Right of the one before, so the order of the assignments matters.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Xml;
using System.Drawing;
using System.Device.Location;
using System.Windows.Forms;

using Sense;
using ClassApp = Rundholz.App;

namespace Rundholz
{
    public partial class FormEinstellungen : FormDb
    {


        /// <summary>
        /// positioniert die Felder der Eingabemasken
        /// </summary>
        private void Konfig()
        {
            // These hold the row numbers of DATUM and LISTE2 in the filter layout, set to their
            // position in the Feld list plus one. They stay 0 when Hilf is neither 17 nor 21 or
            // the field is not listed, and both the Page value and the layout rows further down
            // depend on that.
            int iDateCount = 0;
            int iMyListCount = 0;
            // Only these two Hilf values read and extend the filter configuration; for every other
            // value iDateCount and iMyListCount stay 0.
            if (Hilf == 17 || Hilf == 21)
            {
                // Precondition: node_konfig must have an Oberflaeche child with a Kopfdaten child,
                // otherwise the chained SelectSingleNode calls reach null and throw. Nodes added
                // below are appended to this element of Globals.doc, so they remain in the
                // in-memory configuration for later calls.
                XmlNode Kopf = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten");
                // Kopfdaten enthalten keinen Download-Filter, legt diesen an
                XmlNode node_filter = Kopf.SelectSingleNode("Download-Filter");
                // A missing Download-Filter gets an empty element here, which the next steps fill
                // with a Maskenname and at least one Feld.
                if (node_filter == null)
                {
                    XmlElement Download_Filter = Globals.doc.CreateElement("Download-Filter");
                    Kopf.AppendChild(Download_Filter);
                }
                // Selected again so that node_filter refers to the element just created when it
                // was missing; on a later call the existing node is found and nothing is added
                // twice.
                node_filter = Kopf.SelectSingleNode("Download-Filter");
                // A missing Maskenname gets the default text Download-Filter, which then becomes
                // the header text when Hilf is 17.
                if (node_filter.SelectSingleNode("Maskenname") == null)
                {
                    XmlElement Maskenname = Globals.doc.CreateElement("Maskenname");
                    Maskenname.InnerText = "Download-Filter";
                    node_filter.AppendChild(Maskenname);
                }
                XmlNode node_maskenname = node_filter.SelectSingleNode("Maskenname");
                // Hilf 21 uses the fixed header Löschen-Filter and ignores Maskenname, though
                // Maskenname is still created above if it was missing.
                if (Hilf == 21)
                    lbHeader.Text = "Löschen-Filter";
                else
                    lbHeader.Text = node_maskenname.InnerText;

                // Im worst case wird nun das Filterfeld DATUM hart einprogrammiert
                XmlNodeList node_filteranzahl = node_filter.SelectNodes("Feld");
                // With an empty filter, a single Feld with Feldname DATUM is created, so the loop
                // below has at least one entry and DATUM lands on row 1 with tab indexes 0 and 1.
                if (node_filteranzahl.Count == 0)
                {
                    XmlElement Feld = Globals.doc.CreateElement("Feld");
                    node_filter.AppendChild(Feld);
                    Feld = Globals.doc.CreateElement("Feldname");
                    Feld.InnerText = "DATUM";
                    // Index 0 is the Feld appended just above, since the list was empty before;
                    // the list is then selected again so the count used by the loop includes the
                    // new entry.
                    node_filter.SelectNodes("Feld")[0].AppendChild(Feld);
                    node_filteranzahl = node_filter.SelectNodes("Feld");
                }
                // Each Feld position i maps to row i+1 and tab indexes i*2 and i*2+1, keeping both
                // date boxes together in tab order. Example: a Feld list LISTE2, DATUM gives
                // iMyListCount 1, tbLISTE2.TabIndex 0 and focus on tbLISTE2, then iDateCount 2
                // with tab indexes 2 and 3. If a name appears twice, the later entry wins.
                for (int i = 0; i < node_filteranzahl.Count; i++)
                {
                    // Every Feld must have a Feldname child, otherwise InnerText is read on null
                    // and a NullReferenceException is thrown. Other names are skipped but still
                    // count as a position, so they push DATUM and LISTE2 to later rows and tab
                    // indexes.
                    if (node_filteranzahl[i].SelectSingleNode("Feldname").InnerText == "DATUM")
                    {
                        iDateCount = (i + 1);
                        tbDATUM_VON.TabIndex = i * 2;
                        tbDATUM_BIS.TabIndex = i * 2 + 1;
                        // dfFocus is set here only when DATUM is the first filter field; if
                        // neither DATUM nor LISTE2 comes first, this method leaves dfFocus
                        // unchanged.
                        if (i == 0) dfFocus = tbDATUM_VON;
                    }
                    // LISTE2 has a single box, so it takes only tab index i*2 and leaves i*2+1
                    // unused for its position.
                    if (node_filteranzahl[i].SelectSingleNode("Feldname").InnerText == "LISTE2")
                    {
                        iMyListCount = (i + 1);
                        tbLISTE2.TabIndex = i * 2;
                        if (i == 0) dfFocus = tbLISTE2;
                    }
                }
                // Fields not found in the filter list get the Page value 0x8000; fields that were
                // found keep whatever Page they already have, since this method does not set it
                // for them.
                if (iDateCount == 0) { tbDATUM_VON.Page = (uint)0x8000; tbDATUM_BIS.Page = (uint)0x8000; }
                if (iMyListCount == 0) { tbLISTE2.Page = (uint)0x8000; }

                // Diese Feldnamen können für alle verschiedenen Filtermasken erzeugt werden, falls sie vorhanden sind
                XmlNode node_kopf = Globals.theApp.node_kopfdaten_liste;
                // Every Kopf, Seite and Feld of node_kopfdaten_liste is searched for DATUM and
                // LISTE2 to take their UeberText as label text. If several match, the last one in
                // document order wins, and a matching Feld without UeberText throws. The layout
                // code below sets only Bounds, so these texts are kept.
                for (int j = 0; j < node_kopf.SelectNodes("Kopf").Count; j++)
                {
                    XmlNode node_k = node_kopf.SelectNodes("Kopf")[j];
                    for (int k = 0; k < node_k.SelectNodes("Seite").Count; k++)
                    {
                        XmlNode node_p = node_k.SelectNodes("Seite")[k];
                        XmlNodeList node_f = node_p.SelectNodes("Feld");
                        for (int l = 0; l < (node_f.Count); l++)
                        {
                            // The long path reaches the same node as node_f[l] by selecting again
                            // through the indexes j, k and l, so both forms read the same
                            // Feldname.
                            if (node_kopf.SelectNodes("Kopf")[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("Feldname").InnerText == "DATUM")
                                lbDATUM_VON.Text = node_kopf.SelectNodes("Kopf")[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("UeberText").InnerText;
                            if (node_kopf.SelectNodes("Kopf")[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("Feldname").InnerText == "LISTE2")
                                lbLISTE2.Text = node_kopf.SelectNodes("Kopf")[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("UeberText").InnerText;
                        }
                    }
                }

            }
            // iZeile counts the rows of the license block from panelTop.Bottom downward, with each
            // label and each box on its own row.
            int iZeile = 0;
            // The serial rows exist only when a serial number is set, and they push every
            // following license row down by two. Example with a serial: lbSerial is on row 0,
            // tbSerial on row 1, lbHardware on row 2, up to tbPRODUCTKEYFOM on row 9; without one,
            // tbPRODUCTKEYFOM ends on row 7.
            if (ClassDbAppBase.MySerialNumber != null)
            {
                iZeile = 0;
                // The serial label gets half the panel width, while its box and every other
                // license row span the full width.
                lbSerial.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                        panelTop.Width / 2, Globals.theApp.iKopfFeldHoehe);
                iZeile++;
                tbSerial.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                        panelTop.Width, Globals.theApp.iKopfFeldHoehe);
                iZeile++;
            }
            // The hardware and product key rows start at row 2 when serial rows were placed, else
            // at row 0.
            lbHardware.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                    panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            iZeile++;
            tbHardware.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                    panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            iZeile++;
            lbPRODUCTKEY.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                    panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            iZeile++;
            tbPRODUCTKEY.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                    panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            iZeile++;

            // iZeile is not advanced after this, so lbStatus shares its row with lbPRODUCTKEYGEO;
            // its width is a fixed 1000 pixels rather than a fraction of panelTop.Width.
            lbStatus.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                    1000, Globals.theApp.iKopfFeldHoehe);

            lbPRODUCTKEYGEO.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                    panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            iZeile++;
            tbPRODUCTKEYGEO.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                    panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            iZeile++;
            lbPRODUCTKEYFOM.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                    panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            iZeile++;
            tbPRODUCTKEYFOM.Bounds = new System.Drawing.Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iZeile,
                                                                    panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            // The button sits at the right end of row 0, with its offset and width scaled by
            // fFactorX and a 1 pixel margin above and below. Example: width 800 and fFactorX 1.5
            // give x = 800 - 307 = 493 and width 300, so it ends at 793, 7 pixels from the edge.
            btDeaktivieren.Bounds = new System.Drawing.Rectangle(
                panelTop.Width - (int)(205 * Globals.theApp.fFactorX), panelTop.Bottom + 1, (int)(200 * Globals.theApp.fFactorX), Globals.theApp.iKopfFeldHoehe - 2);
            btDeaktivieren.Text = Globals.theApp.GetKonfigString("Einstellungen", "Lizenz entfernen");

            // The filter fields use two grids. In HORIZONTAL, labels take a tenth of the width,
            // boxes an eighth and the To label a twenty-fifth. Example for width 800: lbPOLTER_VON
            // spans 0–80, tbPOLTER_VON 80–180, lbPOLTER_BIS 180–212 and tbPOLTER_BIS 212–312.
            if (Globals.theApp.orientation == ClassApp.Orientation.HORIZONTAL)
            {
                lbLOS.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + 0, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbLOS.Bounds = new System.Drawing.Rectangle(
                    lbLOS.Right, panelTop.Bottom + 0, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                // On each From/To row every control starts at the Right of the one before, so
                // changing one width shifts all later controls on that row.
                lbPOLTER_VON.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbPOLTER_VON.Bounds = new System.Drawing.Rectangle(
                    lbPOLTER_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbPOLTER_BIS.Bounds = new System.Drawing.Rectangle(
                    tbPOLTER_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 25, Globals.theApp.iKopfFeldHoehe);
                tbPOLTER_BIS.Bounds = new System.Drawing.Rectangle(
                    lbPOLTER_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                // Polter-Nr.: HNR
                lbHNR_VON.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbHNR_VON.Bounds = new System.Drawing.Rectangle(
                    lbHNR_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbHNR_BIS.Bounds = new System.Drawing.Rectangle(
                            tbHNR_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 25, Globals.theApp.iKopfFeldHoehe);
                tbHNR_BIS.Bounds = new System.Drawing.Rectangle(
                    lbHNR_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbLAENGE_VON.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbLAENGE_VON.Bounds = new System.Drawing.Rectangle(
                    lbLAENGE_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbLAENGE_BIS.Bounds = new System.Drawing.Rectangle(
                            tbLAENGE_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 25, Globals.theApp.iKopfFeldHoehe);
                tbLAENGE_BIS.Bounds = new System.Drawing.Rectangle(
                    lbLAENGE_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                // Waldort
                lbWaldort.Bounds = new System.Drawing.Rectangle(
                                           0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                // The Waldort box spans from the left edge of tbLAENGE_VON to the right edge of
                // tbLAENGE_BIS. Because lbWaldort and lbLAENGE_VON have the same width, the box
                // starts where tbLAENGE_VON does and ends with tbLAENGE_BIS. The LAENGE row must
                // therefore be placed first.
                tbWaldort.Bounds = new System.Drawing.Rectangle(
                        lbWaldort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, tbLAENGE_BIS.Right - tbLAENGE_VON.Left, Globals.theApp.iKopfFeldHoehe);
                //
                lbHA.Bounds = new System.Drawing.Rectangle(
                    panelTop.Width / 2, panelTop.Bottom + 0, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                // The second column starts at the middle of the panel, with the label a tenth and
                // the box a fifteenth of the width. Example: width 800 gives lbHA 400–480 and tbHA
                // 480–533.
                tbHA.Bounds = new System.Drawing.Rectangle(lbHA.Right, panelTop.Bottom + 0, panelTop.Width / 15, Globals.theApp.iKopfFeldHoehe);
                lbHS.Bounds = new System.Drawing.Rectangle(
                    panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbHS.Bounds = new System.Drawing.Rectangle(lbHS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 15, Globals.theApp.iKopfFeldHoehe);
                lbGKL.Bounds = new System.Drawing.Rectangle(
                    panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbGKL.Bounds = new System.Drawing.Rectangle(lbGKL.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 15, Globals.theApp.iKopfFeldHoehe);
                lbSTKL.Bounds = new System.Drawing.Rectangle(
                    panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbSTKL.Bounds = new System.Drawing.Rectangle(lbSTKL.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 15, Globals.theApp.iKopfFeldHoehe);
                //
                lbLISTE2.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iMyListCount, panelTop.Width / 10 * 2, Globals.theApp.iKopfFeldHoehe);
                // LISTE2 here and DATUM below use the rows found in the filter configuration; when
                // those stayed 0, both are placed on row 0 over lbLOS and tbLOS. Width/10*2 and
                // Width/10*8 divide first, so width 805 gives 160 and 640 and the row ends at 800.
                tbLISTE2.Bounds = new System.Drawing.Rectangle(
                    lbLISTE2.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iMyListCount, panelTop.Width / 10 * 8, Globals.theApp.iKopfFeldHoehe);
                lbDATUM_VON.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDateCount, panelTop.Width / 10 * 2, Globals.theApp.iKopfFeldHoehe);
                tbDATUM_VON.Bounds = new System.Drawing.Rectangle(lbDATUM_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDateCount, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbDATUM_BIS.Bounds = new System.Drawing.Rectangle(
                            tbDATUM_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDateCount, panelTop.Width / 25, Globals.theApp.iKopfFeldHoehe);
                tbDATUM_BIS.Bounds = new System.Drawing.Rectangle(lbDATUM_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDateCount, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
            }
            else
            {
                // This grid applies to any orientation other than HORIZONTAL: labels take a sixth,
                // boxes a fifth and the To label a twentieth. Example for width 480: lbPOLTER_VON
                // spans 0–80, tbPOLTER_VON 80–176, lbPOLTER_BIS 176–200 and tbPOLTER_BIS 200–296.
                lbLOS.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + 0, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbLOS.Bounds = new System.Drawing.Rectangle(
                    lbLOS.Right, panelTop.Bottom + 0, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);

                lbPOLTER_VON.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbPOLTER_VON.Bounds = new System.Drawing.Rectangle(
                    lbPOLTER_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                lbPOLTER_BIS.Bounds = new System.Drawing.Rectangle(
                    tbPOLTER_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 20, Globals.theApp.iKopfFeldHoehe);
                tbPOLTER_BIS.Bounds = new System.Drawing.Rectangle(
                    lbPOLTER_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                // Polter-Nr.: HNR
                lbHNR_VON.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbHNR_VON.Bounds = new System.Drawing.Rectangle(
                    lbHNR_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                lbHNR_BIS.Bounds = new System.Drawing.Rectangle(
                            tbHNR_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 20, Globals.theApp.iKopfFeldHoehe);
                tbHNR_BIS.Bounds = new System.Drawing.Rectangle(
                    lbHNR_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                lbLAENGE_VON.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbLAENGE_VON.Bounds = new System.Drawing.Rectangle(
                    lbLAENGE_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                lbLAENGE_BIS.Bounds = new System.Drawing.Rectangle(
                            tbLAENGE_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 20, Globals.theApp.iKopfFeldHoehe);
                tbLAENGE_BIS.Bounds = new System.Drawing.Rectangle(
                    lbLAENGE_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                // Here the second column is not fixed at the middle but starts a fifteenth of the
                // width after tbPOLTER_BIS, so it moves with the first column. Example: width 480
                // gives lbHA 328–408 and tbHA 408–468.
                lbHA.Bounds = new System.Drawing.Rectangle(
                    tbPOLTER_BIS.Right + panelTop.Width / 15, panelTop.Bottom + 0, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbHA.Bounds = new System.Drawing.Rectangle(lbHA.Right, panelTop.Bottom + 0, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbHS.Bounds = new System.Drawing.Rectangle(
                    tbPOLTER_BIS.Right + panelTop.Width / 15, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbHS.Bounds = new System.Drawing.Rectangle(lbHS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbGKL.Bounds = new System.Drawing.Rectangle(
                    tbPOLTER_BIS.Right + panelTop.Width / 15, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbGKL.Bounds = new System.Drawing.Rectangle(lbGKL.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbSTKL.Bounds = new System.Drawing.Rectangle(
                    tbPOLTER_BIS.Right + panelTop.Width / 15, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbSTKL.Bounds = new System.Drawing.Rectangle(lbSTKL.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                lbWaldort.Bounds = new System.Drawing.Rectangle(
                                           0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                // The span rule is the same as in the HORIZONTAL branch: lbWaldort and
                // lbLAENGE_VON both take a sixth of the width, so this box ends at
                // tbLAENGE_BIS.Right.
                tbWaldort.Bounds = new System.Drawing.Rectangle(
                        lbWaldort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, tbLAENGE_BIS.Right - tbLAENGE_VON.Left, Globals.theApp.iKopfFeldHoehe);

                // LISTE2 takes a quarter for the label and three quarters for the box, and
                // Width/4*3 divides first, so width 482 gives 120 and 360.
                lbLISTE2.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iMyListCount, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
                tbLISTE2.Bounds = new System.Drawing.Rectangle(
                    lbLISTE2.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iMyListCount, panelTop.Width / 4 * 3, Globals.theApp.iKopfFeldHoehe);
                // The DATUM row uses quarters for the label and both boxes and a twentieth for the
                // To label. Example: width 480 gives 0–120, 120–240, 240–264 and 264–384.
                lbDATUM_VON.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDateCount, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
                tbDATUM_VON.Bounds = new System.Drawing.Rectangle(
                    lbDATUM_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDateCount, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
                lbDATUM_BIS.Bounds = new System.Drawing.Rectangle(
                            tbDATUM_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDateCount, panelTop.Width / 20, Globals.theApp.iKopfFeldHoehe);
                tbDATUM_BIS.Bounds = new System.Drawing.Rectangle(
                    lbDATUM_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDateCount, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            }

            #region Umbuchungsformular
            // The Umbuchung controls are positioned on every call over the same rows as the filter
            // fields; the HORIZONTAL layout packs its rows tighter.
            if (Globals.theApp.orientation == ClassApp.Orientation.HORIZONTAL)
            {
                // lineSpaceCorrector is 5.5 scaled by fFactorY, rounded by adding 0.5 before the
                // cast: fFactorY 1 gives 6 and fFactorY 2 gives 11. The header and lbAendernAuf
                // are shortened by it, and the rows below are pulled up so no gaps remain.
                int lineSpaceCorrector = (int)(5.5 * Globals.theApp.fFactorY + 0.5);
                // Überschrift
                lbUmbuchBereich.Bounds = new Rectangle(0, panelTop.Bottom + 0, (int)(panelTop.Width / 2f), Globals.theApp.iKopfFeldHoehe - lineSpaceCorrector);
                // Rows 1 and 2 are pulled up by one lineSpaceCorrector so they follow the
                // shortened header directly. Example with panelTop.Bottom 40, row height 30 and
                // corrector 6: header 40–64, row 1 64–94, row 2 94–124.
                lbUmbuchHnrVon.Bounds = new Rectangle(0, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchHnrVon.Bounds = new Rectangle(lbUmbuchHnrVon.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe) - lineSpaceCorrector, (int)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchHnrBis.Bounds = new Rectangle(tbUmbuchHnrVon.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchHnrBis.Bounds = new Rectangle(lbUmbuchHnrBis.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe) - lineSpaceCorrector, (int)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                //
                lbUmbuchLosVon.Bounds = new Rectangle(0, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 2) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchLosVon.Bounds = new Rectangle(lbUmbuchLosVon.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 2) - lineSpaceCorrector, (int)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchPolterVon.Bounds = new Rectangle(tbUmbuchLosVon.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 2) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // This box is aligned to tbUmbuchHnrBis.Left instead of following
                // lbUmbuchPolterVon, so it stays in the column of the row above; tbUmbuchHnrBis
                // must be positioned before this line.
                tbUmbuchPolterVon.Bounds = new Rectangle(tbUmbuchHnrBis.Left, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 2) - lineSpaceCorrector, (int)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                //
                lbUmbuchKalVon.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // The right-hand group starts at half the width, and its label, box, label and box
                // take 0.1, 0.06, 0.1 and 0.06, so it ends at 0.82 of the width, like the Frei1
                // pair with 0.1 and 0.22.
                tbUmbuchKalVon.Bounds = new Rectangle(lbUmbuchKalVon.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe) - lineSpaceCorrector, (int)(panelTop.Width * 0.06), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchNutzVon.Bounds = new Rectangle(tbUmbuchKalVon.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchNutzVon.Bounds = new Rectangle(lbUmbuchNutzVon.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe) - lineSpaceCorrector, (int)(panelTop.Width * 0.06), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchFrei1Von.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 2) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchFrei1Von.Bounds = new Rectangle(lbUmbuchFrei1Von.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 2) - lineSpaceCorrector, (int)(panelTop.Width * 0.22), Globals.theApp.iKopfFeldHoehe);
                // lbAendernAuf is shortened like the header; with the numbers above it covers
                // 124–148.
                lbAendernAuf.Bounds = new Rectangle(0, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 3) - lineSpaceCorrector, (int)(panelTop.Width / 2f), Globals.theApp.iKopfFeldHoehe - lineSpaceCorrector);
                // Doubling covers the two shortened rows above, so row 4 starts right below
                // lbAendernAuf at 40 + 120 - 12 = 148, and row 5 at 178.
                lineSpaceCorrector *= 2;
                lbUmbuchLosBis.Bounds = new Rectangle(0, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 4) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchLosBis.Bounds = new Rectangle(lbUmbuchLosBis.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 4) - lineSpaceCorrector, (int)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchPolterBis.Bounds = new Rectangle(tbUmbuchLosBis.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 4) - lineSpaceCorrector, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // Like tbUmbuchPolterVon, this box is pinned to tbUmbuchHnrBis.Left, so the To box
                // sits in the same column as the From box.
                tbUmbuchPolterBis.Bounds = new Rectangle(tbUmbuchHnrBis.Left, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 4) - lineSpaceCorrector, (int)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                //
                lbUmbuchKalBis.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 4) - lineSpaceCorrector,
                                (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchKalBis.Bounds = new Rectangle(lbUmbuchKalBis.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 4) - lineSpaceCorrector,
                                (int)(panelTop.Width * 0.06), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchNutzBis.Bounds = new Rectangle(tbUmbuchKalBis.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 4) - lineSpaceCorrector,
                                (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchNutzBis.Bounds = new Rectangle(lbUmbuchNutzBis.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 4) - lineSpaceCorrector,
                                (int)(panelTop.Width * 0.06), Globals.theApp.iKopfFeldHoehe);
                //
                lbUmbuchFrei1Bis.Bounds = new Rectangle((int)(panelTop.Width * 0.5), panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 5) - lineSpaceCorrector,
                                (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // Frei1Bis sits alone on row 5 in the right half, one row below the other To
                // fields.
                tbUmbuchFrei1Bis.Bounds = new Rectangle(lbUmbuchFrei1Bis.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 5) - lineSpaceCorrector,
                                (int)(panelTop.Width * 0.22), Globals.theApp.iKopfFeldHoehe);
                // For Hilf 4 or 6, the Waldort pair placed earlier by the filter layout is moved
                // to row 5 of this form; that works only because this block runs later. The box
                // stretches to the right edge of tbUmbuchPolterBis.
                if (Hilf == 4 || Hilf == 6)
                {
                    lbWaldort.Bounds = new Rectangle(0, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 5) - lineSpaceCorrector,
                                                    (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                    tbWaldort.Bounds = new Rectangle(lbWaldort.Right, panelTop.Bottom + (Globals.theApp.iKopfFeldHoehe * 5) - lineSpaceCorrector,
                                                tbUmbuchPolterBis.Right - lbWaldort.Right, Globals.theApp.iKopfFeldHoehe);
                }
            }
            else
            {
                //Überschift
                lbUmbuchBereich.Bounds = new Rectangle(0, panelTop.Bottom + 0, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
                // These rows use the full row height with no corrector and start one row below the
                // full-width header. The left group takes 0.1, 0.19, 0.1 and 0.19 of the width and
                // ends at 0.58.
                lbUmbuchHnrVon.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchHnrVon.Bounds = new Rectangle(lbUmbuchHnrVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (int)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchHnrBis.Bounds = new Rectangle(tbUmbuchHnrVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchHnrBis.Bounds = new Rectangle(lbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (int)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                //
                lbUmbuchLosVon.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchLosVon.Bounds = new Rectangle(lbUmbuchLosVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (int)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchPolterVon.Bounds = new Rectangle(tbUmbuchLosVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // Unlike the HORIZONTAL layout, this box follows its label, and with the same
                // widths it lands in the column of tbUmbuchHnrBis.
                tbUmbuchPolterVon.Bounds = new Rectangle(lbUmbuchPolterVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (int)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                //
                lbUmbuchKalVon.Bounds = new Rectangle(tbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // The right group starts at tbUmbuchHnrBis.Right, that is 0.58 of the width, and
                // with 0.1, 0.11, 0.1 and 0.11 it reaches the right edge apart from rounding.
                tbUmbuchKalVon.Bounds = new Rectangle(lbUmbuchKalVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (int)(panelTop.Width * 0.11), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchNutzVon.Bounds = new Rectangle(tbUmbuchKalVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchNutzVon.Bounds = new Rectangle(lbUmbuchNutzVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (int)(panelTop.Width * 0.11), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchFrei1Von.Bounds = new Rectangle(tbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // The Frei1 From box fills the rest of its row: 0.58 + 0.1 + 0.32 = 1.0 of the
                // width.
                tbUmbuchFrei1Von.Bounds = new Rectangle(lbUmbuchFrei1Von.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (int)(panelTop.Width * 0.32), Globals.theApp.iKopfFeldHoehe);
                lbAendernAuf.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
                lbUmbuchLosBis.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchLosBis.Bounds = new Rectangle(lbUmbuchLosBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (int)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchPolterBis.Bounds = new Rectangle(tbUmbuchLosBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchPolterBis.Bounds = new Rectangle(lbUmbuchPolterBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (int)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                //
                lbUmbuchKalBis.Bounds = new Rectangle(tbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchKalBis.Bounds = new Rectangle(lbUmbuchKalBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (int)(panelTop.Width * 0.11), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchNutzBis.Bounds = new Rectangle(tbUmbuchKalBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchNutzBis.Bounds = new Rectangle(lbUmbuchNutzBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (int)(panelTop.Width * 0.11), Globals.theApp.iKopfFeldHoehe);
                //
                lbUmbuchFrei1Bis.Bounds = new Rectangle(tbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchFrei1Bis.Bounds = new Rectangle(lbUmbuchFrei1Bis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, (int)(panelTop.Width * 0.33), Globals.theApp.iKopfFeldHoehe);
                // This is the same Waldort override as in the HORIZONTAL branch, on row 5 without
                // any corrector.
                if (Hilf == 4 || Hilf == 6)
                {
                    lbWaldort.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, (int)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                    tbWaldort.Bounds = new Rectangle(lbWaldort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, tbUmbuchPolterBis.Right - lbWaldort.Right, Globals.theApp.iKopfFeldHoehe);
                }
            }
            #endregion Umbuchungsformular
            #region ZuAbGross
            // tbZeile1 to tbZeile5 fill rows 1 to 5 across the full width, the same rows the ZuAb
            // controls below use.
            tbZeile1.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 1, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbZeile2.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbZeile3.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbZeile4.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbZeile5.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, panelTop.Width, Globals.theApp.iKopfFeldHoehe);

            lbZuAbAktiv.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
            // The checkbox control is the row height plus 5 pixels wide, while CheckBoxSize is set
            // to a square of the row height.
            chbZuAbAktiv.Bounds = new System.Drawing.Rectangle(
                lbZuAbAktiv.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, Globals.theApp.iKopfFeldHoehe + 5, Globals.theApp.iKopfFeldHoehe);
            chbZuAbAktiv.CheckBoxSize = new System.Drawing.Size(Globals.theApp.iKopfFeldHoehe, Globals.theApp.iKopfFeldHoehe);
            lbZuAbNummer.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
            tbZuAbNummer.Bounds = new System.Drawing.Rectangle(
                lbZuAbNummer.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
            lbZuAbName.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
            // tbZuAbName starts at lbZuAbAktiv.Right, which equals lbZuAbName.Right since both
            // labels are a fifth wide, and stretches to the right edge of panelTop.
            tbZuAbName.Bounds = new System.Drawing.Rectangle(
                            lbZuAbAktiv.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width - lbZuAbAktiv.Right, Globals.theApp.iKopfFeldHoehe);
            lbZuAbWert.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
            // The sign box is the row height plus 5 pixels wide, and the value and calculation
            // boxes follow it. Example with width 800 and row height 30 in HORIZONTAL: lbZuAbWert
            // spans 0–160, tbZuAbVorzeichen 160–195, tbZuAbWert 195–275 and tbZuAbBerechnung
            // 275–375.
            tbZuAbVorzeichen.Bounds = new System.Drawing.Rectangle(
                            lbZuAbWert.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, Globals.theApp.iKopfFeldHoehe + 5, Globals.theApp.iKopfFeldHoehe);
            // Only the value and calculation widths depend on orientation; outside HORIZONTAL they
            // grow to a fifth and a quarter, so width 480 gives tbZuAbWert 131–227 and
            // tbZuAbBerechnung 227–347.
            if (Globals.theApp.orientation == ClassApp.Orientation.HORIZONTAL)
            {
                tbZuAbWert.Bounds = new System.Drawing.Rectangle(
                                tbZuAbVorzeichen.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbZuAbBerechnung.Bounds = new System.Drawing.Rectangle(
                    tbZuAbWert.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
            }
            else
            {
                tbZuAbWert.Bounds = new System.Drawing.Rectangle(
                                tbZuAbVorzeichen.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                tbZuAbBerechnung.Bounds = new System.Drawing.Rectangle(
                    tbZuAbWert.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            }
            // These three boxes get a LightGray background on every call; no other control in this
            // method has its colour set.
            tbZuAbNummer.BackColor = Color.LightGray;
            tbZuAbVorzeichen.BackColor = Color.LightGray;
            tbZuAbBerechnung.BackColor = Color.LightGray;
            #endregion ZuAbGross
            #region Ausdruck
            // The printer settings use rows 0 to 6 with a quarter-width label. Each box is
            // panelTop.Width minus the label's Right wide, so every box ends exactly at the panel
            // width without a rounding gap.
            lbAusdruckDrucker.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + 0, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckDrucker.Bounds = new System.Drawing.Rectangle(
                lbAusdruckDrucker.Right, panelTop.Bottom + 0, panelTop.Width - lbAusdruckDrucker.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckPfad.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckPfad.Bounds = new System.Drawing.Rectangle(
                lbAusdruckPfad.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width - lbAusdruckPfad.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckPort.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckPort.Bounds = new System.Drawing.Rectangle(
                lbAusdruckPort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width - lbAusdruckPort.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckBaud.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckBaud.Bounds = new System.Drawing.Rectangle(
                lbAusdruckBaud.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width - lbAusdruckBaud.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckAnzeige.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckAnzeige.Bounds = new System.Drawing.Rectangle(
                lbAusdruckAnzeige.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width - lbAusdruckAnzeige.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckVariante.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckVariante.Bounds = new System.Drawing.Rectangle(
                lbAusdruckVariante.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, panelTop.Width - lbAusdruckVariante.Right, Globals.theApp.iKopfFeldHoehe);
            // Only the Polterdaten label depends on orientation: outside HORIZONTAL it takes half
            // the width, so its box shrinks from three quarters to the remaining half.
            if (Globals.theApp.orientation == ClassApp.Orientation.HORIZONTAL)
                lbAusdruckPolterdaten.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 6, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            else
                lbAusdruckPolterdaten.Bounds = new System.Drawing.Rectangle(
                    0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 6, panelTop.Width / 2, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckPolterdaten.Bounds = new System.Drawing.Rectangle(
                lbAusdruckPolterdaten.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 6, panelTop.Width - lbAusdruckPolterdaten.Right, Globals.theApp.iKopfFeldHoehe);
            #endregion Ausdruck
            #region Ausfuhr_Dropbox
            // The username, password and service rows 0 to 2 follow the same pattern of a
            // quarter-width label and a box to the right edge, on the rows also used by the
            // license, filter and printer controls.
            lbUsername.Bounds = new System.Drawing.Rectangle(
                            0, panelTop.Bottom + 0, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbUsername.Bounds = new System.Drawing.Rectangle(
                lbUsername.Right, panelTop.Bottom + 0, panelTop.Width - lbUsername.Right, Globals.theApp.iKopfFeldHoehe);
            lbPassword.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbPassword.Bounds = new System.Drawing.Rectangle(
                lbPassword.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width - lbPassword.Right, Globals.theApp.iKopfFeldHoehe);
            lbService.Bounds = new System.Drawing.Rectangle(
                0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbService.Bounds = new System.Drawing.Rectangle(
                lbService.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width - lbService.Right, Globals.theApp.iKopfFeldHoehe);
            #endregion Ausfuhr_Dropbox
        }
    }
}
