using System;
using System.Linq;
using System.Windows.Forms;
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
			long idFile = Hilfe.HoehenBisHochrechnung("8721");
			FormHoeheBer ber = app.formHoeheBer;
			// The reduction factor is typed before the AHL, which is confirmed with Enter.
			foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "IS"), ("tbLANG_v", "12,0"), ("tbRFakt", "0,80"), ("tbUFakt", "0,70") })
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(ber, feld), wert);
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(ber, "tbAHL"), "1,00");
			Assert.True(Sitzung.WartenBis(() => app.activeForm == app.formSelHoehe, 5000), "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			long[] r = Hilfe.Sql("SELECT VOL, RFakt, RM, UFakt, FM FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 2", idFile)
				.Single().Select(o => o is DBNull ? 0 : Convert.ToInt64(o)).ToArray();
			Assert.Equal(80L, r[1]);
			Assert.True(r[0] > 0);
			Assert.Equal((long)((double)r[0] * 80 / 100 + 0.5), r[2]);
			Assert.Equal((long)((double)r[2] * r[3] / 100 + 0.5), r[4]);
			Hilfe.Klick(app.formSelHoehe, "btClose_Click");
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
