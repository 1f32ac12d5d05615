// Replaces the class PrintCE of the commercial PrintCE.NET print library (IneSoft; not served).
// It lives here in the Rundholz assembly because its enums and PrintInfo are in PrintCENET.cs.
// Working replacement for the one output the print menu uses, the PDF printer (printer 9): the
// drawing calls are rendered into the file PDFFile through SkiaSharp's PDF document
// (SKDocument.CreatePdf). Paper is A4 (landscape when PrintInfo.portrait is false); coordinates are
// in MeasureUnit and start at the top-left corner inside the margins. Other printers and ports
// (serial/Bluetooth/USB devices) are not available: SilentPrintSetup refuses them.
using System;
using System.Drawing;
using SkiaSharp;

namespace PrintCENET
{
	public class PrintCE
	{
		private SKFileWStream stream;
		private SKDocument doc;
		private SKCanvas canvas;
		private float papierBreite = 595.3f;
		private float papierHoehe = 841.9f;

		public MeasureUnit MeasureUnit { get; set; } = MeasureUnit.kPoints;
		public bool SilentMode { get; set; }
		public string PDFFile { get; set; }
		public double LeftMargin { get; set; }
		public double RightMargin { get; set; }
		public double TopMargin { get; set; }
		public double BottomMargin { get; set; }
		public string FontName { get; set; } = "Arial";
		/// <summary>Font size in points.</summary>
		public double FontSize { get; set; } = 10;
		public bool FontBold { get; set; }
		public bool FontUnderline { get; set; }
		public Color TextColor { get; set; } = Color.Black;
		public Color FillColor { get; set; } = Color.White;
		public Color LineColor { get; set; } = Color.Black;

		/// <summary>Width of the page inside the margins, in MeasureUnit.</summary>
		public double PageWidth => papierBreite / Faktor - LeftMargin - RightMargin;

		/// <summary>Height of the page inside the margins, in MeasureUnit.</summary>
		public double PageHeight => papierHoehe / Faktor - TopMargin - BottomMargin;

		/// <summary>Points per MeasureUnit.</summary>
		private float Faktor
		{
			get
			{
				switch (MeasureUnit)
				{
					case MeasureUnit.kInches: return 72f;
					case MeasureUnit.kMillimeters: return 72f / 25.4f;
					case MeasureUnit.kCentimeters: return 72f / 2.54f;
					case MeasureUnit.kPixels: return 0.75f;
					default: return 1f;
				}
			}
		}

		public void Init(string key)
		{
		}

		public void UnInit()
		{
			Schliessen();
		}

		public bool SilentPrintSetup(IntPtr hwnd, PrintInfo info)
		{
			if (info.printer != 9 || string.IsNullOrEmpty(PDFFile)) return false;
			papierBreite = info.portrait ? 595.3f : 841.9f;
			papierHoehe = info.portrait ? 841.9f : 595.3f;
			return true;
		}

		public int StartDoc()
		{
			Schliessen();
			stream = new SKFileWStream(PDFFile);
			if (!stream.IsValid)
			{
				Schliessen();
				return -1;
			}
			doc = SKDocument.CreatePdf(stream);
			NewPage();
			return 0;
		}

		/// <summary>Ends the current page and begins the next one.</summary>
		public void NewPage()
		{
			if (canvas != null) doc.EndPage();
			canvas = doc.BeginPage(papierBreite, papierHoehe);
			canvas.Translate((float)LeftMargin * Faktor, (float)TopMargin * Faktor);
		}

		/// <summary>Finishes the PDF file; 0 means success.</summary>
		public int EndDoc()
		{
			if (doc == null) return -1;
			doc.EndPage();
			doc.Close();
			canvas = null;
			Schliessen();
			return 0;
		}

		public void DrawText(string text, double x, double y)
		{
			DrawAlignedText(text, x, y, TextHorAlign.hLeft, TextVertAlign.vTop);
		}

