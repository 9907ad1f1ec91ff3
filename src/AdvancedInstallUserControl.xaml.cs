/*
 * Lets the user change the install folder and turn optional features on or off on the advanced
 * install page, by reading and writing named string variables on the SnagitBootstrapperApplication
 * passed to Init. Browsing writes INSTALLDIR and shows the stored result in the text box. Each
 * checkbox handler flips one variable based on its current value, not on the box's IsChecked.
 * START_NOW and START_AUTO flip between "1" and "0", DESKTOP_LINK between "1" and empty, and every
 * FEATURE variable between "0" and empty.
 */
namespace SnagitBA
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using SnagitBA.Properties;
    using WPFCommonViewModel;

    /// <summary>
    /// Interaction logic for AdvancedInstallUserControl.xaml
    /// </summary>
    public partial class AdvancedInstallUserControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Null until Init runs; the toggle handlers check for null because a Checked event can be
        /// raised before Init.
        /// </summary>
        private SnagitBootstrapperApplication Bootstrapper;

        public AdvancedInstallUserControl()
        {
            // The shared dictionary is merged before InitializeComponent so that resource lookups
            // made while the XAML loads can find it.
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be called before the browse button is used, because the browse handler dereferences
        /// Bootstrapper without a null check.
        /// </summary>
        public void Init(SnagitBootstrapperApplication application)
        {
            this.Bootstrapper = application;
            this.InstallLocationTextBox.Text = this.Bootstrapper.GetInstallDir();
        }
        
        private void InstallLocationBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            // The dialog opens on the 32-bit Program Files folder rather than on the current
            // INSTALLDIR, and Desktop as root lets the user reach any drive.
            dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);

            if (DialogResult.OK == dlg.ShowDialog())
            {
                Bootstrapper.SetString("INSTALLDIR", dlg.SelectedPath);
                // Reads INSTALLDIR back instead of reusing SelectedPath, so the text box shows the
                // value the bootstrapper stored; a cancelled dialog changes nothing.
                this.InstallLocationTextBox.Text = Bootstrapper.GetString("INSTALLDIR");
            }
        }

        /// <summary>
        /// string.Compare with a null or unset value does not return 0, so anything other than
        /// exactly "1" counts as off; "1" becomes "0", while "", "0" or null become "1".
        /// </summary>
        private void StartSnagitCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_START_NOW"), "1"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_START_NOW", "0");
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_START_NOW", "1");
                }
            }
        }

        /// <summary>
        /// Unlike START_NOW, the off value here is empty, not "0": "1" becomes empty, and any other
        /// value becomes "1".
        /// </summary>
        private void DesktopShortcutsCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_DESKTOP_LINK"), "1"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_DESKTOP_LINK", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_DESKTOP_LINK", "1");
                }
            }
        }

        /// <summary>
        /// Same "1"/"0" flip as START_NOW; two calls in a row return the variable to its starting
        /// value.
        /// </summary>
        private void StartSnagitWithWindowsCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_START_AUTO"), "1"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_START_AUTO", "0");
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_START_AUTO", "1");
                }
            }
        }

        /// <summary>
        /// Feature variables are inverted: "0" means the feature is excluded and empty means the
        /// default. An empty or unset value becomes "0", and "0" becomes empty.
        /// </summary>
        private void SnagitPrinterCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_PRINTER"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_PRINTER", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_PRINTER", "0");
                }
            }
        }

        /// <summary>
        /// "0" becomes empty and anything else becomes "0", so a value such as "1" also turns into
        /// "0" on the first call.
        /// </summary>
        private void ExplorerMenuCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_EXPLORERMENU"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_EXPLORERMENU", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_EXPLORERMENU", "0");
                }
            }
        }

        /// <summary>
        /// The variable name differs from the checkbox name; the same "0"/empty flip applies.
        /// </summary>
        private void MyPlacesCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW", "0");
                }
            }
        }

        /// <summary>
        /// Starting from empty, one call stores "0" and a second call stores empty again.
        /// </summary>
        private void WordAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_WORDACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_WORDACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_WORDACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Uses the "0"/empty pair like the other FEATURE handlers; nothing here reads the checkbox
        /// state.
        /// </summary>
        private void ExcelAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_EXCELACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_EXCELACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_EXCELACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same "0"/empty flip, applied to SOLVOFEN_FEATURE_POWERPOINTACCESSORY.
        /// </summary>
        private void PowerPointAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_POWERPOINTACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_POWERPOINTACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_POWERPOINTACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same "0"/empty flip; the name of the variable it writes includes the "2013" suffix.
        /// </summary>
        private void OneNote2013AccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same "0"/empty flip, applied to SOLVOFEN_FEATURE_SCREENCASTACCESSORY.
        /// </summary>
        private void ScreencastAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_SCREENCASTACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_SCREENCASTACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_SCREENCASTACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same "0"/empty flip, applied to SOLVOFEN_FEATURE_RELAYACCESSORY.
        /// </summary>
        private void RelayAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_RELAYACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_RELAYACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_RELAYACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same "0"/empty flip, applied to SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY.
        /// </summary>
        private void CamtasiaStudioAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same "0"/empty flip, applied to SOLVOFEN_FEATURE_YOUTUBEACCESSORY.
        /// </summary>
        private void YoutubeAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_YOUTUBEACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_YOUTUBEACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_YOUTUBEACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same "0"/empty flip, applied to SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY.
        /// </summary>
        private void GoogleDriveAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY", "0");
                }
            }
        }

        /// <summary>
        /// Same "0"/empty flip, applied to SOLVOFEN_FEATURE_DROPBOXACCESSORY; with a null
        /// Bootstrapper, like every handler here, it does nothing.
        /// </summary>
        private void DropboxAccessoryCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (null != this.Bootstrapper)
            {
                if (0 == string.Compare(this.Bootstrapper.GetString("SOLVOFEN_FEATURE_DROPBOXACCESSORY"), "0"))
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_DROPBOXACCESSORY", string.Empty);
                }
                else
                {
                    this.Bootstrapper.SetString("SOLVOFEN_FEATURE_DROPBOXACCESSORY", "0");
                }
            }
        }
    }
}
