/*
 * Base for screens: a Dispatch event that reports the form's Name together with an event ID, and
 * one shared route for showing exceptions.
 */
using System;
using System.Windows.Forms;

namespace torrelio
{
    /// <summary>
    /// 画面ディスパッチの引数：paramAry = { 画面ID, イベントID }
    /// </summary>
    public class DispatchEventArgs : EventArgs
    {
        public string[] paramAry;
    }

    /// <summary>
    /// 画面の基底：ディスパッチイベントと例外の表示
    /// </summary>
    public class BaseForm : Form
    {
        public delegate void DispatchEventHandler(object sender, DispatchEventArgs e);
        public event DispatchEventHandler Dispatch;

        /// <summary>フォームイベントの dispatch 手順から呼ばれる</summary>
        public void raiseDispatch(string eventId)
        {
            // Does nothing when no handler is subscribed. The first element is the form's Name
            // property, not its class name.
            if (Dispatch != null) Dispatch(this, new DispatchEventArgs { paramAry = new string[] { Name, eventId } });
        }

        public void parseError(Exception e)
        {
            MessageUtil.showError(e);
        }
    }
}
