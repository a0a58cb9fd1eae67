using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using RCAddInConvertToRpcdCS;
using RootPro.RootProCAD.Command;
using Xunit;

// The command registry and the forms are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AddInTests {
	internal static string Res(string name) {
		return new ResourceManager("RCAddInConvertToRpcdCS.Properties.Resources", typeof(Form1).Assembly).GetString(name);
	}

	// Runs show, and act on the newest open form once the modal loop that show starts is running.
	internal static void WhileModal(Action show, Action<Form> act) {
		// A Windows Forms timer ticks on this thread through whatever message loop is running, so
		// the tick fires inside the loop that show starts.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
		Exception failure = null;
		timer.Tick += (sender, e) => {
			timer.Stop();
			// OpenForms keeps forms in the order they were opened, so the last entry is the modal
			// form that show just opened.
			Form open = System.Windows.Forms.Application.OpenForms[System.Windows.Forms.Application.OpenForms.Count - 1];
			try {
				act(open);
			}
			catch (Exception exception) {
				// A failed assertion closes the modal form, so the test fails instead of hanging.
				failure = exception;
				// Closing the form ends the modal loop, so show returns and the failure can be
				// rethrown below.
				open.Close();
			}
		};
		timer.Start();
		show();
		// show returns only after the modal form has closed, so by now the tick has run or the
		// form closed without it.
		timer.Dispose();
		if (failure != null) {
			throw failure;
		}
	}

	static AppAddIn Attach(string addInFullPath) {
		AppAddIn addIn = new AppAddIn();
		addIn.Attach(new RootPro.RootProCAD.Application(), addInFullPath);
		return addIn;
	}

	[Fact]
	public void LoadRegistersTheCommandAndUnloadRemovesIt() {
		// The add-in's own assembly location is passed as the path the host would give.
		AppAddIn addIn = Attach(typeof(AppAddIn).Assembly.Location);
		MacroCommand command = Assert.Single(CommandManager.MacroCommands);
		Assert.False(string.IsNullOrEmpty(command.DisplayName));
		Assert.Equal(Res("CommandName"), command.DisplayName);
		// Target is the object the delegate calls, so the callback is an instance method of this
		// add-in.
		Assert.Same(addIn, command.Callback.Target);
		addIn.Detach();
		Assert.Empty(CommandManager.MacroCommands);
	}

	[Fact]
	public void MacroOpensANewDialogWithDefaultsEachRun() {
		AppAddIn addIn = Attach(typeof(AppAddIn).Assembly.Location);
		Form first = null;
		for (int run = 0; run < 2; run++) {
			// On the second run, first still holds the first dialog, so NotSame shows that a new
			// Form1 is made each run.
			WhileModal(() => CommandManager.MacroCommands[0].Callback(), dialog => {
				Assert.IsType<Form1>(dialog);
				Assert.True(dialog.Modal);
				Assert.NotSame(first, dialog);
				first = dialog;
				Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), dialog.Controls["ReadFilesFolderTextBox"].Text);
				// Find with true also searches nested containers, while the indexer used for the
				// other controls looks only at direct children.
				foreach (string name in new[] { "DjcCheckBox", "DxfCheckBox", "DwgCheckBox", "JwcCheckBox", "JwwCheckBox", "SfcCheckBox", "P21CheckBox", "SaveCheckBox", "CloseCheckBox" }) {
					Assert.True(((CheckBox)dialog.Controls.Find(name, true)[0]).Checked, name);
				}
				Assert.False(((CheckBox)dialog.Controls["OverWriteCheckBox"]).Checked);
				((Button)dialog.Controls["Button2"]).PerformClick();
			});
			// first is this run's dialog, so this checks that it has been disposed once its modal
			// loop ended.
			Assert.True(first.IsDisposed);
		}
		addIn.Detach();
	}

	[Fact]
	public void ResolverLoadsSatellitesOfTheCurrentUICultureAndItsParentsOnly() {
		// No DLL is created at the add-in path; only the culture folders beside it are.
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		// With ja-JP as the UI culture, ja-JP and its parent ja should load, while de-DE is a
		// culture outside that chain.
		foreach (string culture in new[] { "ja-JP", "de-DE", "ja" }) {
			Directory.CreateDirectory(Path.Combine(dir, culture));
			// Compiled to disk only, so the satellite is not loaded before it is asked for.
			CompilerParameters options = new CompilerParameters { OutputAssembly = Path.Combine(dir, culture, (culture == "ja" ? "Parent" : "Probe") + ".resources.dll") };
			Assert.False(new CSharpCodeProvider().CompileAssemblyFromSource(options, "[assembly: System.Reflection.AssemblyCulture(\"" + culture + "\")]").Errors.HasErrors);
		}
		AppAddIn addIn = Attach(Path.Combine(dir, "RCAddInConvertToRpcdCS.dll"));
		CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
		Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
		try {
			// de-DE is neither the UI culture nor a parent of it, so this load has to fail with an
			// IOException type.
			Assert.ThrowsAny<IOException>(() => Assembly.Load("Probe.resources, Culture=de-DE"));
			Assembly satellite = Assembly.Load("Probe.resources, Culture=ja-JP");
			// Location shows which file on disk was loaded.
			Assert.Equal(Path.Combine(dir, "ja-JP", "Probe.resources.dll"), satellite.Location);
			// Resource fallback asks for the parent culture's satellite next.
			Assert.Equal(Path.Combine(dir, "ja", "Parent.resources.dll"), Assembly.Load("Parent.resources, Culture=ja").Location);
		}
		finally {
			// Both steps are in finally so a failed assertion still restores the culture and
			// empties the command registry for later tests.
			Thread.CurrentThread.CurrentUICulture = uiCulture;
			addIn.Detach();
		}
	}
}
