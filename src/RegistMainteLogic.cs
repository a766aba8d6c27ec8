/*
 * Drives a registration and maintenance screen from its screen definition. init loads the
 * definition, wires every control's commit events, applies the initial values, then either loads
 * the record or starts in new mode. Values pass to scripts through sessions: sessionGlobal is
 * shared by every screen in the process, sessionLocal belongs to this screen, and sessionParams
 * merges them as the SQL parameters. search loads the record named by the key field into fields
 * and grids, regist copies the fields (or a JSON of fields and grids) into the session and runs
 * the "regist" script in one transaction, and delete removes the loaded record. Edits mark the
 * record changed and run the definition's events; subclasses change behaviour through the virtual
 * hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Npgsql;
using torrelio.data.entity;

namespace torrelio
{
    /// <summary>
    /// 登録・修正画面のロジック基底：セッション、スクリプト、項目、モード、登録・削除、フォームイベント、検索
    /// </summary>
    public class RegistMainteLogic
    {
        public BaseEntryForm thisForm;
        protected ScreenDefinition definition;

        /// <summary>
        /// Static, so values set at login are visible to the logic of every screen.
        /// </summary>
        private static Hashtable sessionGlobal = new Hashtable();
        private Hashtable sessionLocal = new Hashtable();
        /// <summary>
        /// Set by edits and cleared after a mode change or a load; confirmLost asks before
        /// discarding only while it is true.
        /// </summary>
        private bool changeFlg = false;
        /// <summary>
        /// True in 修正 mode; isKeyField and regist depend on it.
        /// </summary>
        private bool updateMode = false;
        /// <summary>search() で読み込んだレコードのキー（修正モードの登録・削除はこのレコード）</summary>
        private string loadedKey = "";
        /// <summary>
        /// The last text box that received focus; F9 uses it even after focus has moved to a
        /// button.
        /// </summary>
        private BaseTextBox lastFocusedField;
        /// <summary>画面定義どおりの読取専用（ロックの解除で戻す）</summary>
        private Hashtable designReadOnly = new Hashtable();

        public RegistMainteLogic(BaseEntryForm _thisForm)
        {
            thisForm = _thisForm;
        }

        //******************************************************************
        // 画面ごとに変えるところ
        protected virtual bool useStoredProc()
        {
            return false;
        }

        protected virtual bool needKeyInput()
        {
            return true;
        }

        protected virtual bool isInitSearch()
        {
            // By default the screen opens in update mode and loads the record when its initial
            // values include the key field.
            return thisForm.initValues != null && thisForm.initValues.ContainsKey(definition.key);
        }

        protected virtual void preInitCustom()
        {
        }

        protected virtual void initCustom()
        {
        }

        protected virtual void settingForm(bool isUpdated)
        {
        }

        protected virtual ISearchForm getSearchForm(string procId)
        {
            return null;
        }

        protected virtual bool checkPrepareSaveCustom()
        {
            return true;
        }

        protected virtual bool updateAfterCustom()
        {
            return true;
        }

        //******************************************************************
        // 初期化
        public void init()
        {
            // The definition is loaded first because the hooks, the grids and setMode all read it;
            // preInitCustom therefore runs before any event is wired.
            definition = ScreenDefinition.load(thisForm.Name);
            preInitCustom();
            foreach (Control c in allControls(thisForm))
            {
                // 画面のフォント（ＭＳ ゴシックなど）が無い環境では、同じ大きさ・太さの IPAGothic で表示する
                if (c.Font.Name != c.Font.OriginalFontName) c.Font = new Font("IPAGothic", c.Font.Size, c.Font.Style);
                if (c is BaseGrid)
                {
                    BaseGrid grid = (BaseGrid)c;
                    // A grid with a ConfigFormId takes its columns from that other screen's
                    // definition; a grid absent from the definition keeps its design columns.
                    ScreenDefinition def = String.IsNullOrEmpty(grid.ConfigFormId) ? definition : ScreenDefinition.load(grid.ConfigFormId);
                    if (def.grids.ContainsKey(grid.Name)) grid.setColumns((List<ScreenDefinition.GridColumn>)def.grids[grid.Name]);
                    grid.CellCommitted += onCellCommitted;
                    // The design-time ReadOnly is recorded so that unlock can undo lockUpdateProc.
                    designReadOnly[grid] = grid.ReadOnly;
                }
                else if (c is BaseTextBox)
                {
                    BaseTextBox box = (BaseTextBox)c;
                    box.ValueCommitted += (s, e) => onFieldCommitted(box);
                    box.Enter += (s, e) => lastFocusedField = box;
                    designReadOnly[box] = box.ReadOnly;
                }
                else if (c is BaseComboBox)
                {
                    ((BaseComboBox)c).loadList();
                    ((BaseComboBox)c).SelectionChangeCommitted += (s, e) => setChangeFlg(true);
                }
                else if (c is BaseCheckBox)
                {
                    ((BaseCheckBox)c).CheckedChanged += (s, e) => { if (((Control)s).Focused) setChangeFlg(true); };
                }
            }
            clearFields();
            if (thisForm.initValues != null)
            {
                foreach (DictionaryEntry entry in thisForm.initValues)
                {
                    // Every initial value key must name a control, because setFieldString throws
                    // ArgumentException for an unknown name.
                    setFieldString((string)entry.Key, (string)entry.Value);
                }
            }
            initCustom();
            if (isInitSearch())
            {
                setMode(true);
                search();
            }
            else
            {
                setMode(false);
                settingForm(false);
            }
            // Cleared last, so the values placed during init do not count as user changes.
            setChangeFlg(false);
        }

        /// <summary>
        /// Walks depth-first with each parent before its children, so controls inside panels,
        /// including the footer, are also visited.
        /// </summary>
        private static IEnumerable<Control> allControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in allControls(c)) yield return child;
            }
        }

        //******************************************************************
        // セッション
        public static void setSessionGlobalString(string name, string value)
        {
            sessionGlobal[name] = value;
        }

        public void setSessionLocalString(string name, string value)
        {
            sessionLocal[name] = value;
        }

        /// <summary>ローカル、無ければグローバルの値。どちらにも無ければ ""。</summary>
        public string getSessionString(string name)
        {
            // A local value shadows a global one with the same name, even when the local value is
            // "".
            object value = sessionLocal.ContainsKey(name) ? sessionLocal[name] : sessionGlobal[name];
            return (string)value ?? "";
        }

        private Hashtable sessionParams()
        {
            // The result is a copy, so the global table is never changed, and local values win on
            // equal names; DbUtil later sends "" as NULL.
            Hashtable param = new Hashtable(sessionGlobal);
            foreach (DictionaryEntry entry in sessionLocal) param[entry.Key] = entry.Value;
            return param;
        }

        public string getNowDate()
        {
            return DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        //******************************************************************
        // スクリプト
        /// <summary>1行目の列をローカルセッションへ。行が無ければその列は ""。</summary>
        public void selectScript(string scriptId)
        {
            // The column names are collected so that each column can be reset even when the script
            // returns no rows.
            ArrayList columns = new ArrayList();
            ArrayList rows;
            using (NpgsqlConnection conn = DbUtil.getConnection())
            {
                rows = DbUtil.selectList(definition.getScript(scriptId), sessionParams(), conn, null, columns);
            }
            foreach (string col in columns)
            {
                // For example, a script returning columns a and b with no rows sets both a and b
                // to "", so no stale value from an earlier call survives.
                setSessionLocalString(col, rows.Count > 0 ? (string)((Hashtable)rows[0])[col] : "");
            }
        }

        public ArrayList selectScriptList(string scriptId)
        {
            return DbUtil.selectList(definition.getScript(scriptId), sessionParams());
        }

        /// <summary>更新を自分のトランザクションで実行してコミットする。失敗は知らせて false。</summary>
        public bool updateScriptCommit(string scriptId)
        {
            // Only NpgsqlException is caught and reported; any other exception reaches the caller.
            try
            {
                executeInTransaction(scriptId);
                return true;
            }
            catch (NpgsqlException e)
            {
                MessageUtil.showError(e);
                return false;
            }
        }

        private ArrayList executeInTransaction(string scriptId)
        {
            // Leaving these using blocks without Commit, for example when the script throws, ends
            // the transaction uncommitted.
            using (NpgsqlConnection conn = DbUtil.getConnection())
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                // selectList is used so that the script may return rows, as the regist script
                // must.
                ArrayList rows = DbUtil.selectList(definition.getScript(scriptId), sessionParams(), conn, tran);
                tran.Commit();
                return rows;
            }
        }

        //******************************************************************
        // 項目
        private Control getField(string fieldId)
        {
            Control c = thisForm.getControl(fieldId);
            // Unlike getFieldString, the setters and actions throw on an unknown field ID.
            if (c == null) throw new ArgumentException(thisForm.Name + ": no field " + fieldId);
            return c;
        }

        /// <summary>項目の値。画面に無い項目は ""。</summary>
        public string getFieldString(string fieldId)
        {
            Control c = thisForm.getControl(fieldId);
            if (c == null) return "";
            if (c is BaseTextBox) return ((BaseTextBox)c).Value;
            if (c is BaseComboBox) return ((BaseComboBox)c).Value;
            // Checkboxes are read as "1" or "0", the same form in which DbUtil returns booleans,
            // so loaded values round-trip.
            if (c is CheckBox) return ((CheckBox)c).Checked ? "1" : "0";
            return c.Text;
        }

        public void setFieldString(string fieldId, string value)
        {
            Control c = getField(fieldId);
            if (c is BaseTextBox) ((BaseTextBox)c).Value = value;
            else if (c is BaseComboBox) ((BaseComboBox)c).Value = value;
            else if (c is CheckBox) ((CheckBox)c).Checked = "1".Equals(value);
            else c.Text = value;
        }

        public void setFieldVisible(string fieldId, bool visible)
        {
            getField(fieldId).Visible = visible;
        }

        public bool getFieldVisible(string fieldId)
        {
            return getField(fieldId).Visible;
        }

        public void setFieldEnabled(string fieldId, bool enabled)
        {
            getField(fieldId).Enabled = enabled;
        }

        /// <summary>GroupId がそのグループの項目をすべて表示・非表示にする</summary>
        public void setGroupVisible(string groupId, bool visible)
        {
            foreach (Control c in allControls(thisForm))
            {
                var prop = c.GetType().GetProperty("GroupId");
                // Reflection lets any control type with a GroupId property take part; string
                // Equals with an object is true only for a string of equal value.
                if (prop != null && groupId.Equals(prop.GetValue(c, null))) c.Visible = visible;
            }
        }

        public void focusField(string fieldId)
        {
            getField(fieldId).Select();
        }

        /// <summary>セッションの値を同じ名前の項目へ。doEvent なら入力と同じくイベントを起こす。</summary>
        public void copyFieldsBySession(string[] fieldIds, bool doEvent)
        {
            foreach (string fieldId in fieldIds)
            {
                Control c = getField(fieldId);
                // doEvent affects only text boxes; other control types are always set without
                // events.
                if (doEvent && c is BaseTextBox) ((BaseTextBox)c).commitValue(getSessionString(fieldId));
                else setFieldString(fieldId, getSessionString(fieldId));
            }
        }

        /// <summary>入力中のテキスト・セルを、離れたときと同じく確定する（イベントを起こし、変更に数える）</summary>
        public void commitEdit()
        {
            foreach (Control c in allControls(thisForm))
            {
                BaseGrid grid = c as BaseGrid;
                // A grid cell is ended only when its edited value differs from the stored one, so
                // an untouched cell does not set the change flag.
                if (grid != null && grid.IsCurrentCellInEditMode && !Equals(grid.CurrentCell.EditedFormattedValue, grid.CurrentCell.FormattedValue)) grid.EndEdit();
                else if (c is BaseTextBox && c.Focused) ((BaseTextBox)c).commitValue(c.Text);
            }
        }

        private void clearFields()
        {
            foreach (Control c in allControls(thisForm))
            {
                // Text boxes return to their DefaultValue, not "", and grids are emptied.
                if (c is BaseTextBox) ((BaseTextBox)c).Value = ((BaseTextBox)c).DefaultValue;
                else if (c is BaseComboBox) ((BaseComboBox)c).Value = "";
                else if (c is BaseCheckBox) ((BaseCheckBox)c).Checked = false;
                else if (c is BaseGrid) ((BaseGrid)c).fillRows(new ArrayList());
            }
            // unlock runs on every clear, so a lock never outlives the record it was applied to.
            unlock();
        }

        //******************************************************************
        // グリッド
        private BaseGrid getGrid(string gridId)
        {
            return (BaseGrid)getField(gridId);
        }

        /// <summary>グリッドと同じ名前のスクリプトで行を読む</summary>
        public void searchGrid(string gridId, bool clearSelection, bool showNotFound)
        {
            BaseGrid grid = getGrid(gridId);
            // The script ID is the grid's own ID.
            ArrayList rows = selectScriptList(gridId);
            grid.fillRows(rows);
            if (clearSelection) grid.ClearSelection();
            if (showNotFound && rows.Count == 0) MessageUtil.showMessage("COMMON_05");
        }

        public string getListFieldSelectedValue(string gridId, string[] columns)
        {
            return getGrid(gridId).getSelectedValue(columns);
        }

        /// <summary>列の表示・非表示。resize なら隠した列の幅を最後の表示列に渡す。</summary>
        public void setListColVisible(string gridId, string[] columns, bool visible, bool resize)
        {
            BaseGrid grid = getGrid(gridId);
            foreach (string col in columns)
            {
                grid.Columns[col].Visible = visible;
                if (!resize) continue;
                DataGridViewColumn last = grid.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
                // For example, hiding a column 80 wide when the last visible column is 100 wide
                // makes that last column 180.
                if (last != null) last.Width += visible ? -grid.Columns[col].Width : grid.Columns[col].Width;
            }
        }

        /// <summary>すべてのグリッドで行の追加を許す・許さない</summary>
        public void setGridAddMode(bool addMode)
        {
            foreach (Control c in allControls(thisForm))
            {
                if (c is BaseGrid) ((BaseGrid)c).AllowUserToAddRows = addMode;
            }
        }

        //******************************************************************
        // モード・ロック
        private void setMode(bool isUpdate)
        {
            updateMode = isUpdate;
            thisForm.getControl("mode_disp").Text = isUpdate ? "修正" : "新規";
            // In new mode the key field is editable only when needKeyInput allows it.
            setFieldEnabled(definition.key, isUpdate || needKeyInput());
            thisForm.getControl("btnF01").Enabled = isUpdate;
            thisForm.getControl("btnF10").Enabled = !isUpdate;
            // Delete stays disabled until search finds a record.
            thisForm.getControl("btnSF10").Enabled = false;
        }

        public bool isKeyField(Control c)
        {
            // True only in update mode, where the key field selects a record rather than holding
            // record data.
            return updateMode && c.Name == definition.key;
        }

        /// <summary>新規モード</summary>
        public void modeNew()
        {
            clearFields();
            setMode(false);
            settingForm(false);
            setChangeFlg(false);
        }

        /// <summary>修正モード：キーを入れて呼び出す</summary>
        public void modeRef()
        {
            // Unlike modeNew, settingForm is not called; F10 stays disabled until a record is
            // loaded.
            clearFields();
            setMode(true);
            focusField(definition.key);
            setChangeFlg(false);
        }

        /// <summary>レコードを読取専用にし、登録できなくする</summary>
        public void lockUpdateProc()
        {
            foreach (Control c in allControls(thisForm))
            {
                // Only text boxes flagged LockReadOnlyMode are locked, while every grid is locked.
                if (c is BaseTextBox && ((BaseTextBox)c).LockReadOnlyMode) ((BaseTextBox)c).ReadOnly = true;
                else if (c is BaseGrid) ((BaseGrid)c).ReadOnly = true;
            }
            thisForm.getControl("btnF10").Enabled = false;
        }

        public void lockDeleteProc()
        {
            thisForm.getControl("btnSF10").Enabled = false;
        }

        private void unlock()
        {
            foreach (DictionaryEntry entry in designReadOnly)
            {
                if (entry.Key is BaseGrid) ((BaseGrid)entry.Key).ReadOnly = (bool)entry.Value;
                else ((TextBox)entry.Key).ReadOnly = (bool)entry.Value;
            }
        }

        public void setChangeFlg(bool changed)
        {
            changeFlg = changed;
        }

        /// <summary>変更があれば破棄してよいか問う。続けてよければ true。</summary>
        public bool confirmLost()
        {
            // Returns true with no prompt when nothing has changed; otherwise only a Yes answer to
            // COMMON_04 lets the caller continue.
            return !changeFlg || MessageUtil.showMessage("COMMON_04") == DialogResult.Yes;
        }

        public void showModal(Form frm)
        {
            frm.ShowDialog(thisForm);
        }

        //******************************************************************
        // 呼出・登録・削除・クリア・終了
        /// <summary>変更があれば破棄してよいか問い、キー項目の値でレコードを読んで項目とグリッドに出す</summary>
        public void search()
        {
            if (!confirmLost()) return;
            string key = getFieldString(definition.key);
            // The key is stored under the key field's own name, so the search script reads it as @
            // followed by that name; an empty key is sent as NULL.
            setSessionLocalString(definition.key, key);
            ArrayList rows = selectScriptList("search");
            if (rows.Count == 0)
            {
                MessageUtil.showMessage("COMMON_05");
                focusField(definition.key);
                return;
            }
            // Fields are cleared only after a row is found, so a miss leaves the screen as it was.
            clearFields();
            loadedKey = key;
            foreach (DictionaryEntry entry in (Hashtable)rows[0])
            {
                // Result columns with no matching control are ignored.
                if (thisForm.getControl((string)entry.Key) != null) setFieldString((string)entry.Key, (string)entry.Value);
            }
            foreach (DictionaryEntry entry in definition.gridSearch)
            {
                // gridSearch pairs each grid ID with a script ID; an empty script ID leaves that
                // grid empty.
                if (!String.IsNullOrEmpty((string)entry.Value)) getGrid((string)entry.Key).fillRows(selectScriptList((string)entry.Value));
            }
            thisForm.getControl("btnF10").Enabled = true;
            thisForm.getControl("btnSF10").Enabled = true;
            // settingForm runs after the buttons are enabled, so a subclass can still lock the
            // record or disable delete.
            settingForm(true);
            setChangeFlg(false);
        }

        /// <summary>F10 登録：確認のあと登録スクリプトを1トランザクションで実行し、レコードを出し直す</summary>
        public void regist()
        {
            if (!checkPrepareSaveCustom()) return;
            if (MessageUtil.showMessage("COMMON_01") != DialogResult.Yes) return;
            // キー項目に打っただけの番号へは登録しない
            if (updateMode) setFieldString(definition.key, loadedKey);
            if (useStoredProc())
            {
                // Stored-procedure screens get the whole screen as one JSON parameter named data
                // instead of one parameter per field.
                setSessionLocalString("data", toJson());
            }
            else
            {
                foreach (Control c in allControls(thisForm))
                {
                    // Each input field goes into the session under its control name, so the regist
                    // script reads it as @name.
                    if (isInputField(c)) setSessionLocalString(c.Name, getFieldString(c.Name));
                }
            }
            ArrayList rows = executeInTransaction("regist");
            // The regist script must return at least one row containing the key column; with no
            // rows, rows[0] throws after the commit.
            string key = (string)((Hashtable)rows[0])[definition.key];
            setFieldString(definition.key, key);
            setSessionLocalString(definition.key, key);
            // The data is already committed at this point; a false result only shows COMMON_06 and
            // leaves the screen unchanged.
            if (!updateAfterCustom())
            {
                MessageUtil.showMessage("COMMON_06");
                return;
            }
            MessageUtil.showMessage("COMMON_02");
            // modeRef clears the key field and the change flag, so the key is set again and search
            // runs without asking about discarding.
            modeRef();
            setFieldString(definition.key, key);
            search();
        }

        /// <summary>値を登録する入力項目（テキスト・コンボ・チェック）</summary>
        private static bool isInputField(Control c)
        {
            return c is BaseTextBox || c is BaseComboBox || c is BaseCheckBox;
        }

        /// <summary>項目と各グリッドの行を JSON にする（登録の関数へ渡す）</summary>
        private string toJson()
        {
            // Produces {"fields":{"name":"value",...},"grids":{"grid":[{"col":"value",...},...]}};
            // every value is a JSON string, never a number.
            StringBuilder json = new StringBuilder("{\"fields\":{");
            string sep = "";
            foreach (Control c in allControls(thisForm))
            {
                if (!isInputField(c)) continue;
                json.Append(sep).Append(quote(c.Name)).Append(':').Append(quote(getFieldString(c.Name)));
                sep = ",";
            }
            json.Append("},\"grids\":{");
            sep = "";
            foreach (Control c in allControls(thisForm))
            {
                BaseGrid grid = c as BaseGrid;
                if (grid == null) continue;
                json.Append(sep).Append(quote(grid.Name)).Append(":[");
                sep = ",";
                string rowSep = "";
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // The placeholder row for adding new rows is not data and is skipped.
                    if (row.IsNewRow) continue;
                    json.Append(rowSep).Append('{');
                    rowSep = ",";
                    string colSep = "";
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        json.Append(colSep).Append(quote(col.Name)).Append(':').Append(quote(grid.getCellString(row.Cells[col.Index].Value)));
                        colSep = ",";
                    }
                    json.Append('}');
                }
                json.Append(']');
            }
            return json.Append("}}").ToString();
        }

        private static string quote(string s)
        {
            StringBuilder q = new StringBuilder("\"");
            foreach (char ch in s)
            {
                if (ch == '"' || ch == '\\') q.Append('\\').Append(ch);
                else if (ch < ' ') q.AppendFormat("\\u{0:x4}", (int)ch);
                else q.Append(ch);
            }
            return q.Append('"').ToString();
        }

        /// <summary>Shift+F10 削除：確認のあと読み込んだレコードを削除スクリプトで消してクリアする</summary>
        public void delete()
        {
            if (MessageUtil.showMessage("COMMON_03") != DialogResult.Yes) return;
            // The record that was loaded is deleted, not whatever the key field now holds; if the
            // script fails, the screen keeps its contents.
            setSessionLocalString(definition.key, loadedKey);
            if (!updateScriptCommit("delete")) return;
            MessageUtil.showMessage("COMMON_07");
            modeNew();
        }

        /// <summary>F3 クリア</summary>
        public void clear()
        {
            if (confirmLost()) modeNew();
        }

        /// <summary>F12 終了</summary>
        public void close()
        {
            if (confirmLost()) thisForm.Close();
        }

        //******************************************************************
        // 入力の変更とフォームイベント
        private void onFieldCommitted(BaseTextBox box)
        {
            try
            {
                // 修正モードのキーは呼び出す値で、レコードの変更ではない
                if (!isKeyField(box)) setChangeFlg(true);
                // Exceptions from the events are reported through the form, so they never escape
                // the commit event.
                foreach (XmlElement ev in definition.getTriggeredEvents(box.Name)) runEvent(ev);
            }
            catch (Exception e)
            {
                thisForm.parseError(e);
            }
        }

        private void onCellCommitted(BaseGrid grid, int rowNo, string column)
        {
            try
            {
                setChangeFlg(true);
                // The row number is passed to the grid before the events run.
                grid.setEventRowNo(rowNo);
                // Events for a cell are looked up as the grid name, a dot and the column name.
                foreach (XmlElement ev in definition.getTriggeredEvents(grid.Name + "." + column)) runEvent(ev);
            }
            catch (Exception e)
            {
                thisForm.parseError(e);
            }
        }

        /// <summary>画面定義のフォームイベントを実行する</summary>
        public void checkFormEvent(string eventId)
        {
            XmlElement ev = definition.getEvent(eventId);
            if (ev == null) throw new ArgumentException(thisForm.Name + ": no event " + eventId);
            runEvent(ev);
        }

        private void runEvent(XmlElement ev)
        {
            // Steps run in document order; a step with an unrecognised name is ignored.
            foreach (XmlElement step in ev.SelectNodes("*"))
            {
                string field = step.GetAttribute("field");
                // A grid attribute naming no control throws before the step runs.
                BaseGrid grid = step.HasAttribute("grid") ? getGrid(step.GetAttribute("grid")) : null;
                switch (step.Name)
                {
                    case "select":
                        foreach (string p in step.GetAttribute("params").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            // Each listed field is copied into the session under its own name, so
                            // the script can read it as a parameter.
                            setSessionLocalString(p, getFieldString(p));
                        }
                        selectScript(step.GetAttribute("script"));
                        // Fields are then filled from the session values that selectScript just
                        // set from the first row.
                        copyFieldsBySession(step.GetAttribute("fields").Split(','), false);
                        break;
                    case "calc":
                        // In calc the names in the expression are field IDs.
                        setFieldString(field, evaluate(step.InnerText, getFieldString).ToString(CultureInfo.InvariantCulture));
                        break;
                    case "sum":
                        decimal total = 0;
                        foreach (DataGridViewRow row in grid.Rows)
                        {
                            if (!row.Visible || row.IsNewRow) continue;
                            // Names are column names of the current row; hidden and new rows are
                            // skipped. For example, qty*price over rows (2,100) and (3,50) gives
                            // 350.
                            total += evaluate(step.InnerText, col => grid.getCellString(row.Cells[col].Value));
                        }
                        setFieldString(field, total.ToString(CultureInfo.InvariantCulture));
                        break;
                    case "column":
                        foreach (DataGridViewRow row in grid.Rows)
                        {
                            if (row.IsNewRow) continue;
                            // Unlike sum, column also writes to hidden rows, and stores a decimal
                            // in the cell.
                            row.Cells[step.GetAttribute("column")].Value = evaluate(step.InnerText, col => grid.getCellString(row.Cells[col].Value));
                        }
                        break;
                    case "event":
                        checkFormEvent(step.GetAttribute("id"));
                        break;
                    case "dispatch":
                        // The id passed is the enclosing event's, not the step's.
                        thisForm.raiseDispatch(ev.GetAttribute("id"));
                        break;
                }
            }
        }

        /// <summary>
        /// Names, runs of digits and dots, and the operators + - * / ( ); any other character is
        /// skipped silently.
        /// </summary>
        private static readonly Regex token = new Regex(@"\s*([A-Za-z_][A-Za-z0-9_]*|[0-9.]+|[-+*/()])");

        /// <summary>四則演算の式。名前は値に置き換え、数値でなければ 0。</summary>
        public static decimal evaluate(string expression, Func<string, string> valueOf)
        {
            // Recursive descent: sum handles + and -, product handles * and /, and factor handles
            // parentheses, unary minus, numbers and names, so * binds tighter than +. For example,
            // a+2*(b-1) with a=3 and b=4 gives 3+2*3 = 9. Dividing by a zero value throws.
            List<string> tokens = new List<string>();
            foreach (Match m in token.Matches(expression)) tokens.Add(m.Groups[1].Value);
            int pos = 0;
            Func<decimal> sum = null;
            Func<decimal> factor = null;
            factor = () =>
            {
                string t = tokens[pos++];
                // The token after the inner sum is skipped without being checked as a ")".
                if (t == "(") { decimal v = sum(); pos++; return v; }
                if (t == "-") return -factor();
                decimal d;
                // A failed parse leaves d at 0; NumberStyles.Number accepts thousands separators,
                // so a field holding "1,200" counts as 1200.
                decimal.TryParse(Char.IsDigit(t[0]) ? t : valueOf(t), NumberStyles.Number, CultureInfo.InvariantCulture, out d);
                return d;
            };
            Func<decimal> product = () =>
            {
                decimal v = factor();
                while (pos < tokens.Count && (tokens[pos] == "*" || tokens[pos] == "/"))
                {
                    v = tokens[pos++] == "*" ? v * factor() : v / factor();
                }
                return v;
            };
            sum = () =>
            {
                decimal v = product();
                while (pos < tokens.Count && (tokens[pos] == "+" || tokens[pos] == "-"))
                {
                    v = tokens[pos++] == "+" ? v + product() : v - product();
                }
                return v;
            };
            return sum();
        }

        //******************************************************************
        // 検索画面・コード一覧
        /// <summary>F9：フォーカスのある項目の SearchId で検索画面を開く</summary>
        public void searchFocusedField()
        {
            // Nothing opens until some text box has received focus.
            if (lastFocusedField != null) openSearch(lastFocusedField);
        }

        /// <summary>項目の SearchId の検索画面を開き、選んだキーを項目へ入れてイベントを起こす</summary>
        public void openSearch(BaseTextBox field)
        {
            // Fields without a SearchId, and disabled fields, open nothing.
            if (String.IsNullOrEmpty(field.SearchId) || !field.Enabled) return;
            ISearchForm f = getSearchForm(field.SearchId);
            // The base getSearchForm returns null, so nothing opens unless a subclass overrides
            // it.
            if (f != null && f.showSearch(thisForm) == DialogResult.OK) selected(field, f.getSelectedValue());
        }

        /// <summary>paramFields の値を initValues にして検索画面を開き、選んだキーを targetField へ</summary>
        public void searchWithParams(BaseSearchForm form, string[] paramFields, string targetField)
        {
            Hashtable ht = new Hashtable();
            foreach (string p in paramFields) ht[p] = getFieldString(p);
            form.initValues = ht;
            if (form.showSearch(thisForm) == DialogResult.OK) selected((BaseTextBox)getField(targetField), form.getSelectedValue());
        }

        /// <summary>項目のコード一覧（親項目があればその値で絞る）から選ぶ</summary>
        public void openCodeList(BaseTextBox field, string codeKbn, Control parentCode)
        {
            // Without a parent control, both the parent name and its value are passed as null.
            string parentValue = parentCode == null ? null : getFieldString(parentCode.Name);
            BaseSearchForm f = new BaseSearchForm();
            f.setCodeList(CodeUtil.getList(codeKbn, parentCode == null ? null : parentCode.Name, parentValue));
            if (f.showSearch(thisForm) == DialogResult.OK) selected(field, f.getSelectedValue());
        }

        private void selected(BaseTextBox field, string value)
        {
            // commitValue raises the same events as typing; on the key field in update mode the
            // record is then loaded, which first asks about unsaved changes.
            field.commitValue(value);
            if (isKeyField(field)) search();
        }
    }
}
