/*
 * Shows an animated rate strip on one side, left or right, laid over a BSLRButton, and passes
 * mouse input through to that button. Initialize must be called first: it stores the button, hooks
 * the mouse handlers and builds one frame animation per side from App.LeftRates and
 * App.RightRates. StartRate shows the strip at that side's offset and loops the side's animation
 * until StopRate hides it, while StartFirstRate plays a bounded run. SetMargin can be called from
 * any thread because it marshals to the dispatcher.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Threading;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSLRRate.xaml
    /// </summary>
    public partial class BSLRRate
    {
        /// <summary>
        /// Button that receives the forwarded clicks and moves; it is null until Initialize runs,
        /// and the handlers do nothing while it is null.
        /// </summary>
        private BSLRButton _bslrButton;

        public bool IsEnableClick { get; set; }

        private volatile bool _isActive;

        /// <summary>
        /// Both animations are built once by InitAnimation and reused by every start, so each start
        /// sets RepeatBehavior on the shared object before beginning it.
        /// </summary>
        private readonly ObjectAnimationUsingKeyFrames _leftAnimation = new ObjectAnimationUsingKeyFrames();
        private readonly ObjectAnimationUsingKeyFrames _rightAnimation = new ObjectAnimationUsingKeyFrames();
        private volatile bool _isLeft;

        private bool _isPlaying;
        private volatile bool _isLeftRunOne;
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
        }

        public BSLRRate()
        {
            InitializeComponent();
        }

        public void Initialize(BSLRButton bslrButton)
        {
            _bslrButton = bslrButton;

            MouseMove += RateMouseMove;
            MouseLeftButtonDown += RateMouseClick;
            InitAnimation();
        }

        /// <summary>
        /// Each URI becomes one discrete keyframe placed 30 ms after the previous one, and Duration
        /// is the frame count times 30 ms. For example, 8 URIs give keyframes at 0 to 210 ms and a
        /// 240 ms cycle, so the last frame also holds for a full 30 ms.
        /// </summary>
        private void InitAnimation()
        {
            TimeSpan span = TimeSpan.Zero;
            foreach (var uri in App.LeftRates)
            {
                var uri1 = uri;
                var imageBrush = new ImageBrush();
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = uri1;
                bitmapImage.EndInit();
                imageBrush.ImageSource = bitmapImage;
                var keyframe = new DiscreteObjectKeyFrame(imageBrush, span);
                _leftAnimation.KeyFrames.Add(keyframe);
                span += TimeSpan.FromMilliseconds(30);
            }
            _leftAnimation.Duration = span;

            span = TimeSpan.Zero;
            foreach (var uri in App.RightRates)
            {
                var uri1 = uri;
                var imageBrush = new ImageBrush();
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = uri1;
                bitmapImage.EndInit();
                imageBrush.ImageSource = bitmapImage;
                var keyframe = new DiscreteObjectKeyFrame(imageBrush, span);
                _rightAnimation.KeyFrames.Add(keyframe);
                span += TimeSpan.FromMilliseconds(30);
            }
            _rightAnimation.Duration = span;
        }

        /// <summary>
        /// Maps the click through screen coordinates into the button's own coordinates, so the
        /// strip can sit on top of the button without blocking it. Unlike a mouse move, a click is
        /// forwarded even while the button's IsGenerateActive is set.
        /// </summary>
        private void RateMouseClick(object sender, MouseButtonEventArgs e)
        {
            if (IsEnableClick)
            {
                var point = PointToScreen(e.GetPosition(this));
                if (_bslrButton != null)
                {
                    var buttonPoint = _bslrButton.PointFromScreen(point);
                    if (_bslrButton.IsInPoint(buttonPoint))
                    {
                        // The outer thirds of the button get a hand cursor and the middle third an
                        // arrow: for a Width of 300, X below 100 or above 200 shows the hand.
                        if (buttonPoint.X < _bslrButton.Width / 3d || buttonPoint.X > _bslrButton.Width / 3d * 2d)
                        {
                            ImageRate.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            ImageRate.Cursor = Cursors.Arrow;
                        }

                        _bslrButton.ProcessMouseClickFromRate(buttonPoint);
                    }
                }
            }
        }

        private void RateMouseMove(object sender, MouseEventArgs e)
        {
            if (IsEnableClick)
            {
                if (_bslrButton != null)
                {
                    var point = PointToScreen(e.GetPosition(this));
                    var buttonPoint = _bslrButton.PointFromScreen(point);
                    // Moves are ignored while the button's IsGenerateActive is set, and the cursor
                    // falls back to an arrow.
                    if (_bslrButton.IsInPoint(buttonPoint) && !_bslrButton.IsGenerateActive)
                    {
                        if (buttonPoint.X < _bslrButton.Width / 3d || buttonPoint.X > _bslrButton.Width / 3d * 2d)
                        {
                            ImageRate.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            ImageRate.Cursor = Cursors.Arrow;
                        }

                        _bslrButton.ProcessMouseMoveFromRate(buttonPoint);
                    }
                    else
                    {
                        ImageRate.Cursor = Cursors.Arrow;
                    }
                }
            }
        }

        private void SetImage(Uri uri)
        {
            if (ImageRate.CheckAccess())
            {
                var image = new BitmapImage(uri);
                ImageRate.Source = image;
            }
            else
            {
                ImageRate.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<Uri>(SetImage), uri);
            }
        }

        /// <summary>
        /// Off the UI thread, the margin is queued at Background priority and applied later.
        /// </summary>
        public void SetMargin(Thickness margin)
        {
            if (this.CheckAccess())
            {
                this.Margin = margin;
            }
            else
            {
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<Thickness>(SetMargin), margin);
            }
        }

        /// <summary>
        /// The left side runs at a left margin of 390 and the right at 480. Sets _isActive and
        /// _isPlaying, and the animation repeats until StopRate removes it; calling again replaces
        /// any Background animation that is running.
        /// </summary>
        public void StartRate(bool isLeft)
        {
            _isLeft = isLeft;
            SetMargin(new Thickness(isLeft ? 390 : 480, 0, 0, 0));
            Fnc.SetVisible(this, Visibility.Visible);

            _isActive = true;
            _isPlaying = true;
            var animate = _isLeft ? _leftAnimation : _rightAnimation;
            animate.RepeatBehavior = RepeatBehavior.Forever;
            this.BeginAnimation(BackgroundProperty, animate);
        }

        /// <summary>
        /// Unlike StartRate, this leaves margin, visibility, _isActive and _isPlaying unchanged.
        /// Because it never sets _isActive, repeated calls made before StartRate restart the run
        /// each time.
        /// </summary>
        public void StartFirstRate(bool isLeft)
        {
            bool isNew = false;
            if (_isLeft != isLeft)
            {
                isNew = true;
            }
            else
            {
                if (!_isActive)
                {
                    isNew = true;
                }
            }

            if (isNew)
            {
                _isLeft = isLeft;
                var aimate = _isLeft ? _leftAnimation : _rightAnimation;
                // Repeats the sequence once per keyframe: 10 frames of 30 ms play 10 times, 3000
                // ms in all. Runs only when isLeft differs from the stored side or the strip is
                // inactive, and stores the new side.
                aimate.RepeatBehavior = new RepeatBehavior(aimate.KeyFrames.Count);
                this.BeginAnimation(BackgroundProperty, aimate);
            }
        }

        private void RunOne()
        {
            SetMargin(new Thickness(_isLeftRunOne ? 390 : 480, 0, 0, 0));
            Fnc.SetVisible(this, Visibility.Visible);
            var rates = _isLeftRunOne ? App.LeftRates : App.RightRates;
            foreach (var rate in rates)
            {
                SetImage(rate);
                Thread.Sleep(30);
            }
            Fnc.SetVisible(ImageRate, Visibility.Hidden);
            Fnc.SetVisible(this, _isPlaying ? Visibility.Visible : Visibility.Hidden);
        }

        /// <summary>
        /// Passing null to BeginAnimation removes the frame animation, so Background returns to its
        /// base value. Clearing _isActive lets the next StartFirstRate restart even on the same
        /// side.
        /// </summary>
        public void StopRate()
        {
            _isPlaying = false;
            Fnc.SetVisible(this, Visibility.Hidden);
            _isActive = false;
            this.BeginAnimation(BackgroundProperty, null);
        }
    }
}
