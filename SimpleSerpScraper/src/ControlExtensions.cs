using System;
using System.Windows.Forms;

namespace SimpleSerpScraper
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's UI thread: through BeginInvoke when called from
        /// another thread, else at once.
        /// </summary>
        public static void UIThread(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
