/*
 * A horizontal slider user control: dragging the imgFader image moves it by changing its left
 * margin, which is clamped to the control width minus the image width. Each drag step maps that
 * margin back to an integer from 0 to _maxSliderValue, stores it in _value and raises
 * ValueChanged. SetLeftSlider goes the other way and places the knob for a given value. Drag state
 * lives in _dragModeEnabled and _startDragPoint; mouse down sets it, and mouse up or leaving the
 * image clears it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSHSliderControl.xaml
    /// </summary>
    public partial class BSHSliderControl : UserControl
    {
        private bool _dragModeEnabled = false;
        private Point _startDragPoint;
        private double _maxSliderValue = 100;
        private int _value = 100;

        public BSHSliderControl()
        {
            InitializeComponent();
            // Places the knob for 100, matching the initial _value.
            this.SetLeftSlider(100);

        }

        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Only stores the number; it neither moves the knob nor raises ValueChanged.
                _value = value;
            }
        }

        public double MaxSliderValue
        {
            get
            {
                return _maxSliderValue;
            }
            set
            {
                _maxSliderValue = value;
            }
        }

        public event Action ValueChanged;

        private void imgFader_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _dragModeEnabled = true;
            // The grab point is relative to the image, and the image itself moves during the drag.
            _startDragPoint = e.GetPosition(imgFader);
        }

        private void imgFader_MouseLeave(object sender, MouseEventArgs e)
        {
            _dragModeEnabled = false;
        }

        private void imgFader_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragModeEnabled)
            {
                Point currentPosition = e.GetPosition(imgFader);
                // Because positions are taken relative to the moving image, delta is the cursor's
                // offset from the grab point. Shifting the image by delta keeps the grab point
                // under the cursor. Moves under one pixel truncate to 0 and are ignored.
                int delta = (int)(currentPosition.X - _startDragPoint.X);
                if (delta == 0)
                    return;

                this.MoveSlider(delta);
                this.CalculateSliderValue();

                this.OnValueChanged();
            }
        }
        
        public void OnValueChanged()
        {
            // Copying to a local keeps the null check and the call on the same handler list.
            var delegateHandle = this.ValueChanged;
            if (delegateHandle != null)
                delegateHandle();
        }

        private void MoveSlider(int delta)
        {
            double value = imgFader.Margin.Left + delta;
            if(value <0)
                value = 0;
            else if( value > (this.Width - imgFader.Width))
                value = this.Width - imgFader.Width;

            // Only the left margin changes; the other three sides are kept.
            imgFader.Margin = new Thickness(value, imgFader.Margin.Top, imgFader.Margin.Right, imgFader.Margin.Bottom);
        }

        private void imgFader_MouseUp(object sender, MouseButtonEventArgs e)
        {
            _dragModeEnabled = false;
        }

        private void CalculateSliderValue()
        {
            double ratio = (this.Width - imgFader.Width) / _maxSliderValue;
            // Example: Width 200, image 20, max 100 gives ratio 1.8, and margin 90 gives 100 -
            // (180 - 90) / 1.8 = 50. Margin 0 gives 0, and margin 180 gives 100.
            double result = _maxSliderValue - ((this.Width - imgFader.Width - (float)imgFader.Margin.Left) / ratio);
            _value = (int) result;
        }

        public void SetLeftSlider(int value)
        {
            if (!this.CheckAccess())
            {
                // Off the UI thread, the call is queued and returns at once, so the knob moves
                // later.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action<int>(this.SetLeftSlider), value);
                return;
            }

            double ratio = ( (float)this.Width - imgFader.Width ) / _maxSliderValue;
            // Example: with the sizes above, value 50 gives margin 1.8 * 50 = 90.
            double result = (ratio * value);

            // With a maximum of 0 the ratio is infinite and value 0 gives NaN: the knob stays left.
            if (result < 0 || double.IsNaN(result))
                result = 0;
            else if (result > (this.Width - imgFader.Width))
                result = this.Width - imgFader.Width;

            imgFader.Margin = new Thickness(result, imgFader.Margin.Top, imgFader.Margin.Right, imgFader.Margin.Bottom);
        }
    }
}
