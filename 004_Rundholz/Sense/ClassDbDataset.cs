using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Sense
{
	/// <summary>
	/// Check type of a field. The files spell the same value in different ways (node "Pruefung":
	/// nein / fix / frei / einmal or Frage), so each value carries all spellings.
	/// </summary>
	public enum TestFlags
	{
		// no check ("nein")
		None = 0, FlagNone = 0, TEST_OFF = 0, NoCheck = 0, Nein = 0, NoTest = 0,
		// the value must come from the list/table ("fix")
		Referenz = 1, ON_FIX = 1, MustFill = 1, Fix = 1, FixCtrlName = 1, Table = 1, Must = 1, muss_aus_tabelle = 1, ONLY_LISTS = 1, Auswahl = 1, ON = 1,
		// any value, but required ("frei")
		Naechstes = 2, ON_FREE = 2, MayFill = 2, Frei = 2, Free = 2, Required = 2, Must_not_Empty = 2, muss_nicht_leer = 2, NOT_EMPTY = 2, Plausi = 2, NCAL = 2,
		// a missing value is asked for once ("einmal", "Frage")
		Einmalig = 3, ONCE = 3, Ask = 3, Warning = 3, Should = 3, soll_nicht_leer = 3, SET = 3, StartEventTest = 3,
		// checks the number of digits ("Stellen")
		Stellen = 4, Length = 4
	}

	/// <summary>
	/// Data type or input check of a field; several spellings per value.
	/// </summary>
	public enum ValidationType
	{
		None = 0, NoValidation = 0,
		INTEGER = 1, VALIDATION_TYPE_INTEGER = 1, Integer = 1, TypeInt = 1, Number = 1, Numeric = 1, mNumerisch = 1, LONG = 1,
		STRING = 2, VALIDATION_TYPE_STRING = 2, Text = 2, Arbitrary = 2, mAlle = 2,
		// Numbers with decimals are stored as an integer times 10^After in an INTEGER field;
		// ConvertXmlFields (export) and FormMantel recognise these fields as Double.
		Double = 1, vDOUBLE = 1
	}

	/// <summary>
	/// Shared data of the data layer: the cache of all tables and the SQLite connection
	/// (the file keeps the name the program gives it).
	/// </summary>
	public static class GlobalsDb
	{
		public static DataSet mydataset = new DataSet("Sense");
		internal static SqliteConnection connection;

		internal static SqliteCommand Command(string sql, params object[] werte)
		{
			if (connection == null) throw new InvalidOperationException("Keine Datenbank-Verbindung");
			var cmd = connection.CreateCommand();
			cmd.CommandText = sql;
			for (int i = 0; i < werte.Length; i++)
				cmd.Parameters.Add(new SqliteParameter("@p" + i, werte[i] ?? DBNull.Value));
			return cmd;
		}

		internal static string Name(string bezeichner)
		{
			return "\"" + bezeichner.Replace("\"", "\"\"") + "\"";
		}
	}

	/// <summary>
	/// A field (column) of a record: name, type, digits before and after the decimal point, and
	/// the value in the edit buffer. Numbers with decimals are held as an integer times
	/// 10^After (RiAb 12,50 = 1250).
	/// </summary>
	public class ClassDbField
	{
		public string Name;
		public ValidationType Type;
		public int Before, After, Length, Flags;
		public uint Page;
		public long? lValOld;
		/// <summary>Numeric value like lVal, but never empty.</summary>
		public long lValEx
		{
			get { return lVal ?? 0; }
			set { lVal = value; }
		}
		public double CurVal;
		public string CurrentText;

		private long? l;
		private string s;

		public ClassDbField(string name, ValidationType type, int before, int after)
			: this(name, type, before, after, 0)
		{
		}

		public ClassDbField(string name, ValidationType type, int before, int after, int flags)
		{
			Name = name;
			Type = type;
			Before = before;
			After = after;
			Flags = flags;
			Length = IsNumeric ? before + (after > 0 ? after + 1 : 0) : before;
		}

		internal bool IsNumeric
		{
			get { return Type == ValidationType.INTEGER || Type == ValidationType.Double; }
		}

		/// <summary>Numeric value (scaled if it has decimals); null = empty.</summary>
		public long? lVal
		{
			get
			{
				if (IsNumeric) return l;
				long v;
				if (s != null && long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) return v;
				return null;
			}
			set
			{
				lValOld = lVal;
				if (IsNumeric) l = value;
				else s = value == null ? null : value.Value.ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>Text value; for numeric fields the number as text with its decimals.</summary>
		public string strVal
		{
			get { return IsNumeric ? (l == null ? null : GetNoSpacesValue()) : s; }
			set
			{
				if (!IsNumeric) { s = value; return; }
				lValOld = l;
				l = ParseNumber(value, After);
			}
		}

		/// <summary>Empty as stored: a numeric 0 counts as empty (it is saved as NULL, see DbValue) unless flag 4 keeps it.</summary>
		public bool IsEmpty
		{
			get { return IsNumeric ? l == null || l == 0 && (Flags & 4) == 0 : string.IsNullOrEmpty(s) || s.Trim().Length == 0; }
		}

		/// <summary>
		/// Value padded to the field length: numbers right-aligned with After decimals, texts left-aligned and padded with spaces.
		/// Flag 2 (coordinate fields, e.g. decimal degrees "dd.dddddd") fills numbers with leading zeros.
		/// </summary>
		public string GetFormatedValue()
		{
			if (IsNumeric) return (l == null ? "" : FormatNumber(l.Value, CultureInfo.InvariantCulture)).PadLeft(Length, l != null && (Flags & 2) != 0 ? '0' : ' ');
			return (s ?? "").PadRight(Length);
		}

		public string GetNoSpacesValue()
		{
			return GetFormatedValue().Trim();
		}

		/// <summary>Like GetNoSpacesValue, but with the decimal separator of the current culture.</summary>
		public string GetNoSpacesValueCulture()
		{
			if (IsNumeric && l != null) return FormatNumber(l.Value, CultureInfo.CurrentCulture);
			return GetNoSpacesValue();
		}

		public override string ToString()
		{
			return GetNoSpacesValue();
		}

		private string FormatNumber(long v, CultureInfo ci)
		{
			if (After <= 0) return v.ToString(ci);
			decimal d = v / (decimal)Math.Pow(10, After);
			return d.ToString("F" + After, ci);
		}

		/// <summary>Reads a number text (point or comma) as a scaled integer; empty or invalid text gives null.</summary>
		internal static long? ParseNumber(string text, int after)
		{
			if (text == null) return null;
			text = text.Trim().Replace(',', '.');
			if (text.Length == 0) return null;
			decimal d;
			if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return null;
			return (long)Math.Round(d * (decimal)Math.Pow(10, after), MidpointRounding.AwayFromZero);
		}

		internal object DbValue
		{
			get
			{
				// A numeric 0 is stored as empty (NULL), as the program's queries expect ("Preis is null",
				// "SEKTION IS NULL"); only fields with flag 4 (DU_STAT, Schaetz, ...) keep 0 as a value.
				if (IsNumeric) return IsEmpty ? (object)DBNull.Value : l.Value;
				return s == null ? (object)DBNull.Value : s;
			}
			set
			{
				if (value == null || value is DBNull) { l = null; s = null; return; }
				if (IsNumeric)
				{
					if (value is long || value is int || value is short || value is byte) l = Convert.ToInt64(value);
					else if (value is double || value is float || value is decimal) l = (long)Math.Round(Convert.ToDouble(value));
					else l = ParseNumber(value.ToString(), 0);
				}
				else s = Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		internal ClassDbField Kopie()
		{
			var f = (ClassDbField)MemberwiseClone();
			return f;
		}

		internal string SqlTyp
		{
			get { return IsNumeric ? "BIGINT" : "NVARCHAR(" + Math.Max(Length, 1) + ")"; }
		}
	}

	/// <summary>
	/// Record set over a table: the rows are in GlobalsDb.mydataset.Tables[TableName] and a
	/// pointer (Index) runs over them. Field(name) is the edit buffer, Load(name) the value in
	/// the current row. SaveDs writes the buffer as a new row at the end (Eof) or after InsertDs,
	/// otherwise into the current row. Every table has the key column identity_id.
	/// </summary>
	public class ClassDbDataset : MyDbDataset
	{
		public string TableName;
		public ClassDbField[] Fields = new ClassDbField[0];

		private const string IdSpalte = "identity_id";
		private int pos;
		private bool bInsert;
		private readonly Dictionary<string, ClassDbField> zusatz = new Dictionary<string, ClassDbField>(StringComparer.OrdinalIgnoreCase);
		private readonly List<DataRow> offen = new List<DataRow>();

		private DataTable Tabelle
		{
			get { return TableName != null && GlobalsDb.mydataset.Tables.Contains(TableName) ? GlobalsDb.mydataset.Tables[TableName] : null; }
		}

		#region Record pointer

		public int RecordCount
		{
			get { DataTable t = Tabelle; return t == null ? 0 : t.Rows.Count; }
		}

		public int Index
		{
			get { return pos; }
			set { pos = value; }
		}

		public override bool Eof
		{
			get { return pos >= RecordCount || RecordCount == 0; }
		}

		public bool Bof
		{
			get { return pos < 0 || RecordCount == 0; }
		}

		public override void MoveFirst() { pos = 0; }
		public void MoveLast() { pos = RecordCount - 1; }
		public override void MoveNext() { if (pos < RecordCount) pos++; }
		public void MovePrev() { if (pos >= 0) pos--; }

		private DataRow Zeile
		{
			get { DataTable t = Tabelle; return t != null && pos >= 0 && pos < t.Rows.Count ? t.Rows[pos] : null; }
		}

		/// <summary>identity_id of the current row; null at the end or when there is no row.</summary>
		public override long? Identity
		{
			get
			{
				DataRow r = Zeile;
				if (r == null || !r.Table.Columns.Contains(IdSpalte) || r[IdSpalte] is DBNull) return null;
				return Convert.ToInt64(r[IdSpalte]);
			}
		}

		#endregion

		#region Fields

		/// <summary>Edit buffer of the field name.</summary>
		public ClassDbField Field(string name)
		{
			foreach (ClassDbField f in Fields)
				if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
			ClassDbField z;
			if (!zusatz.TryGetValue(name, out z))
			{
				z = new ClassDbField(name, SpaltenTyp(name), 20, 0);
				zusatz[name] = z;
			}
			return z;
		}

		/// <summary>Value of the column name in the current row, as read.</summary>
		public ClassDbField Load(string name)
		{
			ClassDbField f = Field(name).Kopie();
			DataRow r = Zeile;
			f.DbValue = r != null && r.Table.Columns.Contains(name) ? r[name] : null;
			return f;
		}

		private ValidationType SpaltenTyp(string name)
		{
			DataTable t = Tabelle;
			if (t != null && t.Columns.Contains(name) && t.Columns[name].DataType == typeof(string)) return ValidationType.STRING;
			return t != null && t.Columns.Contains(name) ? ValidationType.INTEGER : ValidationType.STRING;
		}

		/// <summary>Reads the current row into the buffer; at the end the buffer is cleared.</summary>
		public void Read()
		{
			DataRow r = Zeile;
			if (r == null) { ClearFields(); return; }
			foreach (ClassDbField f in Fields)
				f.DbValue = r.Table.Columns.Contains(f.Name) ? r[f.Name] : null;
			foreach (ClassDbField f in zusatz.Values)
				f.DbValue = r.Table.Columns.Contains(f.Name) ? r[f.Name] : null;
		}

		/// <summary>Clears the buffer for a new record.</summary>
		public void ClearFields()
		{
			foreach (ClassDbField f in Fields) f.DbValue = null;
			foreach (ClassDbField f in zusatz.Values) f.DbValue = null;
		}

		#endregion

		#region Reading

		public void Reset()
		{
			Reset(null);
		}

		/// <summary>
		/// Reloads the table (with the SQL condition filter) into the cache and sets the pointer
		/// to the first row. A missing table is created from Fields.
		/// </summary>
		public void Reset(string filter)
		{
			pos = 0;
			bInsert = false;
			offen.Clear();
			try
			{
				if (!TableExists()) CreateTable();
				string sql = "SELECT * FROM " + GlobalsDb.Name(TableName);
				if (!string.IsNullOrEmpty(filter)) sql += " WHERE " + filter;
				Laden(sql + " ORDER BY " + IdSpalte);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("Reset " + TableName + ": " + ex.Message);
				Laden(null);
			}
		}

		/// <summary>
		/// Runs an SQL statement. A query replaces this record set's cache with its result
		/// (pointer on the first row).
		/// </summary>
		public void ExecSql(string sql)
		{
			string s = sql.TrimStart();
			try
			{
				if (s.StartsWith("select", StringComparison.OrdinalIgnoreCase))
				{
					pos = 0;
					bInsert = false;
					offen.Clear();
					Laden(sql);
				}
				else
					using (var cmd = GlobalsDb.Command(sql))
						cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("ExecSql " + TableName + ": " + ex.Message);
				if (s.StartsWith("select", StringComparison.OrdinalIgnoreCase)) Laden(null);
			}
		}

		/// <summary>Reads the result of sql into a new DataTable TableName; sql null gives an empty table.</summary>
		private void Laden(string sql)
		{
			var t = new DataTable(TableName);
			var zeilen = new List<object[]>();
			string[] namen = new string[0];
			if (sql != null)
				using (var cmd = GlobalsDb.Command(sql))
				using (var rd = cmd.ExecuteReader())
				{
					namen = new string[rd.FieldCount];
					for (int i = 0; i < rd.FieldCount; i++) namen[i] = rd.GetName(i);
					while (rd.Read())
					{
						var werte = new object[rd.FieldCount];
						rd.GetValues(werte);
						zeilen.Add(werte);
					}
				}
			else
			{
				var n = new List<string> { IdSpalte };
				foreach (ClassDbField f in Fields) n.Add(f.Name);
				namen = n.ToArray();
			}
			for (int i = 0; i < namen.Length; i++)
			{
				string name = namen[i];
				if (t.Columns.Contains(name)) name = name + "_" + i;
				t.Columns.Add(name, SpaltenDatentyp(namen[i], zeilen, i));
			}
			foreach (object[] werte in zeilen)
			{
				DataRow r = t.NewRow();
				for (int i = 0; i < werte.Length; i++) r[i] = Umwandeln(werte[i], t.Columns[i].DataType);
				t.Rows.Add(r);
			}
			t.AcceptChanges();
			if (GlobalsDb.mydataset.Tables.Contains(TableName)) GlobalsDb.mydataset.Tables.Remove(TableName);
			GlobalsDb.mydataset.Tables.Add(t);
		}

		/// <summary>Data type of the column: from Fields, else from the values read (integer, decimal or text).</summary>
		private Type SpaltenDatentyp(string name, List<object[]> zeilen, int i)
		{
			if (name == IdSpalte) return typeof(long);
			foreach (ClassDbField f in Fields)
				if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
					return f.IsNumeric ? typeof(long) : typeof(string);
			Type typ = null;
			foreach (object[] w in zeilen)
			{
				object v = w[i];
				if (v == null || v is DBNull) continue;
				Type vt = v is long || v is int || v is short || v is byte ? typeof(long) : v is double || v is float || v is decimal ? typeof(double) : typeof(string);
				if (typ == null || typ == typeof(long) && vt == typeof(double)) typ = vt;
				else if (vt == typeof(string)) typ = vt;
			}
			return typ ?? typeof(long);
		}

		private static object Umwandeln(object v, Type typ)
		{
			if (v == null || v is DBNull) return DBNull.Value;
			try
			{
				if (typ == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
				if (typ == typeof(long))
				{
					if (v is string)
					{
						long l;
						return long.TryParse(((string)v).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l) ? (object)l : DBNull.Value;
					}
					if (v is double || v is float || v is decimal) return (long)Math.Round(Convert.ToDouble(v));
					return Convert.ToInt64(v);
				}
				return Convert.ChangeType(v, typ, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return DBNull.Value;
			}
		}

		#endregion

		#region Writing

		/// <summary>The next save inserts a new row at the current position (the buffer stays).</summary>
		public void InsertDs()
		{
			bInsert = true;
		}

		/// <summary>Saves the buffer: a new row at the end or after InsertDs, otherwise into the current row.</summary>
		public void SaveDs()
		{
			DataRow r = InZeile();
			if (r == null) return;
			Schreiben(r);
			offen.Remove(r);
		}

		/// <summary>Writes the buffer to the cache only; Update() writes the collected rows to the database.</summary>
		public void SaveDsNoUpdate()
		{
			DataRow r = InZeile();
			if (r != null && !offen.Contains(r)) offen.Add(r);
		}

		/// <summary>Writes all rows collected by SaveDsNoUpdate to the database.</summary>
		public void Update()
		{
			if (offen.Count == 0 || GlobalsDb.connection == null) return;
			using (SqliteTransaction tr = GlobalsDb.connection.BeginTransaction())
			{
				foreach (DataRow r in offen)
					if (r.RowState != DataRowState.Detached) Schreiben(r);
				tr.Commit();
			}
			offen.Clear();
		}

		/// <summary>Copies the buffer into the DataTable row (new or current) and returns it.</summary>
		private DataRow InZeile()
		{
			if (Tabelle == null) Reset("1 = 0");
			DataTable t = Tabelle;
			DataRow r;
			if (Eof || bInsert || Zeile == null)
			{
				r = t.NewRow();
				if (bInsert && pos >= 0 && pos < t.Rows.Count) t.Rows.InsertAt(r, pos);
				else { t.Rows.Add(r); pos = t.Rows.Count - 1; }
				bInsert = false;
			}
			else
				r = Zeile;
			foreach (ClassDbField f in Fields)
				if (t.Columns.Contains(f.Name)) r[f.Name] = Umwandeln(f.DbValue, t.Columns[f.Name].DataType);
			return r;
		}

		/// <summary>Writes a row to the table: UPDATE by identity_id, or INSERT when it has no key yet.</summary>
		private void Schreiben(DataRow r)
		{
			var namen = new List<string>();
			var werte = new List<object>();
			foreach (ClassDbField f in Fields)
				if (r.Table.Columns.Contains(f.Name)) { namen.Add(f.Name); werte.Add(r[f.Name]); }
			try
			{
				if (!TableExists()) CreateTable();
				if (r[IdSpalte] is DBNull)
				{
					var par = new List<string>();
					for (int i = 0; i < namen.Count; i++) par.Add("@p" + i);
					string sql = "INSERT INTO " + GlobalsDb.Name(TableName) + " (" + string.Join(", ", namen.ConvertAll(GlobalsDb.Name)) + ") VALUES (" + string.Join(", ", par) + ")";
					using (var cmd = GlobalsDb.Command(sql, werte.ToArray()))
						cmd.ExecuteNonQuery();
					using (var cmd = GlobalsDb.Command("SELECT last_insert_rowid()"))
						r[IdSpalte] = Convert.ToInt64(cmd.ExecuteScalar());
				}
				else
				{
					var set = new List<string>();
					for (int i = 0; i < namen.Count; i++) set.Add(GlobalsDb.Name(namen[i]) + " = @p" + i);
					werte.Add(r[IdSpalte]);
					string sql = "UPDATE " + GlobalsDb.Name(TableName) + " SET " + string.Join(", ", set) + " WHERE " + IdSpalte + " = @p" + namen.Count;
					using (var cmd = GlobalsDb.Command(sql, werte.ToArray()))
						cmd.ExecuteNonQuery();
				}
				r.AcceptChanges();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("SaveDs " + TableName + ": " + ex.Message);
			}
		}

		/// <summary>Deletes the current row; the pointer then stands on the next one.</summary>
		public void DeleteDs()
		{
			DataRow r = Zeile;
			if (r == null) return;
			object id = r.Table.Columns.Contains(IdSpalte) ? r[IdSpalte] : DBNull.Value;
			if (!(id is DBNull))
				using (var cmd = GlobalsDb.Command("DELETE FROM " + GlobalsDb.Name(TableName) + " WHERE " + IdSpalte + " = @p0", id))
					cmd.ExecuteNonQuery();
			offen.Remove(r);
			r.Table.Rows.Remove(r);
		}

		#endregion

		#region Table

		public bool TableExists()
		{
			if (GlobalsDb.connection == null || TableName == null) return false;
			using (var cmd = GlobalsDb.Command("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", TableName))
				return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
		}

		/// <summary>Creates the table from Fields, with the autoincrement key identity_id.</summary>
		private void CreateTable()
		{
			var spalten = new List<string> { IdSpalte + " INTEGER PRIMARY KEY AUTOINCREMENT" };
			foreach (ClassDbField f in Fields) spalten.Add(GlobalsDb.Name(f.Name) + " " + f.SqlTyp);
			using (var cmd = GlobalsDb.Command("CREATE TABLE " + GlobalsDb.Name(TableName) + " (" + string.Join(", ", spalten) + ")"))
				cmd.ExecuteNonQuery();
		}

		/// <summary>Drops the table; the next Reset creates it again with the current fields.</summary>
		public void DeleteTable()
		{
			try
			{
				using (var cmd = GlobalsDb.Command("DROP TABLE IF EXISTS " + GlobalsDb.Name(TableName)))
					cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("DeleteTable " + TableName + ": " + ex.Message);
			}
			if (TableName != null && GlobalsDb.mydataset.Tables.Contains(TableName))
				GlobalsDb.mydataset.Tables.Remove(TableName);
			offen.Clear();
			pos = 0;
		}

		/// <summary>Deletes the table rows that match the SQL condition filter (empty = all).</summary>
		public void ClearTable(string filter)
		{
			if (!TableExists()) return;
			string sql = "DELETE FROM " + GlobalsDb.Name(TableName);
			if (!string.IsNullOrEmpty(filter)) sql += " WHERE " + filter;
			ExecSql(sql);
		}

		/// <summary>
		/// Detaches the record set from the connection (before CloseConnection): changes still
		/// collected are written. Cache and pointer stay valid.
		/// </summary>
		public void Release()
		{
			Update();
		}

		/// <summary>
		/// Writes the cached rows as XML the way Due/ExportTable read them: root "Dataset", inside
		/// it one element per row named after the table (empty fields are left out).
		/// </summary>
		public void WriteXml(string file)
		{
			DataTable t = Tabelle;
			if (t == null) { Reset("1 = 0"); t = Tabelle; }
			var ds = new DataSet("Dataset");
			ds.Tables.Add(t.Copy());
			ds.WriteXml(file, XmlWriteMode.IgnoreSchema);
		}

		#endregion
	}

	/// <summary>Older name of a record set: base of ClassDbDataset with the pointer to run through it.</summary>
	public abstract class MyDbDataset
	{
		public abstract void MoveFirst();
		public abstract void MoveNext();
		public abstract bool Eof { get; }
		public abstract long? Identity { get; }
	}
}
