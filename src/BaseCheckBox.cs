/*
 * Check box that adds only the group and background-color settings shared by the other base
 * controls.
 */
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// チェックボックス：値は "1" / "0"
    /// </summary>
    public class BaseCheckBox : CheckBox
    {
        public bool BackColorKeepFlg { get; set; }
        public string GroupId { get; set; }
        public BaseTextBox.FixType KeepBackColor { get; set; }
    }
}
