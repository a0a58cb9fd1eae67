/*
 * Modeless progress window for a Form1 run. Its Stop button sets the owner's stopRequest flag,
 * which the conversion loop polls.
 */
using System;
using System.Windows.Forms;


namespace RCAddInConvertToRpcdCS {
	public partial class ProgressBarForm : Form {
		Form1 ownerForm;

		public ProgressBarForm(Form1 form1) {
			InitializeComponent();
			ownerForm = form1;
		}

		private void StopButton_Click(object sender, EventArgs e) {
			ownerForm.stopRequest = true;
			StopButton.Enabled = false;
			StopMsglabel.Visible = true;
		}
	}
}
