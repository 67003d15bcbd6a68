/*
 * A WPF control with a left and a right half, where at most one half is selected at a time. Clicks
 * and mouse moves in the outer thirds toggle a half, show hover images and swap the active image,
 * and hit testing uses the background bitmap's pixel at the point. Each selection change raises
 * DoAction on the dispatcher thread and then mirrors the state into the linked BSLRDown through
 * SetLDown or Reset. Initialize links the BSLRDown, Active() enables mouse input, and
 * ActiveGenerate locks input out until Active() or SetActive clears the lock.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSLRButton.xaml
    /// </summary>
    public partial class BSLRButton : UserControl
    {
        /// <summary>
        /// Linked control. It stays null until Initialize is called, and UpdateBLDown does nothing
        /// while it is null.
        /// </summary>
        private BSLRDown _bslrDown;

        public bool IsLeftActive { get; private set; }
        public bool IsRightActive { get; private set; }
        public BitmapImage BitmapLeftActive { get; private set; }
        public BitmapImage BitmapRightActive { get; private set; }

        /// <summary>
        /// Gates the mouse handlers DoClick and ProcessHover. Active() sets it, InActive clears it,
        /// and the IsActive setter can also change it directly.
        /// </summary>
        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// While this is true, IsInPoint returns false, so neither clicks nor hover register.
        /// </summary>
        private bool _isGenerateActive;
        public bool IsGenerateActive { get { return _isGenerateActive; } }

        public event Action DoAction;

        public BSLRButton()
        {
            InitializeComponent();

            BitmapLeftActive = new BitmapImage(new Uri("/HG;component/Images/left_right/center_L_On.png", UriKind.RelativeOrAbsolute));
            BitmapRightActive = new BitmapImage(new Uri("/HG;component/Images/left_right/center_R_On.png", UriKind.RelativeOrAbsolute));

            ImgBackground.Source = new BitmapImage(App.BitmapsLr[4]);
            ImgLeftHover.Source = new BitmapImage(App.BitmapsLr[1]);
            ImgRightHover.Source = new BitmapImage(App.BitmapsLr[3]);
        }

        public void Initialize(BSLRDown bslrDown)
        {
            _bslrDown = bslrDown;
        }

        /// <summary>
        /// Selects a side from code and notifies listeners the same way a click does.
        /// </summary>
        public void SetActive(bool isLeft)
        {
            Active(isLeft);
            Action();

            _isGenerateActive = false;
        }

        /// <summary>
        /// Selects a side without raising DoAction, but still updates BSLRDown. It also sets the
        /// generate lock, which blocks mouse input.
        /// </summary>
        public void ActiveGenerate(bool isLeft)
        {
            Active(isLeft);
            _isGenerateActive = true;

            UpdateBLDown();
        }

        /// <summary>
        /// Sets the flags exclusively and swaps the active image. It raises no notification.
        /// </summary>
        private void Active(bool isLeft)
        {
            if (isLeft)
            {
                IsLeftActive = true;
                IsRightActive = false;
                ImgActive.Source = BitmapLeftActive;
            }
            else
            {
                IsLeftActive = false;
                IsRightActive = true;
                ImgActive.Source = BitmapRightActive;
            }
        }

        private void DoClick(object sender, MouseEventArgs e)
        {
            if (_isActive)
            {
                // The position is taken relative to StackPanelView, so it is in the same
                // coordinates that Width and Height bound.
                ProcessClick(e.GetPosition(StackPanelView));
            }
        }

        /// <summary>
        /// Returns true only for points strictly inside the control whose background pixel has at
        /// least one nonzero byte, so a fully zero (transparent) pixel counts as outside.
        /// </summary>
        public bool IsInPoint(Point point)
        {
            if (IsGenerateActive == false)
            {
                if (point.X > 0 && point.X < Width && point.Y > 0 && point.Y < Height)
                {
                    if (ImgBackground.Source != null)
                    {
                        // Control coordinates are used directly as bitmap pixel coordinates,
                        // truncated toward zero. For example, the point (10.7, 5.2) reads pixel
                        // (10, 5).
                        CroppedBitmap cBitmap = new CroppedBitmap(ImgBackground.Source as BitmapSource, new Int32Rect((int)point.X, (int)point.Y, 1, 1));
                        byte[] pixels4 = new byte[4];
                        cBitmap.CopyPixels(pixels4, 4, 0);
                        return (0 != pixels4[3] + pixels4[2] + pixels4[1] + pixels4[0]);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clicks in the middle third are ignored. With Width 90, only x &lt; 30 or x &gt; 60 is
        /// handled. Clicking the side that is already selected deselects it and leaves neither side
        /// active.
        /// </summary>
        public void ProcessClick(Point point)
        {
            if (point.X < Width / 3 || point.X > (Width / 3 * 2))
            {
                if (IsInPoint(point) == true)
                {
                    if (point.X <= Width / 3)
                    {
                        if (IsLeftActive == true)
                        {
                            IsLeftActive = false;
                            ImgActive.Source = null;
                        }
                        else
                        {
                            if (IsRightActive == true)
                            {
                                IsRightActive = false;
                            }

                            IsLeftActive = true;

                            // The selected side never shows its hover image, because ProcessHover
                            // returns early for it.
                            Fnc.SetVisible(ImgLeftHover, Visibility.Hidden);

                            ImgActive.Source = BitmapLeftActive;
                        }
                    }
                    else
                    {
                        if (IsRightActive == true)
                        {
                            IsRightActive = false;
                            ImgActive.Source = null;
                        }
                        else
                        {
                            if (IsLeftActive == true)
                            {
                                IsLeftActive = false;
                            }

                            IsRightActive = true;

                            Fnc.SetVisible(ImgRightHover, Visibility.Hidden);

                            ImgActive.Source = BitmapRightActive;
                        }
                    }

                    // Runs after both selecting and deselecting. With nothing selected,
                    // UpdateBLDown resets BSLRDown.
                    Action();
                }
            }
        }

        private void DoMouseLeave(object sender, EventArgs e)
        {
            ProcessLeave();
        }

        public void ProcessLeave()
        {
            Fnc.SetVisible(ImgLeftHover, Visibility.Hidden);
            Fnc.SetVisible(ImgRightHover, Visibility.Hidden);
        }

        private void DoMouseMove(object sender, MouseEventArgs e)
        {
            ProcessHover(e.GetPosition(StackPanelView));
        }

        /// <summary>
        /// The middle third always restores the arrow cursor and hides both hover images, even
        /// while the control is inactive.
        /// </summary>
        public void ProcessHover(Point point)
        {
            if (point.X > Width / 3 && point.X < (Width / 3 * 2))
            {
                Cursor = System.Windows.Input.Cursors.Arrow;
                ProcessLeave();
                return;
            }

            if (_isActive == true)
            {
                if (IsInPoint(point) == true)
                {
                    Cursor = System.Windows.Input.Cursors.Hand;

                    if (point.X <= Width / 3)
                    {
                        // The selected side shows no hover highlight.
                        if (IsLeftActive == true)
                        {
                            return;
                        }

                        Fnc.SetVisible(ImgLeftHover, Visibility.Visible);
                    }
                    else
                    {
                        if (IsRightActive == true)
                        {
                            return;
                        }

                        Fnc.SetVisible(ImgRightHover, Visibility.Visible);
                    }
                }
                else
                {
                    Cursor = System.Windows.Input.Cursors.Arrow;

                    ProcessLeave();
                }
            }
        }

        /// <summary>
        /// Forwards a point from another source, but only when it lies strictly inside the
        /// control's bounds.
        /// </summary>
        public void ProcessMouseMoveFromRate(Point p)
        {
            if (p.X > 0 && p.X < Width && p.Y > 0 && p.Y < Height)
            {
                ProcessHover(p);
            }
        }

        /// <summary>
        /// Unlike DoClick, this path does not check _isActive. Only the generate lock, through
        /// IsInPoint, blocks it.
        /// </summary>
        public void ProcessMouseClickFromRate(Point p)
        {
            if (p.X > 0 && p.X < Width && p.Y > 0 && p.Y < Height)
            {
                ProcessClick(p);
            }
        }

        private void Action()
        {
            // Calls made from other threads are re-posted to the dispatcher, so DoAction and
            // BSLRDown updates run on the UI thread.
            if (!CheckAccess())
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(Action));
            }
            else
            {
                // The handler is copied to a local first, so the null check and the call see the
                // same delegate.
                Action action = DoAction;
                if (action != null)
                {
                    action();
                }

                UpdateBLDown();
            }
        }

        private void UpdateBLDown()
        {
            if (_bslrDown != null)
            {
                // SetLDown receives true for left and false for right. Reset is used when neither
                // side is selected.
                if (IsLeftActive == true || IsRightActive == true)
                {
                    _bslrDown.SetLDown(IsLeftActive);
                }
                else
                {
                    _bslrDown.Reset();
                }
            }
        }

        /// <summary>
        /// Shows the control and its active image, enables mouse input and lifts the generate lock.
        /// The current selection is left unchanged.
        /// </summary>
        public void Active()
        {
            Fnc.SetVisible(this, Visibility.Visible);
            Fnc.SetVisible(ImgActive, Visibility.Visible);

            _isActive = true;
            _isGenerateActive = false;
        }

        /// <summary>
        /// Disables mouse input but keeps the current selection and the active image.
        /// </summary>
        public void InActive()
        {
            _isActive = false;

            Cursor = System.Windows.Input.Cursors.Arrow;

            ProcessLeave();
        }

        /// <summary>
        /// Clears the selection and hides ImgActive. Selecting a side later sets its source but not
        /// its visibility, so it stays hidden until Active() is called.
        /// </summary>
        public void Reset()
        {
            IsLeftActive = false;
            IsRightActive = false;

            Fnc.SetVisible(ImgActive, Visibility.Hidden);
            Fnc.SetVisible(ImgLeftHover, Visibility.Hidden);
            Fnc.SetVisible(ImgRightHover, Visibility.Hidden);

            ImgActive.Source = null;

            Fnc.SetVisible(this, Visibility.Visible);
        }
    }
}
