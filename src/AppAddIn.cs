/*
 * Registers a macro command with the RootPro CAD host while the add-in is attached, and removes it
 * when the add-in is detached. Running the command opens Form1 as a modal dialog and hands it the
 * host Application. The host calls FinishInitialization, which attaches the Startup and Shutdown
 * handlers and then raises Startup. OnShutdown raises Shutdown before the base shutdown runs.
 * Between the two, ResolveAssembly is hooked to AssemblyResolve so that satellite resource
 * assemblies can be found.
 */
using System;
using System.AddIn;
using System.Globalization;
using System.Reflection;
using RootPro.RootProCAD;
using RootPro.RootProCAD.Command;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace RCAddInConvertToRpcdCS {

	/// <summary>
	/// ユーザーインターフェースの AddIn です。
	/// </summary>
	[AddIn("AppAddIn", Version = "1.0", Publisher = "", Description = "")]
	public sealed class AppAddIn : ApplicationEntryPoint {

		/// <summary>
		/// アプリケーション管理下となったときの処理です。
		/// </summary>
		private void AppAddIn_Startup(object sender, EventArgs e) {
			// Hooked before the command name is read from resources, so a satellite assembly
			// requested by that lookup can already be resolved here.
			AppDomain.CurrentDomain.AssemblyResolve += this.ResolveAssembly;

			// 独自コマンドの作成
			MacroCommandCallback oMacroCallback = new MacroCommandCallback(this.Macro);

			// コマンドの登録
			CommandManager.AddMacroCommand("RCAddInConvertToRpcdCS", Properties.Resources.CommandName, oMacroCallback);
		}

		/// <summary>
		/// アプリケーションから切り放されたときの処理です。
		/// </summary>
		private void AppAddIn_Shutdown(object sender, EventArgs e) {
			// コマンドの削除
			CommandManager.RemoveMacroCommand(new MacroCommandCallback(this.Macro));
			// Balances the += in startup so the resolver does not outlive the add-in.
			AppDomain.CurrentDomain.AssemblyResolve -= this.ResolveAssembly;
		}

		/// <summary>
		/// Must run before Startup is raised in FinishInitialization, or the handlers would miss
		/// that event.
		/// </summary>
		private void InternalStartup() {
			this.Startup += new EventHandler(AppAddIn_Startup);
			this.Shutdown += new EventHandler(AppAddIn_Shutdown);
		}

		/// <summary>
		/// 独自コマンドの処理です。
		/// </summary>
		public void Macro() {
			Form1 dlg = new Form1(Application);
			dlg.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed
			// explicitly.
			dlg.Dispose();
		}

		// アセンブリを解決する自作関数
		private System.Reflection.Assembly ResolveAssembly(object sender, ResolveEventArgs args) {
			AssemblyName asmInfo = new System.Reflection.AssemblyName(args.Name);

			// An assembly that is already loaded and matches the request is returned first, so the
			// same assembly is not loaded a second time.
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies()) {
				if (AssemblyName.ReferenceMatchesDefinition(asmInfo,
				asm.GetName())) {
					return asm;
				}
			}

			// Only satellite resource assemblies for the current UI culture or one of its parents
			// (resource fallback asks for "ja" after "ja-JP") are probed, in a culture-named folder
			// beside the add-in; any other request returns null and falls back to normal resolution.
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			// With a ja-JP UI culture and a request for "ja", the loop moves from ja-JP to ja and
			// stops there because ja's parent is the invariant culture. A request for "fr" also
			// ends at ja, fails the test below and returns null.
			while (uiCulture.Parent.Name != "" && !uiCulture.Name.Equals(asmInfo.CultureName, StringComparison.OrdinalIgnoreCase)) {
				uiCulture = uiCulture.Parent;
			}
			if (asmInfo.Name.EndsWith(".resources") && asmInfo.CultureName.Equals(uiCulture.Name, StringComparison.OrdinalIgnoreCase)) {
				// The probe path has the form <add-in folder>\<culture>\<name>.dll.
				string sAddinDir = System.IO.Path.GetDirectoryName(this.AddInFullPath);
				string sFileName = System.IO.Path.Combine(sAddinDir, asmInfo.CultureName);
				sFileName = System.IO.Path.Combine(sFileName, asmInfo.Name + ".dll");
				if (File.Exists(sFileName)) {
					// A load failure is swallowed, so the method returns null below.
					try {
						return System.Reflection.Assembly.LoadFrom(sFileName);
					}
					catch {
					}
				}
			}
			return null;
		}

		public event EventHandler Startup;
		public event EventHandler Shutdown;

		// 以下の関数は Visual Studio で使われています。
		// これらを変更しないでください。
		/// <summary>このメソッドを変更しないでください。</summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private void OnStartup() {
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override void FinishInitialization() {
			base.FinishInitialization();
			OnStartup();
			InternalStartup();
			// Startup is raised only after base initialization has run and InternalStartup has
			// attached AppAddIn_Startup.
			if (Startup != null) {
				Startup(this, EventArgs.Empty);
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override void OnShutdown() {
			if (Shutdown != null) {
				Shutdown(this, EventArgs.Empty);
			}
			base.OnShutdown();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override string PrimaryCookie {
			get {
				return "AppAddIn";
			}
		}
	}
}
