using System;
using System.Xml;
using Sense;
using PrintCENET;

namespace Rundholz
{
	public partial class FormAusdrMenu : FormKeyb
	{
		/// <summary>
		/// Drucken: erzeugt das Dokument mit den gewählten Abschnitten. Hilf 1 (Mehrfachauswahl
		/// der Listenauswahl): jede markierte Liste wird mit ihren Summen einzeln ausgegeben.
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
					// Summen und Filter der Liste wie in der Vorschau (alle Lose)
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
		/// Kopfzeile (iTyp 0) bzw. Fußzeile (iTyp 1) einer Druckseite (PrintCE/PDF), gesteuert von
		/// Ausdruck/Kopfzeile {Typ ("keine" = ohne), Ausrichtung (links/mittig/rechts), Text,
		/// Hoehe (pt)}. Die Kopfzeile beginnt ab der zweiten Seite eine neue Seite und setzt y auf
		/// den Anfang des Seiteninhalts; die Fußzeile trägt die Seitenzahl.
		/// Im RTF-Dokument werden Kopf- und Fußzeile einmal angelegt und wiederholen sich auf jeder
		/// Seite; die Seitenzahl ist dort ein Feld.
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
					// Datum auf der freien Seite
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
