/*
 * Base form for registration and maintenance screens. The constructor builds the mode buttons, the
 * red mode label and a footer of function-key buttons, and wires each button to the screen's logic
 * object. Every handler goes through run, so an exception from the logic is passed to parseError
 * instead of escaping the event. ProcessCmdKey maps F1, F3, F9, F10, Shift+F10 and F12 to the
 * footer buttons, and turns Enter into moving to the next control. The logic looks these controls
 * up by the names given here, so the names must stay as they are.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 登録・修正画面の基底：モードボタン、モード表示、ファンクションキーのフッタ
    /// </summary>
    public class RegistMainteForm : BaseEntryForm
    {
        protected BaseButton btnCreate;
        protected BaseButton btnUpdate;
        protected BaseButton btnCopy;
        protected BaseLabel mode_disp;
        protected Panel pnlfooter;
        protected BaseButton btnF01;
        protected BaseButton btnF03;
        protected BaseButton btnF09;
        protected BaseButton btnF10;
        protected BaseButton btnSF10;
        protected BaseButton btnF12;

        /// <summary>
        /// The handlers read logic when they are clicked, not here, so logic can be assigned after
        /// this constructor runs.
        /// </summary>
        public RegistMainteForm()
        {
            Font = new Font("IPAPGothic", 9F);
            btnCreate = createButton("btnCreate", "新規", 5, 3, 55);
            btnUpdate = createButton("btnUpdate", "修正", 62, 3, 55);
            btnCopy = createButton("btnCopy", "複写", 119, 3, 55);
            mode_disp = new BaseLabel();
            mode_disp.Name = "mode_disp";
            mode_disp.Location = new Point(120, 8);
            mode_disp.AutoSize = true;
            mode_disp.ForeColor = Color.Red;
            pnlfooter = new Panel();
            pnlfooter.Name = "pnlfooter";
            pnlfooter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pnlfooter.Size = new Size(789, 40);
            btnF01 = createButton("btnF01", "F1 呼出", 10, 3, 95);
            btnF03 = createButton("btnF03", "F3 クリア", 110, 3, 95);
            btnF09 = createButton("btnF09", "F9 検索", 210, 3, 95);
            btnF10 = createButton("btnF10", "F10 登録", 310, 3, 95);
            btnSF10 = createButton("btnSF10", "SF10 削除", 410, 3, 110);
            btnF12 = createButton("btnF12", "F12 終了", 681, 3, 95);
            pnlfooter.Controls.AddRange(new Control[] { btnF01, btnF03, btnF09, btnF10, btnSF10, btnF12 });
            Controls.AddRange(new Control[] { btnCreate, btnUpdate, btnCopy, mode_disp, pnlfooter });

            // 新規 and 修正 both ask whether unsaved changes may be discarded before they clear the
            // screen; btnCopy is created but gets no handler here.
            btnCreate.Click += (s, e) => run(() => { if (logic.confirmLost()) logic.modeNew(); });
            btnUpdate.Click += (s, e) => run(() => { if (logic.confirmLost()) logic.modeRef(); });
            btnF01.Click += (s, e) => run(logic.search);
            btnF03.Click += (s, e) => run(logic.clear);
            btnF09.Click += (s, e) => run(logic.searchFocusedField);
            btnF10.Click += (s, e) => run(logic.regist);
            btnSF10.Click += (s, e) => run(logic.delete);
            btnF12.Click += (s, e) => run(logic.close);
        }

        private BaseButton createButton(string name, string text, int x, int y, int width)
        {
            BaseButton btn = new BaseButton();
            btn.Name = name;
            btn.Text = text;
            btn.Location = new Point(x, y);
            btn.Size = new Size(width, 30);
            // TabStop is off, so Tab and Enter move only between input controls and never land on
            // these buttons.
            btn.TabStop = false;
            return btn;
        }

        private void run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                parseError(ex);
            }
        }

        /// <summary>ファンクションキーはフッタのボタンを押す。Enter は次の項目へ（キー項目は呼出）。</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only exact key combinations match; Shift+F10 is the only combination with a
            // modifier, and Ctrl+F10, for example, falls through to the base handler.
            Button btn = keyData == Keys.F1 ? btnF01 : keyData == Keys.F3 ? btnF03 : keyData == Keys.F9 ? btnF09
                : keyData == Keys.F10 ? btnF10 : keyData == (Keys.Shift | Keys.F10) ? btnSF10 : keyData == Keys.F12 ? btnF12 : null;
            if (btn != null)
            {
                // A disabled or hidden button does nothing, so the button states set by the logic
                // also govern the keys.
                if (btn.Enabled && btn.Visible)
                {
                    // 入力中の項目・セルは、離れたときと同じく確定してから
                    logic.commitEdit();
                    btn.PerformClick();
                }
                // The function key is reported as handled even when its button is disabled, so it
                // never reaches the focused control.
                return true;
            }
            // Enter inside a multiline text box keeps its normal newline behaviour.
            if (keyData == Keys.Enter && !(ActiveControl is TextBox && ((TextBox)ActiveControl).Multiline))
            {
                // The active control is saved before focus moves, so the key-field check applies
                // to the field that was left, not the one reached.
                Control active = ActiveControl;
                SelectNextControl(active, true, true, true, true);
                // In update mode, Enter on the key field both moves focus and loads the record.
                if (active != null && logic.isKeyField(active)) run(logic.search);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
