// Stand-in for the host CAD program: it loads the add-in DLL named on the command line,
// attaches it, offers each registered macro command as a button, and detaches the add-in
// when its window closes. The host program itself is not rebuilt here.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RootPro.RootProCAD;
using RootPro.RootProCAD.Command;

static class Program {
	[STAThread]
	static void Main(string[] args) {
		string addInPath = Path.GetFullPath(args[0]);
		// The add-in's own dependencies are loaded from its folder.
		AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => {
			string path = Path.Combine(Path.GetDirectoryName(addInPath), new AssemblyName(e.Name).Name + ".dll");
			return File.Exists(path) ? Assembly.LoadFrom(path) : null;
		};
		Type type = Assembly.LoadFrom(addInPath).GetTypes()
			.First(t => !t.IsAbstract && t.IsSubclassOf(typeof(ApplicationEntryPoint)));
		ApplicationEntryPoint addIn = (ApplicationEntryPoint)Activator.CreateInstance(type);
		addIn.Attach(new RootPro.RootProCAD.Application(), addInPath);

		Form window = new Form { Text = "Host", Width = 320, Height = 120 };
		FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
		foreach (MacroCommand command in CommandManager.MacroCommands) {
			Button button = new Button { Text = command.DisplayName, AutoSize = true };
			MacroCommandCallback callback = command.Callback;
			button.Click += (sender, e) => callback();
			panel.Controls.Add(button);
		}
		window.Controls.Add(panel);
		window.FormClosed += (sender, e) => addIn.Detach();
		// An error in the add-in's command is shown and the host goes on, as a host on Windows does.
		System.Windows.Forms.Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "Host");
		System.Windows.Forms.Application.Run(window);
	}
}
