/*
 * Acts as a toggle button drawn as a headphone image, where only non-blank pixels respond. A click
 * on the image switches it on at once, showing the pressed image and starting bSWatch. Switching
 * off needs confirmation in a dialog and then stops bSWatch. Both transitions raise DoAction, so a
 * listener reads IsActive to learn the new state. Mouse move and leave keep the image in step with
 * hover and IsActive.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSHeadphone.xaml
    /// </summary>
    public partial class BSHeadphone
    {
        /// <summary>
        /// Set when the pointer leaves while the headphone is active, and cleared by
        /// SetHeadphoneOff; the guards in the handlers set it at most once until it is cleared.
        /// </summary>
        private bool _isRunWatch;

        public BSHeadphone()
        {
            InitializeComponent();
        }

        public event Action DoAction;

        public bool IsActive
        {
            get;
            private set;
        }

        private void DoClick(object sender, MouseEventArgs e)
        {
            if (IsInPoint(e.GetPosition(StackPanelView)))
            {
                if (IsActive)
                {
                    var dialog = new BSDialog(BsDialogType.DeactiveHeadphone);
                    var result = dialog.ShowDialog();
                    if (result != null && result.Value)
                    {
                        SetHeadphoneOff();
                    }
                }
                else
                {
                    IsActive = true;
                    ChangeBackground(3);
                    bSWatch.StartWatch();

                    Action();
                }
            }
        }

        /// <summary>
        /// The point is taken relative to StackPanelView and used directly as a pixel coordinate in
        /// the background bitmap. Unlike BS9IndexItem.IsInPoint, any pixel with a non-zero byte
        /// counts as a hit. Any failure, such as a point outside the bitmap, counts as a miss.
        /// </summary>
        public bool IsInPoint(Point point)
        {
            if (ImgBackground.Source != null)
            {
                try
                {
                    var crop = new CroppedBitmap(ImgBackground.Source as BitmapSource, new Int32Rect((int)point.X, (int)point.Y, 1, 1));
                    var buf = new byte[4];
                    crop.CopyPixels(buf, 4, 0);
                    return buf[0] + buf[1] + buf[2] + buf[3] != 0;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }
        
        /// <summary>
        /// State 1 is the idle image, 2 the hover image and 3 the pressed image shown while active;
        /// any other value leaves the image unchanged.
        /// </summary>
        private void ChangeBackground(int state)
        {
            switch (state)
            {
                case 1:
                    ImgBackground.Source = new BitmapImage(new Uri("/HG;component/Images/headphone/headphone_Leaver.png", UriKind.RelativeOrAbsolute));
                    break;
                case 2:
                    ImgBackground.Source = new BitmapImage(new Uri("/HG;component/Images/headphone/headphone_Rollover.png", UriKind.RelativeOrAbsolute));
                    break;
                case 3:
                    ImgBackground.Source = new BitmapImage(new Uri("/HG;component/Images/headphone/headphone_down.png", UriKind.RelativeOrAbsolute));
                    break;
            }
        }

        /// <summary>
        /// Public, so the owner can switch the headphone off without the confirmation dialog that a
        /// click shows.
        /// </summary>
        public void SetHeadphoneOff()
        {
            IsActive = false;
            ChangeBackground(1);
            _isRunWatch = false;
            bSWatch.StopWatch();
            Action();
        }

        private void DoMouseLeave(object sender, EventArgs e)
        {
            ChangeBackground(IsActive ? 3 : 1);
            if (!_isRunWatch)
            {
                if (IsActive)
                {
                    _isRunWatch = true;
                }
            }
        }

        private void DoMouseMove(object sender, MouseEventArgs e)
        {
            // While active, hovering keeps the pressed image instead of switching to the hover
            // image.
            if (IsInPoint(e.GetPosition(StackPanelView)))
            {
                this.Cursor = Cursors.Hand;
                if (IsActive)
                {
                    return;
                }
                ChangeBackground(2);
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                if (!_isRunWatch)
                {
                    if (IsActive)
                    {
                        _isRunWatch = true;
                    }
                }
                if (IsActive)
                {
                    ChangeBackground(3);
                }
                else
                {
                    ChangeBackground(1);
                }
            }
        }

        /// <summary>
        /// Raised both on switching on and on switching off; does nothing when no handler is
        /// attached.
        /// </summary>
        public void Action()
        {
            if (DoAction != null)
            {
                DoAction();
            }
        }
    }
}
