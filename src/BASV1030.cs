/*
 * Registration screen built entirely in code. Each field is a BaseTextBox at x 95, with an
 * optional label at x 10 on the same row. The office code field is linked to a read-only name box
 * beside it, so typing a code shows its name. The logic object is attached last, after every
 * control exists.
 */
using System.Drawing;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 仕入先マスタ（m_sir）登録：コード、名称、営業所、取引区分、締日
    /// </summary>
    public class BASV1030 : RegistMainteForm
    {
        private BaseTextBox sir_cd;
        private BaseTextBox sir_nm;
        private BaseTextBox eig_cd;
        private BaseTextBox eig_nm;
        private BaseTextBox tori_kbn;
        private BaseTextBox seikyu_ymd;

        public BASV1030()
        {
            sir_cd = createField("sir_cd", "仕入先", 40, 90, ControlUtil.TextKinds.NUMBER);
            sir_nm = createField("sir_nm", "仕入先名", 70, 300, ControlUtil.TextKinds.全角);
            eig_cd = createField("eig_cd", "営業所", 100, 60, ControlUtil.TextKinds.NUMBER);
            eig_nm = createField("eig_nm", null, 100, 200, ControlUtil.TextKinds.全角);
            tori_kbn = createField("tori_kbn", "取引区分", 130, 40, ControlUtil.TextKinds.NUMBER);
            seikyu_ymd = createField("seikyu_ymd", "締日", 160, 100, ControlUtil.TextKinds.DATE);
            // createField always places boxes at x 95, so this moves the name box to the right of
            // the 60-wide code box: 95 + 60 = 155, plus a 5 pixel gap.
            eig_nm.Location = new Point(160, 100);
            eig_nm.ReadOnly = true;
            eig_nm.TabStop = false;
            // With CodeKbn and NameObject set, BaseTextBox.showCodeName fills eig_nm from CodeUtil
            // whenever eig_cd's text changes.
            eig_cd.CodeKbn = "79";
            eig_cd.NameObject = eig_nm;
            btnCopy.Visible = false;
            btnSF10.Visible = false;
            ClientSize = new Size(789, 240);
            // The footer sits at y 200, inside the 240-high client area and below the last field
            // at y 160.
            pnlfooter.Location = new Point(0, 200);
            Name = "BASV1030";
            Text = "仕入先マスタ";
            // BaseEntryForm.OnLoad calls logic.init. Without this assignment that call throws, and
            // the form only shows the error.
            logic = new RegistMainteLogic(this);
        }

        /// <summary>
        /// A null title adds no label. The label sits 3 pixels lower than its 22-high box so their
        /// text lines up.
        /// </summary>
        private BaseTextBox createField(string name, string title, int y, int width, ControlUtil.TextKinds kind)
        {
            BaseTextBox box = new BaseTextBox();
            box.Name = name;
            box.Location = new Point(95, y);
            box.Size = new Size(width, 22);
            box.TextKind = kind;
            // Marks the field so that lockUpdateProc makes it read-only.
            box.LockReadOnlyMode = true;
            Controls.Add(box);
            if (title != null)
            {
                BaseLabel label = new BaseLabel();
                label.Text = title;
                label.Location = new Point(10, y + 3);
                label.AutoSize = true;
                Controls.Add(label);
            }
            return box;
        }
    }
}
