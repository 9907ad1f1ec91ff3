/*
 * Shows a WPF page for choosing between modifying, repairing or removing an installation, and
 * turns those choices into bootstrapper calls. Each choice writes a name to a shared
 * internal-state string variable. ModifyUninstallButton_Click later reads that variable to decide
 * what to run. Feature checkboxes mirror string variables on the bootstrapper: "0" means off, and
 * the checkbox handlers switch a variable between "0" and the empty string. Init must supply the
 * bootstrapper before any button is used, and the checkbox handlers do nothing until
 * SetupCheckBoxStates has run once.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;


namespace SnagitBA
{
    /// <summary>
    /// Interaction logic for UninstallUserControl.xaml
    /// </summary>
    public partial class UninstallUserControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Null until Init is called. The checkbox handlers test for null, but the button handlers
        /// and SetupCheckBoxStates use it directly.
        /// </summary>
        private SnagitBootstrapperApplication Bootstrapper;
        /// <summary>
        /// Starts true, so checkbox events are ignored until SetupCheckBoxStates first finishes.
        /// That happens only when the Modify page is opened, so checkbox changes made before then
        /// never reach the bootstrapper.
        /// </summary>
        private bool InitialSetup = true;
        public UninstallUserControl()
        {
            // Merged before InitializeComponent so that resources referenced by the XAML can
            // already be found when the markup loads. Every instance receives the same dictionary
            // object from SharedDictionaryManager.
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);
            this.InitializeComponent();
        }


        /// <summary>
        /// Only stores the reference. Checkbox states are not read here; that waits for
        /// ModifyButton_Click.
        /// </summary>
        public void Init(SnagitBootstrapperApplication application)
        {
            Bootstrapper = application;
        }

        /// <summary>
        /// Syncs the checkboxes from the bootstrapper's feature variables. Most boxes are only ever
        /// unchecked here, when their variable equals "0"; otherwise they keep their current value.
        /// The shared-library box is the one exception and is set explicitly both ways.
        /// </summary>
        private void SetupCheckBoxStates()
        {
            // Raised so that the Checked/Unchecked events fired by the programmatic changes below
            // are ignored by the handlers. Without it, each change would flip the matching
            // variable straight back.
            InitialSetup = true;
            // String.Compare treats a null (unset) variable as different from "0", so an unset
            // feature leaves its box unchanged here.
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_PRINTER"), "0") == 0)
            {
                SnagitPrinterCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_EXPLORERMENU"), "0") == 0)
            {
                ExplorerMenuCheckBox.IsChecked = false;
            }
            // Unlike the other features, any value other than "0" checks this box. For example, ""
            // or an unset variable results in checked, and "0" results in unchecked.
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW"), "0") == 0)
            {
                MyPlacesCheckBox.IsChecked = false;
            }
            else
            {
                MyPlacesCheckBox.IsChecked = true;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_WORDACCESSORY"), "0") == 0)
            {
                WordAccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_EXCELACCESSORY"), "0") == 0)
            {
                ExcelAccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_POWERPOINTACCESSORY"), "0") == 0)
            {
                PowerPointAccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_SCREENCASTACCESSORY"), "0") == 0)
            {
                ScreencastAccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY"), "0") == 0)
            {
                CamtasiaStudioAccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_YOUTUBEACCESSORY"), "0") == 0)
            {
                YoutubeAccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY"), "0") == 0)
            {
                GoogleDriveAccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_DROPBOXACCESSORY"), "0") == 0)
            {
                DropboxAccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY"), "0") == 0)
            {
                OneNote2013AccessoryCheckBox.IsChecked = false;
            }
            if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_RELAYACCESSORY"), "0") == 0)
            {
                RelayAccessoryCheckBox.IsChecked = false;
            }
            // From here on, user clicks on the checkboxes update the bootstrapper variables.
            InitialSetup = false;
        }

        /// <summary>
        /// Opens the Modify page. The state variable is written first so that the shared confirm
        /// button later dispatches to Modify.
        /// </summary>
        private void ModifyButton_Click(object sender, RoutedEventArgs e)
        {
            SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Modify");
            // Runs each time the page is opened, so the boxes reflect whatever the variables
            // currently hold, including changes made on an earlier visit.
            SetupCheckBoxStates();
            // The same confirm button serves both the Modify and Remove pages, so its caption is
            // reset on every entry.
            ModifyUninstallButton.Content = SnagitBA.Properties.Resources.UninstallDialog_ModifyButton;
            VisualStateManager.GoToElementState(MainGrid, "ModifyRepairUninstall_ModifyPageVisible", true);
        }

        /// <summary>
        /// Unlike Modify and Remove, there is no confirmation page here. Repair starts as soon as
        /// the button is clicked.
        /// </summary>
        private void RepairButton_Click(object sender, RoutedEventArgs e)
        {
            SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Repair");
            SnagitBootstrapperExtension.Repair(Bootstrapper);
        }

        /// <summary>
        /// Opens the Remove page without touching the checkboxes; only the data-store option on
        /// that page matters for uninstall.
        /// </summary>
        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Uninstall");
            ModifyUninstallButton.Content = SnagitBA.Properties.Resources.UninstallDialog_UninstallButton;
            VisualStateManager.GoToElementState(MainGrid, "ModifyRepairUninstall_RemovePageVisible", true);
        }

        /// <summary>
        /// Switches the view back only. The state variable keeps the last action chosen until
        /// another page overwrites it.
        /// </summary>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToElementState(MainGrid, "ModifyRepairUninstall_MainPageVisible", true);
        }

        /// <summary>
        /// Dispatches on the state variable. "Uninstall" and "Modify" each start their action,
        /// while "Repair", null or any other value does nothing.
        /// </summary>
        private void ModifyUninstallButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE"), "Uninstall") == 0)
            {
                // IsChecked is a nullable bool, so both unchecked (false) and indeterminate (null)
                // leave the data-store variable as it is. Only a checked box writes "1".
                if (DeleteDataStoreButton.IsChecked == true)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_DATA_STORE", "1");
                }
                SnagitBootstrapperExtension.Uninstall(Bootstrapper);
            }
            // This is a separate test, not an else. The variable is read again after the first
            // branch, so it still needs to equal "Modify" at that point.
            if (string.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE"), "Modify") == 0)
            {
                SnagitBootstrapperExtension.Modify(Bootstrapper);
            }
        }

        /// <summary>
        /// Toggles rather than reads the checkbox. The variable goes from "0" to "", and from
        /// anything else, including null, to "0". For example, the variable starts at "0" and the
        /// box is unchecked; a click that checks it makes the variable "". The handlers below
        /// follow the same pattern for their own variables.
        /// </summary>
        private void SnagitPrinterCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Both guards matter: a missing bootstrapper means Init has not run, and InitialSetup
            // filters out programmatic changes made during setup.
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_PRINTER"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_PRINTER", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_PRINTER", "0");
                }
            }
        }

        private void ExplorerMenuCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_EXPLORERMENU"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_EXPLORERMENU", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_EXPLORERMENU", "0");
                }
            }
        }

        /// <summary>
        /// Setup maps this variable both ways, so after setup the box and the variable stay paired:
        /// a value of "0" always goes with unchecked.
        /// </summary>
        private void MyPlacesCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW", "0");
                }
            }
        }

        private void WordAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_WORDACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_WORDACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_WORDACCESSORY", "0");
                }
            }
        }

        private void ExcelAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_EXCELACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_EXCELACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_EXCELACCESSORY", "0");
                }
            }
        }

        private void PowerPointAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_POWERPOINTACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_POWERPOINTACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_POWERPOINTACCESSORY", "0");
                }
            }
        }

        private void OneNote2013AccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY", "0");
                }
            }
        }

        private void ScreencastAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_SCREENCASTACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_SCREENCASTACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_SCREENCASTACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same toggle pattern. Because it flips the stored value instead of copying IsChecked, the
        /// box and the variable only stay in step if every change to the box raises this handler
        /// exactly once.
        /// </summary>
        private void RelayAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_RELAYACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_RELAYACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_RELAYACCESSORY", "0");
                }
            }
        }

        private void CamtasiaStudioAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY", "0");
                }
            }
        }

        private void YoutubeAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_YOUTUBEACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_YOUTUBEACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_YOUTUBEACCESSORY", "0");
                }
            }
        }

        private void GoogleDriveAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Last of the per-feature toggles. Adding a feature means adding a checkbox branch in
        /// SetupCheckBoxStates and a handler like this one using the same variable name.
        /// </summary>
        private void DropboxAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if ((Bootstrapper != null) && (InitialSetup == false))
            {
                if (String.Compare(SnagitBootstrapperExtension.GetString(Bootstrapper, "SOLVOFEN_FEATURE_DROPBOXACCESSORY"), "0") == 0)
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_DROPBOXACCESSORY", "");
                }
                else
                {
                    SnagitBootstrapperExtension.SetString(Bootstrapper, "SOLVOFEN_FEATURE_DROPBOXACCESSORY", "0");
                }
            }
        }
    }

    /// <summary>
    /// Holds one ResourceDictionary for the whole process, so every control that merges it shares a
    /// single parsed instance instead of loading the XAML again.
    /// </summary>
    internal static class SharedDictionaryManager
    {
        static System.Windows.ResourceDictionary _sharedDictionary;
        internal static System.Windows.ResourceDictionary SharedDictionary
        {
            get
            {
                // Loads lazily on first access. Later calls return the cached object without
                // checking it again.
                if (_sharedDictionary == null)
                {
                    // Loads ResourceDictionary.xaml as a component of the named assembly through a
                    // relative pack URI. The cast assumes that file's root element is a
                    // ResourceDictionary.
                    _sharedDictionary = (ResourceDictionary)System.Windows.Application.LoadComponent(
                        new Uri("/SnagitBootstrapperApplication;component/ResourceDictionary.xaml",
                        UriKind.Relative));
                }
                return _sharedDictionary;
            }
        }
    }
}
