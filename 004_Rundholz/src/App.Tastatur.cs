/*
 * Builds all the on-screen keyboards from the configuration XML and stores them in fields of
 * Globals.theApp.keyboards, then sets a few values that depend on the same configuration.
 * KonfigKeyboard first assigns fixed-geometry keyboards from prebuilt key arrays. It then reads
 * the "Fixtastenleiste" bar and the "Funktionstasten" layouts of each section, scales every
 * per-mille size by iDefaultWidth or iDefaultHeight, and overwrites many of the earlier fields.
 * Variants of the bar and of the section layouts come from Clone results whose controls, icons or
 * positions are changed before each ClassKeyboard is built. Afterwards the "Kopfdaten" settings
 * set header field sizes and the LOS and POLTER field widths in the datasets, the "Schicht"
 * strength classes drive three distribution keypads, and the alpha, selection and digit keyboards
 * are placed relative to the final bar height.
 */
using System;
using System.Drawing;
using System.Xml;

namespace Rundholz
{
    public partial class App : Sense.ClassDbAppBase
    {
        /// <summary>
        /// Takes no arguments and returns nothing; every result goes into shared fields. Order
        /// inside the method matters: the rebuilt keyb_empty and its Height are read by every
        /// section keyboard, the section loop must finish before KonfigKeyboardFav reads its
        /// keyboards, and iFixHeight depends on the final bar. XML elements are read with chained
        /// SelectSingleNode calls, which return null for an absent element, so the next member
        /// access throws and the configuration must contain every element named here.
        /// </summary>
        public void KonfigKeyboard()
        {
            // Log markers like this one and those before each later block show in the log how far
            // the method got if a later configuration read throws.
            Globals.WriteLog("KonfigKeyboard");

            // Fixed pixel geometry for a 1024×600 landscape screen: a 40-pixel strip at y 560. The
            // key array is read here before the "Fixtastenleiste" loop below fills
            // empty_keys_quer, and the bar is built again from that loop's keys further down.
            // Keyboards in this block that take keyb_empty keep the reference given here.
            Globals.theApp.keyboards.keyb_empty = new Sense.ClassKeyboard(this, 0, 560, 1024, 40, Globals.theApp.keyboards.empty_keys_quer, null);

            // Sits to the right of the 684-pixel-wide list keyboards, since 684 + 340 = 1024, and
            // spans y 230 to 560. The field is reassigned near the end of the method with the
            // final keyb_empty and a top shifted by iFixHeight.
            Globals.theApp.keyboards.keyb_ziffern = new Sense.ClassKeyboard(this, 684, 230, 340, 330, Globals.theApp.keyboards.ziffern_keys_quer, Globals.theApp.keyboards.keyb_empty);

            // A 55-pixel strip from y 230 to 285 directly above the 275-pixel keyboards below,
            // which end at 285 + 275 = 560, where the 40-pixel bar starts. Nothing later in the
            // method reassigns keyb_rundgem, so it keeps the keyb_ziffern built just above.
            Globals.theApp.keyboards.keyb_rundgem = new Sense.ClassKeyboard(this, 0, 230, 684, 55, Globals.theApp.keyboards.rundgem_keys_quer, Globals.theApp.keyboards.keyb_ziffern);
            // Every keyboard from here to the end of this block shares the rectangle 0, 285, 684,
            // 275 and passes keyb_rundgem last. The section loop further down reassigns most of
            // these fields. Those it reaches only behind a null check on the value array (ENTR,
            // Kal, Nutz, Frei) keep the values set here when that array is null.
            Globals.theApp.keyboards.keyb_rund = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rund_keys_quer, Globals.theApp.keyboards.keyb_rundgem);
            // The longer overload adds a text array, a value array, a control name and two counts.
            // The page-count code further down passes entries per page and page count in those two
            // positions, so this one has 5 entries per page on 2 pages.
            Globals.theApp.keyboards.keyb_rundvorbel = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundvorbel_keys_quer, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            // For ENTR the texts come from tcENTR_Lang and the values from tcENTR, with 5 entries
            // on one page.
            Globals.theApp.keyboards.keyb_rundentr = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundentr_keys_quer, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", 5, 1, Globals.theApp.keyboards.keyb_rundgem);
            // The Kal keyboard pairs tcKal_Lang texts with tcKal values on 5 entries per page and
            // 3 pages.
            Globals.theApp.keyboards.keyb_rundschaden = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcKal_Lang, Globals.tcKal, "tbKal", 5, 3, Globals.theApp.keyboards.keyb_rundgem);
            // Built on the same rundschaden_keys_quer array as the Kal keyboard above; only the
            // text and value arrays and the control name "tbNutz" differ.
            Globals.theApp.keyboards.keyb_rundnutz = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", 5, 3, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_rundetc = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundetc_keys_quer, Globals.theApp.keyboards.keyb_rundgem);
            // HA, HS, GKL and STKL pass the same array in both the text and the value positions,
            // with 15 entries per page on 4 pages, and all four share rundha_keys_quer.
            Globals.theApp.keyboards.keyb_rundha = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcHA, Globals.tcHA, "tbHA", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_rundhs = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_rundgkl = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_rundstkl = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            // NF, LOS and POLTER pair a string array with an integer array (iNF, iLOS, iPOLTER) on
            // 5 entries and 2 pages, reusing the rundschaden_keys_quer layout.
            Globals.theApp.keyboards.keyb_rundnf = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcNF, Globals.iNF, "tbNF", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_rundlos = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcLOS, Globals.iLOS, "tbLOS", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_rundpolter = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            // The three Frei keyboards differ only in their arrays and control names "tbFrei1" to
            // "tbFrei3"; each has 5 entries on 4 pages.
            Globals.theApp.keyboards.keyb_rundfrei1 = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcFrei1_Lang, Globals.tcFrei1, "tbFrei1", 5, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_rundfrei2 = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcFrei2_Lang, Globals.tcFrei2, "tbFrei2", 5, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_rundfrei3 = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcFrei3_Lang, Globals.tcFrei3, "tbFrei3", 5, 4, Globals.theApp.keyboards.keyb_rundgem);

            // The Schichtholz block repeats the Rundholz block entry for entry, except that it has
            // no NF and no Frei keyboards. It still passes keyb_rundgem, not a keyboard of its
            // own, as the last argument.
            Globals.theApp.keyboards.keyb_schicht = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rund_keys_quer, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtvorbel = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundvorbel_keys_quer, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtentr = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundentr_keys_quer, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", 5, 1, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtschaden = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcKal_Lang, Globals.tcKal, "tbKal", 5, 3, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtnutz = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", 5, 3, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtetc = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundetc_keys_quer, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtha = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcHA, Globals.tcHA, "tbHA", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichths = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtgkl = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtstkl = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtlos = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcLOS, Globals.iLOS, "tbLOS", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_schichtpolter = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", 5, 2, Globals.theApp.keyboards.keyb_rundgem);

            // The Mantel block follows the same pattern as the Schichtholz block, again ending
            // every keyboard in keyb_rundgem.
            Globals.theApp.keyboards.keyb_mantel = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rund_keys_quer, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelvorbel = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundvorbel_keys_quer, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelentr = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundentr_keys_quer, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", 5, 1, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelschaden = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcKal_Lang, Globals.tcKal, "tbKal", 5, 3, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelnutz = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", 5, 3, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_manteletc = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundetc_keys_quer, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelha = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcHA, Globals.tcHA, "tbHA", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelhs = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelgkl = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelstkl = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantellos = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcLOS, Globals.iLOS, "tbLOS", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_mantelpolter = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", 5, 2, Globals.theApp.keyboards.keyb_rundgem);

            // Unlike its neighbours, keyb_hoehe is 342 pixels wide at y 230 and passes
            // keyb_ziffern instead of keyb_rundgem as the last argument.
            Globals.theApp.keyboards.keyb_hoehe = new Sense.ClassKeyboard(this, 0, 230, 342, 330, Globals.theApp.keyboards.hoehe_keys_quer, Globals.theApp.keyboards.keyb_ziffern);
            // The Vorbelegung block has no vorbel keyboard of its own. It has two STKL keyboards
            // instead of one, which differ only in the control names "tbSTKL_VON" and
            // "tbSTKL_BIS".
            Globals.theApp.keyboards.keyb_vorbel = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rund_keys_quer, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbelentr = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundentr_keys_quer, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", 5, 1, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbelschaden = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcKal_Lang, Globals.tcKal, "tbKal", 5, 3, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbeletc = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundetc_keys_quer, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbelha = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcHA, Globals.tcHA, "tbHA", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbelhs = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbelgkl = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbelstkl1 = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL_VON", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbelstkl2 = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL_BIS", 15, 4, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbellos = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcLOS, Globals.iLOS, "tbLOS", 5, 2, Globals.theApp.keyboards.keyb_rundgem);
            Globals.theApp.keyboards.keyb_vorbelpolter = new Sense.ClassKeyboard(this, 0, 285, 684, 275, Globals.theApp.keyboards.rundschaden_keys_quer, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", 5, 2, Globals.theApp.keyboards.keyb_rundgem);

            // From here on all sizes come from the configuration as per-mille values of
            // iDefaultWidth and iDefaultHeight rather than from fixed pixels.
            Globals.WriteLog("Fixtastenleiste");
            // Path Oberflaeche/Allgemein/Fixtastenleiste under Globals.node_konfig; each step
            // needs its element to be present.
            XmlNode node_taste = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Fixtastenleiste");
            XmlNode node_h = node_taste.SelectSingleNode("Hoehe");
            // Bar height in pixels: "Hoehe" is per mille of iDefaultHeight and is rounded. For
            // example, with iDefaultHeight 600 and Hoehe 100, 600 × 100 / 1000 = 60 pixels.
            int iHoehe = (int)Math.Round(iDefaultHeight * Globals.theApp.ConvertToDouble(node_h.InnerText) / 1000);
            // Every "Taste" child becomes one bar key, in document order from left to right.
            XmlNodeList node_tasten = node_taste.SelectNodes("Taste");
            // The array length equals the number of "Taste" elements; with none, the bar has no
            // keys, and the loops below that copy it produce empty arrays too.
            Globals.theApp.keyboards.empty_keys_quer = new Sense.ClassKey[node_tasten.Count];
            // Running left edge: each key starts where the previous one ended, so the keys sit
            // side by side with no gaps.
            int iKeyLeft = 0;
            for (int iTastenIndex = 0; iTastenIndex < node_tasten.Count; iTastenIndex++)
            {
                // The constructor values are all overwritten below. Index -1 is the same value the
                // section loop gives every key that is not a WertNN or VBn slot, and later code
                // separates the two kinds by Index >= 0 or Index == -1.
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex] = new Sense.ClassKey(0, 0, 0, 0, 0, 0);
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Index = -1;
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Left = iKeyLeft;
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Top = 0;
                // Width is "Breite" per mille of iDefaultWidth, rounded per key. Three keys of 333
                // on a 1024-pixel screen give round(340.992) = 341 each, with left edges 0, 341
                // and 682, so the bar covers 1023 pixels; rounding each key alone can leave the
                // total a pixel or two off the full width.
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Width = (int)Math.Round(iDefaultWidth * Globals.theApp.ConvertToDouble(node_tasten[iTastenIndex].SelectSingleNode("Breite").InnerText) / 1000);
                // Advances by the same rounded width as the line above, so the next key starts
                // exactly at this key's right edge.
                iKeyLeft = iKeyLeft + (int)Math.Round(iDefaultWidth * Globals.theApp.ConvertToDouble(node_tasten[iTastenIndex].SelectSingleNode("Breite").InnerText) / 1000);
                // All bar keys share the bar height, and Top stays 0 because the bar is a single
                // row.
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Height = iHoehe;
                // The "Funktion" text only selects a Control in the switch below and is not stored
                // on the key.
                string strFunktion = node_tasten[iTastenIndex].SelectSingleNode("Funktion").InnerText;
                // The configured text is stored as is; an empty text together with an icon name
                // decides the flag set below.
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Text1 = node_tasten[iTastenIndex].SelectSingleNode("Text").InnerText;
                string strIcon = node_tasten[iTastenIndex].SelectSingleNode("Icon").InnerText;
                // Font size is an integer taken from "Schriftgroesse"; the face is the generic
                // sans serif family in bold for every bar key.
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].TextFont =
                    new Font(FontFamily.GenericSansSerif, Globals.theApp.ConvertToInt(node_tasten[iTastenIndex].SelectSingleNode("Schriftgroesse").InnerText), FontStyle.Bold);
                // Colors are given as text in the configuration and turned into Color values by
                // GetColor; the key has a text color and an upper and a lower background color.
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].TextColor = GetColor(node_tasten[iTastenIndex].SelectSingleNode("Schriftfarbe").InnerText);
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].BgrColor = GetColor(node_tasten[iTastenIndex].SelectSingleNode("Hintergrundfarbe_oben").InnerText);
                Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].BgrColor2 = GetColor(node_tasten[iTastenIndex].SelectSingleNode("Hintergrundfarbe_unten").InnerText);

                // Maps the configured function words to the control names the rest of the
                // application checks, such as "btClose" or "btEnter". Any other word leaves
                // Control as the constructor set it, so the key has no listed action.
                switch (strFunktion)
                {
                    case "ESC": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btClose"; break;
                    case "Löschen": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btDel"; break;
                    case "Pfeil links": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btLeft"; break;
                    case "Pfeil rechts": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btRight"; break;
                    case "Pfeil auf": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btUp"; break;
                    case "Pfeil ab": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btDown"; break;
                    case "Anfang": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btAnfang"; break;
                    case "Ende": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btEnde"; break;
                    case "Enter": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btEnter"; break;
                    case "Tab": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btTab"; break;
                    case "Minimieren": Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Control = "btMin"; break;
                }
                // Flag 0x2000 is set only when an icon name longer than one character is given and
                // the text is empty. A one-character name is treated as no icon here, although the
                // switch below still matches on the full string.
                if (strIcon.Length > 1 && Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Text1 == "")
                    Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Flags = 0x2000;

                // The same bitmap is used for the normal and the pressed state. Some icons come
                // from Rundholz.Properties.Resources and the rest from bmp fields of this class.
                // An unlisted name leaves both icon fields untouched.
                switch (strIcon)
                {
                    case "Back":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpBack;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpBack;
                        break;
                    case "Del":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpDel;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpDel;
                        break;
                    case "Arrow_Left":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpLeft;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpLeft;
                        break;
                    case "Arrow_Right":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpRight;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpRight;
                        break;
                    case "Arrow_Up":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpUp;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpUp;
                        break;
                    case "Arrow_Down":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpDown;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpDown;
                        break;
                    case "Tab":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpTab;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpTab;
                        break;
                    case "OK":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpOk;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpOk;
                        break;
                    case "OK_Black":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpOk_Black;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpOk_Black;
                        break;
                    case "OK_White":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpOk_White;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpOk_White;
                        break;
                    case "Return":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpReturn;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpReturn;
                        break;
                    case "Shift":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = Rundholz.Properties.Resources.Shift;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = Rundholz.Properties.Resources.Shift;
                        break;
                    case "Print_Preview":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpPrint_preview;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpPrint_preview;
                        break;
                    case "Config":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpConfig;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpConfig;
                        break;
                    case "Search":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpSearch;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpSearch;
                        break;
                    case "Exchange":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = Rundholz.Properties.Resources.Exchange;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = Rundholz.Properties.Resources.Exchange;
                        break;
                    case "First":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpFirst;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpFirst;
                        break;
                    case "Last":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpLast;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpLast;
                        break;
                    case "Delete":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpDelete;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpDelete;
                        break;
                    case "Info":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpInfo;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpInfo;
                        break;
                    case "Signum":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = Rundholz.Properties.Resources.Signum;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = Rundholz.Properties.Resources.Signum;
                        break;
                    case "Calculator":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpRechner;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpRechner;
                        break;
                    case "Backspace_Red":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = Rundholz.Properties.Resources.Backspace_Red;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = Rundholz.Properties.Resources.Backspace_Red;
                        break;
                    case "Delete_Satz":
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon = bmpDelete_Satz;
                        Globals.theApp.keyboards.empty_keys_quer[iTastenIndex].Icon_Pressed = bmpDelete_Satz;
                        break;
                }
            }
            // Replaces the bar built at the top of the method, now at the bottom of the screen:
            // top = iDefaultHeight − iHoehe, so with 600 and 60 it spans y 540 to 600 across the
            // full width. The last argument is null, unlike every other keyboard in the method.
            Globals.theApp.keyboards.keyb_empty = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iHoehe, (int)iDefaultWidth, iHoehe, Globals.theApp.keyboards.empty_keys_quer, null);

            // The "auswahl" bar variant: the same keys as the main bar, except that if the
            // configuration has no "Anfang" or "Ende" key, the left and right arrow keys take over
            // those roles.
            Globals.theApp.keyboards.empty_keys_auswahl = new Sense.ClassKey[Globals.theApp.keyboards.empty_keys_quer.Length];
            // The two flags record whether the configuration already contains an explicit "btEnde"
            // or "btAnfang" key.
            bool bEnde = false;
            bool bAnfang = false;
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_quer.Length; i++)
            {
                // Every variant from here on is built from Clone results of the main bar keys and
                // changes only those clones' fields.
                Globals.theApp.keyboards.empty_keys_auswahl[i] = (Sense.ClassKey)Globals.theApp.keyboards.empty_keys_quer[i].Clone();
                if (Globals.theApp.keyboards.empty_keys_auswahl[i].Control == "btEnde")
                    bEnde = true;
                if (Globals.theApp.keyboards.empty_keys_auswahl[i].Control == "btAnfang")
                    bAnfang = true;
            }
            // Second pass: it runs only after the first loop has scanned all keys, so the decision
            // to remap does not depend on where the "Ende" or "Anfang" key sits in the row.
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_auswahl.Length; i++)
            {
                // Only without an explicit "btEnde" key does the right arrow become "btEnde" with
                // the bmpLast icon; with one, the arrow keeps "btRight".
                if (!bEnde)
                    if (Globals.theApp.keyboards.empty_keys_auswahl[i].Control == "btRight")
                    {
                        Globals.theApp.keyboards.empty_keys_auswahl[i].Control = "btEnde";
                        Globals.theApp.keyboards.empty_keys_auswahl[i].Icon = bmpLast;
                        Globals.theApp.keyboards.empty_keys_auswahl[i].Icon_Pressed = bmpLast;
                    }
                // Same rule for the left side: without an explicit "btAnfang" key, the left arrow
                // becomes "btAnfang" with the bmpFirst icon.
                if (!bAnfang)
                    if (Globals.theApp.keyboards.empty_keys_auswahl[i].Control == "btLeft")
                    {
                        Globals.theApp.keyboards.empty_keys_auswahl[i].Control = "btAnfang";
                        Globals.theApp.keyboards.empty_keys_auswahl[i].Icon = bmpFirst;
                        Globals.theApp.keyboards.empty_keys_auswahl[i].Icon_Pressed = bmpFirst;
                    }
            }
            // Placed in the same rectangle as keyb_empty, so the two bars can take each other's
            // place.
            Globals.theApp.keyboards.keyb_empty_auswahl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iHoehe, (int)iDefaultWidth, iHoehe, Globals.theApp.keyboards.empty_keys_auswahl, null);



            // The "vorschau" variant repeats the "auswahl" remapping and additionally changes the
            // icon of the "btDel" key.
            Globals.theApp.keyboards.empty_keys_vorschau = new Sense.ClassKey[Globals.theApp.keyboards.empty_keys_quer.Length];
            // Both flags are reset because this variant scans its own clones again.
            bEnde = false;
            bAnfang = false;
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_quer.Length; i++)
            {
                Globals.theApp.keyboards.empty_keys_vorschau[i] = (Sense.ClassKey)Globals.theApp.keyboards.empty_keys_quer[i].Clone();
                if (Globals.theApp.keyboards.empty_keys_vorschau[i].Control == "btEnde")
                    bEnde = true;
                if (Globals.theApp.keyboards.empty_keys_vorschau[i].Control == "btAnfang")
                    bAnfang = true;
            }
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_vorschau.Length; i++)
            {
                if (!bEnde)
                    if (Globals.theApp.keyboards.empty_keys_vorschau[i].Control == "btRight")
                    {
                        Globals.theApp.keyboards.empty_keys_vorschau[i].Control = "btEnde";
                        Globals.theApp.keyboards.empty_keys_vorschau[i].Icon = bmpLast;
                        Globals.theApp.keyboards.empty_keys_vorschau[i].Icon_Pressed = bmpLast;
                    }
                if (!bAnfang)
                    if (Globals.theApp.keyboards.empty_keys_vorschau[i].Control == "btLeft")
                    {
                        Globals.theApp.keyboards.empty_keys_vorschau[i].Control = "btAnfang";
                        Globals.theApp.keyboards.empty_keys_vorschau[i].Icon = bmpFirst;
                        Globals.theApp.keyboards.empty_keys_vorschau[i].Icon_Pressed = bmpFirst;
                    }
                // Applies whether or not any remapping happened: the "btDel" key always gets
                // bmpAuswahl in this variant while keeping its "btDel" control.
                if (Globals.theApp.keyboards.empty_keys_vorschau[i].Control == "btDel")
                {
                    Globals.theApp.keyboards.empty_keys_vorschau[i].Icon = bmpAuswahl;
                    Globals.theApp.keyboards.empty_keys_vorschau[i].Icon_Pressed = bmpAuswahl;
                }
            }
            // Same rectangle as the other bar variants.
            Globals.theApp.keyboards.keyb_empty_vorschau = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iHoehe, (int)iDefaultWidth, iHoehe, Globals.theApp.keyboards.empty_keys_vorschau, null);



            // The "foto" variant starts as a plain clone of every main bar key.
            Globals.theApp.keyboards.empty_keys_foto = new Sense.ClassKey[Globals.theApp.keyboards.empty_keys_quer.Length];
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_quer.Length; i++)
            {
                Globals.theApp.keyboards.empty_keys_foto[i] = (Sense.ClassKey)Globals.theApp.keyboards.empty_keys_quer[i].Clone();
            }
            //Camera (Fronst) einfügen
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_foto.Length; i++)
            {
                // Only the key with control "btEnter" changes, and it keeps that control while
                // showing the camera bitmap.
                if (Globals.theApp.keyboards.empty_keys_foto[i].Control == "btEnter")
                {
                    // Both orientation branches assign bmpCamera, so the result is the same in
                    // landscape and portrait.
                    if (orientation == Orientation.querformat)
                    {
                        Globals.theApp.keyboards.empty_keys_foto[i].Icon = bmpCamera;
                        Globals.theApp.keyboards.empty_keys_foto[i].Icon_Pressed = bmpCamera;
                    }
                    else
                    {
                        Globals.theApp.keyboards.empty_keys_foto[i].Icon = bmpCamera;
                        Globals.theApp.keyboards.empty_keys_foto[i].Icon_Pressed = bmpCamera;
                    }
                }
            }
            // Same rectangle as the other bar variants.
            Globals.theApp.keyboards.keyb_empty_foto = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iHoehe, (int)iDefaultWidth, iHoehe, Globals.theApp.keyboards.empty_keys_foto, null);



            // Exactly three slots: the "btClose" key, the key at position 1 of the main bar and
            // the "btEnter" key, filled in the order they occur in the main bar. The configuration
            // has to yield at most three such keys for the slots to suffice.
            Globals.theApp.keyboards.empty_keys_fotoWM = new Sense.ClassKey[3];
            int ik = 0;
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_quer.Length; i++)
            {
                // A key is taken if its control is "btClose" or "btEnter" or if it is the second
                // key of the main bar, whatever its control.
                if (Globals.theApp.keyboards.empty_keys_quer[i].Control == "btClose" || (Globals.theApp.keyboards.empty_keys_quer[i].Control == "btEnter") || (i == 1)) //Zurück //Zoom ausblenden
                {
                    Globals.theApp.keyboards.empty_keys_fotoWM[ik] = (Sense.ClassKey)Globals.theApp.keyboards.empty_keys_quer[i].Clone();
                    // When "btEnter" is copied, slot 1 is widened to reach its left edge. With
                    // "btClose" at 0 to 100, the second key starting at 100 and "btEnter" at 900,
                    // slot 1 becomes 900 − 100 = 800 wide. This assumes slot 1 is already filled,
                    // that is, the second bar key comes before "btEnter".
                    if (Globals.theApp.keyboards.empty_keys_fotoWM[ik].Control == "btEnter")
                        Globals.theApp.keyboards.empty_keys_fotoWM[1].Width = (Globals.theApp.keyboards.empty_keys_fotoWM[ik].Left - Globals.theApp.keyboards.empty_keys_fotoWM[1].Left);

                    // The key taken at position 1 is emptied of control, jump target, icons and
                    // both texts, so it remains only as an inert block filling the gap between the
                    // two kept keys.
                    if (i == 1)
                    {
                        Globals.theApp.keyboards.empty_keys_fotoWM[ik].Control = "";
                        Globals.theApp.keyboards.empty_keys_fotoWM[ik].Jump = "";
                        Globals.theApp.keyboards.empty_keys_fotoWM[ik].Icon = null;
                        Globals.theApp.keyboards.empty_keys_fotoWM[ik].Icon_Pressed = null;
                        Globals.theApp.keyboards.empty_keys_fotoWM[ik].Text1 = "";
                        Globals.theApp.keyboards.empty_keys_fotoWM[ik].Text2 = "";
                    }
                    ik++;
                }
            }
            // Same rectangle as the other bar variants.
            Globals.theApp.keyboards.keyb_empty_fotoWM = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iHoehe, (int)iDefaultWidth, iHoehe, Globals.theApp.keyboards.empty_keys_fotoWM, null);



            // The "fom" variant keeps every bar key and its control but swaps the arrow icons.
            Globals.theApp.keyboards.empty_keys_fom = new Sense.ClassKey[Globals.theApp.keyboards.empty_keys_quer.Length];
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_quer.Length; i++)
            {
                Globals.theApp.keyboards.empty_keys_fom[i] = (Sense.ClassKey)Globals.theApp.keyboards.empty_keys_quer[i].Clone();
            }
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_fom.Length; i++)
            {
                // The left arrow shows bmpPlus and the right arrow bmpMinus, while their controls
                // stay "btLeft" and "btRight", so any handler for this bar still receives those
                // names.
                if (Globals.theApp.keyboards.empty_keys_fom[i].Control == "btLeft")
                {
                    Globals.theApp.keyboards.empty_keys_fom[i].Icon = bmpPlus;
                    Globals.theApp.keyboards.empty_keys_fom[i].Icon_Pressed = bmpPlus;
                }
                if (Globals.theApp.keyboards.empty_keys_fom[i].Control == "btRight")
                {
                    Globals.theApp.keyboards.empty_keys_fom[i].Icon = bmpMinus;
                    Globals.theApp.keyboards.empty_keys_fom[i].Icon_Pressed = bmpMinus;
                }
            }
            // Same rectangle as the other bar variants.
            Globals.theApp.keyboards.keyb_empty_fom = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iHoehe, (int)iDefaultWidth, iHoehe, Globals.theApp.keyboards.empty_keys_fom, null);
            // The "selektion" variant has three keys: "btClose", "btEnter" and "btDel", in main
            // bar order.
            Globals.theApp.keyboards.empty_keys_selektion = new Sense.ClassKey[3];
            // iLeft will hold the right edge of "btClose" and iWidth the left edge of "btEnter";
            // both stay 0 if that key is absent.
            int iLeft = 0; int iWidth = 0;
            ik = 0;
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_quer.Length; i++)
            {
                // Only these three controls are copied, so a bar whose configuration holds more
                // than one of them would need more slots than the three allocated.
                if (Globals.theApp.keyboards.empty_keys_quer[i].Control == "btClose" || (Globals.theApp.keyboards.empty_keys_quer[i].Control == "btEnter") || (Globals.theApp.keyboards.empty_keys_quer[i].Control == "btDel"))
                {
                    Globals.theApp.keyboards.empty_keys_selektion[ik] = (Sense.ClassKey)Globals.theApp.keyboards.empty_keys_quer[i].Clone();
                    // Right edge of the close key: Left + Width, for example 0 + 100 = 100.
                    if (Globals.theApp.keyboards.empty_keys_selektion[ik].Control == "btClose")
                        iLeft = Globals.theApp.keyboards.empty_keys_selektion[ik].Left + Globals.theApp.keyboards.empty_keys_selektion[ik].Width;
                    // Despite its name, iWidth holds a position, the left edge of the enter key,
                    // used as the right boundary of the stretched key.
                    if (Globals.theApp.keyboards.empty_keys_selektion[ik].Control == "btEnter")
                        iWidth = Globals.theApp.keyboards.empty_keys_selektion[ik].Left;
                    ik++;
                }
            }
            // Runs after all three keys are collected, so iLeft and iWidth are known regardless of
            // the order of the keys.
            for (int i = 0; i < Globals.theApp.keyboards.empty_keys_selektion.Length; i++)
            {
                // The "btDel" key is restyled as a text key: no icon, white on both background
                // colors, black text.
                if (Globals.theApp.keyboards.empty_keys_selektion[i].Control == "btDel")
                {
                    Globals.theApp.keyboards.empty_keys_selektion[i].Icon = null;
                    Globals.theApp.keyboards.empty_keys_selektion[i].Icon_Pressed = null;
                    Globals.theApp.keyboards.empty_keys_selektion[i].BgrColor = Color.White;
                    Globals.theApp.keyboards.empty_keys_selektion[i].BgrColor2 = Color.White;
                    Globals.theApp.keyboards.empty_keys_selektion[i].TextColor = Color.Black;
                    // The label text is looked up with GetKonfigString under "Allgemein", "Alles
                    // markieren".
                    Globals.theApp.keyboards.empty_keys_selektion[i].Text1 = Globals.theApp.GetKonfigString("Allgemein", "Alles markieren");
                    Globals.theApp.keyboards.empty_keys_selektion[i].Left = iLeft;
                    // Stretches the key across the gap. With "btClose" ending at 100 and "btEnter"
                    // starting at 900, the key gets Left 100 and Width 800.
                    Globals.theApp.keyboards.empty_keys_selektion[i].Width = iWidth- iLeft;
                }
            }
            // Same rectangle as the other bar variants.
            Globals.theApp.keyboards.keyb_empty_selektion = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iHoehe, (int)iDefaultWidth, iHoehe, Globals.theApp.keyboards.empty_keys_selektion, null);

            


            // The geoviewer bar does not come from the configuration: four fixed keys, each a
            // quarter of the width.
            Globals.theApp.keyboards.empty_keys_geoviewer = new Sense.ClassKey[4];
            iKeyLeft = 0;
            // iKeyLeft is reused from the "Fixtastenleiste" loop and was reset to 0 above.
            for (int iTastenIndex = 0; iTastenIndex < Globals.theApp.keyboards.empty_keys_geoviewer.Length; iTastenIndex++)
            {
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex] = new Sense.ClassKey(0, 0, 0, 0, 0, 0);
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Index = -1;
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Left = iKeyLeft;
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Top = 0;
                // 250 per mille of the width: with 1024 pixels each key is 256 wide, at left edges
                // 0, 256, 512 and 768; with 600 pixels each is 150 wide.
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Width = (int)Math.Round(iDefaultWidth * 250 / 1000);
                iKeyLeft = iKeyLeft + (int)Math.Round(iDefaultWidth * 250 / 1000);
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Jump = "";
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Text1 = "";
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Text2 = "";
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Height = iHoehe;
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].BgrColor = Color.White;
                // The fixed colors are white and yellow for the two background colors, and flag
                // 0x2000 is set as for bar keys that have an icon and no text.
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].BgrColor2 = Color.Yellow;
                Globals.theApp.keyboards.empty_keys_geoviewer[iTastenIndex].Flags = 0x2000;
            }
            // Keys 0 to 3 get Back, Plus, Minus and Return bitmaps, the same bitmap for pressed
            // and normal.
            Globals.theApp.keyboards.empty_keys_geoviewer[0].Icon = bmpBack;
            Globals.theApp.keyboards.empty_keys_geoviewer[0].Icon_Pressed = bmpBack;
            Globals.theApp.keyboards.empty_keys_geoviewer[1].Icon = bmpPlus;
            Globals.theApp.keyboards.empty_keys_geoviewer[1].Icon_Pressed = bmpPlus;
            Globals.theApp.keyboards.empty_keys_geoviewer[2].Icon = bmpMinus;
            Globals.theApp.keyboards.empty_keys_geoviewer[2].Icon_Pressed = bmpMinus;
            Globals.theApp.keyboards.empty_keys_geoviewer[3].Icon = bmpReturn;
            Globals.theApp.keyboards.empty_keys_geoviewer[3].Icon_Pressed = bmpReturn;

            // Control names here use a "button" prefix instead of the "bt" prefix of the
            // configured bars.
            Globals.theApp.keyboards.empty_keys_geoviewer[0].Control = "buttonBack";
            Globals.theApp.keyboards.empty_keys_geoviewer[1].Control = "buttonPlus";
            Globals.theApp.keyboards.empty_keys_geoviewer[2].Control = "buttonMinus";
            Globals.theApp.keyboards.empty_keys_geoviewer[3].Control = "buttonReturn";

            // Same rectangle as the other bar variants.
            Globals.theApp.keyboards.keyb_empty_geoviewer = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iHoehe, (int)iDefaultWidth, iHoehe, Globals.theApp.keyboards.empty_keys_geoviewer, null);

            // One pass per configured screen section. Each section has up to four layouts named
            // "Tastatur1" to "Tastatur4", and the value of k decides which keyboard fields a
            // layout is stored in.
            for (int k = 1; k <= 10; k++)
            {
                //Karteneinträge: 1 bis 10
                int iTasten = 4;
                // The section nodes are chosen below by k; iTasten, set just above, is the number
                // of layouts read for this section.
                XmlNode node = null;
                // Sections 1 to 3 are "Rundholz", "Schichtholz" and "Mantelvermessung", each with
                // all four layouts.
                if (k == 1) node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz");
                if (k == 2) node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz");
                if (k == 3) node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung");
                // The section "Sektionsvermessung" has only its first layout read, which becomes
                // keyb_hoehe.
                if (k == 4)
                {
                    node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung");
                    iTasten = 1;
                }
                if (k == 5) node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen");
                // k = 6 and k = 7 read the same "MV_Hochrechnung" node with one layout, but only
                // the k = 7 pass is stored (as keyb_mantelber); for k = 6 no branch below assigns
                // anything, so that pass only reads the configuration.
                if (k == 6)
                {
                    node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("MV_Hochrechnung");
                    iTasten = 1;
                }
                if (k == 7)
                {
                    node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("MV_Hochrechnung");
                    iTasten = 1;
                }
                // The section "SV_Hochrechnung" under "Sektionsvermessung" is read with all four
                // layouts.
                if (k == 8) node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("SV_Hochrechnung");
                if (k == 9)
                {
                    // The section "Preise" uses only its first layout, stored as keyb_preise.
                    node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Preise");
                    iTasten = 1;
                }
                // The section "Stammzahlerfassung" uses all four layouts.
                if (k == 10) node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung");

                // Every section needs a "Funktionstasten" element with a "Gesamthoehe" child.
                XmlNode node_bf = node.SelectSingleNode("Funktionstasten");
                XmlNode node_bfh = node_bf.SelectSingleNode("Gesamthoehe");
                // Height of the section keyboard, per mille of iDefaultHeight. With 600 pixels and
                // Gesamthoehe 400, iBfHoehe = 240.
                int iBfHoehe = (int)Math.Round(iDefaultHeight * Globals.theApp.ConvertToDouble(node_bfh.InnerText) / 1000);
                // n selects the layout, and the switch at the end of this loop uses n to decide
                // which keyboard fields the keys go to.
                for (int n = 0; n < iTasten; n++)
                {
                    node_taste = null;
                    // Layout n is read from the element "Tastatur" followed by n + 1.
                    switch (n)
                    {
                        case 0: node_taste = node_bf.SelectSingleNode("Tastatur1"); break;
                        case 1: node_taste = node_bf.SelectSingleNode("Tastatur2"); break;
                        case 2: node_taste = node_bf.SelectSingleNode("Tastatur3"); break;
                        case 3: node_taste = node_bf.SelectSingleNode("Tastatur4"); break;
                    }
                    // node_tasten is reused from the bar loop and now holds this layout's "Taste"
                    // elements.
                    node_tasten = node_taste.SelectNodes("Taste");
                    // A fresh key array per layout; the keyboards built from it below receive this
                    // same array reference.
                    Sense.ClassKey[] keys = new Sense.ClassKey[node_tasten.Count];
                    // Highest zero-based slot index met among "WertNN" keys in this layout, reset
                    // for each layout.
                    int iMaxIndex = 0;
                    for (int i = 0; i < node_tasten.Count; i++)
                    {
                        keys[i] = new Sense.ClassKey(0, 0, 0, 0, 0, 0);
                        keys[i].Index = -1;
                        // Unlike the bar, section keys are placed freely: X and width are per
                        // mille of iDefaultWidth, Y and height per mille of iBfHoehe. With width
                        // 1024, iBfHoehe 240, Position-X 500, Position-Y 500, Breite 250 and Hoehe
                        // 250, the key sits at 512, 120 with size 256 × 60.
                        keys[i].Left = (int)Math.Round(iDefaultWidth * Globals.theApp.ConvertToDouble(node_tasten[i].SelectSingleNode("Position-X").InnerText) / 1000);
                        keys[i].Top = (int)Math.Round(iBfHoehe * Globals.theApp.ConvertToDouble(node_tasten[i].SelectSingleNode("Position-Y").InnerText) / 1000);
                        keys[i].Width = (int)Math.Round(iDefaultWidth * Globals.theApp.ConvertToDouble(node_tasten[i].SelectSingleNode("Breite").InnerText) / 1000);
                        keys[i].Height = (int)Math.Round(iBfHoehe * Globals.theApp.ConvertToDouble(node_tasten[i].SelectSingleNode("Hoehe").InnerText) / 1000);
                        // The function word is matched in the switch below; unlisted words leave
                        // the key with only its text, colors and icon.
                        string strFunktion = node_tasten[i].SelectSingleNode("Funktion").InnerText;
                        keys[i].Text1 = node_tasten[i].SelectSingleNode("Text").InnerText;
                        string strIcon = node_tasten[i].SelectSingleNode("Icon").InnerText;
                        // Font, text color and background colors are read the same way as for the
                        // bar keys.
                        keys[i].TextFont = new Font(FontFamily.GenericSansSerif, Globals.theApp.ConvertToInt(node_tasten[i].SelectSingleNode("Schriftgroesse").InnerText), FontStyle.Bold);
                        keys[i].TextColor = GetColor(node_tasten[i].SelectSingleNode("Schriftfarbe").InnerText);
                        keys[i].BgrColor = GetColor(node_tasten[i].SelectSingleNode("Hintergrundfarbe_oben").InnerText);
                        keys[i].BgrColor2 = GetColor(node_tasten[i].SelectSingleNode("Hintergrundfarbe_unten").InnerText);
                        // Any exception thrown while mapping the function word is caught and
                        // ignored, so the key keeps whatever the switch had set before the
                        // exception. For example, "HA12" with fewer than twelve entries in
                        // tcHA_Haupt leaves the configured text and no Control.
                        try
                        {
                            switch (strFunktion)
                            {
                                // Field words set Jump to the name of a text field ("tbLOS",
                                // "tbHA" and so on) instead of a Control; "GPS" jumps to
                                // "tbLATITUDE".
                                case "Los": keys[i].Jump = "tbLOS"; break;
                                case "Polternummer": keys[i].Jump = "tbPOLTER"; break;
                                case "Holznummer": keys[i].Jump = "tbHNr"; break;
                                case "Holzart": keys[i].Jump = "tbHA"; break;
                                case "Holzsorte": keys[i].Jump = "tbHS"; break;
                                case "Güteklasse": keys[i].Jump = "tbGKL"; break;
                                case "Stärkeklasse": keys[i].Jump = "tbSTKL"; break;
                                case "Stkl von": keys[i].Jump = "tbSTKL_VON"; break;
                                case "Stkl bis": keys[i].Jump = "tbSTKL_BIS"; break;
                                case "Stück": keys[i].Jump = "tbSTUECK"; break;
                                case "Kalamität": keys[i].Jump = "tbKal"; break;
                                case "Bemerkung": keys[i].Jump = "tbBemerk"; break;
                                case "Entrindung": keys[i].Jump = "tbENTR"; break;
                                case "Nutzungsart": keys[i].Jump = "tbNutz"; break;
                                case "Preis": keys[i].Jump = "tbPreis"; break;
                                case "Frei1": keys[i].Jump = "tbFrei1"; break;
                                case "Frei2": keys[i].Jump = "tbFrei2"; break;
                                case "Frei3": keys[i].Jump = "tbFrei3"; break;
                                case "GPS": keys[i].Jump = "tbLATITUDE"; break;
                                case "Gesamtstück": keys[i].Jump = "tbSTUECK_GES"; break;
                                // The arrow words map to paging controls here, not to the bar's
                                // "btUp" and "btDown".
                                case "Pfeil auf": keys[i].Control = "page_up"; break;
                                case "Pfeil ab": keys[i].Control = "page_down"; break;
                                // "Wert01" to "Wert30" mark list slots whose content is filled by
                                // the keyboard's arrays.
                                case "Wert01":
                                case "Wert02":
                                case "Wert03":
                                case "Wert04":
                                case "Wert05":
                                case "Wert06":
                                case "Wert07":
                                case "Wert08":
                                case "Wert09":
                                case "Wert10":
                                case "Wert11":
                                case "Wert12":
                                case "Wert13":
                                case "Wert14":
                                case "Wert15":
                                case "Wert16":
                                case "Wert17":
                                case "Wert18":
                                case "Wert19":
                                case "Wert20":
                                case "Wert21":
                                case "Wert22":
                                case "Wert23":
                                case "Wert24":
                                case "Wert25":
                                case "Wert26":
                                case "Wert27":
                                case "Wert28":
                                case "Wert29":
                                case "Wert30":
                                    // Characters 4 and 5 give the slot number: "Wert07" → "07" → 7
                                    // → Index 6. iMaxIndex keeps the highest such index and later
                                    // becomes the slot count.
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(4, 2)) - 1);
                                    if (keys[i].Index > iMaxIndex) iMaxIndex = keys[i].Index;
                                    // In the third layout (n == 2), slot keys also get flag 0x020;
                                    // in the other layouts slot keys keep their flags.
                                    if (n == 2)
                                        keys[i].Flags = 0x020;
                                    break;
                                // "HA1" to "HA9" take the digit after the two letters as a 1-based
                                // index into tcHA_Haupt. "HA3" → "3" → entry 2 becomes the text,
                                // and the control is "tbHA".
                                case "HA1":
                                case "HA2":
                                case "HA3":
                                case "HA4":
                                case "HA5":
                                case "HA6":
                                case "HA7":
                                case "HA8":
                                case "HA9":
                                    keys[i].Text1 = Globals.tcHA_Haupt[Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1];
                                    keys[i].Control = "tbHA";
                                    break;
                                // Two-digit variants read two characters: "HA11" → "11" → entry 10
                                // of tcHA_Haupt.
                                case "HA10":
                                case "HA11":
                                case "HA12":
                                    keys[i].Text1 = Globals.tcHA_Haupt[Globals.theApp.ConvertToInt(strFunktion.Substring(2, 2)) - 1];
                                    keys[i].Control = "tbHA";
                                    break;

                                // "HS1" to "HS12" follow the HA pattern, using tcHS_Haupt and
                                // control "tbHS".
                                case "HS1":
                                case "HS2":
                                case "HS3":
                                case "HS4":
                                case "HS5":
                                case "HS6":
                                case "HS7":
                                case "HS8":
                                case "HS9":
                                    keys[i].Text1 = Globals.tcHS_Haupt[Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1];
                                    keys[i].Control = "tbHS";
                                    break;
                                case "HS10":
                                case "HS11":
                                case "HS12":
                                    keys[i].Text1 = Globals.tcHS_Haupt[Globals.theApp.ConvertToInt(strFunktion.Substring(2, 2)) - 1];
                                    keys[i].Control = "tbHS";
                                    break;
                                // "Gkl" has three letters, so the number starts at character 3:
                                // "Gkl4" → "4" → entry 3 of tcGKL_Haupt, control "tbGKL".
                                case "Gkl1":
                                case "Gkl2":
                                case "Gkl3":
                                case "Gkl4":
                                case "Gkl5":
                                case "Gkl6":
                                case "Gkl7":
                                case "Gkl8":
                                case "Gkl9":
                                    keys[i].Text1 = Globals.tcGKL_Haupt[Globals.theApp.ConvertToInt(strFunktion.Substring(3, 1)) - 1];
                                    keys[i].Control = "tbGKL";
                                    break;
                                case "Gkl10":
                                case "Gkl11":
                                case "Gkl12":
                                    keys[i].Text1 = Globals.tcGKL_Haupt[Globals.theApp.ConvertToInt(strFunktion.Substring(3, 2)) - 1];
                                    keys[i].Control = "tbGKL";
                                    break;
                                // "Stkl" has four letters, so the digit is character 4: "Stkl5" →
                                // "5" → entry 4. The text comes from tcSTKL_KB, not from a
                                // "_Haupt" array, and only one-digit numbers are listed.
                                case "Stkl1":
                                case "Stkl2":
                                case "Stkl3":
                                case "Stkl4":
                                case "Stkl5":
                                case "Stkl6":
                                case "Stkl7":
                                case "Stkl8":
                                case "Stkl9":
                                    keys[i].Text1 = Globals.tcSTKL_KB[Globals.theApp.ConvertToInt(strFunktion.Substring(4, 1)) - 1];
                                    keys[i].Control = "tbSTKL";
                                    break;
                                // "Los1" to "Los9" show the integer from iLOS at position digit −
                                // 1 as text: "Los2" shows iLOS[1].
                                case "Los1":
                                case "Los2":
                                case "Los3":
                                case "Los4":
                                case "Los5":
                                case "Los6":
                                case "Los7":
                                case "Los8":
                                case "Los9":
                                    keys[i].Text1 = Globals.iLOS[Globals.theApp.ConvertToInt(strFunktion.Substring(3, 1)) - 1].ToString();
                                    keys[i].Control = "tbLOS";
                                    break;
                                // "Polter" has six letters, so the digit is character 6: "Polter4"
                                // → iPOLTER[3], control "tbPOLTER".
                                case "Polter1":
                                case "Polter2":
                                case "Polter3":
                                case "Polter4":
                                case "Polter5":
                                case "Polter6":
                                case "Polter7":
                                case "Polter8":
                                case "Polter9":
                                    keys[i].Text1 = Globals.iPOLTER[Globals.theApp.ConvertToInt(strFunktion.Substring(6, 1)) - 1].ToString();
                                    keys[i].Control = "tbPOLTER";
                                    break;
                                // "VB1" to "VB9" set a slot index from the digit after "VB" ("VB4"
                                // → Index 3) and flag 0x020. Unlike "WertNN", they do not raise
                                // iMaxIndex.
                                case "VB1":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                case "VB2":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                case "VB3":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                case "VB4":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                case "VB5":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                case "VB6":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                case "VB7":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                case "VB8":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                case "VB9":
                                    keys[i].Index = (Globals.theApp.ConvertToInt(strFunktion.Substring(2, 1)) - 1);
                                    keys[i].Flags = 0x020;
                                    break;
                                // The key gets the fixed text "WO : " and flag 0x020, replacing
                                // the configured text.
                                case "WO-Anzeige":
                                    keys[i].Text1 = "WO : ";
                                    keys[i].Control = "btWaldort";
                                    keys[i].Flags = 0x020;
                                    break;
                                // From here most words map one-to-one to control names that the
                                // screen code compares against.
                                case "WO-Übersicht": keys[i].Control = "btWoWahl"; break;
                                case "WO-Neu": keys[i].Control = "btWoNeu"; break;
                                case "Listenkopf1": keys[i].Control = "btListenkopf1"; break;
                                case "VB-Übersicht": keys[i].Control = "btVorbelegUeber"; break;
                                case "VB-Rund": keys[i].Control = "btVorbelegRund"; break;
                                case "VB-Schicht": keys[i].Control = "btVorbelegSchicht"; break;
                                case "Rundholz": keys[i].Control = "btRundholz"; break;
                                case "Schichtholz": keys[i].Control = "btSchichtholz"; break;
                                case "Mantel-Neu": keys[i].Control = "btMantelNeu"; break;
                                case "Mantel-Über": keys[i].Control = "btMantelUeber"; break;
                                case "Sektions-Neu": keys[i].Control = "btHoehenNeu"; break;
                                case "Sektions-Über": keys[i].Control = "btHoehenUeber"; break;
                                case "Los-Übersicht": keys[i].Control = "btLosUeber"; break;
                                case "Polter-Übersicht": keys[i].Control = "btPolterUeber"; break;
                                case "NF-Übersicht": keys[i].Control = "btNfUeber"; break;
                                case "P+1": keys[i].Control = "btPolterPlus"; break;
                                case "P-1": keys[i].Control = "btPolterMinus"; break;
                                case "FOM": keys[i].Control = "btFOM"; break;
                                // Jump "Feldname" is also one of the conditions that keep a key in
                                // place when portrait layouts hide keys in the third layout.
                                case "Feldname": keys[i].Jump = "Feldname"; break;

                                // Digit keys and the point send their own character: both texts
                                // become the function word, replacing the configured text.
                                case "0":
                                case "1":
                                case "2":
                                case "3":
                                case "4":
                                case "5":
                                case "6":
                                case "7":
                                case "8":
                                case "9":
                                case ".":
                                    keys[i].Text1 = strFunktion;
                                    keys[i].Text2 = strFunktion;
                                    break;
                                // Unlike the bar, "Enter" and "Tab" here share names with the bar
                                // keys ("btEnter", "btTab").
                                case "Enter": keys[i].Control = "btEnter"; break;
                                case "Tab": keys[i].Control = "btTab"; break;
                                case "Klammerstamm": keys[i].Control = "btKlst"; break;
                                case "Vorbelegungen": keys[i].Control = "btVorbel"; break;
                                case "VB-Auto": keys[i].Control = "btAuto"; break;
                                case "VB-Auto ein": keys[i].Control = "btAutoEin"; break;
                                case "VB-Auto aus": keys[i].Control = "btAutoAus"; break;
                                case "VB-Anlegen": keys[i].Control = "btKopieren"; break;
                                case "Etc": keys[i].Control = "btEtc"; break;
                                case "Anfang": keys[i].Control = "btAnfang"; break;
                                case "Ende": keys[i].Control = "btEnde"; break;
                                case "Satz löschen": keys[i].Control = "btLoeschen"; break;
                                case "HNr ein/aus": keys[i].Control = "btHnrEinAus"; break;
                                case "HNr ein": keys[i].Control = "btHnrEin"; break;
                                case "HNr aus": keys[i].Control = "btHnrAus"; break;
                                case "Kluppe ein/aus": keys[i].Control = "btKluppeEinAus"; break;
                                case "Kluppe ein": keys[i].Control = "btKluppeEin"; break;
                                case "Kluppe aus": keys[i].Control = "btKluppeAus"; break;
                                case "Vorschau/Ausdruck": keys[i].Control = "btEval"; break;
                                case "Listen Summe": keys[i].Control = "btListenSumme"; break;
                                case "Los Summe": keys[i].Control = "btLosSumme"; break;
                                case "Polter Summe": keys[i].Control = "btPolterSumme"; break;
                                case "Suchen": keys[i].Control = "btSuchen"; break;

                                // In section 3 ("Mantelvermessung") this key becomes blank: its
                                // text and icon name are cleared and no control is set, so the
                                // flag checks below skip it too.
                                case "Umbuchung":
                                    if (k == 3)
                                    {
                                        keys[i].Text1 = "";
                                        strIcon = "";
                                    }
                                    else
                                        keys[i].Control = "btUmbuchung";
                                    break;

                                case "Übersicht": keys[i].Control = "btUebersicht"; break;
                                case "Hochrechnung": keys[i].Control = "btHochrechnung"; break;
                                case "Favoriten": keys[i].Control = "btFavoriten"; break;
                                case "Datensicherung": keys[i].Control = "btDatensicherung"; break;
                                case "10-er Signal": keys[i].Control = "bt10er"; break;
                                case "Spracherkennung": keys[i].Control = "btSTT"; break;

                                case "/fm": keys[i].Control = "btProFm"; break;
                                case "/einh": keys[i].Control = "btProEinh"; break;
                            }
                        }
                        catch
                        {
                        }
                        // These two checks run after the switch, so text set by the switch counts.
                        // Icon without text gives flag 0x2000, and icon with text gives 0x100.
                        // Both assign rather than combine, so they replace a 0x020 set above when
                        // an icon name is present.
                        if (strIcon.Length > 1 && keys[i].Text1 == "")
                            keys[i].Flags = 0x2000;
                        if (strIcon.Length > 1 && keys[i].Text1 != "")
                            keys[i].Flags = 0x100;
                        // The same icon mapping as the bar, plus further names such as
                        // "Favoriten", "Open", "Auswahl", "Backup" and the section pictures; an
                        // unlisted name leaves the key without an icon.
                        switch (strIcon)
                        {
                            case "Back":
                                keys[i].Icon = bmpBack;
                                keys[i].Icon_Pressed = bmpBack;
                                break;
                            case "Del":
                                keys[i].Icon = bmpDel;
                                keys[i].Icon_Pressed = bmpDel;
                                break;
                            case "Arrow_Left":
                                keys[i].Icon = bmpLeft;
                                keys[i].Icon_Pressed = bmpLeft;
                                break;
                            case "Arrow_Right":
                                keys[i].Icon = bmpRight;
                                keys[i].Icon_Pressed = bmpRight;
                                break;
                            case "Arrow_Up":
                                keys[i].Icon = bmpUp;
                                keys[i].Icon_Pressed = bmpUp;
                                break;
                            case "Arrow_Down":
                                keys[i].Icon = bmpDown;
                                keys[i].Icon_Pressed = bmpDown;
                                break;
                            case "Tab":
                                keys[i].Icon = bmpTab;
                                keys[i].Icon_Pressed = bmpTab;
                                break;
                            case "OK":
                                keys[i].Icon = bmpOk;
                                keys[i].Icon_Pressed = bmpOk;
                                break;
                            case "OK_Black":
                                keys[i].Icon = bmpOk_Black;
                                keys[i].Icon_Pressed = bmpOk_Black;
                                break;
                            case "OK_White":
                                keys[i].Icon = bmpOk_White;
                                keys[i].Icon_Pressed = bmpOk_White;
                                break;
                            case "Return":
                                keys[i].Icon = bmpReturn;
                                keys[i].Icon_Pressed = bmpReturn;
                                break;
                            case "Shift":
                                keys[i].Icon = Rundholz.Properties.Resources.Shift;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Shift;
                                break;
                            case "Print_Preview":
                                keys[i].Icon = bmpPrint_preview;
                                keys[i].Icon_Pressed = bmpPrint_preview;
                                break;
                            case "Config":
                                keys[i].Icon = bmpConfig;
                                keys[i].Icon_Pressed = bmpConfig;
                                break;
                            case "Search":
                                keys[i].Icon = bmpSearch;
                                keys[i].Icon_Pressed = bmpSearch;
                                break;
                            case "Exchange":
                                keys[i].Icon = Rundholz.Properties.Resources.Exchange;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Exchange;
                                break;
                            case "Favoriten":
                                keys[i].Icon = Rundholz.Properties.Resources.Favoriten;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Favoriten;
                                break;
                            case "First":
                                keys[i].Icon = bmpFirst;
                                keys[i].Icon_Pressed = bmpFirst;
                                break;
                            case "Last":
                                keys[i].Icon = bmpLast;
                                keys[i].Icon_Pressed = bmpLast;
                                break;
                            case "Delete":
                                keys[i].Icon = bmpDelete;
                                keys[i].Icon_Pressed = bmpDelete;
                                break;
                            case "Info":
                                keys[i].Icon = bmpInfo;
                                keys[i].Icon_Pressed = bmpInfo;
                                break;
                            case "Signum":
                                keys[i].Icon = Rundholz.Properties.Resources.Signum;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Signum;
                                break;
                            case "Calculator":
                                keys[i].Icon = bmpRechner;
                                keys[i].Icon_Pressed = bmpRechner;
                                break;
                            case "Backspace_Red":
                                keys[i].Icon = Rundholz.Properties.Resources.Backspace_Red;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Backspace_Red;
                                break;
                            case "Delete_Satz":
                                keys[i].Icon = bmpDelete_Satz;
                                keys[i].Icon_Pressed = bmpDelete_Satz;
                                break;
                            case "Open":
                                keys[i].Icon = bmpOpen;
                                keys[i].Icon_Pressed = bmpOpen;
                                break;
                            case "Auswahl":
                                keys[i].Icon = bmpAuswahl;
                                keys[i].Icon_Pressed = bmpAuswahl;
                                break;
                            case "Backup":
                                keys[i].Icon = bmpBackup;
                                keys[i].Icon_Pressed = bmpBackup;
                                break;
                            case "Modell":
                                keys[i].Icon = Rundholz.Properties.Resources.Modell;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Modell;
                                break;
                            case "Vorbelegung":
                                keys[i].Icon = Rundholz.Properties.Resources.Vorbelegung;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Vorbelegung;
                                break;
                            case "Rundholz":
                                keys[i].Icon = Rundholz.Properties.Resources.Rundholz;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Rundholz;
                                break;
                            case "Schichtholz":
                                keys[i].Icon = Rundholz.Properties.Resources.Schichtholz;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Schichtholz;
                                break;
                            case "Mantelvermessung":
                                keys[i].Icon = Rundholz.Properties.Resources.Mantelvermessung;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Mantelvermessung;
                                break;
                            case "Sektionsvermessung":
                                keys[i].Icon = Rundholz.Properties.Resources.Sektionsvermessung;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Sektionsvermessung;
                                break;
                            case "Kluppe":
                                keys[i].Icon = Rundholz.Properties.Resources.Kluppe;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.Kluppe;
                                break;
                            case "PolterPlus":
                                keys[i].Icon = Rundholz.Properties.Resources.PoltePlus;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.PoltePlus;
                                break;
                            case "HolzNr_Ein":
                                keys[i].Icon = Rundholz.Properties.Resources.HolzNr_Ein;
                                keys[i].Icon_Pressed = Rundholz.Properties.Resources.HolzNr_Ein;
                                break;
                            case "Klammerstamm":
                                keys[i].Icon = bmpKlammerstamm;
                                keys[i].Icon_Pressed = bmpKlammerstamm;
                                break;
                            case "Listenkopf":
                                keys[i].Icon = bmpListenkopf;
                                keys[i].Icon_Pressed = bmpListenkopf;
                                break;
                            case "FOM":
                                keys[i].Icon = bmpStammzahl;
                                keys[i].Icon_Pressed = bmpStammzahl;
                                break;
                            case "Mikrofon":
                                keys[i].Icon = bmpMicrophone;
                                keys[i].Icon_Pressed = bmpMicrophone;
                                break;
                        }
                    }
                    // The layout number decides the role: n = 0 is the main keyboard, n = 1 the
                    // HA/HS/GKL/STKL lists, n = 2 the LOS/POLTER/code lists and the vorbel
                    // keyboard, and n = 3 the etc keyboard.
                    switch (n)
                    {
                        case 0:
                            // Section keyboards sit directly above the bar: top = iDefaultHeight −
                            // iBfHoehe − bar height, for example 600 − 240 − 60 = 300. Main
                            // keyboards with lists use tcVORBEL/iVORBEL with 9 entries on one
                            // page.
                            if (k == 1) Globals.theApp.keyboards.keyb_rund = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Globals.theApp.keyboards.keyb_empty);
                            if (k == 2) Globals.theApp.keyboards.keyb_schicht = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Globals.theApp.keyboards.keyb_empty);
                            if (k == 3) Globals.theApp.keyboards.keyb_mantel = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Globals.theApp.keyboards.keyb_empty);
                            // keyb_hoehe, keyb_vorbel, keyb_mantelber and keyb_preise use the
                            // short overload without lists.
                            if (k == 4) Globals.theApp.keyboards.keyb_hoehe = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 5) Globals.theApp.keyboards.keyb_vorbel = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 7) Globals.theApp.keyboards.keyb_mantelber = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 8) Globals.theApp.keyboards.keyb_hoeheber = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Globals.theApp.keyboards.keyb_empty);
                            if (k == 9) Globals.theApp.keyboards.keyb_preise = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            // For section 5 the same key array also becomes keyb_krit, so
                            // keyb_vorbel and keyb_krit share one array reference.
                            if (k == 5) Globals.theApp.keyboards.keyb_krit = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 10) Globals.theApp.keyboards.keyb_stammzahl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Globals.theApp.keyboards.keyb_empty);
                            break;
                        case 1:
                            // Turns the highest zero-based slot index into a count: "Wert01" to
                            // "Wert12" give 11 + 1 = 12 slots. A layout without "WertNN" keys gets
                            // a count of 1.
                            iMaxIndex++;
                            if (k == 1)
                            {
                                // Page count, rounded up. For example, 23 entries on 5 slots give
                                // (23-1)/5+1 = 5 pages. An empty list gives 1 page.
                                int iSeiten = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                // All four list keyboards of a section share this one key array;
                                // only the arrays, the control name and the page count differ.
                                // With 30 entries and 12 slots, (30 − 1) / 12 + 1 = 3 pages.
                                Globals.theApp.keyboards.keyb_rundha = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                // iSeiten is recomputed for each list, because each array has its
                                // own length.
                                iSeiten = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_rundhs = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_rundgkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_rundstkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                            }
                            // Sections 2 and 3 repeat the section 1 set with their own fields.
                            if (k == 2)
                            {
                                int iSeiten = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_schichtha = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_schichths = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_schichtgkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_schichtstkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                            }
                            if (k == 3)
                            {
                                int iSeiten = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_mantelha = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_mantelhs = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_mantelgkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_mantelstkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                            }
                            // Section 5 builds each list twice, a vorbel and a krit keyboard, on
                            // the same keys and with the same page count.
                            if (k == 5)
                            {
                                int iSeiten = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_vorbelha = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.WriteLog("case 1");
                                Globals.theApp.keyboards.keyb_kritha = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.WriteLog("case 1 end");

                                iSeiten = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_vorbelhs = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_kriths = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_vorbelgkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_kritgkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                // The vorbel section has two STKL keyboards, for "tbSTKL_VON" and
                                // "tbSTKL_BIS", while the krit STKL keyboard uses "tbSTKL".
                                Globals.theApp.keyboards.keyb_vorbelstkl1 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL_VON", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_vorbelstkl2 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL_BIS", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_kritstkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                            }
                            // Section 8 builds three HA and three GKL keyboards that differ only
                            // in control names ("tbHA", "tbHA2", "tbHA3" and the GKL equivalents),
                            // all with the same page count.
                            if (k == 8)
                            {
                                int iSeiten = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_hoeheberha = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_hoeheberha2 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA2", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_hoeheberha3 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA3", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_hoeheberhs = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_hoehebergkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_hoehebergkl2 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL2", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_hoehebergkl3 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL3", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_hoeheberstkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                            }
                            // Section 10 repeats the section 1 set for the stammzahl fields.
                            if (k == 10)
                            {
                                int iSeiten = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_stammzahlha = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_stammzahlhs = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_stammzahlgkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                iSeiten = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_stammzahlstkl = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                            }
                            break;
                        // The third layout gives three differently adjusted copies: keys14 for
                        // LOS/POLTER/NF, keys15 for code lists such as ENTR, Kal and Nutz, and
                        // keys16 for the vorbel keyboard.
                        case 2:
                            // Same conversion from highest index to count as in the second layout.
                            iMaxIndex++;
                            // keys14 is built from Clone results of the parsed keys, so each of
                            // the three variants is adjusted on its own entries.
                            Sense.ClassKey[] keys14 = new Sense.ClassKey[keys.Length];
                            for (int i = 0; i < keys.Length; i++) keys14[i] = (Sense.ClassKey)keys[i].Clone();
                            // Only the first key with control "btVorbel" is examined, because the
                            // outer loop stops after it.
                            for (int i = 0; i < keys14.Length; i++)
                                if (keys14[i].Control == "btVorbel")
                                {
                                    for (int i1 = 0; i1 < keys14.Length; i1++)
                                    {
                                        if (i != i1)
                                            if (keys14[i].Left == keys14[i1].Left && keys14[i].Top == keys14[i1].Top)
                                            {
                                                // If another key has exactly the same Left and Top,
                                                // the "btVorbel" key itself moves to iDefaultWidth +
                                                // 10, beyond the keyboard's width, so the other key
                                                // at that spot remains.
                                                keys14[i].Left = (int)iDefaultWidth + 10;
                                                break;
                                            }
                                    }
                                    // Stops after the first "btVorbel" key whether or not it
                                    // overlapped.
                                    break;
                                }
                            // keys15 goes through the same step as keys14; the two differ only in
                            // the portrait adjustments below.
                            Sense.ClassKey[] keys15 = new Sense.ClassKey[keys.Length];
                            for (int i = 0; i < keys.Length; i++) keys15[i] = (Sense.ClassKey)keys[i].Clone();
                            for (int i = 0; i < keys15.Length; i++)
                                if (keys15[i].Control == "btVorbel")
                                {
                                    for (int i1 = 0; i1 < keys15.Length; i1++)
                                    {
                                        if (i != i1)
                                            if (keys15[i].Left == keys15[i1].Left && keys15[i].Top == keys15[i1].Top)
                                            {
                                                keys15[i].Left = (int)iDefaultWidth + 10;
                                                break;
                                            }
                                    }
                                    break;
                                }
                            // keys16 resolves the overlap the other way: the "btVorbel" key stays
                            // and every other key at exactly the same position moves beyond the
                            // width, without stopping at the first one.
                            Sense.ClassKey[] keys16 = new Sense.ClassKey[keys.Length];
                            for (int i = 0; i < keys.Length; i++) keys16[i] = (Sense.ClassKey)keys[i].Clone();
                            for (int i = 0; i < keys16.Length; i++)
                                if (keys16[i].Control == "btVorbel")
                                {
                                    for (int i1 = 0; i1 < keys16.Length; i1++)
                                        if (i != i1)
                                            if (keys16[i].Left == keys16[i1].Left && keys16[i].Top == keys16[i1].Top)
                                                keys16[i1].Left = (int)iDefaultWidth + 10;
                                    break;
                                }
                            // Portrait only. keys14 keeps its keys but hides the paging keys,
                            // while keys15 and keys16 keep only paging, "Feldname", "btVorbel" and
                            // slot keys.
                            if (orientation == Orientation.hochformat)
                            {
                                for (int i = 0; i < keys.Length; i++)
                                {
                                    // Paging keys leave the LOS/POLTER/NF layout in portrait,
                                    // since those keyboards are built with one page.
                                    if (keys14[i].Control == "page_up" || keys14[i].Control == "page_down")
                                        keys14[i].Left = (int)iDefaultWidth + 10;
                                    // Slot keys take half the screen width in portrait: 600 / 2 =
                                    // 300 pixels.
                                    if (keys14[i].Index >= 0)
                                        keys14[i].Width = (int)iDefaultWidth / 2;
                                    // Any key that is not a paging key, has no "Feldname" jump, is
                                    // not "btVorbel" and has no slot index moves beyond the width.
                                    if (keys16[i].Control != "page_up" && keys16[i].Control != "page_down" && keys16[i].Jump != "Feldname" && keys16[i].Control != "btVorbel" && keys16[i].Index == -1)
                                        keys16[i].Left = (int)iDefaultWidth + 10;
                                    if (keys15[i].Control != "page_up" && keys15[i].Control != "page_down" && keys15[i].Jump != "Feldname" && keys15[i].Control != "btVorbel" && keys15[i].Index == -1)
                                        keys15[i].Left = (int)iDefaultWidth + 10;
                                }
                            }
                            // LOS, POLTER and NF are built with the slot count as entries per page
                            // and a fixed page count of 1.
                            if (k == 1)
                            {
                                Globals.theApp.keyboards.keyb_rundlos = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_rundpolter = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_rundnf = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcNF, Globals.iNF, "tbNF", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                // Each code list is built only when its value array is non-null;
                                // otherwise the field keeps the keyboard from the start of the
                                // method. The page count comes from the length of the "_Lang" text
                                // array.
                                if (Globals.tcENTR != null)
                                {
                                    // For example, 7 ENTR texts and 5 slots give (7 − 1) / 5 + 1 =
                                    // 2 pages.
                                    int iSeiten = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_rundentr = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcKal != null)
                                {
                                    int iSeiten = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_rundschaden = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcNutz != null)
                                {
                                    int iSeiten = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_rundnutz = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcFrei1 != null)
                                {
                                    int iSeiten = (Globals.tcFrei1_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_rundfrei1 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcFrei1_Lang, Globals.tcFrei1, "tbFrei1", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcFrei2 != null)
                                {
                                    int iSeiten = (Globals.tcFrei2_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_rundfrei2 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcFrei2_Lang, Globals.tcFrei2, "tbFrei2", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcFrei3 != null)
                                {
                                    int iSeiten = (Globals.tcFrei3_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_rundfrei3 = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcFrei3_Lang, Globals.tcFrei3, "tbFrei3", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                            }
                            // Section 2 builds no NF and no Frei keyboards, only LOS, POLTER and
                            // the ENTR, Kal and Nutz lists.
                            if (k == 2)
                            {
                                Globals.theApp.keyboards.keyb_schichtlos = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_schichtpolter = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                if (Globals.tcENTR != null)
                                {
                                    int iSeiten = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_schichtentr = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcKal != null)
                                {
                                    int iSeiten = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_schichtschaden = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcNutz != null)
                                {
                                    int iSeiten = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_schichtnutz = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                            }
                            // Section 3 builds the same set as section 2 for the Mantel fields.
                            if (k == 3)
                            {
                                Globals.theApp.keyboards.keyb_mantellos = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_mantelpolter = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                if (Globals.tcENTR != null)
                                {
                                    int iSeiten = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_mantelentr = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcKal != null)
                                {
                                    int iSeiten = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_mantelschaden = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcNutz != null)
                                {
                                    int iSeiten = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_mantelnutz = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                            }
                            // Section 5 also builds the krit keyboards and the "Umbuch" from/to
                            // pairs for LOS, POLTER, Kal and Nutz from the same key arrays, each
                            // pair differing only in its control name.
                            if (k == 5)
                            {
                                Globals.theApp.keyboards.keyb_vorbellos = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_kritlos = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_vorbelpolter = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_kritpoltervon = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER_VON", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_kritpolterbis = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER_BIS", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_umbuchlosvon = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbUmbuchLosVon", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_umbuchlosbis = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbUmbuchLosBis", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_umbuchpoltervon = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbUmbuchPolterVon", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_umbuchpolterbis = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbUmbuchPolterBis", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                if (Globals.tcKal != null)
                                {
                                    int iSeiten = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_vorbelschaden = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                    Globals.theApp.keyboards.keyb_umbuchkalvon = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcKal_Lang, Globals.tcKal, "tbUmbuchKalVon", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                    Globals.theApp.keyboards.keyb_umbuchkalbis = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcKal_Lang, Globals.tcKal, "tbUmbuchKalBis", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcNutz != null)
                                {
                                    int iSeiten = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_vorbelnutz = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                    Globals.theApp.keyboards.keyb_umbuchnutzvon = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcNutz_Lang, Globals.tcNutz, "tbUmbuchNutzVon", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                    Globals.theApp.keyboards.keyb_umbuchnutzbis = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcNutz_Lang, Globals.tcNutz, "tbUmbuchNutzBis", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                // Here the ENTR keyboard is built without a null check, using the
                                // length of tcENTR_Lang.
                                int ik2 = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_vorbelentr = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, ik2, Globals.theApp.keyboards.keyb_empty);
                            }
                            // Section 8 builds LOS, POLTER, Kal, Nutz and ENTR keyboards for the
                            // hoeheber fields.
                            if (k == 8)
                            {
                                Globals.theApp.keyboards.keyb_hoeheberlos = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_hoeheberpolter = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                if (Globals.tcKal != null)
                                {
                                    int iSeiten = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_hoeheberschaden = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcNutz != null)
                                {
                                    int iSeiten = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_hoehebernutz = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                int ik2 = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_hoeheberentr = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, ik2, Globals.theApp.keyboards.keyb_empty);
                            }
                            // Section 10 builds the same set as section 8 for the stammzahl
                            // fields.
                            if (k == 10)
                            {
                                Globals.theApp.keyboards.keyb_stammzahllos = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                Globals.theApp.keyboards.keyb_stammzahlpolter = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys14, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                                if (Globals.tcKal != null)
                                {
                                    int iSeiten = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_stammzahlschaden = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                if (Globals.tcNutz != null)
                                {
                                    int iSeiten = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Globals.theApp.keyboards.keyb_stammzahlnutz = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, iSeiten, Globals.theApp.keyboards.keyb_empty);
                                }
                                int ik2 = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                Globals.theApp.keyboards.keyb_stammzahlentr = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys15, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, ik2, Globals.theApp.keyboards.keyb_empty);
                            }
                            // Runs after keys14 and keys15 are built and only touches keys16. It
                            // comes after the portrait filter, which still needed the control
                            // "btVorbel" to keep that key in place.
                            for (int i = 0; i < keys16.Length; i++)
                            {
                                // Slot keys in the vorbel variant gain flag 0x8000 on top of their
                                // existing flags, through a bitwise OR.
                                if (keys16[i].Index >= 0)
                                    keys16[i].Flags |= 0x8000;
                                // In the vorbel keyboard the "btVorbel" key sends "btClose"
                                // instead.
                                if (keys16[i].Control == "btVorbel")
                                    keys16[i].Control = "btClose";
                            }
                            // The vorbel keyboards use tcVORBEL/iVORBEL with the slot count from
                            // this layout on one page; section 5 builds none.
                            if (k == 1) Globals.theApp.keyboards.keyb_rundvorbel = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys16, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                            if (k == 2) Globals.theApp.keyboards.keyb_schichtvorbel = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys16, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                            if (k == 3) Globals.theApp.keyboards.keyb_mantelvorbel = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys16, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                            if (k == 8) Globals.theApp.keyboards.keyb_hoehebervorbel = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys16, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);

                            if (k == 10) Globals.theApp.keyboards.keyb_stammzahlvorbel = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys16, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Globals.theApp.keyboards.keyb_empty);
                            break;
                        // The fourth layout is stored unchanged as the etc keyboard of sections 1,
                        // 2, 3, 5, 8 and 10.
                        case 3:
                            if (k == 1) Globals.theApp.keyboards.keyb_rundetc = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 2) Globals.theApp.keyboards.keyb_schichtetc = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 3) Globals.theApp.keyboards.keyb_manteletc = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 5) Globals.theApp.keyboards.keyb_vorbeletc = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 8) Globals.theApp.keyboards.keyb_hoeheberetc = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            if (k == 10) Globals.theApp.keyboards.keyb_stammzahletc = new Sense.ClassKeyboard(this, 0, (int)iDefaultHeight - iBfHoehe - Globals.theApp.keyboards.keyb_empty.Height, (int)iDefaultWidth, iBfHoehe, keys, Globals.theApp.keyboards.keyb_empty);
                            break;
                    }
                }
            }
            // KonfigKeyboardFav receives each section's main, HA, HS and GKL keyboards as built by
            // the loop, along with ref fields for the favourite variants it assigns, so it must
            // run after the loop.
            KonfigKeyboardFav(Globals.theApp.keyboards.keyb_rund, ref Globals.theApp.keyboards.keyb_rundfav, Globals.theApp.keyboards.keyb_rundha, ref Globals.theApp.keyboards.keyb_rundfavha, Globals.theApp.keyboards.keyb_rundhs, ref Globals.theApp.keyboards.keyb_rundfavhs, Globals.theApp.keyboards.keyb_rundgkl, ref Globals.theApp.keyboards.keyb_rundfavgkl);
            KonfigKeyboardFav(Globals.theApp.keyboards.keyb_schicht, ref Globals.theApp.keyboards.keyb_schichtfav, Globals.theApp.keyboards.keyb_schichtha, ref Globals.theApp.keyboards.keyb_schichtfavha, Globals.theApp.keyboards.keyb_schichths, ref Globals.theApp.keyboards.keyb_schichtfavhs, Globals.theApp.keyboards.keyb_schichtgkl, ref Globals.theApp.keyboards.keyb_schichtfavgkl);
            KonfigKeyboardFav(Globals.theApp.keyboards.keyb_mantel, ref Globals.theApp.keyboards.keyb_mantelfav, Globals.theApp.keyboards.keyb_mantelha, ref Globals.theApp.keyboards.keyb_mantelfavha, Globals.theApp.keyboards.keyb_mantelhs, ref Globals.theApp.keyboards.keyb_mantelfavhs, Globals.theApp.keyboards.keyb_mantelgkl, ref Globals.theApp.keyboards.keyb_mantelfavgkl);
            KonfigKeyboardFav(Globals.theApp.keyboards.keyb_hoeheber, ref Globals.theApp.keyboards.keyb_hoeheberfav, Globals.theApp.keyboards.keyb_hoeheberha, ref Globals.theApp.keyboards.keyb_hoeheberfavha, Globals.theApp.keyboards.keyb_hoeheberhs, ref Globals.theApp.keyboards.keyb_hoeheberfavhs, Globals.theApp.keyboards.keyb_hoehebergkl, ref Globals.theApp.keyboards.keyb_hoeheberfavgkl);
            KonfigKeyboardFav(Globals.theApp.keyboards.keyb_stammzahl, ref Globals.theApp.keyboards.keyb_stammzahlfav, Globals.theApp.keyboards.keyb_stammzahlha, ref Globals.theApp.keyboards.keyb_stammzahlfavha, Globals.theApp.keyboards.keyb_stammzahlhs, ref Globals.theApp.keyboards.keyb_stammzahlfavhs, Globals.theApp.keyboards.keyb_stammzahlgkl, ref Globals.theApp.keyboards.keyb_stammzahlfavgkl);

            // From here on the header ("Kopfdaten") settings are read; they size fields instead of
            // building keyboards.
            Globals.WriteLog("Kopfdaten");
            // node_kd is the root for both the general header settings and the per-list header
            // pages read below.
            XmlNode node_kd = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten");
            XmlNode node_Gschriftgroesse = node_kd.SelectSingleNode("Allgemein").SelectSingleNode("UeberSchriftgroesse");
            XmlNode node_Gschriftfarbe = node_kd.SelectSingleNode("Allgemein").SelectSingleNode("UeberSchriftfarbe");
            XmlNode node_hoehe = node_kd.SelectSingleNode("Allgemein").SelectSingleNode("Feldhoehe");
            XmlNode node_Fschriftgroesse = node_kd.SelectSingleNode("Allgemein").SelectSingleNode("FeldSchriftgroesse");
            // The heading size sets both FontSizeButton[0] and FontSizeLabel[1], after conversion
            // by GetFontSize; the field size sets FontSizeTextBox[0].
            FontSizeButton[0] = GetFontSize(Globals.theApp.ConvertToInt(node_Gschriftgroesse.InnerText));
            FontSizeLabel[1] = GetFontSize(Globals.theApp.ConvertToInt(node_Gschriftgroesse.InnerText));
            ForeColorLabel[1] = GetColor(node_Gschriftfarbe.InnerText);
            FontSizeTextBox[0] = GetFontSize(Globals.theApp.ConvertToInt(node_Fschriftgroesse.InnerText));
            // Field height is per mille of iDefaultHeight, then scaled by fFactorY, truncating at
            // each step. For example, 600 × 50 / 1000 = 30, then 30 × 1.25 = 37.5 → 37.
            iKopfFeldHoehe = (int)(iDefaultHeight * Globals.theApp.ConvertToDouble(node_hoehe.InnerText) / 1000);
            iKopfFeldHoehe = (int)(iKopfFeldHoehe * Globals.theApp.fFactorY);

            // These nodes are kept on Globals.theApp for other code; the loops below use only
            // "Lose" and "Polter".
            Globals.theApp.node_kopfdaten_liste = node_kd.SelectSingleNode("Liste");
            Globals.theApp.node_kopfdaten_lose = node_kd.SelectSingleNode("Lose");
            Globals.theApp.node_kopfdaten_polter = node_kd.SelectSingleNode("Polter");
            Globals.theApp.node_kopfdaten_nummernfolgen = node_kd.SelectSingleNode("Nummernfolgen");
            Globals.theApp.node_kopfdaten_waldorte = node_kd.SelectSingleNode("Waldorte");
            // Searches every Kopf/Seite/Feld under "Lose" for the field named "LOS". If several
            // match, the last one's "Stellen" wins, and StellenLos is left unchanged if none
            // matches.
            for (int n = 0; n < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; n++)
            {
                for (int m = 0; m < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[n].SelectNodes("Seite").Count; m++)
                {
                    for (int p = 0; p < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[n].SelectNodes("Seite")[m].SelectNodes("Feld").Count; p++)
                    {
                        if (Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[n].SelectNodes("Seite")[m].SelectNodes("Feld")[p].SelectSingleNode("Feldname").InnerText == "LOS")
                        {
                            StellenLos = Globals.theApp.ConvertToInt(Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[n].SelectNodes("Seite")[m].SelectNodes("Feld")[p].SelectSingleNode("Stellen").InnerText);
                        }

                    }
                }
            }
            // "Polter" has no "Kopf" level: fields are searched under Seite/Feld directly, and
            // again the last "POLTER" match wins.
            for (int m = 0; m < Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count; m++)
            {
                for (int p = 0; p < Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[m].SelectNodes("Feld").Count; p++)
                {
                    if (Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[m].SelectNodes("Feld")[p].SelectSingleNode("Feldname").InnerText == "POLTER")
                    {
                        StellenPolter = Globals.theApp.ConvertToInt(Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[m].SelectNodes("Feld")[p].SelectSingleNode("Stellen").InnerText);
                    }

                }
            }
            // Only a positive digit count changes the datasets; zero or a value never set leaves
            // their LOS fields as defined.
            if (StellenLos > 0)
            {
                for (int n = 0; n < dsLosdaten.Fields.Length; n++)
                    if (dsLosdaten.Fields[n].Name == "LOS")
                    {
                        // Before and Length both get the digit count; with 6 digits a LOS field
                        // gets Before 6 and Length 6, in each of the seven datasets that has a LOS
                        // field.
                        dsLosdaten.Fields[n].Before = StellenLos;
                        dsLosdaten.Fields[n].Length = StellenLos;
                    }
                for (int n = 0; n < dsPolterdaten.Fields.Length; n++)
                    if (dsPolterdaten.Fields[n].Name == "LOS")
                    {
                        dsPolterdaten.Fields[n].Before = StellenLos;
                        dsPolterdaten.Fields[n].Length = StellenLos;
                    }
                for (int n = 0; n < dsVorbeldaten.Fields.Length; n++)
                    if (dsVorbeldaten.Fields[n].Name == "LOS")
                    {
                        dsVorbeldaten.Fields[n].Before = StellenLos;
                        dsVorbeldaten.Fields[n].Length = StellenLos;
                    }
                for (int n = 0; n < dsHolzdaten.Fields.Length; n++)
                    if (dsHolzdaten.Fields[n].Name == "LOS")
                    {
                        dsHolzdaten.Fields[n].Before = StellenLos;
                        dsHolzdaten.Fields[n].Length = StellenLos;
                    }
                for (int n = 0; n < dsManteldaten.Fields.Length; n++)
                    if (dsManteldaten.Fields[n].Name == "LOS")
                    {
                        dsManteldaten.Fields[n].Before = StellenLos;
                        dsManteldaten.Fields[n].Length = StellenLos;
                    }
                for (int n = 0; n < dsHoehedaten.Fields.Length; n++)
                    if (dsHoehedaten.Fields[n].Name == "LOS")
                    {
                        dsHoehedaten.Fields[n].Before = StellenLos;
                        dsHoehedaten.Fields[n].Length = StellenLos;
                    }
                for (int n = 0; n < dsSektionsdaten.Fields.Length; n++)
                    if (dsSektionsdaten.Fields[n].Name == "LOS")
                    {
                        dsSektionsdaten.Fields[n].Before = StellenLos;
                        dsSektionsdaten.Fields[n].Length = StellenLos;
                    }
            }
            // The same rule for POLTER, applied to six datasets; dsLosdaten is not among them.
            if (StellenPolter > 0)
            {
                for (int n = 0; n < dsPolterdaten.Fields.Length; n++)
                    if (dsPolterdaten.Fields[n].Name == "POLTER")
                    {
                        dsPolterdaten.Fields[n].Before = StellenPolter;
                        dsPolterdaten.Fields[n].Length = StellenPolter;
                    }
                for (int n = 0; n < dsVorbeldaten.Fields.Length; n++)
                    if (dsVorbeldaten.Fields[n].Name == "POLTER")
                    {
                        dsVorbeldaten.Fields[n].Before = StellenPolter;
                        dsVorbeldaten.Fields[n].Length = StellenPolter;
                    }
                for (int n = 0; n < dsHolzdaten.Fields.Length; n++)
                    if (dsHolzdaten.Fields[n].Name == "POLTER")
                    {
                        dsHolzdaten.Fields[n].Before = StellenPolter;
                        dsHolzdaten.Fields[n].Length = StellenPolter;
                    }
                for (int n = 0; n < dsManteldaten.Fields.Length; n++)
                    if (dsManteldaten.Fields[n].Name == "POLTER")
                    {
                        dsManteldaten.Fields[n].Before = StellenPolter;
                        dsManteldaten.Fields[n].Length = StellenPolter;
                    }
                for (int n = 0; n < dsHoehedaten.Fields.Length; n++)
                    if (dsHoehedaten.Fields[n].Name == "POLTER")
                    {
                        dsHoehedaten.Fields[n].Before = StellenPolter;
                        dsHoehedaten.Fields[n].Length = StellenPolter;
                    }
                for (int n = 0; n < dsSektionsdaten.Fields.Length; n++)
                    if (dsSektionsdaten.Fields[n].Name == "POLTER")
                    {
                        dsSektionsdaten.Fields[n].Before = StellenPolter;
                        dsSektionsdaten.Fields[n].Length = StellenPolter;
                    }
            }

            // Collects the strength classes of group "Schicht" for the distribution keypads built
            // below.
            Globals.WriteLog("Stkl-Verteilung");
            // Clears twelve entries before counting, so names from an earlier run do not remain
            // beyond the new count.
            for (int i = 0; i < 12; i++ ) Globals.tcSTKL_Schicht[i] = "";
            Globals.iStklCount = 0;
            // Path Daten/Holzdaten/Staerkeklassen; each "Staerkeklasse" needs "Gruppe" and "Name"
            // children.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse") != null)
            {
                for (int n = 0; n < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse").Count; n++)
                {
                    // Only classes whose "Gruppe" is exactly "Schicht" are kept, in document
                    // order, filling tcSTKL_Schicht from index 0.
                    if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[n].SelectSingleNode("Gruppe").InnerText == "Schicht")
                    {
                        Globals.tcSTKL_Schicht[Globals.iStklCount] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[n].SelectSingleNode("Name").InnerText;
                        Globals.iStklCount++;
                    }
                }
            }
            // The count is capped at 12 after collecting, because the grids below have twelve
            // cells (3 × 4 or 4 × 3).
            if (Globals.iStklCount > 12) Globals.iStklCount = 12;


            // stk holds the class keys plus two extra keys ("+/-" and "Hochrechnung"). proz1 holds
            // the class keys plus "Hochrechnung". proz2 holds the class keys plus an eleven-key
            // number pad (digits 0 to 9 and the point).
            Globals.theApp.keyboards.stklverteilung_stk_keys_quer = new Sense.ClassKey[Globals.iStklCount + 2];
            Globals.theApp.keyboards.stklverteilung_proz1_keys_quer = new Sense.ClassKey[Globals.iStklCount + 1];
            Globals.theApp.keyboards.stklverteilung_proz2_keys_quer = new Sense.ClassKey[Globals.iStklCount + 11];
            // Landscape uses three rows of four classes; portrait uses four rows of three.
            if (orientation == Orientation.querformat)
            {
                // Height of the area between the top panel and the bar. With 600, a 60-pixel bar
                // and a 100-pixel panel it is 440, so each of three rows is 440 / 3 = 146 pixels
                // in integer division.
                Globals.iKeyHeight = (int)(iDefaultHeight - Globals.theApp.keyboards.keyb_empty.Height - PanelTopHeight);
                for (int n = 0; n < 3; n++)
                {
                    for (int m = 0; m < 4; m++)
                    {
                        // Row-major position: class 5 (index 5) lands in row 1, column 1, since 1
                        // × 4 + 1 = 5.
                        int iStkl = n * 4 + m;
                        if (iStkl < Globals.iStklCount)
                        {
                            // stk class keys start at x 224, leaving the left column for "+/-" and
                            // "Hochrechnung". The control is "btStkl" plus the 1-based number with
                            // two digits, so index 0 gives "btStkl01" and index 11 gives
                            // "btStkl12".
                            Globals.theApp.keyboards.stklverteilung_stk_keys_quer[iStkl] = new Sense.ClassKey(m * 200 + 224, n * Globals.iKeyHeight / 3, 200, Globals.iKeyHeight / 3, "", "btStkl" + String.Format("{0,2:00}", (iStkl + 1)), null, 0,
                                new Font("Tahoma", 25.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"), new Bitmap[] { });
                            // The proz keys use 160-pixel columns from x 0, so four columns end at
                            // 640, where the proz2 number pad begins.
                            Globals.theApp.keyboards.stklverteilung_proz1_keys_quer[iStkl] = new Sense.ClassKey(m * 160, n * Globals.iKeyHeight / 3, 160, Globals.iKeyHeight / 3, "", "btStkl" + String.Format("{0,2:00}", (iStkl + 1)), null, 0,
                                new Font("Tahoma", 25.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"), new Bitmap[] { });
                            Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[iStkl] = new Sense.ClassKey(m * 160, n * Globals.iKeyHeight / 3, 160, Globals.iKeyHeight / 3, "", "btStkl" + String.Format("{0,2:00}", (iStkl + 1)), null, 0,
                                new Font("Tahoma", 25.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"), new Bitmap[] { });
                        }
                    }
                }
                // "+/-" fills the upper half of the 224-pixel left column of the stk keypad.
                Globals.theApp.keyboards.stklverteilung_stk_keys_quer[Globals.iStklCount] = new Sense.ClassKey(0, 0, 224, Globals.iKeyHeight / 2, "+/-", "btPlusMinus", null, 0,
                    new Font(FontFamily.GenericSansSerif, 25.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("#293133"), new Bitmap[] { });
                // The "Hochrechnung" key has text and icon and uses flag 0x100, the same flag the
                // section loop sets for keys with both.
                Globals.theApp.keyboards.stklverteilung_stk_keys_quer[Globals.iStklCount + 1] = new Sense.ClassKey(0, Globals.iKeyHeight / 2, 224, Globals.iKeyHeight / 2, "Hochrechnung", "btHochrechnung", null, 0x100,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("#293133"), new Bitmap[] { bmpRechner, bmpRechner });

                // In proz1, "Hochrechnung" sits in the lower half at x 768 with width 256,
                // reaching the right edge at 1024.
                Globals.theApp.keyboards.stklverteilung_proz1_keys_quer[Globals.iStklCount] = new Sense.ClassKey(768, Globals.iKeyHeight * 2 / 4, 256, Globals.iKeyHeight / 2, "Hochrechnung", "btHochrechnung", null, 0x100,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("#293133"), new Bitmap[] { bmpRechner, bmpRechner });

                // The proz2 number pad takes columns 640, 768 and 896, each 128 wide, in four rows
                // of a quarter height, with 7 8 9 on top.
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount] = new Sense.ClassKey(640, 0 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "7", "7", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 1] = new Sense.ClassKey(768, 0 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "8", "8", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 2] = new Sense.ClassKey(896, 0 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "9", "9", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 3] = new Sense.ClassKey(640, 1 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "4", "4", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 4] = new Sense.ClassKey(768, 1 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "5", "5", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 5] = new Sense.ClassKey(896, 1 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "6", "6", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 6] = new Sense.ClassKey(640, 2 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "1", "1", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 7] = new Sense.ClassKey(768, 2 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "2", "2", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 8] = new Sense.ClassKey(896, 2 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "3", "3", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 9] = new Sense.ClassKey(640, 3 * Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, ".", ".", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                // The "0" key is double width (256), taking the place of two pad columns next to
                // the point.
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 10] = new Sense.ClassKey(768, 3 * Globals.iKeyHeight / 4, 256, Globals.iKeyHeight / 4, "0", "0", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });

                // The landscape keypads use fixed 1024 × 600 figures: full width, from the panel
                // down to the top of the bar.
                Globals.theApp.keyboards.keyb_stklverteilung_stk = new Sense.ClassKeyboard(this, 0, PanelTopHeight, 1024, 600 - Globals.theApp.keyboards.keyb_empty.Height - PanelTopHeight, Globals.theApp.keyboards.stklverteilung_stk_keys_quer, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_stklverteilung_proz1 = new Sense.ClassKeyboard(this, 0, PanelTopHeight, 1024, 600 - Globals.theApp.keyboards.keyb_empty.Height - PanelTopHeight, Globals.theApp.keyboards.stklverteilung_proz1_keys_quer, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_stklverteilung_proz2 = new Sense.ClassKeyboard(this, 0, PanelTopHeight, 1024, 600 - Globals.theApp.keyboards.keyb_empty.Height - PanelTopHeight, Globals.theApp.keyboards.stklverteilung_proz2_keys_quer, Globals.theApp.keyboards.keyb_empty);
            }
            else
            {
                // Same height formula as landscape, now divided into sixths or eighths.
                Globals.iKeyHeight = (int)(iDefaultHeight - Globals.theApp.keyboards.keyb_empty.Height - PanelTopHeight);
                for (int n = 0; n < 4; n++)
                {
                    for (int m = 0; m < 3; m++)
                    {
                        // Row-major over three columns: index 7 lands in row 2, column 1, since 2
                        // × 3 + 1 = 7.
                        int iStkl = n * 3 + m;
                        if (iStkl < Globals.iStklCount)
                        {
                            // The stk class rows are a sixth of the height, so four rows fill 4/6,
                            // leaving the bottom third for "+/-" and "Hochrechnung"; the font is
                            // 23 points instead of 25.
                            Globals.theApp.keyboards.stklverteilung_stk_keys_quer[iStkl] = new Sense.ClassKey(m * 200, n * Globals.iKeyHeight / 6, 200, Globals.iKeyHeight / 6, "", "btStkl" + String.Format("{0,2:00}", (iStkl + 1)), null, 0,
                                new Font("Tahoma", 23.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"), new Bitmap[] { });
                            // The proz rows are an eighth of the height, so four class rows fill
                            // the top half, above the number pad rows 4 to 7.
                            Globals.theApp.keyboards.stklverteilung_proz1_keys_quer[iStkl] = new Sense.ClassKey(m * 200, n * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "", "btStkl" + String.Format("{0,2:00}", (iStkl + 1)), null, 0,
                                new Font("Tahoma", 23.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"), new Bitmap[] { });
                            Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[iStkl] = new Sense.ClassKey(m * 200, n * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "", "btStkl" + String.Format("{0,2:00}", (iStkl + 1)), null, 0,
                                new Font("Tahoma", 23.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"), new Bitmap[] { });
                        }
                    }
                }
                // "+/-" and "Hochrechnung" share the bottom third, 300 pixels each across the
                // 600-pixel width.
                Globals.theApp.keyboards.stklverteilung_stk_keys_quer[Globals.iStklCount] = new Sense.ClassKey(0, 4 * Globals.iKeyHeight / 6, 300, Globals.iKeyHeight / 3, "+/-", "btPlusMinus", null, 0,
                    new Font(FontFamily.GenericSansSerif, 25.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("#293133"), new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_stk_keys_quer[Globals.iStklCount + 1] = new Sense.ClassKey(300, 4 * Globals.iKeyHeight / 6, 300, Globals.iKeyHeight / 3, "Hochrechnung", "btHochrechnung", null, 0x100,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("#293133"), new Bitmap[] { bmpRechner, bmpRechner });

                Globals.theApp.keyboards.stklverteilung_proz1_keys_quer[Globals.iStklCount] = new Sense.ClassKey(300, 4 * Globals.iKeyHeight / 6, 300, Globals.iKeyHeight / 3, "Hochrechnung", "btHochrechnung", null, 0x100,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, GetColor("#293133"), new Bitmap[] { bmpRechner, bmpRechner });

                // The portrait number pad takes columns 0, 200 and 400 in rows 4 to 7 of eighths,
                // under the class grid.
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount] = new Sense.ClassKey(0, 4 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "7", "7", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 1] = new Sense.ClassKey(200, 4 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "8", "8", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 2] = new Sense.ClassKey(400, 4 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "9", "9", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 3] = new Sense.ClassKey(0, 5 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "4", "4", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 4] = new Sense.ClassKey(200, 5 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "5", "5", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 5] = new Sense.ClassKey(400, 5 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "6", "6", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 6] = new Sense.ClassKey(0, 6 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "1", "1", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 7] = new Sense.ClassKey(200, 6 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "2", "2", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 8] = new Sense.ClassKey(400, 6 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "3", "3", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 9] = new Sense.ClassKey(0, 7 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, ".", ".", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });
                // "0" is again double width (400) next to the point.
                Globals.theApp.keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 10] = new Sense.ClassKey(200, 7 * Globals.iKeyHeight / 8, 400, Globals.iKeyHeight / 8, "0", "0", 0,
                    new Font(FontFamily.GenericSansSerif, 15.0f, FontStyle.Bold), Color.Black, Color.White, Color.Gray, new Bitmap[] { });

                // The portrait keypads use fixed 600 × 1024 figures.
                Globals.theApp.keyboards.keyb_stklverteilung_stk = new Sense.ClassKeyboard(this, 0, PanelTopHeight, 600, 1024 - Globals.theApp.keyboards.keyb_empty.Height - PanelTopHeight, Globals.theApp.keyboards.stklverteilung_stk_keys_quer, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_stklverteilung_proz1 = new Sense.ClassKeyboard(this, 0, PanelTopHeight, 600, 1024 - Globals.theApp.keyboards.keyb_empty.Height - PanelTopHeight, Globals.theApp.keyboards.stklverteilung_proz1_keys_quer, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_stklverteilung_proz2 = new Sense.ClassKeyboard(this, 0, PanelTopHeight, 600, 1024 - Globals.theApp.keyboards.keyb_empty.Height - PanelTopHeight, Globals.theApp.keyboards.stklverteilung_proz2_keys_quer, Globals.theApp.keyboards.keyb_empty);
            }
            Globals.WriteLog("Finish");

            // Offset by which the bar exceeds 40 pixels; a 60-pixel bar gives 20 and a 40-pixel
            // bar gives 0. The keyboards below subtract it from their fixed tops so they keep
            // sitting directly above the bar.
            Globals.iFixHeight = Globals.theApp.keyboards.keyb_empty.Height - 40;

            // The alpha, selection and digit keyboards are rebuilt with fixed sizes per
            // orientation.
            if (orientation == Orientation.querformat)
            {
                // Landscape alpha keyboard: 1024 × 280, top 280 − iFixHeight, for example 260 with
                // a 60-pixel bar.
                Globals.theApp.keyboards.keyb_alpha = new Sense.ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Globals.theApp.keyboards.alpha_keys_quer, Globals.theApp.keyboards.keyb_empty);
                // The three selection keyboards share tcAUSWAHL_Lang/tcAUSWAHL and control
                // "tbLISTE1", with 5, 10 or 20 entries per page on 10 pages.
                Globals.theApp.keyboards.keyb_auswahl = new Sense.ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Globals.theApp.keyboards.auswahl_keys_quer, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 5, 10, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_auswahl10 = new Sense.ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Globals.theApp.keyboards.auswahl10_keys_quer, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 10, 10, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_auswahl20 = new Sense.ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Globals.theApp.keyboards.auswahl20_keys_quer, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 20, 10, Globals.theApp.keyboards.keyb_empty);
                // keyb_hnrset and keyb_poltergruppe reuse the 5-entry selection layout with one
                // page and their own arrays.
                Globals.theApp.keyboards.keyb_hnrset = new Sense.ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Globals.theApp.keyboards.auswahl_keys_quer, Globals.tcHNRSET_Lang, Globals.tcHNRSET, "tbHNRSET", 5, 1, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_poltergruppe = new Sense.ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Globals.theApp.keyboards.auswahl_keys_quer, Globals.tcGRUPPE, Globals.tcGRUPPE, "tbGRUPPE", 5, 1, Globals.theApp.keyboards.keyb_empty);
            }
            else
            {
                // Portrait scales the alpha keys from 1024 to 600 pixels only if the first key is
                // wider than 90. A layout already at or below that width, including one scaled
                // before, is not shrunk again.
                if (Globals.theApp.keyboards.alpha_keys_hoch[0].Width > 90)
                {
                    for (int n = 0; n < Globals.theApp.keyboards.alpha_keys_hoch.Length; n++)
                    {
                        // 0.5859375 is 600 / 1024. A key at left 512 moves to 300, and a width of
                        // 100 becomes round(58.59) = 59.
                        Globals.theApp.keyboards.alpha_keys_hoch[n].Left = (int)Math.Round(0.5859375 * Globals.theApp.keyboards.alpha_keys_hoch[n].Left);
                        Globals.theApp.keyboards.alpha_keys_hoch[n].Width = (int)Math.Round(0.5859375 * Globals.theApp.keyboards.alpha_keys_hoch[n].Width);
                    }
                }
                // Portrait alpha keyboard: 600 × 450, top 534 − iFixHeight.
                Globals.theApp.keyboards.keyb_alpha = new Sense.ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Globals.theApp.keyboards.alpha_keys_hoch, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_auswahl = new Sense.ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Globals.theApp.keyboards.auswahl_keys_hoch, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 5, 10, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_auswahl10 = new Sense.ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Globals.theApp.keyboards.auswahl10_keys_hoch, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 10, 10, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_auswahl20 = new Sense.ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Globals.theApp.keyboards.auswahl20_keys_hoch, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 20, 10, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_hnrset = new Sense.ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Globals.theApp.keyboards.auswahl_keys_hoch, Globals.tcHNRSET_Lang, Globals.tcHNRSET, "tbHNRSET", 5, 1, Globals.theApp.keyboards.keyb_empty);
                Globals.theApp.keyboards.keyb_poltergruppe = new Sense.ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Globals.theApp.keyboards.auswahl_keys_hoch, Globals.tcGRUPPE, Globals.tcGRUPPE, "tbGRUPPE", 5, 1, Globals.theApp.keyboards.keyb_empty);
            }

            // keyb_ziffern is rebuilt with the final bar as its last argument and moved up by
            // iFixHeight, replacing the one from the start of the method.
            Globals.theApp.keyboards.keyb_ziffern = new Sense.ClassKeyboard(this, 684, 230 - Globals.iFixHeight, 340, 330, Globals.theApp.keyboards.ziffern_keys_quer, Globals.theApp.keyboards.keyb_empty);

            // Every alpha key gets the "#293133" color as its upper background and white as its
            // lower one, whatever its key array set.
            for (int n = 0; n < Globals.theApp.keyboards.keyb_alpha.keys.Length; n++)
            {
                Globals.theApp.keyboards.keyb_alpha.keys[n].BgrColor2 = Color.White;
                Globals.theApp.keyboards.keyb_alpha.keys[n].BgrColor = GetColor("#293133");
                // With strTastatur "SLV", the ü, ö and ä keys become š, č and ž, with Text2 set to
                // the capital letter. Matching is on Text1, so a key whose text differs is left
                // alone.
                if (Globals.theApp.strTastatur == "SLV")
                {
                    if (Globals.theApp.keyboards.keyb_alpha.keys[n].Text1 == "ü")
                    {
                        Globals.theApp.keyboards.keyb_alpha.keys[n].Text1 = "š";
                        Globals.theApp.keyboards.keyb_alpha.keys[n].Text2 = "Š";
                    }
                    if (Globals.theApp.keyboards.keyb_alpha.keys[n].Text1 == "ö")
                    {
                        Globals.theApp.keyboards.keyb_alpha.keys[n].Text1 = "č";
                        Globals.theApp.keyboards.keyb_alpha.keys[n].Text2 = "Č";
                    }
                    if (Globals.theApp.keyboards.keyb_alpha.keys[n].Text1 == "ä")
                    {
                        Globals.theApp.keyboards.keyb_alpha.keys[n].Text1 = "ž";
                        Globals.theApp.keyboards.keyb_alpha.keys[n].Text2 = "Ž";
                    }
                }
            }
        }
    }
}
