using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Sense
{
	/// <summary>
	/// Prüfart eines Feldes. Die Dateien schreiben denselben Wert verschieden (Knoten "Pruefung":
	/// nein / fix / frei / einmal bzw. Frage), daher trägt jeder Wert alle Schreibweisen.
	/// </summary>
	public enum TestFlags
	{
		// keine Prüfung ("nein")
		None = 0, FlagNone = 0, TEST_OFF = 0, NoCheck = 0, Nein = 0, NoTest = 0,
		// Wert muss aus der Liste/Tabelle stammen ("fix")
		Referenz = 1, ON_FIX = 1, MustFill = 1, Fix = 1, FixCtrlName = 1, Table = 1, Must = 1, muss_aus_tabelle = 1, ONLY_LISTS = 1, Auswahl = 1, ON = 1,
		// Wert frei, aber Pflicht ("frei")
		Naechstes = 2, ON_FREE = 2, MayFill = 2, Frei = 2, Free = 2, Required = 2, Must_not_Empty = 2, muss_nicht_leer = 2, NOT_EMPTY = 2, Plausi = 2, NCAL = 2,
		// fehlender Wert wird einmal nachgefragt ("einmal", "Frage")
		Einmalig = 3, ONCE = 3, Ask = 3, Warning = 3, Should = 3, soll_nicht_leer = 3, SET = 3, StartEventTest = 3,
		// Stellenzahl prüfen ("Stellen")
		Stellen = 4, Length = 4
	}

	/// <summary>
	/// Datentyp bzw. Eingabeprüfung eines Feldes; mehrere Schreibweisen je Wert.
	/// </summary>
	public enum ValidationType
	{
		None = 0, NoValidation = 0,
		INTEGER = 1, VALIDATION_TYPE_INTEGER = 1, Integer = 1, TypeInt = 1, Number = 1, Numeric = 1, mNumerisch = 1, LONG = 1,
		STRING = 2, VALIDATION_TYPE_STRING = 2, Text = 2, Arbitrary = 2, mAlle = 2,
		// Zahlen mit Nachkommastellen stehen als ganze Zahl mal 10^After in einem INTEGER-Feld;
		// ConvertXmlFields (Export) und FormMantel erkennen diese Felder als Double.
		Double = 1, vDOUBLE = 1
	}

	/// <summary>
	/// Gemeinsame Daten der Datenschicht: der Zwischenspeicher aller Tabellen und die
	/// SQLite-Verbindung (die Datei behält den Namen, den das Programm ihr gibt).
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
	/// Ein Feld (Spalte) eines Datensatzes: Name, Typ, Stellen vor und nach dem Komma, und der
	/// Wert im Bearbeitungspuffer. Zahlen mit Nachkommastellen werden als ganze Zahl mal
	/// 10^After gehalten (RiAb 12,50 = 1250).
	/// </summary>
	public class ClassDbField
	{
		public string Name;
		public ValidationType Type;
		public int Before, After, Length, Flags;
		public uint Page;
		public long? lValOld;
		/// <summary>Zahlwert setzen (wie lVal, ohne leeren Wert).</summary>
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

		/// <summary>Zahlwert (bei Nachkommastellen skaliert); null = leer.</summary>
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

		/// <summary>Textwert; bei Zahlfeldern der Text der Zahl mit Komma-Stellen.</summary>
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

		public bool IsEmpty
		{
			get { return IsNumeric ? l == null : string.IsNullOrEmpty(s) || s.Trim().Length == 0; }
		}

		/// <summary>
		/// Wert auf Feldlänge: Zahlen rechtsbündig mit After Nachkommastellen, Texte links mit Leerzeichen aufgefüllt.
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

		/// <summary>Wie GetNoSpacesValue, aber mit dem Dezimalzeichen der Landeseinstellung.</summary>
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

		/// <summary>Liest einen Zahltext (Punkt oder Komma) als skalierte ganze Zahl; leer oder ungültig gibt null.</summary>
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
				if (IsNumeric) return l == null || l == 0 && (Flags & 4) == 0 ? (object)DBNull.Value : l.Value;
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
	/// Datensatz über eine Tabelle: die Zeilen liegen in GlobalsDb.mydataset.Tables[TableName],
	/// ein Zeiger (Index) läuft darüber. Field(name) ist der Bearbeitungspuffer, Load(name) der
	/// Wert der aktuellen Zeile. SaveDs schreibt den Puffer: am Ende (Eof) oder nach InsertDs als
	/// neue Zeile, sonst in die aktuelle Zeile. Jede Tabelle hat die Schlüsselspalte identity_id.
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

		#region Zeiger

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

		/// <summary>identity_id der aktuellen Zeile; null am Ende oder ohne Zeile.</summary>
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

		#region Felder

		/// <summary>Bearbeitungspuffer des Feldes name.</summary>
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

		/// <summary>Wert der Spalte name in der aktuellen Zeile, wie gelesen.</summary>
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

		/// <summary>Aktuelle Zeile in den Puffer lesen; am Ende wird der Puffer geleert.</summary>
		public void Read()
		{
			DataRow r = Zeile;
			if (r == null) { ClearFields(); return; }
			foreach (ClassDbField f in Fields)
				f.DbValue = r.Table.Columns.Contains(f.Name) ? r[f.Name] : null;
			foreach (ClassDbField f in zusatz.Values)
				f.DbValue = r.Table.Columns.Contains(f.Name) ? r[f.Name] : null;
		}

		/// <summary>Puffer leeren (neuer Datensatz).</summary>
		public void ClearFields()
		{
			foreach (ClassDbField f in Fields) f.DbValue = null;
			foreach (ClassDbField f in zusatz.Values) f.DbValue = null;
		}

		#endregion

		#region Lesen

		public void Reset()
		{
			Reset(null);
		}

		/// <summary>
		/// Liest die Tabelle (mit der SQL-Bedingung filter) neu in den Zwischenspeicher und stellt
		/// den Zeiger auf die erste Zeile. Fehlt die Tabelle, wird sie aus Fields angelegt.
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
		/// Führt eine SQL-Anweisung aus. Eine Abfrage ersetzt den Zwischenspeicher dieses
		/// Datensatzes durch ihr Ergebnis (Zeiger auf der ersten Zeile).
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

		/// <summary>Liest das Ergebnis von sql in eine neue DataTable TableName; sql null gibt eine leere Tabelle.</summary>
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

		/// <summary>Datentyp der Spalte: aus Fields, sonst aus den gelesenen Werten (ganzzahlig, Kommazahl oder Text).</summary>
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

		#region Schreiben

		/// <summary>Die nächste Speicherung legt eine neue Zeile an der aktuellen Stelle an (Puffer bleibt).</summary>
		public void InsertDs()
		{
			bInsert = true;
		}

		/// <summary>Puffer speichern: neue Zeile am Ende oder nach InsertDs, sonst die aktuelle Zeile ändern.</summary>
		public void SaveDs()
		{
			DataRow r = InZeile();
			if (r == null) return;
			Schreiben(r);
			offen.Remove(r);
		}

		/// <summary>Puffer nur in den Zwischenspeicher schreiben; Update() schreibt gesammelt in die Datenbank.</summary>
		public void SaveDsNoUpdate()
		{
			DataRow r = InZeile();
			if (r != null && !offen.Contains(r)) offen.Add(r);
		}

		/// <summary>Alle mit SaveDsNoUpdate gesammelten Zeilen in die Datenbank schreiben.</summary>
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

		/// <summary>Überträgt den Puffer in die DataTable-Zeile (neu oder aktuell) und gibt sie zurück.</summary>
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

		/// <summary>Schreibt eine Zeile in die Tabelle: UPDATE über identity_id, ohne Schlüssel INSERT.</summary>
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

		/// <summary>Löscht die aktuelle Zeile; der Zeiger steht danach auf der folgenden.</summary>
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

		#region Tabelle

		public bool TableExists()
		{
			if (GlobalsDb.connection == null || TableName == null) return false;
			using (var cmd = GlobalsDb.Command("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", TableName))
				return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
		}

		/// <summary>Legt die Tabelle aus Fields an, mit fortlaufendem Schlüssel identity_id.</summary>
		private void CreateTable()
		{
			var spalten = new List<string> { IdSpalte + " INTEGER PRIMARY KEY AUTOINCREMENT" };
			foreach (ClassDbField f in Fields) spalten.Add(GlobalsDb.Name(f.Name) + " " + f.SqlTyp);
			using (var cmd = GlobalsDb.Command("CREATE TABLE " + GlobalsDb.Name(TableName) + " (" + string.Join(", ", spalten) + ")"))
				cmd.ExecuteNonQuery();
		}

		/// <summary>Löscht die Tabelle; das nächste Reset legt sie im aktuellen Aufbau neu an.</summary>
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

		/// <summary>Löscht die Zeilen der Tabelle, die die SQL-Bedingung filter trifft (leer = alle).</summary>
		public void ClearTable(string filter)
		{
			if (!TableExists()) return;
			string sql = "DELETE FROM " + GlobalsDb.Name(TableName);
			if (!string.IsNullOrEmpty(filter)) sql += " WHERE " + filter;
			ExecSql(sql);
		}

		/// <summary>
		/// Löst den Datensatz von der Verbindung (vor CloseConnection): noch gesammelte
		/// Änderungen werden geschrieben. Zwischenspeicher und Zeiger bleiben gültig.
		/// </summary>
		public void Release()
		{
			Update();
		}

		/// <summary>
		/// Schreibt die Zeilen des Zwischenspeichers als XML so, wie Due/ExportTable sie lesen:
		/// Wurzel "Dataset", darin je Zeile ein Element mit dem Tabellennamen (leere Felder fehlen).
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

	/// <summary>Älterer Name eines Datensatzes: Basis von ClassDbDataset mit dem Zeiger zum Durchlaufen.</summary>
	public abstract class MyDbDataset
	{
		public abstract void MoveFirst();
		public abstract void MoveNext();
		public abstract bool Eof { get; }
		public abstract long? Identity { get; }
	}
}
