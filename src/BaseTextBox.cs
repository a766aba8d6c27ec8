/*
 * Text box whose Value is normalized by kind: money is shown with separators and read back without
 * commas, and dates are reformatted to one fixed pattern. Leaving the box (OnValidated) normalizes
 * the text again and raises ValueCommitted if the user typed or the value differs from the last
 * committed one. commitValue reuses that path for values set by code. Every text change also
 * refreshes a linked name field through CodeUtil.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 入力テキストボックス：Value は種類に応じた値（金額はカンマ無し、日付は yyyy/MM/dd）
    /// </summary>
    public class BaseTextBox : TextBox
    {
        /// <summary>背景色を固定する種類。画面定義では数値（-1 は Red）でも書く。</summary>
        public struct FixType
        {
            /// <summary>
            /// The implicit conversion from int lets settings be written as plain numbers.
            /// </summary>
            private int value;
            public static readonly FixType None = 0;
            public static readonly FixType Red = -1;

            public static implicit operator FixType(int value)
            {
                return new FixType { value = value };
            }
        }

        /// <summary>
        /// Normalized value at the last Value assignment. Validation compares against it to detect
        /// changes.
        /// </summary>
        private string committedValue = "";

        /// <summary>利用者が入力した（または値が変わった）項目を離れたとき</summary>
        public event EventHandler ValueCommitted;

        public bool AlignManualMode { get; set; }
        public bool AlwaysValidateMode { get; set; }
        public bool AutoDefaultMode { get; set; }
        public bool AutoForwardMode { get; set; }
        public bool BackColorKeepFlg { get; set; }
        public bool ByteMode { get; set; }
        public Control ChildObject { get; set; }
        public string ChildValue { get; set; }
        public Hashtable CodeFieldsMap { get; set; }
        public bool CodeHintMode { get; set; }
        public string CodeKbn { get; set; }
        public bool CustomInputCheck { get; set; }
        public string DefaultValue { get; set; }
        public bool EnterKeyFlg { get; set; }
        public bool EnterValidateMode { get; set; }
        public bool ExceptChanged { get; set; }
        public string FieldTitle { get; set; }
        public string GroupId { get; set; }
        public bool ImeManualMode { get; set; }
        public bool IsDynamic { get; set; }
        public FixType KeepBackColor { get; set; }
        /// <summary>lockUpdateProc で読取専用にする</summary>
        public bool LockReadOnlyMode { get; set; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        /// <summary>コードの名称を表示する項目</summary>
        public BaseTextBox NameObject { get; set; }
        /// <summary>コード一覧を絞り込む親項目（その項目名の列で絞る）</summary>
        public Control ParentCode { get; set; }
        public bool ParentConnectMode { get; set; }
        public string Prefix { get; set; }
        public string SearchId { get; set; }
        public bool SearchMode { get; set; }
        public bool StaticMode { get; set; }
        public ControlUtil.TextKinds TextKind { get; set; }

        public bool ToUpper
        {
            get { return CharacterCasing == CharacterCasing.Upper; }
            // With Upper, typed letters are converted as they are entered.
            set { CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; }
        }

        public string Value
        {
            get
            {
                // Money text "1,234" reads back as "1234". Other kinds return Text unchanged.
                return ControlUtil.isMoney(TextKind) ? Text.Replace(",", "") : Text;
            }
            set
            {
                value = value ?? "";
                // For example, money "1234.5" shows as "1,234.5", and date "261214" as
                // "2026/12/14". Text that cannot be parsed is kept as entered.
                Text = ControlUtil.isMoney(TextKind) ? ControlUtil.formatMoney(value)
                    : ControlUtil.isDate(TextKind) ? ControlUtil.formatDate(value) : value;
                // Stores the normalized value read back from Text, so later comparisons are like
                // with like.
                committedValue = Value;
            }
        }

        /// <summary>値を変え、入力されたときと同じイベントを起こす</summary>
        public void commitValue(string value)
        {
            // Setting Text directly leaves committedValue unchanged, so OnValidated sees the
            // difference and raises ValueCommitted.
            Text = value;
            OnValidated(EventArgs.Empty);
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            string before = committedValue;
            bool typed = Modified;
            // The old value is captured first. This assignment then normalizes the typed text and
            // moves committedValue forward.
            Value = Value;
            // Reset so that the next validation counts only new typing.
            Modified = false;
            // For example, with "100" committed, retyping "100" still fires because Modified is
            // true. Code setting Text to "200" fires because the value differs.
            if ((typed || Value != before) && ValueCommitted != null)
            {
                ValueCommitted(this, EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Runs on every text change, including each keystroke, so each change may trigger a
            // CodeUtil lookup.
            showCodeName();
        }

        /// <summary>NameObject にコードの名称を表示する</summary>
        public void showCodeName()
        {
            // Skipped until the control is created, or when there is no name target or no code
            // kind.
            if (NameObject == null || String.IsNullOrEmpty(CodeKbn) || !Created) return;
            // ParentCode is cast to BaseTextBox, so a parent control of another type throws.
            string parent = ParentCode == null ? null : ((BaseTextBox)ParentCode).Value;
            // An empty code clears the name, and an unknown code gives "". The parent's control
            // Name is used as the column that filters the rows.
            NameObject.Value = String.IsNullOrEmpty(Value) ? "" : CodeUtil.getName(CodeKbn, Value, ParentCode == null ? null : ParentCode.Name, parent);
        }
    }
}
