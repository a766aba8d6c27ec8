/*
 * Test helper that logs in a staff code and replaces MessageUtil.answerer, so every message is
 * recorded in asked and answered from answers (Yes by default), and an "ERROR" id fails the test.
 * Tests chain with() to change code-master switches, then open() a form, drive it through type,
 * key, press and edit, and read results back with field and cell. Each UI action pumps
 * Application.DoEvents so handlers have run before the test asserts. Dispose closes the form,
 * resets each switched m_code row and clears the code cache and answerer, so tests use it in a
 * using block. The answerer is static, which is why test parallelization is disabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using torrelio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// 画面を開いて入力する手助け：ログイン 001、メッセージは記録して answers の答え（既定 Yes）を返す
    /// </summary>
    public class Screen : IDisposable
    {
        public BaseEntryForm form;
        public List<string> asked = new List<string>();
        public Dictionary<string, DialogResult> answers = new Dictionary<string, DialogResult>();
        private List<string> switches = new List<string>();

        public Screen(string staff = "001")
        {
            // A failed login fails the test here, before any hook is installed.
            Assert.True(Program.login(staff));
            // The message text is passed as the assert message, so an unexpected ERROR shows its
            // wording in the failure.
            MessageUtil.answerer = (id, text) =>
            {
                Assert.True(id != "ERROR", text);
                asked.Add(id);
                return answers.ContainsKey(id) ? answers[id] : DialogResult.Yes;
            };
        }

        /// <summary>コードマスタのスイッチ（kbn 99 / 90）を変える。Dispose で戻す。</summary>
        public Screen with(string code, string name, string kbn = "99")
        {
            sql("update m_code set name = @name where kbn = @kbn and code = @code", "kbn", kbn, "code", code, "name", name);
            // Stored as "kbn,code" so Dispose can split it back into the two parameters.
            switches.Add(kbn + "," + code);
            // Cached codes are dropped so the next form reads the new value, which is why with()
            // must be called before open().
            CodeUtil.clearAll();
            return this;
        }

        public Screen open(BaseEntryForm f, Hashtable initValues = null)
        {
            form = f;
            // Assigned before Show so the values are already set when the form loads.
            form.initValues = initValues;
            form.Show();
            // Lets the messages queued by Show run before the test reads any field.
            Application.DoEvents();
            return this;
        }

        public RegistMainteLogic logic { get { return form.logic; } }

        public string field(string name) { return logic.getFieldString(name); }

        public T control<T>(string name) where T : Control { return (T)form.getControl(name); }

        /// <summary>入力して項目を離れる</summary>
        public void type(string name, string value)
        {
            control<BaseTextBox>(name).commitValue(value);
        }

        /// <summary>入力して、項目を離れずにいる</summary>
        public void typeWithoutLeaving(string name, string value)
        {
            // The field is made the active control first, so a following key() acts as if the user
            // were still in this field.
            form.ActiveControl = control<Control>(name);
            control<BaseTextBox>(name).Text = value;
        }

        /// <summary>画面でキーを押す（ファンクションキー・Enter）</summary>
        public void key(Keys keyData)
        {
            // ProcessCmdKey is non-public, so it is reached by reflection and called with an empty
            // Message and the given keyData.
            typeof(RegistMainteForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new Message(), keyData });
            Application.DoEvents();
        }

        /// <summary>グリッドのセルでキーを押す（F2 で編集、Esc で取消）</summary>
        public void cellKey(string gridName, int row, string col, Keys keyData)
        {
            BaseGrid g = grid(gridName);
            g.CurrentCell = g.Rows[row].Cells[col];
            // The current cell is set first, because ProcessDataGridViewKey acts on whichever cell
            // is current.
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(g, new object[] { new KeyEventArgs(keyData) });
            Application.DoEvents();
        }

        public void press(string button)
        {
            control<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public BaseGrid grid(string name) { return control<BaseGrid>(name); }

        /// <summary>セルを編集する（チェックは値を入れて確定）</summary>
        public void edit(string gridName, int row, string col, object value)
        {
            editWithoutLeaving(gridName, row, col, value);
            // EndEdit commits the pending edit that editWithoutLeaving left open.
            grid(gridName).EndEdit();
            Application.DoEvents();
        }

        /// <summary>セルに入力して、編集中のままにする</summary>
        public void editWithoutLeaving(string gridName, int row, string col, object value)
        {
            BaseGrid g = grid(gridName);
            g.CurrentCell = g.Rows[row].Cells[col];
            g.BeginEdit(true);
            // Text cells get an editing control; check box cells have none and are edited through
            // IDataGridViewEditingCell instead.
            if (g.EditingControl != null)
            {
                g.EditingControl.Text = Convert.ToString(value);
            }
            else
            {
                ((IDataGridViewEditingCell)g.CurrentCell).EditingCellFormattedValue = value;
                ((IDataGridViewEditingCell)g.CurrentCell).EditingCellValueChanged = true;
            }
        }

        public string cell(string gridName, int row, string col)
        {
            BaseGrid g = grid(gridName);
            return g.getCellString(g.Rows[row].Cells[col].Value);
        }

        /// <summary>モーダルの画面 T が開いたら act を実行する（ボタンを押す前に呼ぶ）</summary>
        public static void whenShown<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps polling every 50 ms while
            // ShowDialog runs its modal loop and blocks the press() that opened it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible && f.Modal)
                    {
                        // Stopped and disposed before act runs, so act happens only once even if
                        // it opens another dialog.
                        timer.Stop();
                        timer.Dispose();
                        act((T)f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>検索・コード一覧でキーの列が value の行を選んで OK</summary>
        public static void choose(BaseSearchForm f, string column, string value)
        {
            BaseGrid g = (BaseGrid)f.Controls["grdList"];
            foreach (DataGridViewRow row in g.Rows)
            {
                // The loop never breaks, so the last matching row becomes current; with no match
                // the current cell stays as it was and OK is still set.
                if (g.getCellString(row.Cells[column].Value) == value) g.CurrentCell = row.Cells[column];
            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            f.DialogResult = DialogResult.OK;
        }

        public static ArrayList sql(string query, params string[] nameValues)
        {
            Hashtable param = new Hashtable();
            // Arguments are read as name, value pairs; an odd count throws when reading i + 1.
            for (int i = 0; i < nameValues.Length; i += 2) param[nameValues[i]] = nameValues[i + 1];
            return DbUtil.selectList(query, param);
        }

        public static string scalar(string query, params string[] nameValues)
        {
            ArrayList rows = sql(query, nameValues);
            if (rows.Count == 0) return null;
            // Returns the first entry of the first row's Hashtable, whose order is not defined, so
            // it suits single-column queries; a non-string value makes the cast throw.
            foreach (DictionaryEntry e in (Hashtable)rows[0]) return (string)e.Value;
            return null;
        }

        public void Dispose()
        {
            if (form != null)
            {
                // The change flag is cleared before Close so closing does not treat the screen as
                // edited.
                form.logic.setChangeFlg(false);
                form.Close();
                form.Dispose();
            }
            foreach (string s in switches)
            {
                string[] k = s.Split(',');
                // Each switched row goes back to '' for kbn 90 and to '0' for any other kbn.
                sql("update m_code set name = case when kbn = '90' then '' else '0' end where kbn = @kbn and code = @code", "kbn", k[0], "code", k[1]);
            }
            CodeUtil.clearAll();
            // Cleared so a later test that does not create a Screen gets no recording hook.
            MessageUtil.answerer = null;
        }
    }
}
