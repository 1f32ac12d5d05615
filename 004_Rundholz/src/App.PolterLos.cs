/*
 * Keeps the pole (Polter), lot (Los), number-sequence (NF) and preset (Vorbel) datasets in step
 * with the on-screen selection keyboards, and supplies new or stepped numbers for them. Each Fill
 * method walks one dataset from its first record, builds a display-text array and a parallel value
 * array in Globals, and hands the same two array references to every keyboard that lists those
 * entries. The delete methods remove one matching record and then call FillPolter, so the
 * keyboards never keep a deleted pole. WOString and VorbelString both read the record the dataset
 * cursor is on and move that cursor, so callers must position it first. The Auswahl helpers
 * rewrite the placeholder entries in the shared tcAUSWAHL / tcAUSWAHL_Lang pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Rundholz
{
    /// <summary>
    /// main class containing all datasets and general functions for fast access
    /// </summary>
    public partial class App : Sense.ClassDbAppBase
    {
        /// <summary>
        /// changing color of button when pressed 
        /// </summary>
        /// <param name="button">button to be changed</param>
        /// <param name="pressed">true: pressed, false: not pressed</param>
        public void ChangeState(Sense.MyButton button, bool pressed)
        {
            // A pressed button gets black text on the form background and an unpressed one white
            // text on the tab background, so the pressed button stands out from the rest of the
            // tab strip.
            if (pressed)
            {
                button.ForeColor = Color.Black;
                button.BackColor = BackColorForm;
            }
            else
            {
                button.ForeColor = Color.White;
                button.BackColor = BackColorTab;
            }
        }


        /// <summary>
        /// to get next pole number, used at BtnPolterNeu
        /// </summary>
        /// <returns></returns>
        public long m_lNextPol()
        {
            // Result stays 0 only until the branches below set it; neither branch returns 0
            // because the local search always starts at 1 or higher.
            long lReturn = 0;

            // With the system-wide numbering switched on, the next number comes entirely from
            // GetSystemPolterNr and the local dataset is not scanned.
            if (Globals.bPolterSystem)
            {
                lReturn = Globals.theApp.GetSystemPolterNr();
            }
            else
            {
                // First pass: find the record flagged LAST == 1 and take its POLTER number as the
                // starting point. If several records carry the flag, the last one in dataset order
                // wins; if none does, the start stays 0.
                dsPolterdaten.MoveFirst();
                while (!dsPolterdaten.Eof)
                {
                    if (Globals.theApp.ConvertToInt(dsPolterdaten.Load("LAST").lVal) == 1) lReturn = dsPolterdaten.Load("POLTER").lVal.Value;
                    dsPolterdaten.MoveNext();
                }
                // The candidate is one above the last-used number, so with no LAST record the
                // search begins at 1.
                lReturn++;
                // Seven-digit numbering wraps: a last-used 9999999 gives 10000000 here, which is
                // turned back into 1.
                if (lReturn == 10000000) lReturn = 1;
                // Second pass: try each candidate upward and rescan the whole dataset for it. The
                // inner scan stops early on a match, leaving the cursor on that record, or runs to
                // Eof when the number is free. Example: last used 41, existing 42 and 43 gives 42
                // taken, 43 taken, 44 free, so 44 is returned. If every candidate up to 9999999 is
                // taken, the loop ends with 9999999.
                for (long l = lReturn; l <= 9999999; l++)
                {
                    lReturn = l;
                    dsPolterdaten.MoveFirst();
                    while (!dsPolterdaten.Eof)
                    {
                        long lPol = 0;
                        lPol = Globals.theApp.ConvertToLong(dsPolterdaten.Load("POLTER").lVal);
                        if (lPol == lReturn)
                        {
                            break;
                        }
                        dsPolterdaten.MoveNext();
                    }
                    // Reaching Eof means no record carries this candidate, so it is the first free
                    // number.
                    if (dsPolterdaten.Eof)
                    {
                        break;
                    }
                }
            }
            // On the local path the dataset cursor is left at Eof or on the last matched record,
            // not where the caller had it.
            return lReturn;
        }


        /// <summary>
        /// to get next number for lot, used for BtnLosNeu 
        /// </summary>
        /// <returns></returns>
        public long m_lNextLos()
        {
            // The result is the highest lot number plus one, not the first gap. Lots therefore
            // grow monotonically, unlike poles, which fill holes.
            long lReturn = 0;

            dsLosdaten.MoveFirst();
            while (!dsLosdaten.Eof)   // dirty table scan...
            {
                // Keeps a running maximum of LOS over all records. An empty dataset leaves it at
                // 0, so the first lot becomes 1.
                if (lReturn < Globals.theApp.ConvertToLong(dsLosdaten.Load("LOS").lVal)) lReturn = Globals.theApp.ConvertToLong(dsLosdaten.Load("LOS").lVal);
                dsLosdaten.MoveNext();
            }
            // When the highest lot is 9999999 the numbering restarts, giving 0 + 1 = 1 on return.
            // The method does not check whether lot 1 already exists.
            if (lReturn == 9999999) lReturn = 0;
            return lReturn + 1;
        }


        /// <summary>
        /// function used for page up+ at pole number (to avoid nullreference)
        /// </summary>
        /// <param name="lField">field contains pole number</param>
        /// <returns></returns>
        public long? m_lPlusPol(long? lField)
        {
            // A null field counts as 0, so the first step up gives pole number 1.
            if (lField == null) lField = 0;
            lField = lField + 1;
            // The upper bound is reached when the incremented value is 10000000, so 9999999 is the
            // largest value this returns. Example: 9999999 becomes 10000000, is reset to 9999999,
            // and PlayHard is called.
            if (lField == 10000000) // limit for pole numbers is set to 10000000 (artificial)
            {
                lField = lField - 1; // instead of increment
                PlayHard();
            }

            return lField;
        }


        /// <summary>
        /// function used for page- at pole number (to avoid nullreference)
        /// </summary>
        /// <param name="lField">field contains pole number</param>
        /// <returns></returns>
        public long? m_lMinusPol(long? lField)
        {
            // A null field is treated as 1. Stepping down then gives 0, which the check below
            // turns back into 1 with PlayHard, so a null field yields 1.
            if (lField == null) lField = 1;
            lField = lField - 1;
            // Pole numbers never go below 1: from 1 the value drops to 0, is restored to 1, and
            // PlayHard signals the refused step.
            if (lField == 0)
            {
                lField = lField + 1; // instead of decrement
                PlayHard();
            }
            return lField;
        }


        /// <summary>
        /// generate xml string containing valid forest location numbers(defined in config, WOString used for loading and showing
        /// </summary>
        /// <returns></returns>
        public string WOString()
        {
            // All ten WO1..WO10 columns of the current forest-location record being empty selects
            // the simple form, which shows only the WO_NAME value.
            if (
                dsWaldortdaten.Load("WO1").IsEmpty &&
                dsWaldortdaten.Load("WO2").IsEmpty &&
                dsWaldortdaten.Load("WO3").IsEmpty &&
                dsWaldortdaten.Load("WO4").IsEmpty &&
                dsWaldortdaten.Load("WO5").IsEmpty &&
                dsWaldortdaten.Load("WO6").IsEmpty &&
                dsWaldortdaten.Load("WO7").IsEmpty &&
                dsWaldortdaten.Load("WO8").IsEmpty &&
                dsWaldortdaten.Load("WO9").IsEmpty &&
                dsWaldortdaten.Load("WO10").IsEmpty
                )
            {
                // The result is stored with the "WO : " prefix in tcWALDORT_SELECT[0]. The return
                // statement and VorbelString both strip exactly those five characters.
                Globals.tcWALDORT_SELECT[0] = "WO : " + dsWaldortdaten.Load("WO_NAME").GetNoSpacesValue();
            }
            else
            {
                // Composite form: the configured field values are joined with "-" after the same
                // five-character prefix.
                Globals.tcWALDORT_SELECT[0] = "WO : ";
                XmlNode node;
                XmlNodeList lst;
                // Walks every "Seite" page node under node_kopfdaten_waldorte and every "Feld"
                // inside it in document order. Each Feld's "Feldname" text names the dataset
                // column whose value goes into the key.
                for (int pn = 0; pn < Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite").Count; pn++)
                {
                    node = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite")[pn];
                    lst = node.SelectNodes("Feld");
                    for (int i = 0; i < lst.Count; i++)
                    {
                        // Example: configured fields holding "12" and "3" build "WO : 12-3-".
                        Globals.tcWALDORT_SELECT[0] += Globals.theApp.dsWaldortdaten.Load(lst[i].SelectSingleNode("Feldname").InnerText).GetNoSpacesValue() + "-";
                    }
                }
                // Drops the one trailing "-" left by the loop, so "WO : 12-3-" becomes "WO :
                // 12-3".
                Globals.tcWALDORT_SELECT[0] = Globals.tcWALDORT_SELECT[0].Remove(Globals.tcWALDORT_SELECT[0].Length - 1, 1);
            }
            // Returns the text without its "WO : " prefix, e.g. "12-3". tcWALDORT_SELECT[0] keeps
            // the prefixed form.
            return Globals.tcWALDORT_SELECT[0].Remove(0, 5);
        }


        /// <summary>
        /// delete pole with given number
        /// </summary>
        /// <param name="lPolter">pole number to delete</param>
        public void DeletePolter(long? lPolter)
        {
            // Linear scan from the first record that deletes only the first record whose POLTER
            // equals the given number. If nothing matches, the dataset and the keyboards are left
            // unchanged.
            Globals.theApp.dsPolterdaten.MoveFirst();
            while (!Globals.theApp.dsPolterdaten.Eof)
            {
                if (Globals.theApp.ConvertToLong(lPolter) == Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal))
                {
                    Globals.theApp.dsPolterdaten.DeleteDs();
                    // Rebuilds the pole arrays and all pole keyboards so no keyboard keeps
                    // offering the deleted number. The method returns right away because the
                    // cursor position after DeleteDs is not used for further scanning.
                    Globals.theApp.FillPolter();
                    return;
                }
                Globals.theApp.dsPolterdaten.MoveNext();
            }
        }


        /// <summary>
        /// delete pole with given number and lot number
        /// </summary>
        /// <param name="lPolter">pole number to delete</param>
        /// <param name="lLos">lot number to delete</param>
        public void DeletePolterLos(long? lPolter, long? lLos)
        {
            // Like DeletePolter, but a record matches only when both its LOS and its POLTER equal
            // the arguments, so the same pole number under another lot is kept.
            Globals.theApp.dsPolterdaten.MoveFirst();
            while (!Globals.theApp.dsPolterdaten.Eof)
            {
                // Both sides go through ConvertToLong, so the nullable arguments and the stored
                // field values are compared as plain longs.
                if (Globals.theApp.ConvertToLong(lLos) == Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("LOS").lVal)
                    && Globals.theApp.ConvertToLong(lPolter) == Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal))
                {
                    Globals.theApp.dsPolterdaten.DeleteDs();
                    Globals.theApp.FillPolter();
                    return;
                }
                Globals.theApp.dsPolterdaten.MoveNext();
            }
        }


        /// <summary>
        /// fill dataset polterdaten and xml nodes with numbers and notes
        /// </summary>
        public void FillPolter()
        {
            // The arrays are sized from RecordCount and filled by stepping the cursor once per
            // slot. The two arrays stay parallel: index i in tcPOLTER describes the pole whose
            // number is iPOLTER[i].
            int len = Globals.theApp.dsPolterdaten.RecordCount;
            Globals.tcPOLTER = new string[len];
            Globals.iPOLTER = new long[len];
            Globals.theApp.dsPolterdaten.MoveFirst();
            for (int i = 0; i < len; i++)
            {
                // Display text is the pole number without spaces, one blank, then the first 24
                // characters of the formatted POLTER1 value, which keeps list entries the same
                // width.
                Globals.tcPOLTER[i] = Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue() + " " + Globals.theApp.dsPolterdaten.Load("POLTER1").GetFormatedValue().Substring(0, 24);
                Globals.iPOLTER[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal);

                Globals.theApp.dsPolterdaten.MoveNext();
            }
            Globals.theApp.keyboards.keyb_rundpolter.act_page = 1;
            // Page count is a ceiling division: 25 entries with page_length 10 gives (24 / 10) + 1
            // = 3. For an empty dataset, (-1) / 10 truncates to 0 in C#, so tot_pages is 1. Each
            // keyboard uses its own page_length but shares the same array references, and every
            // keyboard is reset to its first page.
            Globals.theApp.keyboards.keyb_rundpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_rundpolter.page_length + 1;
            Globals.theApp.keyboards.keyb_rundpolter.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_rundpolter.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_schichtpolter.act_page = 1;
            Globals.theApp.keyboards.keyb_schichtpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_schichtpolter.page_length + 1;
            Globals.theApp.keyboards.keyb_schichtpolter.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_schichtpolter.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_mantelpolter.act_page = 1;
            Globals.theApp.keyboards.keyb_mantelpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_mantelpolter.page_length + 1;
            Globals.theApp.keyboards.keyb_mantelpolter.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_mantelpolter.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_hoeheberpolter.act_page = 1;
            Globals.theApp.keyboards.keyb_hoeheberpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_hoeheberpolter.page_length + 1;
            Globals.theApp.keyboards.keyb_hoeheberpolter.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_hoeheberpolter.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_stammzahlpolter.act_page = 1;
            Globals.theApp.keyboards.keyb_stammzahlpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_stammzahlpolter.page_length + 1;
            Globals.theApp.keyboards.keyb_stammzahlpolter.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_stammzahlpolter.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_vorbelpolter.act_page = 1;
            Globals.theApp.keyboards.keyb_vorbelpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_vorbelpolter.page_length + 1;
            Globals.theApp.keyboards.keyb_vorbelpolter.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_vorbelpolter.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_kritpoltervon.act_page = 1;
            Globals.theApp.keyboards.keyb_kritpoltervon.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_kritpoltervon.page_length + 1;
            Globals.theApp.keyboards.keyb_kritpoltervon.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_kritpoltervon.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_kritpolterbis.act_page = 1;
            Globals.theApp.keyboards.keyb_kritpolterbis.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_kritpolterbis.page_length + 1;
            Globals.theApp.keyboards.keyb_kritpolterbis.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_kritpolterbis.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_umbuchpoltervon.act_page = 1;
            Globals.theApp.keyboards.keyb_umbuchpoltervon.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_umbuchpoltervon.page_length + 1;
            Globals.theApp.keyboards.keyb_umbuchpoltervon.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_umbuchpoltervon.value_long_array = Globals.iPOLTER;
            Globals.theApp.keyboards.keyb_umbuchpolterbis.act_page = 1;
            Globals.theApp.keyboards.keyb_umbuchpolterbis.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_umbuchpolterbis.page_length + 1;
            Globals.theApp.keyboards.keyb_umbuchpolterbis.text_array = Globals.tcPOLTER;
            Globals.theApp.keyboards.keyb_umbuchpolterbis.value_long_array = Globals.iPOLTER;
            // Pushes the new pole numbers into the "tbPOLTER" entry of each main keyboard together
            // with the form it belongs to. keyb_schicht shares formHolz with keyb_rund, and
            // keyb_stammzahl shares formHoeheBer with keyb_hoeheber.
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Globals.theApp.keyboards.keyb_rund, Globals.theApp.formHolz);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Globals.theApp.keyboards.keyb_schicht, Globals.theApp.formHolz);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Globals.theApp.keyboards.keyb_mantel, Globals.theApp.formMantel);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Globals.theApp.keyboards.keyb_hoehe, Globals.theApp.formHoehe);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Globals.theApp.keyboards.keyb_hoeheber, Globals.theApp.formHoeheBer);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Globals.theApp.keyboards.keyb_stammzahl, Globals.theApp.formHoeheBer);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Globals.theApp.keyboards.keyb_vorbel, Globals.theApp.formVorbel);
        }


        /// <summary>
        /// fill dataset nummernfolgen and xml nodes with numbers and notes
        /// </summary>
        public void FillNummernfolgen()
        {
            // Same build as FillPolter for number sequences: display text from NF plus 24
            // characters of NF1, values from NF.
            int len = Globals.theApp.dsNFdaten.RecordCount;
            Globals.tcNF = new string[len];
            Globals.iNF = new long[len];
            Globals.theApp.dsNFdaten.MoveFirst();
            for (int i = 0; i < len; i++)
            {
                Globals.tcNF[i] = Globals.theApp.dsNFdaten.Load("NF").GetNoSpacesValue() + " " + Globals.theApp.dsNFdaten.Load("NF1").GetFormatedValue().Substring(0, 24);
                Globals.iNF[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsNFdaten.Load("NF").lVal);
                Globals.theApp.dsNFdaten.MoveNext();
            }
            // Only the round-wood number-sequence keyboard and the main round-wood keyboard are
            // refreshed here.
            Globals.theApp.keyboards.keyb_rundnf.act_page = 1;
            Globals.theApp.keyboards.keyb_rundnf.tot_pages = (Globals.tcNF.Length - 1) / Globals.theApp.keyboards.keyb_rundnf.page_length + 1;
            Globals.theApp.keyboards.keyb_rundnf.text_array = Globals.tcNF;
            Globals.theApp.keyboards.keyb_rundnf.value_long_array = Globals.iNF;
            // Registers the sequence numbers under "tbNF" on keyb_rund, which lives on formHolz.
            Globals.theApp.FillHauptKb("tbNF", Globals.iNF, Globals.theApp.keyboards.keyb_rund, Globals.theApp.formHolz);
        }


        /// <summary>
        /// generate vorbel-string
        /// </summary>
        /// <returns></returns>
        public string VorbelString()
        {
            // Builds the one-line text for the current dsVorbeldaten record. The caller must
            // position that record; FillVorbel does this as it steps through the dataset.
            XmlNode node = null;
            XmlNode el = null;
            node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen");
            // ID_TYPE 1 and 3 both use the "EingabezeilenR" row layout and 2 uses
            // "EingabezeilenS". The last matching test decides which node is used.
            if (Globals.theApp.dsVorbeldaten.Load("ID_TYPE").lVal == 1) el = node.SelectSingleNode("EingabezeilenR");
            if (Globals.theApp.dsVorbeldaten.Load("ID_TYPE").lVal == 2) el = node.SelectSingleNode("EingabezeilenS");
            if (Globals.theApp.dsVorbeldaten.Load("ID_TYPE").lVal == 3) el = node.SelectSingleNode("EingabezeilenR");
            // The text starts with one blank so that the MODELL check at the end can swap that
            // leading character for "*" without shifting the rest.
            string VB_TEXT = " ";
            for (int j = 0; j < el.SelectNodes("Zeile").Count; j++)
            {
                XmlNode z = el.SelectNodes("Zeile")[j];
                XmlNodeList flst = z.SelectNodes("Feld");
                for (int i = 0; i < flst.Count; i++)
                {
                    Sense.TextBoxDb tb = null;
                    Sense.MyLabel l = null;
                    string id = flst[i].SelectSingleNode("Feldname").InnerText;
                    // GetField looks up the preset form's label and text box for the configured
                    // field name. The text box's DbField name then tells which dsVorbeldaten
                    // column to read.
                    Globals.theApp.formVorbel.GetField(ref l, ref tb, id);

                    // The forest location is not stored as text in the preset. It is resolved
                    // through WO_ID to a dsWaldortdaten record and rendered with WOString.
                    if (id == "Waldort")
                    {
                        Globals.theApp.dsWaldortdaten.MoveFirst();
                        while (!Globals.theApp.dsWaldortdaten.Eof)
                        {
                            // Moves the dsWaldortdaten cursor to the record whose Identity equals
                            // the preset's WO_ID, because WOString reads whatever record the
                            // cursor is on. If no record matches, nothing is appended for this
                            // field.
                            if (Globals.theApp.dsWaldortdaten.Identity == Globals.theApp.dsVorbeldaten.Load("WO_ID").lVal)
                            {
                                // WOString's return value is not used. Its side effect on
                                // tcWALDORT_SELECT[0] is read on the next line and stripped of the
                                // five-character "WO : " prefix.
                                Globals.theApp.WOString();
                                VB_TEXT += Globals.tcWALDORT_SELECT[0].Remove(0, 5) + " ";
                                break;
                            }
                            Globals.theApp.dsWaldortdaten.MoveNext();
                        }
                    }
                    else VB_TEXT += Globals.theApp.dsVorbeldaten.Load(tb.DbField.Name).GetFormatedValue() + " ";
                }
            }
            // Marks model presets: with MODELL == 1 the leading blank becomes "*". Example: " 12-3
            // Fi " becomes "*12-3 Fi ".
            if (Globals.theApp.ConvertToInt(Globals.theApp.dsVorbeldaten.Load("MODELL").lVal) == 1) VB_TEXT = VB_TEXT.Remove(0, 1).Insert(0, "*");
            return VB_TEXT;
        }


        /// <summary>
        /// fill dataset vorbeldaten and xml nodes with numbers and notes(selected form to know where the info gets transported)
        /// </summary>
        /// <param name="iForm">1=Holz-Form, 2=Mantel-Form, 3=Hoehe Ber-Form</param>
        public void FillVorbel(int iForm)
        {
            // The arrays get one slot more than there are records, to hold a trailing empty entry.
            int len = Globals.theApp.dsVorbeldaten.RecordCount;
            Globals.tcVORBEL = new string[len + 1];
            Globals.iVORBEL = new long[len + 1];
            Globals.theApp.dsVorbeldaten.MoveFirst();
            for (int i = 0; i < len; i++)
            {
                // Values are 1-based positions in dataset order, not record identities. Selecting
                // value k therefore means "the k-th preset as read here".
                Globals.tcVORBEL[i] = VorbelString();
                Globals.iVORBEL[i] = i + 1;
                Globals.theApp.dsVorbeldaten.MoveNext();
            }
            // The extra last entry shows an empty text with value 0, which gives the keyboards a
            // selectable blank choice. len is raised afterwards so the page count includes it.
            Globals.tcVORBEL[len] = "";
            Globals.iVORBEL[len] = 0;
            len++;
            // iForm selects which keyboards receive the list: 1 dispatches further on
            // formHolz.idType (1 for round wood, 2 for stacked wood), 2 the shell-form keyboards,
            // 3 the height-calculation and stem-count keyboards. Any other value only rebuilds the
            // Globals arrays.
            if (iForm == 1)
            {
                if (Globals.theApp.formHolz.idType == 1)
                {
                    Globals.theApp.keyboards.keyb_rund.act_page = 1;
                    // Example: 5 presets give len 6; with page_length 4 that is (5 / 4) + 1 = 2
                    // pages.
                    Globals.theApp.keyboards.keyb_rund.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_rund.page_length + 1;
                    Globals.theApp.keyboards.keyb_rund.text_array = Globals.tcVORBEL;
                    Globals.theApp.keyboards.keyb_rund.value_long_array = Globals.iVORBEL;
                    Globals.theApp.keyboards.keyb_rundvorbel.act_page = 1;
                    Globals.theApp.keyboards.keyb_rundvorbel.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_rundvorbel.page_length + 1;
                    Globals.theApp.keyboards.keyb_rundvorbel.text_array = Globals.tcVORBEL;
                    Globals.theApp.keyboards.keyb_rundvorbel.value_long_array = Globals.iVORBEL;
                }
                if (Globals.theApp.formHolz.idType == 2)
                {
                    Globals.theApp.keyboards.keyb_schicht.act_page = 1;
                    Globals.theApp.keyboards.keyb_schicht.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_schicht.page_length + 1;
                    Globals.theApp.keyboards.keyb_schicht.text_array = Globals.tcVORBEL;
                    Globals.theApp.keyboards.keyb_schicht.value_long_array = Globals.iVORBEL;
                    Globals.theApp.keyboards.keyb_schichtvorbel.act_page = 1;
                    Globals.theApp.keyboards.keyb_schichtvorbel.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_schichtvorbel.page_length + 1;
                    Globals.theApp.keyboards.keyb_schichtvorbel.text_array = Globals.tcVORBEL;
                    Globals.theApp.keyboards.keyb_schichtvorbel.value_long_array = Globals.iVORBEL;
                }
            }
            // The shell form refreshes both its main keyboard and its dedicated preset keyboard
            // with the same arrays.
            if (iForm == 2)
            {
                Globals.theApp.keyboards.keyb_mantel.act_page = 1;
                Globals.theApp.keyboards.keyb_mantel.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_mantel.page_length + 1;
                Globals.theApp.keyboards.keyb_mantel.text_array = Globals.tcVORBEL;
                Globals.theApp.keyboards.keyb_mantel.value_long_array = Globals.iVORBEL;
                Globals.theApp.keyboards.keyb_mantelvorbel.act_page = 1;
                Globals.theApp.keyboards.keyb_mantelvorbel.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_mantelvorbel.page_length + 1;
                Globals.theApp.keyboards.keyb_mantelvorbel.text_array = Globals.tcVORBEL;
                Globals.theApp.keyboards.keyb_mantelvorbel.value_long_array = Globals.iVORBEL;
            }
            // Both keyboard pairs on the height-calculation form get the same preset list.
            if (iForm == 3)
            {
                Globals.theApp.keyboards.keyb_hoeheber.act_page = 1;
                Globals.theApp.keyboards.keyb_hoeheber.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_hoeheber.page_length + 1;
                Globals.theApp.keyboards.keyb_hoeheber.text_array = Globals.tcVORBEL;
                Globals.theApp.keyboards.keyb_hoeheber.value_long_array = Globals.iVORBEL;
                Globals.theApp.keyboards.keyb_hoehebervorbel.act_page = 1;
                Globals.theApp.keyboards.keyb_hoehebervorbel.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_hoehebervorbel.page_length + 1;
                Globals.theApp.keyboards.keyb_hoehebervorbel.text_array = Globals.tcVORBEL;
                Globals.theApp.keyboards.keyb_hoehebervorbel.value_long_array = Globals.iVORBEL;
                Globals.theApp.keyboards.keyb_stammzahl.act_page = 1;
                Globals.theApp.keyboards.keyb_stammzahl.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_stammzahl.page_length + 1;
                Globals.theApp.keyboards.keyb_stammzahl.text_array = Globals.tcVORBEL;
                Globals.theApp.keyboards.keyb_stammzahl.value_long_array = Globals.iVORBEL;
                Globals.theApp.keyboards.keyb_stammzahlvorbel.act_page = 1;
                Globals.theApp.keyboards.keyb_stammzahlvorbel.tot_pages = (len - 1) / Globals.theApp.keyboards.keyb_stammzahlvorbel.page_length + 1;
                Globals.theApp.keyboards.keyb_stammzahlvorbel.text_array = Globals.tcVORBEL;
                Globals.theApp.keyboards.keyb_stammzahlvorbel.value_long_array = Globals.iVORBEL;
            }
        }


        /// <summary>
        /// fill dataset losdaten and xml nodes with numbers and notes
        /// </summary>
        public void FillLose()
        {
            // Same build as FillPolter for lots: values from LOS and display text from LOS plus
            // the first 24 characters of LOS1. The list is in dataset order, not sorted by number.
            int len = Globals.theApp.dsLosdaten.RecordCount;
            Globals.tcLOS = new string[len];
            Globals.iLOS = new long[len];
            Globals.theApp.dsLosdaten.MoveFirst();
            for (int i = 0; i < len; i++)
            {
                Globals.iLOS[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsLosdaten.Load("LOS").lVal);
                Globals.tcLOS[i] = Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + " " + Globals.theApp.dsLosdaten.Load("LOS1").GetFormatedValue().Substring(0, 24);
                Globals.theApp.dsLosdaten.MoveNext();
            }
            // Every lot keyboard shares the two new arrays and starts again on page 1, with the
            // same ceiling-division page count as in FillPolter.
            Globals.theApp.keyboards.keyb_rundlos.act_page = 1;
            Globals.theApp.keyboards.keyb_rundlos.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_rundlos.page_length + 1;
            Globals.theApp.keyboards.keyb_rundlos.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_rundlos.value_long_array = Globals.iLOS;
            Globals.theApp.keyboards.keyb_schichtlos.act_page = 1;
            Globals.theApp.keyboards.keyb_schichtlos.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_schichtlos.page_length + 1;
            Globals.theApp.keyboards.keyb_schichtlos.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_schichtlos.value_long_array = Globals.iLOS;
            Globals.theApp.keyboards.keyb_mantellos.act_page = 1;
            Globals.theApp.keyboards.keyb_mantellos.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_mantellos.page_length + 1;
            Globals.theApp.keyboards.keyb_mantellos.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_mantellos.value_long_array = Globals.iLOS;
            Globals.theApp.keyboards.keyb_hoeheberlos.act_page = 1;
            Globals.theApp.keyboards.keyb_hoeheberlos.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_hoeheberlos.page_length + 1;
            Globals.theApp.keyboards.keyb_hoeheberlos.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_hoeheberlos.value_long_array = Globals.iLOS;
            Globals.theApp.keyboards.keyb_stammzahllos.act_page = 1;
            Globals.theApp.keyboards.keyb_stammzahllos.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_stammzahllos.page_length + 1;
            Globals.theApp.keyboards.keyb_stammzahllos.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_stammzahllos.value_long_array = Globals.iLOS;
            Globals.theApp.keyboards.keyb_vorbellos.act_page = 1;
            Globals.theApp.keyboards.keyb_vorbellos.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_vorbellos.page_length + 1;
            Globals.theApp.keyboards.keyb_vorbellos.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_vorbellos.value_long_array = Globals.iLOS;
            Globals.theApp.keyboards.keyb_kritlos.act_page = 1;
            Globals.theApp.keyboards.keyb_kritlos.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_kritlos.page_length + 1;
            Globals.theApp.keyboards.keyb_kritlos.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_kritlos.value_long_array = Globals.iLOS;
            Globals.theApp.keyboards.keyb_umbuchlosvon.act_page = 1;
            Globals.theApp.keyboards.keyb_umbuchlosvon.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_umbuchlosvon.page_length + 1;
            Globals.theApp.keyboards.keyb_umbuchlosvon.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_umbuchlosvon.value_long_array = Globals.iLOS;
            Globals.theApp.keyboards.keyb_umbuchlosbis.act_page = 1;
            Globals.theApp.keyboards.keyb_umbuchlosbis.tot_pages = (Globals.tcLOS.Length - 1) / Globals.theApp.keyboards.keyb_umbuchlosbis.page_length + 1;
            Globals.theApp.keyboards.keyb_umbuchlosbis.text_array = Globals.tcLOS;
            Globals.theApp.keyboards.keyb_umbuchlosbis.value_long_array = Globals.iLOS;
            // Registers the lot numbers under "tbLOS" on each main keyboard and its form.
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Globals.theApp.keyboards.keyb_rund, Globals.theApp.formHolz);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Globals.theApp.keyboards.keyb_schicht, Globals.theApp.formHolz);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Globals.theApp.keyboards.keyb_mantel, Globals.theApp.formMantel);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Globals.theApp.keyboards.keyb_hoeheber, Globals.theApp.formHoeheBer);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Globals.theApp.keyboards.keyb_stammzahl, Globals.theApp.formHoeheBer);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Globals.theApp.keyboards.keyb_vorbel, Globals.theApp.formVorbel);
            // Unlike FillPolter, the lot list also goes to keyb_krit on the settings form.
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Globals.theApp.keyboards.keyb_krit, Globals.theApp.formEinstellungen);
        }


        /// <summary>
        /// "AuswahlZuletzt" implements the "< zuletzt verwendet >" function 
        /// </summary>
        /// <param name="list"></param>
        public void AuswahlZuletzt(List<string> list)
        {
            // Fills the "< zuletzt verwendet >" placeholder slots by position: the slot at index j
            // takes the recently used entry list[j] only if the list is long enough. Example:
            // tcAUSWAHL {"A", placeholder, "B"} with list {"x", "B"} gives {"A", "B", "B"}; with
            // list {"x"} the placeholder is dropped, giving {"A", "B"}.
            for (int j = 0; j < Globals.tcAUSWAHL.Length; j++)
            {
                if (Globals.tcAUSWAHL[j] == "< zuletzt verwendet >")
                {
                    if (list.Count > j)
                    {
                        // The long text defaults to the list entry itself. The scan below replaces
                        // it with the long text of a matching short entry.
                        Globals.tcAUSWAHL_Lang[j] = list[j];

                        // Looks up list[j] among the short names to copy that entry's long text.
                        // Slot j itself still holds the placeholder during this scan, and a later
                        // match overwrites an earlier one.
                        for (int i = 0; i < Globals.tcAUSWAHL.Length; i++)
                        {
                            if (Globals.tcAUSWAHL[i] == list[j]) Globals.tcAUSWAHL_Lang[j] = Globals.tcAUSWAHL_Lang[i];

                        }
                        // The short name is replaced only after the scan, so the entry being
                        // filled cannot match itself.
                        Globals.tcAUSWAHL[j] = list[j];
                    }
                }
            }
            // Unfilled placeholders are removed from copies of both arrays. The two arrays stay
            // aligned only when the placeholder text sits at the same indexes in both.
            List<string> tmpShort = new List<string>(Globals.tcAUSWAHL);
            List<string> tmpLong = new List<string>(Globals.tcAUSWAHL_Lang);


            // RemoveAll deletes every remaining occurrence, so after this call neither array
            // contains the placeholder.
            tmpShort.RemoveAll(r => r == "< zuletzt verwendet >");
            tmpLong.RemoveAll(r => r == "< zuletzt verwendet >");
            Globals.tcAUSWAHL = tmpShort.ToArray();
            Globals.tcAUSWAHL_Lang = tmpLong.ToArray();
        }


        /// <summary>
        /// "AuswahlBedingung" implements the "< bedingung >" function 
        /// </summary>
        public void AuswahlBedingung()
        {
            // Drops every "< bedingung >" entry from both the short and long selection arrays. As
            // in AuswahlZuletzt, the arrays stay aligned only if the entry occupies the same
            // positions in both.
            List<string> tmpShort = new List<string>(Globals.tcAUSWAHL);
            List<string> tmpLong = new List<string>(Globals.tcAUSWAHL_Lang);

            tmpShort.RemoveAll(r => r == "< bedingung >");
            tmpLong.RemoveAll(r => r == "< bedingung >");
            Globals.tcAUSWAHL = tmpShort.ToArray();
            Globals.tcAUSWAHL_Lang = tmpLong.ToArray();

        }


        /// <summary>
        /// to get the Offset of forestry benefit class in array HS_Type
        /// </summary>
        /// <param name="tcSorte">read sortiment</param>
        /// <param name="idType">ID_TYPE</param>
        /// <returns></returns>
        public int HS_Offset(String tcSorte, int idType)
        {
            // First choice: the first index whose trimmed grade name equals the trimmed tcSorte
            // and whose iHS_Type equals idType. Example: tcHS {"L1", "N2", "N3"}, iHS_Type {1, 2,
            // 2}: ("N3", 2) returns 2.
            if (tcSorte != null)
            {
                for (int i = 0; i < Globals.tcHS.Length; i++)
                    if (tcSorte.Trim() == Globals.tcHS[i].Trim() && Globals.iHS_Type[i] == idType)
                        return i;
            }

            // Fallback for a null or unknown grade: the first index of the requested type, so
            // ("X", 2) returns 1 in the example above.
            for (int i = 0; i < Globals.tcHS.Length; i++)
                if (Globals.iHS_Type[i] == idType)
                    return i;

            // With no entry of the requested type at all, index 0 is returned, so ("X", 5) returns
            // 0. Callers cannot tell this apart from a real match at index 0.
            return 0;
        }


        /// <summary>
        /// message for info of function to come
        /// </summary>
        public void NotAvailable()
        {
            // Shows an OK message whose text comes from GetKonfigString, called with "Allgemein"
            // and the German message text.
            ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Funktion noch nicht verfügbar."));
        }

    }
}
