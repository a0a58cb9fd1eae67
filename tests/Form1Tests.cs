using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RCAddInConvertToRpcdCS;
using Xunit;

// Form1 as AppAddIn.Macro creates it, driven through its named controls.
public class Form1Tests : IDisposable {
	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets fresh random folders, and
	/// Dispose deletes them.
	/// </summary>
	readonly string readDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly string writeDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly RootPro.RootProCAD.Application app = new RootPro.RootProCAD.Application();
	readonly Form1 form;

	public Form1Tests() {
		Directory.CreateDirectory(readDir);
		Directory.CreateDirectory(writeDir);
		File.WriteAllText(Path.Combine(readDir, "A.DXF"), "a");
		File.WriteAllText(Path.Combine(readDir, "B.JWW"), "b");
		// PerformClick raises Click only on a button that can be selected, which needs the form to
		// be shown.
		form = new Form1(app);
		form.Show();
		// These are set after Show, so they replace the start values that the dialog shows.
		Control("ReadFilesFolderTextBox").Text = readDir;
		Control("WriteFilesFolderTextBox").Text = writeDir;
	}

	public void Dispose() {
		form.Dispose();
		Directory.Delete(readDir, true);
		Directory.Delete(writeDir, true);
	}

	Control Control(string name) {
		// Find returns matches in nested containers too; the first match is used, and a missing
		// name throws.
		return form.Controls.Find(name, true)[0];
	}

	void Check(string name, bool value) {
		// CheckState, as a click sets it: under Mono, setting Checked does not raise CheckStateChanged.
		((CheckBox)Control(name)).CheckState = value ? CheckState.Checked : CheckState.Unchecked;
	}

	string Exec() {
		((Button)Control("ExecButton")).PerformClick();
		// The Click handler runs synchronously, so the log already holds the whole run.
		return Control("LogTextBox").Text;
	}

	string Written(string name) {
		string path = Path.Combine(writeDir, name);
		return File.Exists(path) ? File.ReadAllText(path) : null;
	}

