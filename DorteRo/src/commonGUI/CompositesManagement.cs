using System.Windows.Forms;

namespace DorteRo.commonGUI
{
    public partial class CompositesManagement : Form
    {
    }
}
