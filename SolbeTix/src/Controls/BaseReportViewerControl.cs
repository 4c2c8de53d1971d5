/*
 * An empty user control that only applies its designer size and background colour.
 */
using System.Windows.Forms;

namespace SolbeTix.Controls
{
    public partial class BaseReportViewerControl : UserControl
    {
        public BaseReportViewerControl()
        {
            InitializeComponent();
        }
    }
}
