using System;
using System.Windows.Forms;

namespace TostOtomatv1.PaymentSystem
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's thread without waiting for it.
        /// </summary>
        public static void UIThread(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();
        }

        /// <summary>
        /// Runs the action on the control's thread and waits for it.
        /// </summary>
        public static void UIThreadWait(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
