/*
 * Holds the text that an error panel binds to: an error code, a message and an optional log file
 * path. Each setter raises a change notification so the view refreshes. Setting LogFile also
 * announces HasLogFile, which is computed from it. LogFileLinkCommand opens that path through the
 * shell and quietly ignores a missing file or a bad path.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using SnagitBA.Properties;
using WPFCommonViewModel.ViewModel;

namespace SnagitBA.ViewModel
{
    public class ErrorMessageViewModel : ViewModelBase
    {
        private string _errorCode = Resources.ErrorPanel_ErrorCode;
        public string ErrorCode
        {
            get { return _errorCode; }
            set 
            {
                _errorCode = value;
                OnPropertyChanged("ErrorCode");
            }
        }

        private string _errorMessage = Resources.ErrorPanel_GeneralError;
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set 
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        private string _logFile;
        public string LogFile
        {
            get { return _logFile; }
            set 
            {
                _logFile = value;
                OnPropertyChanged("LogFile");
                // HasLogFile has no setter of its own, so it must be raised here or bound views
                // would keep showing the old state.
                OnPropertyChanged("HasLogFile");
            }
        }

        public bool HasLogFile
        {
            // A null path and an empty path both count as no log file.
            get { return !String.IsNullOrEmpty(LogFile); }
        }

        //--------------------------------------------------------------------
        // Launch LogFile in Text Editor
        //--------------------------------------------------------------------
        private void LaunchLogFile()
        {
            try
            {
                // Hands the path to the shell, which opens it with the program associated with its
                // file type.
                Process.Start(LogFile);
            }
            catch(FileNotFoundException)
            {
                // do nothing if can't find the file
            }
            catch(Win32Exception)
            {
                // Process.Start reports a missing file or a bad path this way
            }
        }

        // Command for the Log File link
        private ICommand _logFileLinkCommand;
        public ICommand LogFileLinkCommand
        {
            get
            {
                // The command is created on first read and cached, so every binding shares one
                // instance; its predicate always returns true, so the command never disables
                // itself.
                return _logFileLinkCommand ?? (_logFileLinkCommand = new RelayCommand(LaunchLogFile, () => true));
            }
        }        
    }
}
