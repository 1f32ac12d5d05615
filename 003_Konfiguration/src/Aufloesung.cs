/*
 * Dialog that loads a window width, height and fullscreen flag from an XML settings file into two
 * spinners and a checkbox, and writes them back on save. ReadKonfig runs in the constructor and
 * caches the XML nodes in fields, which btSpeichern_Click later overwrites in the same document,
 * so saving depends on a successful load. bChanged records edits made after loading, and
 * cancelling asks before discarding them.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Konvertieren ;

namespace Konfiguration
{
	/// <summary>
	/// Zusammenfassung für Aufloesung.
	/// </summary>
	public class Aufloesung : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the whole loaded document, so a save writes every other setting back as it was
		/// loaded.
		/// </summary>
		private XmlDocument doc;
		private XmlNode node_konfig;
		private XmlNode node_allgemein;
		private XmlNode node_allgemein_aufloesung;
		private XmlNode node_allgemein_aufloesung_breite;
		private XmlNode node_allgemein_aufloesung_hoehe;
		private XmlNode node_allgemein_aufloesung_vollbild;
		private Label lbVollbild;
		private Button btSpeichern;
		private Button btAbbruch;
		private Label lbBreite;
		private Label lbHoehe;
		private Label label5;
		private NumericUpDown tbBreite;
		private Label label1;
		private NumericUpDown tbHoehe;
		private CheckBox checkVollbild;
		/// <summary>
		/// Set to true by each value-change handler. The cancel handler reads it to decide whether
		/// to ask before closing.
		/// </summary>
		private bool bChanged = false;

		private System.ComponentModel.Container components = null;

		public Aufloesung()
		{
			InitializeComponent();
			// btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
			btAbbruch.DialogResult = DialogResult.None;
            
            StartPosition = FormStartPosition.CenterScreen;
			ReadKonfig();
            // This reset is needed because filling the controls in ReadKonfig raises ValueChanged
            // and CheckedChanged.
            bChanged = false;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbVollbild = new System.Windows.Forms.Label();
			this.btSpeichern = new System.Windows.Forms.Button();
			this.btAbbruch = new System.Windows.Forms.Button();
			this.lbBreite = new System.Windows.Forms.Label();
			this.lbHoehe = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tbBreite = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.tbHoehe = new System.Windows.Forms.NumericUpDown();
			this.checkVollbild = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.tbBreite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHoehe)).BeginInit();
			this.SuspendLayout();
			// 
			// lbVollbild
			// 
			this.lbVollbild.AutoSize = true;
			this.lbVollbild.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbVollbild.Location = new System.Drawing.Point(14, 102);
			this.lbVollbild.Name = "lbVollbild";
			this.lbVollbild.Size = new System.Drawing.Size(48, 14);
			this.lbVollbild.TabIndex = 15;
			this.lbVollbild.Text = "Vollbild:";
			// 
			// btSpeichern
			// 
			this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btSpeichern.Location = new System.Drawing.Point(143, 263);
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
			this.btAbbruch.Location = new System.Drawing.Point(10, 263);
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
			this.lbBreite.Location = new System.Drawing.Point(14, 28);
			this.lbBreite.Name = "lbBreite";
			this.lbBreite.Size = new System.Drawing.Size(43, 14);
			this.lbBreite.TabIndex = 19;
			this.lbBreite.Text = "Breite:";
			// 
			// lbHoehe
			// 
			this.lbHoehe.AutoSize = true;
			this.lbHoehe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbHoehe.Location = new System.Drawing.Point(14, 65);
			this.lbHoehe.Name = "lbHoehe";
			this.lbHoehe.Size = new System.Drawing.Size(40, 14);
			this.lbHoehe.TabIndex = 20;
			this.lbHoehe.Text = "Höhe:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label5.Location = new System.Drawing.Point(185, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 14);
			this.label5.TabIndex = 31;
			this.label5.Text = "Pixel";
			// 
			// tbBreite
			// 
			this.tbBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tbBreite.Location = new System.Drawing.Point(124, 26);
			this.tbBreite.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.tbBreite.Name = "tbBreite";
			this.tbBreite.Size = new System.Drawing.Size(58, 22);
			this.tbBreite.TabIndex = 30;
			this.tbBreite.ValueChanged += new System.EventHandler(this.tbBreite_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(185, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 14);
			this.label1.TabIndex = 33;
			this.label1.Text = "Pixel";
			// 
			// tbHoehe
			// 
			this.tbHoehe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tbHoehe.Location = new System.Drawing.Point(124, 63);
			this.tbHoehe.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.tbHoehe.Name = "tbHoehe";
			this.tbHoehe.Size = new System.Drawing.Size(58, 22);
			this.tbHoehe.TabIndex = 32;
			this.tbHoehe.ValueChanged += new System.EventHandler(this.tbBreite_ValueChanged);
			// 
			// checkVollbild
			// 
			this.checkVollbild.Location = new System.Drawing.Point(124, 98);
			this.checkVollbild.Name = "checkVollbild";
			this.checkVollbild.Size = new System.Drawing.Size(121, 24);
			this.checkVollbild.TabIndex = 34;
			this.checkVollbild.UseVisualStyleBackColor = true;
			this.checkVollbild.CheckedChanged += new System.EventHandler(this.checkVollbild_CheckedChanged);
			// 
			// Aufloesung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.btAbbruch;
			this.ClientSize = new System.Drawing.Size(270, 319);
			this.Controls.Add(this.checkVollbild);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbHoehe);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tbBreite);
			this.Controls.Add(this.lbHoehe);
			this.Controls.Add(this.lbBreite);
			this.Controls.Add(this.btAbbruch);
			this.Controls.Add(this.btSpeichern);
			this.Controls.Add(this.lbVollbild);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "Aufloesung";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Allgemein - Auflösung";
			((System.ComponentModel.ISupportInitialize)(this.tbBreite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHoehe)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Reads the path Konfiguration/Oberflaeche/Allgemein/Aufloesung and its children Breite,
		/// Hoehe and Vollbild. If any of these nodes is missing, the resulting exception is caught
		/// and shown, and the controls keep their defaults.
		/// </summary>
		private  void ReadKonfig()
		{
			try
			{
                using (StreamReader sreader = new StreamReader(Globals.konfigoberflaeche,Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(sreader);
                    node_konfig = doc.SelectSingleNode("Konfiguration");
                    node_allgemein = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein");
                    node_allgemein_aufloesung = node_allgemein.SelectSingleNode("Aufloesung");
                    node_allgemein_aufloesung_breite = node_allgemein_aufloesung.SelectSingleNode("Breite");
                    node_allgemein_aufloesung_hoehe = node_allgemein_aufloesung.SelectSingleNode("Hoehe");
                    node_allgemein_aufloesung_vollbild = node_allgemein_aufloesung.SelectSingleNode("Vollbild");
                    tbBreite.Text = node_allgemein_aufloesung_breite.InnerText;
                    tbHoehe.Text = node_allgemein_aufloesung_hoehe.InnerText;
                    // Only the exact text "1" checks the box. Any other text, such as "true",
                    // leaves it unchecked.
                    checkVollbild.Checked = (node_allgemein_aufloesung_vollbild.InnerText == "1");
                    sreader.Close();
                }
                
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}


		private void btSpeichern_Click(object sender, System.EventArgs e)
		{
			try
			{
                node_allgemein_aufloesung_breite.InnerText = tbBreite.Text;
                node_allgemein_aufloesung_hoehe.InnerText = tbHoehe.Text;
                node_allgemein_aufloesung_vollbild.InnerText = (checkVollbild.Checked ? "1" : "0");
                // Passing false truncates the file, so the document replaces its whole content.
                using (StreamWriter sreader = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    XmlWriter wr = XmlWriter.Create(sreader, settings);
                    doc.Save(wr);
                    sreader.Close();
                    // This line is reached only after the write succeeds. On an exception the
                    // message is shown and the dialog stays open.
                    Close();
                }
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btAbbruch_Click(object sender, System.EventArgs e)
		{
            // With no edits the dialog closes at once. Otherwise "Yes" saves and closes only if
            // the save succeeds, and "No" discards the edits.
            if (!bChanged)
            {
                Close();
                return;
            }

            if (MessageBox.Show("Änderungen Speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
				btSpeichern_Click(sender, e);
			else
				Close();
		}

        /// <summary>
        /// Both spinners share this handler.
        /// </summary>
        private void tbBreite_ValueChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        private void checkVollbild_CheckedChanged(object sender, EventArgs e)
        {
            bChanged = true;
            // Fullscreen only disables the size inputs. Their values are still written on save.
            if (checkVollbild.Checked)
            {
                tbBreite.Enabled = false;
                tbHoehe.Enabled = false;
            }
            else
            {
                tbBreite.Enabled = true;
                tbHoehe.Enabled = true;
            }
        }
    }
}
