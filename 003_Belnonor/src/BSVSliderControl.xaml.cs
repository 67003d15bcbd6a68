/*
 * Implements a vertical slider whose integer value is tied to the pixel height of imgValue and to
 * the top margin of the draggable imgFace. Dragging imgFace moves it by the mouse's vertical
 * offset, recomputes the value from the new height and raises ValueChanged. SetHeightSlider works
 * the other way, turning a value into a height and a margin. The public IsSelect flag gates both
 * paths, so Initialize and SetItem raise it before calling SetHeightSlider. Event handlers are
 * kept in one delegate field that is updated without locks.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSVSliderControl.xaml
    /// </summary>
    public partial class BSVSliderControl : UserControl
    {
        private const double PerValue = 2.8117647058823527; //239 / 85 ; 239 : Height of Base 84: max value, 
        /// <summary>
        /// While this is false, dragging does nothing and SetHeightSlider ignores its argument.
        /// </summary>
        public bool IsSelect = false;
        private int _value = 40; //Default
        private bool _dragModeEnabled = false;
        private Point _startDragPoint;
        private Action _valueChanged;
       
        
        #region Public methods
        public BSVSliderControl()
        {
            InitializeComponent();
        }

        public int Value
        {
            get { return this._value; }
        }

        /// <summary>
        /// Each accessor reads the current delegate and builds the combined or reduced one. It
        /// retries if CompareExchange finds that another thread replaced the field in between, so
        /// concurrent subscriptions are not lost.
        /// </summary>
        public event Action ValueChanged
        {
            add
            {
                Action action;
                Action oldAction;

                do
                {
                    oldAction = this._valueChanged;
                    action = (Action)Delegate.Combine(oldAction, value);
                } while (System.Threading.Interlocked.CompareExchange<Action>(ref this._valueChanged, action, oldAction) != oldAction);
            }

            remove
            {
                Action action;
                Action oldAction;

                do
                {
                    oldAction = this._valueChanged;
                    action = (Action)Delegate.Remove(oldAction, value);
                } while (System.Threading.Interlocked.CompareExchange<Action>(ref this._valueChanged, action, oldAction) != oldAction);
            }
        }

        /// <summary>
        /// IsSelect is raised only for this call, so the default of 40 is applied even to an
        /// inactive slider, and is then set back to false.
        /// </summary>
        public void Initialize()
        {
            IsSelect = true;
            SetHeightSlider(40);
            IsSelect = false;
        }

        //button control slider 
        private void imgFace_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _dragModeEnabled = true;
            _startDragPoint = e.GetPosition(imgFace);
        }
      
        private void imgFace_MouseUp(object sender, MouseButtonEventArgs e)
        {
            _dragModeEnabled = false;
            // At the top of the track (Top 0), the computed value is 239 / PerValue, about 85, one
            // past the maximum, so releasing pulls it back to 84.
            if (_value >= 85L)
            {
                this._value = 84;
                SetHeightSlider(84);
            }
        }

        private void imgFace_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragModeEnabled && IsSelect)
            {
                Point point = e.GetPosition(imgFace);
                // The offset is measured from the press point in imgFace coordinates, and zero
                // means there was no vertical movement.
                int delta = (int)(point.Y - _startDragPoint.Y);
                if (delta == 0)
                    return;//Ignore
                MoveSlider(delta);
                CalculateSliderValue();

                OnValueChanged();
            }
        }

        private void OnValueChanged()
        {
            if (_valueChanged != null)
            {
                _valueChanged();
            }
        }

        private void CalculateSliderValue()
        {

            // Inverse of SetHeightSlider: a height of 126 gives 113 / PerValue ≈ 40.19, truncated
            // to 40. A smaller height means a larger value.
            double v= (239 - imgValue.Height) / PerValue;
              
            _value = (int)v;

        }

        private void MoveSlider(int delta)
        {
            // Top is clamped to the range from 0 to the control height minus the knob height, so
            // the knob stays in the track. imgValue then takes the same height, keeping the filled
            // part flush with the knob.
            double Top = imgFace.Margin.Top + delta;
            if (Top < 0)
                Top = 0;
            else if (Top > this.Height - imgFace.Height) // Di chuyen vuot qua gioi han cho phep
                Top = this.Height - imgFace.Height;

            imgFace.Margin = new Thickness(imgFace.Margin.Left, Top, imgFace.Margin.Right, imgFace.Margin.Bottom);
            imgValue.Height = imgFace.Margin.Top;
            
        }

        public void SetHeightSlider(int value)
        {
            // Calls from other threads are queued to the UI thread and return at once, so the
            // value is applied later, asynchronously.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action<int>(SetHeightSlider), value);
                return;
            }
            if (IsSelect)
            {
                _value = value;
                // For a value of 40: 239 - 40 × PerValue ≈ 126.53, which is stored as 126.
                double newPosition = (239 - value * PerValue);
                imgValue.Height = (int)newPosition;

                imgFace.Margin = new Thickness(imgFace.Margin.Left, imgValue.Height, imgFace.Margin.Right, imgFace.Margin.Bottom);

                OnValueChanged();
            }
        }

        /// <summary>
        /// This only takes effect if IsSelect is already true.
        /// </summary>
        public void SetDefault()
        {
            SetHeightSlider(40);
        }

        private void imgFace_MouseLeave(object sender, MouseEventArgs e)
        {
            _dragModeEnabled = false;
            // Same clamp as on mouse up, because leaving the knob also ends the drag.
            if (_value >= 85L)
            {
                this._value = 84;
                SetHeightSlider(84);
            }
        }

        public void SetItem(BS9IndexItem item, bool isLeft)
        {
            // A non-null item leaves the slider selected at item.Dbr. A null item resets it to 40
            // and leaves it unselected.
            if (item != null)
            {
                IsSelect = true;
                SetHeightSlider(item.Dbr);
            }
            else
            {

                IsSelect = true;
                SetHeightSlider(40);
                IsSelect = false;
            }
        }

        public void Active()
        {
            IsSelect = true;
        }
        public void InActive()
        {
            IsSelect = false;
        }

        /// <summary>
        /// The cursor shows whether dragging is enabled.
        /// </summary>
        public void ChangeState(bool isActive)
        {
            if (isActive)
            {
                this.Cursor = Cursors.Hand;
                Active();
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                InActive();
            }
        }
        #endregion
    }
}
