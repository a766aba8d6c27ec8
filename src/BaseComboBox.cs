/*
 * Combo box of code-list items whose Value is the chosen code. A value assigned before loadList
 * runs is kept in pendingValue and selected once the items arrive. Because of this, setting Value
 * and loading the list can happen in either order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// コンボボックス：CodeKbn のコード一覧を表示し、Value は選んだコード
    /// </summary>
    public class BaseComboBox : ComboBox
    {
        /// <summary>
        /// Last code assigned through Value. The getter returns it when no item is selected.
        /// </summary>
        private string pendingValue = "";

        public bool BackColorKeepFlg { get; set; }
        public bool ChangeEventMode { get; set; }
        public bool CodeHintMode { get; set; }
        public string CodeKbn { get; set; }
        public bool ExceptChanged { get; set; }
        public string GroupId { get; set; }
        public bool IsDynamic { get; set; }
        public BaseTextBox.FixType KeepBackColor { get; set; }
        public Control NameObject { get; set; }
        public Control ParentCode { get; set; }
        public string SearchId { get; set; }
        public bool SearchMode { get; set; }
        public bool StaticMode { get; set; }
        public bool StrictMode { get; set; }

        /// <summary>
        /// Pairs a code with its display name. ToString makes the combo show the name.
        /// </summary>
        private class CodeItem
        {
            public string code;
            public string name;
            public override string ToString() { return name; }
        }

        /// <summary>コード一覧を読み込む</summary>
        public void loadList()
        {
            Items.Clear();
            // Null parent arguments make getList return every row of the kind, unfiltered.
            foreach (Hashtable row in CodeUtil.getList(CodeKbn, null, null))
            {
                CodeItem item = new CodeItem();
                item.code = (string)row["code"];
                item.name = (string)row["name"];
                Items.Add(item);
            }
            // Reapplies the earlier value, now that matching items can exist.
            Value = pendingValue;
        }

        public string Value
        {
            get
            {
                CodeItem item = SelectedItem as CodeItem;
                // With no match the getter still returns the pending code. For example, Value =
                // "9" with no item "9" leaves nothing selected, but Value reads back as "9".
                return item == null ? pendingValue : item.code;
            }
            set
            {
                pendingValue = value ?? "";
                // Reset first so that a code with no match leaves nothing selected. If several
                // items share the code, the last one wins.
                SelectedIndex = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((CodeItem)Items[i]).code == pendingValue) SelectedIndex = i;
                }
                // Clears any leftover text when nothing was selected.
                if (SelectedIndex < 0) Text = "";
            }
        }
    }
}
