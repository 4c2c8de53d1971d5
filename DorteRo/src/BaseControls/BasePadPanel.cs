/*
 * Panel whose window procedure hands each WM_NOTIFY message to the virtual ProcessMessage hook,
 * which does nothing unless a subclass overrides it.
 */
using System.Windows.Forms;

namespace DorteRo.BaseControls
{
    public class BasePadPanel: Panel
    {
        private const int WM_NOTIFY = 0x4E;

        public BasePadPanel()
            : base()
        {
        }
        public virtual void ProcessMessage(ref Message msg)
        {
        }

        protected override void WndProc(ref Message msg)
        {
            // Default handling runs first, so an override sees the message after the base panel
            // has processed it.
            base.WndProc(ref msg);
            if (msg.Msg == WM_NOTIFY)
                ProcessMessage(ref msg);
        }
    }
}
