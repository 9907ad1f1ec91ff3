/*
 * Shows a notice page whose cancel button closes the window that contains it. The shared
 * dictionary is merged before the XAML loads so that its resources resolve.
 */
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using SnagitBA;

namespace SnagitBA
{
    /// <summary>
    /// Interaction logic for SnagitIsRunningUserControl.xaml
    /// </summary>
    public partial class SnagitIsRunningUserControl : UserControl
    {
        public SnagitIsRunningUserControl()
        {
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);

            this.InitializeComponent();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }
    }
}
