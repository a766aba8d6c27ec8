/*
 * Button that opens a modal month calendar, seeded with the linked box's date. The picked date is
 * written back through commitValue, so the box raises its usual commit event.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// カレンダーボタン：選んだ日付を LinkControl へ入れる
    /// </summary>
    public class CalendarButton : BaseButton
    {
        public BaseTextBox LinkControl { get; set; }
        public Control LinkObject { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (Form dialog = new Form())
            {
                MonthCalendar calendar = new MonthCalendar();
                DateTime current;
                // Only the exact yyyy/MM/dd form seeds the calendar. Any other text leaves the
                // calendar's default date.
                if (DateTime.TryParseExact(LinkControl.Value, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out current))
                {
                    calendar.SetDate(current);
                }
                calendar.MaxSelectionCount = 1;
                // Picking a date closes the dialog as OK. Closing the window any other way changes
                // nothing.
                calendar.DateSelected += (s, ev) => dialog.DialogResult = DialogResult.OK;
                dialog.Name = "calendar";
                dialog.Text = "日付";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                // Leaves a 5-pixel margin on each side of the calendar.
                dialog.ClientSize = new Size(calendar.Width + 10, calendar.Height + 10);
                calendar.Location = new Point(5, 5);
                dialog.Controls.Add(calendar);
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    LinkControl.commitValue(calendar.SelectionStart.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
