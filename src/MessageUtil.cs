/*
 * Shows a message stored in m_message by its ID, choosing the buttons and icon from the row's
 * kind. Each row is read once and then kept in a cache for the life of the process. When answerer
 * is set, both methods hand the message to it instead of opening a dialog.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// メッセージ（m_message）の表示。kind が Q なら はい/いいえ を問う。
    /// </summary>
    public static class MessageUtil
    {
        /// <summary>
        /// 設定されていればダイアログの代わりに（メッセージID, 本文）で答えを返す
        /// </summary>
        public static Func<string, string, DialogResult> answerer = null;

        /// <summary>
        /// Shared by all callers and never cleared, so text changed in the table after the first
        /// read is not seen until restart.
        /// </summary>
        private static Hashtable cache = new Hashtable();

        public static DialogResult showMessage(string msgId)
        {
            Hashtable row = (Hashtable)cache[msgId];
            if (row == null)
            {
                Hashtable param = new Hashtable();
                param["msg_id"] = msgId;
                ArrayList rows = DbUtil.selectList("select kind, text from m_message where msg_id = @msg_id", param);
                // An ID with no row is cached as an information message whose text is the ID
                // itself.
                row = rows.Count > 0 ? (Hashtable)rows[0] : new Hashtable { { "kind", "I" }, { "text", msgId } };
                cache[msgId] = row;
            }
            string kind = (string)row["kind"];
            string text = (string)row["text"];
            if (answerer != null)
            {
                // With an answerer set, kind is ignored, and the answerer's result stands for
                // Yes/No as well as OK.
                return answerer(msgId, text);
            }
            if (kind == "Q")
            {
                return MessageBox.Show(text, msgId, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            // E gives an error icon and W a warning; any other kind, including the "I" fallback,
            // shows an information icon.
            return MessageBox.Show(text, msgId, MessageBoxButtons.OK,
                kind == "E" ? MessageBoxIcon.Error : kind == "W" ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        /// <summary>処理中の例外を知らせる</summary>
        public static void showError(Exception e)
        {
            if (answerer != null)
            {
                // The answerer gets the full exception text, while the dialog shows only the
                // message.
                answerer("ERROR", e.ToString());
                return;
            }
            MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
