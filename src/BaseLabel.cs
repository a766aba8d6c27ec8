/*
 * Label with the shared base-control settings. Its Value mirrors Text, and its height never drops
 * below one line of text.
 */
using System;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// ラベル：Value は表示文字列
    /// </summary>
    public class BaseLabel : Label
    {
        public string GroupId { get; set; }
        public bool IsDynamic { get; set; }
        public int MaxLength { get; set; }
        public string Prefix { get; set; }
        public ControlUtil.TextKinds TextKind { get; set; }

        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>Mono は高さに収まらない行を描かないので、文字より低いラベルは1行の高さにする</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // For example, Font.Height 12 with a requested height of 8 gives 13. Taller requested
            // heights are kept.
            base.SetBoundsCore(x, y, width, Math.Max(height, Font.Height + 1), specified);
        }
    }
}
