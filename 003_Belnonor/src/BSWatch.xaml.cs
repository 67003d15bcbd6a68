/*
 * Animates a watch image by stepping an index through App.Watchs on each App.ClockTimer tick,
 * forward to 6 then back to 0, repeatedly. StartWatch resets the index, shows the control and
 * subscribes Run; StopWatch unsubscribes, hides it and resets state.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// BSWatch.xaml 的交互逻辑
    /// </summary>
    public partial class BSWatch : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// -1 while stopped; while running it stays between 0 and 6.
        /// </summary>
        private int _clockIndex = -1;

        private bool _isClockBack = false;

        public BSWatch()
        {
            this.InitializeComponent();
        }

        void Run(object sender, EventArgs e)
        {
            // Ping-pong trace: 0,1,...,6 then 5,...,0 then 1 again; the direction flips on
            // reaching either end.
            if (_isClockBack)
            {
                _clockIndex--;
                if (_clockIndex == 0)
                {
                    _isClockBack = false;
                }
            }
            else
            {
                _clockIndex++;
                if (_clockIndex == 6)
                {
                    _isClockBack = true;
                }
            }
            this.SetBackground(_clockIndex);
        }


        private void SetBackground(int idx)
        {
            if (ImgWatch.CheckAccess())
            {
                // An index outside App.Watchs, such as 6 when fewer than seven images exist,
                // clears the image instead of throwing.
                if (idx >= 0 && idx < App.Watchs.Count)
                {
                    BitmapImage bmp = new BitmapImage(App.Watchs[idx]);
                    ImgWatch.Source = bmp;
                }
                else
                {
                    ImgWatch.Source = null;
                }
            }
            else
            {
                // Off the UI thread, the same call is queued on the image's dispatcher with the
                // index as argument.
                ImgWatch.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action<int>(this.SetBackground), idx);
            }
        }

        public void StartWatch()
        {
            _clockIndex = 0;
            _isClockBack = false;

            this.SetBackground(_clockIndex);
            this.Visibility = System.Windows.Visibility.Visible;

            App.ClockTimer.Tick += new EventHandler(this.Run);
        }

        public void StopWatch()
        {
            App.ClockTimer.Tick -= new System.EventHandler(this.Run);
            this.Visibility = System.Windows.Visibility.Hidden;
            _clockIndex = -1;
            _isClockBack = false;
        }

    }
}
