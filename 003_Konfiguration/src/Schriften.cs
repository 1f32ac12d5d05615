/*
 * Edits three font sizes (Topleisten, Kartenreiter, Menuetasten) stored under
 * Konfiguration/Oberflaeche/Allgemein/Schriften in the current configuration XML file. ReadKonfig
 * loads the whole document, adds the Schriften block with defaults if it is missing, keeps
 * references to the three nodes and selects their values in the combo boxes. btSpeichern_Click
 * writes the selections back into those nodes and saves the whole document over the file.
 * btAbbruch_Click asks about saving only when a combo box change has set bChanged.
 */
using Konvertieren;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Konfiguration
{
    public class Schriften : Form
    {
        /// <summary>
        /// Whole configuration document kept between ReadKonfig and btSpeichern_Click; the node
        /// fields below point into it, so edits to them are saved with it.
        /// </summary>
        private XmlDocument doc;
        private XmlNode node_konfig;
        private XmlNode node_allgemein_schriften;
        private XmlNode node_allgemein_schriften_topleisten;
        private XmlNode node_allgemein_schriften_kartenreiter;
        private XmlNode node_allgemein_schriften_menuetasten;
        /// <summary>
        /// Set by any combo box selection change; decides whether Abbruch asks before closing.
        /// </summary>
        private bool bChanged;
        private ComboBox cbTopleisten;
        private Label lbTopleisten;
        private Button btSpeichern;
        private Button btAbbruch;
        private ComboBox cbMenuetasten;
        private Label lbMenütasten;
        private ComboBox cbKartenreiter;
        private Label lbKartenreiter;
        private System.ComponentModel.IContainer components = null;

        public Schriften()
        {
            InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            btAbbruch.DialogResult = DialogResult.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.cbTopleisten.Items.AddRange(Globals.schriftgroessen);
            this.cbKartenreiter.Items.AddRange(Globals.schriftgroessen);
            this.cbMenuetasten.Items.AddRange(Globals.schriftgroessen);
            ReadKonfig();
            // Selecting the stored values in ReadKonfig fires SelectedIndexChanged, so the flag is
            // reset after loading to count only user changes.
            bChanged = false;
        }

        private void ReadKonfig()
        {
            // Konfiguration einlesen
            try
            {
                using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(sr);

                    node_konfig = doc.SelectSingleNode("Konfiguration");
                    // A missing Schriften element is created with defaults 13, 12 and 12, only in
                    // memory until saved. A missing Konfiguration, Oberflaeche or Allgemein
                    // element makes these lookups throw, which the catch shows as a message.
                    if (node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften") == null)
                    {
                        XmlElement elemNeu = doc.CreateElement("Schriften");
                        _ = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").AppendChild(elemNeu);
                        elemNeu = doc.CreateElement("Topleisten");
                        elemNeu.InnerText = "13";
                        _ = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften").AppendChild(elemNeu);
                        elemNeu = doc.CreateElement("Kartenreiter");
                        elemNeu.InnerText = "12";
                        _ = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften").AppendChild(elemNeu);
                        elemNeu = doc.CreateElement("Menuetasten");
                        elemNeu.InnerText = "12";
                        _ = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften").AppendChild(elemNeu);
                    }
                    node_allgemein_schriften = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften");
                    node_allgemein_schriften_topleisten = node_allgemein_schriften.SelectSingleNode("Topleisten");
                    node_allgemein_schriften_kartenreiter = node_allgemein_schriften.SelectSingleNode("Kartenreiter");
                    node_allgemein_schriften_menuetasten = node_allgemein_schriften.SelectSingleNode("Menuetasten");

                    // A stored value is selected only if it equals one of the
                    // Globals.schriftgroessen entries added in the constructor.
                    cbTopleisten.SelectedItem = node_allgemein_schriften_topleisten.InnerText;
                    cbKartenreiter.SelectedItem = node_allgemein_schriften_kartenreiter.InnerText;
                    cbMenuetasten.SelectedItem = node_allgemein_schriften_menuetasten.InnerText;
                    
                    sr.Close();
                }
            }
            catch (Exception eee)
            {
                _ = MessageBox.Show(eee.Message);
            }
        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Konfiguration speichern
            try
            {
                node_allgemein_schriften_topleisten.InnerText = (string)cbTopleisten.SelectedItem;
                node_allgemein_schriften_kartenreiter.InnerText = (string)cbKartenreiter.SelectedItem;
                node_allgemein_schriften_menuetasten.InnerText = (string)cbMenuetasten.SelectedItem;
                // The file is overwritten, and the form closes only after the save finished
                // without an exception; otherwise the message is shown and the form stays open.
                using (StreamWriter sw = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings ws = new XmlWriterSettings { Indent = true };
                    XmlWriter xw = XmlWriter.Create(sw, ws);
                    doc.Save(xw);
                    sw.Close();
                    Close();
                }
            }
            catch (Exception eee)
            {
                _ = MessageBox.Show(eee.Message);
            }

        }

        /// <summary>
        /// The button's DialogResult is None, so the form stays open when saving after "Yes"
        /// fails.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged) Close();
            else if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) btSpeichern_Click(sender, e);
            else Close();
        }

        /// <summary>
        /// Shared by all three combo boxes.
        /// </summary>
        private void cbHintergrundfarbe_SelectedIndexChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbTopleisten = new System.Windows.Forms.ComboBox();
            this.lbTopleisten = new System.Windows.Forms.Label();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.cbMenuetasten = new System.Windows.Forms.ComboBox();
            this.lbMenütasten = new System.Windows.Forms.Label();
            this.cbKartenreiter = new System.Windows.Forms.ComboBox();
            this.lbKartenreiter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbTopleisten
            // 
            this.cbTopleisten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTopleisten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbTopleisten.FormattingEnabled = true;
            this.cbTopleisten.Location = new System.Drawing.Point(125, 24);
            this.cbTopleisten.Name = "cbTopleisten";
            this.cbTopleisten.Size = new System.Drawing.Size(121, 22);
            this.cbTopleisten.TabIndex = 16;
            this.cbTopleisten.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
            // 
            // lbTopleisten
            // 
            this.lbTopleisten.AutoSize = true;
            this.lbTopleisten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTopleisten.Location = new System.Drawing.Point(15, 27);
            this.lbTopleisten.Name = "lbTopleisten";
            this.lbTopleisten.Size = new System.Drawing.Size(68, 14);
            this.lbTopleisten.TabIndex = 15;
            this.lbTopleisten.Text = "Topleisten:";
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(143, 184);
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
            this.btAbbruch.Location = new System.Drawing.Point(10, 184);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(115, 44);
            this.btAbbruch.TabIndex = 18;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // cbMenuetasten
            // 
            this.cbMenuetasten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMenuetasten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMenuetasten.FormattingEnabled = true;
            this.cbMenuetasten.Location = new System.Drawing.Point(125, 100);
            this.cbMenuetasten.Name = "cbMenuetasten";
            this.cbMenuetasten.Size = new System.Drawing.Size(121, 22);
            this.cbMenuetasten.TabIndex = 20;
            this.cbMenuetasten.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
            // 
            // lbMenütasten
            // 
            this.lbMenütasten.AutoSize = true;
            this.lbMenütasten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMenütasten.Location = new System.Drawing.Point(15, 103);
            this.lbMenütasten.Name = "lbMenütasten";
            this.lbMenütasten.Size = new System.Drawing.Size(76, 14);
            this.lbMenütasten.TabIndex = 19;
            this.lbMenütasten.Text = "Menütasten:";
            // 
            // cbKartenreiter
            // 
            this.cbKartenreiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKartenreiter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbKartenreiter.FormattingEnabled = true;
            this.cbKartenreiter.Location = new System.Drawing.Point(125, 62);
            this.cbKartenreiter.Name = "cbKartenreiter";
            this.cbKartenreiter.Size = new System.Drawing.Size(121, 22);
            this.cbKartenreiter.TabIndex = 18;
            this.cbKartenreiter.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
            // 
            // lbKartenreiter
            // 
            this.lbKartenreiter.AutoSize = true;
            this.lbKartenreiter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbKartenreiter.Location = new System.Drawing.Point(15, 65);
            this.lbKartenreiter.Name = "lbKartenreiter";
            this.lbKartenreiter.Size = new System.Drawing.Size(76, 14);
            this.lbKartenreiter.TabIndex = 17;
            this.lbKartenreiter.Text = "Kartenreiter:";
            // 
            // Schriften
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(270, 247);
            this.Controls.Add(this.cbMenuetasten);
            this.Controls.Add(this.lbMenütasten);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.cbKartenreiter);
            this.Controls.Add(this.lbKartenreiter);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.cbTopleisten);
            this.Controls.Add(this.lbTopleisten);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Schriften";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Allgemein - Schriften";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
