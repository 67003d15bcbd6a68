/*
 * Shows one indexed image item whose hit test ignores transparent pixels, and drives a blinking
 * highlight with a matching sound. The hover and click handlers test the point against the image,
 * then raise Selected and Blink so the owner can decide which item plays. The owner then sets
 * IsPlaying: true starts the sound through the shared App.SoundInstance and a looping opacity
 * animation, and false stops both. IsLeft and Dbr are read when the sound command is built, so
 * they must be set before playback starts.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BS9IndexItem.xaml
    /// </summary>
    public partial class BS9IndexItem
    {
        /// <summary>
        /// Level passed to each sound command; the constructor sets it to 40 and Reset restores
        /// that value.
        /// </summary>
        private int _dbr;
        private int _balance;
        /// <summary>
        /// Balance stays 0 until IsLeft is assigned. Setting IsLeft gives -10000 for left and 10000
        /// for right, and PlaySound copies that value into the command.
        /// </summary>
        private bool _isLeft;
        private bool _isPlaying;
        public BS9IndexItem()
        {
            InitializeComponent();
            _dbr = 40;
        }

        public ImageSource SourceImage
        {
            get { return imgBg.Source; }
            set
            {
                imgBg.Source = value;
            }
        }

        public bool IsLastSelected
        {
            get; set;
        }

        public int Index
        {
            get; set;
        }

        public int Dbr
        {
            get
            {
                return _dbr;
            }
            set
            {
                _dbr = value;
            }
        }

        public bool IsLeft
        {
            get
            {
                return _isLeft;
            }
            set
            {
                _isLeft = value;
                _balance = _isLeft ? -10000 : 10000;
            }
        }

        public bool IsPlaying 
        {
            get
            {
                return _isPlaying;
            }
            set
            {
                _isPlaying = value;
                if (_isPlaying)
                {

                    PlaySound();
                    imgBg.Visibility = Visibility.Visible;
                    // Fades from 1 to 0 over 750 ms and back again, so one full blink lasts 1.5 s,
                    // and repeats until IsPlaying is cleared.
                    var doubleAnimation = new DoubleAnimation(1, 0, new Duration(TimeSpan.FromMilliseconds(750))) { AutoReverse = true, RepeatBehavior = RepeatBehavior.Forever };
                    imgBg.BeginAnimation(OpacityProperty, doubleAnimation);
                }
                else
                {
                    // The animation is removed first so the opacity set below takes effect; while
                    // the animation is attached it overrides the local value.
                    imgBg.BeginAnimation(OpacityProperty, null);
                    imgBg.Visibility = IsSelected ? Visibility.Visible : Visibility.Hidden;
                    ChangeOpacity(IsSelected ? 1 : 0);
                    // Stop is called on the application-wide sound instance, not on a player owned
                    // by this item.
                    App.SoundInstance.Stop();
                }
            }
        }

        public bool IsSelected { get; set; }

        public event Action<BS9IndexItem> Blink;

        public event Action<BS9IndexItem> Selected;

        private void BgImageLoaded(object sender, RoutedEventArgs e)
        {
            var bitmapImage = imgBg.Source as BitmapImage;
            if (bitmapImage != null)
            {
                // Sizes the control to the bitmap's pixel dimensions, so IsInPoint can use offsets
                // inside the control directly as pixel coordinates.
                Width = bitmapImage.PixelWidth;
                Height = bitmapImage.PixelHeight;
                imgBg.Width = Width;
                imgBg.Height = Height;
            }
        }

        /// <summary>
        /// When called off the UI thread, the change is queued at Background priority and applied
        /// later, so the new opacity is not yet visible when this returns.
        /// </summary>
        public void ChangeOpacity(float opacity)
        {
            if (imgBg.CheckAccess())
            {
                imgBg.Opacity = opacity;
            }
            else
            {
                imgBg.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<float>(ChangeOpacity), opacity);
            }
        }

        public void PlaySound()
        {
            // Index must be a valid position in App.Sound9; an out-of-range Index throws before
            // any command is queued.
            var cmd = new SoundCmd
            {
                FilePath = new Uri(App.Sound9[Index], UriKind.RelativeOrAbsolute),
                Dbr = Dbr,
                Action = CmdType.Play,
                Balance = _balance,
                Weight = Fnc.Get9IndexWeight(Index),
                Length = App.Lenght9
            };
            App.SoundInstance.PutCmd(cmd);
        }

        /// <summary>
        /// Raises Selected on every hit. It then raises Blink on the first click, which also marks
        /// the item selected, or on a later click while the item is not playing. Returns true only
        /// on a hit, so a caller can tell whether this item took the click.
        /// </summary>
        public bool HandleClick(Point point)
        {
            if (IsInPoint(point))
            {
                OnSelected();
                if (!IsSelected)
                {
                    IsSelected = true;
                    OnBlink();
                }
                else
                {
                    if (!IsPlaying)
                    {
                        OnBlink();
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Raises Blink on a hit unless the item is already playing; it never changes selection.
        /// </summary>
        public bool HandleHover(Point point)
        {
            if (IsInPoint(point))
            {
                if (!IsPlaying)
                {
                    OnBlink();
                }

                return true;
            }

            return false;
        }

        public bool IsInPoint(Point point)
        {
            // The point is in the same parent coordinates as Margin: with Margin.Left 100 and
            // point.X 130, the sampled pixel column is 30.
            if (point.X > Margin.Left && point.X < Margin.Left + Width && point.Y > Margin.Top && point.Y < Margin.Top + Height)
            {
                var imagePoint = new Point(point.X - Margin.Left, point.Y - Margin.Top);
                if (imgBg.Source != null)
                {
                    try
                    {
                        var crop = new CroppedBitmap(imgBg.Source as BitmapSource, new Int32Rect((int)imagePoint.X, (int)imagePoint.Y, 1, 1));
                        var buf = new byte[4];
                        crop.CopyPixels(buf, 4, 0);
                        // Counts as a hit only when the sampled pixel's fourth byte is non-zero
                        // and not all four bytes are zero. A failed crop, such as a point outside
                        // the bitmap, returns false.
                        return !(buf[0] + buf[1] + buf[2] + buf[3] == 0 || buf[3] == 0);
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clears selection and sets opacity to 0 without touching IsPlaying, so an item that is
        /// playing keeps its running animation.
        /// </summary>
        public void Reset()
        {
            Dbr = 40;
            IsSelected = false;
            IsLastSelected = false;
            ChangeOpacity(0);
        }

        /// <summary>
        /// Runs the IsPlaying = false path: the animation is removed, the image shows only if
        /// selected, and the sound stops.
        /// </summary>
        public void StopBlink()
        {
            IsPlaying = false;
        }

        public void OnBlink()
        {
            if (Blink != null)
            {
                Blink(this);
            }
        }

        public void OnSelected()
        {
            if (Selected != null)
            {
                Selected(this);
            }
        }

    }
}
