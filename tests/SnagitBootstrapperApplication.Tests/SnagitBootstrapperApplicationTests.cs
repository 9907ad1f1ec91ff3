/*
 * Loads the bootstrapper application through BurnHost against a fresh BurnEngine, then calls its
 * Burn callbacks directly and checks the engine variables and plan results they leave. xUnit
 * builds a new instance for each test, so every test starts with an empty engine. The tests cover
 * install directory expansion, which MSI features are planned for each internal state, major
 * upgrade detection, the .NET package never being repaired, recording of packages that succeed,
 * and the restart on shutdown.
 */
namespace SnagitBA.Tests
{
    using System.Linq;
    using Burn;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
    using Xunit;

    public class SnagitBootstrapperApplicationTests
    {
        private const string State = "SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE";
        /// <summary>
        /// Either id is in the set, so whichever one First returns stands for the Snagit package.
        /// </summary>
        private static readonly string Snagit = Constants.SnagitInstallerPackageId.First();

        private readonly BurnEngine engine = new BurnEngine();
        private readonly IBootstrapperApplication burn;
        private readonly SnagitBootstrapperApplication ba;

        public SnagitBootstrapperApplicationTests()
        {
            this.burn = BurnHost.Load(this.engine);
            // The host returns the interface; the cast reaches the extension methods and
            // properties of the concrete type.
            this.ba = (SnagitBootstrapperApplication)this.burn;
        }

        private FeatureState Plan(string packageId, string featureId, FeatureState requested)
        {
            // The application may change the requested state through the ref parameter; returning
            // it lets each test assert what was finally planned.
            this.burn.OnPlanMsiFeature(packageId, featureId, ref requested);
            return requested;
        }

        [Fact]
        public void HostCreatesTheApplicationBoundToTheEngine()
        {
            this.engine.Variables["ProgramFilesFolder"] = @"C:\Program Files\";
            this.engine.Variables["INSTALLDIR"] = @"[ProgramFilesFolder]TechSmith\Snagit";

            // The [ProgramFilesFolder] reference inside INSTALLDIR is expanded from the other
            // variable, giving C:\Program Files\TechSmith\Snagit.
            Assert.Equal(@"C:\Program Files\TechSmith\Snagit", this.ba.GetInstallDir());
        }

        [Fact]
        public void InstallPlansTheFeaturesChosenOnTheOptionsPage()
        {
            this.engine.Variables["SOLVOFEN_FEATURE_PRINTER"] = "0";
            this.engine.Variables[State] = "Install";

            // With the printer option at "0", a Local request for SnagIt_Printer becomes Absent,
            // while Accessory_Word, whose option is unset, goes from Absent to Local.
            Assert.Equal(FeatureState.Absent, this.Plan(Snagit, "SnagIt_Printer", FeatureState.Local));
            Assert.Equal(FeatureState.Local, this.Plan(Snagit, "Accessory_Word", FeatureState.Absent));
        }

        [Theory]
        [InlineData("SnagIt_Printer")]
        [InlineData("Explorer_Menu_Extension")]
        [InlineData("Allow_Shared_Library")]
        [InlineData("Accessory_Word")]
        [InlineData("Accessory_Excel")]
        [InlineData("Accessory_PowerPoint")]
        [InlineData("Accessory_Screeencast")]
        [InlineData("Accessory_Relay")]
        [InlineData("Accessory_CS")]
        [InlineData("Accessory_Youtube")]
        [InlineData("Accessory_GoogleDrive")]
        [InlineData("Accessory_Dropbox")]
        [InlineData("Accessory_OneNote2013")]
        public void ModifyKeepsAFeatureDetectedAbsent(string featureId)
        {
            // Images is detected Local first because Snagit's features only count once Images is
            // installed in that package.
            this.burn.OnDetectMsiFeature(Snagit, "Images", FeatureState.Local);
            this.burn.OnDetectMsiFeature(Snagit, featureId, FeatureState.Absent);
            this.engine.Variables[State] = "Modify";

            // Under Modify, a feature detected Absent stays Absent even though Local is requested.
            Assert.Equal(FeatureState.Absent, this.Plan(Snagit, featureId, FeatureState.Local));
        }

        [Fact]
        public void FeaturesCountOnlyOnceImagesIsInstalledInSnagitsPackage()
        {
            // Detections in a package outside the set, and Snagit's own while Images is Absent,
            // must leave no trace.
            this.burn.OnDetectMsiFeature("OtherPackage", "Images", FeatureState.Local);
            this.burn.OnDetectMsiFeature("OtherPackage", "SnagIt_Printer", FeatureState.Absent);
            this.burn.OnDetectMsiFeature(Snagit, "Images", FeatureState.Absent);
            this.burn.OnDetectMsiFeature(Snagit, "SnagIt_Printer", FeatureState.Absent);
            this.engine.Variables[State] = "Modify";

            // No printer option was written, so SnagIt_Printer is planned Local for Snagit, but
            // OtherPackage's request passes through unchanged as Absent.
            Assert.False(this.engine.Variables.ContainsKey("SOLVOFEN_FEATURE_PRINTER"));
            Assert.Equal(FeatureState.Local, this.Plan(Snagit, "SnagIt_Printer", FeatureState.Absent));
            Assert.Equal(FeatureState.Absent, this.Plan("OtherPackage", "SnagIt_Printer", FeatureState.Absent));
        }

