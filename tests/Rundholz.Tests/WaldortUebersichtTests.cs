using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class WaldortUebersichtTests
	{
		private readonly AppFixture fx;

		public WaldortUebersichtTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>WO-Übersicht in landscape: the list spans the screen width, its keys lie below it on the screen.</summary>
		[Fact]
		public void ListeUndTastenAufDemBildschirm()
		{
			fx.Lauf(typeof(WaldortUebersichtTests), nameof(Ablauf));
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			Hilfe.NeueListe("8723");
			app.formSelFile.btWaldorte_Click(null, EventArgs.Empty);
			FormSelWaldort wo = app.formSelWaldort;
			Assert.Same(wo, app.activeForm);
			Sitzung.Warten(300);
			Rectangle bild = wo.ClientRectangle;
			Assert.True(bild.Width > bild.Height, "Querformat: " + bild);
			Control grid = new[] { "gridFiles", "gridFiles2", "gridFiles3" }.Select(n => Hilfe.Feld<Control>(wo, n)).Single(g => g.Visible);
			Assert.True(grid.Width > bild.Width * 9 / 10 && bild.Contains(grid.Bounds), "Liste " + grid.Bounds + " auf " + bild);
			// The keys shown are the ones the configuration names; each sits below the list, on the screen.
			foreach (string name in new[] { "btAnsicht", "btLoeschen", "btNeu", "btOpen", "btWoWaehlen", "btKeinWo" })
			{
				Control t = Hilfe.Feld<Control>(wo, name);
				Assert.True(t.Top >= grid.Bottom && t.Bottom <= bild.Bottom && (!t.Visible || bild.Contains(t.Bounds)), name + " " + t.Bounds + " auf " + bild);
			}
			wo.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
