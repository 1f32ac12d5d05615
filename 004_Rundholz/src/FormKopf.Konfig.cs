/*
 * Sets up the header-data dialog from an XML layout and handles its preset, timer and
 * contact-search events. Konfig chooses the list or lot dataset by id_Los and binds the fixed text
 * boxes to its fields. It then walks the Kopf/Seite/Feld nodes of the chosen header to add, size,
 * colour and number the controls of the current page. PresetKopf, PresetLos and the preset timers
 * fill empty fields either from a choice list or from the last stored record. The search buttons
 * load FormKontakte's filter, file and column mapping from the same XML, which Konfig stores in
 * node_kopfdaten_header, so Konfig must run before them.
 */
namespace Rundholz {
	using System;
	using System.Xml;
	using System.Drawing;
	using System.Windows.Forms;
	using Sense;

	////////////////////////////////////////////////////////////////////

	// Dialog KOPFDATEN
	public partial class FormKopf : FormDb {

		/// <summary>
		/// An id_Los of 0 selects list mode (dsKopfdaten, prefix "LISTE"); any other value selects
		/// lot mode (dsLosdaten, prefix "LOS"). In lot mode tbLISTE7 is bound to the field "LOS7",
		/// but the control keeps its LISTE name in both modes.
		/// </summary>
		public void Konfig() {
			string strPrefix;
			if (Globals.theApp.id_Los == 0) {
				this.Dataset = Globals.theApp.dsKopfdaten;
				this.node_kopfdaten_header = Globals.theApp.node_kopfdaten_liste;
				strPrefix = "LISTE";
			}
			else {
				this.Dataset = Globals.theApp.dsLosdaten;
				this.node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
				strPrefix = "LOS";
			}

			// LISTE and HNRSET always bind to dsKopfdaten and LOS always binds to dsLosdaten,
			// whatever the mode. DATUM, the 40 numbered fields and the coordinates follow
			// this.Dataset.
			tbLISTE.SetProperties(Globals.theApp.dsKopfdaten.Field("LISTE"), 0x8000, null, lbLISTE, null, 0);
			tbHNRSET.SetProperties(Globals.theApp.dsKopfdaten.Field("HNRSET"), 0x8000, Globals.theApp.keyboards.keyb_hnrset, lbHNRSET, null, 5);
			tbLOS.SetProperties(Globals.theApp.dsLosdaten.Field("LOS"), 0x8000, null, lbLOS, null, 1);
			tbDATUM.SetProperties(this.Dataset.Field("DATUM"), 0x8000, null, lbDATUM, null, 3);
			tbLISTE1.SetProperties(this.Dataset.Field(strPrefix + "1"), 0x8000, null, lbLISTE1, null, 6);
			tbLISTE2.SetProperties(this.Dataset.Field(strPrefix + "2"), 0x8000, null, lbLISTE2, null, 6);
			tbLISTE3.SetProperties(this.Dataset.Field(strPrefix + "3"), 0x8000, null, lbLISTE3, null, 6);
			tbLISTE4.SetProperties(this.Dataset.Field(strPrefix + "4"), 0x8000, null, lbLISTE4, null, 6);
			tbLISTE5.SetProperties(this.Dataset.Field(strPrefix + "5"), 0x8000, null, lbLISTE5, null, 6);
			tbLISTE6.SetProperties(this.Dataset.Field(strPrefix + "6"), 0x8000, null, lbLISTE6, null, 6);
			tbLISTE7.SetProperties(this.Dataset.Field(strPrefix + "7"), 0x8000, null, lbLISTE7, null, 6);
			tbLISTE8.SetProperties(this.Dataset.Field(strPrefix + "8"), 0x8000, null, lbLISTE8, null, 6);
			tbLISTE9.SetProperties(this.Dataset.Field(strPrefix + "9"), 0x8000, null, lbLISTE9, null, 6);
			tbLISTE10.SetProperties(this.Dataset.Field(strPrefix + "10"), 0x8000, null, lbLISTE10, null, 6);
			tbLISTE11.SetProperties(this.Dataset.Field(strPrefix + "11"), 0x8000, null, lbLISTE11, null, 6);
			tbLISTE12.SetProperties(this.Dataset.Field(strPrefix + "12"), 0x8000, null, lbLISTE12, null, 6);
			tbLISTE13.SetProperties(this.Dataset.Field(strPrefix + "13"), 0x8000, null, lbLISTE13, null, 6);
			tbLISTE14.SetProperties(this.Dataset.Field(strPrefix + "14"), 0x8000, null, lbLISTE14, null, 6);
			tbLISTE15.SetProperties(this.Dataset.Field(strPrefix + "15"), 0x8000, null, lbLISTE15, null, 6);
			tbLISTE16.SetProperties(this.Dataset.Field(strPrefix + "16"), 0x8000, null, lbLISTE16, null, 6);
			tbLISTE17.SetProperties(this.Dataset.Field(strPrefix + "17"), 0x8000, null, lbLISTE17, null, 6);
			tbLISTE18.SetProperties(this.Dataset.Field(strPrefix + "18"), 0x8000, null, lbLISTE18, null, 6);
			tbLISTE19.SetProperties(this.Dataset.Field(strPrefix + "19"), 0x8000, null, lbLISTE19, null, 6);
			tbLISTE20.SetProperties(this.Dataset.Field(strPrefix + "20"), 0x8000, null, lbLISTE20, null, 6);
			tbLISTE21.SetProperties(this.Dataset.Field(strPrefix + "21"), 0x8000, null, lbLISTE21, null, 6);
			tbLISTE22.SetProperties(this.Dataset.Field(strPrefix + "22"), 0x8000, null, lbLISTE22, null, 6);
			tbLISTE23.SetProperties(this.Dataset.Field(strPrefix + "23"), 0x8000, null, lbLISTE23, null, 6);
			tbLISTE24.SetProperties(this.Dataset.Field(strPrefix + "24"), 0x8000, null, lbLISTE24, null, 6);
			tbLISTE25.SetProperties(this.Dataset.Field(strPrefix + "25"), 0x8000, null, lbLISTE25, null, 6);
			tbLISTE26.SetProperties(this.Dataset.Field(strPrefix + "26"), 0x8000, null, lbLISTE26, null, 6);
			tbLISTE27.SetProperties(this.Dataset.Field(strPrefix + "27"), 0x8000, null, lbLISTE27, null, 6);
			tbLISTE28.SetProperties(this.Dataset.Field(strPrefix + "28"), 0x8000, null, lbLISTE28, null, 6);
			tbLISTE29.SetProperties(this.Dataset.Field(strPrefix + "29"), 0x8000, null, lbLISTE29, null, 6);
			tbLISTE30.SetProperties(this.Dataset.Field(strPrefix + "30"), 0x8000, null, lbLISTE30, null, 6);
			tbLISTE31.SetProperties(this.Dataset.Field(strPrefix + "31"), 0x8000, null, lbLISTE31, null, 6);
			tbLISTE32.SetProperties(this.Dataset.Field(strPrefix + "32"), 0x8000, null, lbLISTE32, null, 6);
			tbLISTE33.SetProperties(this.Dataset.Field(strPrefix + "33"), 0x8000, null, lbLISTE33, null, 6);
			tbLISTE34.SetProperties(this.Dataset.Field(strPrefix + "34"), 0x8000, null, lbLISTE34, null, 6);
			tbLISTE35.SetProperties(this.Dataset.Field(strPrefix + "35"), 0x8000, null, lbLISTE35, null, 6);
			tbLISTE36.SetProperties(this.Dataset.Field(strPrefix + "36"), 0x8000, null, lbLISTE36, null, 6);
			tbLISTE37.SetProperties(this.Dataset.Field(strPrefix + "37"), 0x8000, null, lbLISTE37, null, 6);
			tbLISTE38.SetProperties(this.Dataset.Field(strPrefix + "38"), 0x8000, null, lbLISTE38, null, 6);
			tbLISTE39.SetProperties(this.Dataset.Field(strPrefix + "39"), 0x8000, null, lbLISTE39, null, 6);
			tbLISTE40.SetProperties(this.Dataset.Field(strPrefix + "40"), 0x8000, null, lbLISTE40, null, 6);

			tbLONGITUDE.SetProperties(this.Dataset.Field("LONGITUDE"), 0x8000, null, lbLONGITUDE, null, 76);
			// Only tbLATITUDE passes another control, tbLONGITUDE, in the fifth argument; every
			// other call here passes null.
			tbLATITUDE.SetProperties(this.Dataset.Field("LATITUDE"), 0x8000, null, lbLATITUDE, this.tbLONGITUDE, 77);

			// Each search box gets its own ClassDbField named "Suche" instead of a dataset column,
			// so text typed into one box is not seen by another.
			ClassDbField field1 = new ClassDbField("Suche", (Sense.ValidationType)0, 20, 0);
			this.tbSuche1.SetProperties(field1, 0x8000, null, lbSuche1, null, 0);
			ClassDbField field2 = new ClassDbField("Suche", (Sense.ValidationType)0, 20, 0);
			this.tbSuche2.SetProperties(field2, 0x8000, null, this.lbSuche2, null, 0);
			ClassDbField field3 = new ClassDbField("Suche", (Sense.ValidationType)0, 20, 0);
			this.tbSuche3.SetProperties(field3, 0x8000, null, this.lbSuche3, null, 0);
			ClassDbField field4 = new ClassDbField("Suche", (Sense.ValidationType)0, 20, 0);
			this.tbSuche4.SetProperties(field4, 0x8000, null, this.lbSuche4, null, 0);
			ClassDbField field5 = new ClassDbField("Suche", (Sense.ValidationType)0, 20, 0);
			this.tbSuche5.SetProperties(field5, 0x8000, null, this.lbSuche5, null, 0);

			// tbindex gives the tab order across the fields of the current page only. iSeite
			// counts pages from 1 and always equals i + 1.
			int tbindex = 0;
			int iSeite = 1;
			// id_Kopf is 1-based, so id_Kopf 1 takes the first Kopf node. It must not exceed the
			// number of Kopf nodes.
			XmlNode node_kopf = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1];

