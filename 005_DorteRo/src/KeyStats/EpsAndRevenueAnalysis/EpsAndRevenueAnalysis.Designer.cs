// Designer code of EpsAndRevenueAnalysis, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Reflection;
using System.Xml;
using System.Text;
using System.IO;
using FarPoint.Win.Spread;
using Infragistics.Win;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Runtime.InteropServices;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
	partial class EpsAndRevenueAnalysis
	{
		public EpsAndRevenueAnalysis()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.fpSpread1.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.fpSpread1.Sheets[0].RowCount = 27;
			this.fpSpread1.Sheets[0].ColumnCount = 12;
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.fpSpread1);
			this.Controls.Add(this.rightPanel);
			this.Name = "EpsAndRevenueAnalysis";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
