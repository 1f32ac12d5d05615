using System;
using System.Linq;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class ListenTests
	{
		private readonly AppFixture fx;

		public ListenTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>Liste-Neu → FormKopf (Nummer, Revier) → Enter saves the list, FormSelFile shows it in the grid.</summary>
		[Fact]
		public void NeueListeErscheintInListenauswahl()
		{
			fx.Lauf(typeof(ListenTests), nameof(NeueListeAblauf));
		}

		private static void NeueListeAblauf()
		{
			App app = Globals.theApp;
			Hilfe.NeueListe("8001");
			// Single fails if list 8001 was saved twice or not at all, so this also checks that
			// Enter saved exactly one header.
			Assert.Equal("Revier 8001", Hilfe.Sql("SELECT LISTE1 FROM Kopfdaten WHERE LISTE = '8001'").Single()[0]);
			Assert.Same(app.formSelFile, app.activeForm);
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			// Any grid row whose text contains 8001 passes, so where the new list sits in the grid
			// is not checked.
			Assert.Contains(Enumerable.Range(0, grid.Rows.Count), i => grid.Rows[i].StringData.Contains("8001"));
		}
	}
}