	[Fact]
	public void ConvertSavesEachCheckedFormatAndClosesIt() {
		// C.DWG is present while DwgCheckBox is unchecked, so C.rpcd must not be written, while
		// "a" and "b" show that A and B were each saved from their own source.
		File.WriteAllText(Path.Combine(readDir, "C.DWG"), "c");
		Check("DwgCheckBox", false);
		string log = Exec();
		Assert.Equal("a", Written("A.rpcd"));
		Assert.Equal("b", Written("B.rpcd"));
		Assert.Null(Written("C.rpcd"));
		// Close is checked by default, so every saved document has been closed.
		Assert.Empty(app.Documents);
		Assert.Contains(AddInTests.Res("LogMessage4") + "A.DXF" + Environment.NewLine, log);
		Assert.Contains(AddInTests.Res("LogMessage5") + "B.rpcd" + Environment.NewLine, log);
		Assert.EndsWith(AddInTests.Res("LogMessage1"), log);

		// A target that can't be written ends the run: the progress window closes and so can the dialog.
		File.Delete(Path.Combine(writeDir, "A.rpcd"));
		// A directory at the target path makes the write throw, and the exception comes back out
		// of PerformClick.
		Directory.CreateDirectory(Path.Combine(writeDir, "A.rpcd"));
		Assert.Throws<UnauthorizedAccessException>(() => Exec());
		Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<ProgressBarForm>());
		form.Close();
		// Close on a form shown with Show disposes it, so IsDisposed shows that the close was not
		// refused.
		Assert.True(form.IsDisposed);
	}

	[Fact]
	public void ExistingTargetIsKeptOpenUnlessOverwriteIsChecked() {
		File.WriteAllText(Path.Combine(writeDir, "A.rpcd"), "old");
		Exec();
		Assert.Equal("old", Written("A.rpcd"));
		// A stays open because its target exists, while B was saved and closed.
		Assert.Single(app.Documents);
		Check("OverWriteCheckBox", true);
		Exec();
		Assert.Equal("a", Written("A.rpcd"));
		// The second run saves and closes both A and B, so the single document left is the A kept
		// open by the first run.
		Assert.Single(app.Documents);
	}

	[Fact]
	public void OpenOnlyLeavesDocumentsOpenAndWritesNothing() {
		Check("SaveCheckBox", false);
		foreach (string name in new[] { "WriteFilesFolderTextBox", "WriteFolderBrowserDlgButton", "OverWriteCheckBox", "CloseCheckBox" }) {
			Assert.False(Control(name).Enabled, name);
		}
		// With the write folder gone, a successful run shows that open-only mode does not touch
		// it; the folder is recreated so Dispose can delete it.
		Directory.Delete(writeDir);
		Assert.EndsWith(AddInTests.Res("LogMessage1"), Exec());
		Directory.CreateDirectory(writeDir);
		Assert.Equal(2, app.Documents.Count);
	}

	[Fact]
	public void MissingFolderShowsAMessageAndOpensNothing() {
		foreach (string missing in new[] { "ReadFilesFolderTextBox", "WriteFilesFolderTextBox" }) {
			Control(missing).Text = Path.Combine(readDir, "missing");
			Form shown = null;
			string log = null;
			// The handler catches the modal message box; the log must hold only LogMessage2 and no
			// document must be opened.
			AddInTests.WhileModal(() => log = Exec(), box => {
				shown = box;
				box.Close();
			});
			Assert.NotNull(shown);
			Assert.NotSame(form, shown);
			Assert.Equal(AddInTests.Res("LogMessage2"), log);
			Assert.Empty(app.Documents);
			// Each folder is restored before the next folder is set to a missing path.
			Control(missing).Text = missing == "ReadFilesFolderTextBox" ? readDir : writeDir;
		}
	}

	[Fact]
	public void BrowseButtonsPickTheFolders() {
		foreach (string name in new[] { "ReadFiles", "WriteFiles" }) {
			// The text is emptied, so the value asserted afterwards must come from accepting the
			// folder dialog.
			Control(name + "FolderTextBox").Text = "";
			// Replace turns ReadFiles into Read, giving the names ReadFolderBrowserDlgButton and
			// WriteFolderBrowserDlgButton.
			AddInTests.WhileModal(() => ((Button)Control(name.Replace("Files", "") + "FolderBrowserDlgButton")).PerformClick(), dialog => {
				if (name == "ReadFiles") {
					// OK and Cancel only: no new-folder button.
					Assert.Equal(2, dialog.Controls.OfType<Button>().Count(button => button.Visible));
				}
				((Button)dialog.AcceptButton).PerformClick();
			});
			Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Control(name + "FolderTextBox").Text);
		}
	}

	[Fact]
	public void StopButtonEndsTheRunBeforeTheNextFileAndTheDialogRefusesToClose() {
		// Cancel starts false, so a true value later shows that the form's closing handler refused
		// the close.
		FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
		// The tick comes in the first DoEvents of the run, before any file is saved.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 1 };
		timer.Tick += (sender, e) => {
			timer.Stop();
			foreach (Form open in System.Windows.Forms.Application.OpenForms) {
				if (open is ProgressBarForm) {
					((Button)open.Controls["StopButton"]).PerformClick();
				}
			}
			// As a user's close raises it; Mono ignores Close() on the form disabled during the run.
			typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { closing });
		};
		timer.Start();
		// The sleep outlasts the 1 ms interval, so the tick is already due when the run first
		// pumps messages.
		Thread.Sleep(20);
		Assert.EndsWith(AddInTests.Res("LogMessage3"), Exec());
		timer.Dispose();
		Assert.True(closing.Cancel);
		Assert.Null(Written("A.rpcd"));
		// stopRequest must be false again once the run has ended, so the next run starts with no
		// stop pending.
		Assert.False(form.stopRequest);
	}
}
