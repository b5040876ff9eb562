using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// A grid over dataTable. Rows are addressed in the order of dataTable.DefaultView.
	/// </summary>
	public class CEnhancedTable : DataGrid, IEnhancedControl
	{
		private b4p b4p;
		public string name;
		public DataTable dataTable = new DataTable("table");

		public CEnhancedTable(b4p b4p, string name)
		{
			this.b4p = b4p;
			this.name = name;
			TableStyles.Add(new DataGridTableStyle { MappingName = dataTable.TableName });
			DataSource = dataTable;
		}

		public void AddCol(Type type, string columnName, int width, bool readOnly)
		{
			dataTable.Columns.Add(columnName, type);
			TableStyles[0].GridColumnStyles.Add(new DataGridTextBoxColumn { MappingName = columnName, HeaderText = columnName, Width = width, ReadOnly = readOnly });
		}

		public void AddRow(params object[] values)
		{
			dataTable.Rows.Add(values);
		}

		/// <summary>
		/// The program names the column (byName is always true).
		/// </summary>
		public string GetCell(string column, int row, bool byName)
		{
			return dataTable.DefaultView[row][column].ToString();
		}

		public void SetCell(string column, int row, string value)
		{
			dataTable.DefaultView[row].Row[column] = value;
		}

		/// <summary>
		/// Reads the file (relative to the program's folder, UTF-8, no header line) into the columns
		/// already added, one row a line; a field in double quotes may hold the separator, doubled
		/// quotes and line breaks. The program passes false for both flags.
		/// </summary>
		public void LoadCSV(string file, char separator, bool header, bool append)
		{
			string text = File.ReadAllText(Path.Combine(b4p.b4pdir, file), Encoding.UTF8);
			var fields = new ArrayList();
			var field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i <= text.Length; i++)
			{
				char c = i < text.Length ? text[i] : '\n';
				if (quoted && c == '"' && i + 1 < text.Length && text[i + 1] == '"') field.Append(text[++i]);
				else if (c == '"') quoted = !quoted;
				else if (quoted || c != separator && c != '\n' && c != '\r') field.Append(c);
				else
				{
					fields.Add(field.ToString());
					field.Length = 0;
					if (c == separator) continue;
					if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
					if (fields.Count > 1 || ((string)fields[0]).Length > 0) dataTable.Rows.Add(fields.ToArray());
					fields.Clear();
				}
			}
		}

		/// <summary>
		/// Writes the rows in the view's order, UTF-8, no header line (the program passes false); a
		/// field that holds the separator, a quote or a line break is written in double quotes with
		/// its quotes doubled.
		/// </summary>
		public void SaveCSV(string file, char separator, bool header)
		{
			using (var writer = new StreamWriter(Path.Combine(b4p.b4pdir, file), false, Encoding.UTF8))
			{
				foreach (DataRowView row in dataTable.DefaultView)
				{
					writer.WriteLine(string.Join(separator.ToString(), Array.ConvertAll(row.Row.ItemArray, value => Quote(value.ToString(), separator))));
				}
			}
		}

		private static string Quote(string value, char separator)
		{
			if (value.IndexOfAny(new[] { separator, '"', '\r', '\n' }) < 0) return value;
			return "\"" + value.Replace("\"", "\"\"") + "\"";
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}
}
