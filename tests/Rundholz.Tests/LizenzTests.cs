using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>Licence entry (Funktionen → Lizenz): no key makes the demo a full version.</summary>
	[Collection("App")]
	public class LizenzTests
	{
		private readonly AppFixture fx;

		public LizenzTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Main menu → System-Info shows the Hardware-ID; Funktionen → Lizenz: each typed key, among them the one
		/// the former key function made from program name and Hardware-ID, is refused with "Lizenz ungültig!",
		/// and System-Info still shows the demo.
		/// </summary>
		[Fact]
		public void KeinSchluesselWirdAngenommen()
		{
			fx.Lauf(typeof(LizenzTests), nameof(SchluesselAblauf));
		}

		private static void SchluesselAblauf()
		{
			App app = Globals.theApp;
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSelFile, "btClose"));
			Assert.Same(app.formMain, app.activeForm);
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formMain, "btInfo"));
			Assert.Same(app.formSysinfo, app.activeForm);
			string hardware = Hilfe.Feld<Control>(app.formSysinfo, "lbHardware").Text;
			hardware = hardware.Substring(hardware.LastIndexOfAny(new[] { ' ', '\n' }) + 1);
			string demo = Hilfe.Feld<Control>(app.formSysinfo, "lbLizenz").Text;
			Assert.Contains("Demo", demo);
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSysinfo, "btClose"));
			Assert.Same(app.formMain, app.activeForm);

			Hilfe.Antippen(Hilfe.Feld<Control>(app.formMain, "btEinstellungen"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formFmenu, "btAktivieren"));
			FormEinstellungen einst = app.formEinstellungen;
			Assert.Same(einst, app.activeForm);
			TextBoxDb tb = Hilfe.Feld<TextBoxDb>(einst, "tbPRODUCTKEY");
			string lic3 = app.ReadKonfig("LIC3");
			foreach (string key in new[] { AlterSchluessel("CALRIRO.Rundholz", hardware), "ABCD-EFGH-JKLM-NPQR", "473831" })
			{
				Sitzung.Meldungen.Clear();
				Hilfe.Tippen(tb, key);
				Hilfe.Antippen(Taste(einst, "btEnter"));
				Assert.True(Sitzung.Meldungen.Contains("Lizenz ungültig!"), key + ": " + string.Join(" | ", Sitzung.Meldungen));
				Assert.Equal(lic3, app.ReadKonfig("LIC3"));
			}
			Hilfe.Antippen(Hilfe.Feld<Control>(einst, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formFmenu, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formMain, "btInfo"));
			Assert.Equal(demo, Hilfe.Feld<Control>(app.formSysinfo, "lbLizenz").Text);
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formSysinfo, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<Control>(app.formMain, "btAuswahl"));
			Assert.Same(app.formSelFile, app.activeForm);
		}

		/// <summary>The visible key of the on-screen keyboard that runs control name.</summary>
		private static Control Taste(Form f, string name)
		{
			foreach (Control c in f.Controls)
				if (c is ButtonKeyb && c.Visible && Hilfe.Feld<ClassKey>(c, "Key") != null && Hilfe.Feld<ClassKey>(c, "Key").Control == name) return c;
			throw new InvalidOperationException("keine Taste " + name);
		}

		/// <summary>The key function this program had before: SHA-256 of "K|name|hardware-ID" in four groups of four.</summary>
		private static string AlterSchluessel(string name, string nummer)
		{
			const string zeichen = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
			byte[] h;
			using (var sha = SHA256.Create())
				h = sha.ComputeHash(Encoding.UTF8.GetBytes("K|" + name + "|" + nummer));
			var sb = new StringBuilder();
			for (int i = 0; i < 16; i++)
			{
				if (i > 0 && i % 4 == 0) sb.Append('-');
				sb.Append(zeichen[h[i] % zeichen.Length]);
			}
			return sb.ToString();
		}
	}
}
