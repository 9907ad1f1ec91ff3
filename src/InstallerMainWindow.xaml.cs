/*
 * Runs the installer's main window: it keeps the bootstrapper application, binds a
 * MainWindowViewModel, and hands the application to the install, finished and
 * modify/repair/uninstall panels. The engine string variable SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE
 * chooses which setup the progress and finished panels show, and the IsCancelling flag overrides
 * that choice. Cancelling goes through a confirmation dialog: the progress panel's cancel button
 * shows it, Exit sets IsCancelling, and from then on CheckForCancelMessage turns every result
 * passed to it into Cancel.
 */
namespace SnagitBA
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
    using SnagitBA.ViewModel;

    /// <summary>
    /// Interaction logic for InstallerMainWindow.xaml
    /// </summary>
    public partial class InstallerMainWindow : Window
    {
        private SnagitBootstrapperApplication Bootstrapper;

        public InstallerMainWindow(SnagitBootstrapperApplication application)
        {
            this.Bootstrapper = application;
            this.ViewModel = new MainWindowViewModel();
            this.DataContext = this.ViewModel;
            // Merged before InitializeComponent so the XAML can find the shared resources while it
            // loads.
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);
            this.InitializeComponent();

            // These calls must follow InitializeComponent, which creates the named panels they
            // reach.
            this.InstallPanel.Init(application);
            this.FinishedPanel.Init(application);
            this.ModifyRepairUninstallPanel.Init(application);
            this.ProgressPanel.SetCancelSetupHandler(this.CancelSetupButton_Click);
        }

        public MainWindowViewModel ViewModel { get; private set; }

        public bool HasError { get; set; }

        public bool IsWorking { get; set; }

        public bool IsCancelling { get; set; }

        public bool IsBlocked
        {
            // True while any process named Snagit32 runs; GetProcessesByName matches the name
            // without its .exe extension.
            get { return Process.GetProcessesByName("Snagit32").Length > 0; }
        }

        private string InternalState
        {
            // GetString gives an empty string when the variable is unset, which matches no case in
            // the switches below, so the panel keeps its current setup.
            get { return this.Bootstrapper.GetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE"); }
        }

        public void SetProgressLevel(int overallPercentage)
        {
            this.ProgressPanel.SetProgressLevel(overallPercentage);
        }

        public void SetInstallStatus(string status)
        {
            this.ProgressPanel.ActionTextBlock.Text = status;
        }

        public void SetupProgressPanelState()
        {
            if (this.IsCancelling)
            {
                this.ProgressPanel.SetupForCancel();
                return;
            }

            switch (this.InternalState)
            {
                case "Install":
                    this.ProgressPanel.SetupForInstall();
                    break;
                case "Modify":
                    this.ProgressPanel.SetupForModify();
                    break;
                case "Repair":
                    this.ProgressPanel.SetupForRepair();
                    break;
                case "Uninstall":
                    this.ProgressPanel.SetupForUninstall();
                    break;
            }
        }

        public void SetupFinishedPanelState()
        {
            if (this.IsCancelling)
            {
                this.FinishedPanel.SetupForCancel();
                return;
            }

            switch (this.InternalState)
            {
                case "Install":
                    // The finished panel gets the progress panel's animation position so it can
                    // carry on from there; a null position starts it at zero.
                    this.FinishedPanel.SetupForInstall(this.ProgressPanel.GetAnimationPosition() ?? TimeSpan.Zero);
                    break;
                case "Modify":
                    this.FinishedPanel.SetupForModify();
                    break;
                case "Repair":
                    this.FinishedPanel.SetupForRepair();
                    break;
                case "Uninstall":
                    this.FinishedPanel.SetupForUninstall();
                    break;
            }
        }

        public Result CheckForCancelMessage(Result result)
        {
            // Any result, success or failure, becomes Cancel once the user has chosen to exit.
            return this.IsCancelling ? Result.Cancel : result;
        }

        public void CloseCancelWindow()
        {
            this.CancelDialog.Visibility = Visibility.Collapsed;
        }

        private void CancelSetupButton_Click(object sender, RoutedEventArgs e)
        {
            this.CancelDialog.Visibility = Visibility.Visible;
        }

        private void ExitSetupButton_Click(object sender, RoutedEventArgs e)
        {
            // Set first so later calls to the Setup methods and to CheckForCancelMessage see the
            // cancel state.
            this.IsCancelling = true;
            this.CloseCancelWindow();
            this.ProgressPanel.SetupForCancel();
        }

        private void ResumeButton_Click(object sender, RoutedEventArgs e)
        {
            this.CloseCancelWindow();
        }
    }
}
