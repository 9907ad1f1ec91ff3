namespace SnagitBA.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SnagitBA.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AdvancedInstallDialog_AccessoriesTextBlock {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_AccessoriesTextBlock", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_CamtasiaStudioAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_CamtasiaStudioAccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_DesktopShortcutsCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_DesktopShortcutsCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_DropboxAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_DropboxAccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_ExcelAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_ExcelAccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_FeatureExplorerMenuCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_FeatureExplorerMenuCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_FeatureSnagitPrinterCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_FeatureSnagitPrinterCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_FeaturesTextBlock {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_FeaturesTextBlock", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_GoogleDriveAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_GoogleDriveAccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_InstallLocationTextBlock {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_InstallLocationTextBlock", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_MyPlacesCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_MyPlacesCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_OneNote2013AccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_OneNote2013AccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_PowerPointAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_PowerPointAccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_RelayAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_RelayAccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_ScreencastAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_ScreencastAccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_SetupOptionsTextBlock {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_SetupOptionsTextBlock", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_StartSnagitCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_StartSnagitCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_StartSnagitWithWindowsCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_StartSnagitWithWindowsCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_TrackerBirdCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_TrackerBirdCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_WordAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_WordAccessoryCheckBox", resourceCulture);
            }
        }

        public static string AdvancedInstallDialog_YoutubeAccessoryCheckBox {
            get {
                return ResourceManager.GetString("AdvancedInstallDialog_YoutubeAccessoryCheckBox", resourceCulture);
            }
        }

        public static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }

        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string CloseSnagit {
            get {
                return ResourceManager.GetString("CloseSnagit", resourceCulture);
            }
        }

        public static string ErrorMessageDialog_SetupErrorTextBlock {
            get {
                return ResourceManager.GetString("ErrorMessageDialog_SetupErrorTextBlock", resourceCulture);
            }
        }

        public static string ErrorPanel_Error {
            get {
                return ResourceManager.GetString("ErrorPanel_Error", resourceCulture);
            }
        }

        public static string ErrorPanel_ErrorCode {
            get {
                return ResourceManager.GetString("ErrorPanel_ErrorCode", resourceCulture);
            }
        }

        public static string ErrorPanel_GeneralError {
            get {
                return ResourceManager.GetString("ErrorPanel_GeneralError", resourceCulture);
            }
        }

        public static string ErrorPanel_InstallationLog {
            get {
                return ResourceManager.GetString("ErrorPanel_InstallationLog", resourceCulture);
            }
        }

        public static string ErrorPanel_LogFile {
            get {
                return ResourceManager.GetString("ErrorPanel_LogFile", resourceCulture);
            }
        }

        public static string ErrorPanel_MayBeOutOfDiskSpace {
            get {
                return ResourceManager.GetString("ErrorPanel_MayBeOutOfDiskSpace", resourceCulture);
            }
        }

        public static string ErrorPanel_Net81Requirement {
            get {
                return ResourceManager.GetString("ErrorPanel_Net81Requirement", resourceCulture);
            }
        }

        public static string ErrorPanel_OriginalSourceMissing {
            get {
                return ResourceManager.GetString("ErrorPanel_OriginalSourceMissing", resourceCulture);
            }
        }

        public static string ErrorPanel_UninstallRequired {
            get {
                return ResourceManager.GetString("ErrorPanel_UninstallRequired", resourceCulture);
            }
        }

        public static string ErrorPanel_UserCanceledTextBlock {
            get {
                return ResourceManager.GetString("ErrorPanel_UserCanceledTextBlock", resourceCulture);
            }
        }

        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }

        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }

        public static string FinishedDialog_HeaderTextBlock_InstallSuccess {
            get {
                return ResourceManager.GetString("FinishedDialog_HeaderTextBlock_InstallSuccess", resourceCulture);
            }
        }

        public static string FinishedDialog_HeaderTextBlock_ModifySuccess {
            get {
                return ResourceManager.GetString("FinishedDialog_HeaderTextBlock_ModifySuccess", resourceCulture);
            }
        }

        public static string FinishedDialog_HeaderTextBlock_RepairSuccess {
            get {
                return ResourceManager.GetString("FinishedDialog_HeaderTextBlock_RepairSuccess", resourceCulture);
            }
        }

        public static string FinishedDialog_HeaderTextBlock_SetupCanceled {
            get {
                return ResourceManager.GetString("FinishedDialog_HeaderTextBlock_SetupCanceled", resourceCulture);
            }
        }

        public static string FinishedDialog_HeaderTextBlock_UninstallSuccess {
            get {
                return ResourceManager.GetString("FinishedDialog_HeaderTextBlock_UninstallSuccess", resourceCulture);
            }
        }

        public static string FinishedDialog_MessageTextBlock_InstallSuccess {
            get {
                return ResourceManager.GetString("FinishedDialog_MessageTextBlock_InstallSuccess", resourceCulture);
            }
        }

        public static string FinishedDialog_MessageTextBlock_ModifySuccess {
            get {
                return ResourceManager.GetString("FinishedDialog_MessageTextBlock_ModifySuccess", resourceCulture);
            }
        }

        public static string FinishedDialog_MessageTextBlock_RepairSuccess {
            get {
                return ResourceManager.GetString("FinishedDialog_MessageTextBlock_RepairSuccess", resourceCulture);
            }
        }

        public static string FinishedDialog_MessageTextBlock_SetupCanceled {
            get {
                return ResourceManager.GetString("FinishedDialog_MessageTextBlock_SetupCanceled", resourceCulture);
            }
        }

        public static string FinishedDialog_MessageTextBlock_UninstallSuccess {
            get {
                return ResourceManager.GetString("FinishedDialog_MessageTextBlock_UninstallSuccess", resourceCulture);
            }
        }

        public static string FinishInstall {
            get {
                return ResourceManager.GetString("FinishInstall", resourceCulture);
            }
        }

        public static string InformationDialog_Message_TextBlock_Cancelling {
            get {
                return ResourceManager.GetString("InformationDialog_Message_TextBlock_Cancelling", resourceCulture);
            }
        }

        public static string Install {
            get {
                return ResourceManager.GetString("Install", resourceCulture);
            }
        }

        public static string InstallAlreadyInProgress {
            get {
                return ResourceManager.GetString("InstallAlreadyInProgress", resourceCulture);
            }
        }

        public static string InstallDialog_Continue {
            get {
                return ResourceManager.GetString("InstallDialog_Continue", resourceCulture);
            }
        }

        public static string InstallDialog_LicenseAgreementCheckBoxFormat {
            get {
                return ResourceManager.GetString("InstallDialog_LicenseAgreementCheckBoxFormat", resourceCulture);
            }
        }

        public static string InstallDialog_LicenseAgreementCheckBoxLink {
            get {
                return ResourceManager.GetString("InstallDialog_LicenseAgreementCheckBoxLink", resourceCulture);
            }
        }

        public static string InstallDialog_Options {
            get {
                return ResourceManager.GetString("InstallDialog_Options", resourceCulture);
            }
        }

        public static string InstallDialog_RichText1 {
            get {
                return ResourceManager.GetString("InstallDialog_RichText1", resourceCulture);
            }
        }

        public static string InstallDialog_Text1 {
            get {
                return ResourceManager.GetString("InstallDialog_Text1", resourceCulture);
            }
        }

        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }

        public static string MarketingAnimation_Step1_head {
            get {
                return ResourceManager.GetString("MarketingAnimation_Step1_head", resourceCulture);
            }
        }

        public static string MarketingAnimation_Step2_head {
            get {
                return ResourceManager.GetString("MarketingAnimation_Step2_head", resourceCulture);
            }
        }

        public static string MarketingAnimation_Step3_head {
            get {
                return ResourceManager.GetString("MarketingAnimation_Step3_head", resourceCulture);
            }
        }

        public static string MarketingAnimation_Step4_head {
            get {
                return ResourceManager.GetString("MarketingAnimation_Step4_head", resourceCulture);
            }
        }

        public static string MarketingAnimation_Step5_head {
            get {
                return ResourceManager.GetString("MarketingAnimation_Step5_head", resourceCulture);
            }
        }

        public static string MarketingAnimation_Step6_head {
            get {
                return ResourceManager.GetString("MarketingAnimation_Step6_head", resourceCulture);
            }
        }

        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }

        public static string ProgressDialog_ActionTextBlock_Cancelling {
            get {
                return ResourceManager.GetString("ProgressDialog_ActionTextBlock_Cancelling", resourceCulture);
            }
        }

        public static string ProgressDialog_ActionTextBlock_DownloadingDotNet {
            get {
                return ResourceManager.GetString("ProgressDialog_ActionTextBlock_DownloadingDotNet", resourceCulture);
            }
        }

        public static string ProgressDialog_ActionTextBlock_InstallingDotNet {
            get {
                return ResourceManager.GetString("ProgressDialog_ActionTextBlock_InstallingDotNet", resourceCulture);
            }
        }

        public static string ProgressDialog_ActionTextBlock_InstallingSnagit {
            get {
                return ResourceManager.GetString("ProgressDialog_ActionTextBlock_InstallingSnagit", resourceCulture);
            }
        }

        public static string ProgressDialog_ActionTextBlock_Modifying {
            get {
                return ResourceManager.GetString("ProgressDialog_ActionTextBlock_Modifying", resourceCulture);
            }
        }

        public static string ProgressDialog_ActionTextBlock_Repairing {
            get {
                return ResourceManager.GetString("ProgressDialog_ActionTextBlock_Repairing", resourceCulture);
            }
        }

        public static string ProgressDialog_ActionTextBlock_StartingInstall {
            get {
                return ResourceManager.GetString("ProgressDialog_ActionTextBlock_StartingInstall", resourceCulture);
            }
        }

        public static string ProgressDialog_ActionTextBlock_Uninstalling {
            get {
                return ResourceManager.GetString("ProgressDialog_ActionTextBlock_Uninstalling", resourceCulture);
            }
        }

        public static string RestartDialog_InfoText {
            get {
                return ResourceManager.GetString("RestartDialog_InfoText", resourceCulture);
            }
        }

        public static string RestartDialog_Later {
            get {
                return ResourceManager.GetString("RestartDialog_Later", resourceCulture);
            }
        }

        public static string RestartDialog_Now {
            get {
                return ResourceManager.GetString("RestartDialog_Now", resourceCulture);
            }
        }

        public static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }

        public static string SetupCancelDialog_ExitSetup {
            get {
                return ResourceManager.GetString("SetupCancelDialog_ExitSetup", resourceCulture);
            }
        }

        public static string SetupCancelDialog_Resume {
            get {
                return ResourceManager.GetString("SetupCancelDialog_Resume", resourceCulture);
            }
        }

        public static string SnagitInUseDialog_HeaderTextBlock {
            get {
                return ResourceManager.GetString("SnagitInUseDialog_HeaderTextBlock", resourceCulture);
            }
        }

        public static string SnagitInuseDialog_MessageTextBlock {
            get {
                return ResourceManager.GetString("SnagitInuseDialog_MessageTextBlock", resourceCulture);
            }
        }

        public static string UninstallDialog_BackButton {
            get {
                return ResourceManager.GetString("UninstallDialog_BackButton", resourceCulture);
            }
        }

        public static string UninstallDialog_DeleteDataStore_ExplanationTextBlock {
            get {
                return ResourceManager.GetString("UninstallDialog_DeleteDataStore_ExplanationTextBlock", resourceCulture);
            }
        }

        public static string UninstallDialog_DeleteDataStore_HeaderTextBlock {
            get {
                return ResourceManager.GetString("UninstallDialog_DeleteDataStore_HeaderTextBlock", resourceCulture);
            }
        }

        public static string UninstallDialog_KeepDataStore_ExplanationTextBlock {
            get {
                return ResourceManager.GetString("UninstallDialog_KeepDataStore_ExplanationTextBlock", resourceCulture);
            }
        }

        public static string UninstallDialog_KeepDataStore_HeaderTextBlock {
            get {
                return ResourceManager.GetString("UninstallDialog_KeepDataStore_HeaderTextBlock", resourceCulture);
            }
        }

        public static string UninstallDialog_ModifyButton {
            get {
                return ResourceManager.GetString("UninstallDialog_ModifyButton", resourceCulture);
            }
        }

        public static string UninstallDialog_ModifyText {
            get {
                return ResourceManager.GetString("UninstallDialog_ModifyText", resourceCulture);
            }
        }

        public static string UninstallDialog_RemoveButton {
            get {
                return ResourceManager.GetString("UninstallDialog_RemoveButton", resourceCulture);
            }
        }

        public static string UninstallDialog_RemoveText {
            get {
                return ResourceManager.GetString("UninstallDialog_RemoveText", resourceCulture);
            }
        }

        public static string UninstallDialog_RepairButton {
            get {
                return ResourceManager.GetString("UninstallDialog_RepairButton", resourceCulture);
            }
        }

        public static string UninstallDialog_RepairText {
            get {
                return ResourceManager.GetString("UninstallDialog_RepairText", resourceCulture);
            }
        }

        public static string UninstallDialog_UninstallButton {
            get {
                return ResourceManager.GetString("UninstallDialog_UninstallButton", resourceCulture);
            }
        }
    }
}
