/*
 * Modal search dialog. The constructor builds a read-only, single-row-select grid with OK and
 * Cancel buttons. showSearch fills the grid either from a code list set earlier or from the screen
 * definition's list query, then shows the dialog. After that, getSelectedValue reads the key
 * column of the selected row. This order matters, because keyColumn is set only in showSearch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using torrelio.data.entity;

namespace torrelio
{
    /// <summary>
    /// 検索画面の基底：画面定義の list スクリプトの行（initValues で絞る）を一覧にし、
    /// ダブルクリック・Enter・OK で選ぶ。キーは画面定義の key 列。
    /// </summary>
    public class BaseSearchForm : Form, ISearchForm
    {
        /// <summary>
        /// Parameters for the list query. Null runs the query with an empty parameter table.
        /// </summary>
        public Hashtable initValues;
        protected BaseGrid grdList;
        /// <summary>
        /// When set through setCodeList, these rows replace the database query.
        /// </summary>
        private ArrayList codeList;
        private string keyColumn;

        public BaseSearchForm()
        {
            // Screen definitions are loaded by this name, so each subclass's class name selects
            // its own definition.
            Name = GetType().Name;
            Font = new Font("IPAPGothic", 9F);
            ClientSize = new Size(520, 330);
            StartPosition = FormStartPosition.CenterParent;
            grdList = new BaseGrid();
            grdList.Name = "grdList";
            grdList.Location = new Point(5, 5);
            grdList.Size = new Size(510, 280);
            grdList.ReadOnly = true;
            grdList.AllowUserToAddRows = false;
            grdList.RowHeadersVisible = false;
            grdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdList.MultiSelect = false;
            // A double-click or Enter on a row closes the dialog as OK, just like the OK button.
            grdList.SelectRow += (s, e) => DialogResult = DialogResult.OK;
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Location = new Point(330, 292), Size = new Size(85, 30), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(425, 292), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { grdList, btnOk, btnCancel });
            // Esc closes the dialog as Cancel.
            CancelButton = btnCancel;
        }

        /// <summary>スクリプトの代わりにコード一覧を出す</summary>
        public void setCodeList(ArrayList rows)
        {
            codeList = rows;
            Text = "コード一覧";
        }

        public DialogResult showSearch(IWin32Window owner)
        {
            if (codeList != null)
            {
                grdList.setColumns(new List<ScreenDefinition.GridColumn> {
                    new ScreenDefinition.GridColumn { id = "code", title = "コード", width = 100, kind = "text" },
                    new ScreenDefinition.GridColumn { id = "name", title = "名称", width = 380, kind = "text" } });
                // Rows from CodeUtil carry a "code" entry, which serves as the key.
                keyColumn = "code";
                grdList.fillRows(codeList);
            }
            else
            {
                ScreenDefinition def = ScreenDefinition.load(Name);
                // Expects a grid definition named "grdList"; without it, setColumns fails.
                grdList.setColumns((List<ScreenDefinition.GridColumn>)def.grids["grdList"]);
                keyColumn = def.key;
                grdList.fillRows(DbUtil.selectList(def.getScript("list"), initValues ?? new Hashtable()));
            }
            // Returns OK after the button or a row selection. The caller then reads
            // getSelectedValue.
            return ShowDialog(owner);
        }

        public string getSelectedValue()
        {
            // Returns "" when no row is selected.
            return grdList.getSelectedValue(new string[] { keyColumn });
        }
    }
}
