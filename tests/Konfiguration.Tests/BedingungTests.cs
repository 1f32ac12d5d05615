using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Konfiguration.Tests
{
    public class BedingungTests
    {
        // A lot entry made dependent on a list-head field: the shipped file holds the list-head choices it reads.
        [Fact]
        public void Losdaten_Eintrag_mit_Bedingung_aus_den_Kopfdaten()
        {
            using (Bedienung b = new Bedienung())
            {
                Auswahleintraege form = NeuerEintrag(b, "Losdaten");
                b.Antippen(Bedienung.Feld<CheckBox>(form, "checkBedingung"));
                b.Antippen(Bedienung.Feld<Button>(b.Fenster<Bedingungen>(), "btKopf"));
                // first entry of the opened list: "LISTE1 - Revier:"
                ComboBox cb = Bedienung.Feld<ComboBox>(form, "cbBedingung");
                Control liste = b.Auf(() => (Control)typeof(ComboBox).GetField("listbox_ctrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cb));
                b.Antippen(liste, new System.Drawing.Point(20, 5));
                Assert.Equal("LISTE1 - Revier:", b.Auf(() => cb.Text));
                b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                Assert.Equal("LISTE1", b.Lies("Daten/Kopfdaten/Losdaten/LOS1/Bedingungsfeld"));
                Assert.Equal("A1", b.Lies("Daten/Kopfdaten/Losdaten/LOS1/Eintrag/Wert"));
                Assert.Equal("Auswahl A1", b.Lies("Daten/Kopfdaten/Losdaten/LOS1/Eintrag/Auswahl"));
            }
        }

        // The condition box ticked but no field chosen from its list: Speichern saves the entry without a condition field.
        [Fact]
        public void Waldorte_Bedingung_ohne_Feld_speichert_den_Eintrag()
        {
            using (Bedienung b = new Bedienung())
            {
                Auswahleintraege form = NeuerEintrag(b, "Waldorte");
                b.Antippen(Bedienung.Feld<CheckBox>(form, "checkBedingung"));
                b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                Assert.Equal("A1", b.Lies("Daten/Kopfdaten/Waldorte/WO1/Eintrag/Wert"));
                Assert.Null(b.Lies("Daten/Kopfdaten/Waldorte/WO1/Bedingungsfeld"));
            }
        }

        // Unticking the condition box and answering "Abbruch" keeps the condition as it was, without asking for its source again.
        [Fact]
        public void Losdaten_Bedingung_abwaehlen_mit_Abbruch_behaelt_sie()
        {
            using (Bedienung b = new Bedienung())
            {
                Auswahleintraege form = NeuerEintrag(b, "Losdaten");
                CheckBox bedingung = Bedienung.Feld<CheckBox>(form, "checkBedingung");
                b.Antippen(bedingung);
                b.Antippen(Bedienung.Feld<Button>(b.Fenster<Bedingungen>(), "btKopf"));
                ComboBox cb = Bedienung.Feld<ComboBox>(form, "cbBedingung");
                Control liste = b.Auf(() => (Control)typeof(ComboBox).GetField("listbox_ctrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cb));
                b.Antippen(liste, new System.Drawing.Point(20, 5));
                b.Antippen(bedingung);
                // Mono shows the standard buttons: "No" is the form's "Abbruch"
                b.Meldung("No");
                Assert.False(b.Auf(() => Application.OpenForms.OfType<Bedingungen>().Any(f => f.Visible)));
                Assert.True(b.Auf(() => bedingung.Checked));
                Assert.Equal("LISTE1 - Revier:", b.Auf(() => cb.Text));
                b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                Assert.Equal("LISTE1", b.Lies("Daten/Kopfdaten/Losdaten/LOS1/Bedingungsfeld"));
            }
        }

        // The entries of the last list field LISTE40 moved to the pile field POLTER2: they stand there and leave LISTE40.
        [Fact]
        public void Listendaten_Eintraege_zu_den_Polterdaten_verschieben()
        {
            using (Bedienung b = new Bedienung())
            {
                Auswahleintraege form = NeuerEintrag(b, "Kopfdaten", Keys.End);
                b.Antippen(Bedienung.Feld<Button>(form, "btVerschieben"));
                b.Meldung("Yes");
                b.Antippen(Bedienung.Feld<Button>(b.Fenster<Verschieben>(), "btPolter"));
                ComboBox feld = Bedienung.Feld<ComboBox>(form, "cbFeld");
                b.Taste(feld, Keys.Down);
                b.Taste(feld, Keys.Enter);
                Assert.Equal("A1", b.Lies("Daten/Kopfdaten/Polter/POLTER2/Eintrag/Wert"));
                Assert.Null(b.Lies("Daten/Kopfdaten/Listendaten/LISTE40/Eintrag"));
            }
        }

        // Opens the selection entries "menue", picks the field with the key "feld" (if given) and adds the entry A1
        // "Auswahl A1" with the keys.
        private static Auswahleintraege NeuerEintrag(Bedienung b, string menue, Keys feld = Keys.None)
        {
            b.Menue("Daten", "Auswahleinträge", menue);
            Auswahleintraege form = b.Fenster<Auswahleintraege>();
            if (feld != Keys.None)
            {
                ComboBox box = Bedienung.Feld<ComboBox>(form, "cbFeld");
                b.Antippen(box);
                b.Taste(box, feld);
                b.Taste(box, Keys.Enter);
                Assert.StartsWith("LISTE40", b.Auf(() => box.Text));
            }
            b.Antippen(Bedienung.Feld<Button>(form, "btNeueTaste"));
            b.Tippen(Bedienung.Feld<TextBox>(form, "tbKurztext"), "A1");
            b.Taste(Bedienung.Feld<TextBox>(form, "tbKurztext"), Keys.Enter);
            b.Tippen(Bedienung.Feld<TextBox>(form, "tbLangtext"), "Auswahl A1");
            b.Taste(Bedienung.Feld<TextBox>(form, "tbLangtext"), Keys.Enter);
            return form;
        }
    }
}
