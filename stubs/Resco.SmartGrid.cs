// Small working stand-in for Resco.Controls.SmartGrid (Resco MobileForms Toolkit, commercial, offered by no
// package registry). Own code, only the members that 003, 004 and Sense call: a self-drawn grid with columns,
// rows, header row, named styles, selection, scrolling, key navigation, check box cells and editing with a
// control laid over the cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.SmartGrid
{
	// The sources name the same position in different ways: aliases with the same value.
	public enum Alignment { TopLeft = 0, TopCenter = 1, TopRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, BottomLeft = 6, BottomCenter = 7, BottomRight = 8,
		LeftTop = TopLeft, Left = MiddleLeft, Center = MiddleCenter, Right = MiddleRight }

	public enum ImagePosition { TopLeft = 0, TopCenter = 1, TopRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, BottomLeft = 6, BottomCenter = 7, BottomRight = 8,
		Center = MiddleCenter, Right = MiddleRight }

	// A column with a CellEditCustomControl is edited with that control, whatever the name;
	// an editable column without a control is a check box column.
	public enum CellEditType { None = 0, TextBox = 1, Combo = 2, CustomControl = 3, Custom = 3, Replace = 3, CheckBox = 4 }

	// Never locks the column; all other names begin editing when the cell is clicked.
	public enum EditMode { Never = 0, Auto = 1, ActiveCell = 1, Click = 1, ClickEdit = 1, OneClick = 1, DoubleClick = 1, OnF2 = 1,
		Explicit = 2, Manual = 2, Custom = 2, BackgroundEdit = 2, ExitOnLeftRightKey = 2 }

	public enum AutoSizeColumnMode { None = 0, Fill = 1, DisplayedRows = 2, DisplayedCellsAndHeaderCell = 3 }

	public delegate void CustomEditHandler(object sender, CustomEditEventArgs e);
	public delegate void CustomizeCellHandler(object sender, CustomizeCellEventArgs e);
	public delegate void CellClickHandler(object sender, CellEventArgs e);
	public delegate void CheckBoxEditHandler(object sender, CheckBoxEditEventArgs e);

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(Cell cell) { Cell = cell; }
		public Cell Cell { get; private set; }
	}

	public class CustomizeCellEventArgs : CellEventArgs
	{
		public CustomizeCellEventArgs(Cell cell) : base(cell) { }
	}

	public class CustomEditEventArgs : CellEventArgs
	{
		public CustomEditEventArgs(Cell cell, Control control) : base(cell) { Control = control; }
		public Control Control { get; private set; }
	}

	public class CheckBoxEditEventArgs : CellEventArgs
	{
		public CheckBoxEditEventArgs(Cell cell) : base(cell) { }
		public bool Cancel { get; set; }
	}

	/// <summary>Named cell style; the grid fills in values left empty.</summary>
	public class Style
	{
		Alignment? textAlignment;
		public string Name { get; set; }
		public Font Font { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public ImagePosition ImagePosition { get; set; } = ImagePosition.MiddleCenter;
		public Alignment TextAlignment { get { return textAlignment ?? Alignment.MiddleLeft; } set { textAlignment = value; } }

		public Style Clone() { return (Style)MemberwiseClone(); }

		// Lays the values set in s over this style.
		internal void Merge(Style s)
		{
			if (s == null) return;
			if (s.Font != null) Font = s.Font;
			if (!s.BackColor.IsEmpty) BackColor = s.BackColor;
			if (!s.ForeColor.IsEmpty) ForeColor = s.ForeColor;
			if (s.textAlignment.HasValue) textAlignment = s.textAlignment;
			ImagePosition = s.ImagePosition;
		}
	}

	public class StyleCollection : List<Style>
	{
		public Style this[string name] { get { return name == null ? null : Find(s => s.Name == name); } }
	}

	public class Column
	{
		internal SmartGrid grid;
		internal int actualWidth;
		int width = 50;
		public string Name { get; set; }
		public string HeaderText { get; set; }
		public int Width { get { return width; } set { width = value; grid?.Dirty(); } }
		public int MinimumWidth { get; set; }
		public Alignment Alignment { get; set; } = Alignment.MiddleLeft;
		public bool CustomizeCells { get; set; }
		public string ImageMember { get; set; }
		public ImageList ImageList { get; set; }
		public EditMode EditMode { get; set; } = EditMode.Auto;
		public CellEditType CellEdit { get; set; }
		public Control CellEditCustomControl { get; set; }
		public string Style { get; set; }
		public string AlternatingStyle { get; set; }
		public string SelectionStyle { get; set; }
		public string HeaderStyle { get; set; }
		public bool GridLine { get; set; }
		public AutoSizeColumnMode AutoSizeColumnMode { get; set; }

		internal bool IsCheckBox { get { return CellEditCustomControl == null && CellEdit != CellEditType.None; } }
	}

	public class ColumnCollection : List<Column>
	{
		readonly SmartGrid grid;
		internal ColumnCollection(SmartGrid g) { grid = g; }
		public new void Add(Column c) { c.grid = grid; base.Add(c); grid.Dirty(); }
		public new void Clear() { grid.CancelEdit(); base.Clear(); grid.Dirty(); }
	}

	/// <summary>A row; the cell values are kept in a list, StringData shows them as text.</summary>
	public class Row
	{
		internal SmartGrid grid;
		object[] data;
		public Row() { data = new string[0]; }
		public Row(IList values)
		{
			if (values is object[] a) data = a;
			else { data = new object[values.Count]; values.CopyTo(data, 0); }
		}
		public int Height { get; set; }

		public object this[int index]
		{
			get { return index >= 0 && index < data.Length ? data[index] : null; }
			set { SetData(index, value); }
		}

		// For a row made from a string[], StringData is that same array, so StringData[i] = x changes the cell.
		public string[] StringData
		{
			get
			{
				if (data is string[] s) return s;
				string[] r = new string[data.Length];
				for (int i = 0; i < data.Length; i++) r[i] = data[i] == null ? "" : data[i].ToString();
				return r;
			}
			set { data = value ?? new string[0]; grid?.Invalidate(); }
		}

		internal string GetText(int index)
		{
			object o = this[index];
			return o == null ? "" : o.ToString();
		}

		internal void SetData(int index, object value)
		{
			if (index < 0) return;
			if (index >= data.Length || (data is string[] && value != null && !(value is string)))
			{
				object[] n = data is string[] && (value == null || value is string) ? new string[Math.Max(data.Length, index + 1)] : new object[Math.Max(data.Length, index + 1)];
				Array.Copy(data, n, data.Length);
				data = n;
			}
			data[index] = value;
			grid?.Invalidate();
		}
	}

	public class RowCollection : IEnumerable
	{
		readonly SmartGrid grid;
		readonly List<Row> list = new List<Row>();
		internal RowCollection(SmartGrid g) { grid = g; }
		public int Count { get { return list.Count; } }
		public Row this[int index] { get { return list[index]; } }
		public void Add(Row r) { r.grid = grid; list.Add(r); grid.RowsChanged(); }
		public void Insert(int index, Row r) { r.grid = grid; list.Insert(index, r); grid.RowsChanged(); }
		public void RemoveAt(int index) { grid.CancelEdit(); list.RemoveAt(index); grid.RowsChanged(); }
		public void Clear() { grid.CancelEdit(); list.Clear(); grid.TopmostRowIndex = 0; grid.RowsChanged(); }
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>View of a cell (row -1 = header). In CustomizeCell, Text and Style change only the display.</summary>
	public class Cell
	{
		readonly SmartGrid grid;
		internal bool customizing;
		internal string textOverride;
		Style style;

		internal Cell(SmartGrid g, int row, int column) { grid = g; RowIndex = row; ColumnIndex = column; }

		public int RowIndex { get; private set; }
		public int ColumnIndex { get; private set; }
		public bool Header { get { return RowIndex < 0; } }
		public Row Row { get { return Header || RowIndex >= grid.Rows.Count ? null : grid.Rows[RowIndex]; } }
		public Column Column { get { return ColumnIndex >= 0 && ColumnIndex < grid.Columns.Count ? grid.Columns[ColumnIndex] : null; } }

		public object Data
		{
			get { return Header ? Column?.HeaderText : Row?[ColumnIndex]; }
			set { if (!Header) Row?.SetData(ColumnIndex, value); }
		}

		public string Text
		{
			get { if (textOverride != null) return textOverride; return Header ? (Column?.HeaderText ?? "") : (Row == null ? "" : Row.GetText(ColumnIndex)); }
			set { if (customizing) textOverride = value; else Data = value; }
		}

		internal Style StyleSet { get { return style; } }

		public Style Style
		{
			get { return style ?? (style = grid.ResolveStyle(RowIndex, ColumnIndex)); }
			set { style = value; if (!customizing) grid.Invalidate(); }
		}

		public bool Selected
		{
			get { return !Header && RowIndex == grid.ActiveRowIndex && (grid.FullRowSelect || ColumnIndex == grid.ActiveColumnIndex || grid.ActiveColumnIndex < 0); }
			set { grid.Invalidate(); }
		}
	}

	public class CellCollection
	{
		readonly SmartGrid grid;
		internal CellCollection(SmartGrid g) { grid = g; }
		public Cell this[int row, int column] { get { return new Cell(grid, row, column); } }
	}

	/// <summary>Vertical scroll bar with adjustable arrow button height (for finger use).</summary>
	public class SmartScrollBar : Control
	{
		int value, maximum, largeChange = 1;
		int dragOffset = -1;
		public event EventHandler ValueChanged;

		public SmartScrollBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
			SetStyle(ControlStyles.Selectable, false);
			UpButtonHeight = DownButtonHeight = 16;
		}

		public int UpButtonHeight { get; set; }
		public int DownButtonHeight { get; set; }
		public int Maximum { get { return maximum; } set { maximum = Math.Max(0, value); Value = this.value; Invalidate(); } }
		public int LargeChange { get { return largeChange; } set { largeChange = Math.Max(1, value); Invalidate(); } }
		public int Value
		{
			get { return value; }
			set
			{
				int v = Math.Max(0, Math.Min(maximum, value));
				if (v == this.value) return;
				this.value = v;
				Invalidate();
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		Rectangle Track { get { return new Rectangle(0, UpButtonHeight, Width, Math.Max(0, Height - UpButtonHeight - DownButtonHeight)); } }

		Rectangle Thumb
		{
			get
			{
				Rectangle t = Track;
				int h = Math.Max(Math.Min(t.Height, 12), t.Height * largeChange / (maximum + largeChange));
				int y = maximum == 0 ? t.Top : t.Top + (t.Height - h) * value / maximum;
				return new Rectangle(1, y, Width - 2, h);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(Color.FromArgb(230, 230, 230));
			Rectangle up = new Rectangle(0, 0, Width - 1, UpButtonHeight - 1), down = new Rectangle(0, Height - DownButtonHeight, Width - 1, DownButtonHeight - 1);
			foreach (Rectangle r in new[] { up, down })
			{
				g.FillRectangle(SystemBrushes.Control, r);
				g.DrawRectangle(SystemPens.ControlDark, r);
			}
			int cx = Width / 2, a = Math.Max(3, Math.Min(Width, Math.Min(UpButtonHeight, DownButtonHeight)) / 4);
			g.FillPolygon(Brushes.Black, new[] { new Point(cx - a, up.Bottom / 2 + a / 2), new Point(cx + a, up.Bottom / 2 + a / 2), new Point(cx, up.Bottom / 2 - a / 2) });
			int dy = down.Top + down.Height / 2;
			g.FillPolygon(Brushes.Black, new[] { new Point(cx - a, dy - a / 2), new Point(cx + a, dy - a / 2), new Point(cx, dy + a / 2) });
			if (maximum > 0) g.FillRectangle(Brushes.DarkGray, Thumb);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Y < UpButtonHeight) Value--;
			else if (e.Y >= Height - DownButtonHeight) Value++;
			else
			{
				Rectangle t = Thumb;
				if (e.Y < t.Top) Value -= largeChange;
				else if (e.Y >= t.Bottom) Value += largeChange;
				else dragOffset = e.Y - t.Top;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragOffset < 0) return;
			Rectangle t = Track, th = Thumb;
			int span = t.Height - th.Height;
			if (span > 0) Value = (int)Math.Round((double)(e.Y - dragOffset - t.Top) * maximum / span);
		}

		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragOffset = -1; }
	}

	/// <summary>The grid: draws the header and visible rows, selects by mouse and keys, scrolls and edits.</summary>
	public class SmartGrid : Control
	{
		int activeRow = -1, activeColumn = -1, topRow, xOffset, dragY = -1, dragTop;
		int rowHeight = 20, headerHeight = 20, scrollWidth = 16, scrollHeight = 16;
		bool editing, layoutDirty = true, vShown, hShown, offCell;
		int editRow, editColumn;
		ScrollBars scrollBars = ScrollBars.Both;
		readonly HScrollBar hScrollBar;

		public event CustomEditHandler BeforeCustomEdit;
		public event CustomEditHandler AfterCustomEdit;
		public event CustomizeCellHandler CustomizeCell;
		public event CellClickHandler CellClick;
		public event CellClickHandler HeaderClick;
		public event CheckBoxEditHandler CheckBoxEdit;

		public SmartGrid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			Columns = new ColumnCollection(this);
			Rows = new RowCollection(this);
			Cells = new CellCollection(this);
			Styles = new StyleCollection();
			HeaderStyle = new Style { Font = Control.DefaultFont };
			vScrollBar1 = new SmartScrollBar { Visible = false };
			vScrollBar1.ValueChanged += delegate { if (topRow != vScrollBar1.Value) { EndEdit(); topRow = vScrollBar1.Value; Invalidate(); } };
			hScrollBar = new HScrollBar { Visible = false };
			hScrollBar.ValueChanged += delegate { if (xOffset != hScrollBar.Value) { EndEdit(); xOffset = hScrollBar.Value; Invalidate(); } };
			Controls.Add(vScrollBar1);
			Controls.Add(hScrollBar);
			BackColor = SystemColors.Window;
			ForeColor = SystemColors.WindowText;
			GridLines = true;
			GridLineColor = Color.Silver;
			KeyNavigation = true;
			ColumnHeadersVisible = true;
		}

		public ColumnCollection Columns { get; private set; }
		public RowCollection Rows { get; private set; }
		public CellCollection Cells { get; private set; }
		public StyleCollection Styles { get; private set; }
		public SmartScrollBar vScrollBar1 { get; private set; }

		/// <summary>Header row style (for columns without their own HeaderStyle name); HeaderFont is its font.</summary>
		public Style HeaderStyle { get; set; }
		public Font HeaderFont { get { return HeaderStyle.Font ?? Font; } set { HeaderStyle.Font = value; Invalidate(); } }
		public int RowHeight { get { return rowHeight; } set { rowHeight = Math.Max(1, value); Dirty(); } }
		public int ColumnHeaderHeight { get { return headerHeight; } set { headerHeight = value; Dirty(); } }
		public int ScrollWidth { get { return scrollWidth; } set { scrollWidth = value; Dirty(); } }
		public int ScrollHeight { get { return scrollHeight; } set { scrollHeight = value; Dirty(); } }
		public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; Dirty(); } }
		public bool ColumnHeadersVisible { get; set; }
		public bool DelayLoad { get; set; }
		public bool KeyNavigation { get; set; }
		public bool FullRowSelect { get; set; }
		public bool TouchScrolling { get; set; }
		public bool AllowResize { get; set; }
		public bool GridLines { get; set; }
		public bool SelectionVistaStyle { get; set; }
		public bool HeaderVistaStyle { get; set; }
		public Color GridLineColor { get; set; }
		public Color HeaderGridLineColor { get; set; }
		public Color BackgroundColor { get; set; }
		public Color SelectionBackColor { get; set; }
		public Color SelectionForeColor { get; set; }
		public Color AlternatingBackColor { get; set; }
		public Color AlternatingForeColor { get; set; }

		public int ActiveRowIndex
		{
			get { return activeRow; }
			set
			{
				int v = Math.Max(-1, Math.Min(Rows.Count - 1, value));
				if (v != activeRow && editing) EndEdit();
				activeRow = v;
				if (v >= 0) EnsureVisible(v, Math.Max(0, activeColumn));
				Invalidate();
			}
		}

		public int ActiveColumnIndex
		{
			get { return activeColumn; }
			set { activeColumn = Math.Max(-1, Math.Min(Columns.Count - 1, value)); Invalidate(); }
		}

		public int TopmostRowIndex
		{
			get { return topRow; }
			set { EnsureLayout(); topRow = Math.Max(0, Math.Min(MaxTopRow(), value)); vScrollBar1.Value = topRow; Invalidate(); }
		}

		public Cell SelectedCell
		{
			get { return activeRow < 0 ? null : new Cell(this, activeRow, Math.Max(0, activeColumn)); }
		}

		int HeaderHeight { get { return ColumnHeadersVisible ? headerHeight : 0; } }
		int RowHeightOf(int r) { int h = Rows[r].Height; return h > 0 ? h : rowHeight; }

		Rectangle DataArea
		{
			get
			{
				int w = ClientSize.Width - (vShown ? scrollWidth : 0);
				int h = ClientSize.Height - (hShown ? scrollHeight : 0);
				return new Rectangle(0, HeaderHeight, Math.Max(0, w), Math.Max(0, h - HeaderHeight));
			}
		}

		// Highest top row index at which the last row is still fully visible.
		int MaxTopRow()
		{
			int h = DataArea.Height, r = Rows.Count - 1, sum = 0;
			while (r >= 0 && sum + RowHeightOf(r) <= h) { sum += RowHeightOf(r); r--; }
			return Math.Max(0, Math.Min(Rows.Count - 1, r + 1));
		}

		int VisibleRowCount()
		{
			int h = DataArea.Height, n = 0, sum = 0;
			for (int r = topRow; r < Rows.Count && sum + RowHeightOf(r) <= h; r++) { sum += RowHeightOf(r); n++; }
			return Math.Max(1, n);
		}

		/// <summary>Recomputes column widths (Fill shares the rest) and scroll bars.</summary>
		public void UpdateLayout()
		{
			if (Columns == null || vScrollBar1 == null) return;
			layoutDirty = false;
			// Edit controls are visible only while their cell is being edited.
			for (int i = 0; i < Columns.Count; i++)
				if (Columns[i].CellEditCustomControl != null && !(editing && editColumn == i)) Columns[i].CellEditCustomControl.Visible = false;
			for (int pass = 0; pass < 2; pass++)
			{
				int avail = ClientSize.Width - (vShown ? scrollWidth : 0), fixedW = 0, fills = 0;
				foreach (Column c in Columns)
				{
					if (c.AutoSizeColumnMode == AutoSizeColumnMode.Fill) { fills++; continue; }
					c.actualWidth = c.AutoSizeColumnMode == AutoSizeColumnMode.None ? c.Width : MeasureColumn(c);
					c.actualWidth = Math.Max(c.actualWidth, c.MinimumWidth);
					fixedW += c.actualWidth;
				}
				int rest = avail - fixedW;
				foreach (Column c in Columns)
					if (c.AutoSizeColumnMode == AutoSizeColumnMode.Fill) c.actualWidth = Math.Max(c.MinimumWidth, fills > 0 ? rest / fills : 0);
				int total = 0;
				foreach (Column c in Columns) total += c.actualWidth;

				int contentH = 0;
				for (int r = 0; r < Rows.Count; r++) contentH += RowHeightOf(r);
				bool needH = total > avail && (scrollBars == ScrollBars.Horizontal || scrollBars == ScrollBars.Both);
				int dataH = ClientSize.Height - HeaderHeight - (needH ? scrollHeight : 0);
				bool needV = contentH > dataH && (scrollBars == ScrollBars.Vertical || scrollBars == ScrollBars.Both);
				vScrollBar1.Visible = vShown = needV;
				hScrollBar.Visible = hShown = needH;
				vScrollBar1.Bounds = new Rectangle(ClientSize.Width - scrollWidth, 0, scrollWidth, ClientSize.Height - (needH ? scrollHeight : 0));
				hScrollBar.Bounds = new Rectangle(0, ClientSize.Height - scrollHeight, ClientSize.Width - (needV ? scrollWidth : 0), scrollHeight);
				hScrollBar.Maximum = Math.Max(0, total - 1);
				hScrollBar.LargeChange = Math.Max(1, hScrollBar.Width);
				if (!needH) xOffset = 0;
			}
			topRow = Math.Max(0, Math.Min(topRow, MaxTopRow()));
			vScrollBar1.Maximum = MaxTopRow();
			vScrollBar1.LargeChange = VisibleRowCount();
			vScrollBar1.Value = topRow;
			if (editing && editRow < Rows.Count && editColumn < Columns.Count && Columns[editColumn].CellEditCustomControl != null)
				Columns[editColumn].CellEditCustomControl.Bounds = CellBounds(editRow, editColumn);
			Invalidate();
		}

		int MeasureColumn(Column c)
		{
			int i = Columns.IndexOf(c), w = TextRenderer.MeasureText(c.HeaderText ?? "", HeaderFont).Width;
			for (int r = 0; r < Rows.Count; r++) w = Math.Max(w, TextRenderer.MeasureText(Rows[r].GetText(i), Font).Width);
			return w + 8;
		}

		internal void RowsChanged()
		{
			if (activeRow >= Rows.Count) activeRow = Rows.Count - 1;
			Dirty();
		}

		// Recompute only on the next paint or access (many rows are added one by one).
		internal void Dirty() { layoutDirty = true; Invalidate(); }
		void EnsureLayout() { if (layoutDirty) UpdateLayout(); }

		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Dirty(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Invalidate(); }

		int ColumnLeft(int c)
		{
			int x = -xOffset;
			for (int i = 0; i < c; i++) x += Columns[i].actualWidth;
			return x;
		}

		int RowTop(int r)
		{
			int y = HeaderHeight;
			if (r >= topRow) for (int i = topRow; i < r; i++) y += RowHeightOf(i);
			else for (int i = r; i < topRow; i++) y -= RowHeightOf(i);
			return y;
		}

		Rectangle CellBounds(int r, int c)
		{
			return new Rectangle(ColumnLeft(c), r < 0 ? 0 : RowTop(r), Columns[c].actualWidth, r < 0 ? HeaderHeight : RowHeightOf(r));
		}

		// Cell under the point: row -1 = header, -2 = none.
		void HitTest(Point p, out int row, out int column)
		{
			EnsureLayout();
			row = -2; column = -1;
			int x = -xOffset;
			for (int i = 0; i < Columns.Count; i++)
			{
				if (p.X >= x && p.X < x + Columns[i].actualWidth) { column = i; break; }
				x += Columns[i].actualWidth;
			}
			if (p.Y < HeaderHeight) { row = -1; return; }
			int y = HeaderHeight;
			for (int r = topRow; r < Rows.Count && y < DataArea.Bottom; r++)
			{
				if (p.Y >= y && p.Y < y + RowHeightOf(r)) { row = r; return; }
				y += RowHeightOf(r);
			}
		}

		/// <summary>Effective style of a cell: grid, column style, alternating and selection style.</summary>
		internal Style ResolveStyle(int r, int c)
		{
			Column col = c >= 0 && c < Columns.Count ? Columns[c] : null;
			Style s = new Style { Font = Font, BackColor = BackColor, ForeColor = ForeColor, ImagePosition = ImagePosition.MiddleCenter };
			if (col != null) s.TextAlignment = col.Alignment;
			if (r < 0)
			{
				s.Font = HeaderFont;
				s.BackColor = SystemColors.Control;
				s.ForeColor = SystemColors.ControlText;
				s.Merge(HeaderStyle);
				if (col != null) s.Merge(Styles[col.HeaderStyle]);
				return s;
			}
			if (col != null) s.Merge(Styles[col.Style]);
			if (r % 2 == 1)
			{
				if (!AlternatingBackColor.IsEmpty) s.BackColor = AlternatingBackColor;
				if (!AlternatingForeColor.IsEmpty) s.ForeColor = AlternatingForeColor;
				if (col != null) s.Merge(Styles[col.AlternatingStyle]);
			}
			if (r == activeRow && (FullRowSelect || c == activeColumn || activeColumn < 0))
			{
				s.BackColor = SelectionBackColor.IsEmpty ? SystemColors.Highlight : SelectionBackColor;
				s.ForeColor = SelectionForeColor.IsEmpty ? SystemColors.HighlightText : SelectionForeColor;
				if (col != null) s.Merge(Styles[col.SelectionStyle]);
			}
			return s;
		}

		static StringFormat Format(Alignment a)
		{
			int i = (int)a;
			StringFormat f = new StringFormat { Trimming = StringTrimming.EllipsisCharacter };
			f.Alignment = i % 3 == 0 ? StringAlignment.Near : i % 3 == 1 ? StringAlignment.Center : StringAlignment.Far;
			f.LineAlignment = i / 3 == 0 ? StringAlignment.Near : i / 3 == 1 ? StringAlignment.Center : StringAlignment.Far;
			return f;
		}

		static bool IsChecked(string t) { return t == "True" || t == "true" || t == "1"; }

		protected override void OnPaint(PaintEventArgs e)
		{
			EnsureLayout();
			Graphics g = e.Graphics;
			g.Clear(BackgroundColor.IsEmpty ? BackColor : BackgroundColor);
			Rectangle area = DataArea;
			g.SetClip(new Rectangle(0, 0, area.Width, area.Bottom));
			if (HeaderHeight > 0)
				for (int c = 0; c < Columns.Count; c++) PaintCell(g, -1, c);
			g.SetClip(area);
			for (int r = topRow; r < Rows.Count; r++)
			{
				if (RowTop(r) >= area.Bottom) break;
				for (int c = 0; c < Columns.Count; c++) PaintCell(g, r, c);
			}
			g.ResetClip();
		}

		void PaintCell(Graphics g, int r, int c)
		{
			Column col = Columns[c];
			Rectangle b = CellBounds(r, c);
			if (b.Right < 0 || b.Left > DataArea.Width) return;
			Cell cell = new Cell(this, r, c);
			if (col.CustomizeCells && CustomizeCell != null)
			{
				cell.customizing = true;
				CustomizeCell(this, new CustomizeCellEventArgs(cell));
				cell.customizing = false;
			}
			Style s = ResolveStyle(r, c);
			s.Merge(cell.StyleSet);
			bool selected = r >= 0 && r == activeRow && (FullRowSelect || c == activeColumn || activeColumn < 0);
			if ((r < 0 && HeaderVistaStyle) || (selected && SelectionVistaStyle)) Resco.Drawing.GradientFill.Fill(g, b, ControlPaint.LightLight(s.BackColor), s.BackColor, true);
			else using (Brush back = new SolidBrush(s.BackColor)) g.FillRectangle(back, b);
			Rectangle inner = Rectangle.Inflate(b, -2, -1);
			int image = -1;
			if (r >= 0 && col.ImageList != null && col.ImageList.Images.Count > 0 && col.ImageMember != null && !int.TryParse(col.ImageMember, out image))
				if (!int.TryParse(cell.Text, out image)) image = -1;
			if (r >= 0 && image >= 0 && image < (col.ImageList?.Images.Count ?? 0))
			{
				Image im = col.ImageList.Images[image];
				int p = (int)s.ImagePosition;
				int x = p % 3 == 0 ? inner.Left : p % 3 == 1 ? inner.Left + (inner.Width - im.Width) / 2 : inner.Right - im.Width;
				int y = p / 3 == 0 ? inner.Top : p / 3 == 1 ? inner.Top + (inner.Height - im.Height) / 2 : inner.Bottom - im.Height;
				g.DrawImage(im, x, y, im.Width, im.Height);
			}
			else if (r >= 0 && col.IsCheckBox)
			{
				int size = Math.Min(14, Math.Min(inner.Width, inner.Height));
				Rectangle box = new Rectangle(inner.Left + (inner.Width - size) / 2, inner.Top + (inner.Height - size) / 2, size, size);
				ControlPaint.DrawCheckBox(g, box, IsChecked(cell.Text) ? ButtonState.Checked : ButtonState.Normal);
			}
			else
				using (Brush fore = new SolidBrush(s.ForeColor))
				using (StringFormat f = Format(s.TextAlignment))
					g.DrawString(cell.Text, s.Font ?? Font, fore, inner, f);

			bool lines = r < 0 || GridLines;
			using (Pen p = new Pen(r < 0 && !HeaderGridLineColor.IsEmpty ? HeaderGridLineColor : GridLineColor))
			{
				if (lines) g.DrawLine(p, b.Left, b.Bottom - 1, b.Right - 1, b.Bottom - 1);
				if (lines || col.GridLine) g.DrawLine(p, b.Right - 1, b.Top, b.Right - 1, b.Bottom - 1);
			}
		}

		public void EnsureVisible(int row, int column)
		{
			EnsureLayout();
			if (row >= 0 && row < Rows.Count)
			{
				if (row < topRow) topRow = row;
				else
				{
					int h = DataArea.Height, sum = 0;
					for (int r = topRow; r <= row; r++) sum += RowHeightOf(r);
					while (sum > h && topRow < row) { sum -= RowHeightOf(topRow); topRow++; }
				}
				vScrollBar1.Value = topRow;
			}
			if (column >= 0 && column < Columns.Count && hShown)
			{
				int left = ColumnLeft(column) + xOffset, w = DataArea.Width;
				if (left < xOffset) xOffset = left;
				else if (left + Columns[column].actualWidth > xOffset + w) xOffset = Math.Min(hScrollBar.Maximum, left + Columns[column].actualWidth - w);
				hScrollBar.Value = Math.Max(0, Math.Min(hScrollBar.Maximum, xOffset));
			}
			Invalidate();
		}

		public void ActivateCell(int row, int column)
		{
			ActiveColumnIndex = column;
			ActiveRowIndex = row;
		}

		/// <summary>Begins editing the active cell (columns with their own control).</summary>
		public void EditSelectedCell()
		{
			if (activeRow >= 0 && activeColumn >= 0) BeginEdit(activeRow, activeColumn);
		}

		void BeginEdit(int row, int column)
		{
			EndEdit();
			Column col = Columns[column];
			Control ctl = col.CellEditCustomControl;
			if (ctl == null || col.EditMode == EditMode.Never) return;
			EnsureVisible(row, column);
			// The cell counts as being edited only after BeforeCustomEdit: an EndEdit from the control's change
			// events, raised while the value is loaded, has no effect.
			BeforeCustomEdit?.Invoke(this, new CustomEditEventArgs(new Cell(this, row, column), ctl));
			editing = true;
			editRow = row;
			editColumn = column;
			if (ctl.Parent != this) Controls.Add(ctl);
			Rectangle b = CellBounds(row, column);
			ctl.Bounds = b;
			ctl.Visible = true;
			ctl.BringToFront();
			ctl.Focus();
		}

		/// <summary>Ends an open edit: AfterCustomEdit takes the control's value into the cell.</summary>
		public void EndEdit()
		{
			if (!editing) return;
			editing = false;
			Control ctl = Columns[editColumn].CellEditCustomControl;
			if (editRow < Rows.Count)
				AfterCustomEdit?.Invoke(this, new CustomEditEventArgs(new Cell(this, editRow, editColumn), ctl));
			bool hadFocus = ctl != null && ctl.ContainsFocus;
			if (ctl != null) ctl.Visible = false;
			if (hadFocus) Focus();
			Invalidate();
		}

		// Drops an edit without taking its value (rows or columns are being refilled).
		internal void CancelEdit()
		{
			if (!editing) return;
			editing = false;
			Control ctl = editColumn < Columns.Count ? Columns[editColumn].CellEditCustomControl : null;
			if (ctl != null) ctl.Visible = false;
		}

		void ToggleCheckBox(int row, int column)
		{
			if (Columns[column].EditMode == EditMode.Never) return;
			Cell cell = new Cell(this, row, column);
			CheckBoxEditEventArgs e = new CheckBoxEditEventArgs(cell);
			CheckBoxEdit?.Invoke(this, e);
			if (e.Cancel) return;
			object d = cell.Data;
			string t = cell.Text;
			if (d is bool b) cell.Data = !b;
			else if (t == "1" || t == "0") cell.Data = t == "1" ? "0" : "1";
			else cell.Data = IsChecked(t) ? "False" : "True";
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!Focused && !editing) Focus();
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			HitTest(e.Location, out int row, out int column);
			offCell = row < 0 || column < 0;
			if (row == -1)
			{
				// a header click may sort the rows, so an open edit goes into its own row first
				if (column >= 0) { EndEdit(); HeaderClick?.Invoke(this, new CellEventArgs(new Cell(this, -1, column))); }
				return;
			}
			if (row < 0 || column < 0) return;
			dragY = e.Y; dragTop = topRow;
			if (editing && (row != editRow || column != editColumn)) EndEdit();
			activeColumn = column;
			ActiveRowIndex = row;
			if (Columns[column].IsCheckBox) ToggleCheckBox(row, column);
			CellClick?.Invoke(this, new CellEventArgs(new Cell(this, row, column)));
			if (!editing && row < Rows.Count && column < Columns.Count && Columns[column].CellEditCustomControl != null) BeginEdit(row, column);
		}

		// Click and DoubleClick only for clicks on a cell (not the header or empty area).
		protected override void OnClick(EventArgs e) { if (!offCell) base.OnClick(e); }
		protected override void OnDoubleClick(EventArgs e) { if (!offCell) base.OnDoubleClick(e); }

		// Finger use: dragging over the rows scrolls.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!TouchScrolling || dragY < 0 || e.Button != MouseButtons.Left || editing) return;
			int rows = (dragY - e.Y) / rowHeight;
			if (rows != 0 && dragTop + rows != topRow) TopmostRowIndex = dragTop + rows;
		}

		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragY = -1; }

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			TopmostRowIndex = topRow - Math.Sign(e.Delta) * 3;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || !KeyNavigation || Rows.Count == 0) return;
			EnsureLayout();
			int page = VisibleRowCount();
			switch (e.KeyCode)
			{
				case Keys.Up: ActiveRowIndex = Math.Max(0, activeRow - 1); break;
				case Keys.Down: ActiveRowIndex = activeRow + 1; break;
				case Keys.PageUp: ActiveRowIndex = Math.Max(0, activeRow - page); break;
				case Keys.PageDown: ActiveRowIndex = activeRow + page; break;
				case Keys.Home: ActiveRowIndex = 0; break;
				case Keys.End: ActiveRowIndex = Rows.Count - 1; break;
				case Keys.Left: if (!FullRowSelect && activeColumn > 0) { ActiveColumnIndex = activeColumn - 1; EnsureVisible(activeRow, activeColumn); } break;
				case Keys.Right: if (!FullRowSelect && activeColumn < Columns.Count - 1) { ActiveColumnIndex = activeColumn + 1; EnsureVisible(activeRow, activeColumn); } break;
				case Keys.F2:
				case Keys.Enter:
					if (activeRow >= 0 && activeColumn >= 0 && Columns[activeColumn].CellEditCustomControl != null) { EditSelectedCell(); e.Handled = true; }
					break;
				case Keys.Space:
					if (activeRow >= 0 && activeColumn >= 0 && Columns[activeColumn].IsCheckBox) { ToggleCheckBox(activeRow, activeColumn); e.Handled = true; }
					break;
				default: return;
			}
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
	}
}
