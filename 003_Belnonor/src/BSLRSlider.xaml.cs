/*
 * A vertical slider whose thumb, imgFace, is positioned by its top margin, either by dragging it
 * or through SetHeightSlider with a value from 0 to 85. The height of imgValue and the top of
 * imgFaderLight follow the thumb. A BackgroundWorker pulses imgFaderLight's opacity while the
 * fader light is on and posts each change to the dispatcher. ShowFaderLight starts or stops that
 * loop, and the loop exits only when _isFaderLight becomes false. When _isCancelled is set,
 * RunWorkerCompleted starts the loop again.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSLRSlider.xaml
    /// </summary>
    public partial class BSLRSlider : UserControl
    {
        /// <summary>
        /// A value of 85 puts the thumb at the top (margin 0), and 0 puts it at the bottom.
        /// </summary>
        private const double MaxSliderValue = 85;
        private readonly BackgroundWorker _backgroundWorker;

        /// <summary>
        /// Shared between the worker loop and its runs. It is never reset, so a restarted pulse
        /// continues from the last opacity.
        /// </summary>
        private float _opacity = 1;
        private bool _dragModeEnabled;
        private bool _isCancelled;
        private bool _isFaderLight;
        private Point _startDragPoint;

        public BSLRSlider()
        {
            InitializeComponent();
            // Places the thumb at 40 of the 0–85 range.
            SetHeightSlider(40);

            _backgroundWorker = new BackgroundWorker {WorkerSupportsCancellation = true};
            _backgroundWorker.DoWork += SetFaderLight;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;

            ShowFaderLight(false);
        }

        /// <summary>
        /// Restarts the pulse when a restart was requested while the worker was busy.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_isCancelled)
            {
                _isCancelled = false;
                _backgroundWorker.RunWorkerAsync();
            }
        }

        private void imgFace_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _dragModeEnabled = true;
            _startDragPoint = e.GetPosition(imgFace);
        }

        private void imgFace_MouseUp(object sender, MouseButtonEventArgs e)
        {
            _dragModeEnabled = false;
        }

        private void imgFace_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragModeEnabled)
            {
                Point currentDragPoint = e.GetPosition(imgFace);
                // The position is measured relative to imgFace, which moves with each step, so
                // delta is the offset from the grab point rather than a running total. Truncating
                // to int ignores movements under one pixel.
                int delta = (int) (currentDragPoint.Y - _startDragPoint.Y);
                if (delta == 0)
                {
                    return;
                }

                MoveSlider(delta);
            }
        }

        /// <summary>
        /// Clamps the top between 0 and Height - imgFace.Height. imgValue's height equals the top,
        /// so it fills the space above the thumb.
        /// </summary>
        private void MoveSlider(int delta)
        {
            double top = imgFace.Margin.Top + delta;
            if (top < 0)
            {
                top = 0;
            }
            else if (top > Height - imgFace.Height)
            {
                top = Height - imgFace.Height;
            }

            imgFace.Margin = new Thickness(imgFace.Margin.Left, top, imgFace.Margin.Right, imgFace.Margin.Bottom);
            imgValue.Height = imgFace.Margin.Top;
            imgFaderLight.Margin = new Thickness(imgFaderLight.Margin.Left, top, imgFaderLight.Margin.Right, imgFaderLight.Margin.Bottom);
        }

        private void imgFace_MouseLeave(object sender, MouseEventArgs e)
        {
            _dragModeEnabled = false;
        }

        public void SetHeightSlider(int value) //0-85
        {
            if (!CheckAccess())
            {
                // Off-thread calls are queued to the dispatcher with the same value.
                Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action<int>(SetHeightSlider), value);
            }
            else
            {
                // With Height 125 and imgFace.Height 40, PixelsInUnit is 85/85 = 1. A value of 40
                // gives Top 85 - 40 = 45, 85 gives 0, and 0 gives 85. Values outside the range are
                // clamped.
                double PixelsInUnit = ((float)Height - imgFace.Height) / MaxSliderValue;
                double Top = (float)Height - imgFace.Height - (PixelsInUnit * value);

                if (Top < 0)
                {
                    Top = 0;
                }
                else if (Top > Height - imgFace.Height)
                {
                    Top = Height - imgFace.Height;
                }

                imgFace.Margin = new Thickness(imgFace.Margin.Left, Top, imgFace.Margin.Right, imgFace.Margin.Bottom);
                imgValue.Height = imgFace.Margin.Top;
                imgFaderLight.Margin = new Thickness(imgFaderLight.Margin.Left, Top, imgFaderLight.Margin.Right, imgFaderLight.Margin.Bottom);
            }
        }

        public void ShowFaderLight(bool isFader)
        {
            if (isFader)
            {
                imgFaderLight.Visibility = Visibility.Visible;
                _isFaderLight = true;

                if (_backgroundWorker.IsBusy)
                {
                    _isCancelled = true;
                    _backgroundWorker.CancelAsync();
                }
                else
                {
                    _backgroundWorker.RunWorkerAsync();
                }
            }
            else
            {
                imgFaderLight.Visibility = Visibility.Hidden;
                _isFaderLight = false;
                // Clearing _isFaderLight ends the worker loop after its current sleep.
                _backgroundWorker.CancelAsync();

                SetOpacityImage(imgFaderLight, 0);
            }
        }

        /// <summary>
        /// Runs on the worker thread and steps the opacity by 0.1 every 100 ms. Starting from 1,
        /// the first step gives 1.1 and flips the step to -0.1. The values then fall by tenths
        /// until one reaches 0 or below, and the step flips back.
        /// </summary>
        private void SetFaderLight(object sender, DoWorkEventArgs e)
        {
            float opty = 0.1f;

            while (_isFaderLight)
            {
                _opacity += opty;

                if (_opacity <= 0)
                {
                    opty = 0.1f;
                }
                else if (_opacity >= 1)
                {
                    opty = -0.1f;
                }

                SetOpacityImage(imgFaderLight, _opacity);
                Thread.Sleep(100);
            }
        }

        private void SetOpacityImage(Image img, float opacity)
        {
            if (CheckAccess())
            {
                img.Opacity = opacity;
            }
            else
            {
                // Posted at Background priority so that opacity updates from the worker reach the
                // UI thread.
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<Image, float>(SetOpacityImage), img, opacity);
            }
        }

        public void SetImageVisibility(bool visibility)
        {
            if (CheckAccess())
            {
                // Hidden, not Collapsed, so the control keeps its layout space.
                Visibility = visibility ? Visibility.Visible : Visibility.Hidden;
            }
            else
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<bool>(SetImageVisibility), visibility);
            }
        }
    }
}
