/*
 * Hosts the install page of the setup UI. Init must run before the install button is clicked,
 * because the click handler uses the bootstrapper that Init stores and passes on to the options
 * panel. Clicking install sets a named string value on the bootstrapper and then starts the
 * install. The advanced and back buttons switch the main grid between the options and install
 * visual states. The license link opens at most one modal EULA window at a time.
 */
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;

namespace SnagitBA
{
    /// <summary>
    /// Interaction logic for InstallUserControl.xaml
    /// </summary>
    public partial class InstallUserControl : UserControl
    {
        private SnagitBootstrapperApplication Bootstrapper;
        private EulaWindow eulaWindow;

        public InstallUserControl()
        {
            // The shared dictionary is merged before InitializeComponent so that resources the
            // XAML refers to can be found while it loads.
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);

            this.InitializeComponent();
        }

        public void Init(SnagitBA.SnagitBootstrapperApplication application)
        {
            this.Bootstrapper = application;
            this.OptionsPanel.Init(application);
        }

        private void InstallButton_Click(object sender, RoutedEventArgs e)
        {
            // The state string is written before Install is called, so the value is already in
            // place when the install starts.
            this.Bootstrapper.SetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Install");
            this.Bootstrapper.Install();
        }

        private void AdvancedButton_Click(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToElementState(this.MainGrid, "Install_OptionsPanelVisible", true);
        }

        private void ExitAdvancedButton_Click(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToElementState(this.MainGrid, "Install_InstallPanelVisible", true);
        }

        private void LicenseTermsLinkClick(object sender, RoutedEventArgs e)
        {
            // The field is non-null only while a EULA window is open, so a repeated click returns
            // without opening a second window.
            if (eulaWindow == null)
            {
                eulaWindow = new EulaWindow();
            }
            else
            {
                return;
            }

            // Clearing the field on close lets a later click open a new window.
            eulaWindow.Closed += (s, args) => { eulaWindow = null; };

            eulaWindow.ShowDialog();
        }
    }
}
