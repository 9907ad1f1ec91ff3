/*
 * Drives the progress page. The SetupFor methods choose the action text, and only the install
 * setup shows the marketing animation. SetProgressLevel also starts that animation, but a flag
 * makes sure it plays only once. Progress is stored in _progressValue and copied to the bar. While
 * SetUseActualValue has not been set to true, a lower reported percentage never moves the bar
 * back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SnagitBA; 

namespace SnagitBA
{
    /// <summary>
    /// Interaction logic for ProgressUserControl.xaml
    /// </summary>
    public partial class ProgressUserControl : UserControl
    {
        public ProgressUserControl()
        {
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);

            this.InitializeComponent();
            this.ActionTextBlock.Text = Properties.Resources.ProgressDialog_ActionTextBlock_StartingInstall;
        }

        public void SetupForInstall()
        {
            this.marketingAnimation.Visibility = Visibility.Visible;
            StartMarketingAnimation();
        }

        public void SetupForModify()
        {
            this.ActionTextBlock.Text = Properties.Resources.ProgressDialog_ActionTextBlock_Modifying;
        }

        public void SetupForRepair()
        {
            this.ActionTextBlock.Text = Properties.Resources.ProgressDialog_ActionTextBlock_Repairing;
        }

        public void SetupForUninstall()
        {
            this.ActionTextBlock.Text = Properties.Resources.ProgressDialog_ActionTextBlock_Uninstalling;
        }

        public void SetupForCancel()
        {
            this.ActionTextBlock.Text = Properties.Resources.ProgressDialog_ActionTextBlock_Cancelling;
        }

        private void StartMarketingAnimation()
        {            
            // Play is called only on the first request, because SetProgressLevel calls this method
            // on every update.
            if (!_hasMarketingAnimationStarted)
            {
                marketingAnimation.Play();
                _hasMarketingAnimationStarted = true;
            }
        }

        /// <summary>
        /// Returns the bounded value without changing the by-ref argument, so the caller must
        /// assign the result. For example, 104 with bounds 0 and 100 returns 100.
        /// </summary>
        static T Clamp<T>(T nMin, ref T nValue, T nMax) where T : IComparable<T>
        {
            if (nValue.CompareTo(nMin) < 0)
                return nMin;

            if (nValue.CompareTo(nMax) > 0)
                return nMax;

            return nValue;
        }

        public void SetProgressLevel(int overallPercentage)
        {
            StartMarketingAnimation();

            // A lower value only nudges the bar forward. If the bar is at 60 and 40 is reported,
            // the bar becomes 60.001.
            if (overallPercentage < _progressValue && !_bUseActualValue)
            {
                _progressValue += .001;
            }
            else
            {
                _progressValue = overallPercentage;
            }

            // Clamping keeps both out-of-range reports and accumulated nudges within 0 to 100.
            _progressValue = Clamp(0.0, ref _progressValue, 100.0);
            this.OverallPercentageProgressBar.Value = _progressValue;
        }

        public void SetCancelSetupHandler(RoutedEventHandler handler)
        {
            // Each call adds another handler, and none are removed, so calling this twice runs the
            // handler twice per click.
            this.CancelSetupButton.Click += handler;
        }

        public TimeSpan? GetAnimationPosition() 
        {
            return marketingAnimation.GetCurrentAnimationPosition();
        }

        public void SetUseActualValue(bool bUseActualValue)
        {
            _bUseActualValue = bUseActualValue;
        }
        bool _hasMarketingAnimationStarted = false;
        double _progressValue = 0.0;
        bool _bUseActualValue = false;
    }
}
