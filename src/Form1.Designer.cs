namespace RCAddInConvertToRpcdCS {
	partial class Form1 {
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.ExecButton = new System.Windows.Forms.Button();
			this.Button2 = new System.Windows.Forms.Button();
			this.ReadFilesFolderTextBox = new System.Windows.Forms.TextBox();
			this.WriteFilesFolderTextBox = new System.Windows.Forms.TextBox();
			this.ReadFolderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.WriteFolderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.ReadFolderBrowserDlgButton = new System.Windows.Forms.Button();
			this.WriteFolderBrowserDlgButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.P21CheckBox = new System.Windows.Forms.CheckBox();
			this.SfcCheckBox = new System.Windows.Forms.CheckBox();
			this.JwwCheckBox = new System.Windows.Forms.CheckBox();
			this.JwcCheckBox = new System.Windows.Forms.CheckBox();
			this.DwgCheckBox = new System.Windows.Forms.CheckBox();
			this.DxfCheckBox = new System.Windows.Forms.CheckBox();
			this.DjcCheckBox = new System.Windows.Forms.CheckBox();
			this.SaveCheckBox = new System.Windows.Forms.CheckBox();
			this.CloseCheckBox = new System.Windows.Forms.CheckBox();
			this.OverWriteCheckBox = new System.Windows.Forms.CheckBox();
			this.LogTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ExecButton
			// 
			resources.ApplyResources(this.ExecButton, "ExecButton");
			this.ExecButton.Name = "ExecButton";
			this.ExecButton.UseVisualStyleBackColor = true;
			this.ExecButton.Click += new System.EventHandler(this.ExecButton_Click);
			// 
			// Button2
			// 
			resources.ApplyResources(this.Button2, "Button2");
			this.Button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button2.Name = "Button2";
			this.Button2.UseVisualStyleBackColor = true;
			// 
			// ReadFilesFolderTextBox
			// 
			resources.ApplyResources(this.ReadFilesFolderTextBox, "ReadFilesFolderTextBox");
			this.ReadFilesFolderTextBox.Name = "ReadFilesFolderTextBox";
			// 
			// WriteFilesFolderTextBox
			// 
			resources.ApplyResources(this.WriteFilesFolderTextBox, "WriteFilesFolderTextBox");
			this.WriteFilesFolderTextBox.Name = "WriteFilesFolderTextBox";
			// 
			// ReadFolderBrowserDlg
			// 
			resources.ApplyResources(this.ReadFolderBrowserDlg, "ReadFolderBrowserDlg");
			// 
			// WriteFolderBrowserDlg
			// 
			resources.ApplyResources(this.WriteFolderBrowserDlg, "WriteFolderBrowserDlg");
			// 
			// ReadFolderBrowserDlgButton
			// 
			resources.ApplyResources(this.ReadFolderBrowserDlgButton, "ReadFolderBrowserDlgButton");
			this.ReadFolderBrowserDlgButton.Name = "ReadFolderBrowserDlgButton";
			this.ReadFolderBrowserDlgButton.UseVisualStyleBackColor = true;
			this.ReadFolderBrowserDlgButton.Click += new System.EventHandler(this.ReadFolderBrowserDlgButton_Click);
			// 
			// WriteFolderBrowserDlgButton
			// 
			resources.ApplyResources(this.WriteFolderBrowserDlgButton, "WriteFolderBrowserDlgButton");
			this.WriteFolderBrowserDlgButton.Name = "WriteFolderBrowserDlgButton";
			this.WriteFolderBrowserDlgButton.UseVisualStyleBackColor = true;
			this.WriteFolderBrowserDlgButton.Click += new System.EventHandler(this.WriteFolderBrowserDlgButton_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.P21CheckBox);
			this.groupBox1.Controls.Add(this.SfcCheckBox);
			this.groupBox1.Controls.Add(this.JwwCheckBox);
			this.groupBox1.Controls.Add(this.JwcCheckBox);
			this.groupBox1.Controls.Add(this.DwgCheckBox);
			this.groupBox1.Controls.Add(this.DxfCheckBox);
			this.groupBox1.Controls.Add(this.DjcCheckBox);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// P21CheckBox
			// 
			resources.ApplyResources(this.P21CheckBox, "P21CheckBox");
			this.P21CheckBox.Checked = true;
			this.P21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.P21CheckBox.Name = "P21CheckBox";
			this.P21CheckBox.UseVisualStyleBackColor = true;
			// 
			// SfcCheckBox
			// 
			resources.ApplyResources(this.SfcCheckBox, "SfcCheckBox");
			this.SfcCheckBox.Checked = true;
			this.SfcCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SfcCheckBox.Name = "SfcCheckBox";
			this.SfcCheckBox.UseVisualStyleBackColor = true;
			// 
			// JwwCheckBox
			// 
			resources.ApplyResources(this.JwwCheckBox, "JwwCheckBox");
			this.JwwCheckBox.Checked = true;
			this.JwwCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.JwwCheckBox.Name = "JwwCheckBox";
			this.JwwCheckBox.UseVisualStyleBackColor = true;
			// 
			// JwcCheckBox
			// 
			resources.ApplyResources(this.JwcCheckBox, "JwcCheckBox");
			this.JwcCheckBox.Checked = true;
			this.JwcCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.JwcCheckBox.Name = "JwcCheckBox";
			this.JwcCheckBox.UseVisualStyleBackColor = true;
			// 
			// DwgCheckBox
			// 
			resources.ApplyResources(this.DwgCheckBox, "DwgCheckBox");
			this.DwgCheckBox.Checked = true;
			this.DwgCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DwgCheckBox.Name = "DwgCheckBox";
			this.DwgCheckBox.UseVisualStyleBackColor = true;
			// 
			// DxfCheckBox
			// 
			resources.ApplyResources(this.DxfCheckBox, "DxfCheckBox");
			this.DxfCheckBox.Checked = true;
			this.DxfCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DxfCheckBox.Name = "DxfCheckBox";
			this.DxfCheckBox.UseVisualStyleBackColor = true;
			// 
			// DjcCheckBox
			// 
			resources.ApplyResources(this.DjcCheckBox, "DjcCheckBox");
			this.DjcCheckBox.Checked = true;
			this.DjcCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DjcCheckBox.Name = "DjcCheckBox";
			this.DjcCheckBox.UseVisualStyleBackColor = true;
			// 
			// SaveCheckBox
			// 
			resources.ApplyResources(this.SaveCheckBox, "SaveCheckBox");
			this.SaveCheckBox.Checked = true;
			this.SaveCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SaveCheckBox.Name = "SaveCheckBox";
			this.SaveCheckBox.UseVisualStyleBackColor = true;
			this.SaveCheckBox.CheckStateChanged += new System.EventHandler(this.SaveCheckBox_CheckStateChanged);
			// 
			// CloseCheckBox
			// 
			resources.ApplyResources(this.CloseCheckBox, "CloseCheckBox");
			this.CloseCheckBox.Checked = true;
			this.CloseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CloseCheckBox.Name = "CloseCheckBox";
			this.CloseCheckBox.UseVisualStyleBackColor = true;
			// 
			// OverWriteCheckBox
			// 
			resources.ApplyResources(this.OverWriteCheckBox, "OverWriteCheckBox");
			this.OverWriteCheckBox.Name = "OverWriteCheckBox";
			this.OverWriteCheckBox.UseVisualStyleBackColor = true;
			// 
			// LogTextBox
			// 
			resources.ApplyResources(this.LogTextBox, "LogTextBox");
			this.LogTextBox.Name = "LogTextBox";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.LogTextBox);
			this.Controls.Add(this.OverWriteCheckBox);
			this.Controls.Add(this.CloseCheckBox);
			this.Controls.Add(this.SaveCheckBox);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.WriteFolderBrowserDlgButton);
			this.Controls.Add(this.ReadFolderBrowserDlgButton);
			this.Controls.Add(this.WriteFilesFolderTextBox);
			this.Controls.Add(this.ReadFilesFolderTextBox);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.ExecButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button ExecButton;
		private System.Windows.Forms.Button Button2;
		private System.Windows.Forms.TextBox ReadFilesFolderTextBox;
		private System.Windows.Forms.TextBox WriteFilesFolderTextBox;
		private System.Windows.Forms.FolderBrowserDialog ReadFolderBrowserDlg;
		private System.Windows.Forms.FolderBrowserDialog WriteFolderBrowserDlg;
		private System.Windows.Forms.Button ReadFolderBrowserDlgButton;
		private System.Windows.Forms.Button WriteFolderBrowserDlgButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox P21CheckBox;
		private System.Windows.Forms.CheckBox SfcCheckBox;
		private System.Windows.Forms.CheckBox JwwCheckBox;
		private System.Windows.Forms.CheckBox JwcCheckBox;
		private System.Windows.Forms.CheckBox DwgCheckBox;
		private System.Windows.Forms.CheckBox DxfCheckBox;
		private System.Windows.Forms.CheckBox DjcCheckBox;
		private System.Windows.Forms.CheckBox SaveCheckBox;
		private System.Windows.Forms.CheckBox CloseCheckBox;
		private System.Windows.Forms.CheckBox OverWriteCheckBox;
		private System.Windows.Forms.TextBox LogTextBox;
		private System.Windows.Forms.Label label3;
	}
}
