/*
 * Shows a layer of 134 hidden picture items over a grid and, as the mouse moves, reveals the item
 * under the pointer, plays its sound and reports which item is hovered. Initialize must run first,
 * because it builds the items from App.Bitmaps134 and Fnc positions and hooks the volume slider
 * that every sound command reads. Mouse events feed ProcessPoint, which tracks one current item;
 * entering an item raises IndexChanged with its index plus one, while leaving all items raises -1,
 * stops sound and lowers the control's z-index from 1100 to 900.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BS134Index.xaml
    /// </summary>
    public partial class BS134Index : UserControl
    {
        /// <summary>
        /// Items are kept in creation order, so each item's place in the list equals its Index (0
        /// to 133), and ProcessPoint scans them in this order.
        /// </summary>
        private readonly List<BS134IndexItem> _indexs = new List<BS134IndexItem>();
        /// <summary>
        /// Holds the one item now shown, or null when the pointer is over none; while it is
        /// non-null, slider changes are also sent as volume updates.
        /// </summary>
        private BS134IndexItem _currentHoverItem = null;
        private BSVSliderControl _sliderControl = null;
        public event Action<int> IndexChanged = null;

        public BS134Index()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Can be called from a non-UI thread: off the dispatcher's thread it re-queues itself at
        /// Background priority, so the change takes effect later rather than at once.
        /// </summary>
        public void SetVisible(Visibility visible)
        {
            if (CheckAccess())
            {
                this.Visibility = visible;
            }
            else
            {
                // dispatch to UI thread
                Dispatcher.BeginInvoke(DispatcherPriority.Background,
                    new Action<Visibility>(SetVisible), visible);
            }
        }

        public void Initialize(BSVSliderControl sliderControl)
        {
            // Clears the list and removes every grid child after the first, so a repeated call
            // rebuilds the 134 items instead of adding a second set; child 0 is kept.
            _indexs.Clear();
            if (this.grdMain.Children.Count > 1)
            {
                this.grdMain.Children.RemoveRange(1, this.grdMain.Children.Count - 1);
            }
            // The count is fixed at 134, so App.Bitmaps134 must hold at least that many entries;
            // all items start Hidden.
            for (var i = 0; i < 134; i++)
            {
                var item = new BS134IndexItem
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    ImgUri = App.Bitmaps134[i],
                    Index = i,
                    Visibility = System.Windows.Visibility.Hidden
                };
                var startPoint = Fnc.Get134StartPoint(i);
                item.Margin = new Thickness(startPoint.X, startPoint.Y, 0, 0);
                this.grdMain.Children.Add(item);
                _indexs.Add(item);
                
            }
            // A repeated call lets go of the slider the previous call hooked.
            if (_sliderControl != null) _sliderControl.ValueChanged -= SliderControlValueChanged;
            _sliderControl = sliderControl;
            _sliderControl.ValueChanged += SliderControlValueChanged;
    
           
        }
        /// <summary>
        /// Only sends the slider value as a volume change while an item is hovered; with nothing
        /// hovered, the next Play command reads the value itself.
        /// </summary>
        private void SliderControlValueChanged()
        {
            if (_currentHoverItem != null)
            {
                var cmd = new SoundCmd
                    {
                    Dbr = _sliderControl.Value,
                    Action = CmdType.ChangeVolume
                };
                App.SoundInstance.PutCmd(cmd);
            }
        }
      
        public void Start()
        {
            this.SetVisible(Visibility.Visible);
        }
        /// <summary>
        /// Shifts to one-based numbers: item 0 is reported as 1 and item 133 as 134, which leaves
        /// -1 free to mean no item.
        /// </summary>
        public void SetInfoHover(int index)
        {
            OnIndexChanged(index+1);
        }
        public void OnIndexChanged(int index)
        {
            var handler = IndexChanged;
            if (handler != null)
            {
                handler(index);
            }
        }
        /// <summary>
        /// Performs the same reset as the no-hit branch of ProcessPoint: hide the item, report -1,
        /// clear it, stop sound and drop the z-index to 900.
        /// </summary>
        private void ViewMouseLeave(object sender, EventArgs e)
        {
            if (_currentHoverItem != null)
            {
                _currentHoverItem.SetVisible(Visibility.Hidden);
            }
            OnIndexChanged(-1);
            _currentHoverItem = null;
            ProcessSound( -1);
            Panel.SetZIndex(this, 900);
        }

        private void ViewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ProcessPoint(e.GetPosition(stackPanelView));
        }
        private void ProcessPoint(Point point)
        {

            bool isNon = false;
            foreach (var ele in _indexs)
            {
                // The first hit that differs from the current item replaces it. For example,
                // moving from item 5 into item 6 hides 5, shows 6, plays sound 6, raises
                // IndexChanged with 7 and raises the z-index to 1100.
                if (ele.IsInPoint(point))
                {
                    if (ele != _currentHoverItem)
                    {
                        if (_currentHoverItem != null)
                        {
                            _currentHoverItem.SetVisible(Visibility.Hidden);
                        }

                        _currentHoverItem = ele;
                        _currentHoverItem.SetVisible(Visibility.Visible);
                       
                        ProcessSound(_currentHoverItem.Index);
                        isNon = true;
                        SetInfoHover(_currentHoverItem.Index);
                        Panel.SetZIndex(this, 1100);
                        break;
                    }

                    // If the point is still in the current item, nothing changes and the scan goes
                    // on, so a later item that also contains the point would become current.
                    isNon = true;
                }
            }
            if (!isNon)
            {
                if (_currentHoverItem != null)
                {
                    _currentHoverItem.SetVisible(Visibility.Hidden);
                }
                OnIndexChanged(-1);
                _currentHoverItem = null;
                ProcessSound( -1);
                Panel.SetZIndex(this, 900);
            }
        }
        
        /// <summary>
        /// An index inside App.Sound134 plays that file at the slider volume for App.Lenght134; -1
        /// or any out-of-range value stops playback. This needs _sliderControl, which only
        /// Initialize sets.
        /// </summary>
        private void ProcessSound(int idx)
        {
            if (idx >= 0 && idx < App.Sound134.Count)
            {
                var cmd = new SoundCmd
                              {
                                  FilePath = new Uri(App.Sound134[idx], UriKind.RelativeOrAbsolute),
                                  Dbr = _sliderControl.Value,
                                  Action = CmdType.Play,
                                  Length = App.Lenght134
                              };
                App.SoundInstance.PutCmd(cmd);
            }
            else
            {
                App.SoundInstance.Stop();
            }
        }
        /// <summary>
        /// Stops sound before hiding the control; _currentHoverItem is left unchanged.
        /// </summary>
        public void Stop()
        {
            App.SoundInstance.Stop();
            this.SetVisible(Visibility.Hidden);
        }
        
      
    }
}
