/*
 * A dialog that edits the print output settings kept in the XML configuration file at
 * Globals.konfigoberflaeche. The constructor fills the combo boxes with fixed lists, then
 * ReadKonfig loads the file and selects the values stored under Konfiguration/Daten/Einstellungen.
 * AusdruckKonfig then shows or hides the path, port, baud and display fields to match the chosen
 * printer. Changing the printer or port applies preset port and baud values and runs that
 * visibility logic again, while bCanChange stops the selections made during loading from marking
 * the form as changed. Saving writes each selected value back into the same loaded XmlDocument and
 * rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

using Konvertieren;

namespace Konfiguration
{
    public class Drucker : Form
    {
        /// <summary>
        /// The loaded document is kept so that saving changes the same tree and keeps every other
        /// element in the file; node_daten stays null when loading fails before it is found.
        /// </summary>
        XmlDocument doc;
        XmlNode node_konfig, node_daten;
        /// <summary>
        /// bChanged records unsaved edits for the cancel prompt; bCanChange is false while
        /// ReadKonfig sets the selections, so the change handlers ignore them.
        /// </summary>
        bool bChanged, bCanChange;
        private Label lbPort;
        private Button btSpeichern;
        private Button btAbbruch;
        private Label lbBreite;
        private Label lbPfad;
        private ComboBox cbDrucker;
        private MyTextBox tbPfad;
        private ComboBox cbPort;
        private ComboBox cbBaud;
        private Label lbBaud;
        private ComboBox cbAnzeige;
        private Label lbAnzeige;
        private ComboBox cbVariante;
        private Label label1;
        private ComboBox cbPolterdaten;
        private Label label2;
        private System.ComponentModel.IContainer components = null;
        public Drucker()
        {
            InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            btAbbruch.DialogResult = DialogResult.None;
            StartPosition = FormStartPosition.CenterScreen;
            cbDrucker.Items.AddRange(new object[] { "RTF-Datei", "PDF-Datei", "Drucker", "HP PCL", "Epson ESC/P2", "Epson LX", "Canon IP100" });
            // Item order matters: other methods refer to ports by index, with 0 for USB, 1 to 5
            // for COM1 to COM5 serial and 6 to 8 for the Bluetooth ports.
            cbPort.Items.AddRange(new object[] { "USB", "COM1 - seriell", "COM2 - seriell", "COM3 - seriell", "COM4 - seriell", "COM5 - seriell", "COM6 - Bluetooth", "COM7 - Bluetooth", "COM8 - Bluetooth" });
            cbBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "115200" });
            // The empty entry at index 0 is what ReadKonfig selects when no Ausdruck_anzeigen
            // element exists.
            cbAnzeige.Items.AddRange(new object[] { "", "Ja", "Nein" });
            cbVariante.Items.AddRange(new object[] { "1", "2" });
            // ReadKonfig selects index 1, "Frage", when no Ausdruck-Polterdaten element exists.
            cbPolterdaten.Items.AddRange(new object[] { "Nein", "Frage", "Ja" });
            ReadKonfig();
            // Starts the dialog in the unchanged state, whatever loading set.
            bChanged = false;
        }

        /// <summary>
        /// Each setting is chosen by matching the element text against the combo items. Port and
        /// baud get no default, so when their elements are missing they stay unselected (index -1),
        /// and saving then leaves them out. Any exception is only shown in a message box, and the
        /// dialog still opens with whatever was set up to that point.
        /// </summary>
        private void ReadKonfig()
        {
            try
            {
                using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(sr);
                    bCanChange = false;
                    node_konfig = doc.SelectSingleNode("Konfiguration");
                    // A missing Konfiguration or Daten element raises an exception that the catch
                    // below handles, and node_daten then stays null.
                    node_daten = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen");
                    if (node_daten.SelectSingleNode("Ausdruck-Drucker") != null) cbDrucker.SelectedItem = node_daten.SelectSingleNode("Ausdruck-Drucker").InnerText; else cbDrucker.SelectedIndex = 0;
                    // The path comes from Globals and not from the XML, and btSpeichern_Click does
                    // not write it back.
                    tbPfad.Text = Globals.ausdruckpfad;
                    if (node_daten.SelectSingleNode("Ausdruck-Port") != null) cbPort.SelectedItem = node_daten.SelectSingleNode("Ausdruck-Port").InnerText;
                    if (node_daten.SelectSingleNode("Ausdruck-Baud") != null) cbBaud.SelectedItem = node_daten.SelectSingleNode("Ausdruck-Baud").InnerText;
                    if (node_daten.SelectSingleNode("Ausdruck_anzeigen") != null) cbAnzeige.SelectedItem = node_daten.SelectSingleNode("Ausdruck_anzeigen").InnerText; else cbAnzeige.SelectedIndex = 0;
                    if (node_daten.SelectSingleNode("Ausdruck-Variante") != null) cbVariante.SelectedItem = node_daten.SelectSingleNode("Ausdruck-Variante").InnerText; else cbVariante.SelectedIndex = 0;
                    if (node_daten.SelectSingleNode("Ausdruck-Polterdaten") != null) cbPolterdaten.SelectedItem = node_daten.SelectSingleNode("Ausdruck-Polterdaten").InnerText; else cbPolterdaten.SelectedIndex = 1;
                    // The handlers are enabled only after all values are set, so the single
                    // AusdruckKonfig call below sets visibility for the loaded state.
                    bCanChange = true;
                    AusdruckKonfig();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// For each combo box that has a selection, the element under node_daten is created if it
        /// is missing and then given the selected text. A combo box with no selection leaves its
        /// element as it was.
        /// </summary>
        private void btSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // This check comes before the StreamWriter is opened, because opening it without
                // append empties the file.
                if (node_daten == null) throw new InvalidOperationException();
                using (StreamWriter sw = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    if (cbDrucker.SelectedIndex != -1)
                    {
                        if (node_daten.SelectSingleNode("Ausdruck-Drucker") == null)
                        {
                            XmlElement child_node = doc.CreateElement("Ausdruck-Drucker");
                            node_daten.AppendChild(child_node);
                        }
                        node_daten.SelectSingleNode("Ausdruck-Drucker").InnerText = (string)cbDrucker.SelectedItem;
                    }

                    if (cbPort.SelectedIndex != -1)
                    {
                        if (node_daten.SelectSingleNode("Ausdruck-Port") == null)
                        {
                            XmlElement child_node = doc.CreateElement("Ausdruck-Port");
                            node_daten.AppendChild(child_node);
                        }
                        node_daten.SelectSingleNode("Ausdruck-Port").InnerText = (string)cbPort.SelectedItem;
                    }
                    if (cbBaud.SelectedIndex != -1)
                    {
                        if (node_daten.SelectSingleNode("Ausdruck-Baud") == null)
                        {
                            XmlElement child_node = doc.CreateElement("Ausdruck-Baud");
                            node_daten.AppendChild(child_node);
                        }
                        node_daten.SelectSingleNode("Ausdruck-Baud").InnerText = (string)cbBaud.SelectedItem;
                    }
                    if (cbAnzeige.SelectedIndex != -1)
                    {
                        if (node_daten.SelectSingleNode("Ausdruck_anzeigen") == null)
                        {
                            XmlElement child_node = doc.CreateElement("Ausdruck_anzeigen");
                            node_daten.AppendChild(child_node);
                        }
                        node_daten.SelectSingleNode("Ausdruck_anzeigen").InnerText = (string)cbAnzeige.SelectedItem;
                    }
                    if (cbVariante.SelectedIndex != -1)
                    {
                        if (node_daten.SelectSingleNode("Ausdruck-Variante") == null)
                        {
                            XmlElement child_node = doc.CreateElement("Ausdruck-Variante");
                            node_daten.AppendChild(child_node);
                        }
                        node_daten.SelectSingleNode("Ausdruck-Variante").InnerText = (string)cbVariante.SelectedItem;
                    }
                    if (cbPolterdaten.SelectedIndex != -1)
                    {
                        if (node_daten.SelectSingleNode("Ausdruck-Polterdaten") == null)
                        {
                            XmlElement child_node = doc.CreateElement("Ausdruck-Polterdaten");
                            node_daten.AppendChild(child_node);
                        }
                        node_daten.SelectSingleNode("Ausdruck-Polterdaten").InnerText = (string)cbPolterdaten.SelectedItem;
                    }

                    // Runs before serialisation, so whatever it changes in doc is written out.
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings sett = new XmlWriterSettings { Indent = true };
                    XmlWriter xw = XmlWriter.Create(sw, sett);
                    doc.Save(xw);
                    sw.Close();
                    // The dialog closes only after a successful save; on an exception the message
                    // is shown and the dialog stays open, and btAbbruch_Click relies on this.
                    Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btAbbruch_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is None, so the dialog stays open when saving after "Yes"
            // fails.
            if (!bChanged) Close();
            else if (System.Windows.Forms.MessageBox.Show("Änderungen Speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) btSpeichern_Click(sender, e);
            else Close();
        }

        /// <summary>
        /// Shared handler for tbPfad text changes and for the cbBaud and cbAnzeige selections.
        /// cbVariante and cbPolterdaten are not wired to any handler, so changing only them leaves
        /// bChanged false and cancel closes without asking.
        /// </summary>
        private void tbBreite_ValueChanged(object sender, EventArgs e)
        {
            if (bCanChange) bChanged = true;
        }

        /// <summary>
        /// For RTF or PDF file output, the path and display option are shown and port and baud are
        /// hidden. For the other printers the port is shown, and the baud rate appears only for a
        /// serial COM port.
        /// </summary>
        private void AusdruckKonfig()
        {
            if ((string)cbDrucker.SelectedItem == "RTF-Datei" || (string)cbDrucker.SelectedItem == "PDF-Datei")
            {
                lbPfad.Visible = true;
                tbPfad.Visible = true;
                lbPort.Visible = false;
                cbPort.Visible = false;
                lbBaud.Visible = false;
                cbBaud.Visible = false;
                lbAnzeige.Visible = true;
                cbAnzeige.Visible = true;
            }
            else
            {
                lbPfad.Visible = false;
                tbPfad.Visible = false;
                lbPort.Visible = true;
                cbPort.Visible = true;
                // Indices 1 to 5 are COM1 to COM5. For example, Epson LX sets index 2, so baud is
                // shown; Canon IP100 sets index 7, a Bluetooth port, so baud is hidden, as it is
                // for USB at index 0.
                if (cbPort.SelectedIndex == 1 || cbPort.SelectedIndex == 2 || cbPort.SelectedIndex == 3 || cbPort.SelectedIndex == 4 || cbPort.SelectedIndex == 5)
                {
                    lbBaud.Visible = true;
                    cbBaud.Visible = true;
                }
                else
                {
                    lbBaud.Visible = false;
                    cbBaud.Visible = false;
                }
                lbAnzeige.Visible = false;
                cbAnzeige.Visible = false;
            }
        }

        /// <summary>
        /// Applies port presets per printer: HP PCL and Epson ESC/P2 get USB, Epson LX gets COM2 at
        /// 19200 baud (baud index 1), and Canon IP100 gets COM7 over Bluetooth. RTF, PDF and
        /// "Drucker" keep the current port. Setting cbPort.SelectedIndex to a new value also raises
        /// cbPort_SelectedIndexChanged.
        /// </summary>
        private void cbDrucker_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanChange)
            {
                if ((string)cbDrucker.SelectedItem == "HP PCL" || (string)cbDrucker.SelectedItem == "Epson ESC/P2") cbPort.SelectedIndex = 0;
                if ((string)cbDrucker.SelectedItem == "Epson LX")
                {
                    cbPort.SelectedIndex = 2;
                    cbBaud.SelectedIndex = 1;
                }
                if ((string)cbDrucker.SelectedItem == "Canon IP100") cbPort.SelectedIndex = 7;
                bChanged = true;
                AusdruckKonfig();
            }
        }

        /// <summary>
        /// A port change alone can switch the baud field between visible and hidden, so visibility
        /// is worked out again here.
        /// </summary>
        private void cbPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanChange)
            {
                bChanged = true;
                AusdruckKonfig();
            }
        }

#region Windows Form Designer generated code

/// <summary> 
/// Verwendete Ressourcen bereinigen.
/// </summary>
/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

/// <summary> 
/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
/// </summary>
        private void InitializeComponent()
        {
            this.lbPort = new System.Windows.Forms.Label();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.lbBreite = new System.Windows.Forms.Label();
            this.lbPfad = new System.Windows.Forms.Label();
            this.cbDrucker = new System.Windows.Forms.ComboBox();
            this.tbPfad = new Konfiguration.MyTextBox();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.lbBaud = new System.Windows.Forms.Label();
            this.cbAnzeige = new System.Windows.Forms.ComboBox();
            this.lbAnzeige = new System.Windows.Forms.Label();
            this.cbVariante = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPolterdaten = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPort.Location = new System.Drawing.Point(14, 97);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(34, 14);
            this.lbPort.TabIndex = 15;
            this.lbPort.Text = "Port:";
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(331, 317);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(115, 44);
            this.btSpeichern.TabIndex = 17;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(198, 317);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(115, 44);
            this.btAbbruch.TabIndex = 18;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // lbBreite
            // 
            this.lbBreite.AutoSize = true;
            this.lbBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbBreite.Location = new System.Drawing.Point(14, 22);
            this.lbBreite.Name = "lbBreite";
            this.lbBreite.Size = new System.Drawing.Size(53, 14);
            this.lbBreite.TabIndex = 19;
            this.lbBreite.Text = "Drucker:";
            // 
            // lbPfad
            // 
            this.lbPfad.AutoSize = true;
            this.lbPfad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPfad.Location = new System.Drawing.Point(14, 60);
            this.lbPfad.Name = "lbPfad";
            this.lbPfad.Size = new System.Drawing.Size(35, 14);
            this.lbPfad.TabIndex = 20;
            this.lbPfad.Text = "Pfad:";
            // 
            // cbDrucker
            // 
            this.cbDrucker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDrucker.FormattingEnabled = true;
            this.cbDrucker.Location = new System.Drawing.Point(143, 20);
            this.cbDrucker.Name = "cbDrucker";
            this.cbDrucker.Size = new System.Drawing.Size(303, 21);
            this.cbDrucker.TabIndex = 21;
            this.cbDrucker.SelectedIndexChanged += new System.EventHandler(this.cbDrucker_SelectedIndexChanged);
            // 
            // tbPfad
            // 
            this.tbPfad.Enabled = false;
            this.tbPfad.Location = new System.Drawing.Point(143, 58);
            this.tbPfad.Name = "tbPfad";
            this.tbPfad.Size = new System.Drawing.Size(303, 20);
            this.tbPfad.TabIndex = 22;
            this.tbPfad.TextChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            // 
            // cbPort
            // 
            this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Location = new System.Drawing.Point(143, 95);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(303, 21);
            this.cbPort.TabIndex = 23;
            this.cbPort.SelectedIndexChanged += new System.EventHandler(this.cbPort_SelectedIndexChanged);
            // 
            // cbBaud
            // 
            this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaud.FormattingEnabled = true;
            this.cbBaud.Location = new System.Drawing.Point(143, 139);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(303, 21);
            this.cbBaud.TabIndex = 25;
            this.cbBaud.SelectedIndexChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            // 
            // lbBaud
            // 
            this.lbBaud.AutoSize = true;
            this.lbBaud.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbBaud.Location = new System.Drawing.Point(14, 141);
            this.lbBaud.Name = "lbBaud";
            this.lbBaud.Size = new System.Drawing.Size(38, 14);
            this.lbBaud.TabIndex = 24;
            this.lbBaud.Text = "Baud:";
            // 
            // cbAnzeige
            // 
            this.cbAnzeige.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnzeige.FormattingEnabled = true;
            this.cbAnzeige.Location = new System.Drawing.Point(143, 181);
            this.cbAnzeige.Name = "cbAnzeige";
            this.cbAnzeige.Size = new System.Drawing.Size(303, 21);
            this.cbAnzeige.TabIndex = 27;
            this.cbAnzeige.SelectedIndexChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            // 
            // lbAnzeige
            // 
            this.lbAnzeige.AutoSize = true;
            this.lbAnzeige.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAnzeige.Location = new System.Drawing.Point(14, 183);
            this.lbAnzeige.Name = "lbAnzeige";
            this.lbAnzeige.Size = new System.Drawing.Size(54, 14);
            this.lbAnzeige.TabIndex = 26;
            this.lbAnzeige.Text = "Anzeige:";
            // 
            // cbVariante
            // 
            this.cbVariante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVariante.FormattingEnabled = true;
            this.cbVariante.Location = new System.Drawing.Point(143, 224);
            this.cbVariante.Name = "cbVariante";
            this.cbVariante.Size = new System.Drawing.Size(303, 21);
            this.cbVariante.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(14, 226);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 14);
            this.label1.TabIndex = 28;
            this.label1.Text = "Variante:";
            // 
            // cbPolterdaten
            // 
            this.cbPolterdaten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPolterdaten.FormattingEnabled = true;
            this.cbPolterdaten.Location = new System.Drawing.Point(143, 268);
            this.cbPolterdaten.Name = "cbPolterdaten";
            this.cbPolterdaten.Size = new System.Drawing.Size(303, 21);
            this.cbPolterdaten.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(14, 270);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 14);
            this.label2.TabIndex = 30;
            this.label2.Text = "Polterdaten drucken:";
            // 
            // Drucker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(458, 372);
            this.Controls.Add(this.cbPolterdaten);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbVariante);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAnzeige);
            this.Controls.Add(this.lbAnzeige);
            this.Controls.Add(this.cbBaud);
            this.Controls.Add(this.lbBaud);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.tbPfad);
            this.Controls.Add(this.cbDrucker);
            this.Controls.Add(this.lbPfad);
            this.Controls.Add(this.lbBreite);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.lbPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Drucker";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Ausdruck-Einstellungen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
