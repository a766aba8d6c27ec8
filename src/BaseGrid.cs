/*
 * Grid used for both lists and entry rows. setColumns builds columns from screen-definition
 * entries, and fillRows loads string rows, converting each value to its column's kind.
 * getCellString turns cell values back into strings, so checks round-trip as "1" or "", and money
 * as decimals. Enter either selects the row (read-only grid) or moves through the editable
 * columns. The editing flag separates user edits from loads, so CellCommitted fires only for what
 * the user changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using torrelio.data.entity;

namespace torrelio
{
    /// <summary>
    /// 行の選択（ダブルクリック・Enter）
    /// </summary>
    public class SelectRowEventArgs : EventArgs
    {
        /// <summary>
        /// Index into Rows of the chosen row.
        /// </summary>
        public int RowNo;
    }

    /// <summary>
    /// 行内の Enter：ハンドラは focusFields に移る列を順に入れ、Handled にする
    /// </summary>
    public class FocusControlEventArgs : EventArgs
    {
        public int RowNo;
        /// <summary>
        /// A handler must set this to true, or focusFields is ignored.
        /// </summary>
        public bool Handled;
        /// <summary>
        /// Column names in visit order. If this is null or Handled is false, the grid uses all
        /// visible, editable columns.
        /// </summary>
        public ArrayList focusFields;
    }

    /// <summary>
    /// 一覧グリッド：列は画面定義から作り、セルは列の種類（text/money/check）の値を持つ
    /// </summary>
    public class BaseGrid : DataGridView
    {
        public delegate void SelectRowEventHandler(object sender, SelectRowEventArgs e);
        public delegate void FocusControlEventHandler(object sender, FocusControlEventArgs e);
        public event SelectRowEventHandler SelectRow;
        public event FocusControlEventHandler FocusControl;
        /// <summary>利用者がセルの値を変えたとき（列名）</summary>
        public event Action<BaseGrid, int, string> CellCommitted;

        /// <summary>
        /// Stays -1 until setEventRowNo is called.
        /// </summary>
        private int eventRowNo = -1;
        /// <summary>
        /// True between CellBeginEdit and CellEndEdit, so programmatic value changes are not
        /// treated as user input.
        /// </summary>
        private bool editing = false;

        public bool AllowBlank { get; set; }
        public bool AlwaysEntryMode { get; set; }
        public bool AutoNewRow { get; set; }
        /// <summary>チェックなどの変更をすぐ確定する</summary>
        public bool CellDirtyHandled { get; set; }
        /// <summary>セルの変更でフォームイベントを起こす</summary>
        public bool ChangedEventMode { get; set; }
        public string CheckboxId { get; set; }
        public string ChgFlgId { get; set; }
        public bool ColorManualFlg { get; set; }
        /// <summary>列定義を読む画面ID（"" はこのフォーム）</summary>
        public string ConfigFormId { get; set; }
        /// <summary>件数を表示するラベル</summary>
        public Control CountObject { get; set; }
        public bool DeleteInsertMode { get; set; }
        public bool EditKeepMode { get; set; }
        public bool EnterKeyNormalMode { get; set; }
        public bool FocusReadOnlyMode { get; set; }
        public Control ForwardStrictHelperButton { get; set; }
        public bool ForwardStrictMode { get; set; }
        public bool KeyChangeableMode { get; set; }
        /// <summary>複数列の値をつなぐ文字</summary>
        public string KeySeparator { get; set; }
        public Color LockBackColor { get; set; }
        public string RecFlgId { get; set; }
        public bool RegistManualMode { get; set; }
        public bool Required { get; set; }
        public bool SaveColumnSize { get; set; }
        public string SeqFlgId { get; set; }
        public bool StaticMode { get; set; }
        public string Title { get; set; }

        public BaseGrid()
        {
            CellBeginEdit += (s, e) => editing = true;
            CellEndEdit += (s, e) =>
            {
                // Cleared before the conversion below, so rewriting the cell value does not raise
                // a second CellCommitted.
                editing = false;
                DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Converts typed text to the column's type. For example, "1,200" in a money column
                // becomes decimal 1200. Values that are already converted are left alone.
                if (cell.Value is string) cell.Value = cellValue(Columns[e.ColumnIndex], (string)cell.Value);
            };
            CellValueChanged += (s, e) =>
            {
                // Header-row events (index -1) are skipped.
                if (editing && ChangedEventMode && CellCommitted != null && e.RowIndex >= 0)
                {
                    CellCommitted(this, e.RowIndex, Columns[e.ColumnIndex].Name);
                }
            };
            CellContentClick += (s, e) =>
            {
                // A check box click otherwise stays uncommitted until the cell is left. EndEdit
                // commits it now, so CellValueChanged fires right away.
                if (CellDirtyHandled && Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) EndEdit();
            };
            CellDoubleClick += (s, e) =>
            {
                // Double-clicks on the header row are ignored.
                if (e.RowIndex >= 0) raiseSelectRow(e.RowIndex);
            };
            // Suppresses the exception DataGridView would otherwise throw for a value that fails
            // formatting or parsing.
            DataError += (s, e) => e.ThrowException = false;
        }

        /// <summary>画面定義の列を並べる</summary>
        public void setColumns(List<ScreenDefinition.GridColumn> columns)
        {
            // Replaces all existing columns, and with them their cell values.
            Columns.Clear();
            foreach (ScreenDefinition.GridColumn def in columns)
            {
                // Only "check" gives a check box column. Every other kind, including an unknown
                // one, is a text column.
                DataGridViewColumn col = "check".Equals(def.kind) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                if ("money".Equals(def.kind))
                {
                    col.CellTemplate = new MoneyCell();
                    col.ValueType = typeof(decimal);
                    // Shows 1234 as "1,234", with no decimal places.
                    col.DefaultCellStyle.Format = "#,0";
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                col.Name = def.id;
                col.HeaderText = def.title;
                col.Width = def.width;
                col.ReadOnly = def.readOnly;
                // Sorting is disabled, so rows stay in load order.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns.Add(col);
            }
        }

        /// <summary>行を入れ替える。値は列の種類に合わせる（金額は decimal、チェックは bool）。</summary>
        public void fillRows(ArrayList rows)
        {
            // 編集中のセルは取り消してから（Mono の Esc は CellEndEdit を起こさず editing が残る）。読込は入力に数えない。
            CancelEdit();
            editing = false;
            Rows.Clear();
            foreach (Hashtable row in rows)
            {
                // Rows.Add() returns the index of the new row.
                DataGridViewRow gridRow = Rows[Rows.Add()];
                foreach (DataGridViewColumn col in Columns)
                {
                    // A missing key or a non-string value leaves the cell empty.
                    string value = row[col.Name] as string;
                    if (value != null) gridRow.Cells[col.Index].Value = cellValue(col, value);
                }
            }
            // Shows the number of source rows.
            if (CountObject != null) CountObject.Text = rows.Count.ToString();
        }

        /// <summary>金額のセル：空にした値は空（Mono は "" を decimal にできない）</summary>
        private class MoneyCell : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                // Only an exactly empty string becomes null. Any other text goes to the normal
                // parser.
                return "".Equals(formattedValue) ? null : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }

        /// <summary>文字列を列の種類の値にする（金額は decimal、チェックは bool）</summary>
        private static object cellValue(DataGridViewColumn col, string value)
        {
            decimal d;
            // Only "1" is checked. "0", "" and anything else are unchecked.
            if (col is DataGridViewCheckBoxColumn) return "1".Equals(value);
            // Commas are stripped and the text is parsed with the invariant culture, so "1,234.5"
            // becomes 1234.5. Text that fails to parse stays a string.
            if (col.ValueType == typeof(decimal) && decimal.TryParse(value.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return d;
            return value;
        }

        /// <summary>セルの値の文字列。空・未チェックは ""、チェックは "1"。</summary>
        public string getCellString(object value)
        {
            // DBNull and false are treated the same as null.
            if (value == null || value == DBNull.Value || false.Equals(value)) return "";
            if (true.Equals(value)) return "1";
            // Uses the invariant culture without group separators, so 1234.5m gives "1234.5".
            // cellValue parses that back to the same value.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public bool getCellChecked(object value)
        {
            // True only for a value whose string form is "1", such as boolean true or the string
            // "1".
            return getCellString(value) == "1";
        }

        /// <summary>実行中のイベントを起こしたセルの行</summary>
        public int getEventRowNo()
        {
            return eventRowNo;
        }

        public void setEventRowNo(int rowNo)
        {
            eventRowNo = rowNo;
        }

        /// <summary>選択行の列の値（複数列は KeySeparator でつなぐ）。選択が無ければ ""。</summary>
        public string getSelectedValue(string[] columns)
        {
            // A current cell that is not selected counts as no selection.
            if (CurrentCell == null || !CurrentCell.Selected) return "";
            List<string> values = new List<string>();
            foreach (string col in columns)
            {
                // Columns are looked up by name; an unknown name throws.
                values.Add(getCellString(Rows[CurrentCell.RowIndex].Cells[col].Value));
            }
            // For example, columns {"a","b"} holding "01" and "X" with KeySeparator "-" give
            // "01-X". A null separator joins the values with nothing between them.
            return String.Join(KeySeparator ?? "", values.ToArray());
        }

        private void raiseSelectRow(int rowNo)
        {
            if (SelectRow != null) SelectRow(this, new SelectRowEventArgs { RowNo = rowNo });
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handling Enter here stops DataGridView from moving down a row. Returning true
            // consumes the key.
            if (keyData == Keys.Enter && CurrentCell != null)
            {
                if (ReadOnly)
                {
                    // In a read-only grid, Enter acts like a double-click.
                    raiseSelectRow(CurrentCell.RowIndex);
                }
                else
                {
                    moveNextCell();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Enter の移動先：FocusControl が列を指定すればその順に、行末は次の行の最初の列へ。
        /// 指定が無ければ右の列へ。
        /// </summary>
        public void moveNextCell()
        {
            // Commits the current edit so the value is stored before the focus moves.
            EndEdit();
            int row = CurrentCell.RowIndex;
            FocusControlEventArgs e = new FocusControlEventArgs { RowNo = row };
            if (FocusControl != null) FocusControl(this, e);
            ArrayList order = new ArrayList();
            if (e.Handled && e.focusFields != null)
            {
                order = e.focusFields;
            }
            else
            {
                foreach (DataGridViewColumn col in Columns)
                {
                    if (col.Visible && !col.ReadOnly) order.Add(col.Name);
                }
            }
            // With no target columns, the current cell stays where it is.
            if (order.Count == 0) return;
            // A current column missing from the order gives IndexOf -1, so next becomes 0, the
            // first listed column.
            int next = order.IndexOf(Columns[CurrentCell.ColumnIndex].Name) + 1;
            // For example, order {a,b,c} with the current cell in c gives next 3, which wraps to
            // column a on the next row. On the last row it wraps to a on the same row.
            if (next >= order.Count)
            {
                next = 0;
                if (row + 1 < Rows.Count) row++;
            }
            // Each entry in focusFields must be a string naming an existing column.
            CurrentCell = Rows[row].Cells[(string)order[next]];
        }
    }
}