		/// <summary>x/y is the left, right or centre point and the top, bottom or middle of the text.</summary>
		public void DrawAlignedText(string text, double x, double y, TextHorAlign hAlign, TextVertAlign vAlign)
		{
			using (SKPaint p = TextPaint())
			{
				float breite = p.MeasureText(text);
				float hoehe = p.FontSpacing;
				float px = (float)x * Faktor - (hAlign == TextHorAlign.hRight ? breite : hAlign == TextHorAlign.hCenter ? breite / 2 : 0);
				float oben = (float)y * Faktor - (vAlign == TextVertAlign.vBottom ? hoehe : vAlign == TextVertAlign.vCenter ? hoehe / 2 : 0);
				float grundlinie = oben - p.FontMetrics.Ascent;
				canvas.DrawText(text, px, grundlinie, p);
				if (FontUnderline)
				{
					float u = grundlinie + (p.FontMetrics.UnderlinePosition ?? p.FontMetrics.Descent / 2);
					p.StrokeWidth = p.FontMetrics.UnderlineThickness ?? 0.5f;
					canvas.DrawLine(px, u, px + breite, u, p);
				}
			}
		}

		public void DrawLine(double x1, double y1, double x2, double y2)
		{
			using (SKPaint p = StiftPaint()) canvas.DrawLine((float)x1 * Faktor, (float)y1 * Faktor, (float)x2 * Faktor, (float)y2 * Faktor, p);
		}

		/// <summary>Fills the rectangle with FillColor and draws its outline with LineColor.</summary>
		public void DrawRect(double x1, double y1, double x2, double y2)
		{
			SKRect r = new SKRect((float)x1 * Faktor, (float)y1 * Faktor, (float)x2 * Faktor, (float)y2 * Faktor);
			using (SKPaint fuellung = new SKPaint { Color = Farbe(FillColor), Style = SKPaintStyle.Fill, IsAntialias = true }) canvas.DrawRect(r, fuellung);
			using (SKPaint p = StiftPaint()) canvas.DrawRect(r, p);
		}

		public void DrawPicture(string file, double x, double y, double width, double height, bool stretch)
		{
			using (SKBitmap bmp = SKBitmap.Decode(file))
			{
				if (bmp == null) throw new ArgumentException("Bild kann nicht gelesen werden: " + file);
				canvas.DrawBitmap(bmp, new SKRect((float)x * Faktor, (float)y * Faktor, (float)(x + width) * Faktor, (float)(y + height) * Faktor));
			}
		}

		/// <summary>Size of the picture in pixels.</summary>
		public void GetPictureSize(string file, out double width, out double height)
		{
			using (SKCodec codec = SKCodec.Create(file))
			{
				if (codec == null) throw new ArgumentException("Bild kann nicht gelesen werden: " + file);
				width = codec.Info.Width;
				height = codec.Info.Height;
			}
		}

		/// <summary>Line height of the current font, in MeasureUnit.</summary>
		public double GetTextHeight(string text)
		{
			using (SKPaint p = TextPaint()) return p.FontSpacing / Faktor;
		}

		public double GetTextWidth(string text)
		{
			using (SKPaint p = TextPaint()) return p.MeasureText(text) / Faktor;
		}

		private SKPaint TextPaint()
		{
			return new SKPaint
			{
				Typeface = SKTypeface.FromFamilyName(FontName, FontBold ? SKFontStyle.Bold : SKFontStyle.Normal),
				TextSize = (float)FontSize,
				Color = Farbe(TextColor),
				IsAntialias = true
			};
		}

		private SKPaint StiftPaint()
		{
			return new SKPaint { Color = Farbe(LineColor), Style = SKPaintStyle.Stroke, StrokeWidth = 0.5f, IsAntialias = true };
		}

		private static SKColor Farbe(Color c)
		{
			return new SKColor(c.R, c.G, c.B, c.A);
		}

		private void Schliessen()
		{
			doc?.Dispose();
			doc = null;
			canvas = null;
			stream?.Dispose();
			stream = null;
		}
	}
}
