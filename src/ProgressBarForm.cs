using System;
using System.Windows.Forms;


namespace RCAddInConvertToRpcdCS {
	public partial class ProgressBarForm : Form {
		Form1 partForm;

		public ProgressBarForm(Form1 form1) {
			InitializeComponent();
			partForm = form1;
		}

		private void StopButton_Click(object sender, EventArgs e) {
			// Sets the flag only; the run stops at the next check in ReadWriteFile after the
			// current file finishes.
			partForm.stopRequest = true;
			StopButton.Enabled = false;
			StopMsglabel.Visible = true;
		}
	}
}
