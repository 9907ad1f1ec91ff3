/*
 * Builds the license window, merging the shared resource dictionary before InitializeComponent so
 * its resources exist while the XAML loads.
 */
namespace SnagitBA
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for EulaWindow.xaml
    /// </summary>
    public partial class EulaWindow : Window
    {
        public EulaWindow()
        {
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);
            this.InitializeComponent();
        }
    }
}
