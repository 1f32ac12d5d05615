using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sense;
using SkiaSharp;
using Xunit;
using sz = Stammzahlerfassung;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class FotoTests
	{
		private readonly AppFixture fx;

		public FotoTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Polter-Über → FormPolter (camera icon) → FormFoto: the stand-in camera shows the image from MRNG_KAMERA_BILD, Enter
		/// saves it as &lt;LISTE&gt;#…#&lt;UUID&gt;#&lt;Zeit&gt;.jpg in the resolution the program chooses; delete removes it.
		/// </summary>
		[Fact]
		public void FotoWirdUnterPolterGespeichert()
		{
			fx.Lauf(typeof(FotoTests), nameof(FotoAblauf));
		}

		/// <summary>
		/// SZE-Über → FormSelStammzahl "Neu" → FormHoeheBer (FOM) → FormFom: photo through "Öffnen"/camera, three circles and the
		/// scale set by hand; "Zählen" saves SZE_DATA/&lt;UUID&gt;.xml, Calc("HA") shows piece count and FM in FormHoeheBer,
		/// and on the next opening the circles are on the photo again.
		/// </summary>
		[Fact]
		public void StammzahlAusFotoMarken()
		{
			fx.Lauf(typeof(FotoTests), nameof(StammzahlAblauf));
		}

		/// <summary>
		/// SZE-Über → FormSelStammzahl "Neu" → FormHoeheBer (FOM) → FormFom for a pile without a photo: "Kontrollbild" saves
		/// no control image (neither an empty one nor the last photo shown for another pile) and FormFom stays open; the camera
		/// closed without a photo returns to FormFom.
		/// </summary>
		[Fact]
		public void KontrollbildOhneFoto()
		{
			fx.Lauf(typeof(FotoTests), nameof(KontrollbildAblauf));
		}

		/// <summary>Camera image (logs as circles on a wood background) in the program folder; MRNG_KAMERA_BILD holds for the whole process.</summary>
		private static void Kamerabild()
		{
			string datei = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kamera.png");
			using (var b = new Bitmap(640, 480))
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(Color.SaddleBrown);
				foreach (var (x, y, r) in new[] { (150, 150, 60), (330, 160, 70), (500, 170, 55), (240, 330, 65), (420, 340, 60) })
				{
					g.FillEllipse(Brushes.BurlyWood, x - r, y - r, 2 * r, 2 * r);
					g.DrawEllipse(new Pen(Color.Sienna, 6), x - r, y - r, 2 * r, 2 * r);
				}
				b.Save(datei, ImageFormat.Png);
			}
			Environment.SetEnvironmentVariable("MRNG_KAMERA_BILD", datei);
		}

		private static string[] Fotos(string liste)
		{
			string uuid = Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue();
			return Directory.GetFiles(Path.Combine(Globals.fotopath, liste), "*#" + uuid + "#*.jpg");
		}

		private static void FotoAblauf()
		{
			App app = Globals.theApp;
			Kamerabild();
			Hilfe.NeueListe("8401");
			app.formSelFile.btPolter_Click(null, EventArgs.Empty);
			app.formSelPolter.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formPolter, app.activeForm);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(app.formPolter, "tbPOLTER"), "7");
			Hilfe.Klick(app.formPolter, "btFOTO_Click");
			Assert.Same(app.formFoto, app.activeForm);
			// No photo yet: the camera starts after 200 ms, Enter takes the picture.
			Sitzung.Warten(600);
			app.formFoto.btEnter_Click(null, EventArgs.Empty);
			string[] fotos = Fotos("8401");
			Assert.True(fotos.Length == 1, "Fotos: " + fotos.Length + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Assert.StartsWith("8401#", Path.GetFileName(fotos[0]));
			using (var b = new Bitmap(fotos[0])) Assert.Equal(new Size(app.iFotoWidth, app.iFotoHeight), b.Size);
			Sitzung.Antwort = t => DialogResult.Yes;
			Hilfe.Klick(app.formFoto, "btDel_Click");
			Assert.Empty(Fotos("8401"));
			// Without photos back to camera mode; closing returns to the Polter.
			Sitzung.Warten(600);
			app.formFoto.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formPolter, app.activeForm);
		}

		private static void StammzahlAblauf()
		{
			App app = Globals.theApp;
			Kamerabild();
			long idFile = Hilfe.NeueListe("8402");
			// List screen, tab "Ausdruck", key "Stammzahl erfassung" (SZE-Über), then "Neu" and the species key.
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btTab3"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btStammzahl"));
			Assert.Same(app.formSelStammzahl, app.activeForm);
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? DialogResult.No : (DialogResult?)null;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelStammzahl, "btNeu"));
			FormHoeheBer ber = app.formHoeheBer;
			Assert.Same(ber, app.activeForm);
			Hilfe.Antippen(TastenTests.Taste(ber, "FI"));
			// The shipped SZE mask shows no sort, AHL or conversion factor field (the volume needs the AHL): set directly.
			foreach (var (feld, wert) in new[] { ("tbHS", "IS"), ("tbAHL", "0,80"), ("tbUFakt", "0,70") })
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(ber, feld), wert);
			ZurFom(ber);
			FormFom fom = app.formFom;
			// "Öffnen" → "Kamera": FormFoto takes a photo, closing returns and FormFom loads it.
			Sitzung.Antwort = t => t.Contains("Galerie") ? DialogResult.No : (DialogResult?)null;
			Hilfe.Klick(fom, "BtImport_Click");
			Assert.Same(app.formFoto, app.activeForm);
			Sitzung.Warten(600);
			app.formFoto.btEnter_Click(null, EventArgs.Empty);
			app.formFoto.btClose_Click(null, EventArgs.Empty);
			Assert.Same(fom, app.activeForm);
			var photos = Hilfe.Feld<System.Collections.Generic.List<sz.PhotoClipperCanvasView>>(fom, "photos");
			Assert.Single(photos);
			Sitzung.Warten(300);
			// The stand-in detection finds no log; the logs are set by hand, with 1 m = 500 points.
			sz.PhotoClipperCanvasView p = photos[0];
			var kreise = new[] { (150f, 150f, 40f), (330f, 160f, 45f), (240f, 330f, 42f) };
			foreach (var (x, y, r) in kreise) p.logMarks.Circles.Add(new sz.SKCircle { center = new SKPoint(x, y), radius = r });
			p.CanMarkLogs = true;
			p.clippingRegion.scalePoint1 = new SKPoint(100, 100);
			p.clippingRegion.scalePoint2 = new SKPoint(400, 500);
			Hilfe.Klick(fom, "BtFom_Click");
			Assert.True(Sitzung.WartenBis(() => app.activeForm == ber, 5000), "aktiv: " + app.activeForm);
			Sitzung.Warten(1000);
			double ahl = app.ConvertToDouble(ber.Field("AHL").lVal) / 100;
			double summe = kreise.Sum(k => Math.PI * Math.Pow(k.Item3 / 500.0, 2) * ahl);
			Assert.Equal("3", Hilfe.Feld<TextBoxDb>(ber, "tbSTUECK").Text.Trim());
			Assert.Equal((long)(summe * 100), ber.Field("FM").lVal);
			Assert.True(File.Exists(Path.Combine(Globals.fotopath, "SZE_DATA", app.dsPolterdaten.Field("UUID").GetNoSpacesValue() + ".xml")));
			// Open again: the saved circles are on the photo.
			ZurFom(ber);
			photos = Hilfe.Feld<System.Collections.Generic.List<sz.PhotoClipperCanvasView>>(fom, "photos");
			Assert.Equal(kreise.Select(k => (k.Item1, k.Item2, k.Item3)), photos[0].logMarks.Circles.Select(c => (c.center.X, c.center.Y, c.radius)));
			Assert.Equal(500.0, photos[0].MeterInPx, 3);
		}

		private static void KontrollbildAblauf()
		{
			App app = Globals.theApp;
			Hilfe.NeueListe("8403");
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btTab3"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btStammzahl"));
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? DialogResult.No : (DialogResult?)null;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelStammzahl, "btNeu"));
			FormHoeheBer ber = app.formHoeheBer;
			Assert.Same(ber, app.activeForm);
			// Tapping another field and then Holzart shows the species keys, whatever keyboard an earlier visit left.
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(ber, "tbFM"));
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(ber, "tbHA"));
			Hilfe.Antippen(TastenTests.Taste(ber, "FI"));
			ZurFom(ber);
			FormFom fom = app.formFom;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(fom, "btControl"));
			Assert.Same(fom, app.activeForm);
			string ordner = Path.Combine(Globals.fotopath, "8403");
			Assert.True(!Directory.Exists(ordner) || Directory.GetFiles(ordner, "*#K#*.jpg").Length == 0, "Kontrollbild ohne Foto gespeichert");
			// "Öffnen" → "Kamera" for this pile without photos, closed without taking one: back at FormFom.
			Sitzung.Antwort = t => t.Contains("Galerie") ? DialogResult.No : (DialogResult?)null;
			Hilfe.Klick(fom, "BtImport_Click");
			Assert.Same(app.formFoto, app.activeForm);
			app.formFoto.btClose_Click(null, EventArgs.Empty);
			Assert.True(Sitzung.WartenBis(() => app.activeForm == fom, 5000), "aktiv: " + app.activeForm);
		}

		/// <summary>Taps the FOM key of the SZE screen: past the trial notice it saves and opens FormFom.</summary>
		private static void ZurFom(FormHoeheBer ber)
		{
			App app = Globals.theApp;
			Hilfe.Antippen(TastenTests.Taste(ber, "FOM"));
			Assert.True(Sitzung.WartenBis(() => app.activeForm == app.formFom, 5000), "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
		}
	}
}
