using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>Rechnung (invoice) from the print menu, reached from the Rundholz screen's "Ausdruck" key.</summary>
	[Collection("App")]
	public class RechnungTests
	{
		private readonly AppFixture fx;

		public RechnungTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Three new logs of one assortment have no price: "Rechnung" asks for the missing prices and
		/// opens the price entry; with the price entered the printed invoice has one row for the
		/// assortment (3 logs, 1.16 fm, 50.00 EUR/fm), not one row a log.
		/// </summary>
		[Fact]
		public void RechnungFragtNachPreisenUndHatEineZeileJeSortiment()
		{
			fx.Lauf(typeof(RechnungTests), nameof(RechnungAblauf));
		}

		private static void RechnungAblauf()
		{
			App app = Globals.theApp;
			FormHolz holz = ErfassungTests.HolzOeffnen("6201", out long idFile);
			foreach (string dm in new[] { "30", "35", "40" }) TransferTests.Stamm(holz, dm);
			Assert.Equal(116L, Hilfe.Sql("SELECT FM FROM Holzdaten WHERE ID_FILE = @p0", idFile).Sum(z => (long)z[0]));

			// Ausdruck → filter (Enter) → Vorschau → Ausdruck → print menu.
			Antippen(holz, "Ausdruck");
			Hilfe.Taste(app.activeForm.ActiveControl, Keys.Enter);
			Assert.Same(app.formEvalDisp, app.activeForm);
			Antippen(app.formEvalDisp, "Ausdruck");
			FormAusdrMenu menu = app.formAusdrMenu;
			Assert.Same(menu, app.activeForm);

			Antippen(menu, "Rechnung");
			Assert.Contains("Bitte zuerst fehlende Preise erfassen!", Sitzung.Meldungen);
			Assert.Same(app.formPreise, app.activeForm);
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(app.formPreise, "tbPreis"), "50,00");
			Assert.Contains("Preise sind vollständig!", Sitzung.Meldungen);
			Assert.Same(menu, app.activeForm);

			string datei = Path.Combine(Globals.ausdruckpath, "6201_RE.pdf");
			File.Delete(datei);
			Antippen(menu, "Rechnung");
			Antippen(menu, "Drucken");
			Assert.True(File.Exists(datei), datei + " fehlt; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			string text;
			using (var pdf = UglyToad.PdfPig.PdfDocument.Open(datei))
				text = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
			Assert.Contains("3 FI L B 1.16", text);
			Assert.DoesNotContain("1 FI L B", text);
			Assert.Contains("58.00", text);
		}

		/// <summary>Taps the visible key labelled text on form f.</summary>
		private static void Antippen(Form f, string text)
		{
			Hilfe.Antippen(Alle(f).Single(c => c.Visible && (c is MyButton || c is ButtonKeyb) && c.Text.Replace("\r\n", " ").Trim() == text));
		}

		private static IEnumerable<Control> Alle(Control c)
		{
			foreach (Control k in c.Controls)
			{
				yield return k;
				foreach (Control u in Alle(k)) yield return u;
			}
		}
	}
}
