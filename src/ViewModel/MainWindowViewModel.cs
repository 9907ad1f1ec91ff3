/*
 * Top-level view model that creates the error panel's view model and exposes it so a window can
 * bind to it.
 */
using Microsoft.Win32;
using System.Windows;
using SnagitBA.Properties;
using WPFCommonViewModel.ViewModel;

namespace SnagitBA.ViewModel
{
    public class MainWindowViewModel : ViewModelBase
    {
        public MainWindowViewModel()
        {
            ErrorMessageVM = new ErrorMessageViewModel();
        }

        private ErrorMessageViewModel _errorMessageVM;
        public ErrorMessageViewModel ErrorMessageVM
        {
            get { return _errorMessageVM; }
            set
            {
                // Assigning the same instance again returns early, so no needless change
                // notification is raised.
                if (_errorMessageVM == value)
                {
                    return;
                }

                _errorMessageVM = value;
                OnPropertyChanged("ErrorMessageVM");
            }
        }
    }
}
