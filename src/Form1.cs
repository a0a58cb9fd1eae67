/*
 * Batch-opens CAD drawings from one folder for each checked extension through the host's
 * Documents, and can save each one as .rpcd in an output folder. ExecButton_Click validates the
 * folders, collects one file list per extension and totals them for the progress bar. It then
 * shows a modeless ProgressBarForm and calls ReadWriteFile on each list in a fixed order. All of
 * this runs on the UI thread. DoEvents lets the progress window's Stop button set stopRequest,
 * which the loop polls. While converting is set, FormClosing refuses to close the dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RootPro.RootProCAD;
using Application = RootPro.RootProCAD.Application;


namespace RCAddInConvertToRpcdCS {
	public partial class Form1 : Form {
		private Application app;
		/// <summary>
		/// Created for each run, and it must exist before ReadWriteFile runs, because that method
		/// writes to its controls.
		/// </summary>
		private ProgressBarForm progressBarForm;
		/// <summary>
		/// The file total across all extension groups, used as the progress maximum and as the
		/// denominator of the counter.
		/// </summary>
		private int readFilesCount;
		private bool converting = false;
		/// <summary>
		/// Public so ProgressBarForm can set it. It is cleared in ExecButton_Click's finally block.
		/// </summary>
		public bool stopRequest = false;

		public Form1(Application app) {
			InitializeComponent();
			this.app = app;
			ReadFilesFolderTextBox.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		}

		private void ReadFolderBrowserDlgButton_Click(object sender, EventArgs e) {
			string srcDir = ReadFilesFolderTextBox.Text;
			if (srcDir == "") {
				srcDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}
			this.ReadFolderBrowserDlg.SelectedPath = srcDir;
			this.ReadFolderBrowserDlg.ShowNewFolderButton = false;
			if (this.ReadFolderBrowserDlg.ShowDialog() == DialogResult.OK) {
				ReadFilesFolderTextBox.Text = this.ReadFolderBrowserDlg.SelectedPath;
			}
		}

		private void WriteFolderBrowserDlgButton_Click(object sender, EventArgs e) {
			string dstDir = WriteFilesFolderTextBox.Text;
			if (dstDir == "") {
				dstDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}
			this.WriteFolderBrowserDlg.SelectedPath = dstDir;
			if (this.WriteFolderBrowserDlg.ShowDialog() == DialogResult.OK) {
				WriteFilesFolderTextBox.Text = this.WriteFolderBrowserDlg.SelectedPath;
			}
		}

		private void ExecButton_Click(object sender, EventArgs e) {
			// ログエリアクリア
			LogTextBox.Clear();
			//読込フォルダ存在チェック
			if (!Directory.Exists(ReadFilesFolderTextBox.Text)) {
				MessageBox.Show(Properties.Resources.ConfirmMessage1, "RootPro CAD API");
				LogTextBox.AppendText(Properties.Resources.LogMessage2);
				return;
			}
			// 書込フォルダ存在チェック
			string writeDir = this.WriteFilesFolderTextBox.Text;
			// The output folder is checked only when saving is on. With saving off, files are only
			// opened.
			if(SaveCheckBox.Checked && !Directory.Exists(writeDir)) {
				MessageBox.Show(Properties.Resources.ConfirmMessage2, "RootPro CAD API");
				LogTextBox.AppendText(Properties.Resources.LogMessage2);
				return;
			}

			converting = true;
			// Disabling the dialog keeps input from reaching it while DoEvents pumps messages
			// during the run.
			this.Enabled = false;

			try {
				string[] ckDjcFiles = null;
				string[] ckDxfFiles = null;
				string[] ckDwgFiles = null;
				string[] ckJwcFiles = null;
				string[] ckJwwFiles = null;
				string[] ckSfcFiles = null;
				string[] ckP21Files = null;

				// An unchecked extension leaves its list null, and that group is skipped both when
				// counting and when converting.
				if (DjcCheckBox.Checked) {
					ckDjcFiles = SearchFile("DJC");
				}
				if (DxfCheckBox.Checked) {
					ckDxfFiles = SearchFile("DXF");
				}
				if (DwgCheckBox.Checked) {
					ckDwgFiles = SearchFile("DWG");
				}
				if (JwcCheckBox.Checked) {
					ckJwcFiles = SearchFile("JWC");
				}
				if (JwwCheckBox.Checked) {
					ckJwwFiles = SearchFile("JWW");
				}
				if (SfcCheckBox.Checked) {
					ckSfcFiles = SearchFile("SFC");
				}
				if (P21CheckBox.Checked) {
					ckP21Files = SearchFile("P21");
				}

				// 処理対象ファイル数
				readFilesCount = 0;
				if (ckDjcFiles != null) {
					readFilesCount += ckDjcFiles.Length;
				}
				if (ckDxfFiles != null) {
					readFilesCount += ckDxfFiles.Length;
				}
				if (ckDwgFiles != null) {
					readFilesCount += ckDwgFiles.Length;
				}
				if (ckJwcFiles != null) {
					readFilesCount += ckJwcFiles.Length;
				}
				if (ckJwwFiles != null) {
					readFilesCount += ckJwwFiles.Length;
				}
				if (ckSfcFiles != null) {
					readFilesCount += ckSfcFiles.Length;
				}
				if (ckP21Files != null) {
					readFilesCount += ckP21Files.Length;
				}

				progressBarForm = new ProgressBarForm(this);
				progressBarForm.progressBar1.Value = 0;
				progressBarForm.progressBar1.Maximum = readFilesCount;
				progressBarForm.progressBar1.Step = 1;
				progressBarForm.counterLabel.Text = "";
				progressBarForm.counterLabel.Visible = true;
				progressBarForm.msgLabel.Text = "";
				progressBarForm.msgLabel.Visible = true;
				progressBarForm.Show(this);
			

				// 読込ファイルを1件づつ読込・保存する
				if ((ckDjcFiles != null && !ReadWriteFile(ckDjcFiles)) ||
						(ckDxfFiles != null && !ReadWriteFile(ckDxfFiles)) ||
						(ckDwgFiles != null && !ReadWriteFile(ckDwgFiles)) ||
						(ckJwcFiles != null && !ReadWriteFile(ckJwcFiles)) ||
						(ckJwwFiles != null && !ReadWriteFile(ckJwwFiles)) ||
						(ckSfcFiles != null && !ReadWriteFile(ckSfcFiles)) ||
						(ckP21Files != null && !ReadWriteFile(ckP21Files))) {
					LogTextBox.AppendText(Properties.Resources.LogMessage3);	
				}
				else {
					LogTextBox.AppendText(Properties.Resources.LogMessage1);	
				}
			}
			finally {
				// Also runs when searching, opening or saving throws, so the form can be closed
				// again. The progress window, if one was made, is closed only while converting is
				// still set; both flags are then reset so the next run starts unstopped.
				this.Enabled = true;
				if (converting && progressBarForm != null) progressBarForm.Close();
				converting = false;
				stopRequest = false;
			}
		}

		private string[] SearchFile(string ext) {
			string filter = "*.";
			filter += ext;
			// Only the top level of the source folder is searched, with a pattern such as "*.DXF".
			return System.IO.Directory.GetFiles(ReadFilesFolderTextBox.Text, filter);
		}

		/// <summary>
		/// Returns false as soon as stopRequest is seen and true otherwise. Exceptions from Open or
		/// SaveAs propagate to the caller's finally block.
		/// </summary>
		private bool ReadWriteFile(string[] filePaths) {
			int len = filePaths.Length;
			if (len > 0) {
				for (int i = 0; i < len; i++) {
					if (stopRequest) { return false; }
					string filePath = filePaths[i];
					int pathLen = filePath.Length;
					// For "C:\in\plan.v2.dxf", ext is "dxf" and sepPos points at 'p'. The length
					// becomes pathLen - sepPos - 4, which gives fileName "plan.v2".
					int pos = filePath.LastIndexOf(".");
					string ext = filePath.Substring(pos + 1);
					int extLen = ext.Length;
					int sepPos = filePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1;
					string fileName = filePath.Substring(sepPos, pathLen - sepPos - (1 + extLen));

					// The counter shows the files finished before this one, so the first file
					// reads "0/5".
					progressBarForm.counterLabel.Text = progressBarForm.progressBar1.Value.ToString() + "/" + readFilesCount.ToString();
					string msgLine = Properties.Resources.LogMessage4 + fileName + "." + ext;
					progressBarForm.msgLabel.Text = msgLine;	
					LogTextBox.AppendText(msgLine + System.Environment.NewLine);	
					System.Windows.Forms.Application.DoEvents();

					// A null document is skipped, but the progress bar still steps.
					Document doc = app.Documents.Open(filePath);

					if (null != doc) {
						// ファイル書出
						if (SaveCheckBox.Checked) {
							// Checked again after opening, so a stop takes effect before saving.
							if (stopRequest) { return false; }
							string dstPath = this.WriteFilesFolderTextBox.Text;
							// "D:\out" becomes "D:\out\". Because only the base name is kept,
							// plan.dxf and plan.jww both target plan.rpcd, and the later one is
							// skipped unless overwrite is checked.
							if (dstPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) != dstPath.Length - 1) {
								dstPath += System.IO.Path.DirectorySeparatorChar;
							}
							string wrtFilePath = dstPath + fileName + ".rpcd";
							string msgLine2 = Properties.Resources.LogMessage5 + fileName + ".rpcd";
							progressBarForm.msgLabel.Text = msgLine2;	
							LogTextBox.AppendText(msgLine2 + System.Environment.NewLine);	
							System.Windows.Forms.Application.DoEvents();

							bool chkFileExist = System.IO.File.Exists(wrtFilePath);
							//ファイルが存在しない場合はファイル書出
							bool saveOK = false;
							if (!chkFileExist) {
								doc.SaveAs(wrtFilePath);
								saveOK = true;
							}
							//ファイルが存在する場合、上書きありならファイル書出
							else if (OverWriteCheckBox.Checked) {
								doc.SaveAs(wrtFilePath);
								saveOK = true;
							}
							//ファイル書出成功、書出後ファイル閉じるならファイルを閉じる
							if (saveOK && CloseCheckBox.Checked) {
								doc.Close();
							}
						}
					} 
					progressBarForm.progressBar1.PerformStep();
				}
			}
			return true;
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
			// Refuses to close while a run is underway.
			if (converting) {
				e.Cancel = true;
			}
		}

		private void SaveCheckBox_CheckStateChanged(object sender, EventArgs e) {
			bool chk = SaveCheckBox.Checked;
			// The output folder, overwrite and close options only matter when saving, so they
			// follow the save checkbox.
			WriteFilesFolderTextBox.Enabled = chk;
			WriteFolderBrowserDlgButton.Enabled = chk;
			OverWriteCheckBox.Enabled = chk;
			CloseCheckBox.Enabled = chk;
		}
	}
}
