using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

#region GPS-Empfänger

#if !WindowsCE
#endif

#endregion

#region WCF-Latsch

#endregion

namespace Rundholz
{
	/// <summary>
	/// FormPolter
	/// </summary>
	public partial class FormPolter : Sense.FormDb
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tbLONGITUDE = new Sense.TextBoxDb();
            this.tbLATITUDE = new Sense.TextBoxDb();
            this.lbLONGITUDE = new Sense.MyLabel();
            this.lbLATITUDE = new Sense.MyLabel();
            this.tbLONGITUDE_DG = new Sense.TextBoxDb();
            this.tbLATITUDE_DG = new Sense.TextBoxDb();
            this.lbLONGITUDE_DG = new Sense.MyLabel();
            this.lbLATITUDE_DG = new Sense.MyLabel();
            this.tbLONGITUDE_CH = new Sense.TextBoxDb();
            this.tbLATITUDE_CH = new Sense.TextBoxDb();
            this.lbLONGITUDE_CH = new Sense.MyLabel();
            this.lbLATITUDE_CH = new Sense.MyLabel();
            this.lbPOLTER2 = new Sense.MyLabel();
            this.tbPOLTER2 = new Sense.TextBoxDb();
            this.lbDATUM = new Sense.MyLabel();
            this.tbDATUM = new Sense.TextBoxDb();
            this.lbPOLTER1 = new Sense.MyLabel();
            this.tbPOLTER1 = new Sense.TextBoxDb();
            this.lbPOLTER = new Sense.MyLabel();
            this.tbPOLTER = new Sense.TextBoxDb();
            this.lbPOLTER4 = new Sense.MyLabel();
            this.tbPOLTER4 = new Sense.TextBoxDb();
            this.lbPOLTER3 = new Sense.MyLabel();
            this.tbPOLTER3 = new Sense.TextBoxDb();
            this.lbGRUPPE = new Sense.MyLabel();
            this.tbGRUPPE = new Sense.TextBoxDb();
            this.lbAktiviereGPS = new Sense.MyLabel();
            this.timerPresetFrage = new System.Windows.Forms.Timer();
            this.timerPreset = new System.Windows.Forms.Timer();
            this.timerGps = new System.Windows.Forms.Timer();
            this.lbPOLTER20 = new Sense.MyLabel();
            this.tbPOLTER20 = new Sense.TextBoxDb();
            this.lbPOLTER19 = new Sense.MyLabel();
            this.tbPOLTER19 = new Sense.TextBoxDb();
            this.lbPOLTER18 = new Sense.MyLabel();
            this.tbPOLTER18 = new Sense.TextBoxDb();
            this.lbPOLTER17 = new Sense.MyLabel();
            this.tbPOLTER17 = new Sense.TextBoxDb();
            this.lbPOLTER16 = new Sense.MyLabel();
            this.tbPOLTER16 = new Sense.TextBoxDb();
            this.lbPOLTER15 = new Sense.MyLabel();
            this.tbPOLTER15 = new Sense.TextBoxDb();
            this.lbPOLTER14 = new Sense.MyLabel();
            this.tbPOLTER14 = new Sense.TextBoxDb();
            this.lbPOLTER13 = new Sense.MyLabel();
            this.tbPOLTER13 = new Sense.TextBoxDb();
            this.lbPOLTER12 = new Sense.MyLabel();
            this.tbPOLTER12 = new Sense.TextBoxDb();
            this.lbPOLTER11 = new Sense.MyLabel();
            this.tbPOLTER11 = new Sense.TextBoxDb();
            this.lbPOLTER10 = new Sense.MyLabel();
            this.tbPOLTER10 = new Sense.TextBoxDb();
            this.lbPOLTER9 = new Sense.MyLabel();
            this.tbPOLTER9 = new Sense.TextBoxDb();
            this.lbPOLTER8 = new Sense.MyLabel();
            this.tbPOLTER8 = new Sense.TextBoxDb();
            this.lbPOLTER7 = new Sense.MyLabel();
            this.tbPOLTER7 = new Sense.TextBoxDb();
            this.lbPOLTER6 = new Sense.MyLabel();
            this.tbPOLTER6 = new Sense.TextBoxDb();
            this.lbPOLTER5 = new Sense.MyLabel();
            this.tbPOLTER5 = new Sense.TextBoxDb();
            this.lbFOTO = new Sense.MyLabel();
            this.tbFOTO = new Sense.TextBoxDb();
            this.btFOTO = new Sense.MyButton();
            this.lbSTUECK = new Sense.MyLabel();
            this.tbSTUECK = new Sense.TextBoxDb();
            this.btSTUECK = new Sense.MyButton();
            this.lbHA = new Sense.MyLabel();
            this.tbHA = new Sense.TextBoxDb();
            this.lbHS = new Sense.MyLabel();
            this.tbHS = new Sense.TextBoxDb();
            this.lbGKL = new Sense.MyLabel();
            this.tbGKL = new Sense.TextBoxDb();
            this.lbAHL = new Sense.MyLabel();
            this.tbAHL = new Sense.TextBoxDb();
            this.lbENTR = new Sense.MyLabel();
            this.tbENTR = new Sense.TextBoxDb();
            this.lbRM = new Sense.MyLabel();
            this.tbRM = new Sense.TextBoxDb();
            this.lbUFakt = new Sense.MyLabel();
            this.tbUFakt = new Sense.TextBoxDb();
            this.lbFM = new Sense.MyLabel();
            this.tbFM = new Sense.TextBoxDb();
            this.lbDDM = new Sense.MyLabel();
            this.tbDDM = new Sense.TextBoxDb();
            this.lbDFM = new Sense.MyLabel();
            this.tbDFM = new Sense.TextBoxDb();
            this.btSucheAuswahl = new Sense.MyButton();
            this.SuspendLayout();
            // 
            // tbLONGITUDE
            // 
            this.tbLONGITUDE.AfterInputField = null;
            this.tbLONGITUDE.AutoNext = true;
            this.tbLONGITUDE.BackColor = System.Drawing.SystemColors.Window;
            this.tbLONGITUDE.Caret = 0;
            this.tbLONGITUDE.ClipboardEnabled = false;
            this.tbLONGITUDE.DbField = null;
            this.tbLONGITUDE.DecimalPlaces = 0;
            this.tbLONGITUDE.FieldPreset = false;
            this.tbLONGITUDE.FieldTest = Sense.TestFlags.None;
            this.tbLONGITUDE.FixedEntry = false;
            this.tbLONGITUDE.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLONGITUDE.Keyboard = null;
            this.tbLONGITUDE.Label = null;
            this.tbLONGITUDE.LengthFieldDecimals = 1;
            this.tbLONGITUDE.Location = new System.Drawing.Point(79, 245);
            this.tbLONGITUDE.Name = "tbLONGITUDE";
            this.tbLONGITUDE.Page = ((uint)(0u));
            this.tbLONGITUDE.PointInput = true;
            this.tbLONGITUDE.Size = new System.Drawing.Size(108, 25);
            this.tbLONGITUDE.Style = 0;
            this.tbLONGITUDE.TabIndex = 153;
            this.tbLONGITUDE.TabStop = false;
            this.tbLONGITUDE.ValidateFor = Sense.ValidationType.None;
            this.tbLONGITUDE.Visible = false;
            // 
            // tbLATITUDE
            // 
            this.tbLATITUDE.AfterInputField = null;
            this.tbLATITUDE.AutoNext = true;
            this.tbLATITUDE.BackColor = System.Drawing.SystemColors.Window;
            this.tbLATITUDE.Caret = 0;
            this.tbLATITUDE.ClipboardEnabled = false;
            this.tbLATITUDE.DbField = null;
            this.tbLATITUDE.DecimalPlaces = 0;
            this.tbLATITUDE.FieldPreset = false;
            this.tbLATITUDE.FieldTest = Sense.TestFlags.None;
            this.tbLATITUDE.FixedEntry = false;
            this.tbLATITUDE.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLATITUDE.Keyboard = null;
            this.tbLATITUDE.Label = null;
            this.tbLATITUDE.LengthFieldDecimals = 1;
            this.tbLATITUDE.Location = new System.Drawing.Point(77, 214);
            this.tbLATITUDE.Name = "tbLATITUDE";
            this.tbLATITUDE.Page = ((uint)(0u));
            this.tbLATITUDE.PointInput = true;
            this.tbLATITUDE.Size = new System.Drawing.Size(104, 25);
            this.tbLATITUDE.Style = 0;
            this.tbLATITUDE.TabIndex = 152;
            this.tbLATITUDE.TabStop = false;
            this.tbLATITUDE.ValidateFor = Sense.ValidationType.None;
            this.tbLATITUDE.Visible = false;
            // 
            // lbLONGITUDE
            // 
            this.lbLONGITUDE.Enabled = false;
            this.lbLONGITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLONGITUDE.Location = new System.Drawing.Point(22, 249);
            this.lbLONGITUDE.Name = "lbLONGITUDE";
            this.lbLONGITUDE.Size = new System.Drawing.Size(51, 22);
            this.lbLONGITUDE.Style = 1;
            this.lbLONGITUDE.TabIndex = 150;
            this.lbLONGITUDE.Text = "Länge:";
            this.lbLONGITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // lbLATITUDE
            // 
            this.lbLATITUDE.Enabled = false;
            this.lbLATITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLATITUDE.Location = new System.Drawing.Point(22, 218);
            this.lbLATITUDE.Name = "lbLATITUDE";
            this.lbLATITUDE.Size = new System.Drawing.Size(37, 22);
            this.lbLATITUDE.Style = 1;
            this.lbLATITUDE.TabIndex = 151;
            this.lbLATITUDE.Text = "Breite:";
            this.lbLATITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbLONGITUDE_DG
            // 
            this.tbLONGITUDE_DG.AfterInputField = null;
            this.tbLONGITUDE_DG.AutoNext = true;
            this.tbLONGITUDE_DG.BackColor = System.Drawing.SystemColors.Window;
            this.tbLONGITUDE_DG.Caret = 0;
            this.tbLONGITUDE_DG.ClipboardEnabled = false;
            this.tbLONGITUDE_DG.DbField = null;
            this.tbLONGITUDE_DG.DecimalPlaces = 0;
            this.tbLONGITUDE_DG.FieldPreset = false;
            this.tbLONGITUDE_DG.FieldTest = Sense.TestFlags.None;
            this.tbLONGITUDE_DG.FixedEntry = false;
            this.tbLONGITUDE_DG.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLONGITUDE_DG.Keyboard = null;
            this.tbLONGITUDE_DG.Label = null;
            this.tbLONGITUDE_DG.LengthFieldDecimals = 1;
            this.tbLONGITUDE_DG.Location = new System.Drawing.Point(79, 245);
            this.tbLONGITUDE_DG.Name = "tbLONGITUDE_DG";
            this.tbLONGITUDE_DG.Page = ((uint)(0u));
            this.tbLONGITUDE_DG.PointInput = true;
            this.tbLONGITUDE_DG.Size = new System.Drawing.Size(108, 25);
            this.tbLONGITUDE_DG.Style = 0;
            this.tbLONGITUDE_DG.TabIndex = 153;
            this.tbLONGITUDE_DG.TabStop = false;
            this.tbLONGITUDE_DG.ValidateFor = Sense.ValidationType.None;
            this.tbLONGITUDE_DG.Visible = false;
            // 
            // tbLATITUDE_DG
            // 
            this.tbLATITUDE_DG.AfterInputField = null;
            this.tbLATITUDE_DG.AutoNext = true;
            this.tbLATITUDE_DG.BackColor = System.Drawing.SystemColors.Window;
            this.tbLATITUDE_DG.Caret = 0;
            this.tbLATITUDE_DG.ClipboardEnabled = false;
            this.tbLATITUDE_DG.DbField = null;
            this.tbLATITUDE_DG.DecimalPlaces = 0;
            this.tbLATITUDE_DG.FieldPreset = false;
            this.tbLATITUDE_DG.FieldTest = Sense.TestFlags.None;
            this.tbLATITUDE_DG.FixedEntry = false;
            this.tbLATITUDE_DG.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLATITUDE_DG.Keyboard = null;
            this.tbLATITUDE_DG.Label = null;
            this.tbLATITUDE_DG.LengthFieldDecimals = 1;
            this.tbLATITUDE_DG.Location = new System.Drawing.Point(77, 214);
            this.tbLATITUDE_DG.Name = "tbLATITUDE_DG";
            this.tbLATITUDE_DG.Page = ((uint)(0u));
            this.tbLATITUDE_DG.PointInput = true;
            this.tbLATITUDE_DG.Size = new System.Drawing.Size(104, 25);
            this.tbLATITUDE_DG.Style = 0;
            this.tbLATITUDE_DG.TabIndex = 152;
            this.tbLATITUDE_DG.TabStop = false;
            this.tbLATITUDE_DG.ValidateFor = Sense.ValidationType.None;
            this.tbLATITUDE_DG.Visible = false;
            // 
            // lbLONGITUDE_DG
            // 
            this.lbLONGITUDE_DG.Enabled = false;
            this.lbLONGITUDE_DG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLONGITUDE_DG.Location = new System.Drawing.Point(22, 249);
            this.lbLONGITUDE_DG.Name = "lbLONGITUDE_DG";
            this.lbLONGITUDE_DG.Size = new System.Drawing.Size(51, 22);
            this.lbLONGITUDE_DG.Style = 1;
            this.lbLONGITUDE_DG.TabIndex = 150;
            this.lbLONGITUDE_DG.Text = "Länge:";
            this.lbLONGITUDE_DG.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // lbLATITUDE_DG
            // 
            this.lbLATITUDE_DG.Enabled = false;
            this.lbLATITUDE_DG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLATITUDE_DG.Location = new System.Drawing.Point(22, 218);
            this.lbLATITUDE_DG.Name = "lbLATITUDE_DG";
            this.lbLATITUDE_DG.Size = new System.Drawing.Size(37, 22);
            this.lbLATITUDE_DG.Style = 1;
            this.lbLATITUDE_DG.TabIndex = 151;
            this.lbLATITUDE_DG.Text = "Breite:";
            this.lbLATITUDE_DG.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbLONGITUDE_CH
            // 
            this.tbLONGITUDE_CH.AfterInputField = null;
            this.tbLONGITUDE_CH.AutoNext = true;
            this.tbLONGITUDE_CH.BackColor = System.Drawing.SystemColors.Window;
            this.tbLONGITUDE_CH.Caret = 0;
            this.tbLONGITUDE_CH.ClipboardEnabled = false;
            this.tbLONGITUDE_CH.DbField = null;
            this.tbLONGITUDE_CH.DecimalPlaces = 0;
            this.tbLONGITUDE_CH.FieldPreset = false;
            this.tbLONGITUDE_CH.FieldTest = Sense.TestFlags.None;
            this.tbLONGITUDE_CH.FixedEntry = false;
            this.tbLONGITUDE_CH.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLONGITUDE_CH.Keyboard = null;
            this.tbLONGITUDE_CH.Label = null;
            this.tbLONGITUDE_CH.LengthFieldDecimals = 1;
            this.tbLONGITUDE_CH.Location = new System.Drawing.Point(79, 245);
            this.tbLONGITUDE_CH.Name = "tbLONGITUDE_CH";
            this.tbLONGITUDE_CH.Page = ((uint)(0u));
            this.tbLONGITUDE_CH.PointInput = true;
            this.tbLONGITUDE_CH.Size = new System.Drawing.Size(108, 25);
            this.tbLONGITUDE_CH.Style = 0;
            this.tbLONGITUDE_CH.TabIndex = 153;
            this.tbLONGITUDE_CH.TabStop = false;
            this.tbLONGITUDE_CH.ValidateFor = Sense.ValidationType.None;
            this.tbLONGITUDE_CH.Visible = false;
            // 
            // tbLATITUDE_CH
            // 
            this.tbLATITUDE_CH.AfterInputField = null;
            this.tbLATITUDE_CH.AutoNext = true;
            this.tbLATITUDE_CH.BackColor = System.Drawing.SystemColors.Window;
            this.tbLATITUDE_CH.Caret = 0;
            this.tbLATITUDE_CH.ClipboardEnabled = false;
            this.tbLATITUDE_CH.DbField = null;
            this.tbLATITUDE_CH.DecimalPlaces = 0;
            this.tbLATITUDE_CH.FieldPreset = false;
            this.tbLATITUDE_CH.FieldTest = Sense.TestFlags.None;
            this.tbLATITUDE_CH.FixedEntry = false;
            this.tbLATITUDE_CH.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLATITUDE_CH.Keyboard = null;
            this.tbLATITUDE_CH.Label = null;
            this.tbLATITUDE_CH.LengthFieldDecimals = 1;
            this.tbLATITUDE_CH.Location = new System.Drawing.Point(77, 214);
            this.tbLATITUDE_CH.Name = "tbLATITUDE_CH";
            this.tbLATITUDE_CH.Page = ((uint)(0u));
            this.tbLATITUDE_CH.PointInput = true;
            this.tbLATITUDE_CH.Size = new System.Drawing.Size(104, 25);
            this.tbLATITUDE_CH.Style = 0;
            this.tbLATITUDE_CH.TabIndex = 152;
            this.tbLATITUDE_CH.TabStop = false;
            this.tbLATITUDE_CH.ValidateFor = Sense.ValidationType.None;
            this.tbLATITUDE_CH.Visible = false;
            // 
            // lbLONGITUDE_CH
            // 
            this.lbLONGITUDE_CH.Enabled = false;
            this.lbLONGITUDE_CH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLONGITUDE_CH.Location = new System.Drawing.Point(22, 249);
            this.lbLONGITUDE_CH.Name = "lbLONGITUDE_CH";
            this.lbLONGITUDE_CH.Size = new System.Drawing.Size(51, 22);
            this.lbLONGITUDE_CH.Style = 1;
            this.lbLONGITUDE_CH.TabIndex = 150;
            this.lbLONGITUDE_CH.Text = "Länge:";
            this.lbLONGITUDE_CH.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // lbLATITUDE_CH
            // 
            this.lbLATITUDE_CH.Enabled = false;
            this.lbLATITUDE_CH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLATITUDE_CH.Location = new System.Drawing.Point(22, 218);
            this.lbLATITUDE_CH.Name = "lbLATITUDE_CH";
            this.lbLATITUDE_CH.Size = new System.Drawing.Size(37, 22);
            this.lbLATITUDE_CH.Style = 1;
            this.lbLATITUDE_CH.TabIndex = 151;
            this.lbLATITUDE_CH.Text = "Breite:";
            this.lbLATITUDE_CH.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // lbPOLTER2
            // 
            this.lbPOLTER2.Enabled = false;
            this.lbPOLTER2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER2.Location = new System.Drawing.Point(18, 114);
            this.lbPOLTER2.Name = "lbPOLTER2";
            this.lbPOLTER2.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER2.Style = 1;
            this.lbPOLTER2.TabIndex = 145;
            this.lbPOLTER2.Text = "Text2";
            this.lbPOLTER2.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER2
            // 
            this.tbPOLTER2.AfterInputField = null;
            this.tbPOLTER2.AutoNext = true;
            this.tbPOLTER2.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER2.Caret = 0;
            this.tbPOLTER2.ClipboardEnabled = false;
            this.tbPOLTER2.DbField = null;
            this.tbPOLTER2.DecimalPlaces = 0;
            this.tbPOLTER2.FieldPreset = false;
            this.tbPOLTER2.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER2.FixedEntry = false;
            this.tbPOLTER2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER2.Keyboard = null;
            this.tbPOLTER2.Label = null;
            this.tbPOLTER2.LengthFieldDecimals = 1;
            this.tbPOLTER2.Location = new System.Drawing.Point(110, 111);
            this.tbPOLTER2.Name = "tbPOLTER2";
            this.tbPOLTER2.Page = ((uint)(0u));
            this.tbPOLTER2.PointInput = true;
            this.tbPOLTER2.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER2.Style = 0;
            this.tbPOLTER2.TabIndex = 144;
            this.tbPOLTER2.TabStop = false;
            this.tbPOLTER2.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER2.Visible = false;
            // 
            // lbDATUM
            // 
            this.lbDATUM.Enabled = false;
            this.lbDATUM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDATUM.Location = new System.Drawing.Point(18, 54);
            this.lbDATUM.Name = "lbDATUM";
            this.lbDATUM.Size = new System.Drawing.Size(86, 22);
            this.lbDATUM.Style = 1;
            this.lbDATUM.TabIndex = 146;
            this.lbDATUM.Text = "Datum";
            this.lbDATUM.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbDATUM
            // 
            this.tbDATUM.AfterInputField = null;
            this.tbDATUM.AutoNext = true;
            this.tbDATUM.BackColor = System.Drawing.SystemColors.Window;
            this.tbDATUM.Caret = 0;
            this.tbDATUM.ClipboardEnabled = false;
            this.tbDATUM.DbField = null;
            this.tbDATUM.DecimalPlaces = 0;
            this.tbDATUM.FieldPreset = false;
            this.tbDATUM.FieldTest = Sense.TestFlags.None;
            this.tbDATUM.FixedEntry = false;
            this.tbDATUM.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbDATUM.Keyboard = null;
            this.tbDATUM.Label = null;
            this.tbDATUM.LengthFieldDecimals = 1;
            this.tbDATUM.Location = new System.Drawing.Point(110, 54);
            this.tbDATUM.Name = "tbDATUM";
            this.tbDATUM.Page = ((uint)(0u));
            this.tbDATUM.PointInput = true;
            this.tbDATUM.Size = new System.Drawing.Size(301, 25);
            this.tbDATUM.Style = 0;
            this.tbDATUM.TabIndex = 143;
            this.tbDATUM.TabStop = false;
            this.tbDATUM.ValidateFor = Sense.ValidationType.None;
            this.tbDATUM.Visible = false;
            // 
            // lbPOLTER1
            // 
            this.lbPOLTER1.Enabled = false;
            this.lbPOLTER1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER1.Location = new System.Drawing.Point(18, 80);
            this.lbPOLTER1.Name = "lbPOLTER1";
            this.lbPOLTER1.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER1.Style = 1;
            this.lbPOLTER1.TabIndex = 147;
            this.lbPOLTER1.Text = "Text1";
            this.lbPOLTER1.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER1
            // 
            this.tbPOLTER1.AfterInputField = null;
            this.tbPOLTER1.AutoNext = true;
            this.tbPOLTER1.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER1.Caret = 0;
            this.tbPOLTER1.ClipboardEnabled = false;
            this.tbPOLTER1.DbField = null;
            this.tbPOLTER1.DecimalPlaces = 0;
            this.tbPOLTER1.FieldPreset = false;
            this.tbPOLTER1.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER1.FixedEntry = false;
            this.tbPOLTER1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER1.Keyboard = null;
            this.tbPOLTER1.Label = null;
            this.tbPOLTER1.LengthFieldDecimals = 1;
            this.tbPOLTER1.Location = new System.Drawing.Point(110, 80);
            this.tbPOLTER1.Name = "tbPOLTER1";
            this.tbPOLTER1.Page = ((uint)(0u));
            this.tbPOLTER1.PointInput = true;
            this.tbPOLTER1.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER1.Style = 0;
            this.tbPOLTER1.TabIndex = 142;
            this.tbPOLTER1.TabStop = false;
            this.tbPOLTER1.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER1.Visible = false;
            // 
            // lbPOLTER
            // 
            this.lbPOLTER.Enabled = false;
            this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER.Location = new System.Drawing.Point(32, 23);
            this.lbPOLTER.Name = "lbPOLTER";
            this.lbPOLTER.Size = new System.Drawing.Size(72, 22);
            this.lbPOLTER.Style = 1;
            this.lbPOLTER.TabIndex = 148;
            this.lbPOLTER.Text = "Polter";
            this.lbPOLTER.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER
            // 
            this.tbPOLTER.AfterInputField = null;
            this.tbPOLTER.AutoNext = true;
            this.tbPOLTER.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER.Caret = 0;
            this.tbPOLTER.ClipboardEnabled = false;
            this.tbPOLTER.DbField = null;
            this.tbPOLTER.DecimalPlaces = 0;
            this.tbPOLTER.FieldPreset = false;
            this.tbPOLTER.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER.FixedEntry = false;
            this.tbPOLTER.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER.Keyboard = null;
            this.tbPOLTER.Label = null;
            this.tbPOLTER.LengthFieldDecimals = 1;
            this.tbPOLTER.Location = new System.Drawing.Point(110, 20);
            this.tbPOLTER.Name = "tbPOLTER";
            this.tbPOLTER.Page = ((uint)(0u));
            this.tbPOLTER.PointInput = true;
            this.tbPOLTER.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER.Style = 0;
            this.tbPOLTER.TabIndex = 141;
            this.tbPOLTER.TabStop = false;
            this.tbPOLTER.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER.Visible = false;
            // 
            // lbPOLTER4
            // 
            this.lbPOLTER4.Enabled = false;
            this.lbPOLTER4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER4.Location = new System.Drawing.Point(18, 176);
            this.lbPOLTER4.Name = "lbPOLTER4";
            this.lbPOLTER4.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER4.Style = 1;
            this.lbPOLTER4.TabIndex = 156;
            this.lbPOLTER4.Text = "Text4";
            this.lbPOLTER4.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER4
            // 
            this.tbPOLTER4.AfterInputField = null;
            this.tbPOLTER4.AutoNext = true;
            this.tbPOLTER4.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER4.Caret = 0;
            this.tbPOLTER4.ClipboardEnabled = false;
            this.tbPOLTER4.DbField = null;
            this.tbPOLTER4.DecimalPlaces = 0;
            this.tbPOLTER4.FieldPreset = false;
            this.tbPOLTER4.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER4.FixedEntry = false;
            this.tbPOLTER4.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER4.Keyboard = null;
            this.tbPOLTER4.Label = null;
            this.tbPOLTER4.LengthFieldDecimals = 1;
            this.tbPOLTER4.Location = new System.Drawing.Point(110, 173);
            this.tbPOLTER4.Name = "tbPOLTER4";
            this.tbPOLTER4.Page = ((uint)(0u));
            this.tbPOLTER4.PointInput = true;
            this.tbPOLTER4.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER4.Style = 0;
            this.tbPOLTER4.TabIndex = 155;
            this.tbPOLTER4.TabStop = false;
            this.tbPOLTER4.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER4.Visible = false;
            // 
            // lbPOLTER3
            // 
            this.lbPOLTER3.Enabled = false;
            this.lbPOLTER3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER3.Location = new System.Drawing.Point(18, 142);
            this.lbPOLTER3.Name = "lbPOLTER3";
            this.lbPOLTER3.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER3.Style = 1;
            this.lbPOLTER3.TabIndex = 157;
            this.lbPOLTER3.Text = "Text3";
            this.lbPOLTER3.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER3
            // 
            this.tbPOLTER3.AfterInputField = null;
            this.tbPOLTER3.AutoNext = true;
            this.tbPOLTER3.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER3.Caret = 0;
            this.tbPOLTER3.ClipboardEnabled = false;
            this.tbPOLTER3.DbField = null;
            this.tbPOLTER3.DecimalPlaces = 0;
            this.tbPOLTER3.FieldPreset = false;
            this.tbPOLTER3.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER3.FixedEntry = false;
            this.tbPOLTER3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER3.Keyboard = null;
            this.tbPOLTER3.Label = null;
            this.tbPOLTER3.LengthFieldDecimals = 1;
            this.tbPOLTER3.Location = new System.Drawing.Point(110, 142);
            this.tbPOLTER3.Name = "tbPOLTER3";
            this.tbPOLTER3.Page = ((uint)(0u));
            this.tbPOLTER3.PointInput = true;
            this.tbPOLTER3.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER3.Style = 0;
            this.tbPOLTER3.TabIndex = 154;
            this.tbPOLTER3.TabStop = false;
            this.tbPOLTER3.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER3.Visible = false;
            // 
            // lbGRUPPE
            // 
            this.lbGRUPPE.Enabled = false;
            this.lbGRUPPE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbGRUPPE.Location = new System.Drawing.Point(18, 308);
            this.lbGRUPPE.Name = "lbGRUPPE";
            this.lbGRUPPE.Size = new System.Drawing.Size(86, 22);
            this.lbGRUPPE.Style = 1;
            this.lbGRUPPE.TabIndex = 159;
            this.lbGRUPPE.Text = "Gruppe";
            this.lbGRUPPE.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbGRUPPE
            // 
            this.tbGRUPPE.AfterInputField = null;
            this.tbGRUPPE.AutoNext = true;
            this.tbGRUPPE.BackColor = System.Drawing.SystemColors.Window;
            this.tbGRUPPE.Caret = 0;
            this.tbGRUPPE.ClipboardEnabled = false;
            this.tbGRUPPE.DbField = null;
            this.tbGRUPPE.DecimalPlaces = 0;
            this.tbGRUPPE.FieldPreset = false;
            this.tbGRUPPE.FieldTest = Sense.TestFlags.None;
            this.tbGRUPPE.FixedEntry = false;
            this.tbGRUPPE.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbGRUPPE.Keyboard = null;
            this.tbGRUPPE.Label = null;
            this.tbGRUPPE.LengthFieldDecimals = 1;
            this.tbGRUPPE.Location = new System.Drawing.Point(110, 308);
            this.tbGRUPPE.Name = "tbGRUPPE";
            this.tbGRUPPE.Page = ((uint)(0u));
            this.tbGRUPPE.PointInput = true;
            this.tbGRUPPE.Size = new System.Drawing.Size(301, 25);
            this.tbGRUPPE.Style = 0;
            this.tbGRUPPE.TabIndex = 158;
            this.tbGRUPPE.TabStop = false;
            this.tbGRUPPE.ValidateFor = Sense.ValidationType.None;
            this.tbGRUPPE.Visible = false;
            // 
            // lbAktiviereGPS
            // 
            this.lbAktiviereGPS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Static;
            this.lbAktiviereGPS.Enabled = false;
            this.lbAktiviereGPS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbAktiviereGPS.Location = new System.Drawing.Point(300, 249);
            this.lbAktiviereGPS.Name = "lbAktiviereGPS";
            this.lbAktiviereGPS.Size = new System.Drawing.Size(139, 22);
            this.lbAktiviereGPS.Style = 2;
            this.lbAktiviereGPS.TabIndex = 178;
            this.lbAktiviereGPS.Text = "Aktiviere GPS";
            this.lbAktiviereGPS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // timerPresetFrage
            // 
            this.timerPresetFrage.Interval = 100;
            this.timerPresetFrage.Tick += new System.EventHandler(this.timerPresetFrage_Tick);
            // 
            // timerPreset
            // 
            this.timerPreset.Interval = 100;
            this.timerPreset.Tick += new System.EventHandler(this.timerPreset_Tick);
            // 
            // timerGps
            // 
            this.timerGps.Tick += new System.EventHandler(this.timerGps_Tick);
            // 
            // lbPOLTER20
            // 
            this.lbPOLTER20.Enabled = false;
            this.lbPOLTER20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER20.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER20.Name = "lbPOLTER20";
            this.lbPOLTER20.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER20.Style = 1;
            this.lbPOLTER20.TabIndex = 185;
            this.lbPOLTER20.Text = "Text4";
            this.lbPOLTER20.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER20
            // 
            this.tbPOLTER20.AfterInputField = null;
            this.tbPOLTER20.AutoNext = true;
            this.tbPOLTER20.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER20.Caret = 0;
            this.tbPOLTER20.ClipboardEnabled = false;
            this.tbPOLTER20.DbField = null;
            this.tbPOLTER20.DecimalPlaces = 0;
            this.tbPOLTER20.FieldPreset = false;
            this.tbPOLTER20.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER20.FixedEntry = false;
            this.tbPOLTER20.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER20.Keyboard = null;
            this.tbPOLTER20.Label = null;
            this.tbPOLTER20.LengthFieldDecimals = 1;
            this.tbPOLTER20.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER20.Name = "tbPOLTER20";
            this.tbPOLTER20.Page = ((uint)(0u));
            this.tbPOLTER20.PointInput = true;
            this.tbPOLTER20.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER20.Style = 0;
            this.tbPOLTER20.TabIndex = 184;
            this.tbPOLTER20.TabStop = false;
            this.tbPOLTER20.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER20.Visible = false;
            // 
            // lbPOLTER19
            // 
            this.lbPOLTER19.Enabled = false;
            this.lbPOLTER19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER19.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER19.Name = "lbPOLTER19";
            this.lbPOLTER19.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER19.Style = 1;
            this.lbPOLTER19.TabIndex = 185;
            this.lbPOLTER19.Text = "Text4";
            this.lbPOLTER19.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER19
            // 
            this.tbPOLTER19.AfterInputField = null;
            this.tbPOLTER19.AutoNext = true;
            this.tbPOLTER19.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER19.Caret = 0;
            this.tbPOLTER19.ClipboardEnabled = false;
            this.tbPOLTER19.DbField = null;
            this.tbPOLTER19.DecimalPlaces = 0;
            this.tbPOLTER19.FieldPreset = false;
            this.tbPOLTER19.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER19.FixedEntry = false;
            this.tbPOLTER19.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER19.Keyboard = null;
            this.tbPOLTER19.Label = null;
            this.tbPOLTER19.LengthFieldDecimals = 1;
            this.tbPOLTER19.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER19.Name = "tbPOLTER19";
            this.tbPOLTER19.Page = ((uint)(0u));
            this.tbPOLTER19.PointInput = true;
            this.tbPOLTER19.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER19.Style = 0;
            this.tbPOLTER19.TabIndex = 184;
            this.tbPOLTER19.TabStop = false;
            this.tbPOLTER19.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER19.Visible = false;
            // 
            // lbPOLTER18
            // 
            this.lbPOLTER18.Enabled = false;
            this.lbPOLTER18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER18.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER18.Name = "lbPOLTER18";
            this.lbPOLTER18.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER18.Style = 1;
            this.lbPOLTER18.TabIndex = 185;
            this.lbPOLTER18.Text = "Text4";
            this.lbPOLTER18.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER18
            // 
            this.tbPOLTER18.AfterInputField = null;
            this.tbPOLTER18.AutoNext = true;
            this.tbPOLTER18.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER18.Caret = 0;
            this.tbPOLTER18.ClipboardEnabled = false;
            this.tbPOLTER18.DbField = null;
            this.tbPOLTER18.DecimalPlaces = 0;
            this.tbPOLTER18.FieldPreset = false;
            this.tbPOLTER18.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER18.FixedEntry = false;
            this.tbPOLTER18.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER18.Keyboard = null;
            this.tbPOLTER18.Label = null;
            this.tbPOLTER18.LengthFieldDecimals = 1;
            this.tbPOLTER18.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER18.Name = "tbPOLTER18";
            this.tbPOLTER18.Page = ((uint)(0u));
            this.tbPOLTER18.PointInput = true;
            this.tbPOLTER18.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER18.Style = 0;
            this.tbPOLTER18.TabIndex = 184;
            this.tbPOLTER18.TabStop = false;
            this.tbPOLTER18.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER18.Visible = false;
            // 
            // lbPOLTER17
            // 
            this.lbPOLTER17.Enabled = false;
            this.lbPOLTER17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER17.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER17.Name = "lbPOLTER17";
            this.lbPOLTER17.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER17.Style = 1;
            this.lbPOLTER17.TabIndex = 185;
            this.lbPOLTER17.Text = "Text4";
            this.lbPOLTER17.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER17
            // 
            this.tbPOLTER17.AfterInputField = null;
            this.tbPOLTER17.AutoNext = true;
            this.tbPOLTER17.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER17.Caret = 0;
            this.tbPOLTER17.ClipboardEnabled = false;
            this.tbPOLTER17.DbField = null;
            this.tbPOLTER17.DecimalPlaces = 0;
            this.tbPOLTER17.FieldPreset = false;
            this.tbPOLTER17.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER17.FixedEntry = false;
            this.tbPOLTER17.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER17.Keyboard = null;
            this.tbPOLTER17.Label = null;
            this.tbPOLTER17.LengthFieldDecimals = 1;
            this.tbPOLTER17.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER17.Name = "tbPOLTER17";
            this.tbPOLTER17.Page = ((uint)(0u));
            this.tbPOLTER17.PointInput = true;
            this.tbPOLTER17.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER17.Style = 0;
            this.tbPOLTER17.TabIndex = 184;
            this.tbPOLTER17.TabStop = false;
            this.tbPOLTER17.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER17.Visible = false;
            // 
            // lbPOLTER16
            // 
            this.lbPOLTER16.Enabled = false;
            this.lbPOLTER16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER16.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER16.Name = "lbPOLTER16";
            this.lbPOLTER16.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER16.Style = 1;
            this.lbPOLTER16.TabIndex = 185;
            this.lbPOLTER16.Text = "Text4";
            this.lbPOLTER16.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER16
            // 
            this.tbPOLTER16.AfterInputField = null;
            this.tbPOLTER16.AutoNext = true;
            this.tbPOLTER16.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER16.Caret = 0;
            this.tbPOLTER16.ClipboardEnabled = false;
            this.tbPOLTER16.DbField = null;
            this.tbPOLTER16.DecimalPlaces = 0;
            this.tbPOLTER16.FieldPreset = false;
            this.tbPOLTER16.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER16.FixedEntry = false;
            this.tbPOLTER16.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER16.Keyboard = null;
            this.tbPOLTER16.Label = null;
            this.tbPOLTER16.LengthFieldDecimals = 1;
            this.tbPOLTER16.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER16.Name = "tbPOLTER16";
            this.tbPOLTER16.Page = ((uint)(0u));
            this.tbPOLTER16.PointInput = true;
            this.tbPOLTER16.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER16.Style = 0;
            this.tbPOLTER16.TabIndex = 184;
            this.tbPOLTER16.TabStop = false;
            this.tbPOLTER16.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER16.Visible = false;
            // 
            // lbPOLTER15
            // 
            this.lbPOLTER15.Enabled = false;
            this.lbPOLTER15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER15.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER15.Name = "lbPOLTER15";
            this.lbPOLTER15.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER15.Style = 1;
            this.lbPOLTER15.TabIndex = 185;
            this.lbPOLTER15.Text = "Text4";
            this.lbPOLTER15.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER15
            // 
            this.tbPOLTER15.AfterInputField = null;
            this.tbPOLTER15.AutoNext = true;
            this.tbPOLTER15.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER15.Caret = 0;
            this.tbPOLTER15.ClipboardEnabled = false;
            this.tbPOLTER15.DbField = null;
            this.tbPOLTER15.DecimalPlaces = 0;
            this.tbPOLTER15.FieldPreset = false;
            this.tbPOLTER15.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER15.FixedEntry = false;
            this.tbPOLTER15.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER15.Keyboard = null;
            this.tbPOLTER15.Label = null;
            this.tbPOLTER15.LengthFieldDecimals = 1;
            this.tbPOLTER15.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER15.Name = "tbPOLTER15";
            this.tbPOLTER15.Page = ((uint)(0u));
            this.tbPOLTER15.PointInput = true;
            this.tbPOLTER15.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER15.Style = 0;
            this.tbPOLTER15.TabIndex = 184;
            this.tbPOLTER15.TabStop = false;
            this.tbPOLTER15.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER15.Visible = false;
            // 
            // lbPOLTER14
            // 
            this.lbPOLTER14.Enabled = false;
            this.lbPOLTER14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER14.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER14.Name = "lbPOLTER14";
            this.lbPOLTER14.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER14.Style = 1;
            this.lbPOLTER14.TabIndex = 185;
            this.lbPOLTER14.Text = "Text4";
            this.lbPOLTER14.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER14
            // 
            this.tbPOLTER14.AfterInputField = null;
            this.tbPOLTER14.AutoNext = true;
            this.tbPOLTER14.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER14.Caret = 0;
            this.tbPOLTER14.ClipboardEnabled = false;
            this.tbPOLTER14.DbField = null;
            this.tbPOLTER14.DecimalPlaces = 0;
            this.tbPOLTER14.FieldPreset = false;
            this.tbPOLTER14.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER14.FixedEntry = false;
            this.tbPOLTER14.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER14.Keyboard = null;
            this.tbPOLTER14.Label = null;
            this.tbPOLTER14.LengthFieldDecimals = 1;
            this.tbPOLTER14.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER14.Name = "tbPOLTER14";
            this.tbPOLTER14.Page = ((uint)(0u));
            this.tbPOLTER14.PointInput = true;
            this.tbPOLTER14.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER14.Style = 0;
            this.tbPOLTER14.TabIndex = 184;
            this.tbPOLTER14.TabStop = false;
            this.tbPOLTER14.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER14.Visible = false;
            // 
            // lbPOLTER13
            // 
            this.lbPOLTER13.Enabled = false;
            this.lbPOLTER13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER13.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER13.Name = "lbPOLTER13";
            this.lbPOLTER13.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER13.Style = 1;
            this.lbPOLTER13.TabIndex = 185;
            this.lbPOLTER13.Text = "Text4";
            this.lbPOLTER13.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER13
            // 
            this.tbPOLTER13.AfterInputField = null;
            this.tbPOLTER13.AutoNext = true;
            this.tbPOLTER13.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER13.Caret = 0;
            this.tbPOLTER13.ClipboardEnabled = false;
            this.tbPOLTER13.DbField = null;
            this.tbPOLTER13.DecimalPlaces = 0;
            this.tbPOLTER13.FieldPreset = false;
            this.tbPOLTER13.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER13.FixedEntry = false;
            this.tbPOLTER13.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER13.Keyboard = null;
            this.tbPOLTER13.Label = null;
            this.tbPOLTER13.LengthFieldDecimals = 1;
            this.tbPOLTER13.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER13.Name = "tbPOLTER13";
            this.tbPOLTER13.Page = ((uint)(0u));
            this.tbPOLTER13.PointInput = true;
            this.tbPOLTER13.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER13.Style = 0;
            this.tbPOLTER13.TabIndex = 184;
            this.tbPOLTER13.TabStop = false;
            this.tbPOLTER13.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER13.Visible = false;
            // 
            // lbPOLTER12
            // 
            this.lbPOLTER12.Enabled = false;
            this.lbPOLTER12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER12.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER12.Name = "lbPOLTER12";
            this.lbPOLTER12.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER12.Style = 1;
            this.lbPOLTER12.TabIndex = 185;
            this.lbPOLTER12.Text = "Text4";
            this.lbPOLTER12.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER12
            // 
            this.tbPOLTER12.AfterInputField = null;
            this.tbPOLTER12.AutoNext = true;
            this.tbPOLTER12.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER12.Caret = 0;
            this.tbPOLTER12.ClipboardEnabled = false;
            this.tbPOLTER12.DbField = null;
            this.tbPOLTER12.DecimalPlaces = 0;
            this.tbPOLTER12.FieldPreset = false;
            this.tbPOLTER12.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER12.FixedEntry = false;
            this.tbPOLTER12.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER12.Keyboard = null;
            this.tbPOLTER12.Label = null;
            this.tbPOLTER12.LengthFieldDecimals = 1;
            this.tbPOLTER12.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER12.Name = "tbPOLTER12";
            this.tbPOLTER12.Page = ((uint)(0u));
            this.tbPOLTER12.PointInput = true;
            this.tbPOLTER12.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER12.Style = 0;
            this.tbPOLTER12.TabIndex = 184;
            this.tbPOLTER12.TabStop = false;
            this.tbPOLTER12.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER12.Visible = false;
            // 
            // lbPOLTER11
            // 
            this.lbPOLTER11.Enabled = false;
            this.lbPOLTER11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER11.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER11.Name = "lbPOLTER11";
            this.lbPOLTER11.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER11.Style = 1;
            this.lbPOLTER11.TabIndex = 185;
            this.lbPOLTER11.Text = "Text4";
            this.lbPOLTER11.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER11
            // 
            this.tbPOLTER11.AfterInputField = null;
            this.tbPOLTER11.AutoNext = true;
            this.tbPOLTER11.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER11.Caret = 0;
            this.tbPOLTER11.ClipboardEnabled = false;
            this.tbPOLTER11.DbField = null;
            this.tbPOLTER11.DecimalPlaces = 0;
            this.tbPOLTER11.FieldPreset = false;
            this.tbPOLTER11.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER11.FixedEntry = false;
            this.tbPOLTER11.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER11.Keyboard = null;
            this.tbPOLTER11.Label = null;
            this.tbPOLTER11.LengthFieldDecimals = 1;
            this.tbPOLTER11.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER11.Name = "tbPOLTER11";
            this.tbPOLTER11.Page = ((uint)(0u));
            this.tbPOLTER11.PointInput = true;
            this.tbPOLTER11.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER11.Style = 0;
            this.tbPOLTER11.TabIndex = 184;
            this.tbPOLTER11.TabStop = false;
            this.tbPOLTER11.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER11.Visible = false;
            // 
            // lbPOLTER10
            // 
            this.lbPOLTER10.Enabled = false;
            this.lbPOLTER10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER10.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER10.Name = "lbPOLTER10";
            this.lbPOLTER10.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER10.Style = 1;
            this.lbPOLTER10.TabIndex = 185;
            this.lbPOLTER10.Text = "Text4";
            this.lbPOLTER10.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER10
            // 
            this.tbPOLTER10.AfterInputField = null;
            this.tbPOLTER10.AutoNext = true;
            this.tbPOLTER10.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER10.Caret = 0;
            this.tbPOLTER10.ClipboardEnabled = false;
            this.tbPOLTER10.DbField = null;
            this.tbPOLTER10.DecimalPlaces = 0;
            this.tbPOLTER10.FieldPreset = false;
            this.tbPOLTER10.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER10.FixedEntry = false;
            this.tbPOLTER10.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER10.Keyboard = null;
            this.tbPOLTER10.Label = null;
            this.tbPOLTER10.LengthFieldDecimals = 1;
            this.tbPOLTER10.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER10.Name = "tbPOLTER10";
            this.tbPOLTER10.Page = ((uint)(0u));
            this.tbPOLTER10.PointInput = true;
            this.tbPOLTER10.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER10.Style = 0;
            this.tbPOLTER10.TabIndex = 184;
            this.tbPOLTER10.TabStop = false;
            this.tbPOLTER10.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER10.Visible = false;
            // 
            // lbPOLTER9
            // 
            this.lbPOLTER9.Enabled = false;
            this.lbPOLTER9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER9.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER9.Name = "lbPOLTER9";
            this.lbPOLTER9.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER9.Style = 1;
            this.lbPOLTER9.TabIndex = 185;
            this.lbPOLTER9.Text = "Text4";
            this.lbPOLTER9.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER9
            // 
            this.tbPOLTER9.AfterInputField = null;
            this.tbPOLTER9.AutoNext = true;
            this.tbPOLTER9.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER9.Caret = 0;
            this.tbPOLTER9.ClipboardEnabled = false;
            this.tbPOLTER9.DbField = null;
            this.tbPOLTER9.DecimalPlaces = 0;
            this.tbPOLTER9.FieldPreset = false;
            this.tbPOLTER9.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER9.FixedEntry = false;
            this.tbPOLTER9.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER9.Keyboard = null;
            this.tbPOLTER9.Label = null;
            this.tbPOLTER9.LengthFieldDecimals = 1;
            this.tbPOLTER9.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER9.Name = "tbPOLTER9";
            this.tbPOLTER9.Page = ((uint)(0u));
            this.tbPOLTER9.PointInput = true;
            this.tbPOLTER9.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER9.Style = 0;
            this.tbPOLTER9.TabIndex = 184;
            this.tbPOLTER9.TabStop = false;
            this.tbPOLTER9.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER9.Visible = false;
            // 
            // lbPOLTER8
            // 
            this.lbPOLTER8.Enabled = false;
            this.lbPOLTER8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER8.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER8.Name = "lbPOLTER8";
            this.lbPOLTER8.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER8.Style = 1;
            this.lbPOLTER8.TabIndex = 185;
            this.lbPOLTER8.Text = "Text4";
            this.lbPOLTER8.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER8
            // 
            this.tbPOLTER8.AfterInputField = null;
            this.tbPOLTER8.AutoNext = true;
            this.tbPOLTER8.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER8.Caret = 0;
            this.tbPOLTER8.ClipboardEnabled = false;
            this.tbPOLTER8.DbField = null;
            this.tbPOLTER8.DecimalPlaces = 0;
            this.tbPOLTER8.FieldPreset = false;
            this.tbPOLTER8.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER8.FixedEntry = false;
            this.tbPOLTER8.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER8.Keyboard = null;
            this.tbPOLTER8.Label = null;
            this.tbPOLTER8.LengthFieldDecimals = 1;
            this.tbPOLTER8.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER8.Name = "tbPOLTER8";
            this.tbPOLTER8.Page = ((uint)(0u));
            this.tbPOLTER8.PointInput = true;
            this.tbPOLTER8.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER8.Style = 0;
            this.tbPOLTER8.TabIndex = 184;
            this.tbPOLTER8.TabStop = false;
            this.tbPOLTER8.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER8.Visible = false;
            // 
            // lbPOLTER7
            // 
            this.lbPOLTER7.Enabled = false;
            this.lbPOLTER7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER7.Location = new System.Drawing.Point(219, 145);
            this.lbPOLTER7.Name = "lbPOLTER7";
            this.lbPOLTER7.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER7.Style = 1;
            this.lbPOLTER7.TabIndex = 186;
            this.lbPOLTER7.Text = "Text3";
            this.lbPOLTER7.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER7
            // 
            this.tbPOLTER7.AfterInputField = null;
            this.tbPOLTER7.AutoNext = true;
            this.tbPOLTER7.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER7.Caret = 0;
            this.tbPOLTER7.ClipboardEnabled = false;
            this.tbPOLTER7.DbField = null;
            this.tbPOLTER7.DecimalPlaces = 0;
            this.tbPOLTER7.FieldPreset = false;
            this.tbPOLTER7.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER7.FixedEntry = false;
            this.tbPOLTER7.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER7.Keyboard = null;
            this.tbPOLTER7.Label = null;
            this.tbPOLTER7.LengthFieldDecimals = 1;
            this.tbPOLTER7.Location = new System.Drawing.Point(311, 145);
            this.tbPOLTER7.Name = "tbPOLTER7";
            this.tbPOLTER7.Page = ((uint)(0u));
            this.tbPOLTER7.PointInput = true;
            this.tbPOLTER7.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER7.Style = 0;
            this.tbPOLTER7.TabIndex = 183;
            this.tbPOLTER7.TabStop = false;
            this.tbPOLTER7.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER7.Visible = false;
            // 
            // lbPOLTER6
            // 
            this.lbPOLTER6.Enabled = false;
            this.lbPOLTER6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER6.Location = new System.Drawing.Point(219, 117);
            this.lbPOLTER6.Name = "lbPOLTER6";
            this.lbPOLTER6.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER6.Style = 1;
            this.lbPOLTER6.TabIndex = 181;
            this.lbPOLTER6.Text = "Text2";
            this.lbPOLTER6.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER6
            // 
            this.tbPOLTER6.AfterInputField = null;
            this.tbPOLTER6.AutoNext = true;
            this.tbPOLTER6.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER6.Caret = 0;
            this.tbPOLTER6.ClipboardEnabled = false;
            this.tbPOLTER6.DbField = null;
            this.tbPOLTER6.DecimalPlaces = 0;
            this.tbPOLTER6.FieldPreset = false;
            this.tbPOLTER6.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER6.FixedEntry = false;
            this.tbPOLTER6.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER6.Keyboard = null;
            this.tbPOLTER6.Label = null;
            this.tbPOLTER6.LengthFieldDecimals = 1;
            this.tbPOLTER6.Location = new System.Drawing.Point(311, 114);
            this.tbPOLTER6.Name = "tbPOLTER6";
            this.tbPOLTER6.Page = ((uint)(0u));
            this.tbPOLTER6.PointInput = true;
            this.tbPOLTER6.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER6.Style = 0;
            this.tbPOLTER6.TabIndex = 180;
            this.tbPOLTER6.TabStop = false;
            this.tbPOLTER6.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER6.Visible = false;
            // 
            // lbPOLTER5
            // 
            this.lbPOLTER5.Enabled = false;
            this.lbPOLTER5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER5.Location = new System.Drawing.Point(219, 83);
            this.lbPOLTER5.Name = "lbPOLTER5";
            this.lbPOLTER5.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER5.Style = 1;
            this.lbPOLTER5.TabIndex = 182;
            this.lbPOLTER5.Text = "Text1";
            this.lbPOLTER5.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbPOLTER5
            // 
            this.tbPOLTER5.AfterInputField = null;
            this.tbPOLTER5.AutoNext = true;
            this.tbPOLTER5.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER5.Caret = 0;
            this.tbPOLTER5.ClipboardEnabled = false;
            this.tbPOLTER5.DbField = null;
            this.tbPOLTER5.DecimalPlaces = 0;
            this.tbPOLTER5.FieldPreset = false;
            this.tbPOLTER5.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER5.FixedEntry = false;
            this.tbPOLTER5.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER5.Keyboard = null;
            this.tbPOLTER5.Label = null;
            this.tbPOLTER5.LengthFieldDecimals = 1;
            this.tbPOLTER5.Location = new System.Drawing.Point(311, 83);
            this.tbPOLTER5.Name = "tbPOLTER5";
            this.tbPOLTER5.Page = ((uint)(0u));
            this.tbPOLTER5.PointInput = true;
            this.tbPOLTER5.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER5.Style = 0;
            this.tbPOLTER5.TabIndex = 179;
            this.tbPOLTER5.TabStop = false;
            this.tbPOLTER5.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER5.Visible = false;
            // 
            // lbFOTO
            // 
            this.lbFOTO.Enabled = false;
            this.lbFOTO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbFOTO.Location = new System.Drawing.Point(219, 83);
            this.lbFOTO.Name = "lbFOTO";
            this.lbFOTO.Size = new System.Drawing.Size(86, 22);
            this.lbFOTO.Style = 1;
            this.lbFOTO.TabIndex = 182;
            this.lbFOTO.Text = "Text1";
            this.lbFOTO.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbFOTO
            // 
            this.tbFOTO.AfterInputField = null;
            this.tbFOTO.AutoNext = true;
            this.tbFOTO.BackColor = System.Drawing.SystemColors.Window;
            this.tbFOTO.Caret = 0;
            this.tbFOTO.ClipboardEnabled = false;
            this.tbFOTO.DbField = null;
            this.tbFOTO.DecimalPlaces = 0;
            this.tbFOTO.FieldPreset = false;
            this.tbFOTO.FieldTest = Sense.TestFlags.None;
            this.tbFOTO.FixedEntry = false;
            this.tbFOTO.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbFOTO.Keyboard = null;
            this.tbFOTO.Label = null;
            this.tbFOTO.LengthFieldDecimals = 1;
            this.tbFOTO.Location = new System.Drawing.Point(311, 83);
            this.tbFOTO.Name = "tbFOTO";
            this.tbFOTO.Page = ((uint)(0u));
            this.tbFOTO.PointInput = true;
            this.tbFOTO.Size = new System.Drawing.Size(100, 25);
            this.tbFOTO.Style = 0;
            this.tbFOTO.TabIndex = 179;
            this.tbFOTO.TabStop = false;
            this.tbFOTO.ValidateFor = Sense.ValidationType.None;
            this.tbFOTO.Visible = false;
            // 
            // btFOTO
            // 
            this.btFOTO.Active = true;
            this.btFOTO.BorderCornerSize = 0;
            this.btFOTO.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btFOTO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btFOTO.ImageDefault = global::Rundholz.Properties.Resources.Camera;
            this.btFOTO.Location = new System.Drawing.Point(909, 12);
            this.btFOTO.Name = "btFOTO";
            this.btFOTO.Size = new System.Drawing.Size(48, 39);
            this.btFOTO.StretchImage = true;
            this.btFOTO.Style = 99;
            this.btFOTO.TabIndex = 221;
            this.btFOTO.TabStop = false;
            this.btFOTO.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btFOTO.Click += new System.EventHandler(this.btFOTO_Click);
            // 
            // lbSTUECK
            // 
            this.lbSTUECK.Enabled = false;
            this.lbSTUECK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSTUECK.Location = new System.Drawing.Point(219, 83);
            this.lbSTUECK.Name = "lbSTUECK";
            this.lbSTUECK.Size = new System.Drawing.Size(86, 22);
            this.lbSTUECK.Style = 1;
            this.lbSTUECK.TabIndex = 182;
            this.lbSTUECK.Text = "Text1";
            this.lbSTUECK.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbSTUECK
            // 
            this.tbSTUECK.AfterInputField = null;
            this.tbSTUECK.AutoNext = true;
            this.tbSTUECK.BackColor = System.Drawing.SystemColors.Window;
            this.tbSTUECK.Caret = 0;
            this.tbSTUECK.ClipboardEnabled = false;
            this.tbSTUECK.DbField = null;
            this.tbSTUECK.DecimalPlaces = 0;
            this.tbSTUECK.FieldPreset = false;
            this.tbSTUECK.FieldTest = Sense.TestFlags.None;
            this.tbSTUECK.FixedEntry = false;
            this.tbSTUECK.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSTUECK.Keyboard = null;
            this.tbSTUECK.Label = null;
            this.tbSTUECK.LengthFieldDecimals = 1;
            this.tbSTUECK.Location = new System.Drawing.Point(311, 83);
            this.tbSTUECK.Name = "tbSTUECK";
            this.tbSTUECK.Page = ((uint)(0u));
            this.tbSTUECK.PointInput = true;
            this.tbSTUECK.Size = new System.Drawing.Size(100, 25);
            this.tbSTUECK.Style = 0;
            this.tbSTUECK.TabIndex = 179;
            this.tbSTUECK.TabStop = false;
            this.tbSTUECK.ValidateFor = Sense.ValidationType.None;
            this.tbSTUECK.Visible = false;
            // 
            // btSTUECK
            // 
            this.btSTUECK.Active = true;
            this.btSTUECK.BorderCornerSize = 0;
            this.btSTUECK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSTUECK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSTUECK.ImageDefault = global::Rundholz.Properties.Resources.Stammzahl;
            this.btSTUECK.Location = new System.Drawing.Point(909, 12);
            this.btSTUECK.Name = "btSTUECK";
            this.btSTUECK.Size = new System.Drawing.Size(48, 39);
            this.btSTUECK.StretchImage = true;
            this.btSTUECK.Style = 99;
            this.btSTUECK.TabIndex = 221;
            this.btSTUECK.TabStop = false;
            this.btSTUECK.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSTUECK.Click += new System.EventHandler(this.btSTUECK_Click);
            // 
            // lbHA
            // 
            this.lbHA.Enabled = false;
            this.lbHA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbHA.Location = new System.Drawing.Point(219, 83);
            this.lbHA.Name = "lbHA";
            this.lbHA.Size = new System.Drawing.Size(86, 22);
            this.lbHA.Style = 1;
            this.lbHA.TabIndex = 182;
            this.lbHA.Text = "Text1";
            this.lbHA.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbHA
            // 
            this.tbHA.AfterInputField = null;
            this.tbHA.AutoNext = true;
            this.tbHA.BackColor = System.Drawing.SystemColors.Window;
            this.tbHA.Caret = 0;
            this.tbHA.ClipboardEnabled = false;
            this.tbHA.DbField = null;
            this.tbHA.DecimalPlaces = 0;
            this.tbHA.FieldPreset = false;
            this.tbHA.FieldTest = Sense.TestFlags.None;
            this.tbHA.FixedEntry = false;
            this.tbHA.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHA.Keyboard = null;
            this.tbHA.Label = null;
            this.tbHA.LengthFieldDecimals = 1;
            this.tbHA.Location = new System.Drawing.Point(311, 83);
            this.tbHA.Name = "tbHA";
            this.tbHA.Page = ((uint)(0u));
            this.tbHA.PointInput = true;
            this.tbHA.Size = new System.Drawing.Size(100, 25);
            this.tbHA.Style = 0;
            this.tbHA.TabIndex = 179;
            this.tbHA.TabStop = false;
            this.tbHA.ValidateFor = Sense.ValidationType.None;
            this.tbHA.Visible = false;
            // 
            // lbHS
            // 
            this.lbHS.Enabled = false;
            this.lbHS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbHS.Location = new System.Drawing.Point(219, 83);
            this.lbHS.Name = "lbHS";
            this.lbHS.Size = new System.Drawing.Size(86, 22);
            this.lbHS.Style = 1;
            this.lbHS.TabIndex = 182;
            this.lbHS.Text = "Text1";
            this.lbHS.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbHS
            // 
            this.tbHS.AfterInputField = null;
            this.tbHS.AutoNext = true;
            this.tbHS.BackColor = System.Drawing.SystemColors.Window;
            this.tbHS.Caret = 0;
            this.tbHS.ClipboardEnabled = false;
            this.tbHS.DbField = null;
            this.tbHS.DecimalPlaces = 0;
            this.tbHS.FieldPreset = false;
            this.tbHS.FieldTest = Sense.TestFlags.None;
            this.tbHS.FixedEntry = false;
            this.tbHS.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHS.Keyboard = null;
            this.tbHS.Label = null;
            this.tbHS.LengthFieldDecimals = 1;
            this.tbHS.Location = new System.Drawing.Point(311, 83);
            this.tbHS.Name = "tbHS";
            this.tbHS.Page = ((uint)(0u));
            this.tbHS.PointInput = true;
            this.tbHS.Size = new System.Drawing.Size(100, 25);
            this.tbHS.Style = 0;
            this.tbHS.TabIndex = 179;
            this.tbHS.TabStop = false;
            this.tbHS.ValidateFor = Sense.ValidationType.None;
            this.tbHS.Visible = false;
            // 
            // lbGKL
            // 
            this.lbGKL.Enabled = false;
            this.lbGKL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbGKL.Location = new System.Drawing.Point(219, 83);
            this.lbGKL.Name = "lbGKL";
            this.lbGKL.Size = new System.Drawing.Size(86, 22);
            this.lbGKL.Style = 1;
            this.lbGKL.TabIndex = 182;
            this.lbGKL.Text = "Text1";
            this.lbGKL.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbGKL
            // 
            this.tbGKL.AfterInputField = null;
            this.tbGKL.AutoNext = true;
            this.tbGKL.BackColor = System.Drawing.SystemColors.Window;
            this.tbGKL.Caret = 0;
            this.tbGKL.ClipboardEnabled = false;
            this.tbGKL.DbField = null;
            this.tbGKL.DecimalPlaces = 0;
            this.tbGKL.FieldPreset = false;
            this.tbGKL.FieldTest = Sense.TestFlags.None;
            this.tbGKL.FixedEntry = false;
            this.tbGKL.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbGKL.Keyboard = null;
            this.tbGKL.Label = null;
            this.tbGKL.LengthFieldDecimals = 1;
            this.tbGKL.Location = new System.Drawing.Point(311, 83);
            this.tbGKL.Name = "tbGKL";
            this.tbGKL.Page = ((uint)(0u));
            this.tbGKL.PointInput = true;
            this.tbGKL.Size = new System.Drawing.Size(100, 25);
            this.tbGKL.Style = 0;
            this.tbGKL.TabIndex = 179;
            this.tbGKL.TabStop = false;
            this.tbGKL.ValidateFor = Sense.ValidationType.None;
            this.tbGKL.Visible = false;
            // 
            // lbAHL
            // 
            this.lbAHL.Enabled = false;
            this.lbAHL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbAHL.Location = new System.Drawing.Point(219, 83);
            this.lbAHL.Name = "lbAHL";
            this.lbAHL.Size = new System.Drawing.Size(86, 22);
            this.lbAHL.Style = 1;
            this.lbAHL.TabIndex = 182;
            this.lbAHL.Text = "Text1";
            this.lbAHL.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbAHL
            // 
            this.tbAHL.AfterInputField = null;
            this.tbAHL.AutoNext = true;
            this.tbAHL.BackColor = System.Drawing.SystemColors.Window;
            this.tbAHL.Caret = 0;
            this.tbAHL.ClipboardEnabled = false;
            this.tbAHL.DbField = null;
            this.tbAHL.DecimalPlaces = 0;
            this.tbAHL.FieldPreset = false;
            this.tbAHL.FieldTest = Sense.TestFlags.None;
            this.tbAHL.FixedEntry = false;
            this.tbAHL.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAHL.Keyboard = null;
            this.tbAHL.Label = null;
            this.tbAHL.LengthFieldDecimals = 1;
            this.tbAHL.Location = new System.Drawing.Point(311, 83);
            this.tbAHL.Name = "tbAHL";
            this.tbAHL.Page = ((uint)(0u));
            this.tbAHL.PointInput = true;
            this.tbAHL.Size = new System.Drawing.Size(100, 25);
            this.tbAHL.Style = 0;
            this.tbAHL.TabIndex = 179;
            this.tbAHL.TabStop = false;
            this.tbAHL.ValidateFor = Sense.ValidationType.None;
            this.tbAHL.Visible = false;
            // 
            // lbENTR
            // 
            this.lbENTR.Enabled = false;
            this.lbENTR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbENTR.Location = new System.Drawing.Point(219, 83);
            this.lbENTR.Name = "lbENTR";
            this.lbENTR.Size = new System.Drawing.Size(86, 22);
            this.lbENTR.Style = 1;
            this.lbENTR.TabIndex = 182;
            this.lbENTR.Text = "Text1";
            this.lbENTR.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbENTR
            // 
            this.tbENTR.AfterInputField = null;
            this.tbENTR.AutoNext = true;
            this.tbENTR.BackColor = System.Drawing.SystemColors.Window;
            this.tbENTR.Caret = 0;
            this.tbENTR.ClipboardEnabled = false;
            this.tbENTR.DbField = null;
            this.tbENTR.DecimalPlaces = 0;
            this.tbENTR.FieldPreset = false;
            this.tbENTR.FieldTest = Sense.TestFlags.None;
            this.tbENTR.FixedEntry = false;
            this.tbENTR.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbENTR.Keyboard = null;
            this.tbENTR.Label = null;
            this.tbENTR.LengthFieldDecimals = 1;
            this.tbENTR.Location = new System.Drawing.Point(311, 83);
            this.tbENTR.Name = "tbENTR";
            this.tbENTR.Page = ((uint)(0u));
            this.tbENTR.PointInput = true;
            this.tbENTR.Size = new System.Drawing.Size(100, 25);
            this.tbENTR.Style = 0;
            this.tbENTR.TabIndex = 179;
            this.tbENTR.TabStop = false;
            this.tbENTR.ValidateFor = Sense.ValidationType.None;
            this.tbENTR.Visible = false;
            // 
            // lbRM
            // 
            this.lbRM.Enabled = false;
            this.lbRM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbRM.Location = new System.Drawing.Point(219, 83);
            this.lbRM.Name = "lbRM";
            this.lbRM.Size = new System.Drawing.Size(86, 22);
            this.lbRM.Style = 1;
            this.lbRM.TabIndex = 182;
            this.lbRM.Text = "Text1";
            this.lbRM.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbRM
            // 
            this.tbRM.AfterInputField = null;
            this.tbRM.AutoNext = true;
            this.tbRM.BackColor = System.Drawing.SystemColors.Window;
            this.tbRM.Caret = 0;
            this.tbRM.ClipboardEnabled = false;
            this.tbRM.DbField = null;
            this.tbRM.DecimalPlaces = 0;
            this.tbRM.FieldPreset = false;
            this.tbRM.FieldTest = Sense.TestFlags.None;
            this.tbRM.FixedEntry = false;
            this.tbRM.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbRM.Keyboard = null;
            this.tbRM.Label = null;
            this.tbRM.LengthFieldDecimals = 1;
            this.tbRM.Location = new System.Drawing.Point(311, 83);
            this.tbRM.Name = "tbRM";
            this.tbRM.Page = ((uint)(0u));
            this.tbRM.PointInput = true;
            this.tbRM.Size = new System.Drawing.Size(100, 25);
            this.tbRM.Style = 0;
            this.tbRM.TabIndex = 179;
            this.tbRM.TabStop = false;
            this.tbRM.ValidateFor = Sense.ValidationType.None;
            this.tbRM.Visible = false;
            // 
            // lbUFakt
            // 
            this.lbUFakt.Enabled = false;
            this.lbUFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbUFakt.Location = new System.Drawing.Point(219, 83);
            this.lbUFakt.Name = "lbUFakt";
            this.lbUFakt.Size = new System.Drawing.Size(86, 22);
            this.lbUFakt.Style = 1;
            this.lbUFakt.TabIndex = 182;
            this.lbUFakt.Text = "Text1";
            this.lbUFakt.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbUFakt
            // 
            this.tbUFakt.AfterInputField = null;
            this.tbUFakt.AutoNext = true;
            this.tbUFakt.BackColor = System.Drawing.SystemColors.Window;
            this.tbUFakt.Caret = 0;
            this.tbUFakt.ClipboardEnabled = false;
            this.tbUFakt.DbField = null;
            this.tbUFakt.DecimalPlaces = 0;
            this.tbUFakt.FieldPreset = false;
            this.tbUFakt.FieldTest = Sense.TestFlags.None;
            this.tbUFakt.FixedEntry = false;
            this.tbUFakt.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbUFakt.Keyboard = null;
            this.tbUFakt.Label = null;
            this.tbUFakt.LengthFieldDecimals = 1;
            this.tbUFakt.Location = new System.Drawing.Point(311, 83);
            this.tbUFakt.Name = "tbUFakt";
            this.tbUFakt.Page = ((uint)(0u));
            this.tbUFakt.PointInput = true;
            this.tbUFakt.Size = new System.Drawing.Size(100, 25);
            this.tbUFakt.Style = 0;
            this.tbUFakt.TabIndex = 179;
            this.tbUFakt.TabStop = false;
            this.tbUFakt.ValidateFor = Sense.ValidationType.None;
            this.tbUFakt.Visible = false;
            // 
            // lbFM
            // 
            this.lbFM.Enabled = false;
            this.lbFM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbFM.Location = new System.Drawing.Point(219, 83);
            this.lbFM.Name = "lbFM";
            this.lbFM.Size = new System.Drawing.Size(86, 22);
            this.lbFM.Style = 1;
            this.lbFM.TabIndex = 182;
            this.lbFM.Text = "Text1";
            this.lbFM.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbFM
            // 
            this.tbFM.AfterInputField = null;
            this.tbFM.AutoNext = true;
            this.tbFM.BackColor = System.Drawing.SystemColors.Window;
            this.tbFM.Caret = 0;
            this.tbFM.ClipboardEnabled = false;
            this.tbFM.DbField = null;
            this.tbFM.DecimalPlaces = 0;
            this.tbFM.FieldPreset = false;
            this.tbFM.FieldTest = Sense.TestFlags.None;
            this.tbFM.FixedEntry = false;
            this.tbFM.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbFM.Keyboard = null;
            this.tbFM.Label = null;
            this.tbFM.LengthFieldDecimals = 1;
            this.tbFM.Location = new System.Drawing.Point(311, 83);
            this.tbFM.Name = "tbFM";
            this.tbFM.Page = ((uint)(0u));
            this.tbFM.PointInput = true;
            this.tbFM.Size = new System.Drawing.Size(100, 25);
            this.tbFM.Style = 0;
            this.tbFM.TabIndex = 179;
            this.tbFM.TabStop = false;
            this.tbFM.ValidateFor = Sense.ValidationType.None;
            this.tbFM.Visible = false;
            // 
            // lbDDM
            // 
            this.lbDDM.Enabled = false;
            this.lbDDM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDDM.Location = new System.Drawing.Point(219, 83);
            this.lbDDM.Name = "lbDDM";
            this.lbDDM.Size = new System.Drawing.Size(86, 22);
            this.lbDDM.Style = 1;
            this.lbDDM.TabIndex = 182;
            this.lbDDM.Text = "Text1";
            this.lbDDM.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbDDM
            // 
            this.tbDDM.AfterInputField = null;
            this.tbDDM.AutoNext = true;
            this.tbDDM.BackColor = System.Drawing.SystemColors.Window;
            this.tbDDM.Caret = 0;
            this.tbDDM.ClipboardEnabled = false;
            this.tbDDM.DbField = null;
            this.tbDDM.DecimalPlaces = 0;
            this.tbDDM.FieldPreset = false;
            this.tbDDM.FieldTest = Sense.TestFlags.None;
            this.tbDDM.FixedEntry = false;
            this.tbDDM.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbDDM.Keyboard = null;
            this.tbDDM.Label = null;
            this.tbDDM.LengthFieldDecimals = 1;
            this.tbDDM.Location = new System.Drawing.Point(311, 83);
            this.tbDDM.Name = "tbDDM";
            this.tbDDM.Page = ((uint)(0u));
            this.tbDDM.PointInput = true;
            this.tbDDM.Size = new System.Drawing.Size(100, 25);
            this.tbDDM.Style = 0;
            this.tbDDM.TabIndex = 179;
            this.tbDDM.TabStop = false;
            this.tbDDM.ValidateFor = Sense.ValidationType.None;
            this.tbDDM.Visible = false;
            // 
            // lbDFM
            // 
            this.lbDFM.Enabled = false;
            this.lbDFM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDFM.Location = new System.Drawing.Point(219, 83);
            this.lbDFM.Name = "lbDFM";
            this.lbDFM.Size = new System.Drawing.Size(86, 22);
            this.lbDFM.Style = 1;
            this.lbDFM.TabIndex = 182;
            this.lbDFM.Text = "Text1";
            this.lbDFM.TextAlignment = Resco.Controls.OutlookControls.Alignment.RightVCenter;
            // 
            // tbDFM
            // 
            this.tbDFM.AfterInputField = null;
            this.tbDFM.AutoNext = true;
            this.tbDFM.BackColor = System.Drawing.SystemColors.Window;
            this.tbDFM.Caret = 0;
            this.tbDFM.ClipboardEnabled = false;
            this.tbDFM.DbField = null;
            this.tbDFM.DecimalPlaces = 0;
            this.tbDFM.FieldPreset = false;
            this.tbDFM.FieldTest = Sense.TestFlags.None;
            this.tbDFM.FixedEntry = false;
            this.tbDFM.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbDFM.Keyboard = null;
            this.tbDFM.Label = null;
            this.tbDFM.LengthFieldDecimals = 1;
            this.tbDFM.Location = new System.Drawing.Point(311, 83);
            this.tbDFM.Name = "tbDFM";
            this.tbDFM.Page = ((uint)(0u));
            this.tbDFM.PointInput = true;
            this.tbDFM.Size = new System.Drawing.Size(100, 25);
            this.tbDFM.Style = 0;
            this.tbDFM.TabIndex = 179;
            this.tbDFM.TabStop = false;
            this.tbDFM.ValidateFor = Sense.ValidationType.None;
            this.tbDFM.Visible = false;
            // 
            // btSucheAuswahl
            // 
            this.btSucheAuswahl.Active = true;
            this.btSucheAuswahl.BorderCornerSize = 0;
            this.btSucheAuswahl.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSucheAuswahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSucheAuswahl.ImageDefault = global::Rundholz.Properties.Resources.Lupe;
            this.btSucheAuswahl.Location = new System.Drawing.Point(910, 43);
            this.btSucheAuswahl.Name = "btSucheAuswahl";
            this.btSucheAuswahl.Size = new System.Drawing.Size(48, 39);
            this.btSucheAuswahl.StretchImage = true;
            this.btSucheAuswahl.Style = 99;
            this.btSucheAuswahl.TabIndex = 224;
            this.btSucheAuswahl.TabStop = false;
            this.btSucheAuswahl.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSucheAuswahl.Click += new System.EventHandler(this.btSucheAuswahl_Click);
            // 
            // FormPolter
            // 
            this.ClientSize = new System.Drawing.Size(463, 374);
            this.Controls.Add(this.btSucheAuswahl);
            this.Controls.Add(this.btSTUECK);
            this.Controls.Add(this.lbSTUECK);
            this.Controls.Add(this.tbSTUECK);
            this.Controls.Add(this.lbHA);
            this.Controls.Add(this.tbHA);
            this.Controls.Add(this.lbHS);
            this.Controls.Add(this.tbHS);
            this.Controls.Add(this.lbGKL);
            this.Controls.Add(this.tbGKL);
            this.Controls.Add(this.lbAHL);
            this.Controls.Add(this.tbAHL);
            this.Controls.Add(this.lbENTR);
            this.Controls.Add(this.tbENTR);
            this.Controls.Add(this.lbRM);
            this.Controls.Add(this.tbRM);
            this.Controls.Add(this.lbUFakt);
            this.Controls.Add(this.tbUFakt);
            this.Controls.Add(this.lbFM);
            this.Controls.Add(this.tbFM);
            this.Controls.Add(this.lbDDM);
            this.Controls.Add(this.tbDDM);
            this.Controls.Add(this.lbDFM);
            this.Controls.Add(this.tbDFM);
            this.Controls.Add(this.btFOTO);
            this.Controls.Add(this.lbFOTO);
            this.Controls.Add(this.tbFOTO);
            this.Controls.Add(this.lbPOLTER20);
            this.Controls.Add(this.tbPOLTER20);
            this.Controls.Add(this.lbPOLTER19);
            this.Controls.Add(this.tbPOLTER19);
            this.Controls.Add(this.lbPOLTER18);
            this.Controls.Add(this.tbPOLTER18);
            this.Controls.Add(this.lbPOLTER17);
            this.Controls.Add(this.tbPOLTER17);
            this.Controls.Add(this.lbPOLTER16);
            this.Controls.Add(this.tbPOLTER16);
            this.Controls.Add(this.lbPOLTER15);
            this.Controls.Add(this.tbPOLTER15);
            this.Controls.Add(this.lbPOLTER14);
            this.Controls.Add(this.tbPOLTER14);
            this.Controls.Add(this.lbPOLTER13);
            this.Controls.Add(this.tbPOLTER13);
            this.Controls.Add(this.lbPOLTER12);
            this.Controls.Add(this.tbPOLTER12);
            this.Controls.Add(this.lbPOLTER11);
            this.Controls.Add(this.tbPOLTER11);
            this.Controls.Add(this.lbPOLTER10);
            this.Controls.Add(this.tbPOLTER10);
            this.Controls.Add(this.lbPOLTER9);
            this.Controls.Add(this.tbPOLTER9);
            this.Controls.Add(this.lbPOLTER8);
            this.Controls.Add(this.tbPOLTER8);
            this.Controls.Add(this.lbPOLTER7);
            this.Controls.Add(this.tbPOLTER7);
            this.Controls.Add(this.lbPOLTER6);
            this.Controls.Add(this.tbPOLTER6);
            this.Controls.Add(this.lbPOLTER5);
            this.Controls.Add(this.tbPOLTER5);
            this.Controls.Add(this.lbAktiviereGPS);
            this.Controls.Add(this.lbGRUPPE);
            this.Controls.Add(this.tbGRUPPE);
            this.Controls.Add(this.lbPOLTER4);
            this.Controls.Add(this.tbPOLTER4);
            this.Controls.Add(this.lbPOLTER3);
            this.Controls.Add(this.tbPOLTER3);
            this.Controls.Add(this.tbLONGITUDE);
            this.Controls.Add(this.tbLATITUDE);
            this.Controls.Add(this.lbLONGITUDE);
            this.Controls.Add(this.lbLATITUDE);
            this.Controls.Add(this.tbLONGITUDE_DG);
            this.Controls.Add(this.tbLATITUDE_DG);
            this.Controls.Add(this.lbLONGITUDE_DG);
            this.Controls.Add(this.lbLATITUDE_DG);
            this.Controls.Add(this.tbLONGITUDE_CH);
            this.Controls.Add(this.tbLATITUDE_CH);
            this.Controls.Add(this.lbLONGITUDE_CH);
            this.Controls.Add(this.lbLATITUDE_CH);
            this.Controls.Add(this.lbPOLTER2);
            this.Controls.Add(this.tbPOLTER2);
            this.Controls.Add(this.lbDATUM);
            this.Controls.Add(this.tbDATUM);
            this.Controls.Add(this.lbPOLTER1);
            this.Controls.Add(this.tbPOLTER1);
            this.Controls.Add(this.lbPOLTER);
            this.Controls.Add(this.tbPOLTER);
            this.Name = "FormPolter";
            this.SetNextEmptyField = true;
            this.ResumeLayout(false);

		}
	}
}
