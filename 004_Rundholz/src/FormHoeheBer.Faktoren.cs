using System;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
    public partial class FormHoeheBer : FormDb
    {
        /// <summary>
        /// After Calc, shows the message of the length check (iCalcType 1..13) and turns to the page
        /// of the checked field. bCalcMessage stays set, so btEnter does not save.
        /// </summary>
        private void timerCalc_Tick(object sender, EventArgs e)
        {
            timerCalc.Enabled = false;
            string strText = null;
            string strFeld = "Polterlänge_v";
            switch (iCalcType)
            {
                case 1:
                    strText = "Wegen Änderung der Sektionslänge wurden die Polterlängen neu berechnet, bitte kontrollieren!";
                    break;
                case 2: case 6: case 10: case 12:
                    strText = "Länge A-Teil muss exakt ein Vielfaches der Sektionslänge sein, der Rest muss im B-Teil erfasst werden!";
                    break;
                case 3: case 7: case 11: case 13:
                    strText = "Wert passt nicht zur Anzahl der erfassten Höhen!";
                    break;
                case 4:
                    strText = "Höhe B-vorne existiert, aber Polterlänge vorne zu kurz!";
                    break;
                case 5:
                    strText = "Höhe B-vorne existiert, daher muss Länge B-vorne erfasst werden!";
                    break;
                case 8:
                    strText = "Höhe B-hinten existiert, aber Polterlänge hinten zu kurz!";
                    break;
                case 9:
                    strText = "Höhe B-hinten existiert, daher muss Länge B-hinten erfasst werden!";
                    break;
            }
            if (iCalcType >= 6 && iCalcType <= 9) strFeld = "Polterlänge_h";
            if (iCalcType == 10 || iCalcType == 11) strFeld = "Polterlänge_Av";
            if (iCalcType == 12 || iCalcType == 13) strFeld = "Polterlänge_Ah";
            if (strText != null)
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", strText));
            // After a changed section length, update the A/B sums that Calc skipped
            if (iCalcType == 1)
            {
                Calc("LANG_Bv");
                Calc("LANG_Bh");
            }
            iCalcType = 0;
            FindSeite(strFeld);
            TextBoxDb tb = null;
            MyLabel lb = null;
            GetField(ref lb, ref tb, strFeld);
            if (tb != null && tb.Enabled) tb.Focus();
        }

        /// <summary>
        /// Raises the Los number by one (as btPolterPlus does for the Polter).
        /// </summary>
        private void btLosPlus_Click(object sender, EventArgs e)
        {
            tbLOS.SetValue(Globals.theApp.m_lPlusPol(Field("LOS").lVal));
            Calc("LOS");
            tbLOS.AfterInput();
        }

        /// <summary>
        /// Next Polter number; the coordinates belong to the old Polter and are cleared.
        /// </summary>
        private void btPolterPlus_Click(object sender, EventArgs e)
        {
            Field("LATITUDE").strVal = null;
            Field("LONGITUDE").strVal = null;
            tbPOLTER.SetValue(Globals.theApp.m_lPlusPol(Field("POLTER").lVal));
            Calc("POLTER");
            tbPOLTER.AfterInput();
        }

        private void btPolterMinus_Click(object sender, EventArgs e)
        {
            Field("LATITUDE").strVal = null;
            Field("LONGITUDE").strVal = null;
            tbPOLTER.SetValue(Globals.theApp.m_lMinusPol(Field("POLTER").lVal));
            Calc("POLTER");
            tbPOLTER.AfterInput();
        }

        /// <summary>
        /// Conversion factor UFakt from the configuration: first the Holzsorte (group "Schicht") by
        /// HS, else the Holzart by HA; each time the first factor with matching debarking and AHL.
        /// Without a match UFakt stays unchanged.
        /// </summary>
        private void FindUmrFaktor()
        {
            XmlNode node_holzdaten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
            long? lWert = SucheUmrFakt(node_holzdaten.SelectSingleNode("Holzsorten"), "Holzsorte", Field("HS").GetNoSpacesValue(), true);
            if (lWert == null)
                lWert = SucheUmrFakt(node_holzdaten.SelectSingleNode("Holzarten"), "Holzart", Field("HA").GetNoSpacesValue(), false);
            if (lWert != null)
                tbUFakt.SetValue(lWert);
        }

        private long? SucheUmrFakt(XmlNode node_liste, string strEintrag, string strName, bool bSchicht)
        {
            if (node_liste == null) return null;
            XmlNodeList nodes = node_liste.SelectNodes(strEintrag);
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].SelectSingleNode("Name").InnerText != strName) continue;
                if (bSchicht && !nodes[i].SelectSingleNode("Gruppe").InnerText.Contains("Schicht")) continue;
                if (nodes[i].SelectSingleNode("UmrFaktoren") == null) continue;
                XmlNodeList faktoren = nodes[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
                for (int j = 0; j < faktoren.Count; j++)
                {
                    if ((faktoren[j].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == faktoren[j].SelectSingleNode("Entr").InnerText) &&
                        ImBereich(faktoren[j], Field("AHL").lVal))
                        return Globals.theApp.ConvertToLong(faktoren[j].SelectSingleNode("Wert").InnerText.Replace(",", "").Replace(".", ""));
                }
            }
            return null;
        }

        /// <summary>
        /// AHL within AHLvon..AHLbis (both inclusive, separators removed as in the AHL field).
        /// </summary>
        private bool ImBereich(XmlNode node, long? lAHL)
        {
            long l = Globals.theApp.ConvertToLong(lAHL);
            return l >= Globals.theApp.ConvertToLong(node.SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", "")) &&
                   l <= Globals.theApp.ConvertToLong(node.SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", ""));
        }

        /// <summary>
        /// Reduction factor RFakt (in hundredths): per species from its reduction factor table
        /// (Holzart/RedFaktTabelle, Daten/Holzdaten/Reduktionsfaktoren/Tabelle) by AHL, else the
        /// general reduction factor; for mixed Polter weighted by the species shares.
        /// Without a table for any of the species RFakt stays as it is (as UFakt in FindUmrFaktor);
        /// a changed factor is run through Calc("RFakt"), so RM and FM follow it.
        /// </summary>
        private void FindRedFaktor()
        {
            double dSumme = 0;
            long lProz = 0;
            bool bTabelle = false;
            string[] strHA = { "HA", "HA2", "HA3" };
            for (int i = 0; i < strHA.Length; i++)
            {
                long l = Globals.theApp.ConvertToLong(Field(strHA[i] + "_Proz").lVal);
                if (Field(strHA[i]).IsEmpty || l <= 0) continue;
                long? lWert = RedFakt(Field(strHA[i]).GetNoSpacesValue());
                bTabelle |= lWert != null;
                dSumme += (lWert ?? Globals.theApp.iReduktionsfaktor) * l;
                lProz += l;
            }
            long? lFakt = RedFakt(Field("HA").GetNoSpacesValue());
            if (lProz > 0)
                lFakt = bTabelle ? (long)(dSumme / lProz + 0.5) : (long?)null;
            if (lFakt == null || lFakt == Field("RFakt").lVal) return;
            tbRFakt.SetValue(lFakt);
            Calc("RFakt");
        }

        private long? RedFakt(string strHA)
        {
            XmlNode node_holzdaten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
            XmlNode node_arten = node_holzdaten.SelectSingleNode("Holzarten");
            XmlNode node_tabellen = node_holzdaten.SelectSingleNode("Reduktionsfaktoren");
            if (node_arten != null && node_tabellen != null)
            {
                XmlNodeList arten = node_arten.SelectNodes("Holzart");
                for (int i = 0; i < arten.Count; i++)
                {
                    if (arten[i].SelectSingleNode("Name").InnerText != strHA || arten[i].SelectSingleNode("RedFaktTabelle") == null) continue;
                    int iTab = Globals.theApp.ConvertToInt(arten[i].SelectSingleNode("RedFaktTabelle").InnerText) - 1;
                    if (iTab < 0 || iTab >= node_tabellen.SelectNodes("Tabelle").Count) break;
                    XmlNodeList faktoren = node_tabellen.SelectNodes("Tabelle")[iTab].SelectNodes("Reduktionsfaktor");
                    for (int j = 0; j < faktoren.Count; j++)
                        if (ImBereich(faktoren[j], Field("AHL").lVal))
                            return (long)Math.Round(Globals.theApp.ConvertToDouble(faktoren[j].SelectSingleNode("RedFakt").InnerText) * 100);
                    // The species has a table, but no row fits the AHL: the general factor.
                    return Globals.theApp.iReduktionsfaktor;
                }
            }
            return null;
        }
    }
}
