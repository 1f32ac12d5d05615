/*
 * Loads the photos of the current pile record from the photo folder, shows one of them at a time
 * on a Skia canvas, and lets the user set a scale line, a clipping polygon and circles that each
 * mark one log. InitDialog finds and downscales the image files, builds one canvas view per image
 * and restores saved marks from XML. SetPhotoPage puts the view at PhotoIndex into canvasViewHost,
 * and OnCanvasViewPaintSurface draws it. BtFom_Click clips each unmarked photo and sends it as
 * base64 JPEG to the detection method. The circles it returns are mapped back to canvas
 * coordinates and saved, and then Calc("HA") runs on the form that opened this one. The lists bmp,
 * photos and anzahl are parallel and share one index; ButtonIndex selects which toolbar group is
 * visible.
 */
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using sz = Stammzahlerfassung;
using System.Xml;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace Rundholz
{
    public class FormFom : Sense.FormKeyb
    {
        /// <summary>
        /// Decoded images, one per photo, at the same index as photos and anzahl; they are disposed
        /// when the form hands its results on or closes.
        /// </summary>
        public List<SKBitmap> bmp;
        /// <summary>
        /// One canvas view per photo, each with its own zoom matrix, circles, corners and scale
        /// points; the one at PhotoIndex is hosted as photoClipper.
        /// </summary>
        List<sz.PhotoClipperCanvasView> photos;
        /// <summary>
        /// Circle count per photo, kept at the same index as photos; Anzahl and LoadStatus fill it,
        /// and BtApply_Click sums it into Hilf.
        /// </summary>
        List<int> anzahl;
        /// <summary>
        /// Surface image taken at the end of every paint, including the drawn marks;
        /// BtControl_Click writes it out as the control picture.
        /// </summary>
        SKImage snapshot;
        /// <summary>
        /// Set to 1 when the previous form was formHoeheBer and to 2 when it was formSelPolter or
        /// formPolter; any value other than 2 sends results and navigation to the height form.
        /// </summary>
        int origin;
        /// <summary>
        /// License key read in the constructor and compared with the registry and configuration in
        /// Lizenzierung.
        /// </summary>
        string strLizFomBerBasis;
        /// <summary>
        /// Second license key; Lizenzierung only accepts a match on it while it is not null.
        /// </summary>
        string strLizFomBerBasisAlgiz;
        /// <summary>
        /// Full paths of the current record's photos, sorted, filled by GetFiles.
        /// </summary>
        string[] m_files;
        int m_count;
        /// <summary>
        /// Next free two-digit photo number, one above the highest number found by GetFiles, and 1
        /// when there are no photos.
        /// </summary>
        int m_next;

        /// <summary>
        /// Builds the controls, reads the license data, and colours the buttons; photos are loaded
        /// later in InitDialog.
        /// </summary>
        public FormFom(Sense.ClassAppBase app, int theme) : base(app, theme)
        {
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Globals.theApp.bmpStammzahl;
            lbHeader.Text = Globals.theApp.GetKonfigString("Allgemein", "Stammzahlerfassung");

            // The three parallel lists start empty so that InitDialog and BtImport_Click can
            // always append to them.
            bmp = new List<SKBitmap>();
            photos = new List<sz.PhotoClipperCanvasView>();
            anzahl = new List<int>();

            // The serial number and both license keys are read while the global AppName is
            // temporarily "Stammzahlerfassung"; the saved name is put back right after, so the
            // rest of the application keeps its own name.
            string strApp = Sense.ClassAppBase.AppName;
            Sense.ClassAppBase.AppName = "Stammzahlerfassung";
            Sense.ClassDbAppBase.SerialNumber = Sense.ClassDbAppBase.GetSerialNumber();
            strLizFomBerBasis = Sense.ClassDbAppBase.GetLicenseKey();
            strLizFomBerBasisAlgiz = Sense.ClassDbAppBase.GetLicenseKeyAlgiz();
            Sense.ClassAppBase.AppName = strApp;

            btImport.ImageBackground = Color.FromArgb(236, 102, 8);
            btPlus.ImageBackground = Color.FromArgb(46, 137, 201);
            btMinus.ImageBackground = Color.FromArgb(46, 137, 201);
            btFom.ImageBackground = Color.FromArgb(81, 150, 77);
            btReset.ImageBackground = Color.FromArgb(236, 102, 8);
            btControl.ImageBackground = Color.FromArgb(81, 180, 249);
            btApply.ImageBackground = Color.FromArgb(236, 102, 8);
            btStab.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
            btEdit.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
            btEditEinzeln.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
            btEditGesamt.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");

            // The arrow buttons take btStab's background, and the size buttons take the zoom
            // buttons' background, so each edit group matches the main toolbar.
            btEditUp.ImageBackground = btStab.ImageBackground;
            btEditDown.ImageBackground = btStab.ImageBackground;
            btEditLeft.ImageBackground = btStab.ImageBackground;
            btEditRight.ImageBackground = btStab.ImageBackground;
            btEditPlus.ImageBackground = btPlus.ImageBackground;
            btEditMinus.ImageBackground = btMinus.ImageBackground;
        }
        /// <summary>
        /// Lays out the controls for the current orientation, loads every photo of the current
        /// record, restores saved marks, shows the first photo and turns scale mode off. It also
        /// runs again after detection in Volumenberechnung_Modus to reload the views from disk.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            SetKeyboard(Globals.theApp.keyboards.keyb_empty_fom);
            if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.LANDSCAPE)
            {
                // In landscape the buttons form one column, 75 scaled units wide, at scaled x 949,
                // and the free height is split into 7 slots. For example, with factors 1, height
                // 768, keyboard 100 and top panel 50, h = (768-100-50-25)/7 = 84. The edit groups
                // reuse the slots of the main group because ShowButtons keeps only one group
                // visible.
                var h = (Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - panelTop.Height - (int)(25 * Globals.theApp.fFactorY)) / 7;
                btImport.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btFom.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btStab.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 2 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btEdit.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 3 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btControl.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 4 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btApply.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 5 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                // btEditEinzeln, btEditGesamt and btReset sit in slots 1 to 3, the same slots as
                // btFom, btStab and btEdit. When btReset appears in toolbar group 0, it takes
                // btEdit's slot.
                btEditEinzeln.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btEditGesamt.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 2 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btReset.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 3 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);

                btEditUp.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btEditDown.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btEditLeft.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 2 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btEditRight.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 3 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btEditPlus.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 4 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
                btEditMinus.Bounds = new Rectangle((int)(949 * Globals.theApp.fFactorX), panelTop.Height + 5 * (int)(h) + (int)(25 * Globals.theApp.fFactorY), (int)(75 * Globals.theApp.fFactorX), h);
            }
            else
            {
                // In portrait the buttons form one row of seven 110-unit-high cells above the
                // keyboard; for example, a width of 600 gives cells 85 pixels wide.
                var w = Globals.theApp.iWidth / 7;
                btImport.Bounds = new Rectangle(0, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btFom.Bounds = new Rectangle(w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btStab.Bounds = new Rectangle(2 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btEdit.Bounds = new Rectangle(3 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btControl.Bounds = new Rectangle(4 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btApply.Bounds = new Rectangle(5 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btEditEinzeln.Bounds = new Rectangle(w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btEditGesamt.Bounds = new Rectangle(2 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btReset.Bounds = new Rectangle(3 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));

                btEditUp.Bounds = new Rectangle(0, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btEditDown.Bounds = new Rectangle(w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btEditLeft.Bounds = new Rectangle(2 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btEditRight.Bounds = new Rectangle(3 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btEditPlus.Bounds = new Rectangle(4 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
                btEditMinus.Bounds = new Rectangle(5 * w, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - (int)(110 * Globals.theApp.fFactorY), w, (int)(110 * Globals.theApp.fFactorY));
            }

            // Every label ends up with two lines. Spaces become line breaks, so "Editieren
            // einzeln" becomes "Editieren\neinzeln", and a one-word text such as "Zoom" gets "\n "
            // appended.
            btImport.Text = Globals.theApp.GetKonfigString("Allgemein", "Öffnen");
            if (btImport.Text.Contains(" ")) btImport.Text = btImport.Text.Replace(" ", "\n"); else btImport.Text += "\n ";
            btPlus.Text = Globals.theApp.GetKonfigString("Allgemein", "Zoom");
            if (btPlus.Text.Contains(" ")) btPlus.Text = btPlus.Text.Replace(" ", "\n"); else btPlus.Text += "\n ";
            btMinus.Text = Globals.theApp.GetKonfigString("Allgemein", "Zoom");
            if (btMinus.Text.Contains(" ")) btMinus.Text = btMinus.Text.Replace(" ", "\n"); else btMinus.Text += "\n ";
            btFom.Text = Globals.theApp.GetKonfigString("Allgemein", "Zählen");
            if (btFom.Text.Contains(" ")) btFom.Text = btFom.Text.Replace(" ", "\n"); else btFom.Text += "\n ";
            btEdit.Text = Globals.theApp.GetKonfigString("Allgemein", "Editieren");
            if (btEdit.Text.Contains(" ")) btEdit.Text = btEdit.Text.Replace(" ", "\n"); else btEdit.Text += "\n ";
            btEditEinzeln.Text = Globals.theApp.GetKonfigString("Allgemein", "Editieren einzeln");
            if (btEditEinzeln.Text.Contains(" ")) btEditEinzeln.Text = btEditEinzeln.Text.Replace(" ", "\n"); else btEditEinzeln.Text += "\n ";
            btEditGesamt.Text = Globals.theApp.GetKonfigString("Allgemein", "Editieren gesamt");
            if (btEditGesamt.Text.Contains(" ")) btEditGesamt.Text = btEditGesamt.Text.Replace(" ", "\n"); else btEditGesamt.Text += "\n ";
            btReset.Text = Globals.theApp.GetKonfigString("Allgemein", "Zurücksetzen");
            if (btReset.Text.Contains(" ")) btReset.Text = btReset.Text.Replace(" ", "\n"); else btReset.Text += "\n ";
            btControl.Text = Globals.theApp.GetKonfigString("Allgemein", "Kontrollbild");
            if (btControl.Text.Contains(" ")) btControl.Text = btControl.Text.Replace(" ", "\n"); else btControl.Text += "\n ";
            btApply.Text = Globals.theApp.GetKonfigString("Allgemein", "Speichern");
            if (btApply.Text.Contains(" ")) btApply.Text = btApply.Text.Replace(" ", "\n"); else btApply.Text += "\n ";
            btStab.Text = Globals.theApp.GetKonfigString("Allgemein", "Maßstab");
            if (btStab.Text.Contains(" ")) btStab.Text = btStab.Text.Replace(" ", "\n"); else btStab.Text += "\n ";
            // All toolbar texts use the same bold Tahoma size, 7 scaled by the application's font
            // factor.
            btImport.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btPlus.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btMinus.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btFom.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btReset.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btEdit.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btEditEinzeln.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btEditGesamt.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btControl.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btApply.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);
            btStab.Font = new Font("Tahoma", 7 * Globals.theApp.fFactorFont, FontStyle.Bold);

            // The checks run in order, so a later match overrides an earlier one; if the previous
            // form is none of these, origin keeps its earlier value.
            if (Globals.theApp.oldForm == Globals.theApp.formHoeheBer) origin = 1;
            if (Globals.theApp.oldForm == Globals.theApp.formSelPolter) origin = 2;
            if (Globals.theApp.oldForm == Globals.theApp.formPolter) origin = 2;

            // The count label takes the left half and the page label the right half of a 25-unit
            // strip under the top panel.
            LogsCount.Bounds = new System.Drawing.Rectangle(0, panelTop.Height, Globals.theApp.iWidth / 2, (int)(25 * Globals.theApp.fFactorY));
            PageCount.Bounds = new System.Drawing.Rectangle(Globals.theApp.iWidth / 2, panelTop.Height, Globals.theApp.iWidth / 2, (int)(25 * Globals.theApp.fFactorY));

            // The canvas fills what is left. In landscape it leaves out the button column width,
            // in portrait it leaves out the button row height, and both keep a 5-pixel margin
            // above the keyboard.
            if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.LANDSCAPE)
                canvasViewHost.Bounds = new System.Drawing.Rectangle(0, panelTop.Height + PageCount.Height, Globals.theApp.iWidth - btImport.Width, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - panelTop.Height - PageCount.Height - 5);
            else
                canvasViewHost.Bounds = new System.Drawing.Rectangle(0, panelTop.Height + PageCount.Height, Globals.theApp.iWidth, Globals.theApp.iHeight - (int)(Globals.theApp.keyboards.keyb_empty_auswahl.Height * Globals.theApp.fFactorY) - panelTop.Height
                    - PageCount.Height - btImport.Height - 5);

            //Foto Datensatz 
            Globals.theApp.dsPolterdaten.Read();
            // Photos live in a subfolder named after the list value, and each one belongs to the
            // current pile record through "#UUID#" in its file name; the pile dataset is read just
            // before, so the UUID field is current.
            var dir = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
            var FileFilters = dir.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
            int FileCount = FileFilters.Length;
            String[] files = new String[FileCount];
            // Bubble sort of the full paths in ascending string.CompareTo order, so the two-digit
            // suffixes 01, 02 and so on come in number order, and the page order matches the order
            // used by SaveStatus and LoadStatus.
            for (int i = 0; i < FileCount; i++) files[i] = FileFilters[i].FullName;
            for (int i = 0; i < FileCount; i++)
            {
                for (int j = 1; j < FileCount; j++)
                {
                    if (files[j - 1].CompareTo(files[j]) > 0)
                    {
                        String temp = files[j - 1];
                        files[j - 1] = files[j];
                        files[j] = temp;
                    }
                }
            }
            bmp.Clear();
            for (int i = 0; i < FileCount; i++)
            {
                var b = SKBitmap.Decode(files[i]);
                // An image wider than 2000 pixels is scaled to width 2000, keeping its aspect
                // ratio (4000x3000 becomes 2000x1500). It is saved over the original file as a
                // JPEG at quality 75 and then decoded again, so the bitmap matches the file, and
                // the next load skips this step.
                if (b.Width > 2000)
                {
                    SKImageInfo info = new SKImageInfo(2000, (int)(b.Height * 2000f / b.Width));
                    b = b.Resize(info, SKFilterQuality.Medium);
                    SKData data = b.Encode(SKEncodedImageFormat.Jpeg, 75);
                    var stream = File.Open(files[i], FileMode.Create, FileAccess.Write, FileShare.None);
                    data.SaveTo(stream);
                    stream.Flush(true);
                    stream.Dispose();
                    b.Dispose();
                    b = SKBitmap.Decode(files[i]);
                }
                bmp.Add(b);
            }

            // Alles zurücksetzen auf 1. Seite            
            PhotoIndex = 0;
            // The view currently hosted is emptied so that nothing from the previous record shows
            // while the new views are built.
            photos.Clear();
            anzahl.Clear();
            photoClipper.SetBitmap(new SKBitmap());
            PageCount.Text = "";
            LogsCount.Text = "";
            photoClipper.clippingRegion.Corners.Clear();
            photoClipper.logMarks.Circles.Clear();
            photoClipper.touchPoints = new Dictionary<int, sz.PhotoClipperCanvasView.TouchPoint>();
            photoClipper.CanMarkLogs = false;
            // Each new view starts with an identity matrix (no zoom or pan) and the host's size,
            // so the fitted-image layout in the paint handler matches the other views.
            for (int i = 0; i < bmp.Count; i++)
            {
                photos.Add(new sz.PhotoClipperCanvasView(this.theApp));
                photos[i].matrix.ScaleX = 1;
                photos[i].matrix.ScaleY = 1;
                photos[i].matrix.TransX = 0;
                photos[i].matrix.TransY = 0;
                photos[i].Bounds = new System.Drawing.Rectangle(0, 0, canvasViewHost.Bounds.Width, canvasViewHost.Bounds.Height);
                photos[i].SetBitmap(bmp[i]);
                anzahl.Add(0);
            }

            // Runs after the views and anzahl entries exist, because saved marks are applied to
            // them by position.
            LoadStatus();

            // SetPhotoPage hosts photos[0] before the scale toggle runs, so the toggle acts on the
            // visible view. Setting IsSetScale to true and then calling BtStab_Click always ends
            // with scale mode off and btStab uncoloured.
            PhotoIndex = 0;
            SetPhotoPage();
            ButtonIndex = 0;
            ShowButtons();

            photoClipper.IsSetScale = true;
            BtStab_Click(null, null);
        }
        /// <summary>
        /// Hides all buttons and then shows one group chosen by ButtonIndex. Group 0 is the main
        /// toolbar, group 1 offers the choice of single or whole editing, and groups 2 and 3 show
        /// the same arrow and size buttons. The edit handlers tell 2 and 3 apart by whether they
        /// move one circle or all of them.
        /// </summary>
        private void ShowButtons()
        {
            btImport.Visible = false;
            btPlus.Visible = false;
            btMinus.Visible = false;
            btFom.Visible = false;
            btEdit.Visible = false;
            btControl.Visible = false;
            btApply.Visible = false;
            btStab.Visible = false;

            btEditEinzeln.Visible = false;
            btEditGesamt.Visible = false;
            btReset.Visible = false;

            btEditUp.Visible = false;
            btEditDown.Visible = false;
            btEditLeft.Visible = false;
            btEditRight.Visible = false;
            btEditPlus.Visible = false;
            btEditMinus.Visible = false;


            switch (ButtonIndex)
            {
                case 0:
                    btImport.Visible = true;
                    btPlus.Visible = true;
                    btMinus.Visible = true;
                    btFom.Visible = true;
                    // Without bVolumenberechnung, btStab stays hidden and btReset appears in
                    // btEdit's slot instead of btEdit.
                    if (Globals.bVolumenberechnung) btStab.Visible = true;
                    if (Globals.bVolumenberechnung) btEdit.Visible = true; else btReset.Visible = true;
                    btControl.Visible = true;
                    btApply.Visible = true;
                    break;

                case 1:
                    btEditEinzeln.Visible = true;
                    btEditGesamt.Visible = true;
                    btReset.Visible = true;
                    break;

                case 2:
                    btEditUp.Visible = true;
                    btEditDown.Visible = true;
                    btEditLeft.Visible = true;
                    btEditRight.Visible = true;
                    btEditPlus.Visible = true;
                    btEditMinus.Visible = true;
                    break;

                case 3:
                    btEditUp.Visible = true;
                    btEditDown.Visible = true;
                    btEditLeft.Visible = true;
                    btEditRight.Visible = true;
                    btEditPlus.Visible = true;
                    btEditMinus.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Moves the PaintSurface subscription and the host slot from the current view to
        /// photos[PhotoIndex], so only the shown view triggers the paint handler, which always
        /// reads photoClipper. It contains no await, so it finishes before returning to its caller,
        /// and it returns at once when there are no photos.
        /// </summary>
        private async Task SetPhotoPage()
        {
            if (photos.Count == 0) return;

            photoClipper.PaintSurface -= OnCanvasViewPaintSurface;
            canvasViewHost.Controls.Remove(photoClipper);

            photoClipper = photos[PhotoIndex];
            photoClipper.PaintSurface += OnCanvasViewPaintSurface;

            canvasViewHost.Controls.Add(photoClipper);
            // Shows e.g. "2/3" for the second of three photos and stays empty for a single photo.
            if (photos.Count > 1) PageCount.Text = (PhotoIndex + 1).ToString() + "/" + photos.Count.ToString(); else PageCount.Text = "";
            canvasViewHost.Invalidate();
            // Forces a full collection and waits for finalizers after every page switch.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// Stops at the last index of bmp, which has the same length as photos.
        /// </summary>
        private void Next()
        {
            if (PhotoIndex + 1 >= bmp.Count) return;
            PhotoIndex++;
            SetPhotoPage();
        }
        /// <summary>
        /// Stops at the first photo.
        /// </summary>
        private void Prev()
        {
            if (PhotoIndex == 0) return;
            PhotoIndex--;
            SetPhotoPage();
        }
        /// <summary>
        /// Maps the base keyboard keys onto this form: Del resets marks, Down and Up change pages,
        /// and Left and Right zoom in and out.
        /// </summary>
        protected override void btDel_Click(object sender, EventArgs e)
        {
            BtReset_Click(sender, e);
        }
        public override void btDown_Click(object sender, EventArgs e)
        {
            Next();
        }
        public override void btRight_Click(object sender, EventArgs e)
        {
            BtMinus_Click(sender, e);
        }
        public override void btUp_Click(object sender, EventArgs e)
        {
            Prev();
        }
        public override void btLeft_Click(object sender, EventArgs e)
        {
            BtPlus_Click(sender, e);
        }
        /// <summary>
        /// Steps back one toolbar level: 1 goes to 0, and 2 and 3 go to 1. Level 0 does nothing.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (ButtonIndex == 1)
            {
                ButtonIndex = 0;
                ShowButtons();
            }
            else if (ButtonIndex == 2)
            {
                ButtonIndex = 1;
                ShowButtons();
                // Leaving single-circle editing turns it off on the view and sets IndexEditLog to
                // -1, so no circle is drawn highlighted any more.
                photoClipper.CanEditLog = false;
                photoClipper.IndexEditLog = -1;
                photoClipper.Invalidate();
            }
            else if (ButtonIndex == 3)
            {
                ButtonIndex = 1;
                ShowButtons();
            }
        }
        /// <summary>
        /// Steps back through the toolbar levels like Enter, but at level 0 it saves the marks,
        /// disposes the bitmaps and returns to the form given by origin.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (ButtonIndex == 1)
            {
                ButtonIndex = 0;
                ShowButtons();
            }
            else if (ButtonIndex == 2)
            {
                ButtonIndex = 1;
                ShowButtons();
                photoClipper.CanEditLog = false;
                photoClipper.IndexEditLog = -1;
                photoClipper.Invalidate();
            }
            else if (ButtonIndex == 3)
            {
                ButtonIndex = 1;
                ShowButtons();
            }
            else
            {
                // Hilf is reset to 0, so closing this way reports no log count, unlike
                // BtApply_Click.
                base.Hilf = 0;
                SaveStatus();
                for (int i = 0; i < photos.Count; i++)
                {
                    bmp[i].Dispose();
                }
                if (origin == 2) Globals.theApp.SwitchToForm("FormSelPolter");
                else Globals.theApp.SwitchToForm("FormHoeheBer");
            }
        }
        /// <summary>
        /// Scales form pixels to canvas pixels by the ratio of canvas size to host size; for
        /// example, with a 500-wide host and a 1000-wide canvas, X 250 becomes 500.
        /// </summary>
        SKPoint ConvertToSKPoint(double X, double Y)
        {
            // Convert XY from Form coordinate to SKCanvasView coordinate
            return new SKPoint((float)(photoClipper.CanvasSize.Width * X / (double)canvasViewHost.Width), (float)(photoClipper.CanvasSize.Height * Y / (double)canvasViewHost.Height));
        }
        /// <summary>
        /// Redraws the hosted view. It updates the count label, runs a pending clip that produces
        /// clippedBitmap, draws the photo fitted and centred under the view's zoom matrix, and then
        /// draws either the scale line or the circles and the clipping polygon. It ends by taking a
        /// snapshot of the surface.
        /// </summary>
        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            try
            {
                // Outside marking mode the label is hidden for a single photo, the per-photo count
                // is refreshed through Anzahl, and iCircleSel is set to 2.
                if (photoClipper.CanMarkLogs)
                {
                    LogsCount.Visible = true;
                }
                else
                {
                    if (photos.Count == 1) LogsCount.Visible = false; else
                        LogsCount.Visible = true;
                    LogsCount.Text = Anzahl();
                    photoClipper.iCircleSel = 2;
                }

                // we haven't got the photo yet!
                if (photoClipper.bitmap == null || photoClipper.bitmap.ByteCount == 0)
                    return;

                SKImageInfo info = args.Info;
                SKSurface surface = args.Surface;
                SKCanvas canvas = surface.Canvas;

                // Clipping is requested
                if (photoClipper.PerformClip)
                {
                    // The mapping from corners to bitmap pixels below uses only the fit ratio and
                    // offset, so zoom and pan are reset to identity before clipping.
                    photoClipper.matrix.ScaleX = 1;
                    photoClipper.matrix.ScaleY = 1;
                    photoClipper.matrix.TransX = 0;
                    photoClipper.matrix.TransY = 0;
                    // Draw Original Bitmap on view
                    canvas.Clear(); // Only Clear in this case!

                    // Clip Bitmap with region
                    var borderPath = new SKPath();
                    // The polygon from the clipping corners, in canvas coordinates, limits the
                    // on-screen draw to the selected area.
                    borderPath.AddPoly(photoClipper.clippingRegion.Corners.ToArray(), true);
                    canvas.ClipPath(borderPath, SKClipOperation.Intersect, false);

                    // Resets matrix since We drawing not in dIPS
                    canvas.ResetMatrix();

                    // Get Image ratio and rectangle
                    var ratio = Math.Min((float)info.Width / (float)photoClipper.bitmap.Width, (float)info.Height / (float)photoClipper.bitmap.Height);
                    // The fit ratio is the smaller of the width and height ratios, and the offsets
                    // centre the image, truncated to whole pixels. For example, a 1000x800 canvas
                    // and a 2000x1500 bitmap give ratio min(0.5, 0.533) = 0.5, x = 0 and y =
                    // (800-750)/2 = 25.
                    float x = (int)((info.Width - (ratio * photoClipper.bitmap.Width)) / 2f);
                    float y = (int)((info.Height - (ratio * photoClipper.bitmap.Height)) / 2f);
                    var bitmapRect = new SKRect(x, y, x + ratio * photoClipper.bitmap.Width, y + ratio * photoClipper.bitmap.Height);

                    // Draw Bitmap
                    canvas.DrawBitmap(photoClipper.bitmap, bitmapRect);

                    // No other clips are performed till the next time
                    photoClipper.PerformClip = false;

                    // New clipped bitmap
                    photoClipper.clippedBitmap = new SKBitmap(photoClipper.bitmap.Width, photoClipper.bitmap.Height, false);
                    // clippedBitmap has the full bitmap size, so detection works on
                    // full-resolution pixels; it is cleared first, so the area outside the polygon
                    // stays blank.
                    var clippedBitmapCanvas = new SKCanvas(photoClipper.clippedBitmap);

                    // Draw Border portion
                    clippedBitmapCanvas.Clear(); // Only Clear in this case!                    
                    var clippedBitmapBorderPath = new SKPath();
                    var clippedBitmapBorderPathPoints = new SKPoint[photoClipper.clippingRegion.Corners.Count];
                    for (int i = 0; i < photoClipper.clippingRegion.Corners.Count; i++)
                        clippedBitmapBorderPathPoints[i] = new SKPoint((photoClipper.clippingRegion.Corners[i].X - x) / ratio, (photoClipper.clippingRegion.Corners[i].Y - y) / ratio);
                    clippedBitmapBorderPath.AddPoly(clippedBitmapBorderPathPoints, true);
                    // Clip path
                    clippedBitmapCanvas.ClipPath(clippedBitmapBorderPath, SKClipOperation.Intersect, false);

                    // Draw bitmap
                    var clippedBitmapRect = new SKRect(0, 0, photoClipper.bitmap.Width, photoClipper.bitmap.Height);
                    clippedBitmapCanvas.DrawBitmap(photoClipper.bitmap, clippedBitmapRect);

                    // save the data to a stream 
                    var data1 = SKImage.FromBitmap(photoClipper.clippedBitmap).Encode(SKEncodedImageFormat.Jpeg, 100);
                }

                // The normal draw always starts from a cleared canvas and uses the same fitted
                // rectangle as the clip branch, with the view's zoom matrix applied on top.
                canvas.Clear();

                float ratio2 = Math.Min((float)info.Width / (float)photoClipper.bitmap.Width, (float)info.Height / (float)photoClipper.bitmap.Height);
                float x2 = (int)((info.Width - (ratio2 * photoClipper.bitmap.Width)) / 2f);
                float y2 = (int)((info.Height - (ratio2 * photoClipper.bitmap.Height)) / 2f);
                var bitmapRect2 = new SKRect(x2, y2, x2 + ratio2 * photoClipper.bitmap.Width, y2 + ratio2 * photoClipper.bitmap.Height);
                System.Console.WriteLine("bitmapRect (" + x2.ToString() + ", " + y2.ToString() + ")");

                // Draw Bitmap
                canvas.SetMatrix(photoClipper.matrix);
                System.Console.WriteLine("SetMatrix OK");
                canvas.DrawBitmap(photoClipper.bitmap, bitmapRect2);
                System.Console.WriteLine("Draw OK");

                // The scale-and-translate matrix maps bitmap pixels to canvas pixels; its inverse
                // is kept on the view for converting canvas positions back to bitmap pixels.
                var bitmapMatrix = SKMatrix.CreateIdentity();
                bitmapMatrix.SetScaleTranslate(ratio2, ratio2, x2, y2);
                bitmapMatrix.TryInvert(out photoClipper.inverseBitmapMatrix);

                // Draw the marking circles
                if (photoClipper.IsSetScale)
                {
                    // Scaling Line
                    photoClipper.edgeStroke.StrokeWidth = 2 / photoClipper.matrix.ScaleX;
                    // Stroke widths and marker radii are divided by the zoom factor so they keep
                    // the same on-screen size; at zoom 2 the 2-unit edge stroke becomes 1 unit,
                    // which the matrix scales back to 2 pixels.
                    photoClipper.cornerStroke.StrokeWidth = 10 / photoClipper.matrix.ScaleX;
                    // The line between the scale points is drawn only when both are set, and each
                    // point that is set gets its own corner circle.
                    if (photoClipper.clippingRegion.scalePoint1.HasValue && photoClipper.clippingRegion.scalePoint2.HasValue)
                    {
                        canvas.DrawLine(photoClipper.clippingRegion.scalePoint1.Value, photoClipper.clippingRegion.scalePoint2.Value, photoClipper.edgeStroke);
                    }
                    if (photoClipper.clippingRegion.scalePoint1.HasValue)
                    {
                        var cornerPoint = new SKPoint(photoClipper.clippingRegion.scalePoint1.Value.X, photoClipper.clippingRegion.scalePoint1.Value.Y);
                        canvas.DrawCircle(cornerPoint, 20 / photoClipper.matrix.ScaleX, photoClipper.cornerStroke);
                    }
                    if (photoClipper.clippingRegion.scalePoint2.HasValue)
                    {
                        var cornerPoint = new SKPoint(photoClipper.clippingRegion.scalePoint2.Value.X, photoClipper.clippingRegion.scalePoint2.Value.Y);
                        canvas.DrawCircle(cornerPoint, 20 / photoClipper.matrix.ScaleX, photoClipper.cornerStroke);
                    }
                }
                else
                {
                    // Circle outlines and centre dots get the same zoom compensation, so marks
                    // keep their screen thickness when zoomed.
                    photoClipper.circleStroke.StrokeWidth = 3 / photoClipper.matrix.ScaleX;
                    photoClipper.centerStroke.StrokeWidth = 3 / photoClipper.matrix.ScaleX;
                    for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++)
                    {
                        // The circle at IndexEditLog is drawn with the two paints swapped, which
                        // sets the circle being edited apart from the others.
                        if (i != photoClipper.IndexEditLog)
                        {
                            canvas.DrawCircle(photoClipper.logMarks.Circles[i].center, 3 / photoClipper.matrix.ScaleX, photoClipper.centerStroke);
                            canvas.DrawCircle(photoClipper.logMarks.Circles[i].center, photoClipper.logMarks.Circles[i].radius, photoClipper.circleStroke);
                        }
                        else
                        {
                            canvas.DrawCircle(photoClipper.logMarks.Circles[i].center, 3 / photoClipper.matrix.ScaleX, photoClipper.circleStroke);
                            canvas.DrawCircle(photoClipper.logMarks.Circles[i].center, photoClipper.logMarks.Circles[i].radius, photoClipper.centerStroke);
                        }
                    }
                    // The label is refreshed here only when circles exist; with none, it keeps
                    // what was set at the start of the paint.
                    if (photoClipper.logMarks.Circles.Count > 0)
                    {
                        LogsCount.Text = Anzahl();
                    }
                    photoClipper.edgeStroke.StrokeWidth = 2 / photoClipper.matrix.ScaleX;
                    photoClipper.cornerStroke.StrokeWidth = 10 / photoClipper.matrix.ScaleX;
                    // Consecutive corners are joined; the closing edge from the last corner to the
                    // first is added only with more than two corners, so two corners show a single
                    // line.
                    for (int i = 1; i < photoClipper.clippingRegion.Corners.Count; i++)
                    {
                        var from = new SKPoint(photoClipper.clippingRegion.Corners[i - 1].X, photoClipper.clippingRegion.Corners[i - 1].Y);
                        var to = new SKPoint(photoClipper.clippingRegion.Corners[i].X, photoClipper.clippingRegion.Corners[i].Y);
                        canvas.DrawLine(from, to, photoClipper.edgeStroke);
                    }
                    // Edge from last point to first point
                    if (photoClipper.clippingRegion.Corners.Count > 2)
                    {
                        var from = new SKPoint(photoClipper.clippingRegion.Corners[photoClipper.clippingRegion.Corners.Count - 1].X, photoClipper.clippingRegion.Corners[photoClipper.clippingRegion.Corners.Count - 1].Y);
                        var to = new SKPoint(photoClipper.clippingRegion.Corners[0].X, photoClipper.clippingRegion.Corners[0].Y);
                        canvas.DrawLine(from, to, photoClipper.edgeStroke);
                    }
                    // Corners
                    for (int i = 0; i < photoClipper.clippingRegion.Corners.Count; i++)
                    {
                        var cornerPoint = new SKPoint(photoClipper.clippingRegion.Corners[i].X, photoClipper.clippingRegion.Corners[i].Y);
                        canvas.DrawCircle(cornerPoint, 20 / photoClipper.matrix.ScaleX, photoClipper.cornerStroke);
                    }
                }

                // Backup
                if (snapshot != null) snapshot.Dispose();
                // The previous snapshot is disposed before it is replaced, so only the latest
                // rendering is held.
                snapshot = surface.Snapshot();

            }
            catch (System.Exception e)
            {
                // Any drawing error is shown as a message box and ends this paint; the next paint
                // tries again.
                Globals.theApp.ShowMessageOk(e.Message);
            }
        }
        /// <summary>
        /// Builds the count label text and, as a side effect, stores the shown photo's circle count
        /// in anzahl, counting a photo that is not in marking mode as 0. With one photo the label
        /// is the count alone, or empty outside marking mode. With several photos it is
        /// "current/total"; for example, anzahl [12, 7, 0] at index 1 gives "7/19".
        /// </summary>
        private string Anzahl()
        {
            if (photos.Count == 0) return "";
            else if (photos.Count == 1)
            {
                if (!photoClipper.CanMarkLogs) { anzahl[PhotoIndex] = 0; return ""; }
                else
                {
                    anzahl[PhotoIndex] = photoClipper.logMarks.Circles.Count;
                    return photoClipper.logMarks.Circles.Count.ToString();
                }
            }
            else
            {
                if (!photoClipper.CanMarkLogs) anzahl[PhotoIndex] = 0; else anzahl[PhotoIndex] = photoClipper.logMarks.Circles.Count;
                var result = 0;
                for (int i = 0; i < anzahl.Count; i++) result += anzahl[i];
                return anzahl[PhotoIndex].ToString() + "/" + result.ToString();
            }
        }
        /// <summary>
        /// Encodes a counter as ((num + 15)^2 * 11) shifted left by 10 bits; for example, 1 gives
        /// 16^2 * 11 = 2816, and 2816 &lt;&lt; 10 = 2883584.
        /// </summary>
        internal static long Crypt(long num)
        {
            num += 15;
            num *= num;
            var op1 = num * 11;
            op1 <<= 10;
            return op1;
        }
        /// <summary>
        /// Reverses Crypt: shift right by 10 bits, require a multiple of 11, divide by 11, take the
        /// square root and subtract 15; 2883584 becomes 2816, then 256, then 16, then 1. Any value
        /// whose shifted form is not a multiple of 11 returns long.MaxValue.
        /// </summary>
        internal static long Decrypt(long num)
        {
            var op1 = num >> 10;
            if (op1 % 11 == 0) return (int)(Math.Sqrt(op1 / 11)) - 15;
            else return long.MaxValue;
        }
        /// <summary>
        /// Decides the license status of this feature and stores it in Globals. A key in the
        /// registry or the configuration that matches one of the two keys read in the constructor
        /// counts as licensed. Otherwise a day counter kept in the registry is advanced once per
        /// calendar day and compared with a demo limit, which sets the demo message and the
        /// remaining days.
        /// </summary>
        public void Lizenzierung()
        {
            string key = null;
            long Days, dtd;
            DateTime zero = DateTime.MinValue;
            // The current day number is the number of whole days since DateTime.MinValue; it is
            // compared with the stored day number to detect a new day.
            var TS = DateTime.Now - zero;
            Days = TS.Days;
            // Defaults used when the registry holds nothing: the stored day equals today and the
            // counter encodes 1.
            dtd = Crypt(1);
            long Last = -1;

            // CreateSubKey opens the key when it exists and creates it otherwise, so the values
            // below can be written even on first use.
            var rkSoftware = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE");
            var rkIxrira = rkSoftware.CreateSubKey("Ixrira");
            var rkMRNG = rkIxrira.CreateSubKey("MRNG");
            string strVersion = Sense.ClassAppBase.GetSwVersion();
            // The value key is "FOM" plus four characters of the software version starting at
            // index 1, so each such version part has its own stored values.
            var rkOption = rkMRNG.CreateSubKey("FOM" + strVersion.Substring(1, 4));
            if (rkSoftware != null)
            {
                if (rkIxrira != null)
                {
                    if (rkMRNG != null)
                    {
                        if (rkOption != null)
                        {
                            try
                            {
                                // The values are read in order, so a failure parsing LIC0 or LIC1
                                // still leaves the key read from LIC3. Any failure is swallowed
                                // and leaves the defaults for the values not yet assigned.
                                key = (string)rkOption.GetValue("LIC3");
                                Days = int.Parse((string)rkOption.GetValue("LIC0"));
                                dtd = long.Parse((string)rkOption.GetValue("LIC1"));
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                    }
                }
            }
            // On the first call of a new day the once-a-day demo flag is set and the encoded
            // counter goes up by one; for example, Crypt(3) becomes Crypt(4). An undecodable
            // counter is kept as long.MaxValue.
            if (Days != TS.Days)
            {
                Globals.showdemoonceadayfom = true;
                Days = TS.Days;
                // Last initialize
                long Test = Decrypt(dtd);
                if (Test == long.MaxValue) dtd = Test;
                else dtd = Crypt(Test + 1);
            }
            // Last is the decoded number of days the demo has been used, e.g. 4 after the step
            // above.
            Last = Decrypt(dtd); // Zeitraum, in dem DEMO verwendet wurde
            Globals.fomlicense = strLizFomBerBasis;
            Globals.fomlicenseAlgiz = strLizFomBerBasisAlgiz;

            var dkey = false;

            // A registry key equal to either known key counts as licensed; the second key is
            // checked only when it is not null.
            if (key == strLizFomBerBasis)
            {
                dkey = true;
                Globals.fomlicensereg = strLizFomBerBasis;
            }
            if (key == strLizFomBerBasisAlgiz && strLizFomBerBasisAlgiz != null)
            {
                dkey = true;
                Globals.fomlicensereg = strLizFomBerBasisAlgiz;
            }
            // A configuration value equal to the first key also counts as licensed, and it is
            // written to the registry as LIC3 when no matching key was found there before.
            if (Globals.theApp.ReadKonfig("LIC_FOM") == strLizFomBerBasis)
            {
                if (dkey == false)
                {
                    rkOption.SetValue("LIC3", strLizFomBerBasis, Microsoft.Win32.RegistryValueKind.String);
                    dkey = true;
                    Globals.fomlicensereg = strLizFomBerBasis;
                }
            }
            if (Globals.theApp.ReadKonfig("LIC_GV") == strLizFomBerBasisAlgiz)
            {
                if (dkey == false && strLizFomBerBasisAlgiz != null)
                {
                    rkOption.SetValue("LIC3", strLizFomBerBasisAlgiz, Microsoft.Win32.RegistryValueKind.String);
                    dkey = true;
                    Globals.fomlicensereg = strLizFomBerBasisAlgiz;
                }
            }
            // Demo path: the limit is 15 days with a day count in the message, and two particular
            // LIC_FOM configuration values raise it to 60 or 30 and drop the day count from the
            // message. The current day and counter are written back before the check.
            if (dkey == false)
            {
                var bDark = true;
                var dc = 15;
                if (Globals.theApp.ReadKonfig("LIC_FOM") == "473830")
                {
                    dc = 60;
                    bDark = false;
                }
                if (Globals.theApp.ReadKonfig("LIC_FOM") == "47380")
                {
                    dc = 30;
                    bDark = false;
                }
                rkOption.SetValue("LIC0", Days.ToString(), Microsoft.Win32.RegistryValueKind.String);
                rkOption.SetValue("LIC1", dtd.ToString(), Microsoft.Win32.RegistryValueKind.String);
                // Remaining days = limit - days used; for example, 15 - 4 = 11 gives "Demoversion
                // (11 Tage)", while 15 - 15 = 0 marks the demo as expired and returns with fomdays
                // "0".
                long dl = dc - Last;
                if (dl < 1)
                {
                    Globals.fomerror = "Demoversion (Demo-Zeitraum abgelaufen)";
                    Globals.fomdays = "0";
                    return;
                }
                else
                {
                    if (bDark)
                    {
                        string dm;
                        // The singular "Tag" is used only for exactly one remaining day.
                        if (dl == 1) dm = "Demoversion (xxx Tag)".Replace("xxx", dl.ToString());
                        else dm = "Demoversion (xxx Tage)".Replace("xxx", dl.ToString());
                        Globals.fomerror = dm;
                        Globals.fomdays = dl.ToString();

                    }
                    else
                    {
                        string dm = "Demoversion";
                        Globals.fomerror = dm;
                        Globals.fomdays = dl.ToString();
                    }
                }
            }
            // Child keys are closed before their parents.
            rkOption.Close();
            rkMRNG.Close();
            rkIxrira.Close();
            rkSoftware.Close();
        }

        /// <summary>
        /// Zooms in by adding 0.5 to the scale per click and shifting the pan by a quarter of the
        /// fitted image size times the old scale. For example, with a 1000x750 fitted image at
        /// scale 1, TransX goes down by 250, TransY by 187.5, and the scale becomes 1.5, which
        /// keeps the image centre in place for this first step.
        /// </summary>
        void BtPlus_Click(object sender, EventArgs e)
        {
            if (photos.Count == 0) return;
            var ratio = Math.Min((float)canvasViewHost.Width / (float)photoClipper.bitmap.Width, (float)canvasViewHost.Height / (float)photoClipper.bitmap.Height);
            float x = (int)((canvasViewHost.Width - (ratio * photoClipper.bitmap.Width)) / 2f);
            float y = (int)((canvasViewHost.Height - (ratio * photoClipper.bitmap.Height)) / 2f);
            var bitmapRect = new SKRect(x, y, x + ratio * photoClipper.bitmap.Width, y + ratio * photoClipper.bitmap.Height);
            photoClipper.matrix.TransX -= bitmapRect.Width * photoClipper.matrix.ScaleX * 0.25f;
            photoClipper.matrix.TransY -= bitmapRect.Height * photoClipper.matrix.ScaleY * 0.25f;
            photoClipper.matrix.ScaleX += 0.5f;
            photoClipper.matrix.ScaleY += 0.5f;
            photoClipper.Invalidate();


        }
        /// <summary>
        /// Zooms out by reversing the zoom-in step. When the scale reaches 1 or less, the view
        /// snaps back to the identity matrix, so panning never stays behind at the unzoomed size;
        /// for example, from 1.5 one click goes straight to scale 1 with no pan.
        /// </summary>
        void BtMinus_Click(object sender, EventArgs e)
        {
            if (photos.Count == 0) return;
            var ratio = Math.Min((float)canvasViewHost.Width / (float)photoClipper.bitmap.Width, (float)canvasViewHost.Height / (float)photoClipper.bitmap.Height);
            float x = (int)((canvasViewHost.Width - (ratio * photoClipper.bitmap.Width)) / 2f);
            float y = (int)((canvasViewHost.Height - (ratio * photoClipper.bitmap.Height)) / 2f);
            var bitmapRect = new SKRect(x, y, x + ratio * photoClipper.bitmap.Width, y + ratio * photoClipper.bitmap.Height); photoClipper.matrix.TransX += bitmapRect.Width * photoClipper.matrix.ScaleX * 0.25f;
            photoClipper.matrix.TransY += bitmapRect.Height * photoClipper.matrix.ScaleY * 0.25f;
            photoClipper.matrix.ScaleX -= 0.5f;
            photoClipper.matrix.ScaleY -= 0.5f;
            if (photoClipper.matrix.ScaleX <= 1)
            {
                photoClipper.matrix.ScaleX = 1;
                photoClipper.matrix.ScaleY = 1;
                photoClipper.matrix.TransX = 0;
                photoClipper.matrix.TransY = 0;
            }

            photoClipper.Invalidate();

        }
        /// <summary>
        /// Collects the current record's photo paths like InitDialog and finds the next free photo
        /// number. The two characters before ".jpg" are read as a number, so "...#07.jpg" gives 7,
        /// and m_next becomes the highest number plus one, or 1 when there are no photos.
        /// </summary>
        private void GetFiles()
        {
            DirectoryInfo dir = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
            FileInfo[] FileFilters = dir.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
            m_count = FileFilters.Length;
            m_files = new string[m_count];
            m_next = 1;
            for (int i = 0; i < m_count; i++)
            {
                m_files[i] = FileFilters[i].FullName;
                var ft = Globals.theApp.ConvertToInt(m_files[i].Substring(m_files[i].Length - 6, 2));
                if (ft >= m_next) m_next = ft + 1;
            }
            for (int i = 0; i < m_count; i++)
            {
                for (int j = 1; j < m_count; j++)
                {
                    if (m_files[j - 1].CompareTo(m_files[j]) > 0)
                    {
                        String temp = m_files[j - 1];
                        m_files[j - 1] = m_files[j];
                        m_files[j] = temp;
                    }
                }
            }
        }
        /// <summary>
        /// Asks whether to take the photo from the gallery or the camera. Gallery (Yes) copies each
        /// chosen JPEG into the record's folder under the next free number and appends it to the
        /// parallel lists. Camera (No) switches to FormFoto, and Cancel does nothing. Errors are
        /// shown as a message.
        /// </summary>
        void BtImport_Click(object sender, EventArgs e)
        {
            try
            {
                var db = Globals.theApp.ShowMessage3Buttons(Globals.theApp.GetKonfigString("Einstellungen", "Aus Galerie oder mit Kamera?"), Globals.theApp.GetKonfigString("Einstellungen", "Galerie"),
                      Globals.theApp.GetKonfigString("Einstellungen", "Kamera"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"), 1);
                if (db == DialogResult.Yes)
                {
                    var photoFiles = new System.Collections.Generic.List<FileInfo>();
                    var openImageIntent = new OpenFileDialog();
                    openImageIntent.Filter = "Image Files(*.jpg; *.jpeg)|*.jpg; *.jpeg";

                    if (openImageIntent.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var filename in openImageIntent.FileNames)
                            photoFiles.Add(new FileInfo(filename));
                    }
                    // The file list is always created, so this block always runs; it adds nothing
                    // when the dialog was cancelled.
                    if (photoFiles != null)
                    {
                        foreach (var photoFile in photoFiles)
                        {
                            // The numbering is rescanned for each file, so each copy gets a fresh
                            // number; for example, with 01 and 02 present, two imports become 03
                            // and 04.
                            GetFiles();
                            // Filenamen generieren
                            string Destination;
                            // Both name forms end in "#UUID#NN.jpg" with a two-digit number, which
                            // is what the file pattern in InitDialog and GetFiles matches, so
                            // imported photos appear again on the next load.
                            if (Globals.bPolterListe == true) Destination = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + string.Format("{0,2:00}", m_next) + ".jpg"; else
                                Destination = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + string.Format("{0,2:00}", m_next) + ".jpg";

                            // Foto übertragen
                            Sense.ClassAppBase.FileCopy(photoFile.FullName, Destination, true);
                            // Anzeige
                            // Hole Datei und dekodiere ggf. mit 2.000 Pixel max. Breite
                            var b = SKBitmap.Decode(Destination);
                            // Applies the same 2000-pixel width limit as InitDialog, so every
                            // stored photo has at most that width.
                            if (b.Width > 2000)
                            {
                                SKImageInfo info = new SKImageInfo(2000, (int)(b.Height * 2000f / b.Width));
                                b = b.Resize(info, SKFilterQuality.Medium);
                                SKData data = b.Encode(SKEncodedImageFormat.Jpeg, 75);
                                var stream = File.Open(Destination, FileMode.Create, FileAccess.Write, FileShare.None);
                                data.SaveTo(stream);
                                stream.Flush(true);
                                stream.Dispose();
                                b.Dispose();
                                b = SKBitmap.Decode(Destination);
                            }

                            // The image, its new view and a zero count are appended together, so
                            // the three lists keep the same length and index.
                            bmp.Add(b);
                            photos.Add(new sz.PhotoClipperCanvasView(this.theApp));
                            var id = photos.Count - 1;
                            photos[id].matrix.ScaleX = 1;
                            photos[id].matrix.ScaleY = 1;
                            photos[id].matrix.TransX = 0;
                            photos[id].matrix.TransY = 0;
                            photos[id].Bounds = new System.Drawing.Rectangle(0, 0, canvasViewHost.Bounds.Width, canvasViewHost.Bounds.Height);
                            photos[id].SetBitmap(bmp[id]);
                            anzahl.Add(0);
                        }
                        // Re-hosts the photo at the current PhotoIndex, which refreshes the page
                        // label to include the imported photos.
                        SetPhotoPage();
                    }
                }
                if (db == DialogResult.No)
                {
                    Globals.theApp.SwitchToForm("FormFoto");
                }
            }
            catch (Exception ex)
            {
                Globals.theApp.ShowMessageOk(ex.Message);
            }
        }
        /// <summary>
        /// Runs log detection on every photo that has no circles yet, or, when the shown photo is
        /// already in marking mode, saves its circles. With bVolumenberechnung and iSV_stkl equal
        /// to 1, every photo needs a scale first, either a stored MeterInPx or both scale points.
        /// </summary>
        async void BtFom_Click(object sender, EventArgs e)
        {
            if (photos.Count == 0) return;
            if (Globals.bVolumenberechnung)
            {
                if (Globals.theApp.iSV_stkl == 1)
                {
                    for (int i = 0; i < photos.Count; i++)
                    {
                        if (photos[i].MeterInPx == 0 && (!photos[i].clippingRegion.scalePoint1.HasValue || !photos[i].clippingRegion.scalePoint2.HasValue))
                        {
                            Globals.theApp.ShowMessageOk("Bitte setzen Sie den Maßstab!");
                            return;
                        }
                    }
                }
            }
            // When the shown photo is already in marking mode, no detection runs: circles present
            // are applied and saved, and with no circles the click does nothing.
            if (photoClipper.CanMarkLogs)
            {
                if (photoClipper.logMarks.Circles.Count > 0)
                {
                    BtApply_Click(sender, e);

                    // The timer fires on a thread-pool thread after 100 ms, so the other forms are
                    // reached through Invoke; it stops itself on the first tick.
                    var Timer1 = new System.Timers.Timer();
                    Timer1.Start();
                    Timer1.Interval = 100;
                    Timer1.Enabled = true;
                    Timer1.Elapsed += async (object s, System.Timers.ElapsedEventArgs evarg) =>
                    {
                        Timer1.Stop();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Anzahl();
                        SaveStatus();
                        for (int i = 0; i < photos.Count; i++)
                        {
                            bmp[i].Dispose();
                        }
                        if (origin == 2)
                        {
                            Globals.theApp.formPolter.Invoke(new System.Action(() => Globals.theApp.formPolter.Calc("HA")));
                        }
                        else
                        {
                            Globals.theApp.formHoeheBer.Invoke(new System.Action(() => Globals.theApp.formHoeheBer.Calc("HA")));
                        }
                    };
                }
                return;
            }

            // Per-photo results of the clipping pass, indexed like photos: the clipped image as
            // base64, and the fit ratio and offsets needed to map detected circles back to canvas
            // coordinates.
            string[] temp = new string[photos.Count];
            float[] scale1 = new float[photos.Count];
            float[] x1 = new float[photos.Count];
            float[] y1 = new float[photos.Count];
            PhotoIndex = 0;
            for (; PhotoIndex < photos.Count; PhotoIndex++)
            {
                // Each photo is hosted in turn and given 100 ms so its view can paint at its own
                // size before the clip is set up.
                await SetPhotoPage();
                await Task.Delay(100);

                // Only clip if user did not interfere
                if (photoClipper.logMarks.Circles.Count == 0)
                {
                    // Clip only if no point is set
                    if (photoClipper.clippingRegion.Corners.Count < 3)
                    {// Insert Clip Border with complete view                        
                        photoClipper.clippingRegion.Corners.Clear();
                        photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(0, 0));
                        photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(canvasViewHost.Bounds.Width, 0));
                        photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(canvasViewHost.Bounds.Width, canvasViewHost.Bounds.Height));
                        photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(0, canvasViewHost.Bounds.Height));
                    }

                    photoClipper.PerformClip = true;
                    photoClipper.Invalidate();
                    // The wait lets the paint handler run its clip branch, which fills
                    // clippedBitmap before it is encoded below.
                    await Task.Delay(100);
                    try
                    {
                        SKDynamicMemoryWStream skwstream = new SKDynamicMemoryWStream();
                        photoClipper.clippedBitmap.Encode(skwstream, SKEncodedImageFormat.Jpeg, 100);
                        SKData skdata = skwstream.DetachAsData();
                        Stream stream = skdata.AsStream();
                        var myBinary = new byte[stream.Length];
                        stream.Read(myBinary, 0, (int)stream.Length);

                        // Photos that already had circles, or whose encoding failed, leave a null
                        // entry here and are skipped by detection.
                        temp[PhotoIndex] = Convert.ToBase64String(myBinary);

                        photoClipper.logMarks.Circles.Clear();

                        var ratio = Math.Min((float)(photoClipper.CanvasSize.Width * 1d) / (float)(photoClipper.bitmap.Width), (float)photoClipper.CanvasSize.Height / (float)photoClipper.bitmap.Height);

                        // The offsets here are not truncated to whole pixels.
                        scale1[PhotoIndex] = ratio;
                        x1[PhotoIndex] = (photoClipper.CanvasSize.Width - (ratio * photoClipper.bitmap.Width)) / 2f;
                        y1[PhotoIndex] = (photoClipper.CanvasSize.Height - (ratio * photoClipper.bitmap.Height)) / 2f;
                    }
                    catch (Exception ex)
                    {
                        Globals.theApp.ShowMessageOk(ex.Message);
                    }
                }
            }
            // The loop leaves PhotoIndex one past the last photo; stepping back makes it index the
            // last photo, which is the one hosted.
            PhotoIndex--;

            // In normal mode the results go straight to the target form, whose header turns orange
            // with "Berechnung läuft..." until the timer restores it; in Volumenberechnung_Modus
            // this form stays open.
            if (!Globals.bVolumenberechnung_Modus) BtApply_Click(sender, e);
            var Timer2 = new System.Timers.Timer();
            // With the form as SynchronizingObject the Elapsed handler runs on this form's thread;
            // without it, it runs on a thread-pool thread.
            if (Globals.bVolumenberechnung_Modus) Timer2.SynchronizingObject = this;
            Timer2.Start();
            Timer2.Interval = 100;
            Timer2.Enabled = true;
            if (!Globals.bVolumenberechnung_Modus)
            {
                if (origin == 2)
                {
                    Globals.theApp.formPolter.panelTop.BackColor = System.Drawing.Color.Orange;
                    Globals.theApp.formPolter.lbHeader.Text = "Berechnung läuft...";
                }
                else
                {
                    Globals.theApp.formHoeheBer.panelTop.BackColor = System.Drawing.Color.Orange;
                    Globals.theApp.formHoeheBer.lbHeader.Text = "Berechnung läuft...";
                }
            }
            // Detection runs photo by photo on the timer tick. The first error is shown and ends
            // the tick before anything is saved, so later photos keep no results.
            Timer2.Elapsed += async (object s, System.Timers.ElapsedEventArgs evarg) =>
            {
                Timer2.Stop();
                var i = 0;
                while (i < photos.Count)
                {
                    if (temp[i] != null)
                    {
                        string error = null;
                        photos[i].logMarks.Circles = sz.Methods.Stammzahlerfassung(temp[i], ref error);
                        if (error != null)
                        {
                            Globals.theApp.ShowMessageOk(error);
                            return;
                        }
                        for (int ii = 0; ii < photos[i].logMarks.Circles.Count; ii++)
                        {
                            // Detection returns positions in bitmap pixels, which are scaled by
                            // the fit ratio and shifted by the offsets; with ratio 0.5 and offsets
                            // (0, 25), a centre of (1000, 800) with radius 60 becomes (500, 425)
                            // with radius 30.
                            photos[i].logMarks.Circles[ii].center.X = (float)(photos[i].logMarks.Circles[ii].center.X * scale1[i] + x1[i]);
                            photos[i].logMarks.Circles[ii].center.Y = (float)(photos[i].logMarks.Circles[ii].center.Y * scale1[i] + y1[i]);
                            photos[i].logMarks.Circles[ii].radius = (float)(photos[i].logMarks.Circles[ii].radius * scale1[i]);
                        }
                        // After detection the clipping polygon is dropped and the photo switches
                        // to marking mode, so its circles are shown.
                        photos[i].clippingRegion.Corners.Clear();
                        photos[i].CanMarkLogs = true;
                        // The average radius defaults to 40 when nothing was found; otherwise it
                        // is the mean of the mapped radii, e.g. 30 and 50 give 40.
                        photos[i].avgRadius = 40;
                        if (photos[i].logMarks.Circles.Count > 0)
                        {
                            float sum = 0;
                            for (int k = 0; k < photos[i].logMarks.Circles.Count; k++) sum += photos[i].logMarks.Circles[k].radius;
                            photos[i].avgRadius = sum / photos[i].logMarks.Circles.Count;
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        error = null;
                    }
                    i++;
                }
                // Refreshes the shown photo's count, writes all photos' marks to XML and disposes
                // every bitmap before the results are used.
                Anzahl();
                SaveStatus();
                for (int ii = 0; ii < photos.Count; ii++)
                {
                    bmp[ii].Dispose();
                }
                if (!Globals.bVolumenberechnung_Modus)
                {
                    if (origin == 2)
                    {
                        Globals.theApp.formPolter.Invoke(new System.Action(() => Globals.theApp.formPolter.Calc("HA")));
                        Globals.theApp.formPolter.Invoke(new System.Action(() =>
                        {
                            Globals.theApp.formPolter.panelTop.BackColor = Globals.theApp.BackColorPanel;
                            Globals.theApp.formPolter.SetHeaderText();
                        }));
                    }
                    else
                    {
                        Globals.theApp.formHoeheBer.Invoke(new System.Action(() => Globals.theApp.formHoeheBer.Calc("HA")));
                        Globals.theApp.formHoeheBer.Invoke(new System.Action(() =>
                        {
                            Globals.theApp.formHoeheBer.panelTop.BackColor = Globals.theApp.BackColorPanel;
                            Globals.theApp.formHoeheBer.SetHeaderText();
                        }));
                    }
                }
                else Globals.theApp.formFom.Invoke(new System.Action(() =>
                {
                    // Rebuilds every view from the files and from the XML just written.
                    InitDialog();
                    // The reload takes the marks from SZE_DATA and so drops the marking mode of a
                    // photo where nothing was found; every photo stays in marking mode after the
                    // detection, so its logs can be marked by hand.
                    foreach (sz.PhotoClipperCanvasView p in photos) p.CanMarkLogs = true;
                }));
            };
        }

        /// <summary>
        /// Single-photo form of the detection flow for the shown photo, with a one-second wait for
        /// the clip paint. It always applies the results to the target form first and then detects,
        /// saves and recalculates on a timer tick.
        /// </summary>
        async Task Count(object sender, EventArgs e)
        {
            // Clip only if no point is set
            if (photoClipper.clippingRegion.Corners.Count < 3)
            {// Insert Clip Border with complete view                        
                photoClipper.clippingRegion.Corners.Clear();
                photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(0, 0));
                photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(canvasViewHost.Bounds.Width, 0));
                photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(canvasViewHost.Bounds.Width, canvasViewHost.Bounds.Height));
                photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(0, canvasViewHost.Bounds.Height));
            }

            photoClipper.PerformClip = true;
            photoClipper.Invalidate();
            await Task.Delay(1000);
            try
            {
                SKDynamicMemoryWStream skwstream = new SKDynamicMemoryWStream();
                photoClipper.clippedBitmap.Encode(skwstream, SKEncodedImageFormat.Jpeg, 100);
                SKData skdata = skwstream.DetachAsData();
                Stream stream = skdata.AsStream();
                var myBinary = new byte[stream.Length];
                stream.Read(myBinary, 0, (int)stream.Length);
                string temp = Convert.ToBase64String(myBinary);
                photoClipper.logMarks.Circles.Clear();

                var ratio = Math.Min((float)(photoClipper.CanvasSize.Width) / (float)(photoClipper.bitmap.Width), (float)(photoClipper.CanvasSize.Height) / (float)photoClipper.bitmap.Height);

                // Fit ratio and offsets used later to map the detected circles from bitmap pixels
                // back to canvas coordinates.
                var scale1 = ratio;
                var x1 = (photoClipper.CanvasSize.Width - (ratio * photoClipper.bitmap.Width)) / 2f;
                var y1 = (photoClipper.CanvasSize.Height - (ratio * photoClipper.bitmap.Height)) / 2f;


                BtApply_Click(sender, e);

                var Timer1 = new System.Timers.Timer();
                Timer1.Start();
                Timer1.Interval = 100;
                Timer1.Enabled = true;
                if (origin == 2)
                {
                    Globals.theApp.formPolter.panelTop.BackColor = System.Drawing.Color.Orange;
                    Globals.theApp.formPolter.lbHeader.Text = "Berechnung läuft...";
                }
                else
                {
                    Globals.theApp.formHoeheBer.panelTop.BackColor = System.Drawing.Color.Orange;
                    Globals.theApp.formHoeheBer.lbHeader.Text = "Berechnung läuft...";
                }
                Timer1.Elapsed += async (object s, System.Timers.ElapsedEventArgs evarg) =>
                {
                    Timer1.Stop();
                    string error = null;
                    photoClipper.logMarks.Circles = sz.Methods.Stammzahlerfassung(temp, ref error);
                    if (error != null)
                    {
                        Globals.theApp.ShowMessageOk(error);
                        return;
                    }
                    for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++)
                    {
                        photoClipper.logMarks.Circles[i].center.X = (float)(photoClipper.logMarks.Circles[i].center.X * scale1 + x1);
                        photoClipper.logMarks.Circles[i].center.Y = (float)(photoClipper.logMarks.Circles[i].center.Y * scale1 + y1);
                        photoClipper.logMarks.Circles[i].radius = (float)(photoClipper.logMarks.Circles[i].radius * scale1);
                    }
                    photoClipper.clippingRegion.Corners.Clear();
                    photoClipper.CanMarkLogs = true;
                    photoClipper.avgRadius = 40;
                    if (photoClipper.logMarks.Circles.Count > 0)
                    {
                        float sum = 0;
                        for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++) sum += photoClipper.logMarks.Circles[i].radius;
                        photoClipper.avgRadius = sum / photoClipper.logMarks.Circles.Count;
                    }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Anzahl();
                    SaveStatus();
                    for (int i = 0; i < photos.Count; i++)
                    {
                        bmp[i].Dispose();
                    }
                    if (origin == 2)
                    {
                        Globals.theApp.formPolter.Invoke(new System.Action(() => Globals.theApp.formPolter.Calc("HA")));
                        Globals.theApp.formPolter.Invoke(new System.Action(() =>
                        {
                            Globals.theApp.formPolter.panelTop.BackColor = Globals.theApp.BackColorPanel;
                            Globals.theApp.formPolter.SetHeaderText();
                        }));
                    }
                    else
                    {
                        Globals.theApp.formHoeheBer.Invoke(new System.Action(() => Globals.theApp.formHoeheBer.Calc("HA")));
                        Globals.theApp.formHoeheBer.Invoke(new System.Action(() =>
                        {
                            Globals.theApp.formHoeheBer.panelTop.BackColor = Globals.theApp.BackColorPanel;
                            Globals.theApp.formHoeheBer.SetHeaderText();
                        }));
                    }
                };
            }
            catch (Exception ex)
            {
                Globals.theApp.ShowMessageOk(ex.Message);
            }
        }
        /// <summary>
        /// After a confirmation, removes the corners, circles and touch points of the shown photo
        /// only and takes it out of marking mode; other photos keep their marks.
        /// </summary>
        async void BtReset_Click(object sender, EventArgs e)
        {
            if (photos.Count == 0) return;
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Stammzahlerfassung zurücksetzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                photoClipper.clippingRegion.Corners.Clear();
                photoClipper.logMarks.Circles.Clear();
                photoClipper.touchPoints = new Dictionary<int, sz.PhotoClipperCanvasView.TouchPoint>();
                photoClipper.CanMarkLogs = false;
                photoClipper.Invalidate();

            }
        }
        /// <summary>
        /// Writes the last rendered snapshot, marks included, as a quality-100 JPEG named with
        /// "#K#" and the page number, e.g. 01 for the first photo. It does nothing without photos
        /// or a snapshot, and File.Create overwrites an existing file.
        /// </summary>
        void BtControl_Click(object sender, EventArgs e)
        {
            string Destination;
            if (Globals.bPolterListe == true) Destination = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash +
                    Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#K#" + string.Format("{0,2:00}", PhotoIndex + 1) + ".jpg";
            else
                Destination = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash +
                    Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() +
                    "#K#" + string.Format("{0,2:00}", PhotoIndex + 1) + ".jpg";
            if (photos.Count == 0 || snapshot == null) return;
            using (Stream stream = System.IO.File.Create(Destination))
            {
                SKData d = snapshot.Encode(SKEncodedImageFormat.Jpeg, 100);
                d.SaveTo(stream);
            }
            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Kontrollbild wurde gespeichert."));
        }
        /// <summary>
        /// Saves all marks, puts the total number of circles over all photos into Hilf (e.g. counts
        /// 12 and 7 give 19), and then switches to the form given by origin. There the dataset is
        /// read, Calc("HA") runs and the dataset is saved.
        /// </summary>
        void BtApply_Click(object sender, EventArgs e)
        {
            if (photos.Count == 0) return;
            SaveStatus();
            base.Hilf = 0;
            for (int i = 0; i < anzahl.Count; i++) base.Hilf += anzahl[i];
            for (int i = 1; i < photos.Count; i++)
            {
                bmp[i].Dispose();
            }
            if (origin == 2)
            {
                Globals.theApp.SwitchToForm("FormPolter");
                Globals.theApp.dsPolterdaten.Read();
                Globals.theApp.formPolter.Invoke(new System.Action(() => Globals.theApp.formPolter.Calc("HA")));
                Globals.theApp.dsPolterdaten.SaveDs();
                Globals.theApp.SwitchToForm("FormPolter");
            }
            else
            {
                Globals.theApp.dsSektionsdaten.Read();
                Globals.theApp.formHoeheBer.Invoke(new System.Action(() => Globals.theApp.formHoeheBer.Calc("HA")));
                Globals.theApp.dsSektionsdaten.SaveDs();
                Globals.theApp.SwitchToForm("FormHoeheBer");
            }
        }
        /// <summary>
        /// Toggles scale mode on the shown photo. Turning it on clears both scale points so they
        /// can be set again and colours btStab red; turning it off keeps the points.
        /// </summary>
        void BtStab_Click(object sender, EventArgs e)
        {
            if (photoClipper.IsSetScale == false)
            {
                photoClipper.IsSetScale = true;
                btStab.BackColor = Color.Red;
                photoClipper.clippingRegion.scalePoint1 = null;
                photoClipper.clippingRegion.scalePoint2 = null;
            }
            else
            {
                photoClipper.IsSetScale = false;
                btStab.BackColor = Color.Transparent;
            }
            photoClipper.Invalidate();
        }

        /// <summary>
        /// Opens the editing choice only from the main toolbar.
        /// </summary>
        void BtEdit_Click(object sender, EventArgs e)
        {
            if (ButtonIndex == 0)
            {
                ButtonIndex = 1;
                ShowButtons();
            }
        }
        /// <summary>
        /// Group 2 edits a single circle: the view is allowed to select one, and the arrow and size
        /// handlers change only the circle at IndexEditLog.
        /// </summary>
        void BtEditEinzeln_Click(object sender, EventArgs e)
        {
            ButtonIndex = 2;
            ShowButtons();
            photoClipper.CanEditLog = true;
        }
        /// <summary>
        /// Group 3 edits all circles: the arrow and size handlers change every circle of the shown
        /// photo.
        /// </summary>
        void BtEditGesamt_Click(object sender, EventArgs e)
        {
            ButtonIndex = 3;
            ShowButtons();
        }
        /// <summary>
        /// Moves by one canvas unit per click; up lowers Y. The handler checks ButtonIndex, so
        /// group 3 moves every circle and group 2 only the circle at IndexEditLog.
        /// </summary>
        void BtEditUp_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++)
            {
                if (ButtonIndex == 3 || i == photoClipper.IndexEditLog) photoClipper.logMarks.Circles[i].center.Y -= 1;
                photoClipper.Invalidate();
            }
        }
        /// <summary>
        /// Moves down by one canvas unit, to the same circles as the other arrows.
        /// </summary>
        void BtEditDown_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++)
            {
                if (ButtonIndex == 3 || i == photoClipper.IndexEditLog) photoClipper.logMarks.Circles[i].center.Y += 1;
                photoClipper.Invalidate();

            }
        }
        /// <summary>
        /// Moves left by one canvas unit per click.
        /// </summary>
        void BtEditLeft_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++)
            {
                if (ButtonIndex == 3 || i == photoClipper.IndexEditLog) photoClipper.logMarks.Circles[i].center.X -= 1;
                photoClipper.Invalidate();
            }
        }
        /// <summary>
        /// Moves right by one canvas unit per click.
        /// </summary>
        void BtEditRight_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++)
            {
                if (ButtonIndex == 3 || i == photoClipper.IndexEditLog) photoClipper.logMarks.Circles[i].center.X += 1;
                photoClipper.Invalidate();
            }
        }
        /// <summary>
        /// Grows the affected radii by one canvas unit per click, with no upper limit.
        /// </summary>
        void BtEditPlus_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++)
            {
                if (ButtonIndex == 3 || i == photoClipper.IndexEditLog) photoClipper.logMarks.Circles[i].radius++;
                photoClipper.Invalidate();
            }
        }
        /// <summary>
        /// Shrinks only radii above 5; for example, 6 becomes 5 and then stays there.
        /// </summary>
        void BtEditMinus_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < photoClipper.logMarks.Circles.Count; i++)
            {
                if (ButtonIndex == 3 || i == photoClipper.IndexEditLog)
                    if (photoClipper.logMarks.Circles[i].radius > 5) photoClipper.logMarks.Circles[i].radius--;
                photoClipper.Invalidate();
            }
        }

        /// <summary>
        /// Writes the marks of all photos, in list order, to SZE_DATA/&lt;UUID&gt;.xml under the
        /// photo folder, creating the folder if needed. Each Photo element holds an optional scale,
        /// its circles and its corners. LoadStatus matches Photo elements to photos by position, so
        /// the file order must stay the same as the sorted file list.
        /// </summary>
        private void SaveStatus()
        {
            string outputPath = Globals.fotopath + Globals.strSlash + "SZE_DATA";
            if (!Directory.Exists(outputPath)) Directory.CreateDirectory(outputPath);
            outputPath = outputPath + Globals.strSlash + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + ".xml";
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Root");

            doc.AppendChild(root);
            //Iterate thru photoClipper
            for (int i = 0; i < photos.Count; i++)
            {
                XmlElement elel = doc.CreateElement("Photo");
                root.AppendChild(elel);
                // Two scale points are stored as their pixel distance, e.g. (100,100) and
                // (400,500) give 500; without both points, a stored MeterInPx greater than 0 is
                // written again, and otherwise no Scale element is written.
                if (photos[i].clippingRegion.scalePoint1.HasValue && photos[i].clippingRegion.scalePoint2.HasValue)
                {
                    XmlElement ellevel = doc.CreateElement("Scale");
                    elel.AppendChild(ellevel);
                    SKPoint diff = photos[i].clippingRegion.scalePoint1.Value - photos[i].clippingRegion.scalePoint2.Value;
                    var dist = (float)Math.Sqrt(diff.X * diff.X + diff.Y * diff.Y);
                    XmlElement ella = doc.CreateElement("MeterInPx");
                    ella.InnerText = dist.ToString();
                    ellevel.AppendChild(ella);
                }
                else if (photos[i].MeterInPx > 0)
                {
                    XmlElement ellevel = doc.CreateElement("Scale");
                    elel.AppendChild(ellevel);
                    XmlElement ella = doc.CreateElement("MeterInPx");
                    ella.InnerText = photos[i].MeterInPx.ToString();
                    ellevel.AppendChild(ella);
                }
                for (int ii = 0; ii < photos[i].logMarks.Circles.Count; ii++)
                {
                    XmlElement element = doc.CreateElement("Circle");
                    elel.AppendChild(element);
                    XmlElement ell = doc.CreateElement("X");
                    // Numbers are written with ToString in the current culture; LoadStatus reads
                    // them back with ConvertToDouble.
                    ell.InnerText = photos[i].logMarks.Circles[ii].center.X.ToString();
                    element.AppendChild(ell);
                    ell = doc.CreateElement("Y");
                    ell.InnerText = photos[i].logMarks.Circles[ii].center.Y.ToString();
                    element.AppendChild(ell);
                    ell = doc.CreateElement("Radius");
                    ell.InnerText = photos[i].logMarks.Circles[ii].radius.ToString();
                    element.AppendChild(ell);
                }
                for (int ii = 0; ii < photos[i].clippingRegion.Corners.Count; ii++)
                {
                    XmlElement ele = doc.CreateElement("Corner");
                    elel.AppendChild(ele);
                    XmlElement ell = doc.CreateElement("X");
                    ell.InnerText = photos[i].clippingRegion.Corners[ii].X.ToString();
                    ele.AppendChild(ell);
                    ell = doc.CreateElement("Y");
                    ell.InnerText = photos[i].clippingRegion.Corners[ii].Y.ToString();
                    ele.AppendChild(ell);
                }
            }
            doc.Save(outputPath);
        }
        /// <summary>
        /// Restores marks from the XML written by SaveStatus onto the views by position; extra
        /// Photo elements beyond the number of photos are ignored. Any error is swallowed, leaving
        /// whatever was loaded so far, and a missing file leaves every photo unmarked.
        /// </summary>
        private void LoadStatus()
        {
            try
            {
                string outputPath = Globals.fotopath + Globals.strSlash + "SZE_DATA";
                if (!Directory.Exists(outputPath)) Directory.CreateDirectory(outputPath);
                outputPath = outputPath + Globals.strSlash + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + ".xml";
                if (File.Exists(outputPath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(outputPath);
                    XmlNode Root = doc.SelectSingleNode("Root");
                    XmlNodeList lst = Root.SelectNodes("Photo");
                    if (lst != null)
                    {
                        for (int i = 0; i < lst.Count; i++)
                        {
                            if (photos.Count > i)
                            {
                                if (lst[i].SelectSingleNode("Scale") != null)
                                    photos[i].MeterInPx = Globals.theApp.ConvertToDouble(lst[i].SelectSingleNode("Scale").SelectSingleNode("MeterInPx").InnerText);
                                // A photo is in marking mode after loading only when at least one
                                // circle was saved for it.
                                photos[i].CanMarkLogs = false;
                                XmlNodeList lstpy = lst[i].SelectNodes("Circle");
                                for (int ii = 0; ii < lstpy.Count; ii++)
                                {
                                    photos[i].logMarks.Circles.Add(new sz.SKCircle()
                                    {
                                        center = new SKPoint((float)Globals.theApp.ConvertToDouble(lstpy[ii].SelectSingleNode("X").InnerText), (float)Globals.theApp.ConvertToDouble(lstpy[ii].SelectSingleNode("Y").InnerText)),
                                        radius = (float)Globals.theApp.ConvertToDouble(lstpy[ii].SelectSingleNode("Radius").InnerText),
                                    });
                                    photos[i].CanMarkLogs = true;
                                }
                                // The count is set from the saved circles so that totals are right
                                // before any paint calls Anzahl.
                                anzahl[i] = lstpy.Count;
                                var lstpo = lst[i].SelectNodes("Corner");
                                for (int ii = 0; ii < lstpo.Count; ii++)
                                {
                                    photos[i].clippingRegion.Corners.Add(new SKPoint((float)Globals.theApp.ConvertToDouble(lstpo[ii].SelectSingleNode("X").InnerText), (float)Globals.theApp.ConvertToDouble(lstpo[ii].SelectSingleNode("Y").InnerText)));
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Disposes the designer container when disposing; the photo bitmaps are disposed
        /// elsewhere, by the close and apply paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the buttons with their images, wires each to its click handler, and adds a
        /// placeholder canvas view to canvasViewHost with the paint handler attached; SetPhotoPage
        /// later moves the paint handler and the host slot to the views in photos.
        /// </summary>
        private void InitializeComponent()
        {
            this.btPlus = new Sense.MyButton();
            this.btMinus = new Sense.MyButton();
            this.btImport = new Sense.MyButton();
            this.btFom = new Sense.MyButton();
            this.btReset = new Sense.MyButton();
            this.btControl = new Sense.MyButton();
            this.btApply = new Sense.MyButton();
            this.btStab = new Sense.MyButton();
            this.btEdit = new Sense.MyButton();
            this.btEditEinzeln = new Sense.MyButton();
            this.btEditGesamt = new Sense.MyButton();
            this.btEditUp = new Sense.MyButton();
            this.btEditDown = new Sense.MyButton();
            this.btEditLeft = new Sense.MyButton();
            this.btEditRight = new Sense.MyButton();
            this.btEditPlus = new Sense.MyButton();
            this.btEditMinus = new Sense.MyButton();
            this.LogsCount = new Sense.MyLabel();
            this.PageCount = new Sense.MyLabel();
            this.canvasViewHost = new System.Windows.Forms.Panel();
            this.photoClipper = new Stammzahlerfassung.PhotoClipperCanvasView(this.theApp);
            this.SuspendLayout();
            // 
            // btEdit
            // 
            this.btEdit.ImageDefault = Globals.theApp.bmpVorbelegung;
            this.btEdit.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEdit.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEdit.BackColor = System.Drawing.Color.Transparent;
            this.btEdit.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEdit.StretchImage = true;
            this.btEdit.Style = 2;
            this.btEdit.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEdit.Click += new System.EventHandler(this.BtEdit_Click);
            // 
            // btEditEinzeln
            // 
            this.btEditEinzeln.ImageDefault = Globals.theApp.bmpVorbelegung;
            this.btEditEinzeln.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEditEinzeln.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEditEinzeln.BackColor = System.Drawing.Color.Transparent;
            this.btEditEinzeln.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEditEinzeln.StretchImage = true;
            this.btEditEinzeln.Style = 2;
            this.btEditEinzeln.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEditEinzeln.Click += new System.EventHandler(this.BtEditEinzeln_Click);
            // 
            // btEditGesamt
            // 
            this.btEditGesamt.ImageDefault = Globals.theApp.bmpVorbelegung;
            this.btEditGesamt.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEditGesamt.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEditGesamt.BackColor = System.Drawing.Color.Transparent;
            this.btEditGesamt.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEditGesamt.StretchImage = true;
            this.btEditGesamt.Style = 2;
            this.btEditGesamt.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEditGesamt.Click += new System.EventHandler(this.BtEditGesamt_Click);
            // 
            // btEditUp
            // 
            this.btEditUp.ImageDefault = Globals.theApp.bmpUp;
            this.btEditUp.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEditUp.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEditUp.BackColor = System.Drawing.Color.Transparent;
            this.btEditUp.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEditUp.StretchImage = true;
            this.btEditUp.Style = 2;
            this.btEditUp.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEditUp.Click += new System.EventHandler(this.BtEditUp_Click);
            // 
            // btEditDown
            // 
            this.btEditDown.ImageDefault = Globals.theApp.bmpDown;
            this.btEditDown.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEditDown.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEditDown.BackColor = System.Drawing.Color.Transparent;
            this.btEditDown.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEditDown.StretchImage = true;
            this.btEditDown.Style = 2;
            this.btEditDown.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEditDown.Click += new System.EventHandler(this.BtEditDown_Click);
            // 
            // btEditLeft
            // 
            this.btEditLeft.ImageDefault = Globals.theApp.bmpLeft;
            this.btEditLeft.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEditLeft.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEditLeft.BackColor = System.Drawing.Color.Transparent;
            this.btEditLeft.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEditLeft.StretchImage = true;
            this.btEditLeft.Style = 2;
            this.btEditLeft.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEditLeft.Click += new System.EventHandler(this.BtEditLeft_Click);
            // 
            // btEditRight
            // 
            this.btEditRight.ImageDefault = Globals.theApp.bmpRight;
            this.btEditRight.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEditRight.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEditRight.BackColor = System.Drawing.Color.Transparent;
            this.btEditRight.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEditRight.StretchImage = true;
            this.btEditRight.Style = 2;
            this.btEditRight.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEditRight.Click += new System.EventHandler(this.BtEditRight_Click);
            // 
            // btEditPlus
            // 
            this.btEditPlus.ImageDefault = Globals.theApp.bmpPlus;
            this.btEditPlus.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEditPlus.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEditPlus.BackColor = System.Drawing.Color.Transparent;
            this.btEditPlus.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEditPlus.StretchImage = true;
            this.btEditPlus.Style = 2;
            this.btEditPlus.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEditPlus.Click += new System.EventHandler(this.BtEditPlus_Click);
            // 
            // btEditMinus
            // 
            this.btEditMinus.ImageDefault = Globals.theApp.bmpMinus;
            this.btEditMinus.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEditMinus.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEditMinus.BackColor = System.Drawing.Color.Transparent;
            this.btEditMinus.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEditMinus.StretchImage = true;
            this.btEditMinus.Style = 2;
            this.btEditMinus.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEditMinus.Click += new System.EventHandler(this.BtEditMinus_Click);
            // 
            // btStab
            // 
            this.btStab.ImageDefault = Globals.theApp.bmpMessen;
            this.btStab.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btStab.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btStab.BackColor = System.Drawing.Color.Transparent;
            this.btStab.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btStab.StretchImage = true;
            this.btStab.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btStab.Style = 2;
            this.btStab.Click += new System.EventHandler(this.BtStab_Click);
            // 
            // btPlus
            // 
            this.btPlus.ImageDefault = Globals.theApp.bmpPlus;
            this.btPlus.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btPlus.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btPlus.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btPlus.StretchImage = true;
            this.btPlus.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btPlus.Style = 2;
            this.btPlus.Click += new System.EventHandler(this.BtPlus_Click);
            // 
            // btMinus
            // 
            this.btMinus.ImageDefault = Globals.theApp.bmpMinus;
            this.btMinus.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btMinus.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btMinus.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btMinus.StretchImage = true;
            this.btMinus.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btMinus.Style = 2;
            this.btMinus.Click += new System.EventHandler(this.BtMinus_Click);
            // 
            // btImport
            // 
            this.btImport.ImageDefault = Globals.theApp.bmpOpen;
            this.btImport.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btImport.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btImport.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btImport.StretchImage = true;
            this.btImport.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btImport.Style = 2;
            this.btImport.Click += new System.EventHandler(this.BtImport_Click);
            // 
            // btFom
            // 
            this.btFom.ImageDefault = Globals.theApp.bmpStammzahl;
            this.btFom.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btFom.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btFom.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btFom.StretchImage = true;
            this.btFom.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btFom.Style = 2;
            this.btFom.Click += new System.EventHandler(this.BtFom_Click);
            // 
            // btReset
            // 
            this.btReset.ImageDefault = Globals.theApp.bmpDelete;
            this.btReset.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btReset.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btReset.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btReset.StretchImage = true;
            this.btReset.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btReset.Style = 2;
            this.btReset.Click += new System.EventHandler(this.BtReset_Click);
            // 
            // btControl
            // 
            this.btControl.ImageDefault = Globals.theApp.bmpBackup;
            this.btControl.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btControl.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btControl.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btControl.StretchImage = true;
            this.btControl.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btControl.Style = 2;
            this.btControl.Click += new System.EventHandler(this.BtControl_Click);
            // 
            // btApply
            // 
            this.btApply.ImageDefault = Globals.theApp.bmpUpload;
            this.btApply.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btApply.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btApply.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btApply.StretchImage = true;
            this.btApply.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btApply.Style = 2;
            this.btApply.Click += new System.EventHandler(this.BtApply_Click);
            // 
            // LogsCount
            // 
            this.LogsCount.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // PageCount
            // 
            this.PageCount.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
            // 
            // photoClipper
            // 
            this.photoClipper.PaintSurface += new System.EventHandler<SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs>(this.OnCanvasViewPaintSurface);
            // 
            // FormFom
            // 
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btEditEinzeln);
            this.Controls.Add(this.btEditGesamt);
            this.Controls.Add(this.btEditUp);
            this.Controls.Add(this.btEditDown);
            this.Controls.Add(this.btEditLeft);
            this.Controls.Add(this.btEditRight);
            this.Controls.Add(this.btEditPlus);
            this.Controls.Add(this.btEditMinus);
            this.Controls.Add(this.btStab);
            this.Controls.Add(this.btPlus);
            this.Controls.Add(this.btMinus);
            this.Controls.Add(this.btImport);
            this.Controls.Add(this.btFom);
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.btControl);
            this.Controls.Add(this.btApply);
            this.canvasViewHost.Controls.Add(this.photoClipper);
            this.Controls.Add(this.canvasViewHost);
            this.Controls.Add(this.LogsCount);
            this.Controls.Add(this.PageCount);
            this.ResumeLayout(false);
        }

        Sense.MyButton btPlus, btMinus, btImport, btFom, btReset, btControl, btApply, btStab, btEdit;
        Sense.MyButton btEditEinzeln, btEditGesamt, btEditUp, btEditDown, btEditLeft, btEditRight, btEditPlus, btEditMinus;
        Sense.MyLabel LogsCount;
        Sense.MyLabel PageCount;
        private System.ComponentModel.IContainer components = null;

        #region literales
        /// <summary>
        /// Index of the shown photo into bmp, photos and anzahl; also written by the detection loop
        /// in BtFom_Click.
        /// </summary>
        private int PhotoIndex = 0;
        /// <summary>
        /// Visible toolbar group: 0 main, 1 edit choice, 2 single-circle edit, 3 edit all circles;
        /// ShowButtons and the Enter and Close handlers read it.
        /// </summary>
        private int ButtonIndex = 0;
        public System.Windows.Forms.Panel canvasViewHost;
        /// <summary>
        /// The view currently hosted and painted; after SetPhotoPage it is the element of photos at
        /// PhotoIndex.
        /// </summary>
        public sz.PhotoClipperCanvasView photoClipper;
        #endregion

    }
}
