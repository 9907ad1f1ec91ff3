namespace SnagitBA
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for RestartWindow.xaml: ShowDialog() is true for "restart now".
    /// </summary>
    public partial class RestartWindow : Window
    {
        public RestartWindow()
        {
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);
            this.InitializeComponent();
        }

        private void RestartNowButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult also closes the window; closing it any other way makes
            // ShowDialog return false.
            this.DialogResult = true;
        }
    }
}
