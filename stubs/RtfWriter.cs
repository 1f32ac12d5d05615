// Replaces the RTF generator library "RtfWriter" (API in the style of DotNetRtfWriter; not served)
// that the print menu (FormAusdrMenu) uses. A small working RTF writer of its own: document with
// paper size, margins, font and colour tables; paragraphs with alignment, default and ranged
// character formats (font, size, colour, bold, underline); tables with column widths, header rows,
// cell alignment, backgrounds and borders; JPEG pictures; page header and footer with a page-number
// field. All sizes are in points.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RtfWriter
{
	public enum PaperSize { A4 }
	public enum PaperOrientation { Portrait, Landscape }
	public enum Lcid { German = 1031 }
	public enum Align { Left, Right, Center, Centered = Center }
	public enum AlignVertical { Top, Middle, Bottom, Centered = Middle }
	public enum Direction { Top, Right, Bottom, Left, TopAndBottom }
	public enum FontStyleFlag { Bold, Underline }
	public enum BorderStyle { None, Single }
	public enum ImageFileType { Jpg }

	public static class DefaultValue
	{
		public static string Font = "Times New Roman";
		public static float FontSize = 12;
	}

	public static class RtfUtility
	{
		/// <summary>
		/// The paper argument is ignored here, so every size gets the A4 width: 595.3 pt portrait
		/// or 841.9 pt landscape. The library looks the width up for each paper size, which
		/// includes Letter and A3.
		/// </summary>
		public static float paperWidthInPt(PaperSize paper, PaperOrientation orientation) => orientation == PaperOrientation.Portrait ? 595.3f : 841.9f;

		internal static float paperHeightInPt(PaperSize paper, PaperOrientation orientation) => orientation == PaperOrientation.Portrait ? 841.9f : 595.3f;

		internal static int Twips(float pt) => (int)Math.Round(pt * 20);

		internal static void Escape(StringBuilder sb, string text)
		{
			foreach (char ch in text)
			{
				if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
				else if (ch == '\n') sb.Append("\\line ");
				else if (ch == '\t') sb.Append("\\tab ");
				else if (ch == '\r') { }
				else if (ch > 127) sb.Append("\\u").Append((int)(short)ch).Append('?');
				else sb.Append(ch);
			}
		}
	}

	public class Color
	{
		public Color(System.Drawing.Color color) : this(color.R, color.G, color.B)
		{
		}

		public Color(int red, int green, int blue)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}

		public int Red { get; }
		public int Green { get; }
		public int Blue { get; }
	}

	public class ColorDescriptor
	{
		internal ColorDescriptor(int value) { Value = value; }

		/// <summary>Index in the colour table (from 1; 0 is the automatic colour).</summary>
		internal int Value { get; }
	}

	public class FontDescriptor
	{
		internal FontDescriptor(int value) { Value = value; }

		internal int Value { get; }
	}

	public class FontStyle
	{
		internal bool Bold, Underline;

		public void addStyle(FontStyleFlag flag)
		{
			if (flag == FontStyleFlag.Bold) Bold = true; else Underline = true;
		}
	}

	public class RtfCharFormat
	{
		internal float? size;
		internal int Begin = -1, End = -1;

		public FontDescriptor Font { get; set; }
		public ColorDescriptor FgColor { get; set; }
		public FontStyle FontStyle { get; } = new FontStyle();

		public float FontSize
		{
			get { return size ?? DefaultValue.FontSize; }
			set { size = value; }
		}
	}

	public class Margins
	{
		private readonly float[] werte = { 72, 72, 72, 72 };

		public float this[Direction d]
		{
			get { return werte[d == Direction.TopAndBottom ? 0 : (int)d]; }
			set
			{
				if (d == Direction.TopAndBottom) werte[0] = werte[2] = value; else werte[(int)d] = value;
			}
		}
	}

	public class Border
	{
		private readonly Border[] ziele;
		private float width;
		private BorderStyle style;

		internal Border(params Border[] ziele) { this.ziele = ziele; }

		public float Width
		{
			get { return width; }
			set { width = value; foreach (Border b in ziele) b.Width = value; }
		}

		public BorderStyle Style
		{
			get { return style; }
			set { style = value; foreach (Border b in ziele) b.Style = value; }
		}
	}

	public class Borders
	{
		internal readonly Border[] Seiten = { new Border(), new Border(), new Border(), new Border() };
		private readonly Border obenUnten;

		internal Borders() { obenUnten = new Border(Seiten[0], Seiten[2]); }

		public Border this[Direction d] => d == Direction.TopAndBottom ? obenUnten : Seiten[(int)d];
	}

	/// <summary>Rendering state: the document (fonts, default format) and the size paragraphs inherit.</summary>
	internal class Kontext
	{
		internal RtfDocument Doc;
		internal float Groesse;
		internal bool InTabelle;
	}

	public abstract class RtfBlock
	{
		internal abstract void Render(StringBuilder sb, Kontext k);
	}

	public abstract class RtfBlockList : RtfBlock
	{
		internal readonly List<RtfBlock> Bloecke = new List<RtfBlock>();

		internal virtual Align NeueAusrichtung => Align.Left;

		public RtfParagraph addParagraph()
		{
			var p = new RtfParagraph { Alignment = NeueAusrichtung };
			Bloecke.Add(p);
			return p;
		}

		public RtfImage addImage(string imgFname, ImageFileType imgType)
		{
			var i = new RtfImage(imgFname) { Alignment = NeueAusrichtung };
			Bloecke.Add(i);
			return i;
		}
	}

	public static class RtfFieldControlWord
	{
		public enum FieldType { Page }
	}

	public class RtfParagraph : RtfBlock
	{
		private readonly List<RtfCharFormat> formate = new List<RtfCharFormat>();
		private readonly List<KeyValuePair<int, RtfFieldControlWord.FieldType>> felder = new List<KeyValuePair<int, RtfFieldControlWord.FieldType>>();

		public Align Alignment { get; set; }
		public StringBuilder Text { get; } = new StringBuilder();
		public RtfCharFormat DefaultCharFormat { get; } = new RtfCharFormat();

		public void setText(string text)
		{
			Text.Clear().Append(text);
		}

		/// <summary>Format for the characters begin..end (both inclusive).</summary>
		public RtfCharFormat addCharFormat(int begin, int end)
		{
			var f = new RtfCharFormat { Begin = begin, End = end };
			formate.Add(f);
			return f;
		}

		/// <summary>Field (e.g. the page number) inserted before the character at position.</summary>
		public void addControlWord(int position, RtfFieldControlWord.FieldType type)
		{
			felder.Add(new KeyValuePair<int, RtfFieldControlWord.FieldType>(position, type));
		}

		internal override void Render(StringBuilder sb, Kontext k)
		{
			sb.Append("\\pard");
			if (k.InTabelle) sb.Append("\\intbl");
			sb.Append(Alignment == Align.Right ? "\\qr" : Alignment == Align.Center ? "\\qc" : "\\ql");
			string text = Text.ToString();
			int start = 0;
			for (int i = 1; i <= text.Length; i++)
			{
				if (i < text.Length && FormatBei(i) == FormatBei(start) && !felder.Exists(f => f.Key == i)) continue;
				Felder(sb, k, start);
				Lauf(sb, k, FormatBei(start), text.Substring(start, i - start));
				start = i;
			}
			if (text.Length == 0) Lauf(sb, k, null, "");
			Felder(sb, k, text.Length);
		}

		private void Felder(StringBuilder sb, Kontext k, int pos)
		{
			foreach (KeyValuePair<int, RtfFieldControlWord.FieldType> f in felder)
			{
				if (f.Key != pos) continue;
				sb.Append("{\\field{\\*\\fldinst PAGE}{\\fldrslt ");
				Lauf(sb, k, FormatBei(Math.Max(0, pos - 1)), "1");
				sb.Append("}}");
			}
		}

		private RtfCharFormat FormatBei(int pos)
		{
			RtfCharFormat f = null;
			foreach (RtfCharFormat c in formate) if (c.Begin <= pos && pos <= c.End) f = c;
			return f;
		}

		private void Lauf(StringBuilder sb, Kontext k, RtfCharFormat c, string text)
		{
			RtfCharFormat d = DefaultCharFormat;
			FontDescriptor font = c?.Font ?? d.Font ?? k.Doc.DefaultCharFormat.Font;
			float size = c?.size ?? d.size ?? k.Groesse;
			ColorDescriptor farbe = c?.FgColor ?? d.FgColor;
			sb.Append("{\\plain\\f").Append(font == null ? 0 : font.Value).Append("\\fs").Append((int)Math.Round(size * 2));
			if (d.FontStyle.Bold || (c != null && c.FontStyle.Bold)) sb.Append("\\b");
			if (d.FontStyle.Underline || (c != null && c.FontStyle.Underline)) sb.Append("\\ul");
			if (farbe != null) sb.Append("\\cf").Append(farbe.Value);
			sb.Append(' ');
			RtfUtility.Escape(sb, text);
			sb.Append('}');
		}
	}

	public class RtfImage : RtfBlock
	{
		private readonly byte[] daten;
		private readonly int pxBreite, pxHoehe;
		private float? breite;

		internal RtfImage(string fileName)
		{
			daten = File.ReadAllBytes(fileName);
			using (var ms = new MemoryStream(daten))
			using (System.Drawing.Image i = System.Drawing.Image.FromStream(ms))
			{
				pxBreite = i.Width;
				pxHoehe = i.Height;
			}
		}

		public Align Alignment { get; set; }
		public bool KeepAspectRatio { get; set; } = true;

		/// <summary>Width in points; without it the picture takes its size at 96 dpi.</summary>
		public float Width
		{
			get { return breite ?? pxBreite * 0.75f; }
			set { breite = value; }
		}

		private float Height => breite.HasValue && KeepAspectRatio ? breite.Value * pxHoehe / pxBreite : pxHoehe * 0.75f;

		internal override void Render(StringBuilder sb, Kontext k)
		{
			sb.Append("\\pard");
			if (k.InTabelle) sb.Append("\\intbl");
			sb.Append(Alignment == Align.Right ? "\\qr" : Alignment == Align.Center ? "\\qc" : "\\ql");
			sb.Append("{\\pict\\jpegblip\\picw").Append(pxBreite).Append("\\pich").Append(pxHoehe)
				.Append("\\picwgoal").Append(RtfUtility.Twips(Width)).Append("\\pichgoal").Append(RtfUtility.Twips(Height)).Append("\r\n");
			for (int i = 0; i < daten.Length; i++)
			{
				sb.Append(daten[i].ToString("x2"));
				if (i % 64 == 63) sb.Append("\r\n");
			}
			sb.Append('}');
		}
	}

	public class RtfTableCell : RtfBlockList
	{
		public float Width { get; set; }
		public Align Alignment { get; set; }
		public AlignVertical AlignmentVertical { get; set; }
		public ColorDescriptor BackgroundColour { get; set; }
		public Borders Borders { get; } = new Borders();

		internal override Align NeueAusrichtung => Alignment;

		internal override void Render(StringBuilder sb, Kontext k)
		{
			if (Bloecke.Count == 0) sb.Append("\\pard\\intbl");
			for (int i = 0; i < Bloecke.Count; i++)
			{
				if (i > 0) sb.Append("\\par");
				Bloecke[i].Render(sb, k);
			}
			sb.Append("\\cell\r\n");
		}
	}

	public class RtfTable : RtfBlock
	{
		private readonly RtfTableCell[,] zellen;
		private readonly float schrift;

		internal RtfTable(int rowCount, int colCount, float fontSize, float breite)
		{
			zellen = new RtfTableCell[rowCount, colCount];
			schrift = fontSize;
			for (int r = 0; r < rowCount; r++)
				for (int c = 0; c < colCount; c++)
					zellen[r, c] = new RtfTableCell { Width = breite / colCount };
		}

		private int RowCount => zellen.GetLength(0);
		private int ColCount => zellen.GetLength(1);
		public int TitleRowCount { get; set; }

		public RtfTableCell cell(int row, int col) => zellen[row, col];

		public void setColWidth(int col, float width)
		{
			for (int r = 0; r < RowCount; r++) zellen[r, col].Width = width;
		}

		internal override void Render(StringBuilder sb, Kontext k)
		{
			var kz = new Kontext { Doc = k.Doc, Groesse = schrift, InTabelle = true };
			string[] seiten = { "t", "r", "b", "l" };
			for (int r = 0; r < RowCount; r++)
			{
				sb.Append("\\trowd\\trgaph70\\trleft0");
				if (r < TitleRowCount) sb.Append("\\trhdr");
				float x = 0;
				for (int c = 0; c < ColCount; c++)
				{
					RtfTableCell z = zellen[r, c];
					sb.Append(z.AlignmentVertical == AlignVertical.Middle ? "\\clvertalc" : z.AlignmentVertical == AlignVertical.Bottom ? "\\clvertalb" : "\\clvertalt");
					for (int s = 0; s < 4; s++)
					{
						Border b = z.Borders.Seiten[s];
						if (b.Style == BorderStyle.Single && b.Width > 0) sb.Append("\\clbrdr").Append(seiten[s]).Append("\\brdrs\\brdrw").Append(RtfUtility.Twips(b.Width));
					}
					if (z.BackgroundColour != null) sb.Append("\\clcbpat").Append(z.BackgroundColour.Value);
					x += z.Width;
					sb.Append("\\cellx").Append(RtfUtility.Twips(x));
				}
				sb.Append("\r\n");
				for (int c = 0; c < ColCount; c++) zellen[r, c].Render(sb, kz);
				sb.Append("\\row\r\n");
			}
			sb.Append("\\pard");
		}
	}

	/// <summary>Page header or footer: paragraphs repeated on every page.</summary>
	public class RtfHeaderFooter : RtfBlockList
	{
		private readonly string art;

		internal RtfHeaderFooter(string art) { this.art = art; }

		internal override void Render(StringBuilder sb, Kontext k)
		{
			sb.Append("{\\").Append(art).Append("\r\n");
			for (int i = 0; i < Bloecke.Count; i++)
			{
				Bloecke[i].Render(sb, k);
				if (i < Bloecke.Count - 1) sb.Append("\\par\r\n");
			}
			sb.Append("}\r\n");
		}
	}

	public class RtfDocument : RtfBlockList
	{
		private RtfHeaderFooter header, footer;
		private readonly PaperSize papier;
		private readonly PaperOrientation ausrichtung;
		private readonly Lcid sprache;
		private readonly List<string> schriften = new List<string>();
		private readonly List<Color> farben = new List<Color>();

		public RtfDocument(PaperSize paper, PaperOrientation orientation, Lcid lcid)
		{
			papier = paper;
			ausrichtung = orientation;
			sprache = lcid;
			schriften.Add(DefaultValue.Font);
		}

		public Margins Margins { get; } = new Margins();
		public RtfCharFormat DefaultCharFormat { get; } = new RtfCharFormat();
		public RtfHeaderFooter Header => header ?? (header = new RtfHeaderFooter("header"));
		public RtfHeaderFooter Footer => footer ?? (footer = new RtfHeaderFooter("footer"));

		public FontDescriptor createFont(string fontName)
		{
			int i = schriften.IndexOf(fontName);
			if (i < 0)
			{
				schriften.Add(fontName);
				i = schriften.Count - 1;
			}
			return new FontDescriptor(i);
		}

		public ColorDescriptor createColor(Color color)
		{
			int i = farben.FindIndex(f => f.Red == color.Red && f.Green == color.Green && f.Blue == color.Blue);
			if (i < 0)
			{
				farben.Add(color);
				i = farben.Count - 1;
			}
			return new ColorDescriptor(i + 1);
		}

		/// <summary>A table over the width between the margins, columns of equal width.</summary>
		public RtfTable addTable(int rowCount, int colCount, float fontSize)
		{
			var t = new RtfTable(rowCount, colCount, fontSize, RtfUtility.paperWidthInPt(papier, ausrichtung) - Margins[Direction.Left] - Margins[Direction.Right]);
			Bloecke.Add(t);
			return t;
		}

		internal override void Render(StringBuilder sb, Kontext k)
		{
			sb.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang").Append((int)sprache).Append("\r\n{\\fonttbl");
			for (int i = 0; i < schriften.Count; i++)
			{
				sb.Append("{\\f").Append(i).Append("\\fnil ");
				RtfUtility.Escape(sb, schriften[i]);
				sb.Append(";}");
			}
			sb.Append("}\r\n{\\colortbl ;");
			foreach (Color f in farben) sb.Append("\\red").Append(f.Red).Append("\\green").Append(f.Green).Append("\\blue").Append(f.Blue).Append(';');
			sb.Append("}\r\n\\paperw").Append(RtfUtility.Twips(RtfUtility.paperWidthInPt(papier, ausrichtung)))
				.Append("\\paperh").Append(RtfUtility.Twips(RtfUtility.paperHeightInPt(papier, ausrichtung)));
			if (ausrichtung == PaperOrientation.Landscape) sb.Append("\\landscape");
			sb.Append("\\margl").Append(RtfUtility.Twips(Margins[Direction.Left])).Append("\\margr").Append(RtfUtility.Twips(Margins[Direction.Right]))
				.Append("\\margt").Append(RtfUtility.Twips(Margins[Direction.Top])).Append("\\margb").Append(RtfUtility.Twips(Margins[Direction.Bottom]))
				.Append("\\uc1\r\n");
			header?.Render(sb, k);
			footer?.Render(sb, k);
			foreach (RtfBlock b in Bloecke)
			{
				b.Render(sb, k);
				if (!(b is RtfTable)) sb.Append("\\par\r\n");
			}
			sb.Append('}');
		}

		public void save(string fileName)
		{
			var sb = new StringBuilder();
			Render(sb, new Kontext { Doc = this, Groesse = DefaultCharFormat.FontSize });
			File.WriteAllText(fileName, sb.ToString(), Encoding.ASCII);
		}
	}
}
