/*
 * Drives the Vorbelegung dialogs through their click and key handlers on the shared app, checking
 * that Enter on an empty Holzart is refused and that closing unwinds back to the file selection.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>
	/// Tests in the same xUnit collection share the AppFixture and never run in parallel, which the
	/// single shared app needs.
	/// </summary>
	[Collection("App")]
	public class VorbelegungTests
	{
		private readonly AppFixture fx;

		public VorbelegungTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>Vorbeleg-Über → Neu: Enter with an empty Holzart (Pruefung "frei") reports "Eingabe fehlt!" and saves nothing.</summary>
		[Fact]
		public void LeeresPflichtfeldWirdAbgelehnt()
		{
			fx.Lauf(typeof(VorbelegungTests), nameof(Ablauf));
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			// The returned ID_FILE limits the final query to this list's Vorbeldaten rows.
			long idFile = Hilfe.NeueListe("8722");
			app.formSelFile.btVorbel_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelVorbel, app.activeForm);
			app.formSelVorbel.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formVorbel, app.activeForm);
			Hilfe.Tippen(app.formVorbel.tbHA, "");
			Hilfe.Taste(app.formVorbel.tbHA, Keys.Enter);
			Assert.Contains(app.GetKonfigString("Allgemein", "Eingabe fehlt!"), Sitzung.Meldungen);
			// The input form staying active shows that Enter was refused rather than moving on.
			Assert.Same(app.formVorbel, app.activeForm);
			Assert.Empty(Hilfe.Sql("SELECT HA FROM Vorbeldaten WHERE ID_FILE = @p0", idFile));
			app.formVorbel.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelVorbel, app.activeForm);
			app.formSelVorbel.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
