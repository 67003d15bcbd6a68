using System;
using System.ComponentModel;
using System.Windows;

namespace Belnonor
{
    /// <summary>
    /// In-app window that plays a video link (banner or guide). When the user closes it, it is only
    /// hidden, so StartVideo can show it again; Close() ends it for good.
    /// </summary>
    public partial class BSVideoShow
    {
        private bool _isClosing;

        public BSVideoShow()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            Owner.Closing += OwnerClosing;
        }

        public void StartVideo(string url)
        {
            webBrowser.Navigate(new Uri(url));
            Show();
            Activate();
        }

        /// <summary>
        /// Ends the window, whether or not a video was ever shown.
        /// </summary>
        public new void Close()
        {
            _isClosing = true;
            base.Close();
        }

        /// <summary>
        /// The main window closes the windows it owns, this one included.
        /// </summary>
        private void OwnerClosing(object sender, CancelEventArgs e)
        {
            _isClosing = true;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!_isClosing)
            {
                // The user closed the video: stop it and keep the window for the next one.
                e.Cancel = true;
                webBrowser.Navigate("about:blank");
                Hide();
            }
        }
    }
}
