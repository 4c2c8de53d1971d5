/*
 * Application message filter that passes every message, with one shared keyboard-state reader, to
 * a BaseHolderControl's ProcessKey; a true result stops the message from being dispatched.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using ZBaseWrapper;
using DorteRo.commonGUI;

namespace DorteRo.BaseControls
{
    public class MessageFilter: System.Windows.Forms.IMessageFilter
    {
        public MessageFilter(MainForm mainForm)
        {
            // The field initializers have already created the holder control, so it can be given
            // the main form here.
            control.mainForm = mainForm;
        }

        Microsoft.VisualBasic.Devices.Keyboard kt = new Microsoft.VisualBasic.Devices.Keyboard();
        BaseHolderControl control = new BaseHolderControl();
        public bool PreFilterMessage(ref Message message)
        {
            return control.ProcessKey(ref message, kt);
        }
    }
}
