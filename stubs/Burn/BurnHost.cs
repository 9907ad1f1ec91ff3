// Stand-in for the loading step of Burn's managed host: it points the process's configuration file at
// the bootstrapper application's BootstrapperCore.config and lets BootstrapperCore's own factory create
// the application that the config and the assembly's attribute name.
namespace Burn
{
    using System;
    using System.IO;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

    public static class BurnHost
    {
        public static IBootstrapperApplication Load(BurnEngine engine)
        {
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", Path.Combine(AppContext.BaseDirectory, "BootstrapperCore.config"));
            Command command = default(Command);
            return new BootstrapperApplicationFactory().Create(engine, ref command);
        }
    }
}
