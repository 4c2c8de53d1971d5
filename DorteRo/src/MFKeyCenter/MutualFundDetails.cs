using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.commonGUI;

namespace DorteRo.MFKeyCenter
{
	/// <summary>
	/// Details of one fund picked in a fund table: the mutual fund center of that fund
	/// (context.mainMFTicker) in its details state, in a dialog over the calling view.
	/// </summary>
	public class MutualFundDetails : Form
	{
		public MainForm mainForm;
		public ContextBase context;
		public ActionDescription action;
		private MFKeyCenterHolderControl fundCenter;
		private Button buttonClose;

		public MutualFundDetails()
		{
			fundCenter = new MFKeyCenterHolderControl();
			buttonClose = new Button();

			fundCenter.Dock = DockStyle.Fill;
			// The details state keeps the inner center from opening further details and from
			// saving its chart settings over the ones of the calling view.
			fundCenter.mfCenterStatus = MFKeyCenterHolderControl.MFCenterStatus.mfcDetails;

			buttonClose.Text = "Close";
			buttonClose.Dock = DockStyle.Bottom;
			buttonClose.DialogResult = DialogResult.OK;

			Controls.Add(fundCenter);
			Controls.Add(buttonClose);
			AcceptButton = buttonClose;
			CancelButton = buttonClose;
			Size = new Size(1100, 800);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Mutual Fund Details";
		}

		/// <summary>
		/// The center is filled when the dialog opens, after the caller has set the fund.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Text = "Mutual Fund Details - " + context.mainMFTicker;
			fundCenter.mainForm = mainForm;
			fundCenter.context = context;
			fundCenter.InitState(action);
			fundCenter.Display(action);
		}
	}
}
