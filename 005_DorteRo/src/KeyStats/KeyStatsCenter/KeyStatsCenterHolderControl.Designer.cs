// Designer code of KeyStatsCenterHolderControl, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using FarPoint.Win.Spread;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DorteRo.KeyStats.KeyStatsCenter
{
	partial class KeyStatsCenterHolderControl
	{
		public KeyStatsCenterHolderControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.KeyStatsCentralFpSpreadBottom = new FarPoint.Win.Spread.FpSpread();
			this.KeyStatsCentralFpSpreadTop = new FarPoint.Win.Spread.FpSpread();
			this.labelDCFModel = new System.Windows.Forms.Label();
			this.labelReportLink = new System.Windows.Forms.Label();
			this.labelSharedComments = new System.Windows.Forms.Label();
			this.panelPad = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KeyStatsCentralFpSpreadBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KeyStatsCentralFpSpreadTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDCFModel.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelReportLink.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSharedComments.Dock = System.Windows.Forms.DockStyle.Top;
			this.ClientSizeChanged += this.KeyStatsCenterHolderControl_ClientSizeChanged;
			this.SizeChanged += this.KeyStatsCenterHolderControl_SizeChanged;
			this.KeyStatsCentralFpSpreadBottom.CellDoubleClick += this.KeyStatsCentralFpSpreadBottom_CellDoubleClick;
			this.labelDCFModel.MouseClick += this.labelDCFModel_MouseClick;
			this.labelReportLink.MouseClick += this.labelReportLink_MouseClick;
			this.labelSharedComments.Click += this.labelSharedComments_Click;
			this.panelPad.Controls.Add(this.KeyStatsCentralFpSpreadBottom);
			this.panelPad.Controls.Add(this.KeyStatsCentralFpSpreadTop);
			this.panelPad.Controls.Add(this.labelDCFModel);
			this.panelPad.Controls.Add(this.labelReportLink);
			this.panelPad.Controls.Add(this.labelSharedComments);
			this.Controls.Add(this.panelPad);
			this.Name = "KeyStatsCenterHolderControl";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