			for (int i = 0; i < node_kopf.SelectNodes("Seite").Count; i++) {
				// Layout restarts for each page just below panelTop at x 0, and both coordinates
				// advance as fields are placed.
				int y = this.panelTop.Height;
				int x = 0;
				XmlNode node_seite = node_kopf.SelectNodes("Seite")[i];
				XmlNodeList seitenfelder = node_seite.SelectNodes("Feld");
				for (int j = 0; j < seitenfelder.Count; j++) {			// Felder bearbeiten
					TextBoxDb textbox = null;
					MyLabel label = null;

					// This reads the same Feld node as seitenfelder[j]. GetSucheName may change
					// the name, and the later Suche1…Suche5 checks compare against the changed
					// name.
					string name = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
					name = GetSucheName(name, Globals.theApp.id_Kopf - 1, i, j);

					// When no control matches the name, textbox stays null and the field is
					// skipped completely, so it also takes no horizontal space.
					GetField(ref label, ref textbox, name);

					if (textbox != null) {
						// Preset is read for fields on every page, not only the shown one, so
						// PresetKopf and PresetLos see the flag on all configured boxes.
						if (seitenfelder[j].SelectSingleNode("Preset").InnerText == "True") ((TextBoxDb)textbox).FieldPreset = true;
						else ((TextBoxDb)textbox).FieldPreset = false;

						// A control is added and resized only the first time. Its label is added
						// only together with a newly added text box.
						if (!Controls.Contains(textbox)) {
							Controls.Add(textbox);
							ResizeControl(textbox);
							if (label != null)
								if (!Controls.Contains(label)) {
									Controls.Add(label);
									ResizeControl(label);
								}
							textbox.ParentDialog = this;
						}
						// The remaining settings apply only to the page id_Seite (1-based). Boxes
						// on other pages keep the tab index, bounds and colours they already had.
						if (i == this.id_Seite - 1) {
							textbox.TabIndex = tbindex++;
							// A Stellen value of 0 or less leaves MaxLength unchanged.
							if (Globals.theApp.ConvertToInt(seitenfelder[j].SelectSingleNode("Stellen").InnerText) > 0) {
								textbox.MaxLength = Globals.theApp.ConvertToInt(seitenfelder[j].SelectSingleNode("Stellen").InnerText);
							}
							if (label != null) {
								label.Text = Globals.theApp.GetKonfigString(null, seitenfelder[j].SelectSingleNode("UeberText").InnerText);
							}
							((TextBoxMasked)textbox).ForeColor = ((TextBoxMasked)textbox).DisabledForeColor = ClassAppBase.GetColor(seitenfelder[j].SelectSingleNode("Schriftfarbe").InnerText);
							// An empty Hintergrundfarbe keeps the current back colour. The three
							// grey tones disable the box, and Enabled is only ever set to false
							// here.
							if (seitenfelder[j].SelectSingleNode("Hintergrundfarbe").InnerText != "") {
								((TextBoxMasked)textbox).BackColor = ClassAppBase.GetColor(seitenfelder[j].SelectSingleNode("Hintergrundfarbe").InnerText);
								if (((TextBoxMasked)textbox).BackColor == Color.LightGray || ((TextBoxMasked)textbox).BackColor == Color.Gray ||
									 ((TextBoxMasked)textbox).BackColor == Color.DimGray)
									textbox.Enabled = false;
							}

							// An empty Pruefung value, or any value other than the four listed,
							// leaves FieldTest unchanged.
							if (seitenfelder[j].SelectSingleNode("Pruefung").InnerText != "")
								if (seitenfelder[j].SelectSingleNode("Pruefung").InnerText == "nein") textbox.FieldTest = TestFlags.Nein;
								else if (seitenfelder[j].SelectSingleNode("Pruefung").InnerText == "fix") textbox.FieldTest = TestFlags.Fix;
								else if (seitenfelder[j].SelectSingleNode("Pruefung").InnerText == "frei") textbox.FieldTest = TestFlags.Frei;
								else if (seitenfelder[j].SelectSingleNode("Pruefung").InnerText == "Stellen") textbox.FieldTest = TestFlags.Stellen;

							// Page becomes the bit 1 << (iSeite - 1), so page 3 gives 4 and page
							// 16 gives 32768. Pages above 16 leave Page unchanged.
							switch (iSeite) {
								case 1:
									textbox.Page = 1;
									break;
								case 2:
									textbox.Page = 2;
									break;
								case 3:
									textbox.Page = 4;
									break;
								case 4:
									textbox.Page = 8;
									break;
								case 5:
									textbox.Page = 16;
									break;
								case 6:
									textbox.Page = 32;
									break;
								case 7:
									textbox.Page = 64;
									break;
								case 8:
									textbox.Page = 128;
									break;
								case 9:
									textbox.Page = 256;
									break;
								case 10:
									textbox.Page = 512;
									break;
								case 11:
									textbox.Page = 1024;
									break;
								case 12:
									textbox.Page = 2048;
									break;
								case 13:
									textbox.Page = 4096;
									break;
								case 14:
									textbox.Page = 8192;
									break;
								case 15:
									textbox.Page = 16384;
									break;
								case 16:
									textbox.Page = 32768;
									break;
							}

							// Widths are given in thousandths of iDefaultWidth, rounded with +0.5,
							// then scaled by fFactorX and truncated. With iDefaultWidth 480,
							// UeberBreite 250 and fFactorX 1.5: 120.5 truncates to 120, and 120 ×
							// 1.5 gives 180.
							int w = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(seitenfelder[j].SelectSingleNode("UeberBreite").InnerText) / 1000.0 + 0.5);
							w = (int)(w * Globals.theApp.fFactorX);
							int w2 = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(seitenfelder[j].SelectSingleNode("FeldBreite").InnerText) / 1000.0 + 0.5);
							w2 = (int)(w2 * Globals.theApp.fFactorX);

							if (label != null) {
								// The label occupies w first and the box starts after it. Without
								// a label, w is unused and the box starts at the current x.
								label.Bounds = new Rectangle(x, y, w, Globals.theApp.iKopfFeldHoehe);
								x += w;
							}
							textbox.Bounds = new Rectangle(x, y, w2, Globals.theApp.iKopfFeldHoehe);
							x += w2;

							// CR "True" ends the row: y moves down one field height and x returns
							// to 0.
							if (seitenfelder[j].SelectSingleNode("CR").InnerText == "True") {
								y += Globals.theApp.iKopfFeldHoehe;
								x = 0;
							}

							// Abstand is added after a CR reset, so on a new row it indents the
							// next field. Here fFactorX is applied before rounding: 480 × 50 /
							// 1000 × 1.5 + 0.5 gives 36.
							x += (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(seitenfelder[j].SelectSingleNode("Abstand").InnerText) / 1000.0 * Globals.theApp.fFactorX + 0.5);

							// The search button sits inside the right end of its box and takes the
							// box's colour. For Right 300, Top 40 and Height 30, the button is at
							// x 268, y 43, 30 wide and 25 high.
							if (name == "Suche1") {
								btSuche1.BackColor = tbSuche1.BackColor;
								btSuche1.Bounds = new Rectangle(textbox.Right - textbox.Height - 2, textbox.Top + 3, textbox.Height, textbox.Height - 5);
							}
							if (name == "Suche2") {
								btSuche2.BackColor = tbSuche2.BackColor;
								btSuche2.Bounds = new Rectangle(textbox.Right - textbox.Height - 2, textbox.Top + 3, textbox.Height, textbox.Height - 5);
							}
							if (name == "Suche3") {
								btSuche3.BackColor = tbSuche3.BackColor;
								btSuche3.Bounds = new Rectangle(textbox.Right - textbox.Height - 2, textbox.Top + 3, textbox.Height, textbox.Height - 5);
							}
							if (name == "Suche4") {
								btSuche4.BackColor = tbSuche4.BackColor;
								btSuche4.Bounds = new Rectangle(textbox.Right - textbox.Height - 2, textbox.Top + 3, textbox.Height, textbox.Height - 5);
							}
							if (name == "Suche5") {
								btSuche5.BackColor = tbSuche5.BackColor;
								btSuche5.Bounds = new Rectangle(textbox.Right - textbox.Height - 2, textbox.Top + 3, textbox.Height, textbox.Height - 5);
							}
						}
					}
				}
				// iSeite advances once per Seite node, even when none of the page's fields matched
				// a control.
				iSeite++;
			}
		}

		/// <summary>
		/// Each tbLISTE1…tbLISTE40 is looked up by Name among Controls, so boxes never added by
		/// Konfig are skipped. A box is filled only when it is flagged Preset and still empty, and
		/// it gets the first entry FillAuswahl leaves in Globals.tcAUSWAHL. A null or empty list
		/// leaves the box unchanged.
		/// </summary>
		public void PresetKopf() {
			for (int i = 1; i <= 40; i++) {
				string strTbName = "tbLISTE" + i.ToString();
				foreach (Control control in Controls) {
					if (control is TextBoxDb)
						if (((TextBoxDb)control).Name == strTbName) {
							TextBoxDb tb = (TextBoxDb)control;
							if (tb.FieldPreset && tb.DbField.IsEmpty) {
								FillAuswahl(tb.DbField.Name, null);
								if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0) tb.SetValue(Globals.tcAUSWAHL[0]);
							}
						}
				}
			}
		}

		/// <summary>
		/// This works like PresetKopf, but the choice list is requested under the LOS name:
		/// "LISTE3" asks for "LOS3", and a name that already reads "LOS3" passes through unchanged.
		/// </summary>
		public void PresetLos() {
			for (int i = 1; i <= 40; i++) {
				string strTbName = "tbLISTE" + i.ToString();
				foreach (Control control in Controls) {
					if (control is TextBoxDb)
						if (((TextBoxDb)control).Name == strTbName) {
							TextBoxDb tb = (TextBoxDb)control;
							if (tb.FieldPreset && tb.DbField.IsEmpty) {
								FillAuswahl(tb.DbField.Name.Replace("LISTE", "LOS"), null);
								if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0) tb.SetValue(Globals.tcAUSWAHL[0]);
							}
						}
				}
			}
		}

		/// <summary>
		/// The timer is disabled first so it fires once per start. A trailing colon is removed from
		/// the label before it replaces $feld$, so "Art:" becomes "Art".
		/// </summary>
		private void timerPresetFrage_Tick(object sender, System.EventArgs e) {
			timerPresetFrage.Enabled = false;
			presetField.FieldPreset = false;
			if (Globals.theApp.id_Los == 0) {
				string strAnzeige = presetField.Label.Text;
				if (strAnzeige.Length > 0)
					if (strAnzeige[strAnzeige.Length - 1] == ':') strAnzeige = strAnzeige.Remove(strAnzeige.Length - 1, 1);
				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Zuletzt verwendete(n) $feld$ vorbelegen?").Replace("$feld$", strAnzeige)) == DialogResult.Yes) {
					// The current Index is saved and restored, so the scan does not move the
					// dataset's position. The loop steps back with MovePrev before each read and
					// stops at the first record whose value without spaces is non-empty, or once
					// Bof is set. If every record is empty, nothing is set.
					int index = Globals.theApp.dsKopfdaten.Index;
					Globals.theApp.dsKopfdaten.MoveLast();
					Globals.theApp.dsKopfdaten.MoveNext();
					while (!Globals.theApp.dsKopfdaten.Bof) {
						Globals.theApp.dsKopfdaten.MovePrev();
						string value = Globals.theApp.dsKopfdaten.Load(presetField.DbField.Name).GetNoSpacesValue();
						if (value != "") {
							presetField.SetValue(value);
							break;	// letzter Eintrag gefunden
						}
					}
					Globals.theApp.dsKopfdaten.Index = index;
					// timerPreset runs only after a Yes answer, so AfterInput is applied to
					// presetField in a separate tick.
					timerPreset.Enabled = true;
				}
			}
			else {
				string strAnzeige = presetField.Label.Text;
				if (strAnzeige.Length > 0)
					if (strAnzeige[strAnzeige.Length - 1] == ':') strAnzeige = strAnzeige.Remove(strAnzeige.Length - 1, 1);
				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Zuletzt verwendete(n) $feld$ vorbelegen?").Replace("$feld$", strAnzeige)) == DialogResult.Yes) {
					int index = Globals.theApp.dsLosdaten.Index;
					// The lot scan runs under Reset(null). Reset with the ID_FILE condition is
					// applied again before Index is restored, so the restored position refers to
					// the filtered set.
					Globals.theApp.dsLosdaten.Reset(null);
					Globals.theApp.dsLosdaten.MoveLast();
					Globals.theApp.dsLosdaten.MoveNext();
					while (!Globals.theApp.dsLosdaten.Bof) {
						Globals.theApp.dsLosdaten.MovePrev();
						string value = Globals.theApp.dsLosdaten.Load(presetField.DbField.Name).GetNoSpacesValue();
						if (value != "") {
							presetField.SetValue(value);
							break;	// letzter Eintrag gefunden
						}
					}
					Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
					Globals.theApp.dsLosdaten.Index = index;
					timerPreset.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Disabled first so it runs once. AfterInput is deferred to this tick after the question
		/// dialog.
		/// </summary>
		private void timerPreset_Tick(object sender, System.EventArgs e) {
			timerPreset.Enabled = false;
			presetField.AfterInput();
		}

		/// <summary>
		/// Restores focus to field_before_gps one tick later and only once.
		/// </summary>
		private void timerGps_Tick(object sender, System.EventArgs e) {
			timerGps.Enabled = false;
			field_before_gps.Focus();
		}

		/// <summary>
		/// Switches to FormKontakte from a timer tick, once per start.
		/// </summary>
		private void timerKontakte_Tick(object sender, System.EventArgs e) {
			timerKontakte.Enabled = false;
			Globals.theApp.SwitchToForm("FormKontakte");
		}

		/// <summary>
		/// FormKontakte is created once and shared by all five search buttons, so every field it
		/// uses is overwritten here. strFilename stays null unless the kontakte1 file exists, which
		/// leads to the message below. The filter is null when the search box is empty.
		/// </summary>
		private void btSuche1_Click(object sender, System.EventArgs e) {
			if (Globals.theApp.formKontakte == null) Globals.theApp.formKontakte = new FormKontakte(Globals.theApp, 0);
			Focus();
			if (tbSuche1.DbField.IsEmpty) Globals.theApp.formKontakte.filter = null; else Globals.theApp.formKontakte.filter = tbSuche1.DbField.GetNoSpacesValue();
			Globals.theApp.formKontakte.strFilename = null;
			strKontakte = "Kontakte1";
			if (System.IO.File.Exists(Globals.kontakte1)) Globals.theApp.formKontakte.strFilename = Globals.kontakte1;
			Globals.theApp.formKontakte.strLabels = new string[15];
			Globals.theApp.formKontakte.iColumns = 0;
			// iIndexes starts as the identity 0…14. Matching columns then overwrite it from the
			// front in XML order, and iColumns counts them.
			for (int n = 0; n < 15; n++) Globals.theApp.formKontakte.iIndexes[n] = n;
			int iCount = 0;
			// A Kontakt value such as "Kontakte1:3" holds the 9-character group, one separator and
			// a 1-based column from index 10. Here that gives iIndex 3, so label slot 2 is set and
			// the next iIndexes entry becomes 2. The column must lie between 1 and 15 to fit
			// strLabels.
			for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; i++) {
				for (int j = 0; j < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld").Count; j++)
					if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText != "Suche")
						if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt") != null)
							if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText != "")
								if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText.Substring(0, 9)) {
									string strIndex = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText;
									strIndex = strIndex.Substring(10, strIndex.Length - 10);
									int iIndex = Globals.theApp.ConvertToInt(strIndex);
									Globals.theApp.formKontakte.strLabels[iIndex - 1] = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("UeberText").InnerText;
									Globals.theApp.formKontakte.iIndexes[iCount++] = iIndex - 1;
									Globals.theApp.formKontakte.iColumns++;
								}
			}
			// With no file, or when FormKontakte reports IsEmpty, a message appears and focus
			// returns to the search box; otherwise the dialog switches to FormKontakte.
			if (Globals.theApp.formKontakte.strFilename == null || Globals.theApp.formKontakte.IsEmpty()) {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Kopfdaten", "Keine Kontakte gefunden!"));
				this.tbSuche1.Focus();
			} else {
				Globals.theApp.SwitchToForm("FormKontakte");
			}
		}

		/// <summary>
		/// Buttons 2 to 5 each pass their own box, group name and contact file to SucheKontakte.
		/// </summary>
		private void btSuche2_Click(object sender, System.EventArgs e) { SucheKontakte(tbSuche2, "Kontakte2", Globals.kontakte2); }
		private void btSuche3_Click(object sender, System.EventArgs e) { SucheKontakte(tbSuche3, "Kontakte3", Globals.kontakte3); }
		private void btSuche4_Click(object sender, System.EventArgs e) { SucheKontakte(tbSuche4, "Kontakte4", Globals.kontakte4); }
		private void btSuche5_Click(object sender, System.EventArgs e) { SucheKontakte(tbSuche5, "Kontakte5", Globals.kontakte5); }

		/// <summary>
		/// Contact search like btSuche1_Click for the contact group strGruppe ("Kontakte2"…"Kontakte5")
		/// with its search field and its contact file.
		/// </summary>
		private void SucheKontakte(TextBoxDb tbSuche, string strGruppe, string strDatei) {
			// All fields of the shared FormKontakte are reset on each call, so one group's columns
			// do not carry over to the next search. strKontakte records the active group on this
			// form.
			if (Globals.theApp.formKontakte == null) Globals.theApp.formKontakte = new FormKontakte(Globals.theApp, 0);
			Focus();
			if (tbSuche.DbField.IsEmpty) Globals.theApp.formKontakte.filter = null; else Globals.theApp.formKontakte.filter = tbSuche.DbField.GetNoSpacesValue();
			Globals.theApp.formKontakte.strFilename = null;
			strKontakte = strGruppe;
			if (System.IO.File.Exists(strDatei)) Globals.theApp.formKontakte.strFilename = strDatei;
			Globals.theApp.formKontakte.strLabels = new string[15];
			Globals.theApp.formKontakte.iColumns = 0;
			for (int n = 0; n < 15; n++) Globals.theApp.formKontakte.iIndexes[n] = n;
			int iCount = 0;
			foreach (XmlNode seite in node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite"))
				foreach (XmlNode feld in seite.SelectNodes("Feld")) {
					XmlNode kontakt = feld.SelectSingleNode("Kontakt");
					// field Kontakt = "KontakteN:column", the column 1-based
					if (feld.SelectSingleNode("Feldname").InnerText != "Suche" && kontakt != null && kontakt.InnerText != "" && kontakt.InnerText.Substring(0, 9) == strGruppe) {
						// With "Kontakte3:12", Substring(10) gives "12", so iIndex is 12 and
						// strLabels[11] receives the field's UeberText.
						int iIndex = Globals.theApp.ConvertToInt(kontakt.InnerText.Substring(10, kontakt.InnerText.Length - 10));
						Globals.theApp.formKontakte.strLabels[iIndex - 1] = feld.SelectSingleNode("UeberText").InnerText;
						Globals.theApp.formKontakte.iIndexes[iCount++] = iIndex - 1;
						Globals.theApp.formKontakte.iColumns++;
					}
				}
			// The message and refocus cover both a missing file and an empty contact set.
			if (Globals.theApp.formKontakte.strFilename == null || Globals.theApp.formKontakte.IsEmpty()) {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Kopfdaten", "Keine Kontakte gefunden!"));
				tbSuche.Focus();
			} else {
				Globals.theApp.SwitchToForm("FormKontakte");
			}
		}

		/// <summary>
		/// Magnifier in the choice field: turns on search mode. The text typed then filters the
		/// choice list (Enter, btEnter_Click); ESC cancels the search (btClose_Click).
		/// </summary>
		private void btSucheAuswahl_Click(object sender, System.EventArgs e) {
			// Set the focus first: FieldEntered shows the magnifier again and sets the choice keyboard.
			presetField.Focus();
			bSucheMode = true;
			btSucheAuswahl.Visible = false;
			presetField.SetValue("");
			// The alphabetic keyboard is set both on the field and on the form, so input during
			// search mode is letters rather than choices.
			presetField.Keyboard = Globals.theApp.keyboards.keyb_alpha;
			SetKeyboard(presetField.Keyboard);
			// Repaints the form after the button is hidden and the field is cleared.
			Invalidate();
		}

		/// <summary>
		/// Edit modes (FormEinstellungen "Hilf" pages) in which the Polter choice is built from
		/// Mantel and Polter data: 3 from Mantel entry, 14 from the Mantel overview; the other
		/// Mantel modes have no page of their own in this version.
		/// </summary>
		public enum enumEdit {
			/// <summary>
			/// The values are explicit and not consecutive, so each member carries a fixed mode
			/// number rather than its position.
			/// </summary>
			MANTEL = 3,
			MANTEL_EDV = 14,
			MANTEL_N_KM = 22,
			MANTEL_N_SORTE = 23,
			MANTEL_N_SORT_KM = 24
		}

	}
}
