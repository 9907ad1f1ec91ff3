/*
 * Plays the StepsStoryboard resource on this control and lets callers seek it to an offset from
 * its start or read its current time.
 */
namespace SnagitBA
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Interaction logic for MarketingAnimation.xaml: steps through the product's headlines.
    /// </summary>
    public partial class MarketingAnimation : UserControl
    {
        public MarketingAnimation()
        {
            this.Resources.MergedDictionaries.Add(SharedDictionaryManager.SharedDictionary);
            this.InitializeComponent();
        }

        private Storyboard Steps
        {
            get { return (Storyboard)this.Resources["StepsStoryboard"]; }
        }

        public void Play()
        {
            // Beginning with isControllable true is what lets the later Seek and GetCurrentTime
            // calls on this control act on the storyboard.
            this.Steps.Begin(this, true);
        }

        public void Seek(TimeSpan offset)
        {
            this.Steps.Seek(this, offset, TimeSeekOrigin.BeginTime);
        }

        public TimeSpan? GetCurrentAnimationPosition()
        {
            return this.Steps.GetCurrentTime(this);
        }
    }
}
