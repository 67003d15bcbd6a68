/*
 * Drives a WPF signal-generation control: a click on the panel switches it between running and
 * stopped, a background worker plays a 16-frame turn-on or turn-off animation, and while running a
 * shared application timer counts down from 1800 ticks, shown as minutes and seconds on four digit
 * images. Pause and Resume unhook and rehook that timer, so the count stays where it stopped.
 * State is the shared switch: callers set it before starting the worker, DoWork reads it to pick
 * the direction, and the completion handler reads it to enable or disable the buttons. The first
 * five animation frames and the language-specific button images come from paths set by
 * SetLanguage. StateChanged reaches listeners on the UI thread after each change, except after
 * TurnOff.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSGenerate.xaml
    /// </summary>
    public partial class BSGenerate
    {
        private readonly BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Ticks left in the countdown; the display treats one tick as one second, so 1800 shows as
        /// 30:00. Reset to 1800 at the end of each turn-on animation.
        /// </summary>
        private int _countNum = 1800;
        /// <summary>
        /// Set by TurnOff so the completion after a programmatic stop does not raise StateChanged;
        /// it is cleared again only when a click starts a new session from Stop.
        /// </summary>
        private bool _ignoreRaiseEvent;
        /// <summary>
        /// Gates ViewMouseClick; set by Active and cleared by InActive.
        /// </summary>
        private bool _isActive;
        private string _languageTag;
        /// <summary>
        /// The six path fields are filled only by SetLanguage and stay null until it runs with EN,
        /// PT or ES; TurnOffGenerate and the Pause and Resume handlers use them.
        /// </summary>
        private string _pausePathDown;
        private string _pausePathEnter;
        private string _pausePathLeaver;
        private string _resumePathDown;
        private string _resumePathEnter;
        private string _resumePathLeaver;
        public BSGenerate()
        {
            InitializeComponent();
            // English defaults, so the control shows something before SetLanguage is called.
            imgGenerate.SetImageBg("/HG;component/Images/generate/EN/turn0.png");
            imgGenerate.EnterImage =
                "/HG;component/Images/generate/EN/Signal Generation_Rollover.png";
            imgGenerate.LeaveImage = "/HG;component/Images/generate/EN/turn0.png";
            imgPause.EnterImage = "/HG;component/Images/generate/Pause_Rollover.png";
            imgPause.LeaveImage = "/HG;component/Images/generate/Pause_none.png";
            imgResume.EnterImage = "/HG;component/Images/generate/Resume_Rollover.png";
            imgResume.LeaveImage = "/HG;component/Images/generate/Resume_none.png";
            // The digit images and the D-Day view stay hidden until a turn-on animation finishes.
            imgNum1.SetImageVisibility(false);
            imgNum2.SetImageVisibility(false);
            imgNum3.SetImageVisibility(false);
            imgNum4.SetImageVisibility(false);
            bSDDayGenerate.SetVisibilityDDay(false);
            // Cancellation is needed because TurnOff cancels a turn-on that is still running.
            _backgroundWorker = new BackgroundWorker {WorkerSupportsCancellation = true};
            _backgroundWorker.DoWork += BackgroundWorkerDoWork;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
        }
        private GenerateState _state;
        public GenerateState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public bool IsTurnOn
        {
            // Resume counts as on here even though the Resume handler sets Play rather than
            // Resume.
            get { return (State == GenerateState.Play) || (State == GenerateState.Pause) || State == GenerateState.Resume; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public event Action StateChanged;

        /// <summary>
        /// Any tag other than EN, PT or ES changes nothing except _languageTag, which the animation
        /// still uses to build the first five frame paths.
        /// </summary>
        public void SetLanguage(string idLanguage)
        {
            _languageTag = idLanguage;
            if (_languageTag == "EN")
            {
                // While a session runs, the Generate image shows the countdown background, so only
                // the idle image is replaced.
                if (!IsTurnOn)
                {
                    imgGenerate.SetImageBg("/HG;component/Images/generate/EN/turn0.png");
                }

                imgGenerate.EnterImage =
                    "/HG;component/Images/generate/EN/Signal Generation_Rollover.png";
                imgGenerate.LeaveImage = "/HG;component/Images/generate/EN/turn0.png";

                _resumePathEnter = "/HG;component/Images/generate/EN/Resume_Rollover.png";
                _resumePathLeaver = "/HG;component/Images/generate/EN/Resume_none.png";
                _resumePathDown = "/HG;component/Images/generate/EN/Resume_down.png";
                imgResume.EnterImage = _resumePathEnter;
                imgResume.LeaveImage = _resumePathLeaver;
                // The Resume button keeps its pressed look across a language change while it is
                // the clickable button.
                if (!imgResume.IsActive)
                {
                    imgResume.SetImageBg(_resumePathLeaver);
                }
                else
                {
                    imgResume.SetImageBg(_resumePathDown);
                }

                _pausePathEnter = "/HG;component/Images/generate/EN/Pause_Rollover.png";
                _pausePathLeaver = "/HG;component/Images/generate/EN/Pause_none.png";
                _pausePathDown = "/HG;component/Images/generate/EN/Pause_down.png";
                imgPause.EnterImage = _pausePathEnter;
                imgPause.LeaveImage = _pausePathLeaver;
                // Likewise, Pause looks pressed only while the session is paused.
                if (State == GenerateState.Pause)
                {
                    imgPause.SetImageBg(_pausePathDown);
                }
                else
                {
                    imgPause.SetImageBg(_pausePathLeaver);
                }
                return;
            }

            if (_languageTag == "PT")
            {
                if (!IsTurnOn)
                {
                    imgGenerate.SetImageBg("/HG;component/Images/generate/PT/turn0.png");
                }

                imgGenerate.EnterImage =
                    "/HG;component/Images/generate/PT/Signal Generation_Rollover.png";
                imgGenerate.LeaveImage = "/HG;component/Images/generate/PT/turn0.png";

                _resumePathEnter = "/HG;component/Images/generate/PT/Resume_Rollover.png";
                _resumePathLeaver = "/HG;component/Images/generate/PT/Resume_none.png";
                _resumePathDown = "/HG;component/Images/generate/PT/Resume_down.png";
                imgResume.EnterImage = _resumePathEnter;
                imgResume.LeaveImage = _resumePathLeaver;
                if (!imgResume.IsActive)
                {
                    imgResume.SetImageBg(_resumePathLeaver);
                }
                else
                {
                    imgResume.SetImageBg(_resumePathDown);
                }

                _pausePathEnter = "/HG;component/Images/generate/PT/Pause_Rollover.png";
                _pausePathLeaver = "/HG;component/Images/generate/PT/Pause_none.png";
                _pausePathDown = "/HG;component/Images/generate/PT/Pause_down.png";
                imgPause.EnterImage = _pausePathEnter;
                imgPause.LeaveImage = _pausePathLeaver;
                if (State == GenerateState.Pause)
                {
                    imgPause.SetImageBg(_pausePathDown);
                }
                else
                {
                    imgPause.SetImageBg(_pausePathLeaver);
                }
                return;
            }

            if (_languageTag == "ES")
            {
                if (!IsTurnOn)
                {
                    imgGenerate.SetImageBg("/HG;component/Images/generate/ES/turn0.png");
                }

                imgGenerate.EnterImage =
                    "/HG;component/Images/generate/ES/Signal Generation_Rollover.png";
                imgGenerate.LeaveImage = "/HG;component/Images/generate/ES/turn0.png";

                _resumePathEnter = "/HG;component/Images/generate/ES/Resume_Rollover.png";
                _resumePathLeaver = "/HG;component/Images/generate/ES/Resume_none.png";
                _resumePathDown = "/HG;component/Images/generate/ES/Resume_down.png";
                imgResume.EnterImage = _resumePathEnter;
                imgResume.LeaveImage = _resumePathLeaver;
                if (!imgResume.IsActive)
                {
                    imgResume.SetImageBg(_resumePathLeaver);
                }
                else
                {
                    imgResume.SetImageBg(_resumePathDown);
                }


                _pausePathEnter = "/HG;component/Images/generate/ES/Pause_Rollover.png";
                _pausePathLeaver = "/HG;component/Images/generate/ES/Pause_none.png";
                _pausePathDown = "/HG;component/Images/generate/ES/Pause_down.png";
                imgPause.EnterImage = _pausePathEnter;
                imgPause.LeaveImage = _pausePathLeaver;
                if (State == GenerateState.Pause)
                {
                    imgPause.SetImageBg(_pausePathDown);
                }
                else
                {
                    imgPause.SetImageBg(_pausePathLeaver);
                }
            }
        }

        /// <summary>
        /// Runs after DoWork ends. A stopped session disables both buttons and unhooks their
        /// handlers; otherwise Pause is enabled and hooked. The panel click is rehooked either way,
        /// because ViewMouseClick and TurnOff unhook it.
        /// </summary>
        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (State == GenerateState.Stop)
            {
                imgPause.IsActive = false;
                imgResume.IsActive = false;
                imgPause.MouseDown -= ImgPauseMouseDown;
                imgResume.MouseDown -= ImgResumeMouseDown;
            }
            else
            {
                imgPause.IsActive = true;
                imgPause.MouseDown += ImgPauseMouseDown;
            }
            stackPanelView.MouseLeftButtonDown += ViewMouseClick;
            // A cancelled run is a turn-on interrupted by TurnOff, which has already set State to
            // Stop; restarting the worker plays the turn-off animation, and the click stays
            // unhooked until that run completes.
            if (e.Cancelled)
            {
                stackPanelView.MouseLeftButtonDown -= ViewMouseClick;
                _backgroundWorker.RunWorkerAsync();
                return;
            }

            // Skipped after TurnOff, so a programmatic stop stays silent; cancelled runs return
            // above without raising at all.
            if (!_ignoreRaiseEvent)
            {
                _ignoreRaiseEvent = false;
                OnStateChanged();
            }
        }

        /// <summary>
        /// Runs on a worker thread. The direction comes from State, which callers set before
        /// RunWorkerAsync: a running state plays the turn-on animation, and Stop plays the turn-off
        /// animation. A TurnOff during the turn-on animation marks it cancelled, so the completion
        /// runs the turn-off next.
        /// </summary>
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            if (IsTurnOn)
            {
                TurnOnGenerate();
                // Cancellation is read only after the whole turn-on animation has played, so a
                // TurnOff never cuts the animation short.
                e.Cancel = _backgroundWorker.CancellationPending;
                return;
            }
            // The turn-off path never sets e.Cancel, so cancelling it has no effect on the
            // completion.
            TurnOffGenerate();
        }

        /// <summary>
        /// Unhooks the click first so the panel cannot start a new run while the stop is under way.
        /// If the worker is busy it is only asked to cancel; the completion handler then starts the
        /// turn-off run.
        /// </summary>
        public void TurnOff()
        {
            stackPanelView.MouseLeftButtonDown -= ViewMouseClick;
            _ignoreRaiseEvent = true;
            State = GenerateState.Stop;
            if (_backgroundWorker.IsBusy)
            {
                _backgroundWorker.CancelAsync();
            }
            else
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }

        public void TurnOnGenerate()
        {
            imgResume.DownImage = null;
            imgGenerate.IsActive = false;
            // Shows 29:59 before the first tick; the first tick takes 1800 to 1799, which also
            // shows 29:59 (1799 / 60 = 29, 1799 - 29 * 60 = 59).
            SetImageMin(29);
            SetImageSec(59);
            TurnOnGenerateImage();
        }

        public void TurnOffGenerate()
        {
            // Unhooking first stops the countdown from redrawing digits while they are hidden and
            // the animation runs.
            App.GenerateTimer.Tick -= CounterTick;
            bSDDayGenerate.SetVisibilityDDay(false);
            imgPause.SetImageBg(_pausePathLeaver);
            imgResume.SetImageBg(_resumePathLeaver);
            // Starts from frame 15, the last frame of the turn-on animation, so the reverse
            // animation picks up where the forward one ended.
            imgGenerate.SetImageBg("/HG;component/Images/generate/turn15.png");
            imgNum1.SetImageVisibility(false);
            imgNum2.SetImageVisibility(false);
            imgNum3.SetImageVisibility(false);
            imgNum4.SetImageVisibility(false);
            TurnOffGenerateImage();
        }

        public void TurnOnGenerateImage()
        {
            // Sixteen frames at 100 ms each, about 1.6 seconds. Frames 0 to 4 come from the
            // language folder, frames 5 to 15 from the shared folder.
            for (int i = 0; i <= 15; i++)
            {
                string uri = string.Empty;
                if (i >= 0 && i < 5)
                {
                    uri = String.Format("/HG;component/Images/generate/{0}/turn{1}.png", _languageTag, i);
                }
                else if (i <= 15)
                {
                    uri = String.Format("/HG;component/Images/generate/turn{0}.png", i);
                }
                imgGenerate.SetImageBg(uri);
                Thread.Sleep(100);
            }
            imgGenerate.SetImageBg("/HG;component/Images/generate/generation_turn_back.png");
            imgNum1.SetImageVisibility(true);
            imgNum2.SetImageVisibility(true);
            imgNum3.SetImageVisibility(true);
            imgNum4.SetImageVisibility(true);
            bSDDayGenerate.SetVisibilityDDay(true);
            // Reset before hooking the tick so a new session always starts from 30:00, even if the
            // previous one was stopped partway.
            _countNum = 1800;
            App.GenerateTimer.Tick += CounterTick;
            // Pause gets its pressed image only once the countdown is live.
            imgPause.DownImage = _pausePathDown;
        }

        public void TurnOffGenerateImage()
        {
            // Same frames as TurnOnGenerateImage in reverse order, ending on the idle frame 0.
            for (int i = 15; i >= 0; i--)
            {
                string uri = string.Empty;
                if (i >= 0 && i < 5)
                {
                    uri = String.Format("/HG;component/Images/generate/{0}/turn{1}.png", _languageTag, i);
                }
                else if (i <= 15)
                {
                    uri = String.Format("/HG;component/Images/generate/turn{0}.png", i);
                }
                imgGenerate.SetImageBg(uri);
                Thread.Sleep(100);
            }
            // Generate becomes active again only after the last frame, so rollover images cannot
            // replace frames mid-animation.
            imgGenerate.IsActive = true;
        }

        /// <summary>
        /// Splits the remaining ticks into minutes and seconds: for 65, min is 1 and sec is 5,
        /// shown as 01:05.
        /// </summary>
        private void CounterTick(object sender, EventArgs e)
        {
            _countNum--;
            var min = _countNum / 60;
            SetImageMin(min);
            int sec = _countNum - min * 60;
            SetImageSec(sec);

            if (_countNum == 0)
            {
                // Reaching zero acts like a user click, so the usual guards apply: the session
                // stops only if the control is active and the worker is idle. The null event args
                // are never read.
                ViewMouseClick(stackPanelView, null);
            }
        }

        /// <summary>
        /// Values 0 to 9 get a leading zero (7 shows as 0 and 7); two-digit values use their first
        /// and second decimal characters (29 shows as 2 and 9). Negative values leave the digits
        /// unchanged.
        /// </summary>
        private void SetImageMin(int min)
        {
            if (min < 10 && min >= 0)
            {
                imgNum1.SetImageBg(string.Format("/HG;component/Images/generate/number/turnNum_0.png"));
                imgNum2.SetImageBg(string.Format("/HG;component/Images/generate/number/turnNum_{0}.png", min));
                return;
            }
            if (min >= 10)
            {
                imgNum1.SetImageBg(string.Format("/HG;component/Images/generate/number/turnNum_{0}.png", min.ToString().Substring(0, 1)));
                imgNum2.SetImageBg(string.Format("/HG;component/Images/generate/number/turnNum_{0}.png", min.ToString().Substring(1, 1)));
            }
        }

        /// <summary>
        /// Same layout as SetImageMin for the seconds pair; a sec of 5 shows as 0 and 5.
        /// </summary>
        private void SetImageSec(int sec)
        {
            if (sec < 10 && sec >= 0)
            {
                imgNum3.SetImageBg(string.Format("/HG;component/Images/generate/number/turnNum_0.png"));
                imgNum4.SetImageBg(string.Format("/HG;component/Images/generate/number/turnNum_{0}.png", sec));
                return;
            }
            if (sec >= 10)
            {
                imgNum3.SetImageBg(string.Format("/HG;component/Images/generate/number/turnNum_{0}.png", sec.ToString().Substring(0, 1)));
                imgNum4.SetImageBg(string.Format("/HG;component/Images/generate/number/turnNum_{0}.png", sec.ToString().Substring(1, 1)));
            }
        }

        private void ImgResumeMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks outside Pause are ignored.
            if (State == GenerateState.Pause)
            {
                // Unhooked so repeated clicks cannot rehook the tick more than once.
                imgResume.MouseDown -= ImgResumeMouseDown;
                imgResume.SetImageBg(_resumePathDown);
                // The count continues from the value Pause froze.
                App.GenerateTimer.Tick += CounterTick;
                imgPause.SetImageBg(_pausePathLeaver);
                imgPause.IsActive = true;
                State = GenerateState.Play;
                OnStateChanged();
                imgResume.IsActive = false;
                imgResume.SetImageBg(_resumePathLeaver);
                
                // Pause becomes clickable again; the Pause handler later rehooks Resume.
                imgPause.MouseDown += ImgPauseMouseDown;
            }
        }

        /// <summary>
        /// Unhooking the tick freezes _countNum where it is; Resume continues from there. Ignored
        /// once the session is stopping.
        /// </summary>
        private void ImgPauseMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (State != GenerateState.Pause && State != GenerateState.Stop)
            {
                // Unhooked so a second click cannot run this again; Resume or the next non-Stop
                // completion hooks it back.
                imgPause.MouseDown -= ImgPauseMouseDown;
                imgPause.IsActive = false;
                App.GenerateTimer.Tick -= CounterTick;
                
                imgResume.SetImageBg(_resumePathLeaver);
                State = GenerateState.Pause;
                OnStateChanged();

                imgResume.IsActive = true;
                imgResume.MouseDown += ImgResumeMouseDown;
            }
        }

        /// <summary>
        /// Makes the whole panel clickable and forwards its hover events to the Generate image.
        /// </summary>
        public void Active()
        {
            _isActive = true;
            stackPanelView.Cursor = Cursors.Hand;
            stackPanelView.MouseEnter += ViewMouseEnter;
            stackPanelView.MouseLeave += ViewMouseLeave;
            stackPanelView.MouseLeftButtonDown += ViewMouseClick;
        }

        /// <summary>
        /// Also disables Pause and Resume, but leaves their MouseDown handlers and the timer tick
        /// hooked.
        /// </summary>
        public void InActive()
        {
            _isActive = false;
            stackPanelView.Cursor = Cursors.Arrow;
            stackPanelView.MouseEnter -= ViewMouseEnter;
            stackPanelView.MouseLeave -= ViewMouseLeave;
            stackPanelView.MouseLeftButtonDown -= ViewMouseClick;
            imgPause.IsActive = false;
            imgResume.IsActive = false;
        }

        /// <summary>
        /// Handlers always run on the UI thread: a call from another thread re-posts this method
        /// through the Dispatcher at Background priority and checks again there.
        /// </summary>
        private void OnStateChanged()
        {
            if (StateChanged != null)
            {
                if (CheckAccess())
                {
                    StateChanged();
                }
                else
                {
                    Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(OnStateChanged));
                }
            }
        }

        /// <summary>
        /// Forwarding lets the rollover image follow the pointer anywhere in the panel, not only
        /// over the Generate image.
        /// </summary>
        private void ViewMouseLeave(object sender, MouseEventArgs e)
        {
            imgGenerate.RaiseMouseLeave(e);
        }

        private void ViewMouseEnter(object sender, MouseEventArgs e)
        {
            imgGenerate.RaiseMouseEnter(e);
        }

        /// <summary>
        /// Ignored while inactive or while an animation is running. The click is unhooked so it
        /// cannot fire again during the animation, and the completion handler hooks it back.
        /// </summary>
        private void ViewMouseClick(object sender, MouseButtonEventArgs e)
        {
            if (_isActive && !_backgroundWorker.IsBusy)
            {
                stackPanelView.MouseLeftButtonDown -= ViewMouseClick;
                switch (State)
                {
                    // Play and Pause both stop the session; the worker then plays the turn-off
                    // animation.
                    case GenerateState.Play:
                    case GenerateState.Pause:
                        State = GenerateState.Stop;
                        break;
                    case GenerateState.Stop:
                        State = GenerateState.Play;
                        // Cleared so that this session's completions raise StateChanged again
                        // after an earlier TurnOff.
                        _ignoreRaiseEvent = false;
                        break;
                }
                // Any state without a case is left as it is, and DoWork picks the direction from
                // it.
                _backgroundWorker.RunWorkerAsync();
            }
        }
    }
}
