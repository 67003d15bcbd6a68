/*
 * Shows a paged history of usage entries as two rows of nine vertical sliders, left and right,
 * under a label that either ticks with the current time or shows the timestamp of the entry on
 * view. Initialize must run first: it stores the list, skins the controls, points the page index
 * and the horizontal slider's range at the last entry, and subscribes the paging handlers and the
 * shared App.HgTimer tick. The paging buttons and the horizontal slider move _indexPage and hand
 * it to SetValueLRSlider, which draws that entry and takes the page out of live-clock mode by
 * clearing _isCurrentPage. Public methods also let other code set single slider heights and fader
 * lights directly, apart from the stored list, and a click on the panel opens a BSResult dialog
 * over the same list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Belnonor
{
    public partial class BSLRSliderPage : UserControl
    {
        /// <summary>
        /// List passed to Initialize; each entry supplies a Timestamp plus nine Left and nine Right
        /// values. Paging handlers are only subscribed when it is non-null, so they may read Count
        /// without a null check.
        /// </summary>
        private List<UsageInfo> _bsUsageGraph;
        /// <summary>
        /// Index of the entry on view, kept between 0 and Count - 1 by the paging handlers.
        /// Initialize starts it at Count - 1; for an empty list that is -1.
        /// </summary>
        private int _indexPage;
        /// <summary>
        /// True while the date label follows the clock; SetValueLRSlider clears it the first time
        /// it draws an entry, which freezes the label on that entry's timestamp.
        /// </summary>
        bool _isCurrentPage;
        public BSLRSliderPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting this true lets the next timer tick overwrite the label with the current time
        /// again; setting it false stops the clock without redrawing anything.
        /// </summary>
        public bool IsCurrentPage
        {
            get { return _isCurrentPage; }
            set { _isCurrentPage = value; }
        }

        /// <summary>
        /// Raised when Next is pressed on the last entry and whenever the first-page button is
        /// pressed; with no subscriber nothing happens.
        /// </summary>
        public event Action FirstPageAction;
        public void Initialize(List<UsageInfo> usageGraph)
        {
            _bsUsageGraph = usageGraph;
            // Only the right-hand row of sliders gets its face and background images here; the
            // left row is not touched by this method.
            bSRSlider1.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider1.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            bSRSlider2.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider2.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            bSRSlider3.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider3.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            bSRSlider4.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider4.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            bSRSlider5.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider5.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            bSRSlider6.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider6.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            bSRSlider7.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider7.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            bSRSlider8.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider8.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            bSRSlider9.imgFace.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_fader.png", UriKind.RelativeOrAbsolute));
            bSRSlider9.imgSlider.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/R_sliderbg.png", UriKind.RelativeOrAbsolute));
            // Each paging button gets a pair of image paths, one for EnterImage and one for
            // LeaveImage, for that control to switch between.
            bSImageEndPage.LeaveImage = @"/HG;component/Images/slider/btnEndSlider_none.png";
            bSImageEndPage.EnterImage = @"/HG;component/Images/slider/btnEndSlider.png";
            bSImagePrevPage.LeaveImage = @"/HG;component/Images/slider/btnPrevPage_none.png";
            bSImagePrevPage.EnterImage = @"/HG;component/Images/slider/btnPrevPage.png";
            bSImageFirstPage.LeaveImage = @"/HG;component/Images/slider/btnFristSlider_none.png";
            bSImageFirstPage.EnterImage = @"/HG;component/Images/slider/btnFristSlider.png";
            bSImageNextPage.LeaveImage = @"/HG;component/Images/slider/btnNextPage_none.png";
            bSImageNextPage.EnterImage = @"/HG;component/Images/slider/btnNextPage.png";
            // With a null list no paging or slider handler is attached, so the buttons and
            // horizontal slider do nothing on this page.
            if (_bsUsageGraph != null)
            {
                // Example: a list of 5 entries sets _indexPage to 4 and the slider maximum to 4,
                // so the page opens at the last entry; an empty list gives -1 for both.
                _indexPage = _bsUsageGraph.Count - 1;
                bSHSliderControl.MaxSliderValue = _bsUsageGraph.Count - 1;
                bSHSliderControl.ValueChanged += BShSliderControlValueChanged;
                bSImageEndPage.MouseDown += bSImageEndPage_MouseDown;
                bSImagePrevPage.MouseDown += bSImagePrevPage_MouseDown;
                bSImageFirstPage.MouseDown += bSImageFirstPage_MouseDown;
                bSImageNextPage.MouseDown += bSImageNextPage_MouseDown;
            }
            else
            {
                // A null list leaves the horizontal slider with a zero maximum and _indexPage at
                // its default of 0.
                bSHSliderControl.MaxSliderValue = 0;
            }
            // The page always starts in live-clock mode, even though no entry has been drawn yet.
            _isCurrentPage = true;
            // Each call to Initialize adds another tick subscription and, when the list is
            // non-null, another set of button and slider handlers. Calling it more than once makes
            // each handler run that many times. Unloading the page, as logout does, removes the tick.
            App.HgTimer.Tick += BelnonorTimerTick;
            Unloaded += delegate { App.HgTimer.Tick -= BelnonorTimerTick; };
        }

        private void BelnonorTimerTick(object sender, EventArgs e)
        {
            // Only live mode updates the label; once an entry is on view the tick does nothing, so
            // the entry's timestamp stays put.
            if (_isCurrentPage)
            {
                DateTime time = DateTime.Now;
                // The pattern gives day-month-two-digit-year and a 12-hour clock with an AM/PM
                // designator, for example 07-03-24 02:15:09 PM.
                string belnonorDTime = string.Format(time.ToString("dd-MM-yy hh:mm:ss tt"));

                // Goes through SetTextLable so the label is written on the thread that owns it.
                SetTextLable(lbDateTime, belnonorDTime);
            }
        }

        public void SetTextLable(Label lb, string lbText)
        {
            // CheckAccess is true on the control's own dispatcher thread, where the label can be
            // written directly.
            if (CheckAccess())
            {
                lb.Content = lbText;
            }
            else
            {
                // From any other thread the same method is queued on the control's dispatcher at
                // Background priority, so the write happens later and runs through the CheckAccess
                // branch there.
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<Label, string>(SetTextLable), lb, lbText);
            }
        }

        private void bSImageNextPage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // On the last entry Next does not wrap or move; it raises FirstPageAction instead.
            // Example: with 5 entries and _indexPage 4, the index stays 4 and only the event
            // fires.
            if (_indexPage == _bsUsageGraph.Count - 1)
                OnFirstPageAction();
            else
            {
                // Otherwise the index steps one toward Count - 1, the horizontal slider is moved
                // to match, and that entry is drawn.
                _indexPage++;
                bSHSliderControl.SetLeftSlider(_indexPage);
                SetValueLRSlider(_indexPage);
            }
        }

        private void bSImageFirstPage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Jumps to the last entry, the same place Initialize starts from, and moves the
            // horizontal slider there.
            _indexPage = _bsUsageGraph.Count - 1;
            bSHSliderControl.SetLeftSlider(_indexPage);
            // No entry is drawn here; what the page shows next is left to the FirstPageAction
            // subscribers.
            OnFirstPageAction();
        }

        private void bSImagePrevPage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Steps one toward index 0. Example: from 0 the decrement gives -1, which is put back
            // to 0 and nothing is redrawn, so Prev on the first entry has no visible effect.
            _indexPage--;
            if (_indexPage == -1)
            {
                _indexPage = 0;
            }
            else
            {
                bSHSliderControl.SetLeftSlider(_indexPage);
                SetValueLRSlider(_indexPage);
            }
        }

        private void bSImageEndPage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Jumps to index 0 and draws it, the opposite end from the first-page button.
            _indexPage = 0;
            bSHSliderControl.SetLeftSlider(_indexPage);
            SetValueLRSlider(_indexPage);
        }

        private void BShSliderControlValueChanged()
        {
            // The slider value is the entry index, as SetLeftSlider places it, and paging goes on
            // from there. A result outside the list is dropped by SetValueLRSlider's range check.
            if (bSHSliderControl.Value < _bsUsageGraph.Count)
            {
                _indexPage = bSHSliderControl.Value;
                SetValueLRSlider(_indexPage);
            }
        }

        /// <summary>
        /// Hovering the panel swaps its background to the lit image; leaving swaps it back.
        /// </summary>
        private void stackPanelBSLR_MouseEnter(object sender, MouseEventArgs e)
        {
            imgBg.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/bgLRSlider_Light.png", UriKind.RelativeOrAbsolute));
        }

        private void stackPanelBSLR_MouseLeave(object sender, MouseEventArgs e)
        {
            imgBg.Source = new BitmapImage(new Uri(@"/HG;component/Images/slider/bgLRSlider_None.png", UriKind.RelativeOrAbsolute));
        }

        public void OnFirstPageAction()
        {
            // The delegate is copied to a local before the null test so the call uses the same
            // value that was tested, even if a handler is removed in between.
            Action handler = FirstPageAction;
            if (handler != null) handler();
        }

        public void SetValueLRSlider(int index)
        {
            // An index below 0 or at or past Count is ignored: nothing is drawn and _isCurrentPage
            // keeps its value.
            if (index < 0 || index >= _bsUsageGraph.Count)
            {
            }
            else
            {
                // Only the first drawn entry leaves live mode and turns off the fader lights on
                // both rows; later calls find the flag already false and skip this.
                if (_isCurrentPage)
                {
                    _isCurrentPage = false;
                    StopFaderLightLeft();
                    StopFaderLightRight();
                }

                var bsUsageInfo = _bsUsageGraph[index];
                // Written directly rather than through SetTextLable, so this method has to run on
                // the control's own thread.
                lbDateTime.Content = bsUsageInfo.Timestamp;

                // Slider n on the left takes Left.Index n, made visible before its height is set;
                // the right row below does the same with Right.
                bSLSlider1.SetImageVisibility(true);
                bSLSlider1.SetHeightSlider(bsUsageInfo.Left.Index1);
                bSLSlider2.SetImageVisibility(true);
                bSLSlider2.SetHeightSlider(bsUsageInfo.Left.Index2);
                bSLSlider3.SetImageVisibility(true);
                bSLSlider3.SetHeightSlider(bsUsageInfo.Left.Index3);
                bSLSlider4.SetImageVisibility(true);
                bSLSlider4.SetHeightSlider(bsUsageInfo.Left.Index4);
                bSLSlider5.SetImageVisibility(true);
                bSLSlider5.SetHeightSlider(bsUsageInfo.Left.Index5);
                bSLSlider6.SetImageVisibility(true);
                bSLSlider6.SetHeightSlider(bsUsageInfo.Left.Index6);
                bSLSlider7.SetImageVisibility(true);
                bSLSlider7.SetHeightSlider(bsUsageInfo.Left.Index7);
                bSLSlider8.SetImageVisibility(true);
                bSLSlider8.SetHeightSlider(bsUsageInfo.Left.Index8);
                bSLSlider9.SetImageVisibility(true);
                bSLSlider9.SetHeightSlider(bsUsageInfo.Left.Index9);

                bSRSlider1.SetImageVisibility(true);
                bSRSlider1.SetHeightSlider(bsUsageInfo.Right.Index1);
                bSRSlider2.SetImageVisibility(true);
                bSRSlider2.SetHeightSlider(bsUsageInfo.Right.Index2);
                bSRSlider3.SetImageVisibility(true);
                bSRSlider3.SetHeightSlider(bsUsageInfo.Right.Index3);
                bSRSlider4.SetImageVisibility(true);
                bSRSlider4.SetHeightSlider(bsUsageInfo.Right.Index4);
                bSRSlider5.SetImageVisibility(true);
                bSRSlider5.SetHeightSlider(bsUsageInfo.Right.Index5);
                bSRSlider6.SetImageVisibility(true);
                bSRSlider6.SetHeightSlider(bsUsageInfo.Right.Index6);
                bSRSlider7.SetImageVisibility(true);
                bSRSlider7.SetHeightSlider(bsUsageInfo.Right.Index7);
                bSRSlider8.SetImageVisibility(true);
                bSRSlider8.SetHeightSlider(bsUsageInfo.Right.Index8);
                bSRSlider9.SetImageVisibility(true);
                bSRSlider9.SetHeightSlider(bsUsageInfo.Right.Index9);
            }
        }

        private void stackPanelBSLR_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The dialog gets the same list reference, not a copy, and is shown modally, so this
            // handler returns only after it closes. The list is passed even when it is null.
            var bsResult = new BSResult { BsUsageGraph = _bsUsageGraph };
            bsResult.Initialize();
            bsResult.ShowDialog();
        }

        /// <summary>
        /// Sets one slider's height and lights only that slider's fader on the chosen side, turning
        /// off the other eight; the other row is left untouched. index is zero-based, 0 for slider
        /// 1 up to 8 for slider 9, and any other index does nothing at all.
        /// </summary>
        public void SetValue(int value, int index, bool isLeft)
        {
            if (isLeft)
            {
                // Example: SetValue(55, 2, true) sets bSLSlider3 to 55, lights it, and turns off
                // the faders of left sliders 1, 2 and 4 to 9.
                switch (index)
                {
                    case 0:
                        bSLSlider1.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(true);
                        bSLSlider2.ShowFaderLight(false);
                        bSLSlider3.ShowFaderLight(false);
                        bSLSlider4.ShowFaderLight(false);
                        bSLSlider5.ShowFaderLight(false);
                        bSLSlider6.ShowFaderLight(false);
                        bSLSlider7.ShowFaderLight(false);
                        bSLSlider8.ShowFaderLight(false);
                        bSLSlider9.ShowFaderLight(false);
                        break;
                    case 1:
                        bSLSlider2.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(false);
                        bSLSlider2.ShowFaderLight(true);
                        bSLSlider3.ShowFaderLight(false);
                        bSLSlider4.ShowFaderLight(false);
                        bSLSlider5.ShowFaderLight(false);
                        bSLSlider6.ShowFaderLight(false);
                        bSLSlider7.ShowFaderLight(false);
                        bSLSlider8.ShowFaderLight(false);
                        bSLSlider9.ShowFaderLight(false);
                        break;
                    case 2:
                        bSLSlider3.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(false);
                        bSLSlider2.ShowFaderLight(false);
                        bSLSlider3.ShowFaderLight(true);
                        bSLSlider4.ShowFaderLight(false);
                        bSLSlider5.ShowFaderLight(false);
                        bSLSlider6.ShowFaderLight(false);
                        bSLSlider7.ShowFaderLight(false);
                        bSLSlider8.ShowFaderLight(false);
                        bSLSlider9.ShowFaderLight(false);
                        break;
                    case 3:
                        bSLSlider4.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(false);
                        bSLSlider2.ShowFaderLight(false);
                        bSLSlider3.ShowFaderLight(false);
                        bSLSlider4.ShowFaderLight(true);
                        bSLSlider5.ShowFaderLight(false);
                        bSLSlider6.ShowFaderLight(false);
                        bSLSlider7.ShowFaderLight(false);
                        bSLSlider8.ShowFaderLight(false);
                        bSLSlider9.ShowFaderLight(false);
                        break;
                    case 4:
                        bSLSlider5.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(false);
                        bSLSlider2.ShowFaderLight(false);
                        bSLSlider3.ShowFaderLight(false);
                        bSLSlider4.ShowFaderLight(false);
                        bSLSlider5.ShowFaderLight(true);
                        bSLSlider6.ShowFaderLight(false);
                        bSLSlider7.ShowFaderLight(false);
                        bSLSlider8.ShowFaderLight(false);
                        bSLSlider9.ShowFaderLight(false);
                        break;
                    case 5:
                        bSLSlider6.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(false);
                        bSLSlider2.ShowFaderLight(false);
                        bSLSlider3.ShowFaderLight(false);
                        bSLSlider4.ShowFaderLight(false);
                        bSLSlider5.ShowFaderLight(false);
                        bSLSlider6.ShowFaderLight(true);
                        bSLSlider7.ShowFaderLight(false);
                        bSLSlider8.ShowFaderLight(false);
                        bSLSlider9.ShowFaderLight(false);
                        break;
                    case 6:
                        bSLSlider7.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(false);
                        bSLSlider2.ShowFaderLight(false);
                        bSLSlider3.ShowFaderLight(false);
                        bSLSlider4.ShowFaderLight(false);
                        bSLSlider5.ShowFaderLight(false);
                        bSLSlider6.ShowFaderLight(false);
                        bSLSlider7.ShowFaderLight(true);
                        bSLSlider8.ShowFaderLight(false);
                        bSLSlider9.ShowFaderLight(false);
                        break;
                    case 7:
                        bSLSlider8.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(false);
                        bSLSlider2.ShowFaderLight(false);
                        bSLSlider3.ShowFaderLight(false);
                        bSLSlider4.ShowFaderLight(false);
                        bSLSlider5.ShowFaderLight(false);
                        bSLSlider6.ShowFaderLight(false);
                        bSLSlider7.ShowFaderLight(false);
                        bSLSlider8.ShowFaderLight(true);
                        bSLSlider9.ShowFaderLight(false);
                        break;
                    case 8:
                        bSLSlider9.SetHeightSlider(value);
                        bSLSlider1.ShowFaderLight(false);
                        bSLSlider2.ShowFaderLight(false);
                        bSLSlider3.ShowFaderLight(false);
                        bSLSlider4.ShowFaderLight(false);
                        bSLSlider5.ShowFaderLight(false);
                        bSLSlider6.ShowFaderLight(false);
                        bSLSlider7.ShowFaderLight(false);
                        bSLSlider8.ShowFaderLight(false);
                        bSLSlider9.ShowFaderLight(true);
                        break;
                }
            }
            else
            {
                // Same mapping for the right row: SetValue(70, 8, false) sets bSRSlider9 to 70 and
                // lights only that fader on the right.
                switch (index)
                {
                    case 0:
                        bSRSlider1.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(true);
                        bSRSlider2.ShowFaderLight(false);
                        bSRSlider3.ShowFaderLight(false);
                        bSRSlider4.ShowFaderLight(false);
                        bSRSlider5.ShowFaderLight(false);
                        bSRSlider6.ShowFaderLight(false);
                        bSRSlider7.ShowFaderLight(false);
                        bSRSlider8.ShowFaderLight(false);
                        bSRSlider9.ShowFaderLight(false);
                        break;
                    case 1:
                        bSRSlider2.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(false);
                        bSRSlider2.ShowFaderLight(true);
                        bSRSlider3.ShowFaderLight(false);
                        bSRSlider4.ShowFaderLight(false);
                        bSRSlider5.ShowFaderLight(false);
                        bSRSlider6.ShowFaderLight(false);
                        bSRSlider7.ShowFaderLight(false);
                        bSRSlider8.ShowFaderLight(false);
                        bSRSlider9.ShowFaderLight(false);
                        break;
                    case 2:
                        bSRSlider3.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(false);
                        bSRSlider2.ShowFaderLight(false);
                        bSRSlider3.ShowFaderLight(true);
                        bSRSlider4.ShowFaderLight(false);
                        bSRSlider5.ShowFaderLight(false);
                        bSRSlider6.ShowFaderLight(false);
                        bSRSlider7.ShowFaderLight(false);
                        bSRSlider8.ShowFaderLight(false);
                        bSRSlider9.ShowFaderLight(false);
                        break;
                    case 3:
                        bSRSlider4.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(false);
                        bSRSlider2.ShowFaderLight(false);
                        bSRSlider3.ShowFaderLight(false);
                        bSRSlider4.ShowFaderLight(true);
                        bSRSlider5.ShowFaderLight(false);
                        bSRSlider6.ShowFaderLight(false);
                        bSRSlider7.ShowFaderLight(false);
                        bSRSlider8.ShowFaderLight(false);
                        bSRSlider9.ShowFaderLight(false);
                        break;
                    case 4:
                        bSRSlider5.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(false);
                        bSRSlider2.ShowFaderLight(false);
                        bSRSlider3.ShowFaderLight(false);
                        bSRSlider4.ShowFaderLight(false);
                        bSRSlider5.ShowFaderLight(true);
                        bSRSlider6.ShowFaderLight(false);
                        bSRSlider7.ShowFaderLight(false);
                        bSRSlider8.ShowFaderLight(false);
                        bSRSlider9.ShowFaderLight(false);
                        break;
                    case 5:
                        bSRSlider6.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(false);
                        bSRSlider2.ShowFaderLight(false);
                        bSRSlider3.ShowFaderLight(false);
                        bSRSlider4.ShowFaderLight(false);
                        bSRSlider5.ShowFaderLight(false);
                        bSRSlider6.ShowFaderLight(true);
                        bSRSlider7.ShowFaderLight(false);
                        bSRSlider8.ShowFaderLight(false);
                        bSRSlider9.ShowFaderLight(false);
                        break;
                    case 6:
                        bSRSlider7.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(false);
                        bSRSlider2.ShowFaderLight(false);
                        bSRSlider3.ShowFaderLight(false);
                        bSRSlider4.ShowFaderLight(false);
                        bSRSlider5.ShowFaderLight(false);
                        bSRSlider6.ShowFaderLight(false);
                        bSRSlider7.ShowFaderLight(true);
                        bSRSlider8.ShowFaderLight(false);
                        bSRSlider9.ShowFaderLight(false);
                        break;
                    case 7:
                        bSRSlider8.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(false);
                        bSRSlider2.ShowFaderLight(false);
                        bSRSlider3.ShowFaderLight(false);
                        bSRSlider4.ShowFaderLight(false);
                        bSRSlider5.ShowFaderLight(false);
                        bSRSlider6.ShowFaderLight(false);
                        bSRSlider7.ShowFaderLight(false);
                        bSRSlider8.ShowFaderLight(true);
                        bSRSlider9.ShowFaderLight(false);
                        break;
                    case 8:
                        bSRSlider9.SetHeightSlider(value);
                        bSRSlider1.ShowFaderLight(false);
                        bSRSlider2.ShowFaderLight(false);
                        bSRSlider3.ShowFaderLight(false);
                        bSRSlider4.ShowFaderLight(false);
                        bSRSlider5.ShowFaderLight(false);
                        bSRSlider6.ShowFaderLight(false);
                        bSRSlider7.ShowFaderLight(false);
                        bSRSlider8.ShowFaderLight(false);
                        bSRSlider9.ShowFaderLight(true);
                        break;
                }
            }
        }

        /// <summary>
        /// Puts all eighteen sliders back to a height of 40 and turns every fader light off.
        /// Visibility, _indexPage and _isCurrentPage are not changed.
        /// </summary>
        public void Reset()
        {
            bSLSlider1.SetHeightSlider(40);
            bSLSlider2.SetHeightSlider(40);
            bSLSlider3.SetHeightSlider(40);
            bSLSlider4.SetHeightSlider(40);
            bSLSlider5.SetHeightSlider(40);
            bSLSlider6.SetHeightSlider(40);
            bSLSlider7.SetHeightSlider(40);
            bSLSlider8.SetHeightSlider(40);
            bSLSlider9.SetHeightSlider(40);

            bSRSlider1.SetHeightSlider(40);
            bSRSlider2.SetHeightSlider(40);
            bSRSlider3.SetHeightSlider(40);
            bSRSlider4.SetHeightSlider(40);
            bSRSlider5.SetHeightSlider(40);
            bSRSlider6.SetHeightSlider(40);
            bSRSlider7.SetHeightSlider(40);
            bSRSlider8.SetHeightSlider(40);
            bSRSlider9.SetHeightSlider(40);

            StopFaderLightLeft();
            StopFaderLightRight();
        }

        /// <summary>
        /// Turns off all nine fader lights on one row, left when isLeft is true, right otherwise.
        /// </summary>
        public void StopFaderLight(bool isLeft)
        {
            if (isLeft)
            {
                StopFaderLightLeft();
            }
            else
            {
                StopFaderLightRight();
            }
        }

        /// <summary>
        /// Turns off the faders of left sliders 1 to 9; used by Reset, StopFaderLight and the first
        /// entry drawn by SetValueLRSlider.
        /// </summary>
        private void StopFaderLightLeft()
        {
            bSLSlider1.ShowFaderLight(false);
            bSLSlider2.ShowFaderLight(false);
            bSLSlider3.ShowFaderLight(false);
            bSLSlider4.ShowFaderLight(false);
            bSLSlider5.ShowFaderLight(false);
            bSLSlider6.ShowFaderLight(false);
            bSLSlider7.ShowFaderLight(false);
            bSLSlider8.ShowFaderLight(false);
            bSLSlider9.ShowFaderLight(false);
        }

        /// <summary>
        /// Right-row counterpart of StopFaderLightLeft, used by the same callers.
        /// </summary>
        private void StopFaderLightRight()
        {
            bSRSlider1.ShowFaderLight(false);
            bSRSlider2.ShowFaderLight(false);
            bSRSlider3.ShowFaderLight(false);
            bSRSlider4.ShowFaderLight(false);
            bSRSlider5.ShowFaderLight(false);
            bSRSlider6.ShowFaderLight(false);
            bSRSlider7.ShowFaderLight(false);
            bSRSlider8.ShowFaderLight(false);
            bSRSlider9.ShowFaderLight(false);
        }

        /// <summary>
        /// Makes all eighteen sliders visible and sets each to a height of 40. Unlike Reset it
        /// leaves the fader lights as they are.
        /// </summary>
        public void ShowAllSlider()
        {
            bSLSlider1.SetImageVisibility(true);
            bSLSlider2.SetImageVisibility(true);
            bSLSlider3.SetImageVisibility(true);
            bSLSlider4.SetImageVisibility(true);
            bSLSlider5.SetImageVisibility(true);
            bSLSlider6.SetImageVisibility(true);
            bSLSlider7.SetImageVisibility(true);
            bSLSlider8.SetImageVisibility(true);
            bSLSlider9.SetImageVisibility(true);

            bSRSlider1.SetImageVisibility(true);
            bSRSlider2.SetImageVisibility(true);
            bSRSlider3.SetImageVisibility(true);
            bSRSlider4.SetImageVisibility(true);
            bSRSlider5.SetImageVisibility(true);
            bSRSlider6.SetImageVisibility(true);
            bSRSlider7.SetImageVisibility(true);
            bSRSlider8.SetImageVisibility(true);
            bSRSlider9.SetImageVisibility(true);

            // Heights are set after visibility, so every slider shows the value 40 once this
            // returns.
            bSLSlider1.SetHeightSlider(40);
            bSLSlider2.SetHeightSlider(40);
            bSLSlider3.SetHeightSlider(40);
            bSLSlider4.SetHeightSlider(40);
            bSLSlider5.SetHeightSlider(40);
            bSLSlider6.SetHeightSlider(40);
            bSLSlider7.SetHeightSlider(40);
            bSLSlider8.SetHeightSlider(40);
            bSLSlider9.SetHeightSlider(40);

            bSRSlider1.SetHeightSlider(40);
            bSRSlider2.SetHeightSlider(40);
            bSRSlider3.SetHeightSlider(40);
            bSRSlider4.SetHeightSlider(40);
            bSRSlider5.SetHeightSlider(40);
            bSRSlider6.SetHeightSlider(40);
            bSRSlider7.SetHeightSlider(40);
            bSRSlider8.SetHeightSlider(40);
            bSRSlider9.SetHeightSlider(40);
        }
    }
}
