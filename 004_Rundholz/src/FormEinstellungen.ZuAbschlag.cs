using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	public partial class FormEinstellungen : FormDb
	{
		/// <summary>
		/// Page flag of hidden fields (as 0x8000 in InitDialog/Umbuchung).
		/// </summary>
		private static class OverlayPage
		{
			public const uint MainPage = 0x8000;
		}

		/// <summary>
		/// Holder of the camera preview of the Windows branch (UwpGetCameras); the preview elements
		/// are in Children. Under Linux/Mono it stays empty.
		/// </summary>
		private class KameraAblage
		{
			public readonly List<object> Children = new List<object>();
		}

		private KameraAblage gpCameraControl = new KameraAblage();

		/// <summary>
		/// Shows the surcharge/discount iZuAbschlag from Daten/Holzdaten/ZuAbschlaege (Hilf 12).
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
		/// Print settings (Hilf 15/16): path, port and baud rate back on page 128
		/// (the camera settings, Hilf 18, put them on 512). Port and baud rate only apply to
		/// a printer on a port; for RTF and PDF files they are hidden.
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
		/// Hilf 12: next surcharge/discount; after the last one back to the print menu.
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
		/// Hilf 12: previous surcharge/discount.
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
		/// QR code input: not available on the device (the key is never shown).
		/// </summary>
		private void btQR_Click(object sender, EventArgs e)
		{
			Globals.theApp.NotAvailable();
		}

		/// <summary>
		/// To the login at the Netlogistik web service (Hilf 30).
		/// </summary>
		private void btLogin_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm("FormEinstellungen", 30);
		}

		/// <summary>
		/// "Lizenz entfernen": after asking twice, the licence is deleted and the
		/// installation is marked deactivated in the registry; the program ends. At the
		/// next start App.InitApp reports the deactivation and exits.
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
