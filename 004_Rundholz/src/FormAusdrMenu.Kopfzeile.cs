using System;
using System.Xml;
using Sense;
using PrintCENET;

namespace Rundholz
{
	public partial class FormAusdrMenu : FormKeyb
	{
		/// <summary>
		/// Print: makes the document with the chosen sections. Hilf 1 (multiple choice in the list
		/// choice): each marked list is printed on its own with its totals.
		/// </summary>
		private void btAusdruck_Click(object sender, EventArgs e)
		{
			if (bBluetooth) SetBluetooth(false);
			Globals.theApp.ShowWaitCursor(true);
			try
			{
				if (Hilf != 1)
				{
					Ausdruck();
					return;
				}
				bool[] bMarkiert = Globals.theApp.formSelFile.m_bArray;
				Globals.theApp.dsKopfdaten.Reset(null);
				for (int i = 0; bMarkiert != null && i < bMarkiert.Length && i < Globals.theApp.dsKopfdaten.RecordCount; i++)
				{
					if (!bMarkiert[i]) continue;
					Globals.theApp.dsKopfdaten.Index = i;
					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.id_File = Globals.theApp.dsKopfdaten.Identity;
					Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
					// totals and filter of the list as in the preview (all Lose)
					Globals.theApp.formEvalDisp.lLos = 0;
					Globals.theApp.formEvalDisp.NewInit();
					Ausdruck();
				}
				Globals.theApp.ShowWaitCursor(false);
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Ausdruck", "Ausdruck fertiggestellt."));
			}
			finally
			{
				Globals.theApp.ShowWaitCursor(false);
			}
		}

		/// <summary>
		/// Header (iTyp 0) or footer (iTyp 1) of a printed page (PrintCE/PDF), controlled by
		/// Ausdruck/Kopfzeile {Typ ("keine" = none), Ausrichtung (links/mittig/rechts), Text,
		/// Hoehe (pt)}. From the second page on, the header starts a new page and sets y to the
		/// start of the page content; the footer carries the page number.
		/// In the RTF document header and footer are made once and repeat on every page; the page
		/// number is a field there.
		/// </summary>
		private void HeaderFooter(int iTyp)
		{
			if (bAusdruckRtf ? rtf == null : print1 == null) return;
			node_ausdruck_kopfzeile = node_ausdruck != null ? node_ausdruck.SelectSingleNode("Kopfzeile") : null;
			node_ausdruck_kopfzeile_typ = node_ausdruck_kopfzeile != null ? node_ausdruck_kopfzeile.SelectSingleNode("Typ") : null;
			node_ausdruck_kopfzeile_ausrichtung = node_ausdruck_kopfzeile != null ? node_ausdruck_kopfzeile.SelectSingleNode("Ausrichtung") : null;
			node_ausdruck_kopfzeile_text = node_ausdruck_kopfzeile != null ? node_ausdruck_kopfzeile.SelectSingleNode("Text") : null;
			node_ausdruck_kopfzeile_hoehe = node_ausdruck_kopfzeile != null ? node_ausdruck_kopfzeile.SelectSingleNode("Hoehe") : null;
			bool bOhne = node_ausdruck_kopfzeile_typ != null && node_ausdruck_kopfzeile_typ.InnerText == "keine";
			string strAusrichtung = node_ausdruck_kopfzeile_ausrichtung != null ? node_ausdruck_kopfzeile_ausrichtung.InnerText : "links";

			if (bAusdruckRtf)
			{
				if (bOhne) return;
				RtfWriter.RtfParagraph parKopf = iTyp == 0 ? rtf.Header.addParagraph() : rtf.Footer.addParagraph();
				parKopf.DefaultCharFormat.FontSize = 8;
				if (iTyp == 0)
				{
					parKopf.Alignment = strAusrichtung == "mittig" ? RtfWriter.Align.Center : strAusrichtung == "rechts" ? RtfWriter.Align.Right : RtfWriter.Align.Left;
					parKopf.setText((node_ausdruck_kopfzeile_text != null && node_ausdruck_kopfzeile_text.InnerText != "" ? node_ausdruck_kopfzeile_text.InnerText
						: Globals.theApp.GetKonfigString("Ausdruck", "Liste") + " " + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()) + "    " + DateTime.Now.ToString("dd.MM.yyyy"));
				}
				else
				{
					parKopf.Alignment = RtfWriter.Align.Center;
					parKopf.setText(Globals.theApp.GetKonfigString("Ausdruck", "Seite") + " ");
					parKopf.addControlWord(parKopf.Text.Length, RtfWriter.RtfFieldControlWord.FieldType.Page);
				}
				return;
			}

			print1.FontSize = 8;
			print1.FontBold = false;
			print1.TextColor = System.Drawing.Color.Black;
			double dZeile = print1.GetTextHeight("H");
			if (iTyp == 0)
			{
				if (iPage > 1) print1.NewPage();
				y = 0;
				if (!bOhne)
				{
					string strText = node_ausdruck_kopfzeile_text != null && node_ausdruck_kopfzeile_text.InnerText != "" ? node_ausdruck_kopfzeile_text.InnerText
						: Globals.theApp.GetKonfigString("Ausdruck", "Liste") + " " + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
					if (strAusrichtung == "mittig") print1.DrawAlignedText(strText, print1.PageWidth / 2, 0, TextHorAlign.hCenter, TextVertAlign.vTop);
					else if (strAusrichtung == "rechts") print1.DrawAlignedText(strText, print1.PageWidth, 0, TextHorAlign.hRight, TextVertAlign.vTop);
					else print1.DrawAlignedText(strText, 0, 0, TextHorAlign.hLeft, TextVertAlign.vTop);
					// the date on the side the text leaves free
					if (strAusrichtung != "rechts") print1.DrawAlignedText(DateTime.Now.ToString("dd.MM.yyyy"), print1.PageWidth, 0, TextHorAlign.hRight, TextVertAlign.vTop);
					else print1.DrawAlignedText(DateTime.Now.ToString("dd.MM.yyyy"), 0, 0, TextHorAlign.hLeft, TextVertAlign.vTop);
					y = node_ausdruck_kopfzeile_hoehe != null && Globals.theApp.ConvertToDouble(node_ausdruck_kopfzeile_hoehe.InnerText) > 0 ? Globals.theApp.ConvertToDouble(node_ausdruck_kopfzeile_hoehe.InnerText) : 2 * dZeile;
				}
			}
			else if (!bOhne)
			{
				double dUnten = print1.PageHeight - dZeile;
				print1.LineColor = System.Drawing.Color.Black;
				print1.DrawLine(0, dUnten - dZeile / 3, print1.PageWidth, dUnten - dZeile / 3);
				print1.DrawAlignedText(Globals.theApp.GetKonfigString("Ausdruck", "Seite") + " " + iPage, print1.PageWidth / 2, dUnten, TextHorAlign.hCenter, TextVertAlign.vTop);
			}
			print1.FontSize = 10;
		}
	}
}
