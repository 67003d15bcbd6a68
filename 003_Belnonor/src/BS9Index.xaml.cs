/*
 * Shows nine clickable image items in a grid, tracks which ones the user has selected, and keeps
 * one "playing" item whose level is tied to a vertical slider and mirrored to a slider page.
 * Initialize must run first: it hooks the slider, rebuilds the nine items and subscribes to their
 * Blink and Selected events. Mouse moves and clicks are tested against the items in _items first,
 * then against SelectedItems, and each search stops at the first hit. Assigning PlayingItem is the
 * central step: it updates the IsPlaying flags, the slider and the page, and raises IndexChanged,
 * Rate or StopRate. Slider changes write the new value into the playing item and queue a
 * ChangeVolume sound command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BS9Index.xaml
    /// </summary>
    public partial class BS9Index
    {
        /// <summary>
        /// The nine items created by Initialize; ClearSelectedItems appends any selected item that
        /// is not already here, so the count can grow past nine.
        /// </summary>
        private readonly List<BS9IndexItem> _items = new List<BS9IndexItem>();
        /// <summary>
        /// Kept free of duplicates because ItemSelected and ItemBlink check Contains before adding;
        /// BSUtils.UserDataDbrStr reads this list directly.
        /// </summary>
        public List<BS9IndexItem> SelectedItems = new List<BS9IndexItem>();

        /// <summary>
        /// Each assignment to IsBlink sets _isBlinkBack to false and _opacity to zero, so a new
        /// blink state always starts from opacity zero.
        /// </summary>
        private bool _isBlink;
        private bool _isBlinkBack;
        private bool _isLeft;
        /// <summary>
        /// Set by PlayGenerate and cleared by Start; while it is true the mouse move, leave and
        /// click handlers do nothing.
        /// </summary>
        private bool _isPlayingGenerate;
        private float _opacity;
        private BS9IndexItem _playingItem;
        /// <summary>
        /// Assigned in Initialize; the PlayingItem setter and SliderControlValueChanged use it
        /// without a null check, so Initialize must run before any playback call.
        /// </summary>
        private BSVSliderControl _sliderControl;

        private BSLRSliderPage _sliderPage;

        public BS9Index()
        {
            InitializeComponent();
        }

        public bool IsLeft
        {
            get { return _isLeft; }
        }

        /// <summary>
        /// Returns the selected item with the highest Dbr, taking the first in selection order on a
        /// tie; for example Dbr values 3, 7, 7 give the first 7. It returns null when nothing is
        /// selected.
        /// </summary>
        public BS9IndexItem MaxItem
        {
            get
            {
                return
                    SelectedItems.FirstOrDefault(
                        p => p.Dbr == SelectedItems.Max(m => m.Dbr));
            }
        }

        public BS9IndexItem PlayingItem
        {
            get { return _playingItem; }
            // The old item's flag is cleared before the new item, which may be null, is passed to
            // the slider control. The page is updated only for a non-null item. The setter raises
            // its events even when the value does not change, so the hover paths compare before
            // assigning.
            private set
            {
                if (_playingItem != null)
                {
                    _playingItem.IsPlaying = false;
                }
                _playingItem = value;
                _sliderControl.SetItem(_playingItem, _isLeft);

                SetSliderPageValue();

                if (_playingItem != null)
                {
                    _playingItem.IsPlaying = true;
                    // Listeners receive a one-based index, so item 0 is reported as 1 and "none"
                    // (-1) as 0.
                    OnIndexChanged(_playingItem.Index);
                    IsBlink = true;
                    OnRate();
                }
                else
                {
                    OnStopRate();
                    OnIndexChanged(-1);
                    IsBlink = false;
                }
            }
        }

        public bool IsBlink
        {
            get { return _isBlink; }
            private set
            {
                _isBlinkBack = false;
                _opacity = 0.0f;
                _isBlink = value;
            }
        }

        public event Action<BS9Index> Rate;

        public event Action StopRate;

        public event Action<BS9IndexItem> SelectedItemChanged;

        public event Action<int> IndexChanged;

        /// <summary>
        /// When called off the UI thread, the call is queued at Background priority and returns at
        /// once, so the visibility changes later.
        /// </summary>
        public void SetVisible(Visibility visible)
        {
            if (!(CheckAccess()))
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action<Visibility>(SetVisible), visible);
                return;

            }

            Visibility = visible;
        }

        public void Start()
        {
            _isPlayingGenerate = false;
            SetVisible(Visibility.Visible);
            // Resumes on the last-selected item; if there is none, the setter gets null and raises
            // StopRate.
            PlayingItem = SelectedItems.LastOrDefault(p => p.IsLastSelected);
        }

        public void Stop()
        {
            SetVisible(Visibility.Hidden);
            PlayingItem = null;
            OnIndexChanged(-1);
        }

        public void Pause()
        {
            SetVisible(Visibility.Hidden);
            PlayingItem = null;
            OnIndexChanged(-1);
        }

        /// <summary>
        /// Only queues a Pause or Resume command on App.SoundInstance; visibility and PlayingItem
        /// stay as they are.
        /// </summary>
        public void PauseGenerate(bool isPause)
        {
            var cmd = new SoundCmd();
            if (isPause)
            {
                cmd.Action = CmdType.Pause;
            }
            else
            {
                cmd.Action = CmdType.Resume;
            }
            App.SoundInstance.PutCmd(cmd);
        }

        /// <summary>
        /// Stop hides the control and clears playback first; if the item is not selected, the
        /// control stays hidden with nothing playing.
        /// </summary>
        public void PlayGenerate(BS9IndexItem item)
        {
            Stop();
            if (SelectedItems.Contains(item))
            {
                SetVisible(Visibility.Visible);
                _isPlayingGenerate = true;
                PlayingItem = item;
            }
        }

        /// <summary>
        /// On leaving the panel, playback falls back to the item flagged IsLastSelected; the
        /// comparison keeps the events from firing again when nothing changes.
        /// </summary>
        private void ViewMouseLeave(object sender, EventArgs e)
        {
            if (!_isPlayingGenerate)
            {
                stackPanelView.Cursor = Cursors.Arrow;

                BS9IndexItem lastSelectedItem = SelectedItems.FirstOrDefault(p => p.IsLastSelected);

                if (lastSelectedItem != PlayingItem)
                {
                    PlayingItem = lastSelectedItem;
                }
            }
        }

        // When Play_Generate button is active then do not check the mouse event. 
        private void ViewMouseMove(object sender, MouseEventArgs e)
        {
            if (!_isPlayingGenerate)
            {
                ProcessHover(e.GetPosition(stackPanelView));
            }
        }

        /// <summary>
        /// HandleHover lets each item decide whether the point hits it. When nothing is hit, the
        /// cursor goes back to Arrow and playback returns to the last-selected item.
        /// </summary>
        private void ProcessHover(Point point)
        {
            bool retVal = false;

            foreach (BS9IndexItem item in _items)
            {
                retVal = item.HandleHover(point);
                if (retVal)
                {
                    break;
                }
            }

            if (!retVal)
            {
                foreach (BS9IndexItem item in SelectedItems)
                {
                    retVal = item.HandleHover(point);
                    if (retVal)
                    {
                        break;
                    }
                }
            }

            if (retVal)
            {
                stackPanelView.Cursor = Cursors.Hand;
            }
            else
            {
                stackPanelView.Cursor = Cursors.Arrow;
                BS9IndexItem lastSelectedItem = SelectedItems.LastOrDefault(p => p.IsLastSelected);

                if (PlayingItem != lastSelectedItem)
                {
                    PlayingItem = lastSelectedItem;
                }
            }
        }

        private void ViewMouseClick(object sender, MouseButtonEventArgs e)
        {
            if (!_isPlayingGenerate)
            {
                ProcessClick(e.GetPosition(stackPanelView));
            }
        }

        /// <summary>
        /// The item that accepts the click is reported through SelectedItemChanged. SelectedItems
        /// itself changes only through the items' Selected and Blink events.
        /// </summary>
        public void ProcessClick(Point point)
        {
            bool retVal = false;

            foreach (BS9IndexItem item in _items)
            {
                retVal = item.HandleClick(point);
                if (retVal)
                {
                    OnSelectedItemChanged(item);
                    break;
                }

            }

            if (!retVal)
            {
                foreach (BS9IndexItem item in SelectedItems)
                {
                    retVal = item.HandleClick(point);
                    if (retVal)
                    {
                        OnSelectedItemChanged(item);
                        break;
                    }
                }
            }

            // Gives the hand cursor only if some item accepted the click.
            stackPanelView.Cursor = retVal ? Cursors.Hand : Cursors.Arrow;
        }

        public void Initialize(BSVSliderControl sliderControl, BSLRSliderPage sliderPage, bool isLeft)
        {
            _isLeft = isLeft;
            _sliderPage = sliderPage;
            // A repeated call lets go of the slider the previous call hooked.
            if (_sliderControl != null) _sliderControl.ValueChanged -= SliderControlValueChanged;
            _sliderControl = sliderControl;
            _sliderControl.ValueChanged += SliderControlValueChanged;
            // The grid's first two children are kept and anything after them is removed; for
            // example, with 11 children, RemoveRange(2, 9) leaves two.
            if (grdMain.Children.Count > 2)
            {
                grdMain.Children.RemoveRange(2, grdMain.Children.Count - 2);
            }

            _items.Clear();
            // Creates one item for each index from 0 to 8, with its bitmap taken from
            // App.Bitmaps9[i] and its top-left margin from Fnc.Get9StartPoint.
            for (int i = 0; i < 9; i++)
            {
                var image = new BS9IndexItem
                {
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    SourceImage = new BitmapImage(App.Bitmaps9[i]),
                    Index = i,
                    IsLeft = _isLeft
                };

                Point point = Fnc.Get9StartPoint(image.Index);
                image.Margin = new Thickness(point.X, point.Y, 0, 0);

                grdMain.Children.Add(image);

                _items.Add(image);
                image.Blink += ItemBlink;

                image.Selected += ItemSelected;
            }
        }

        /// <summary>
        /// Keeps at most one item in SelectedItems flagged IsLastSelected: all flags are cleared
        /// before the chosen item is flagged.
        /// </summary>
        private void ItemSelected(BS9IndexItem obj)
        {
            foreach (BS9IndexItem item in SelectedItems)
            {
                item.IsLastSelected = false;
            }

            if (!SelectedItems.Contains(obj))
            {
                SelectedItems.Add(obj);
            }
            obj.IsLastSelected = true;
        }

        /// <summary>
        /// Does nothing while no item is playing; the command's weight comes from the playing
        /// item's index through Fnc.Get9IndexWeight.
        /// </summary>
        private void SliderControlValueChanged()
        {
            if (_playingItem != null)
            {
                _playingItem.Dbr = _sliderControl.Value;

                var cmd = new SoundCmd
                {
                    Dbr = _sliderControl.Value,
                    Weight = Fnc.Get9IndexWeight(_playingItem.Index),
                    Action = CmdType.ChangeVolume
                };

                App.SoundInstance.PutCmd(cmd);

                SetSliderPageValue();
            }
        }

        /// <summary>
        /// The sender is added to SelectedItems only if it reports IsSelected, but it becomes the
        /// playing item in either case.
        /// </summary>
        private void ItemBlink(BS9IndexItem sender)
        {
            if (sender.IsSelected)
            {
                if (!SelectedItems.Contains(sender))
                {
                    SelectedItems.Add(sender);
                }
            }

            PlayingItem = sender;
        }

        public void OnIndexChanged(int index)
        {
            var handler = IndexChanged;
            if (handler != null) 
                handler(index + 1);
        }

        /// <summary>
        /// Clearing PlayingItem first raises StopRate and IndexChanged(0). Merging the selected
        /// items into _items lets the loop stop blinking and reset every item that was in either
        /// list.
        /// </summary>
        public void ClearSelectedItems()
        {
            PlayingItem = null;

            _items.AddRange(SelectedItems.Except(_items));
            
            SelectedItems.Clear();

            foreach (var p in _items)
            {
                p.StopBlink();
                p.Reset();
            }
        }

        /// <summary>
        /// Requires _sliderPage from Initialize; the call is skipped while nothing is playing.
        /// </summary>
        private void SetSliderPageValue()
        {
            if (_playingItem != null)
            {
                _sliderPage.SetValue(_playingItem.Dbr, _playingItem.Index, _isLeft);
            }
        }

        /// <summary>
        /// Passes this to subscribers, so they can read IsLeft, MaxItem and SelectedItems.
        /// </summary>
        public void OnRate()
        {
            var handler = Rate;

            if (handler != null) handler(this);
        }

        public void OnStopRate()
        {
            var handler = StopRate;
            if (handler != null) handler();
        }

        public void OnSelectedItemChanged(BS9IndexItem item)
        {
            var handler = SelectedItemChanged;
            if (handler != null) handler(item);
        }
    }
}
