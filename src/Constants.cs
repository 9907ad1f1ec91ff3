namespace SnagitBA {
    using System.Collections.Generic;

    /// <summary>
    /// Package ids of the bundle that the bootstrapper application treats on its own.
    /// </summary>
    public static class Constants {
        /// <summary>
        /// Must equal the bundle's .NET package id exactly, since every comparison against it is
        /// ordinal.
        /// </summary>
        public const string DotNetPackageId = "NetFx48Web";

        /// <summary>
        /// Either architecture's package counts as the main package.
        /// </summary>
        public static readonly HashSet<string> SnagitInstallerPackageId = new HashSet<string> {
            "SnagitInstaller_x86",
            "SnagitInstaller_x64"
        };
    }
}
