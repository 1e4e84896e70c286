/*
 * Runs a delegate on a control's UI thread. It first blocks the caller in 50 ms sleeps, with no
 * timeout, until the control is visible. It then marshals through Invoke when required, or else
 * calls the delegate directly.
 */
using System.Windows.Forms;

namespace MJPEGEventConnector
{
    public static class ControlExtensions
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        public static void InvokeIfRequired(this Control control, MethodInvoker action)
        {
            while (control.Visible==false)
            {
                System.Threading.Thread.Sleep(50);
            }

            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
