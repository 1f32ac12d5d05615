using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>Entry masks: page, keyboard and fixed key bar on opening, stepping with the key bar.</summary>
	[Collection("App")]
	public class MaskenTests
	{
		private readonly AppFixture fx;

		public MaskenTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>FormHolz: three logs typed in; the key bar's arrow keys step back through them and forward again.</summary>
		[Fact]
		public void PfeiltastenBlaetternDurchStaemme()
		{
			fx.Lauf(typeof(MaskenTests), nameof(BlaetternAblauf));
		}

		/// <summary>Pile "Neu": the pile page opens with its keyboard and fixed keys; typing and the bar's Enter save the pile.</summary>
		[Fact]
		public void PolterseiteMitTastaturUndFestenTasten()
		{
			fx.Lauf(typeof(MaskenTests), nameof(PolterAblauf));
		}

		/// <summary>Etc → Mantel → Neu: the mantle mask shows its fields and the key bar on the first opening.</summary>
		[Fact]
		public void MantelmaskeZeigtFelder()
		{
			fx.Lauf(typeof(MaskenTests), nameof(MantelAblauf));
		}

		private static void BlaetternAblauf()
		{
			App app = Globals.theApp;
			Hilfe.NeueListe("8901");
			Antippen(app.formSelFile, "Erfassung");
			Antippen(app.formSelFile, "Rundholz");
			FormHolz holz = app.formHolz;
			Assert.Same(holz, app.activeForm);
			Sitzung.Warten(1200);
			TextBoxDb dm = Hilfe.Feld<TextBoxDb>(holz, "tbDM");
			foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "L"), ("tbGKL", "B"), ("tbLANG", "4.0") })
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, feld), wert);
			foreach (string d in new[] { "30", "35", "40" })
			{
				Hilfe.Tippen(dm, d);
				Hilfe.Antippen(Leistentaste(holz, "btEnter"));
			}
			Assert.Equal(3, Hilfe.Sql("SELECT * FROM Holzdaten WHERE ID_FILE = @p0", app.id_File).Count);
			Hilfe.Antippen(Leistentaste(holz, "btUp"));
			Assert.Equal("40", dm.Text.Trim());
			Hilfe.Antippen(Leistentaste(holz, "btUp"));
			Assert.Equal("35", dm.Text.Trim());
			Hilfe.Antippen(Leistentaste(holz, "btDown"));
			Assert.Equal("40", dm.Text.Trim());
			Hilfe.Antippen(Leistentaste(holz, "btDown"));
			Assert.Equal("4", Hilfe.Feld<TextBoxDb>(holz, "tbHNr").Text.Trim());
			Hilfe.Antippen(Leistentaste(holz, "btClose"));
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void PolterAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8902");
			Antippen(app.formSelFile, "Erfassung");
			Antippen(app.formSelFile, "Polter");
			Antippen(app.formSelPolter, "Neu");
			FormPolter polter = app.formPolter;
			Assert.Same(polter, app.activeForm);
			TextBoxDb tb = Hilfe.Feld<TextBoxDb>(polter, "tbPOLTER");
			Assert.True(tb.Focused, "Polterfeld ohne Fokus");
			Assert.True(Leistentaste(polter, "btClose").Visible, "ESC fehlt");
			Assert.Contains(Tasten(polter), t => t.Text == "q");
			Hilfe.Tippen(tb, "7");
			Hilfe.Antippen(Leistentaste(polter, "btEnter"));
			Assert.Same(app.formSelPolter, app.activeForm);
			Assert.Equal(7L, Convert.ToInt64(Hilfe.Sql("SELECT POLTER FROM Polterdaten WHERE ID_FILE = @p0", idFile).Single()[0]));
			app.formSelPolter.btClose_Click(null, EventArgs.Empty);
		}

		private static void MantelAblauf()
		{
			App app = Globals.theApp;
			Hilfe.NeueListe("8903");
			Antippen(app.formSelFile, "Erfassung");
			Antippen(app.formSelFile, "Rundholz");
			Sitzung.Warten(1200);
			Antippen(app.formHolz, "Etc");
			Antippen(app.formHolz, "Mantel");
			Assert.Same(app.formSelMantel, app.activeForm);
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? DialogResult.No : (DialogResult?)null;
			Antippen(app.formSelMantel, "Neu");
			FormMantel mantel = app.formMantel;
			Assert.Same(mantel, app.activeForm);
			// The shipped mantle mask: Polter, species, sort, grade, length, diameter and volume.
			foreach (string feld in new[] { "tbPOLTER", "tbHA", "tbHS", "tbGKL", "tbLANG", "tbDM", "tbFM" })
				Assert.True(Hilfe.Feld<TextBoxDb>(mantel, feld).Visible, feld + " nicht gezeigt");
			Assert.True(Leistentaste(mantel, "btClose").Visible, "ESC fehlt");
			Hilfe.Antippen(Leistentaste(mantel, "btClose"));
			if (app.activeForm == app.formMantelBer) app.formMantelBer.btClose_Click(null, EventArgs.Empty);
		}

		/// <summary>The visible keys and buttons of the form.</summary>
		internal static Control[] Tasten(Control c)
		{
			return c.Controls.Cast<Control>().SelectMany(k => (k is ButtonKeyb || k is MyButton) && k.Visible ? new[] { k } : Tasten(k)).ToArray();
		}

		/// <summary>Taps the visible key or button with this caption.</summary>
		internal static void Antippen(Control form, string text)
		{
			Control t = Tasten(form).FirstOrDefault(k => k.Text.Trim() == text);
			Assert.True(t != null, "keine Taste \"" + text + "\" auf " + form.GetType().Name);
			Hilfe.Antippen(t);
		}

		/// <summary>The key of the fixed key bar with this command (btUp, btDown, btEnter, btClose).</summary>
		private static Control Leistentaste(Control form, string befehl)
		{
			return Tasten(form).OfType<ButtonKeyb>().First(k => Hilfe.Feld<ClassKey>(k, "Key")?.Control == befehl);
		}

		/// <summary>true when dark lettering shows on the control.</summary>
		internal static bool ZeigtSchrift(Control c)
		{
			using (var b = new Bitmap(c.Width, c.Height))
			{
				c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
				int n = 0;
				for (int x = 0; x < b.Width; x++)
					for (int y = 0; y < b.Height; y++)
					{
						Color p = b.GetPixel(x, y);
						if (p.R < 60 && p.G < 60 && p.B < 60) n++;
					}
				return n > 20;
			}
		}
	}
}
