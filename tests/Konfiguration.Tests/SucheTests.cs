/*
 * Drives Konfiguration's text search through Bedienung as a user would, then checks that an edited
 * replacement is saved against the correct standard text after the grid has been re-sorted, and
 * that untouched texts get no replacement.
 */
using System.Linq;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Xunit;

namespace Konfiguration.Tests
{
    public class SucheTests
    {
        // A replacement typed into a found text stays with that text when the list is sorted before saving.
        [Fact]
        public void Ersatztext_bleibt_beim_Sortieren_an_seiner_Zeile()
        {
            using (Bedienung b = new Bedienung())
            {
                b.Menue("Texte", "Suche");
                Suche form = b.Fenster<Suche>();
                TextBox suchtext = Bedienung.Feld<TextBox>(form, "textBox1");
                b.Antippen(suchtext);
                b.Tippen(suchtext, "Programm");
                b.Antippen(Bedienung.Feld<Button>(form, "btSuchen"));
                SmartGrid grid = Bedienung.Feld<SmartGrid>(form, "grid");
                // Searches for the row by its text, because the row index depends on the order of
                // the search results.
                int zeile = b.Auf(() => Enumerable.Range(0, grid.Rows.Count).First(i => grid.Cells[i, 1].Text.StartsWith("Fehlfunktion Datenzugriff")));
                b.Antippen(grid, zeile, 2);
                TextBox neu = Bedienung.Feld<TextBox>(form, "tbLangtext");
                // End moves the caret past the text already in the box, so " (Code 7)" is appended
                // to it, as the expected saved value shows.
                b.Taste(neu, Keys.End);
                b.Tippen(neu, " (Code 7)");
                // Two taps on the column heading sort the list before saving.
                b.Antippen(grid, -1, 1);
                b.Antippen(grid, -1, 1);
                b.Antippen(grid, 0, 1);
                b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                Assert.Equal("Fehlfunktion Datenzugriff, bitte Programm neu starten! (Code 7)", b.Lies("Texte/*/Text[starts-with(Standard,'Fehlfunktion Datenzugriff')]/Neu"));
                // A found text whose replacement was never edited keeps no Neu element in the
                // saved file.
                Assert.Null(b.Lies("Texte/*/Text[Standard='Programm beenden?']/Neu"));
            }
        }
    }
}
