/*
 * Steps through the numbered input pages of a partial form and handles two of its buttons. Each
 * page number is the "Anzeigeebene" value of a "Zeile" node in node_rundholz_eingabezeilen, and
 * id_Seite holds the current page. ShowPage, FindSeite, MoveNext and MovePrev set id_Seite, then
 * ShowFocused rebuilds the layout and finds the first enabled field on that page. The backup
 * button saves, then reloads the datasets and puts back their positions. The other button may show
 * demo notices before it runs btEnter_Click.
 */
using System;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	public partial class FormHoeheBer : FormDb
	{
		private void btDatensicherung_Click(object sender, EventArgs e)
		{
			if( Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"),
				Globals.theApp.GetKonfigString("Allgemein", "OK"),
				Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
			{
				int i = Globals.theApp.dsKopfdaten.Index;
				int i1 = Globals.theApp.dsPolterdaten.Index;
				int i2 = Globals.theApp.dsLosdaten.Index;
				int i3 = Globals.theApp.dsWaldortdaten.Index;
				int i4 = Globals.theApp.dsVorbeldaten.Index;
				int i5 = this.Dataset.Index;

				Globals.theApp.Sichern(false, "");

				// Each dataset is reloaded for the current file, Vorbeldaten only for ID_TYPE 2,
				// and this form's Dataset also only for the current lPolter.
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
				Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
				Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
				Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2");
				this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter.ToString());

				Globals.theApp.dsKopfdaten.Index = i;
				Globals.theApp.dsPolterdaten.Index = i1;
				Globals.theApp.dsLosdaten.Index = i2;
				Globals.theApp.dsWaldortdaten.Index = i3;
				Globals.theApp.dsVorbeldaten.Index = i4;
				this.Dataset.Index = i5;
			}
		}
		private void btFOM_Click(object sender, EventArgs e)
		{
			if(Globals.fomerror != null)
			{
				// When the demo period has ended, the user may switch to FormEinstellungen, and
				// the return skips btEnter_Click.
				if(Globals.fomerror == "Demoversion (Demo-Zeitraum abgelaufen)")
				{
					if(Globals.theApp.ShowMessageYesNo("SZE: " + 									Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!"),
									Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"),
									Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
					{
						Globals.theApp.SwitchToForm("FormEinstellungen", 13);
					}
					

					return;
				}

				else
				{

					

					// The notice shows once while showdemoonceadayfom is true, then it shows on
					// every click once fomdays converts to 2 or less.
					if (Globals.showdemoonceadayfom || Globals.theApp.ConvertToInt(Globals.fomdays) <= 2)
					{
						Globals.showdemoonceadayfom = false;
						string x;
						// A day count of 1 takes the singular text, and any other count takes the
						// plural. In both, "xxx" is replaced by fomdays.
						if (Globals.theApp.ConvertToInt(Globals.fomdays) == 1)
							x = "Stammzahlerfassung: " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", Globals.fomdays);
						else
							x = "Stammzahlerfassung: " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", Globals.fomdays);

						Globals.theApp.ShowMessageOk(x);
					}
				}	


			}
			


			// Every path reaches this call except the expired-demo branch.
			this.btEnter_Click(sender, e);

		}
		private void FindSeite(string fieldname)
		{
			for(int y = 0; y < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; y++)
			{
				System.Xml.XmlNode node_Zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[y];
				System.Xml.XmlNode node_Anzeigeebene = node_Zeile.SelectSingleNode("Anzeigeebene");
				System.Xml.XmlNodeList nodelist_Feld = node_Zeile.SelectNodes("Feld");
				for(int x = 0; x < nodelist_Feld.Count; x++)
				{
					// The first "Feldname" that matches gives its row's page. The form is redrawn
					// without moving focus, and an unknown name changes nothing.
					if(fieldname == nodelist_Feld[x].SelectSingleNode("Feldname").InnerText)
					{
						id_Seite = Globals.theApp.ConvertToInt(node_Anzeigeebene.InnerText);
						ShowFocused(false);
						return;
					}
				}
			}
		}

		
		public override void ShowPage()
		{
			// Page is read as a single bit 1, 2, 4, 8, 16 or 32, which gives pages 1 to 6, so Page
			// 8 gives id_Seite 4. Any other value keeps the old id_Seite.
			if(this.Page == 1) this.id_Seite = 1;
			if(this.Page == 2) this.id_Seite = 2;
			if(this.Page == 4) this.id_Seite = 3;
			if(this.Page == 8) this.id_Seite = 4;
			if(this.Page == 16) this.id_Seite = 5;
			if(this.Page == 32) this.id_Seite = 6;

			this.KonfigEbene();

			// When the configuration has a POLTERNR node, the polter box stays disabled.
			if(Globals.node_konfig.SelectSingleNode("POLTERNR") != null)	tbPOLTER.Enabled = false;

			base.ShowPage();
		}
		private void ShowFocused(bool focus)
		{
			this.KonfigEbene();

			if(Globals.node_konfig.SelectSingleNode("POLTERNR") != null)	tbPOLTER.Enabled = false;


			for(int y = 0; y < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; y++)
			{
				System.Xml.XmlNode node_Zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[y];
				System.Xml.XmlNode node_Anzeigeebene = node_Zeile.SelectSingleNode("Anzeigeebene");

				if(Globals.theApp.ConvertToInt(node_Anzeigeebene.InnerText) == this.id_Seite)
				{
					System.Xml.XmlNodeList nodelist_Feld = node_Zeile.SelectNodes("Feld");

					for(int x = 0; x < nodelist_Feld.Count; x++)
					{
						TextBoxDb tb = null;
						MyLabel lb = null;
						string fieldname = nodelist_Feld[x].SelectSingleNode("Feldname").InnerText;

						// GetField fills tb by ref. The loop stops at the first enabled box on the
						// page and focuses it only when focus is true. If no box is enabled,
						// nothing gets focus.
						this.GetField(ref lb, ref tb, fieldname);
						if(tb.Enabled)
						{
							if(focus) tb.Focus();
							return;
						}
						
					}
				}
			}
		}
		/// <summary>
		/// This gives the highest Anzeigeebene, and never less than 1, so rows with 1, 3 and 2 give
		/// 3.
		/// </summary>
		private int iSeiten()
		{
			//	von 1 an hochzählen
			int x = 1;
			for(int y = 0; y < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; y++)
			{
				System.Xml.XmlNode node_Zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[y];
				System.Xml.XmlNode node_Anzeigeebene = node_Zeile.SelectSingleNode("Anzeigeebene");
				if(Globals.theApp.ConvertToInt(node_Anzeigeebene.InnerText) > x)
					x = Globals.theApp.ConvertToInt(node_Anzeigeebene.InnerText);

			}
			return x;
		}

		public override void MoveNext()
		{
			// On the last page, PlayHard is called and the same page is shown again with focus.
			if(id_Seite < this.iSeiten())
			{
				id_Seite++;
				this.ShowFocused(true);
			}
			else
			{
				Globals.theApp.PlayHard();
				this.ShowFocused(true);
			}
		}
		public override void MovePrev()
		{
			// Page 1 is the lower limit. Below it, PlayHard is called and the page stays as it is.
			if(id_Seite > 1)
			{
				id_Seite--;
				this.ShowFocused(true);
			}
			else
			{
				Globals.theApp.PlayHard();
				this.ShowFocused(true);
			}
		}
	}
}
