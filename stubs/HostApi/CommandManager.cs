// Stand-in for the host CAD program's API: the registry of add-in commands that the host
// offers to the user. The host program itself is not rebuilt here.
using System.Collections.Generic;

namespace RootPro.RootProCAD.Command {
	public delegate void MacroCommandCallback();

	public class MacroCommand {
		public string Name;
		public string DisplayName;
		public MacroCommandCallback Callback;
	}

	public static class CommandManager {
		// The registered commands, read by the host to offer and run them.
		public static readonly List<MacroCommand> MacroCommands = new List<MacroCommand>();

		public static void AddMacroCommand(string name, string displayName, MacroCommandCallback callback) {
			MacroCommands.Add(new MacroCommand { Name = name, DisplayName = displayName, Callback = callback });
		}

		// Delegates are equal when they call the same method on the same object.
		public static void RemoveMacroCommand(MacroCommandCallback callback) {
			MacroCommands.RemoveAll(command => command.Callback == callback);
		}
	}
}
