/*
 * Extension methods that give the bootstrapper application short calls into its Burn engine:
 * reading and writing string variables, planning one of four launch actions, and quitting with an
 * exit code.
 */
namespace SnagitBA {
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

    /// <summary>
    /// The engine requests that the pages and the bootstrapper application make.
    /// </summary>
    public static class SnagitBootstrapperExtension {
        public static string GetString(this SnagitBootstrapperApplication bootstrapper, string name) {
            // An unset variable reads as an empty string rather than throwing, so callers can
            // compare against names like "Install" without a null check.
            return bootstrapper.Engine.StringVariables.Contains(name) ? bootstrapper.Engine.StringVariables[name] : string.Empty;
        }

        public static void SetString(this SnagitBootstrapperApplication bootstrapper, string name, string value) {
            bootstrapper.Engine.StringVariables[name] = value;
        }

        public static void Install(this SnagitBootstrapperApplication bootstrapper) {
            // Plan only starts planning for the action; the per-package and per-feature choices
            // come later through the application's plan callbacks.
            bootstrapper.Engine.Plan(LaunchAction.Install);
        }

        public static void Modify(this SnagitBootstrapperApplication bootstrapper) {
            bootstrapper.Engine.Plan(LaunchAction.Modify);
        }

        public static void Repair(this SnagitBootstrapperApplication bootstrapper) {
            bootstrapper.Engine.Plan(LaunchAction.Repair);
        }

        public static void Uninstall(this SnagitBootstrapperApplication bootstrapper) {
            bootstrapper.Engine.Plan(LaunchAction.Uninstall);
        }

        public static void Exit(this SnagitBootstrapperApplication bootstrapper, int exitCode) {
            // The engine ends the bundle run with exitCode as its result.
            bootstrapper.Engine.Quit(exitCode);
        }
    }
}
