/*
 * Shows a splash window owned by the main window, with localized intro text and a progress bar
 * that fills on a timer. The text is rebuilt from a new BSLocale whenever App.LanguageChanged
 * fires. The handler is removed when the window closes.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Belnonor
{
    public partial class BSSplash
    {
        BSLocale _bsLocale;
        DispatcherTimer _timer;

        public BSSplash(string locale)
        {
            this.InitializeComponent();

            this.Owner = Application.Current.MainWindow;
            _bsLocale  = new BSLocale(locale);
            UpdateText();
            App.LanguageChanged += AppLanguageChanged;
            // Unsubscribing on close stops the static event from holding on to the closed window.
            Closed += delegate { App.LanguageChanged -= AppLanguageChanged; };
        }

        void AppLanguageChanged()
        {
            _bsLocale = new BSLocale(App.BsLanguageId);
            UpdateText();
        }

        void UpdateText()
        {
            // The update re-queues itself on the window's dispatcher when called from another
            // thread.
            if (!CheckAccess())
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(UpdateText));
                return;
            }

            strText1.Text = _bsLocale.BsIntroductionTextHeading();
            textBlock.Text = _bsLocale.BsIntroductionTextMsg();
        }
        public void StartTick()
        {
            _timer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 0, 0, 100) };
            _timer.Tick += Tick;
            _timer.Start();
        }
        void Tick(object sender, EventArgs e)
        {
            // Adds 20 every 100 ms. Starting from 0, the 32nd tick reaches 640, about 3.2 s in, if
            // the bar's Maximum allows such values. Once Value reaches 639 the timer stops and the
            // bar switches to indeterminate mode.
            progressBar.Value = progressBar.Value + 20;
            if (progressBar.Value >= 639)
            {
                _timer.Stop();
                progressBar.IsIndeterminate = true;
            } 
        }
    }
}
