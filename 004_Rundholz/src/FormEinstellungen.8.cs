using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	public partial class FormEinstellungen : FormDb
	{
		/// <summary>
		/// Seitenkennung ausgeblendeter Felder (wie 0x8000 in InitDialog/Umbuchung).
		/// </summary>
		private static class OverlayPage
		{
			public const uint MainPage = 0x8000;
		}

		/// <summary>
		/// Ablage der Kameravorschau des Windows-Zweigs (UwpGetCameras); die Vorschau-Elemente
		/// liegen in Children. Unter Linux/Mono bleibt sie leer.
		/// </summary>
		private class KameraAblage
		{
			public readonly List<object> Children = new List<object>();
		}

		private KameraAblage gpCameraControl = new KameraAblage();

		/// <summary>
		/// Zeigt den Zu-/Abschlag iZuAbschlag aus Daten/Holzdaten/ZuAbschlaege (Hilf 12).
		/// </summary>
		private void ReadZuAbschlag()
		{
			System.Xml.XmlNode node = node_zuabschlaege_list[iZuAbschlag];
			chbZuAbAktiv.Checked = node.SelectSingleNode("Aktiv") != null && node.SelectSingleNode("Aktiv").InnerText == "True";
			tbZuAbNummer.SetValue((long)(iZuAbschlag + 1));
			tbZuAbName.SetValue(node.SelectSingleNode("Name") != null ? node.SelectSingleNode("Name").InnerText : "");
			tbZuAbVorzeichen.SetValue(node.SelectSingleNode("PlusMinus") != null ? node.SelectSingleNode("PlusMinus").InnerText : "");
			tbZuAbWert.SetValue(node.SelectSingleNode("Wert") != null ? node.SelectSingleNode("Wert").InnerText : "");
			tbZuAbBerechnung.SetValue(node.SelectSingleNode("Berechnung") != null ? node.SelectSingleNode("Berechnung").InnerText : "");
			tbZuAbName.Focus();
		}

		/// <summary>
		/// Druckeinstellungen (Hilf 15/16): Pfad, Port und Baudrate wieder auf die Seite 128
		/// (die Kamera-Einstellungen Hilf 18 legen sie auf 512). Port und Baudrate gelten nur für
		/// einen Drucker am Anschluss, bei RTF- und PDF-Datei sind sie ausgeblendet.
		/// </summary>
		private void KonfigAusdruck()
		{
			string strDrucker = tbAusdruckDrucker.DbField.GetNoSpacesValue();
			bool bDatei = strDrucker == "" || strDrucker == "RTF-Datei" || strDrucker == "PDF-Datei";
			tbAusdruckPfad.Page = 128;
			tbAusdruckPort.Page = bDatei ? OverlayPage.MainPage : 128;
			tbAusdruckBaud.Page = bDatei ? OverlayPage.MainPage : 128;
			ShowPage();
		}

		public override void Calc(string lastfield)
		{
			base.Calc(lastfield);
			if ((Hilf == 15 || Hilf == 16) && lastfield == "AusdruckDrucker") KonfigAusdruck();
		}

		/// <summary>
		/// Hilf 12: nächster Zu-/Abschlag, nach dem letzten zurück ins Ausdruckmenü.
		/// </summary>
		public override void MoveNext()
		{
			if (Hilf != 12)
			{
				base.MoveNext();
				return;
			}
			if (iZuAbschlag + 1 < node_zuabschlaege_list.Count)
			{
				iZuAbschlag++;
				ReadZuAbschlag();
			}
			else
				Globals.theApp.SwitchToForm("FormAusdrMenu");
		}

		/// <summary>
		/// Hilf 12: voriger Zu-/Abschlag.
		/// </summary>
		public override void MovePrev()
		{
			if (Hilf != 12)
			{
				base.MovePrev();
				return;
			}
			if (iZuAbschlag > 0) iZuAbschlag--;
			ReadZuAbschlag();
		}

		/// <summary>
		/// QR-Code-Eingabe: am Gerät nicht vorhanden (Taste wird nie eingeblendet).
		/// </summary>
		private void btQR_Click(object sender, EventArgs e)
		{
			Globals.theApp.NotAvailable();
		}

		/// <summary>
		/// Zur Anmeldung am Netlogistik-Webservice (Hilf 30).
		/// </summary>
		private void btLogin_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm("FormEinstellungen", 30);
		}

		/// <summary>
		/// "Lizenz entfernen": nach zweifacher Rückfrage wird die Lizenz gelöscht und die
		/// Installation in der Registry als deaktiviert markiert; das Programm endet. Beim
		/// nächsten Start meldet App.InitApp die Deaktivierung und beendet sich.
		/// </summary>
		private void btDeaktivieren_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Lizenz entfernen, das Programm kann dann am Gerät nie mehr verwendet werden?")) != DialogResult.Yes) return;
			if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Lizenzentfernung ist endgültig, sind Sie wirklich sicher?")) != DialogResult.Yes) return;
			Globals.theApp.WriteKonfig("LIC3", "");
			Globals.bDeactivate = true;
			Globals.theApp.WriteRegistryLicense();
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Lizenz wurde deaktiviert!"));
			Globals.theApp.ProgrammBeenden();
		}
	}
}
