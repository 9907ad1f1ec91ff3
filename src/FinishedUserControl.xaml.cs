/*
 * Shows the last page of setup, with header and message text chosen by calling one of the Setup
 * methods for the outcome. Init must run first, because the properties and the click handler
 * dereference Bootstrapper without a null check. Only SetupForInstall changes the button text and
 * starts the animation. The finish button asks about a restart if one is needed and records the
 * answer. It may then launch the installed program, and it always ends with Exit(0).
 */
namespace SnagitBA
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using SnagitBA.Properties;
    using WPFCommonViewModel;

    /// <summary>
    /// Interaction logic for FinishedUserControl.xaml
    /// </summary>
    public partial class FinishedUserControl : UserControl
    {
        private SnagitBootstrapperApplication Bootstrapper;

        private bool IsInstalling
        {
            // A culture-sensitive, case-sensitive comparison, so only the exact value "Install"
            // counts as an install; an unset value gives false.
            get { return 0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE"), "Install"); }
        }

        private bool StartSnagitNow
        {
            get { return 0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_START_NOW"), "1"); }
        }

        public FinishedUserControl()
        {
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);
            this.InitializeComponent();
        }

        public void Init(SnagitBootstrapperApplication application)
        {
            this.Bootstrapper = application;
        }

        /// <summary>
        /// The button text changes only when START_NOW is "1"; otherwise it keeps its XAML content.
        /// </summary>
        public void SetupForInstall(TimeSpan animationStart)
        {
            this.HeaderTextBlock.Text = Properties.Resources.FinishedDialog_HeaderTextBlock_InstallSuccess;
            this.MessageTextBlock.Text = Properties.Resources.FinishedDialog_MessageTextBlock_InstallSuccess;

            if (this.StartSnagitNow)
            {
                this.FinishedButton.Content = Properties.Resources.FinishInstall;
            }

            this.marketingAnimation.Visibility = Visibility.Visible;
            this.marketingAnimation.Play();
            // Moves playback to animationStart after it starts, so passing three seconds skips the
            // first three seconds of the clip.
            this.marketingAnimation.Seek(animationStart);
        }

        /// <summary>
        /// The modify, repair, uninstall and cancel setups change only the text, leaving the button
        /// and the hidden animation untouched.
        /// </summary>
        public void SetupForModify()
        {
            this.HeaderTextBlock.Text = Properties.Resources.FinishedDialog_HeaderTextBlock_ModifySuccess;
            this.MessageTextBlock.Text = Properties.Resources.FinishedDialog_MessageTextBlock_ModifySuccess;
        }

        public void SetupForRepair()
        {
            this.HeaderTextBlock.Text = Properties.Resources.FinishedDialog_HeaderTextBlock_RepairSuccess;
            this.MessageTextBlock.Text = Properties.Resources.FinishedDialog_MessageTextBlock_RepairSuccess;
        }

        public void SetupForUninstall()
        {
            this.HeaderTextBlock.Text = Properties.Resources.FinishedDialog_HeaderTextBlock_UninstallSuccess;
            this.MessageTextBlock.Text = Properties.Resources.FinishedDialog_MessageTextBlock_UninstallSuccess;
        }

        public void SetupForCancel()
        {
            this.HeaderTextBlock.Text = Properties.Resources.FinishedDialog_HeaderTextBlock_SetupCanceled;
            this.MessageTextBlock.Text = Properties.Resources.FinishedDialog_MessageTextBlock_SetupCanceled;
        }

        private void FinishedButton_Click(object sender, RoutedEventArgs e)
        {
            bool restart = false;
            if (this.Bootstrapper.IsRestartRequired)
            {
                RestartWindow restartDialog = new RestartWindow();
                // ShowDialog returns a nullable bool; null, like false, means no restart.
                restart = restartDialog.ShowDialog() ?? false;
            }

            // Set on every click, so the value is false when no restart was required.
            this.Bootstrapper.RestartOnClose = restart;

            // The program is not launched if a restart was accepted or for outcomes other than
            // install.
            if (this.IsInstalling && this.StartSnagitNow && !restart)
            {
                this.Bootstrapper.StartSnagit();
            }

            this.Bootstrapper.Exit(0);
        }
    }
}
