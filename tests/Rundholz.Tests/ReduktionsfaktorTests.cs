using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class ReduktionsfaktorTests
	{
		private readonly AppFixture fx;

		public ReduktionsfaktorTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Section measurement: the reduction factor 0,80 is typed before the AHL; it stays, and RM = VOL·RFakt,
		/// FM = RM·UFakt are saved with it.
		/// </summary>
		[Fact]
		public void GetippterReduktionsfaktorBleibt()
		{
			fx.Lauf(typeof(ReduktionsfaktorTests), nameof(Ablauf));
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			// The shipped mask shows only "Polter": the fields of the measurement are placed on it as in Konfiguration.
			XmlNode zeilen = Globals.node_konfig.SelectSingleNode("Oberflaeche/Sektionsvermessung/SV_Hochrechnung/Eingabezeilen");
			XmlNode vorlage = zeilen.SelectSingleNode("Zeile");
			string[] namen = { "Holzart", "Holzsorte", "Polterlänge_v", "Höhe_A", "Höhe_B", "Reduktionsfaktor", "Umrechnungsfaktor", "AHL" };
			var neu = namen.Select((name, i) =>
			{
				XmlNode zeile = vorlage.CloneNode(true);
				zeile.SelectSingleNode("Position").InnerText = (i + 2).ToString();
				zeile.SelectSingleNode("Feld/Feldname").InnerText = zeile.SelectSingleNode("Feld/Ueberschrift/Text").InnerText = name;
				zeile.SelectSingleNode("Feld/Eingabefeld/Pruefung").InnerText = "nein";
				return zeilen.AppendChild(zeile);
			}).ToList();
			try
			{
				long idFile = Hilfe.NeueListe("8721");
				app.formSelFile.btHoehen_Click(null, EventArgs.Empty);
				Assert.Same(app.formSelHoehe, app.activeForm);
				Sitzung.Antwort = t => t.Contains("Polterangaben") ? DialogResult.No : (DialogResult?)null;
				app.formSelHoehe.btNeu_Click(null, EventArgs.Empty);
				FormHoeheBer ber = app.formHoeheBer;
				Assert.Same(ber, app.activeForm);
				// The reduction factor is typed before the AHL.
				foreach (var (feld, wert) in new[] { ("tbPOLTER", "5"), ("tbHA", "FI"), ("tbHS", "IS"), ("tbLANG_v", "12,0"), ("tbHOHE_A", "2,0"), ("tbHOHE_B", "1,5"),
					("tbRFakt", "0,80"), ("tbUFakt", "0,70") })
					Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(ber, feld), wert);
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(ber, "tbAHL"), "1,00");
				// Until Enter takes over a typed value, the AHL box is left first (tapping the box before it).
				TextBoxDb tbUFakt = Hilfe.Feld<TextBoxDb>(ber, "tbUFakt");
				Hilfe.Antippen(tbUFakt);
				Hilfe.Taste(tbUFakt, Keys.Enter);
				Assert.True(Sitzung.WartenBis(() => app.activeForm == app.formHoehe, 5000), "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
				long[] r = Hilfe.Sql("SELECT VOL, RFakt, RM, UFakt, FM FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 2", idFile)
					.Single().Select(o => o is DBNull ? 0 : Convert.ToInt64(o)).ToArray();
				Assert.Equal(80L, r[1]);
				Assert.True(r[0] > 0);
				Assert.Equal((long)((double)r[0] * 80 / 100 + 0.5), r[2]);
				Assert.Equal((long)((double)r[2] * r[3] / 100 + 0.5), r[4]);
				Hilfe.Klick(app.formHoehe, "btClose_Click");
				Hilfe.Klick(app.formSelHoehe, "btClose_Click");
				Assert.Same(app.formSelFile, app.activeForm);
			}
			finally
			{
				foreach (XmlNode zeile in neu) zeilen.RemoveChild(zeile);
			}
		}
	}
}
