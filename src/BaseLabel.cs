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
    }
}
