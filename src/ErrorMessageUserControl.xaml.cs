/*
 * Builds the error message view with the shared resource dictionary merged before the XAML loads,
 * so the view's resource lookups can resolve.
 */
namespace SnagitBA
{
    using System.Windows;
    using System.Windows.Controls;
    using WPFCommonViewModel;

    /// <summary>
    /// Interaction logic for ErrorMessageUserControl.xaml
    /// </summary>
    public partial class ErrorMessageUserControl : UserControl
    {
        public ErrorMessageUserControl()
        {
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);
            this.InitializeComponent();
        }
    }
}
