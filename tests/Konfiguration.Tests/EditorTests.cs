/*
 * Drives the configuration editors end to end against a fresh copy of the shipped ini and XML,
 * then checks what reached the file. The older tests go through Ui, which starts the program on a
 * temp copy in its own STA thread, closes message boxes from a timer while recording their text,
 * and rethrows any failure on the test thread. They reach into editors by reflection: private
 * fields through Feld and click handlers through Klick, and they read results back with Lies. The
 * later tests use Bedienung instead, which opens menus, types keys and answers dialogs. All tests
 * share static state such as Program.mainform and the Globals paths, so parallel test runs are
 * turned off.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Konfiguration;
using Resco.Controls.SmartGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Konfiguration.Tests
{
    /// <summary>
    /// Per editor family: open the editor on a copy of the shipped configuration, change an
    /// entry, save it and read it back from the file.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Text of every message box closed during the test, in order; xUnit creates a new class
        /// instance for each test, so the list starts empty.
        /// </summary>
        private readonly List<string> meldungen = new List<string>();
        /// <summary>
        /// Result given to every closed message box; it stays No unless a test sets it before
        /// calling Ui, as the Topleiste test does with Yes.
        /// </summary>
        private DialogResult antwort = DialogResult.No;

        // Runs on its own STA thread with a copy of the shipped ini/XML; message boxes
        // (Mono: MessageBoxForm) are recorded and closed with "antwort".
        private void Ui(Action ablauf)
        {
            // Written only in the catch on the UI thread and read after Join, so an assertion that
            // fails inside the editor code still fails the test.
            Exception fehler = null;
            Thread t = new Thread(() =>
            {
                // Only this thread gets the German culture, so the editors here parse and format
                // numbers with a decimal comma.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // A Windows Forms timer ticks through this thread's message loop, so it fires only
                // while a modal MessageBox loop or DoEvents is pumping, which is exactly when a
                // box may be open.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot first, because Close changes Application.OpenForms
                    // while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // Reads the private text field of Mono's box form; on a runtime without
                        // that form type nothing matches and no box is closed.
                        meldungen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        // The DialogResult is set before Close, so the MessageBox.Show call in the
                        // editor returns this value.
                        f.DialogResult = antwort;
                        f.Close();
                    }
                };
                timer.Start();
                try
                {
                    // A new GUID folder per run keeps tests apart. Its layout matches what the
                    // program expects: the ini at the root and Rundholz.xml under Konfiguration.
                    string dir = Path.Combine(Path.GetTempPath(), "KonfigTest" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(Path.Combine(dir, "Konfiguration"));
                    // BaseDirectory is the test output folder, where the shipped ini and XML lie
                    // next to the test assembly.
                    string quelle = AppDomain.CurrentDomain.BaseDirectory;
                    File.Copy(Path.Combine(quelle, "CALRIRO.Rundholz.ini"), Path.Combine(dir, "CALRIRO.Rundholz.ini"));
                    File.Copy(Path.Combine(quelle, "Konfiguration", "Rundholz.xml"), Path.Combine(dir, "Konfiguration", "Rundholz.xml"));
                    // Init has to succeed on the copy before any editor is built; the assertions
                    // then depend on the Globals paths it sets, such as konfigoberflaeche and
                    // inidatei.
                    Assert.True(Program.Init(dir));
                    // A main form exists before the editor runs; the KonfigAuswahl test checks
                    // that it becomes visible after saving.
                    Program.mainform = new MainForm();
                    ablauf();
                }
                catch (Exception e) { fehler = e; }
                timer.Stop();
            });
            // Windows Forms needs a single-threaded apartment, and the test runner's own threads
            // are not set up that way.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Join blocks until the UI work and the timer have stopped. ExceptionDispatchInfo
            // rethrows with the original stack trace, so xUnit reports the real failing line.
            t.Join();
            if (fehler != null)
                ExceptionDispatchInfo.Capture(fehler).Throw();
        }

        /// <summary>
        /// Finds a field by its exact name, public or not. A wrong name gives a null FieldInfo and
        /// a NullReferenceException, not a default value.
        /// </summary>
        private static T Feld<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Shows the form, calls the private handler with a null sender and empty args, then
        /// DoEvents runs whatever the handler queued, such as closing the form.
        /// </summary>
        private static void Klick(Form f, string methode)
        {
            f.Show();
            f.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Loads the file fresh on each call, so it sees what was written to disk, not editor
        /// memory. An XPath that matches nothing makes InnerText throw on null.
        /// </summary>
        private static string Lies(string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Globals.konfigoberflaeche);
            return doc.SelectSingleNode("Konfiguration/" + xpath).InnerText;
        }

        [Fact]
        public void KonfigAuswahl_schreibt_gewaehlte_Datei_in_die_ini()
        {
            Ui(() =>
            {
                // The copy goes into the folder KonfigAuswahl lists, so the grid shows a second
                // file to choose from.
                File.Copy(Globals.konfigoberflaeche, Path.Combine(Globals.strKonfigAuswahl, "Zweite.xml"));
                KonfigAuswahl form = new KonfigAuswahl();
                SmartGrid grid = Feld<SmartGrid>(form, "grid");
                Assert.Equal("Rundholz.xml", grid.Rows[grid.ActiveRowIndex][0]);
                // First throws if no row reads "Zweite.xml", so a missing copy fails here instead
                // of later.
                grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).First(i => (string)grid.Rows[i][0] == "Zweite.xml");
                Klick(form, "btSpeichern_Click");
                string[] ini = File.ReadAllLines(Globals.inidatei);
                // The ini holds a path relative to the program folder, built with the platform
                // separator, and the old file is no longer named anywhere in it.
                Assert.Contains("Konfiguration=Konfiguration" + Path.DirectorySeparatorChar + "Zweite.xml", ini);
                Assert.DoesNotContain(ini, z => z.Contains("Rundholz.xml"));
                Assert.Equal("Zweite.xml", Path.GetFileName(Globals.konfigoberflaeche));
                Assert.True(Program.mainform.Visible);
                Program.mainform.Dispose();
                // on the next start the chosen file is preselected
                Program.Init(Globals.programpath);
                // A new chooser after the second Init reads the ini again; here grid is reached as
                // a public field, not through Feld.
                grid = new KonfigAuswahl().grid;
                Assert.Equal("Zweite.xml", grid.Rows[grid.ActiveRowIndex][0]);
            });
        }

        [Fact]
        public void Allgemein_Aufloesung()
        {
            Ui(() =>
            {
                Aufloesung form = new Aufloesung();
                // The NumericUpDown value 800 is written to the XML as the text "800".
                Feld<NumericUpDown>(form, "tbBreite").Value = 800;
                Klick(form, "btSpeichern_Click");
                Assert.Equal("800", Lies("Oberflaeche/Allgemein/Aufloesung/Breite"));
            });
        }

        [Fact]
        public void Farben_falsche_Farbe_wird_abgewiesen()
        {
            Ui(() =>
            {
                Hintergrund form = new Hintergrund();
                // "#12345" has five hex digits, one short of #RRGGBB, so Speichern shows the
                // format message and must leave the shipped colour #D0732E in the file.
                Feld<ComboBox>(form, "cbHintergrundfarbe").Text = "#12345";
                Klick(form, "btSpeichern_Click");
                Assert.Equal(new[] { "Farbe: falsches Format! (#RRGGBB)" }, meldungen);
                Assert.Equal("#D0732E", Lies("Oberflaeche/Allgemein/Farben/Hintergrundfarbe"));
            });
        }

        [Fact]
        public void Kopfdaten_Liste()
        {
            Ui(() =>
            {
                Kopfdaten form = new Kopfdaten(1);
                // Row 1, column 5 holds the heading of LISTE1, as the XPath in the assertion
                // shows.
                Feld<SmartGrid>(form, "grid").Cells[1, 5].Data = "Forstrevier:";
                Klick(form, "btSpeichern_Click");
                Assert.Equal("Forstrevier:", Lies("Oberflaeche/Kopfdaten/Liste/Kopf/Seite/Feld[Feldname='LISTE1']/UeberText"));
            });
        }

        [Fact]
        public void Auswahl_Listen_Auswahl()
        {
            Ui(() =>
            {
                AuswahlFelder form = new AuswahlFelder(1);
                // Column 2 of the first row is the heading of the first list-selection field.
                Feld<SmartGrid>(form, "grid").Cells[0, 2].Data = "Listen-Nr";
                Klick(form, "btSpeichern_Click");
                Assert.Equal("Listen-Nr", Lies("Oberflaeche/Auswahl/Listen-Auswahl/Feld/Ueberschrift"));
            });
        }

        [Fact]
        public void Masken_Eingabefelder()
        {
            Ui(() =>
            {
                Eingabefelder form = new Eingabefelder(1);
                // Column 3 of the first row is the heading text of the first field in the first
                // input line.
                Feld<SmartGrid>(form, "grid").Cells[0, 3].Data = "Nr";
                Klick(form, "btSpeichern_Click");
                Assert.Equal("Nr", Lies("Oberflaeche/Rundholz/Eingabezeilen/Zeile/Feld/Ueberschrift/Text"));
            });
        }

        [Fact]
        public void Topleiste_Abbruch_fragt_und_speichert()
        {
            // Set before Ui starts, so the timer answers "Änderungen speichern?" with Yes and
            // Abbruch saves instead of discarding.
            antwort = DialogResult.Yes;
            Ui(() =>
            {
                Topleiste form = new Topleiste(1);
                // An unticked icon box is saved as "0".
                Feld<CheckBox>(form, "cbIcon").Checked = false;
                Klick(form, "btAbbruch_Click");
                Assert.Equal(new[] { "Änderungen speichern?" }, meldungen);
                Assert.Equal("0", Lies("Oberflaeche/Rundholz/Top-Leiste/Anzeige_Icon"));
            });
        }

        [Fact]
        public void HintergrundRund_speichert_Standard()
        {
            Ui(() =>
            {
                // With the argument 2 the save lands under Schichtholz, as the XPath shows. With
                // nothing changed, saving raises no message, disposes the form and writes
                // "Standard".
                HintergrundRund form = new HintergrundRund(2);
                Klick(form, "btSpeichern_Click");
                Assert.Empty(meldungen);
                Assert.True(form.IsDisposed);
                Assert.Equal("Standard", Lies("Oberflaeche/Schichtholz/Hintergrund/Hintergrundfarbe"));
            });
        }

        [Fact]
        public void Ausdruck_Drucker()
        {
            Ui(() =>
            {
                Drucker form = new Drucker();
                // SelectedItem only takes effect if "Nein" is one of the combo's items; otherwise
                // the save would write the old value.
                Feld<ComboBox>(form, "cbAnzeige").SelectedItem = "Nein";
                Klick(form, "btSpeichern_Click");
                Assert.Equal("Nein", Lies("Daten/Einstellungen/Ausdruck_anzeigen"));
            });
        }

        [Fact]
        public void Auswahleintraege_Kalamitaeten()
        {
            Ui(() =>
            {
                // With the argument 4 the entry is stored under Holzdaten/Kalamitaeten. The short
                // text goes through the text box and the long text through column 2 of row 0.
                Auswahleintraege form = new Auswahleintraege(4);
                form.Show();
                Klick(form, "btNeueTaste_Click");
                Feld<TextBox>(form, "tbKurztext").Text = "ST";
                Feld<SmartGrid>(form, "grid").Cells[0, 2].Data = "Sturm";
                Klick(form, "btSpeichern_Click");
                Assert.Equal("ST", Lies("Daten/Holzdaten/Kalamitaeten/Kal/Eintrag/Wert"));
                Assert.Equal("Sturm", Lies("Daten/Holzdaten/Kalamitaeten/Kal/Eintrag/Auswahl"));
            });
        }

        [Fact]
        public void Holzdaten_Gueteklassen()
        {
            Ui(() =>
            {
                Gueteklassen form = new Gueteklassen();
                // Column 1 of row 0 is the name of the first grade class.
                Feld<SmartGrid>(form, "grid").Cells[0, 1].Data = "C";
                Klick(form, "btSpeichern_Click");
                Assert.Equal("C", Lies("Daten/Holzdaten/Gueteklassen/Gueteklasse/Name"));
            });
        }

        [Fact]
        public void Texte_Hauptmenue()
        {
            Ui(() =>
            {
                Texte form = new Texte(1);
                // Column 1 of row 0 is the "Neu" text of the main menu.
                Feld<SmartGrid>(form, "grid").Cells[0, 1].Data = "Start";
                Klick(form, "btSpeichern_Click");
                Assert.Equal("Start", Lies("Texte/Hauptmenue/Text/Neu"));
            });
        }

        // A configuration without the settings element: saving the printer settings fails, and the file keeps its content.
        [Fact]
        public void Drucker_ohne_Einstellungen_Speichern_laesst_die_Datei_stehen()
        {
            using (Bedienung b = new Bedienung())
            {
                // Removes Daten/Einstellungen from the copy before the printer editor opens, so
                // the first message is the failed load and is answered OK.
                XmlDocument doc = new XmlDocument();
                doc.Load(Globals.konfigoberflaeche);
                XmlNode daten = doc.SelectSingleNode("Konfiguration/Daten");
                daten.RemoveChild(daten.SelectSingleNode("Einstellungen"));
                doc.Save(Globals.konfigoberflaeche);
                b.Menue("Ausdruck", "Einstellungen");
                b.Meldung("OK");
                Drucker form = b.Fenster<Drucker>();
                ComboBox drucker = Bedienung.Feld<ComboBox>(form, "cbDrucker");
                b.Antippen(drucker);
                // One step down in the printer list gives "RTF-Datei", which the next assertion
                // confirms before saving.
                b.Taste(drucker, Keys.Down);
                b.Taste(drucker, Keys.Enter);
                Assert.Equal("RTF-Datei", b.Auf(() => drucker.Text));
                b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                b.Meldung("OK");
                // After the failed save the file must still load and keep its shipped background
                // colour, so the rest of the file was not overwritten.
                Assert.Equal("#D0732E", b.Lies("Oberflaeche/Allgemein/Farben/Hintergrundfarbe"));
            }
        }

        // A configuration file cut off in the middle: the editor reports the failed load, the user picks an
        // entry in "auswahl" (if given) and saves; saving fails, and the file keeps its content.
        [Theory]
        [InlineData(typeof(Aufloesung), null, "Allgemein", "Auflösung")]
        [InlineData(typeof(AusdruckFelder), null, "Ausdruck", "Aufnahmeliste - Rundholz")]
        [InlineData(typeof(AuswahlTopleiste), null, "Allgemein", "Topleiste")]
        [InlineData(typeof(Entrindungen), null, "Daten", "Entrindungen")]
        [InlineData(typeof(Fixtastenleiste), null, "Allgemein", "Fixtastenleiste")]
        [InlineData(typeof(HintergrundRund), "cbHintergrundfarbe", "Masken", "Rundholz", "Hintergrund")]
        [InlineData(typeof(Rindentabellen), null, "Daten", "Rindentabellen")]
        [InlineData(typeof(Schriften), null, "Allgemein", "Schriften")]
        [InlineData(typeof(Staerkeklassen), null, "Daten", "Stärkeklassen")]
        [InlineData(typeof(Texte), null, "Texte", "Hauptmenü")]
        [InlineData(typeof(Topleiste), null, "Masken", "Rundholz", "Top-Leiste")]
        public void Speichern_nach_Ladefehler_laesst_die_Datei_stehen(Type editor, string auswahl, params string[] menue)
        {
            using (Bedienung b = new Bedienung())
            {
                string text = File.ReadAllText(Globals.konfigoberflaeche);
                // Keeping only the first half of the text leaves the XML unclosed, so the editor's
                // load fails.
                File.WriteAllText(Globals.konfigoberflaeche, text.Substring(0, text.Length / 2));
                // The snapshot is taken after the cut, so the final check proves that the save
                // attempt wrote nothing at all.
                byte[] vorher = File.ReadAllBytes(Globals.konfigoberflaeche);
                b.Menue(menue);
                b.Meldung("OK");
                // The pause lets the editor open after the load-error message before the form
                // search below.
                b.Warten(500);
                // Picks the visible form of the tested editor type; First throws if it did not
                // open.
                Form form = b.Auf(() => Application.OpenForms.Cast<Form>().First(f => f.GetType() == editor && f.Visible));
                if (auswahl != null)
                {
                    ComboBox box = Bedienung.Feld<ComboBox>(form, auswahl);
                    b.Antippen(box);
                    b.Taste(box, Keys.Down);
                    b.Taste(box, Keys.Enter);
                    // A non-empty text shows that the choice in the combo took effect before
                    // saving.
                    Assert.NotEqual("", b.Auf(() => box.Text));
                }
                b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                b.Meldung("OK");
                Assert.Equal(vorher, File.ReadAllBytes(Globals.konfigoberflaeche));
            }
        }

        // A factor moved down leaves no row active; a long press on the grid then changes nothing, and the order is saved.
        [Fact]
        public void Reduktionsfaktoren_lange_druecken_nach_dem_Verschieben()
        {
            using (Bedienung b = new Bedienung())
            {
                b.Menue("Daten", "Reduktionsfaktoren");
                Reduktionsfaktoren form = b.Fenster<Reduktionsfaktoren>();
                SmartGrid grid = Bedienung.Feld<SmartGrid>(form, "grid");
                string[] felder = { "tbRedFakt", "tbAhlVon", "tbAhlBis" };
                // Each row holds the factor and the range bounds for one new factor, in the order
                // of felder; the saved "0,90" shows the factor "0,9" stored with two decimals.
                string[,] werte = { { "0,9", "1", "10" }, { "0,95", "10", "20" } };
                for (int zeile = 0; zeile < 2; zeile++)
                {
                    b.Antippen(Bedienung.Feld<Button>(form, "btNeuerReduktionsfaktor"));
                    for (int spalte = 1; spalte <= 3; spalte++)
                    {
                        TextBox feld = Bedienung.Feld<TextBox>(form, felder[spalte - 1]);
                        // Tapping column spalte of the row puts that cell's value into the
                        // matching text box, where the typed value is confirmed with Enter.
                        b.Antippen(grid, zeile, spalte);
                        b.Tippen(feld, werte[zeile, spalte - 1]);
                        b.Taste(feld, Keys.Enter);
                    }
                }
                // Column 6 of the first row moves that factor down, so the rows swap: 0,95 is
                // saved first and 0,90 second.
                b.Antippen(grid, 0, 6);
                // The long press on row 0 must not close or change the form, and the saved order
                // confirms the move was kept.
                b.Halten(grid, 0, 1);
                Assert.True(b.Auf(() => form.Visible));
                b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                Assert.Equal("0,95", b.Lies("Daten/Holzdaten/Reduktionsfaktoren/Tabelle/Reduktionsfaktor/RedFakt"));
                Assert.Equal("0,90", b.Lies("Daten/Holzdaten/Reduktionsfaktoren/Tabelle/Reduktionsfaktor[2]/RedFakt"));
            }
        }

        // The same long press after a move down, in the editors whose shipped lists hold two rows or more.
        [Theory]
        [InlineData("Allgemein|Fixtastenleiste")]
        [InlineData("Allgemein|Kartenreiter - Einstellungen")]
        [InlineData("Kopfdaten|Liste")]
        [InlineData("Auswahl|Listen-Auswahl")]
        [InlineData("Masken|Rundholz|Felder")]
        [InlineData("Ausdruck|Aufnahmeliste - Rundholz")]
        [InlineData("Daten|Güteklassen")]
        [InlineData("Daten|Stärkeklassen")]
        public void Lange_druecken_nach_dem_Verschieben(string menue)
        {
            using (Bedienung b = new Bedienung())
            {
                // The menu path comes as one string with "|" between levels, so each InlineData
                // stays a single value.
                b.Menue(menue.Split('|'));
                b.Warten(1000);
                // The last visible form is taken to be the editor just opened; the wait above
                // gives it time to appear.
                Form form = b.Auf(() => Application.OpenForms.Cast<Form>().Last(f => f.Visible));
                SmartGrid grid = Bedienung.Feld<SmartGrid>(form, "grid");
                // The last column of the first row is the move-down cell in each listed editor, so
                // row 0 holds no active row before the long press.
                b.Antippen(grid, 0, b.Auf(() => grid.Columns.Count) - 1);
                b.Halten(grid, 0, 1);
                Assert.True(b.Auf(() => form.Visible));
            }
        }

        // The configuration file is held open by another program while the heading is saved: the error is shown,
        // the form stays open with the edit, and Speichern writes it once the file is free.
        [Fact]
        public void Auswahlfelder_Speichern_in_gesperrte_Datei_bleibt_offen()
        {
            using (Bedienung b = new Bedienung())
            {
                // The old heading is read before editing, so the expected value is it plus " Nr".
                string alt = b.Lies("Oberflaeche/Auswahl/Listen-Auswahl/Feld/Ueberschrift");
                b.Menue("Auswahl", "Listen-Auswahl");
                AuswahlFelder form = b.Fenster<AuswahlFelder>();
                SmartGrid grid = Bedienung.Feld<SmartGrid>(form, "grid");
                TextBox text = Bedienung.Feld<TextBox>(form, "tbText");
                b.Antippen(grid, 0, 2);
                b.Taste(text, Keys.End);
                b.Tippen(text, " Nr");
                b.Taste(text, Keys.Enter);
                // The open stream allows other readers but no writers, so Speichern fails while it
                // lives; disposing it frees the file for the second Speichern.
                using (new FileStream(Globals.konfigoberflaeche, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                    b.Meldung("OK");
                    b.Warten(500);
                    Assert.True(b.Auf(() => form.Visible));
                }
                b.Antippen(Bedienung.Feld<Button>(form, "btSpeichern"));
                Assert.Equal(alt + " Nr", b.Lies("Oberflaeche/Auswahl/Listen-Auswahl/Feld/Ueberschrift"));
            }
        }

        // A new stacked-wood sort (copy of "IS Schicht") whose save fails while another program holds the file: the
        // conversion factors (column 4) or the sub-sorts (column 6) of that sort cannot be loaded, the error is shown,
        // and the form does not open without them.
        [Theory]
        [InlineData(4, typeof(UmrFaktoren))]
        [InlineData(6, typeof(SubSorten))]
        public void Holzsorten_Unterformular_ohne_gespeicherte_Sorte_oeffnet_nicht(int spalte, Type unterformular)
        {
            using (Bedienung b = new Bedienung())
            {
                b.Menue("Daten", "Holzsorten");
                Holzsorten form = b.Fenster<Holzsorten>();
                b.Antippen(Bedienung.Feld<Button>(form, "btNeueHolzsorte"));
                // The lock is taken after the new sort is created, so its save fails before the
                // subform at column spalte of row 2 can load the sort.
                using (new FileStream(Globals.konfigoberflaeche, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    b.Antippen(Bedienung.Feld<SmartGrid>(form, "grid"), 2, spalte);
                    b.Meldung("OK");
                    // Two message boxes are answered in turn before checking that the subform
                    // stays closed.
                    b.Meldung("OK");
                    b.Warten(500);
                    Assert.False(b.Auf(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType() == unterformular && f.Visible)));
                }
            }
        }

        // Abbruch, "Yes" and a reduction factor out of range: the form stays open with the typed value.
        [Fact]
        public void Optionen_Abbruch_Ja_mit_falschem_Faktor_bleibt_offen()
        {
            using (Bedienung b = new Bedienung())
            {
                b.Menue("Daten", "Optionen");
                Optionen form = b.Fenster<Optionen>();
                TextBox faktor = Bedienung.Feld<TextBox>(form, "tbReduktionsfaktor");
                b.Antippen(faktor);
                b.Taste(faktor, Keys.End);
                // End and four backspaces remove the last four characters of the shipped factor
                // before 0,5 is typed.
                for (int i = 0; i < 4; i++)
                    b.Taste(faktor, Keys.Back);
                b.Tippen(faktor, "0,5");
                b.Antippen(Bedienung.Feld<Button>(form, "btAbbruch"));
                // Meldung returns the text of the box it answers; this prompt is spelled with a
                // capital S, unlike the one in Topleiste.
                Assert.Equal("Änderungen Speichern?", b.Meldung("Yes"));
                // 0,5 lies below the lower bound of 0,80, so saving after Yes is refused and the
                // form must stay open with the value shown as "0,50".
                Assert.Equal("Reduktionsfaktor muss zwischen 0,80 und 1,00 liegen!", b.Meldung("OK"));
                b.Warten(500);
                Assert.True(b.Auf(() => form.Visible));
                Assert.Equal("0,50", b.Auf(() => faktor.Text));
            }
        }
    }
}
