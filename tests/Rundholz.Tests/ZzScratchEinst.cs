using System;
using System.Linq;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class ZzScratchEinst
	{
		private readonly AppFixture fx;
		public ZzScratchEinst(AppFixture fx) { this.fx = fx; }

		[Fact]
		public void Modi() { fx.Lauf(typeof(ZzScratchEinst), nameof(Ablauf)); }

		static string log = "";
		static void Versuch(string name, Action a)
		{
			App app = Globals.theApp;
			Sitzung.Meldungen.Clear();
			try { a(); log += name + ": aktiv " + app.activeForm?.GetType().Name + " Hilf " + app.formEinstellungen?.Hilf + " M: " + string.Join(" | ", Sitzung.Meldungen) + "\n"; }
			catch (Exception e) { log += name + ": FEHLER " + (e.InnerException ?? e) + "\n"; }
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			Func<FormEinstellungen> E = () => app.formEinstellungen;
			app.SwitchToForm("FormMain");
			app.formMain.btEinstellungen_Click(null, EventArgs.Empty);
			var fm = app.formFmenu;
			foreach (var b in new[] { "btAusdruck_Click", "btKamera_Click", "btLoeschenFilter_Click", "btLogin_Click" })
			{
				Versuch(b, () => Hilfe.Klick(fm, b));
				if (b == "btAusdruck_Click") { Sitzung.Warten(500); var p = System.Diagnostics.Process.Start("/bin/sh", "-c \"xwd -root -silent | convert xwd:- /tmp/x.png\""); p.WaitForExit(); }
				Versuch(b + " Enter", () => E().btEnter_Click(null, EventArgs.Empty));
				if (app.activeForm == E()) Versuch(b + " Close", () => E().btClose_Click(null, EventArgs.Empty));
				if (app.activeForm != fm) { log += "  zurück zu " + app.activeForm?.GetType().Name + "\n"; app.SwitchToForm("FormFmenu"); }
			}
			// Holz: Eval (2)
			app.SwitchToForm("FormSelFile");
			Hilfe.NeueListe("8399");
			app.formSelFile.btHolzdaten_Click(null, EventArgs.Empty);
			Sitzung.Warten(1200);
			var holz = app.formHolz;
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "4,0");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "40");
			holz.btEnter_Click(null, EventArgs.Empty);
			Versuch("Holz btEval", () => Hilfe.Klick(holz, "btEval_Click"));
			Versuch("Eval Enter", () => E().btEnter_Click(null, EventArgs.Empty));
			Versuch("EvalDisp Close", () => app.formEvalDisp.btClose_Click(null, EventArgs.Empty));
			Versuch("Eval Close", () => E().btClose_Click(null, EventArgs.Empty));
			// Ausdrucksmenü
			app.SwitchToForm("FormSelFile");
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).First(i => grid.Rows[i].StringData.Contains("8399"));
			app.formSelFile.btAusdruck_Click(null, EventArgs.Empty);
			E().btEnter_Click(null, EventArgs.Empty);
			Hilfe.Klick(app.formEvalDisp, "btAusdruck_Click");
			var menu = app.formAusdrMenu;
			foreach (var b in new[] { "btRechnungsnummer_Click", "btLieferscheinsnummer_Click", "btGutschriftsnummer_Click", "btTexteingabe_Click", "btZuUndAbschaege_Click", "btFirmenkopfAendern_Click", "btEinstellungen_Click" })
			{
				Versuch(b, () => Hilfe.Klick(menu, b));
				if (app.activeForm == E()) Versuch(b + " Enter", () => E().btEnter_Click(null, EventArgs.Empty));
				if (app.activeForm == E()) Versuch(b + " Close", () => E().btClose_Click(null, EventArgs.Empty));
				if (app.activeForm != menu) { log += "  zurück zu " + app.activeForm?.GetType().Name + "\n"; app.SwitchToForm(menu); }
			}
			app.SwitchToForm("FormSelFile");
			System.IO.File.WriteAllText("/tmp/e10_modi.txt", log);
		}
	}
}
