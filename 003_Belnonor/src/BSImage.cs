/*
 * A WPF image that works as a picture button, swapping its Source among four configurable image
 * paths on mouse enter, leave, down and up. SetImageBg and SetImageVisibility re-post themselves
 * through the Dispatcher when called off the UI thread, so they can be called from background
 * work. IsActive gates the enter, leave and down swaps and picks the hover cursor, but the up swap
 * runs regardless.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Threading;

namespace Belnonor
{
    public class BSImage : Image
    {
        #region Class Variables

        private string _enterImage;
        private string _leaveImage;
        private string _downImage;
        private string _upImage;
        /// <summary>
        /// Starts true, so a new instance reacts to hover and press until IsActive is turned off.
        /// </summary>
        private bool _isActive = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Handlers are attached once per instance. A null image path makes its handler do nothing.
        /// </summary>
        public BSImage()
        {
            MouseEnter += BsImageMouseEnter;
            MouseLeave += BsImageMouseLeave;
            MouseDown += BsImageMouseDown;
            MouseUp += BsImageMouseUp;
        }

        #endregion

        #region Properties

        public string EnterImage
        {
            get { return _enterImage; }
            set { _enterImage = value; }
        }

        public string LeaveImage
        {
            get { return _leaveImage; }
            set { _leaveImage = value; }
        }

        public string DownImage
        {
            get { return _downImage; }
            set { _downImage = value; }
        }

        public string UpImage
        {
            get { return _upImage; }
            set { _upImage = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        #endregion

        #region Implementations

        /// <summary>
        /// On the UI thread with a non-empty path, the bitmap loads at once. Off the UI thread, any
        /// non-null path is queued at Background priority and checked again when it runs there. So
        /// an empty path is queued and then dropped, and a null path is ignored on any thread.
        /// </summary>
        public void SetImageBg(string path)
        {
            if (CheckAccess() && !string.IsNullOrEmpty(path))
            {
                BitmapImage bmpSource = new BitmapImage(new System.Uri(path, System.UriKind.RelativeOrAbsolute));
                Source = bmpSource;
            }
            else
            {
                if (path != null && !CheckAccess()) Dispatcher.BeginInvoke(DispatcherPriority.Background, new System.Action<string>(SetImageBg), path);
            }
        }

        /// <summary>
        /// Hidden, not Collapsed, keeps the image's layout space when false. Off-thread calls are
        /// queued the same way as in SetImageBg.
        /// </summary>
        public void SetImageVisibility( bool visibility)
        {
            if (CheckAccess())
            {
                if (visibility) Visibility = Visibility.Visible;
                else Visibility = Visibility.Hidden;
            }
            else
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new System.Action<bool>(SetImageVisibility), visibility);
            }
        }

        #endregion

        #region Event Implementations
        
        /// <summary>
        /// Not gated by IsActive, so releasing the mouse over an inactive image still shows
        /// UpImage.
        /// </summary>
        private void BsImageMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (UpImage != null)
            {
                SetImageBg(UpImage);
            }
        }

        private void BsImageMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (DownImage != null && IsActive)
            {
                SetImageBg(DownImage);
            }
        }

        private void BsImageMouseLeave(object sender, MouseEventArgs e)
        {
            if (LeaveImage != null && IsActive)
            {
                SetImageBg(LeaveImage);
            }
        }
        
        private void BsImageMouseEnter(object sender, MouseEventArgs e)
        {
            // Set before the null check, so an active image without an EnterImage still shows the
            // hand cursor.
            Cursor = IsActive ? Cursors.Hand : Cursors.Arrow;

            if (EnterImage != null && IsActive)
            {
                SetImageBg(EnterImage);
            }
        }

        /// <summary>
        /// Runs the same handler as a real event, so IsActive and the null checks still apply. The
        /// sender is always this instance.
        /// </summary>
        public void RaiseMouseEnter(MouseEventArgs e)
        {
            BsImageMouseEnter(this, e);
        }

        public void RaiseMouseLeave(MouseEventArgs e)
        {
            BsImageMouseLeave(this, e);
        }
        #endregion
    }
}
