/*
 * Shows photos whose file names contain the current record's UUID and lets the user zoom, outline
 * a polygon, run log detection and keep a per-photo count. InitDialog finds and sorts the JPEG
 * files, decodes them into bmp and builds one PhotoClipperCanvasView per bitmap, with a matching
 * slot in anzahl. It then restores circles and corners from the XML state file. SetPhotoPage swaps
 * the active view into canvasViewHost, and the paint handler renders it. When PerformClip is set,
 * that handler also produces the clipped bitmap that BtFom's timer encodes and sends to
 * Methods.Stammzahlerfassung. SaveStatus writes the state back on close and apply, and apply also
 * sums the counts into Hilf.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Rundholz;
using Sense;

using SkiaSharp; 
using SkiaSharp.Views.Desktop;
using Stammzahlerfassung;



namespace Rundholz
{
	/// <summary>
	/// The lists bmp, photos and anzahl are parallel: index i in each refers to the same photo, and
	/// every add or clear keeps them the same length.
	/// </summary>
	public class FormStammzahl : FormKeyb
	{
		/// <summary>
		/// Holds exactly one child at a time, the view for the current page; SetPhotoPage removes
		/// the old one and adds the new one.
		/// </summary>
		public Panel canvasViewHost;
		/// <summary>
		/// Starts as the placeholder built in InitializeComponent and is replaced by
		/// photos[PhotoIndex] once photos exist; most handlers act on whatever view this currently
		/// points to.
		/// </summary>
		public PhotoClipperCanvasView photoClipper;
		private MyButton btPlus;
		private MyButton btMinus;
		private MyButton btImport;
		private MyButton btFom;
		private MyButton btReset;
		private MyButton btControl;
		private MyButton btApply;
		private MyButton btLarge;
		private MyButton btMiddle;
		private MyButton btSmall;
		private MyLabel LogsCount;
		private MyLabel PageCount;

		/// <summary>
		/// Decoded bitmaps in sorted file-name order; photos[i] is given bmp[i] as its bitmap.
		/// </summary>
		public List<SKBitmap> bmp;
		private List<PhotoClipperCanvasView> photos;
		/// <summary>
		/// Count of marked circles per photo, written by Anzahl and LoadStatus and summed by
		/// BtApply_Click.
		/// </summary>
		private List<Int32> anzahl;
		private int PhotoIndex = 0;
		/// <summary>
		/// Last rendered surface of the visible view, overlays included; BtControl_Click encodes
		/// it, and it stays null until the first paint.
		/// </summary>
		private SKImage snapshot;
		/// <summary>
		/// Filled in the constructor and compared against the registry and configuration values by
		/// Lizenzierung.
		/// </summary>
		private string strLizFomBerBasis;
		private string strLizFomBerBasisAlgiz;
		/// <summary>
		/// These three are set together by GetFiles; m_next is one above the highest two-digit
		/// suffix found in the folder.
		/// </summary>
		private string[] m_files;
		private int m_count;
		private int m_next;
		private System.ComponentModel.IContainer components = null;

		public FormStammzahl(ClassAppBase app, int theme) : base(app, theme)
		{

			
			// This call is required by the designer.
			InitializeComponent();

			this.ShowCloseButton = Globals.theApp.bShowClose;
			// Add any initialization after the InitializeComponent() call.

			((Control)this.iconForm).BackgroundImage = (System.Drawing.Image)Keyboards.bmpStammzahl;


			((Control)this.lbHeader).Text = base.theApp.GetKonfigString("Allgemein", "Stammzahlerfassung");
			bmp = new List<SKBitmap>();
			photos = new List<PhotoClipperCanvasView>();
			anzahl = new List<Int32>();
			// AppName is switched before the serial number and license keys are read and restored
			// right after, so those calls see the other name while the rest of the application
			// keeps its own.
			string myAppName = ClassAppBase.AppName;
			ClassAppBase.AppName = "Stammzahlerfassung";
			ClassDbAppBase.SerialNumber = ClassDbAppBase.GetSerialNumber();
			strLizFomBerBasis = ClassDbAppBase.GetLicenseKey();
			strLizFomBerBasisAlgiz = ClassDbAppBase.GetLicenseKeyAlgiz();
			ClassAppBase.AppName = myAppName;

			this.btImport.ImageBackground = Color.FromArgb(236, 102, 8);

			this.btPlus.ImageBackground = Color.FromArgb(46, 137, 201);
			this.btMinus.ImageBackground = Color.FromArgb(46, 137, 201);

			this.btFom.ImageBackground = Color.FromArgb(81, 150, 77);

			this.btReset.ImageBackground = Color.FromArgb(236, 102, 8);

			this.btControl.ImageBackground = Color.FromArgb(81, 180, 249);

			this.btApply.ImageBackground = Color.FromArgb(236, 102, 8);
		}

		public override void InitDialog()
		{	
			base.InitDialog();
			SetKeyboard(Keyboards.keyb_empty);

			if (theApp.orientation == ClassAppBase.Orientation.Portrait)

			{
				// Portrait places the seven buttons in one column at a scaled x of 949, splitting
				// the height below the top panel into seven equal parts; e.g. iHeight 1000, scaled
				// keyboard height 100, panelTop 60 and offset 25 give (1000-100-60-25)/7 = 116
				// pixels per button.
				int size = (theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - this.panelTop.Height - (int)(25 * theApp.fFactorY)) / 7;
				btImport.Bounds = new System.Drawing.Rectangle((int)(949 * theApp.fFactorX), this.panelTop.Height + (int)(25 * theApp.fFactorY), (int)(75 * theApp.fFactorX), size);
				btPlus.Bounds = new System.Drawing.Rectangle((int)(949 * theApp.fFactorX), this.panelTop.Height + size + (int)(25 * theApp.fFactorY), (int)(75 * theApp.fFactorX), size);
				btMinus.Bounds = new System.Drawing.Rectangle((int)(949 * theApp.fFactorX), this.panelTop.Height + 2 * size + (int)(25 * theApp.fFactorY), (int)(75 * theApp.fFactorX), size);
				btFom.Bounds = new System.Drawing.Rectangle((int)(949 * theApp.fFactorX), this.panelTop.Height + 3 * size + (int)(25 * theApp.fFactorY), (int)(75 * theApp.fFactorX), size);
				btReset.Bounds = new System.Drawing.Rectangle((int)(949 * theApp.fFactorX), this.panelTop.Height + 4 * size + (int)(25 * theApp.fFactorY), (int)(75 * theApp.fFactorX), size);
				btControl.Bounds = new System.Drawing.Rectangle((int)(949 * theApp.fFactorX), this.panelTop.Height + 5 * size + (int)(25 * theApp.fFactorY), (int)(75 * theApp.fFactorX), size);
				btApply.Bounds = new System.Drawing.Rectangle((int)(949 * theApp.fFactorX), this.panelTop.Height + 6 * size + (int)(25 * theApp.fFactorY), (int)(75 * theApp.fFactorX), size);
			}
			else
			{
				// Landscape places the seven buttons in one row above the keyboard with equal
				// widths; an iWidth of 700 gives 100 pixels each, at x = 0, 100, …, 600.
				int width = theApp.iWidth / 7;
				btImport.Bounds = new System.Drawing.Rectangle(0, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - (int)(110 * theApp.fFactorY), width, (int)(110 * theApp.fFactorY));
				btPlus.Bounds = new System.Drawing.Rectangle(width, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - (int)(110 * theApp.fFactorY), width, (int)(110 * theApp.fFactorY));
				btMinus.Bounds = new System.Drawing.Rectangle(2 * width, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - (int)(110 * theApp.fFactorY), width, (int)(110 * theApp.fFactorY));
				btFom.Bounds = new System.Drawing.Rectangle(3 * width, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - (int)(110 * theApp.fFactorY), width, (int)(110 * theApp.fFactorY));
				btReset.Bounds = new System.Drawing.Rectangle(4 * width, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - (int)(110 * theApp.fFactorY), width, (int)(110 * theApp.fFactorY));
				btControl.Bounds = new System.Drawing.Rectangle(5 * width, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - (int)(110 * theApp.fFactorY), width, (int)(110 * theApp.fFactorY));
				btApply.Bounds = new System.Drawing.Rectangle(6 * width, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - (int)(110 * theApp.fFactorY), width, (int)(110 * theApp.fFactorY));
			}

			// A space in a label becomes a line break, and a single word gets "\n " appended, so
			// every label spans two lines and sits the same way under its image; "Öffnen" becomes
			// "Öffnen\n ".
			this.btImport.Text = theApp.GetKonfigString("Allgemein", "Öffnen");
			if (this.btImport.Text.Contains(" "))this.btImport.Text = this.btImport.Text.Replace(" ", "\n");
			else this.btImport.Text = this.btImport.Text + "\n ";

			// Plus and minus share the same "Zoom" text; only their images tell them apart.
			this.btPlus.Text = theApp.GetKonfigString("Allgemein", "Zoom");
			if (this.btPlus.Text.Contains(" ")) this.btPlus.Text = this.btPlus.Text.Replace(" ", "\n");
			else this.btPlus.Text = this.btPlus.Text + "\n ";

			this.btMinus.Text = theApp.GetKonfigString("Allgemein", "Zoom");
			if (this.btMinus.Text.Contains(" ")) this.btMinus.Text = this.btMinus.Text.Replace(" ", "\n");
			else this.btMinus.Text = this.btMinus.Text + "\n ";

			this.btFom.Text = theApp.GetKonfigString("Allgemein", "Zählen");
			if (this.btFom.Text.Contains(" "))
				this.btFom.Text = this.btFom.Text.Replace(" ", "\n");
			else this.btFom.Text = this.btFom.Text + "\n ";

			this.btReset.Text = theApp.GetKonfigString("Allgemein", "Zurücksetzen");
			if (this.btReset.Text.Contains(" ")) this.btReset.Text = this.btReset.Text.Replace(" ", "\n");
			else this.btReset.Text = this.btReset.Text + "\n ";

			this.btControl.Text = theApp.GetKonfigString("Allgemein", "Kontrollbild");
			if (this.btControl.Text.Contains(" ")) this.btControl.Text = this.btControl.Text.Replace(" ", "\n");
			else this.btControl.Text = this.btControl.Text + "\n ";

			this.btApply.Text = theApp.GetKonfigString("Allgemein", "Speichern");
			if (this.btApply.Text.Contains(" ")) this.btApply.Text = this.btApply.Text.Replace(" ", "\n");
			else this.btApply.Text = this.btApply.Text + "\n ";



			this.btImport.Font = new System.Drawing.Font("Tahoma", 7 * theApp.fFactorFont, System.Drawing.FontStyle.Bold); ;
			this.btPlus.Font = new System.Drawing.Font("Tahoma", 7 * theApp.fFactorFont, System.Drawing.FontStyle.Bold); ;
			this.btMinus.Font = new System.Drawing.Font("Tahoma", 7 * theApp.fFactorFont, System.Drawing.FontStyle.Bold); ;
			this.btFom.Font = new System.Drawing.Font("Tahoma", 7 * theApp.fFactorFont, System.Drawing.FontStyle.Bold); ;
			this.btReset.Font = new System.Drawing.Font("Tahoma", 7 * theApp.fFactorFont, System.Drawing.FontStyle.Bold); ;
			this.btControl.Font = new System.Drawing.Font("Tahoma", 7 * theApp.fFactorFont, System.Drawing.FontStyle.Bold); ;
			this.btApply.Font = new System.Drawing.Font("Tahoma", 7 * theApp.fFactorFont, System.Drawing.FontStyle.Bold); ;

			// The two labels split the strip under the top panel into left and right halves.
			LogsCount.Bounds = new Rectangle(0, this.panelTop.Height, theApp.iWidth/2, (int)(25 * theApp.fFactorY));
			PageCount.Bounds = new Rectangle(theApp.iWidth /2, this.panelTop.Height, theApp.iWidth/2, (int)(25 * theApp.fFactorY));

			// The canvas fills what remains: in portrait it loses the button column's width, in
			// landscape it loses the button row's height.
			if (theApp.orientation == ClassAppBase.Orientation.Portrait)
				canvasViewHost.Bounds = new Rectangle(0, panelTop.Height + PageCount.Height, theApp.iWidth - btImport.Width, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - panelTop.Height- PageCount.Height-5);
			else
				this.canvasViewHost.Bounds = new Rectangle(0, panelTop.Height + PageCount.Height, theApp.iWidth, theApp.iHeight - (int)(Keyboards.keyb_empty_auswahl.Height * theApp.fFactorY) - panelTop.Height - PageCount.Height- btImport.Height-5);
		
			// The record is read first so the UUID used in the file pattern below is the current
			// one.
			Globals.theApp.dsPolterdaten.Read();

			DirectoryInfo di = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
			// Matches any JPEG whose name has the UUID between two '#' characters, e.g.
			// "A#P1#<UUID>#01.jpg".
			var files = di.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue()  + "#*.jpg");

			int count = files.Length;
			var filenames = new string[count];
			for (int i = 0; i < count; i++) filenames[i] = files[i].FullName;

			//alphanummerisch sortieren
			for (int i = 0; i < count; i++)
			{
				for (int j = 1; j < count; j++)
				{
					if (filenames[j - 1].CompareTo(filenames[j]) > 0)
					{
						string tmp = filenames[j - 1];
						filenames[j - 1] = filenames[j];
						filenames[j] = tmp;
					}
				}
			}

			//Bitmaps laden
			this.bmp.Clear();
			// Decoded in sorted order, so bmp[i] matches filenames[i] and the Photo elements saved
			// by SaveStatus.
			for (int i = 0; i < count; i++)
			{
				SKBitmap tmpbmp = SKBitmap.Decode(filenames[i]);
				bmp.Add(tmpbmp);
			}
			this.PhotoIndex = 0;
			this.photos.Clear();
			this.anzahl.Clear();

			// The placeholder view is cleared so no earlier record's image or marks show when the
			// folder holds no photos.
			this.photoClipper.SetBitmap(new SKBitmap());
			this.PageCount.Text = "";
			this.LogsCount.Text = "";

			//reset
			this.photoClipper.clippingRegion.Corners.Clear();
			this.photoClipper.logMarks.Circles.Clear();
			this.photoClipper.touchPoints = new Dictionary<int, PhotoClipperCanvasView.TouchPoint>();
			this.photoClipper.CanMarkLogs = false;

			// Each photo gets its own view with an identity matrix, sized to the host, so zoom,
			// polygon and circles are kept per photo across page changes.
			for(int i=0;i<bmp.Count; i++)
			{
				this.photos.Add(new PhotoClipperCanvasView(theApp));
				this.photos[i].matrix.ScaleX = 1;
				this.photos[i].matrix.ScaleY = 1;
				this.photos[i].matrix.TransX = 0;
				this.photos[i].matrix.TransY = 0;
				this.photos[i].Bounds = new Rectangle(0, 0, this.canvasViewHost.Bounds.Width, this.canvasViewHost.Bounds.Height);

				this.photos[i].SetBitmap(bmp[i]);
				this.anzahl.Add(0);
			}
			// LoadStatus runs after photos and anzahl are filled because it writes into both by
			// index.
			LoadStatus();
			this.PhotoIndex = 0;
			SetPhotoPage();
		}
		/// <summary>
		/// With no photos it returns at once and the cleared placeholder stays visible.
		/// </summary>
		private void SetPhotoPage()
		{
			if (this.photos.Count == 0) return;
			// The paint handler is moved to the new view so only the visible view updates the
			// labels and the snapshot.
			this.photoClipper.PaintSurface -= this.OnCanvasViewPaintSurface;
			this.canvasViewHost.Controls.Remove(this.photoClipper);

			this.photoClipper = this.photos[PhotoIndex];

			this.photoClipper.PaintSurface += this.OnCanvasViewPaintSurface;
			this.canvasViewHost.Controls.Add(this.photoClipper);

			// With several photos the label reads e.g. "2/5" for PhotoIndex 1 of five; a single
			// photo shows no page label.
			if (this.photos.Count > 1) this.PageCount.Text = (this.PhotoIndex + 1).ToString() + "/" + this.photos.Count.ToString();
			else this.PageCount.Text = "";

			this.canvasViewHost.Invalidate();

			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
		/// <summary>
		/// Stops at the last bitmap, so Next and Prev keep PhotoIndex within 0..Count-1.
		/// </summary>
		private void Next()
		{
			if (this.PhotoIndex + 1 >= this.bmp.Count) return;
			
			this.PhotoIndex = this.PhotoIndex + 1;
			SetPhotoPage();
		}
		private void Prev() 
		{
			if (this.PhotoIndex == 0) return;

			this.PhotoIndex = this.PhotoIndex - 1;
			SetPhotoPage();
		}

		/// <summary>
		/// The delete key does the same as the reset button.
		/// </summary>
		protected override void btDel_Click(object sender, System.EventArgs e)
		{
			BtReset_Click(sender, e);
		}

		/// <summary>
		/// Down and right advance a page; up and left go back.
		/// </summary>
		public override void btDown_Click(object sender, EventArgs e)
		{
			Next();
		}

		public override void btRight_Click(object sender, EventArgs e)
		{
			Next();
		}
		public override void btUp_Click(object sender, EventArgs e)
		{
			Prev();
		}

		public override void btLeft_Click(object sender, EventArgs e)
		{
			Prev();
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			
		}
		/// <summary>
		/// Saves state before disposing the bitmaps and leaves Hilf at 0, whereas BtApply_Click
		/// sets it to the summed count.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			base.Hilf = 0;
			SaveStatus();
			for (int i = 0; i < photos.Count; i++)
			{
				bmp[i].Dispose();
			}
			Globals.theApp.SwitchToForm("FormSelPolter");
		}

		/// <summary>
		/// Scales host pixel coordinates to canvas pixel coordinates; with a host 500 wide and a
		/// canvas 1000 wide, X = 250 becomes 500.
		/// </summary>
		SKPoint ConvertToSKPoint(double X, double Y)
		{
			return new SKPoint((float)(this.photoClipper.CanvasSize.Width * X / this.canvasViewHost.Width), (float)(this.photoClipper.CanvasSize.Height * Y / this.canvasViewHost.Height));
		}
		/// <summary>
		/// The first block shows or hides the size buttons and the count label according to
		/// CanMarkLogs; it runs even when there is no bitmap.
		/// </summary>
		private void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
		{
			if (this.photoClipper.CanMarkLogs)
			{
				this.btLarge.Visible = true;
				this.btMiddle.Visible = true;
				this.btSmall.Visible = true;
				this.LogsCount.Visible = true;
				// The current iCircleSel value of 1, 2 or 3 is dispatched to the matching size
				// handler on every paint.
				if (this.photoClipper.iCircleSel == 1) btLarge_Clicked(null, null);
				if (this.photoClipper.iCircleSel == 2) btMiddle_Clicked(null, null);
				if (this.photoClipper.iCircleSel == 3) btSmall_Clicked(null, null);
			}
			else
			{
				this.btLarge.Visible = false;
				this.btMiddle.Visible = false;
				this.btSmall.Visible = false;
				if(this.photos.Count==1)this.LogsCount.Visible = false;
				else this.LogsCount.Visible = true;
				// Outside marking mode Anzahl also zeroes this photo's entry in anzahl, and the
				// selection falls back to 2.
				this.LogsCount.Text = Anzahl();
				this.photoClipper.iCircleSel = 2;
			}
			if (photoClipper.bitmap == null)
			{
				return;
			}
			SKImageInfo info = args.Info;
			SKSurface surface = args.Surface;
			SKCanvas canvas = surface.Canvas;
			// The matrix is reset to identity first because the corners are stored in canvas
			// coordinates of the unzoomed, fitted image.
			if (this.photoClipper.PerformClip)
			{
				this.photoClipper.matrix.ScaleX = 1;
				this.photoClipper.matrix.ScaleY = 1;
				this.photoClipper.matrix.TransX = 0;
				this.photoClipper.matrix.TransY = 0;

				canvas.Clear();
				SKPath path = new SKPath();
				path.AddPoly(this.photoClipper.clippingRegion.Corners.ToArray(), true);
				canvas.ClipPath(path, op: SKClipOperation.Intersect);
				canvas.ResetMatrix();
				// Fits the bitmap inside the canvas and centres it; a 1000x800 canvas and a
				// 4000x3000 bitmap give scale min(0.25, 0.2667) = 0.25, a 1000x750 image, x = 0
				// and y = (800-750)/2 = 25.
				float scale = Math.Min((float)info.Width / this.photoClipper.bitmap.Width, (float)info.Height / this.photoClipper.bitmap.Height);
				float x = (int)(info.Width - scale * this.photoClipper.bitmap.Width) / 2;
				float y = (int)(info.Height - scale * this.photoClipper.bitmap.Height) / 2;
				SKRect bitmapRect = new SKRect(x, y, x + scale * this.photoClipper.bitmap.Width, y + scale * this.photoClipper.bitmap.Height);
				canvas.DrawBitmap(this.photoClipper.bitmap, bitmapRect);
				// Cleared so the clip is built once per request and not on every repaint.
				this.photoClipper.PerformClip = false;
				// The clipped bitmap has the source's full resolution, not the canvas size.
				this.photoClipper.clippedBitmap = new SKBitmap(this.photoClipper.bitmap.Width,this.photoClipper.bitmap.Height,false);
				SKCanvas canvas1 = new SKCanvas(this.photoClipper.clippedBitmap);
				canvas1.Clear();
				var path1 = new SKPath();
				var pointlist = new SKPoint[this.photoClipper.clippingRegion.Corners.Count];
				// Corners are mapped back from canvas to bitmap pixels by undoing the fit; with
				// scale 0.25 and y = 25, corner (500,400) becomes (2000,1500).
				for (int i = 0; i < this.photoClipper.clippingRegion.Corners.Count; i++) pointlist[i] = new SKPoint((this.photoClipper.clippingRegion.Corners[i].X - x) / scale, (this.photoClipper.clippingRegion.Corners[i].Y - y) / scale);
				path1.AddPoly(pointlist, true);
				canvas1.ClipPath(path1, op: SKClipOperation.Intersect);
				SKRect bitmapRect1 = new SKRect(0, 0, (float)this.photoClipper.bitmap.Width, (float)this.photoClipper.bitmap.Height);
				// Drawing the whole bitmap through the clip path keeps only the polygon's
				// interior; the rest stays cleared.
				canvas1.DrawBitmap(this.photoClipper.bitmap, bitmapRect1);
				var data1 = SKImage.FromBitmap(this.photoClipper.clippedBitmap).Encode(SKEncodedImageFormat.Jpeg,100);
			}
			// Normal rendering uses the same fit rectangle, with the view's zoom and pan matrix
			// applied on top.
			canvas.Clear();
			float scale1 = Math.Min((float)info.Width / this.photoClipper.bitmap.Width, (float)info.Height / this.photoClipper.bitmap.Height);
			float x1 = (int)(info.Width - scale1 * this.photoClipper.bitmap.Width) / 2;
			float y1 = (int)(info.Height - scale1 * this.photoClipper.bitmap.Height) / 2;
			SKRect bitmapRect2 = new SKRect(x1, y1, x1 + scale1 * this.photoClipper.bitmap.Width, y1 + scale1 * this.photoClipper.bitmap.Height);
			System.Console.WriteLine("bitmapRect ("+x1.ToString() + ", " + y1.ToString() + ")");
			canvas.SetMatrix(this.photoClipper.matrix);
			canvas.DrawBitmap(this.photoClipper.bitmap, bitmapRect2);

			// Stores the inverse of the fit transform; with scale 0.25, x 0 and y 25 it maps
			// canvas point (100,125) to bitmap point (400,400).
			var transform = SKMatrix.CreateIdentity();
			transform.SetScaleTranslate(scale1, scale1, x1, y1);
			transform.TryInvert(out this.photoClipper.inverseBitmapMatrix);

			// Stroke widths are divided by the zoom so lines keep their on-screen thickness; at
			// ScaleX 2 a width of 2.5 still draws 5 pixels.
			this.photoClipper.circleStroke.StrokeWidth = 5 / this.photoClipper.matrix.ScaleX;
			this.photoClipper.centerStroke.StrokeWidth = 4 / this.photoClipper.matrix.ScaleX;

			for (int i = 0; i < this.photoClipper.logMarks.Circles.Count; i++)
			{
				canvas.DrawCircle(this.photoClipper.logMarks.Circles[i].center, 4 / this.photoClipper.matrix.ScaleX, this.photoClipper.centerStroke);
				// The outline is drawn at three quarters of the stored radius, while the stored
				// radius itself is left unchanged.
				canvas.DrawCircle(this.photoClipper.logMarks.Circles[i].center, this.photoClipper.logMarks.Circles[i].radius * 0.75f, this.photoClipper.circleStroke);

			}
			if (this.photoClipper.logMarks.Circles.Count > 0)
			{
				this.LogsCount.Text = Anzahl();
			}

			this.photoClipper.edgeStroke.StrokeWidth = 2 / this.photoClipper.matrix.ScaleX;
			this.photoClipper.cornerStroke.StrokeWidth = 10 / this.photoClipper.matrix.ScaleX;
			// Draws edges between consecutive corners, and adds the closing edge back to the first
			// corner only once there are at least three.
			for (int i = 1; i < this.photoClipper.clippingRegion.Corners.Count; i++)
			{
				SKPoint x2 = new SKPoint(this.photoClipper.clippingRegion.Corners[i - 1].X, this.photoClipper.clippingRegion.Corners[i - 1].Y);
				SKPoint y2 = new SKPoint(this.photoClipper.clippingRegion.Corners[i].X, this.photoClipper.clippingRegion.Corners[i].Y);
				canvas.DrawLine(x2, y2, this.photoClipper.edgeStroke);
			}
			if (this.photoClipper.clippingRegion.Corners.Count > 2)
			{
				SKPoint x2 = new SKPoint(this.photoClipper.clippingRegion.Corners[this.photoClipper.clippingRegion.Corners.Count - 1].X, this.photoClipper.clippingRegion.Corners[this.photoClipper.clippingRegion.Corners.Count - 1].Y);
				SKPoint y2 = new SKPoint(this.photoClipper.clippingRegion.Corners[0].X, this.photoClipper.clippingRegion.Corners[0].Y);
				canvas.DrawLine(x2, y2, this.photoClipper.edgeStroke);
			}
			for (int i = 0; i < this.photoClipper.clippingRegion.Corners.Count; i++)
			{
				SKPoint center = new SKPoint(this.photoClipper.clippingRegion.Corners[i].X, this.photoClipper.clippingRegion.Corners[i].Y);
				canvas.DrawCircle(center, 20 / this.photoClipper.matrix.ScaleX, this.photoClipper.cornerStroke);
			}

			// Captures everything drawn, overlays included, for BtControl_Click to save.
			this.snapshot = surface.Snapshot();
		}

		/// <summary>
		/// Returns the label text and, as a side effect, writes the visible photo's entry in
		/// anzahl. A single photo shows just its count. With several, anzahl [12,0,7] at PhotoIndex
		/// 2 gives "7/19". Outside marking mode the entry is set to 0.
		/// </summary>
		private string Anzahl()
		{
			if (this.photos.Count == 0) return "";
			else if(this.photos.Count ==1)
			{
				if (this.photoClipper.CanMarkLogs == false)
				{
					this.anzahl[PhotoIndex] = 0;
					return "";
				}
				else
				{
					this.anzahl[PhotoIndex] = this.photoClipper.logMarks.Circles.Count;
					return this.photoClipper.logMarks.Circles.Count.ToString();
				}
			}
			else
			{
				if (this.photoClipper.CanMarkLogs == false) this.anzahl[PhotoIndex] = 0;
				else this.anzahl[PhotoIndex] = this.photoClipper.logMarks.Circles.Count;
				int sum = 0;
				for (int i = 0; i < this.anzahl.Count; i++) sum = sum + this.anzahl[i];
				return this.anzahl[PhotoIndex].ToString() + "/" + sum.ToString();
			}
		}
		public void btLarge_Clicked(object sender, EventArgs e)
		{
		}
		public void btMiddle_Clicked(object sender, EventArgs e)
		{
		}
		public void btSmall_Clicked(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Encodes a counter as (n+15)² · 11 shifted left by 10 bits; Crypt(1) = 256 · 11 = 2816,
		/// shifted to 2883584.
		/// </summary>
		private long Crypt(long num)
		{
			num = num + 15;
			num = num * num;
			long ans = num * 11;
			ans = ans << 10;
			return ans;
		}
		/// <summary>
		/// Reverses Crypt: 2883584 &gt;&gt; 10 = 2816, 2816 / 11 = 256, √256 - 15 = 1. A value not
		/// divisible by 11 after the shift yields long.MaxValue.
		/// </summary>
		private long Decrypt(long num)
		{
			long ans = num >> 10;
			if (ans % 11 == 0)
				return (int)Math.Sqrt(ans / 11) - 15;
			else
				return long.MaxValue;
		}
		/// <summary>
		/// Keeps a day stamp and an encoded day counter in the registry and checks the stored
		/// license against the two keys read in the constructor. Without a match it computes the
		/// remaining demo days and writes them into the Globals fields.
		/// </summary>
		public void Lizenzierung()
		{
			string reglic = null;
			long realdays, realnum;
			// The whole days since DateTime.MinValue serve as the day stamp, and Crypt(1) is the
			// counter used when nothing is stored yet.
			TimeSpan time = DateTime.Now - DateTime.MinValue;
			realdays = time.Days;
			realnum = Crypt(1);
			long daysleft = -1;

			Microsoft.Win32.RegistryKey k1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE");
			Microsoft.Win32.RegistryKey k2 = k1.CreateSubKey("Ixrira");
			Microsoft.Win32.RegistryKey k3 = k2.CreateSubKey("MRNG");
			// The last subkey's name is built from characters 1 to 4 of the software version
			// string.
			Microsoft.Win32.RegistryKey k4 = k3.CreateSubKey("FOM" + ClassAppBase.GetSwVersion().Substring(1, 4));

			if (k1 != null)
			{
				if (k2 != null)
				{
					if (k3 != null)
					{
						if (k4 != null)
						{
							// A missing value makes the cast or int.Parse throw; the empty catch
							// then keeps whatever was read before the failure, plus the defaults
							// for the rest.
							try
							{
								reglic = (string)k4.GetValue("LIC3");
								realdays = int.Parse((string)k4.GetValue("LIC0"));
								realnum = int.Parse((string)k4.GetValue("LIC1"));
							}
							catch { }
						}
					}
				}
			}


			// On a day other than the stored one the counter is decoded, increased and re-encoded,
			// so it grows once per distinct day of use; Crypt(3) becomes Crypt(4). An undecodable
			// counter stays at long.MaxValue.
			if (realdays != time.Days)
			{
				Globals.showdemoonceadayfom = true;
				realdays = time.Days;
				long decr = Decrypt(realnum);
				if (decr == long.MaxValue)
					realnum = decr;
				else
					realnum = Crypt(decr + 1);
			}

			// Despite the name, this holds the decoded number of counted days.
			daysleft = Decrypt(realnum);

			Globals.fomlicense = strLizFomBerBasis;
			Globals.fomlicenseAlgiz = strLizFomBerBasisAlgiz;

			bool bFound = false;
			// The registry license is accepted if it equals either key; the second key only counts
			// when it is non-null.
			if (reglic == strLizFomBerBasis)
			{
				bFound = true;
				Globals.fomlicensereg = strLizFomBerBasis;
			}
			if (reglic == strLizFomBerBasisAlgiz && strLizFomBerBasisAlgiz != null)

			{
				bFound = true;
				Globals.fomlicensereg = strLizFomBerBasisAlgiz;
			}
			// A configuration value equal to a key is copied into the registry so later runs find
			// it there directly.
			if (Globals.theApp.ReadKonfig("LIC_FOM") == strLizFomBerBasis && !bFound)
			{
				k4.SetValue("LIC3", strLizFomBerBasis, Microsoft.Win32.RegistryValueKind.String);
				bFound = true; Globals.fomlicensereg = strLizFomBerBasis;
			}
			if (Globals.theApp.ReadKonfig("LIC_GV") == strLizFomBerBasisAlgiz && strLizFomBerBasisAlgiz != null && !bFound)
			{
				k4.SetValue("LIC3", strLizFomBerBasisAlgiz, Microsoft.Win32.RegistryValueKind.String);
				bFound = true; Globals.fomlicensereg = strLizFomBerBasisAlgiz;
			}
			// In demo mode two specific LIC_FOM values change the demo length and drop the day
			// count from the message; all other values use 15 days.
			if (!bFound)
			{
				bool demoauthor = true;
				int demodays = 15;
				if (Globals.theApp.ReadKonfig("LIC_FOM") == "473830")
				{
					demodays = 30;
					demoauthor = false;
				}
				if (Globals.theApp.ReadKonfig("LIC_FOM") == "47380")
				{
					demodays = 15;
					demoauthor = false;
				}

				// The day stamp and counter are written back only on this unlicensed path.
				k4.SetValue("LIC0", realdays.ToString(), Microsoft.Win32.RegistryValueKind.String);
				k4.SetValue("LIC1", realnum.ToString(), Microsoft.Win32.RegistryValueKind.String);

				// Remaining days are the demo length minus the counted days; a counter of 4 with
				// 15 demo days gives 11 and the text "Demoversion (11 Tage)".
				long daysleftdemo = demodays - daysleft;
				if (daysleftdemo < 1)
				{
					Globals.fomerror = "Demoversion (Demo-Zeitraum abgelaufen)";
					Globals.fomdays = "0";
					return;
				}

				if (demoauthor)
				{
					string tmp = "";
					if (daysleftdemo == 1) tmp = "Demoversion (xxx Tag)".Replace("xxx", daysleftdemo.ToString());
					else tmp = "Demoversion (xxx Tage)".Replace("xxx", daysleftdemo.ToString());
					Globals.fomerror = tmp;
					Globals.fomdays = daysleftdemo.ToString();
				}
				else
				{
					string tmp = "Demoversion";
					Globals.fomerror = tmp;
					Globals.fomdays = daysleftdemo.ToString();
				}
			}

			k4.Close();
			k3.Close();
			k2.Close();
			k1.Close();
		}
		/// <summary>
		/// Each press adds 0.5 to the scale and shifts the pan by a quarter of the fitted image
		/// times the previous scale. A 1000x750 fit at scale 1 gives TransX -250, TransY -187.5 and
		/// scale 1.5.
		/// </summary>
		private void BtPlus_Click(object sender, EventArgs e)
		{
			if (this.photos.Count == 0) return;

			// The fit is computed from the host size, the same size every view is given when it is
			// created.
			float scale1 = Math.Min((float)this.canvasViewHost.Width / this.photoClipper.bitmap.Width, (float)this.canvasViewHost.Height / this.photoClipper.bitmap.Height);
			float x1 = (int)(this.canvasViewHost.Width - scale1 * this.photoClipper.bitmap.Width) / 2;
			float y1 = (int)(this.canvasViewHost.Height - scale1 * this.photoClipper.bitmap.Height) / 2;
			SKRect bitmapRect2 = new SKRect(x1, y1, x1 + scale1 * this.photoClipper.bitmap.Width, y1 + scale1 * this.photoClipper.bitmap.Height);

			this.photoClipper.matrix.TransX = this.photoClipper.matrix.TransX - bitmapRect2.Width * this.photoClipper.matrix.ScaleX * 0.25f;
			this.photoClipper.matrix.TransY = this.photoClipper.matrix.TransY - bitmapRect2.Height * this.photoClipper.matrix.ScaleY * 0.25f;

			this.photoClipper.matrix.ScaleX = this.photoClipper.matrix.ScaleX + 0.5f;
			this.photoClipper.matrix.ScaleY = this.photoClipper.matrix.ScaleY + 0.5f;


			this.photoClipper.Invalidate();
		}

		/// <summary>
		/// Reverses a zoom step, and resets to identity once the scale reaches 1 or less, so
		/// zooming out never shrinks the image below its fitted size.
		/// </summary>
		private void BtMinus_Click(object sender, EventArgs e)
		{
			if (this.photos.Count == 0) return;

			float scale1 = Math.Min((float)this.canvasViewHost.Width / this.photoClipper.bitmap.Width, (float)this.canvasViewHost.Height / this.photoClipper.bitmap.Height);
			float x1 = (int)(this.canvasViewHost.Width - scale1 * this.photoClipper.bitmap.Width) / 2;
			float y1 = (int)(this.canvasViewHost.Height - scale1 * this.photoClipper.bitmap.Height) / 2;
			SKRect bitmapRect2 = new SKRect(x1, y1, x1 + scale1 * this.photoClipper.bitmap.Width, y1 + scale1 * this.photoClipper.bitmap.Height);

			this.photoClipper.matrix.TransX = this.photoClipper.matrix.TransX + bitmapRect2.Width * this.photoClipper.matrix.ScaleX * 0.25f;
			this.photoClipper.matrix.TransY = this.photoClipper.matrix.TransY + bitmapRect2.Height * this.photoClipper.matrix.ScaleY * 0.25f;


			this.photoClipper.matrix.ScaleX = this.photoClipper.matrix.ScaleX - 0.5f;
			this.photoClipper.matrix.ScaleY = this.photoClipper.matrix.ScaleY - 0.5f;
			if (this.photoClipper.matrix.ScaleX <= 1)
			{
				this.photoClipper.matrix.ScaleX = 1;
				this.photoClipper.matrix.ScaleY = 1;
				this.photoClipper.matrix.TransX = 0;
				this.photoClipper.matrix.TransY = 0;
			}

			this.photoClipper.Invalidate();
		}
		/// <summary>
		/// Re-scans the same folder and pattern as InitDialog and also finds the next free
		/// two-digit suffix.
		/// </summary>
		private void GetFiles()
		{
			DirectoryInfo di = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
			var files = di.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");

			int count = files.Length;
			var filenames = new string[count];
			for (int i = 0; i < count; i++)
			{
				filenames[i] = files[i].FullName;
			}

			int next = 1;
			for (int i = 0; i < count; i++)
			{
				filenames[i] = files[i].FullName;
				// Reads the two characters just before ".jpg"; "...#07.jpg" yields 7, so next
				// becomes 8, and with no files next stays 1.
				int num = theApp.ConvertToInt(filenames[i].Substring(filenames[i].Length - 6, 2));
				if (num >= next) next = num + 1;
			}

			//alphanummerisch sortieren
			for (int i = 0; i < count; i++)
			{
				for (int j = 1; j < count; j++)
				{
					if (filenames[j - 1].CompareTo(filenames[j]) > 0)
					{
						string tmp = filenames[j - 1];
						filenames[j - 1] = filenames[j];
						filenames[j] = tmp;
					}
				}
			}

			this.m_files = filenames;
			this.m_count = count;
			this.m_next = next;
		}

		/// <summary>
		/// Copies each selected JPEG into the photo folder under the next free suffix and appends a
		/// view, bitmap and zero count for it. A cancelled dialog adds nothing.
		/// </summary>
		private void BtImport_Click(object sender, EventArgs e)
		{
			List<FileInfo> files = new List<FileInfo>();
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Image Files(*.jpg; *.jpeg)|*.jpg; *.jpeg";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				foreach (string files2 in dialog.FileNames)
				{
					files.Add(new FileInfo(files2));
				}
			}
			if (files != null)
			{
				foreach(FileInfo file in files)
				{
					// Re-scanning before each copy makes m_next account for the file copied in the
					// previous pass.
					GetFiles();
					string destFile;
					// The suffix is formatted with two digits, so 3 becomes "03"; the name holds
					// the list, optionally the L/P values, the UUID, then the suffix.
					if (Globals.bPolterListe) destFile = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + string.Format("{0,2:00}", m_next) + ".jpg";
					else destFile = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + string.Format("{0,2:00}", m_next) + ".jpg";
					
					ClassAppBase.FileCopy(file.FullName, destFile, true);
					
					SKBitmap tmpbmp = SKBitmap.Decode(destFile);
					bmp.Add(tmpbmp);
					this.photos.Add(new PhotoClipperCanvasView(theApp));
					int lastelement = photos.Count - 1;
					this.photos[lastelement].matrix.ScaleX = 1;
					this.photos[lastelement].matrix.ScaleY = 1;
					this.photos[lastelement].matrix.TransX = 0;
					this.photos[lastelement].matrix.TransY = 0;
					this.photos[lastelement].Bounds = new Rectangle(0, 0, this.canvasViewHost.Bounds.Width, this.canvasViewHost.Bounds.Height);

					this.photos[lastelement].SetBitmap(bmp[lastelement]);
					this.anzahl.Add(0);
				}
				// The page shown stays at PhotoIndex; the new photos are reached with the
				// navigation keys.
				SetPhotoPage();
			}
		}
		/// <summary>
		/// Needs at least three corners; otherwise the whole visible host area becomes the polygon,
		/// converted to canvas coordinates.
		/// </summary>
		private void BtFom_Click(object sender, EventArgs e)
		{
			if (this.photos.Count == 0) return;
			if (this.photoClipper.clippingRegion.Corners.Count < 3)
			{
				this.photoClipper.clippingRegion.Corners.Clear();

				this.photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(0, 0));

				this.photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(this.canvasViewHost.Bounds.Width, 0));
				this.photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(this.canvasViewHost.Bounds.Width, this.canvasViewHost.Bounds.Height));
				this.photoClipper.clippingRegion.Corners.Add(ConvertToSKPoint(0, this.canvasViewHost.Bounds.Height));
			}
			// The clip happens in the paint forced by Update, so clippedBitmap exists before it
			// is encoded. The timer then runs the detection on the UI thread.
			this.photoClipper.PerformClip = true;
			this.photoClipper.Invalidate();
			this.photoClipper.Update();
			// Captured so the result lands on the view that was clipped even if the page changes
			// before the timer fires.
			PhotoClipperCanvasView clipper = this.photoClipper;

			System.Timers.Timer Timer1 = new System.Timers.Timer();
			Timer1.SynchronizingObject = this;
			Timer1.Start();
			
			Timer1.Interval = 100;
			Timer1.Enabled = true;
			Timer1.Elapsed += async (s, evarg) =>
			{
				// Stopping first makes the handler run only once.
				Timer1.Stop();
				try
				{

					theApp.ShowWaitCursor(true);
					await Task.Delay(100);

					var d = new SKDynamicMemoryWStream();
					// The full-resolution clipped bitmap goes to the detection method as base64
					// JPEG text.
					clipper.clippedBitmap.Encode(d, SKEncodedImageFormat.Jpeg, 100);
					var data = d.DetachAsData();
					Stream stream = data.AsStream();
					byte[] myBinary = new byte[stream.Length];
					stream.Read(myBinary, 0, (int)stream.Length);
					string temp = System.Convert.ToBase64String(myBinary);

					clipper.logMarks.Circles.Clear();

					// The returned circles are in clipped-bitmap pixels, which equal source-bitmap
					// pixels.
					clipper.logMarks.Circles = Methods.Stammzahlerfassung(temp);


					// Maps circles into canvas coordinates with the fit transform; with scale 0.25
					// and y1 25, center (2000,1500) with radius 80 becomes (500,400) with radius
					// 20.
					float scale1 = Math.Min((float)clipper.CanvasSize.Width / clipper.bitmap.Width, (float)clipper.CanvasSize.Height / clipper.bitmap.Height);
					float x1 = (clipper.CanvasSize.Width - scale1 * clipper.bitmap.Width) / 2;
					float y1 = (clipper.CanvasSize.Height - scale1 * clipper.bitmap.Height) / 2;

					for (int i = 0; i < clipper.logMarks.Circles.Count; i++)
					{
						clipper.logMarks.Circles[i].center.X = (float)((clipper.logMarks.Circles[i].center.X * scale1) + x1);
						clipper.logMarks.Circles[i].center.Y = (float)((clipper.logMarks.Circles[i].center.Y * scale1) + y1);
						clipper.logMarks.Circles[i].radius = (float)(clipper.logMarks.Circles[i].radius * scale1);
					}

					// The polygon is removed once detection has run, so only the circles are
					// drawn.
					clipper.clippingRegion.Corners.Clear();
					clipper.Invalidate();
					clipper.CanMarkLogs = true;
					// The average radius defaults to 40 when nothing was found; otherwise it is
					// the mean of the scaled radii.
					clipper.avgRadius = 40;
					if (clipper.logMarks.Circles.Count > 0)
					{
						float sum = 0;
						for (int i = 0; i < clipper.logMarks.Circles.Count; i++) sum = sum + clipper.logMarks.Circles[i].radius;
						clipper.avgRadius = sum / clipper.logMarks.Circles.Count;
					}

					theApp.ShowWaitCursor(false);
				}
				catch (Exception ex)
				{
					theApp.ShowWaitCursor(false);
					theApp.ShowMessageOk(ex.Message);
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Timer1.Dispose();	
			};
			
		}
		/// <summary>
		/// Clears corners, circles and touch state on the visible view only; its entry in anzahl
		/// returns to 0 on the next paint via Anzahl.
		/// </summary>
		private void BtReset_Click(object sender, EventArgs e)
		{
			if (this.photos.Count == 0) return;
			this.photoClipper.clippingRegion.Corners.Clear();
			this.photoClipper.logMarks.Circles.Clear();
			this.photoClipper.touchPoints = new Dictionary<int, PhotoClipperCanvasView.TouchPoint>();
			this.photoClipper.CanMarkLogs = false;
			this.photoClipper.Invalidate();
		}

		private void BtControl_Click(object sender, EventArgs e)
		{
			string destfile;
			// The name carries "#K#" and the one-based page number, so repeating this overwrites
			// that page's file, which File.Create truncates.
			if (Globals.bPolterListe) destfile = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#K#" + string.Format("{0,2:00}", this.PhotoIndex + 1) + ".jpg";
			else destfile = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#K#" + string.Format("{0,2:00}", this.PhotoIndex + 1) + ".jpg";
			// Nothing is written until there are photos and a first paint has produced a snapshot.
			if (this.photos.Count == 0 || this.snapshot == null) return;
			using (Stream stream = File.Create(destfile))
			{
				var data = this.snapshot.Encode(SKEncodedImageFormat.Jpeg, 100);
				data.SaveTo(stream);
			}
			theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Kontrollbild wurde gespeichert."));
		}

		/// <summary>
		/// Saves state, then sets Hilf to the total of all per-photo counts before switching forms.
		/// </summary>
		private void BtApply_Click(object sender, EventArgs e)
		{
			if (this.photos.Count == 0) return;
			SaveStatus();
			base.Hilf = 0;
			for (int i = 0; i < anzahl.Count; i++)base.Hilf += anzahl[i];
			for (int i = 1; i < photos.Count; i++)
			{
				bmp[i].Dispose();
			}
			Globals.theApp.SwitchToForm("FormSelPolter");
		}

		/// <summary>
		/// Writes Root/Photo elements in view order, each with Circle (X, Y, Radius) and Corner (X,
		/// Y) children in canvas coordinates; the file is named after the UUID and replaced whole
		/// on every save.
		/// </summary>
		private void SaveStatus()
		{
			string path = Globals.fotopath + Globals.strSlash + "SZE_DATA";
			if (!Directory.Exists(path))Directory.CreateDirectory(path);
			
			path = path + Globals.strSlash + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + ".xml";

			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Root");
			doc.AppendChild(root);
			
			for (int i = 0; i < photos.Count; i++)
			{
				var el1 = doc.CreateElement("Photo");
				root.AppendChild(el1);

				for (int j = 0; j < photos[i].logMarks.Circles.Count; j++)
				{
					var el2 = doc.CreateElement("Circle");
					el1.AppendChild(el2);

					var el4 = doc.CreateElement("X");
					el4.InnerText = photos[i].logMarks.Circles[j].center.X.ToString();
					el2.AppendChild(el4);

					el4 = doc.CreateElement("Y");
					el4.InnerText = photos[i].logMarks.Circles[j].center.Y.ToString();
					el2.AppendChild(el4);

					el4 = doc.CreateElement("Radius");
					el4.InnerText = photos[i].logMarks.Circles[j].radius.ToString();
					el2.AppendChild(el4);
				}



				for (int j = 0; j < photos[i].clippingRegion.Corners.Count; j++)
				{
					var el2 = doc.CreateElement("Corner");
					el1.AppendChild(el2);

					var el4 = doc.CreateElement("X");
					el4.InnerText = photos[i].clippingRegion.Corners[j].X.ToString();
					el2.AppendChild(el4);

					el4 = doc.CreateElement("Y");
					el4.InnerText = photos[i].clippingRegion.Corners[j].Y.ToString();
					el2.AppendChild(el4);

				}
			}

			doc.Save(path);
		}
		/// <summary>
		/// Restores saved marks by position: Photo element i goes to photos[i], and elements beyond
		/// the photo count are ignored.
		/// </summary>
		private void LoadStatus()
		{
			try
			{
				string path = Globals.fotopath + Globals.strSlash + "SZE_DATA";
				if (!Directory.Exists(path)) Directory.CreateDirectory(path);

				// Same path as SaveStatus, so a record's state follows its UUID.
				path = path + Globals.strSlash + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + ".xml";

				if (File.Exists(path))
				{

					XmlDocument doc = new XmlDocument();
					// With no resolver, Load does not fetch external resources referenced by the
					// file.
					doc.XmlResolver = null;
					doc.Load(path);

					XmlNode node = doc.SelectSingleNode("Root");
					XmlNodeList nodelist = node.SelectNodes("Photo");
					if (nodelist != null)
					{
						for (int i = 0; i < nodelist.Count; i++)
						{
							if (this.photos.Count > i)
							{
								this.photos[i].CanMarkLogs = false;
								XmlNodeList nodelist1 = nodelist[i].SelectNodes("Circle");
								for (int j = 0; j < nodelist1.Count; j++)
								{
									// The values are parsed with theApp.ConvertToDouble, and each
									// circle is appended to any circles already on the view.
									this.photos[i].logMarks.Circles.Add(
										new SKCircle()
										{
											center = new SKPoint((float)theApp.ConvertToDouble(nodelist1[j].SelectSingleNode("X").InnerText), (float)theApp.ConvertToDouble(nodelist1[j].SelectSingleNode("Y").InnerText)),
											radius = (float)theApp.ConvertToDouble(nodelist1[j].SelectSingleNode("Radius").InnerText)
										});
									// Marking mode is switched on only if at least one circle was
									// loaded.
									this.photos[i].CanMarkLogs = true;
								}
								// The count is restored directly, so "current/sum" labels are
								// correct before any photo is painted.
								this.anzahl[i] = nodelist1.Count;
								// Corners are appended after the circles.
								XmlNodeList nodelist2 = nodelist[i].SelectNodes("Corner");
								for (int j = 0; j < nodelist2.Count; j++)
								{
									this.photos[i].clippingRegion.Corners.Add(
										new SKPoint((float)theApp.ConvertToDouble(nodelist2[j].SelectSingleNode("X").InnerText), (float)theApp.ConvertToDouble(nodelist2[j].SelectSingleNode("Y").InnerText)));
								}

							}
						}
					}
				}
			}
			catch { }
		}
	

		/// <summary>
		/// Disposes the designer container when present before the base form cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code		

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.btLarge = new Sense.MyButton();
			this.btMiddle = new Sense.MyButton();
			this.btSmall = new Sense.MyButton();
			this.LogsCount = new Sense.MyLabel();
			this.PageCount= new Sense.MyLabel();
			this.canvasViewHost = new System.Windows.Forms.Panel();
			this.photoClipper = new PhotoClipperCanvasView(base.theApp);


			this.SuspendLayout();

			this.btPlus.ImageDefault = Keyboards.bmpPlus;
			this.btPlus.FocusedBorderColor = Color.Transparent;
			this.btPlus.PressedBorderColor = Color.Transparent;
			this.btPlus.PressedBorderColor = Color.Transparent;
			this.btPlus.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btPlus.StretchImage = true;
			this.btPlus.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btPlus.Style = 2;			
			this.btPlus.Click += new EventHandler(this.BtPlus_Click);

			this.btMinus.ImageDefault = Keyboards.bmpMinus;
			this.btMinus.FocusedBorderColor = Color.Transparent;
			this.btMinus.PressedBorderColor = Color.Transparent;
			this.btMinus.PressedBorderColor = Color.Transparent;
			this.btMinus.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btMinus.StretchImage = true;
			this.btMinus.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btMinus.Style = 2;			
			this.btMinus.Click += new EventHandler(this.BtMinus_Click);

			this.btImport.ImageDefault = Keyboards.bmpOpen;
			this.btImport.FocusedBorderColor = Color.Transparent;
			this.btImport.PressedBorderColor = Color.Transparent;
			this.btImport.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btImport.StretchImage = true;
			this.btImport.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btImport.Style = 2;			
			this.btImport.Click += new EventHandler(this.BtImport_Click);

			this.btFom.ImageDefault = Keyboards.bmpStammzahl;
			this.btFom.FocusedBorderColor = Color.Transparent;
			this.btFom.PressedBorderColor = Color.Transparent;
			this.btFom.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btFom.StretchImage = true;
			this.btFom.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btFom.Style = 2;			
			this.btFom.Click += new EventHandler(this.BtFom_Click);

			this.btReset.ImageDefault = Keyboards.bmpDelete;
			this.btReset.FocusedBorderColor = Color.Transparent;
			this.btReset.PressedBorderColor = Color.Transparent;
			this.btReset.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btReset.StretchImage = true;
			this.btReset.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btReset.Style = 2;			
			this.btReset.Click += new EventHandler(this.BtReset_Click);

			this.btControl.ImageDefault = Keyboards.bmpBackup;
			this.btControl.FocusedBorderColor = Color.Transparent;
			this.btControl.PressedBorderColor = Color.Transparent;
			this.btControl.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btControl.StretchImage = true;
			this.btControl.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btControl.Style = 2;			
			this.btControl.Click += new EventHandler(this.BtControl_Click);

			this.btApply.ImageDefault = Keyboards.bmpUpload;
			this.btApply.FocusedBorderColor = Color.Transparent;
			this.btApply.PressedBorderColor = Color.Transparent;
			this.btApply.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btApply.StretchImage = true;
			this.btApply.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btApply.Style = 2;			
			this.btApply.Click += new EventHandler(this.BtApply_Click);

			this.LogsCount.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.PageCount.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;

			
			this.photoClipper.PaintSurface += this.OnCanvasViewPaintSurface;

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

		#endregion
	}
}
