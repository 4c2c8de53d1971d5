/*
 * Wraps three custom controls so each can sit on a ToolStrip or StatusStrip. Each class hands a
 * new instance of its control to the ToolStripControlHost base constructor. It then returns that
 * instance, typed, through GetControl. The attribute lets the Windows Forms designer offer each
 * class as an item for those two strip kinds.
 */
namespace SolbeTix.Controls
{
	using System.Windows.Forms;
	using System.Windows.Forms.Design;


	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripControlHostPortfoliosNavigationControl : ToolStripControlHost
	{
		public ToolStripControlHostPortfoliosNavigationControl() :
			base(new PortfoliosNavigationControl())
		{
		}

		/// <summary>
		/// Casts the hosted Control with as, which yields null instead of throwing if the hosted
		/// object is not a PortfoliosNavigationControl.
		/// </summary>
		public PortfoliosNavigationControl GetControl
		{
			get { return Control as PortfoliosNavigationControl; }
		}
    }

    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripControlHostCommonConstrainControl : ToolStripControlHost
    {
        /// <summary>
        /// Each host builds its own control in the constructor, so two hosts never share one
        /// instance.
        /// </summary>
        public ToolStripControlHostCommonConstrainControl() :
            base(new BenchmarkConstrainControl())
        {
        }

        public BenchmarkConstrainControl GetControl
        {
            get { return Control as BenchmarkConstrainControl; }
        }
    }
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripControlHostReportPitchBookNavigationControl : ToolStripControlHost
    {
        public ToolStripControlHostReportPitchBookNavigationControl() :
            base(new ReportPitchBookNavigationControl())
        {
        }

        public ReportPitchBookNavigationControl GetControl
        {
            get { return Control as ReportPitchBookNavigationControl; }
        }
    }

}
