using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>The map (GeoViewer stand-in) switched on by the README's settings: [GIS] GIS=GeoViewer and a GeoViewer.ini.</summary>
	public class KartenTests
	{
		/// <summary>
		/// Start without a version message, System-Info shows the map's demo days; in a new list the pile page's GPS field
		/// opens the map: 501 typed after "Eingabe", 502 takes the last position shown with "Übernehmen", 503 stays without
		/// one. The pile overview's "Karte" shows the marked pile, the list screen's "Karte Alle" shows both positions after
		/// "Polterdaten enthalten teilweise keine Koordinaten!". The licence page shows the GeoViewer and Stammzahlerfassung
		/// key fields above the keyboard and refuses a typed Stammzahlerfassung key.
		/// </summary>
		[Fact]
		public void KarteZeigtPolterpositionen()
		{
			// The README's map settings: [GIS] GIS=GeoViewer in the ini and a GeoViewer.ini beside it.
			using (var karte = new AppFixture(true, p =>
			{
				File.AppendAllText(Path.Combine(p, "CALRIRO.Rundholz.ini"), "\r\n[GIS]\r\nGIS=GeoViewer\r\n");
				File.WriteAllText(Path.Combine(p, "GeoViewer.ini"), "[Matrix]\r\nErstinitialisierung=0\r\n");
			}))
				karte.Lauf(typeof(KartenTests), nameof(Ablauf));
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			Assert.True(app.bGeoViewer, string.Join(" | ", Sitzung.StartMeldungen));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelFile, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formMain, "btInfo"));
			Assert.Matches(@"GeoViewer: Demoversion \(\d+ Tage?\)", Hilfe.Feld<Control>(app.formSysinfo, "lbLizenz").Text);
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSysinfo, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formMain, "btAuswahl"));

			long idFile = Hilfe.NeueListe("9501");
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelFile, "btTab2"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelFile, "btPolter"));
			FormGeoViewer geo = app.formGeoViewer;
			Label position = Hilfe.Feld<Label>(geo, "lbPosition");

			// 501: no position yet, the map offers "Eingabe" only; the position is typed on the pile page.
			Polter("501");
			Assert.Same(geo, app.activeForm);
			Assert.Contains("Keine aktuelle Position", position.Text);
			Assert.False(Hilfe.Feld<Control>(geo, "btUebernehmen").Visible);
			Hilfe.Antippen(Hilfe.Feld<Control>(geo, "btEingabe"));
			Assert.Same(app.formPolter, app.activeForm);
			Hilfe.Tippen(app.formPolter.tbLATITUDE, "48 45 55.56");
			Hilfe.TippenEnter(app.formPolter.tbLONGITUDE, "11 27 24.44");
			Assert.Same(app.formSelPolter, app.activeForm);

			// 502: the last position is offered, the map shows it, "Übernehmen" hands it back and Enter saves it.
			Sitzung.Antwort = t => t.Contains("vorbelegen") ? DialogResult.Yes : (DialogResult?)null;
			Polter("502");
			Assert.Same(geo, app.activeForm);
			Assert.Contains("N: 48 45 55.56  O: 11 27 24.44", position.Text);
			Hilfe.Antippen(Hilfe.Feld<Control>(geo, "btUebernehmen"));
			Assert.Same(app.formPolter, app.activeForm);
			Sitzung.Warten(500);
			Hilfe.Taste(app.formPolter.tbLATITUDE, Keys.Enter);

			// 503 without a position: Enter after the pile number saves it.
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelPolter, "btNeu"));
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(app.formPolter, "tbPOLTER"), "503");
			var z = Hilfe.Sql("SELECT POLTER, LATITUDE, LONGITUDE FROM Polterdaten WHERE ID_FILE = @p0 ORDER BY POLTER", idFile);
			Assert.True(z.Count == 3, "Polterdaten-Zeilen: " + z.Count + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Assert.Equal("48 45 55.56 11 27 24.44", z[1][1] + " " + z[1][2]);
			Assert.True(z[2][1] is DBNull || z[2][1].ToString() == "", "503: " + z[2][1]);

			// The pile overview's "Karte" shows the marked pile.
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelPolter, "gridFiles");
			grid.ActiveRowIndex = 0;
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelPolter, "btKarte"));
			Assert.Same(geo, app.activeForm);
			Assert.Equal("501:  N: 48 45 55.56  O: 11 27 24.44", position.Text.Trim());
			Hilfe.Antippen(Hilfe.Feld<Control>(geo, "btClose"));
			Assert.Same(app.formSelPolter, app.activeForm);
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelPolter, "btClose"));

			// The list screen's "Karte Alle" on its tab "Liste".
			Sitzung.Meldungen.Clear();
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelFile, "btTab1"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelFile, "btGisAlle"));
			Assert.Contains("Polterdaten enthalten teilweise keine Koordinaten!", Sitzung.Meldungen);
			Assert.Same(geo, app.activeForm);
			Assert.Contains("501:  N: 48 45 55.56  O: 11 27 24.44", position.Text);
			Assert.Contains("502:  N: 48 45 55.56  O: 11 27 24.44", position.Text);
			Hilfe.Antippen(Hilfe.Feld<Control>(geo, "btClose"));
			Assert.Same(app.formSelFile, app.activeForm);

			// Licence page: the GeoViewer and Stammzahlerfassung key fields lie above the keyboard and take a tap;
			// a typed Stammzahlerfassung key is refused.
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelFile, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formMain, "btEinstellungen"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formFmenu, "btAktivieren"));
			FormEinstellungen einst = app.formEinstellungen;
			int tastatur = einst.Controls.OfType<ButtonKeyb>().Where(t => t.Visible).Min(t => t.Top);
			foreach (string name in new[] { "tbPRODUCTKEYGEO", "tbPRODUCTKEYFOM" })
			{
				TextBoxDb tb = Hilfe.Feld<TextBoxDb>(einst, name);
				Assert.True(tb.Visible && tb.Bottom <= tastatur, name + ": " + tb.Bounds + ", Tastatur ab " + tastatur);
				Hilfe.Antippen(tb);
				Assert.True(tb.Focused, name);
			}
			Sitzung.Meldungen.Clear();
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(einst, "tbPRODUCTKEYFOM"), "ABCD-EFGH-JKLM-NPQR");
			Assert.Contains("Stammzahlerfassung: Lizenz ungültig!", Sitzung.Meldungen);
		}

		/// <summary>Pile overview "Neu", the pile number typed, then a tap on the field GPS-Breite.</summary>
		private static void Polter(string polter)
		{
			App app = Globals.theApp;
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelPolter, "btNeu"));
			Assert.Same(app.formPolter, app.activeForm);
			Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(app.formPolter, "tbPOLTER"), polter);
			Hilfe.Antippen(app.formPolter.tbLATITUDE);
		}
	}
}