        [Fact]
        public void ModifyKeepsTheSharedLibraryDetectedInstalled()
        {
            this.engine.Variables["SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW"] = "0";
            this.burn.OnDetectMsiFeature(Snagit, "Images", FeatureState.Local);
            this.burn.OnDetectMsiFeature(Snagit, "Allow_Shared_Library", FeatureState.Local);
            this.engine.Variables[State] = "Modify";

            // Detecting the shared library installed empties its option variable, overriding the
            // earlier "0", and the feature is then planned Local.
            Assert.Equal(string.Empty, this.engine.Variables["SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW"]);
            Assert.Equal(FeatureState.Local, this.Plan(Snagit, "Allow_Shared_Library", FeatureState.Absent));
        }

        [Theory]
        [InlineData("Repair")]
        [InlineData("Uninstall")]
        public void RepairAndUninstallLeaveTheFeaturesAsBurnPlansThem(string state)
        {
            this.engine.Variables["SOLVOFEN_FEATURE_PRINTER"] = "0";
            this.engine.Variables[State] = state;

            // Under Repair and Uninstall the requested states pass through unchanged even though
            // the printer option is "0".
            Assert.Equal(FeatureState.Local, this.Plan(Snagit, "SnagIt_Printer", FeatureState.Local));
            Assert.Equal(FeatureState.Absent, this.Plan(Snagit, "Accessory_Word", FeatureState.Absent));
        }

        [Fact]
        public void MajorUpgradeNamesTheProductItReplaces()
        {
            // A bundle major upgrade writes a fixed product code to UPGRADINGPRODUCTCODE and the
            // bundle id to UPGRADE_1; a later MSI major upgrade overwrites UPGRADE_1 with its
            // product code.
            this.burn.OnDetectRelatedBundle("{BUNDLE}", RelationType.Upgrade, string.Empty, true, 0, RelatedOperation.MajorUpgrade);
            Assert.Equal("{98426CCE-210A-4416-8578-A0D470A0065A}", this.engine.Variables["UPGRADINGPRODUCTCODE"]);
            Assert.Equal("{BUNDLE}", this.engine.Variables["UPGRADE_1"]);

            this.burn.OnDetectRelatedMsiPackage(Snagit, "{PRODUCT}", true, 0, RelatedOperation.MajorUpgrade);
            Assert.Equal("{PRODUCT}", this.engine.Variables["UPGRADE_1"]);
        }

        [Fact]
        public void OtherRelatedOperationsSetNothing()
        {
            this.burn.OnDetectRelatedBundle("{BUNDLE}", RelationType.Upgrade, string.Empty, true, 0, RelatedOperation.Downgrade);
            this.burn.OnDetectRelatedMsiPackage(Snagit, "{PRODUCT}", true, 0, RelatedOperation.MinorUpdate);

            // Downgrade and MinorUpdate leave the engine with no variables at all.
            Assert.Empty(this.engine.Variables);
        }

        [Fact]
        public void DotNetPrerequisiteIsNeverRepaired()
        {
            RequestState dotNet = RequestState.Repair;
            RequestState snagit = RequestState.Repair;
            // The .NET prerequisite's Repair request is changed to None, while the Snagit package
            // keeps its Repair.
            this.burn.OnPlanPackageBegin(Constants.DotNetPackageId, ref dotNet);
            this.burn.OnPlanPackageBegin(Snagit, ref snagit);

            Assert.Equal(RequestState.None, dotNet);
            Assert.Equal(RequestState.Repair, snagit);
        }

        [Fact]
        public void PackagesThatSucceedAreRecorded()
        {
            this.engine.Variables[State] = "Install";
            // A non-zero status leaves both variables unset; only a status of 0 records a package.
            this.burn.OnExecutePackageComplete(Constants.DotNetPackageId, unchecked((int)0x80070643), ApplyRestart.None, 0);
            this.burn.OnExecutePackageComplete(Snagit, unchecked((int)0x80070643), ApplyRestart.None, 0);
            Assert.False(this.engine.Variables.ContainsKey("FORCE_DOTNET_ALREADY_INSTALLED"));
            Assert.False(this.engine.Variables.ContainsKey("ExtraStepsState"));

            this.burn.OnExecutePackageComplete(Constants.DotNetPackageId, 0, ApplyRestart.None, 0);
            this.burn.OnExecutePackageComplete(Snagit, 0, ApplyRestart.None, 0);
            // Success of .NET sets FORCE_DOTNET_ALREADY_INSTALLED to "1", and Snagit's success
            // under Install sets ExtraStepsState to lower-case "install".
            Assert.Equal("1", this.engine.Variables["FORCE_DOTNET_ALREADY_INSTALLED"]);
            Assert.Equal("install", this.engine.Variables["ExtraStepsState"]);
        }

        [Fact]
        public void PageButtonsPlanTheirActionAndFinishQuitsWithItsCode()
        {
            this.ba.Install();
            this.ba.Modify();
            this.ba.Repair();
            this.ba.Uninstall();
            this.ba.Exit(3);

            // Each action method adds one plan in call order, and Exit adds its code as a single
            // quit.
            Assert.Equal(new[] { LaunchAction.Install, LaunchAction.Modify, LaunchAction.Repair, LaunchAction.Uninstall }, this.engine.Plans);
            Assert.Equal(new[] { 3 }, this.engine.Quits);
            // SOLVOFEN_START_NOW was never set, so GetString gives an empty string.
            Assert.Equal(string.Empty, this.ba.GetString("SOLVOFEN_START_NOW"));
        }

        [Fact]
        public void ShutdownRestartsOnlyWhenAskedTo()
        {
            // Without RestartOnClose, OnShutdown returns something other than Restart.
            Assert.NotEqual(Result.Restart, this.burn.OnShutdown());

            this.ba.RestartOnClose = true;
            Assert.Equal(Result.Restart, this.burn.OnShutdown());
        }
    }
}
