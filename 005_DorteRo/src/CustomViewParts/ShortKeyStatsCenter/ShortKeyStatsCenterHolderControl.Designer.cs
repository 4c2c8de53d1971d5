// Designer code of ShortKeyStatsCenterHolderControl, rebuilt from its declared fields, the handlers it defines and what its code reads (plain layout).
using System.Data;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using ZBaseWrapper;
using FarPoint.Win.Spread;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCenter;
using FarPoint.Win.Spread.CellType;

namespace DorteRo.CustomViewParts.ShortKeyStatsCenter
{
	partial class ShortKeyStatsCenterHolderControl
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.KeyStatsCentralFpSpreadBottom = new FarPoint.Win.Spread.FpSpread();
			this.KeyStatsCentralFpSpreadBottom_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panelPad = new Panel();
			this.imageListHelper = new ImageList(this.components);
			this.SuspendLayout();
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KeyStatsCentralFpSpreadBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KeyStatsCentralFpSpreadBottom.Sheets.Add(this.KeyStatsCentralFpSpreadBottom_Sheet1);
			this.KeyStatsCentralFpSpreadBottom.CellDoubleClick += this.KeyStatsCentralFpSpreadBottom_CellDoubleClick;
			this.ClientSizeChanged += this.ShortKeyStatsCenterHolderControl_ClientSizeChanged;
			this.panelPad.Controls.Add(this.KeyStatsCentralFpSpreadBottom);
			this.Controls.Add(this.panelPad);
			this.Name = "ShortKeyStatsCenterHolderControl";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
