/*
 * Shows a window whose only control is a spreadsheet grid laid out in the constructor.
 */
using System.Windows.Forms;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
    public partial class Form1 : System.Windows.Forms.Form
    {
       
        public Form1()
        {
            InitializeComponent();
        }
    }

}
