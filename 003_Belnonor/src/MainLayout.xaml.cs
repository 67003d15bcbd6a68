/*
 * Runs the main window's startup and then coordinates its controls. On load it initializes the
 * banner and runs the login flow, which blocks in modal dialogs. A splash dialog with a background
 * worker fetches user data from the server and wires up every control. The flow then branches on
 * the license day count and expiry flag, and ends by setting the system volume and offering an
 * update. The selector, headphone, generate and index event handlers share `_currentIndex`,
 * `_generateIndex` and `_isPostData` to decide which side plays, what the slider page shows and
 * when usage data is posted.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Resources;
using System.Windows.Threading;

namespace Belnonor
{
    public partial class MainLayout
    {
        /// <summary>
        /// Raised by DoLogout only after ReleaseResource has run, so subscribers get a layout that
        /// has already stopped its indexes and video window.
        /// </summary>
        public event Action Logout;

        /// <summary>
        /// Kept in a field because SplashLoaded and RunWorkerCompleted run while `ShowDialog` is
        /// still blocking in GetDataServer and need to reach the same dialog.
        /// </summary>
        private BSSplash _bsSplash;
        /// <summary>
        /// The index chosen at Play: the side whose MaxItem has the larger Dbr. It is cleared on
        /// Stop and when the headphone turns on, and Pause/Resume do nothing while it is null.
        /// </summary>
        private BS9Index _generateIndex;
        /// <summary>
        /// Set to true before the upload task starts and reset by PostDataToServer when the upload
        /// finishes, so a second Play cannot queue another post while one is pending.
        /// </summary>
        private bool _isPostData;
        private string _languageTag;
        private BSVideoShow _videoShow;
        /// <summary>
        /// The side that was active when generation started. Stop uses it to return the left/right
        /// selector to that side.
        /// </summary>
        private BS9Index _currentIndex;

        public MainLayout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both branches end in Login. When no settings file exists, a registration pass through
        /// `Login.RegisterProcess` runs first.
        /// </summary>
        private void ProcessLoginInt()
        {
            if (App.IsSettingFileExists())
                Login();
            else
            {
                var registry = new Login();
                registry.RegisterProcess();

                Login(); 
            }
        }

        /// <summary>
        /// Shows the login dialog, then fetches data through the splash. If GetDataServer reports
        /// no UserInfo, Login calls itself, so the cycle repeats until synchronization succeeds.
        /// </summary>
        private void Login()
        {
            var login = new Login();
            login.ShowDialog();

            if (GetDataServer())
            {
                // The checks run in order. A DDay of 0 or less that is not flagged expired goes to
                // registration first, even when IsLicenseGettingExpired would also hold. Example:
                // DDay 0 with IsExpired false opens registration, not the countdown.
                if (App.UserInfo.DDay <= 0 && !App.UserInfo.IsExpired)
                {
                    var isRegister = ShowRegister();
                    if (isRegister)
                    {
                        bSLeftInfo.RefreshData();
                        ResetDDay();
                        ChangeSystemVolume();
                    }
                    else
                    {
                        // Declining registration ends the process at once with exit code 0,
                        // without closing the window normally.
                        Environment.Exit(0);
                    }
                }
                else if (!App.UserInfo.IsExpired && BSUtils.IsLicenseGettingExpired(App.UserInfo.DDay))
                    ShowCountDown();
                else if (App.UserInfo.IsExpired)
                {
                    // The expiration dialog decides whether the app goes on; a false or null
                    // result exits the process like a declined registration.
                    var expiration = ShowExpiration();
                    if (expiration)
                    {
                        ResetDDay();
                        ChangeSystemVolume();
                    }
                    else
                        Environment.Exit(0);
                }
                else
                {
                    ChangeSystemVolume();
                }
            }
            else
                Login();
        }

        /// <summary>
        /// The banner is set up before login, and the video window is created only after the modal
        /// login flow returns. The banner and guide handlers rely on `_videoShow` existing by then.
        /// </summary>
        private void MainLayoutLoaded(object sender, RoutedEventArgs e)
        {
            bSBanner.Initialize();
            ProcessLoginInt();
            _videoShow = new BSVideoShow();
        }

        private void ChangeSystemVolume()
        {
            // Sets the volume to 50 before the notification dialog appears, so the dialog shows
            // after the level has changed.
            SystemVolumChanger.SetVolume(50);

            var popup = new BSVolumeNotification();
            popup.ShowDialog();

            if (App.UpdateAvaliable)
            {
                // Runs only when `App.UpdateAvaliable` is set. A null or false result from the
                // update dialog does nothing; only true launches the installer download through
                // the shell.
                var isUpdate = new BSDialog(BsDialogType.Update);
                var isChange = isUpdate.ShowDialog();

                if (isChange != null && (bool) isChange)
                {
                    System.Diagnostics.Process.Start("https://downloads.example/download/windows/HearingGuardianSetup.msi");
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool task started by PostDataServer. Each side is turned into a string
        /// by `BSUtils.UserDataDbrStr` with an "L " or "R " prefix, so the server gets the two
        /// ears' data as separate strings.
        /// </summary>
        private void PostDataToServer()
        {
            var hgStringL = "L " + BSUtils.UserDataDbrStr(bS9IndexLeft);
            var hgStringR = "R " + BSUtils.UserDataDbrStr(bS9IndexRight);

            App.Client.UpdateUsageData(hgStringL, hgStringR);
            _isPostData = false;
        }

        private void Initialize()
        {
            // InitData calls this from the BackgroundWorker thread, where CheckAccess is false.
            // The method re-queues itself on the dispatcher at Background priority, and the second
            // pass does the wiring on the UI thread.
            if (!CheckAccess())
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background,
                    new Action(Initialize));
            }
            else
            {
                bSLRSliderPage.Initialize(App.UserInfo.HgUsageData);
                bSLRSliderPage.FirstPageAction += BSlrSliderPageFirstPageAction;

                bSLeftInfo.Initialize();

                bSLRButton.Initialize(bSLRDown);
                bSLRButton.Reset();
                bSLRButton.DoAction += LeftRightAction;
                bSHeadphone.DoAction += HeadphoneChanged;

                bSLRRate.Initialize(bSLRButton);
                bSLRRate.StopRate();

                bSVSliderControl.Initialize();
                bSVSliderControl.InActive();
                bSVSliderControl.ValueChanged += VSliderControlValueChanged;

                // Both index controls share the vertical slider and slider page; the bool marks
                // the left control (true) and the right (false), which later decides IsLeft. Both
                // push changes to both info panels.
                bS9IndexLeft.Initialize(bSVSliderControl, bSLRSliderPage, true);
                bS9IndexLeft.IndexChanged += bSLeftInfo.Index9Changed;
                bS9IndexLeft.IndexChanged += bSRightInfo.Index9Changed;
                bS9IndexLeft.SelectedItemChanged += IndexSelectedItemChanged;
                bS9IndexLeft.Rate += IndexRate;
                bS9IndexLeft.StopRate += IndexStopRate;
                // Each side is stopped right after wiring, so nothing plays until the selector
                // activates a side.
                bS9IndexLeft.Stop();

                bS9IndexRight.Initialize(bSVSliderControl, bSLRSliderPage, false);
                bS9IndexRight.IndexChanged += bSLeftInfo.Index9Changed;
                bS9IndexRight.IndexChanged += bSRightInfo.Index9Changed;
                bS9IndexRight.SelectedItemChanged += IndexSelectedItemChanged;
                bS9IndexRight.Rate += IndexRate;
                bS9IndexRight.StopRate += IndexStopRate;
                bS9IndexRight.Stop();

                bS134Index.Initialize(bSVSliderControl);
                bS134Index.IndexChanged += bSLeftInfo.Index134Changed;
                bS134Index.IndexChanged += bSRightInfo.Index134Changed;
                // The 134 index starts hidden. The headphone and selector handlers start and stop
                // it.
                bS134Index.Visibility = Visibility.Hidden;

                // Generation stays inactive until an item is selected on either side, which
                // IndexSelectedItemChanged handles.
                bSGenerate.InActive();
                bSGenerate.StateChanged += GenerateStateChanged;

                // user update custom image controls
                bSImageUserUpdate.LeaveImage = "/HG;component/Images/update/usrupdate_none.png";
                bSImageUserUpdate.EnterImage = "/HG;component/Images/update/usrupdate_light.png";

                if (App.UpdateAvaliable)
                    bSUpdateButton.BlinkUpdate();

                // DDay label
                ResetDDay();

                // language options
                languageOption.ReadLocale();
                // Subscribes to a static App event. ReleaseResource removes this handler, so a
                // layout that is not logged out keeps receiving language changes.
                App.LanguageChanged += AppLanguageChanged;
                _languageTag = App.BsLanguageId;
                SetAllLanguage(_languageTag);
            }
        }

        /// <summary>
        /// Only "PT" and "ES" map to dropdown positions 0 and 1. Any other tag leaves the current
        /// selection as it is.
        /// </summary>
        private void AppLanguageChanged()
        {
            _languageTag = App.BsLanguageId;

            // set user data language
            App.UserInfo.LanguageId = _languageTag;

            // change all language descriptions
            SetAllLanguage(_languageTag);

            if (_languageTag == "PT")
            {
                languageOption.SelectedIndex = 0;
            }
            else if (_languageTag == "ES")
            {
                languageOption.SelectedIndex = 1;
            }
        }

        private void BSlrSliderPageFirstPageAction()
        {
            // Acts only when the slider page is not already current: brings it forward, rewrites
            // every selected value, then passes the negated left flag for one active side, or both
            // flags when no side is active.
            if (!bSLRSliderPage.IsCurrentPage)
            {
                bSLRSliderPage.IsCurrentPage = true;
                bSLRSliderPage.ShowAllSlider();

                UpdateSliderPageValues();

                if (bSLRButton.IsLeftActive || bSLRButton.IsRightActive)
                {
                    bSLRSliderPage.StopFaderLight(!bSLRButton.IsLeftActive);
                }
                else
                {
                    bSLRSliderPage.StopFaderLight(true);
                    bSLRSliderPage.StopFaderLight(false);
                }
            }
        }

        private void GenerateStateChanged()
        {
            switch (bSGenerate.State)
            {
                case GenerateState.Play:
                    // `_currentIndex` records the selector's side so Stop can restore it later.
                    _currentIndex = bSLRButton.IsLeftActive ? bS9IndexLeft : bS9IndexRight;

                    // Picks the louder maximum; the tie goes left because the comparison is
                    // strict. Example: left Dbr 40 and right 55 picks right, while 40 and 40 picks
                    // left. If only one side has a MaxItem, that side is used; if the left has
                    // none, the right is taken.
                    if (bS9IndexLeft.MaxItem != null && bS9IndexRight.MaxItem != null)
                    {
                        if (bS9IndexLeft.MaxItem.Dbr < bS9IndexRight.MaxItem.Dbr)
                            _generateIndex = bS9IndexRight;
                        else
                            _generateIndex = bS9IndexLeft;
                    }
                    else
                    {
                        if (bS9IndexLeft.MaxItem != null)
                            _generateIndex = bS9IndexLeft;
                        else
                            _generateIndex = bS9IndexRight;
                    }

                    // Both sides are paused before generation, with the active side paused first.
                    if (bSLRButton.IsLeftActive)
                    {
                        bS9IndexLeft.Pause();
                        bS9IndexRight.Pause();
                    }
                    else
                    {
                        bS9IndexRight.Pause();
                        bS9IndexLeft.Pause();
                    }

                    // Redraws all selected items first, so the generating item's value written
                    // below is the last write for its position.
                    UpdateSliderPageValues();

                    bSLRButton.ActiveGenerate(_generateIndex.IsLeft);
                    bSLRSliderPage.StopFaderLight(_generateIndex.IsLeft);

                    _generateIndex.PlayGenerate(_generateIndex.MaxItem);

                    // Starts the usage upload in the background. Without a connection it first
                    // shows the modal internet dialog, which can close the main window.
                    PostDataServer();

                    bSLRSliderPage.SetValue(_generateIndex.MaxItem.Dbr, _generateIndex.MaxItem.Index,
                        _generateIndex.MaxItem.IsLeft);
                    // The vertical slider is switched off while generating; Stop switches it back
                    // on with true.
                    bSVSliderControl.ChangeState(false);
                    break;
                // Pause and Resume both forward to PauseGenerate, with true and false, on the
                // generating index.
                case GenerateState.Pause:
                    if (_generateIndex != null)
                    {
                        _generateIndex.PauseGenerate(true);
                    }
                    break;
                case GenerateState.Resume:
                    if (_generateIndex != null)
                    {
                        _generateIndex.PauseGenerate(false);
                    }
                    break;
                // Pauses and forgets the generating index, re-enables the slider, stops the rate
                // control and restores the selector to the side saved at Play.
                case GenerateState.Stop:
                    if (_generateIndex != null)
                    {
                        _generateIndex.Pause();
                        _generateIndex = null;
                    }
                    bSVSliderControl.ChangeState(true);
                    bSLRRate.StopRate();
                    bSLRButton.SetActive(_currentIndex.IsLeft);
                    break;
            }
        }

        private void UpdateSliderPageValues()
        {
            // Left items are written before right items, each by its Dbr, Index and side. With no
            // selections the page stays unchanged.
            foreach (var item in bS9IndexLeft.SelectedItems.Concat(bS9IndexRight.SelectedItems))
            {
                bSLRSliderPage.SetValue(item.Dbr, item.Index, item.IsLeft);
            }
        }

        private void IndexSelectedItemChanged(BS9IndexItem parameter)
        {
            // Whatever item changed, any selection on either side enables generation and the
            // vertical slider.
            bSGenerate.Active();
            bSVSliderControl.Active();
        }

        private void VSliderControlValueChanged()
        {
            // Passes the vertical slider's value on to the right info panel.
            bSRightInfo.SetValueSlider(bSVSliderControl.Value);
        }

        /// <summary>
        /// The splash's Loaded event starts the worker, and the worker's completion closes the
        /// splash, so `ShowDialog` returns only after InitData ends. Success is judged by
        /// `App.UserInfo` being non-null.
        /// </summary>
        private bool GetDataServer()
        {
            _bsSplash = new BSSplash(App.BsLanguageId);
            _bsSplash.Loaded += SplashLoaded;
            _bsSplash.ShowDialog();
            return App.UserInfo != null;
        }

        private bool PostDataServer()
        {
            // With a connection, this starts at most one upload at a time and returns true.
            // Without one, it shows a dialog: true re-checks through recursion, and anything else
            // closes the main window.
            if (BSUtils.IsInternetConnection())
            {
                if (!_isPostData)
                {
                    _isPostData = true;

                    Task.Factory.StartNew(PostDataToServer);
                }
            }
            else
            {
                var dilog = new BSDialog(BsDialogType.InternetCheck);
                dilog.ShowDialog();
                if (dilog.DialogResult == true)
                {
                    return PostDataServer();
                }
                else
                    Application.Current.MainWindow.Close();
            }
            return true;
        }


        /// <summary>
        /// The worker starts only once the splash is on screen; StartTick follows right after the
        /// worker is launched.
        /// </summary>
        private void SplashLoaded(object sender, RoutedEventArgs e)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += InitData;
            worker.RunWorkerCompleted += RunWorkerCompleted;
            worker.RunWorkerAsync();

            _bsSplash.StartTick();
        }

        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the splash ends the `ShowDialog` call in GetDataServer. The worker raises
            // this on the UI thread because it was started from a UI event.
            _bsSplash.Close();
        }

        /// <summary>
        /// Runs on the worker thread. UserInfo and the language are stored before Initialize
        /// because setup reads HgUsageData, DDay and the language. A null result leaves
        /// `App.UserInfo` as it was, and an exception here is captured by the BackgroundWorker
        /// while the splash still closes.
        /// </summary>
        private void InitData(object sender, DoWorkEventArgs e)
        {
            var userInfo = App.Client.Synchonize();
            if (userInfo != null)
            {
                App.UserInfo = userInfo;
                App.BsLanguageId = App.UserInfo.LanguageId;
                Initialize();
            }
        }

        /// <summary>
        /// The nullable dialog result counts as registered only when it is true; null counts as
        /// false.
        /// </summary>
        private bool ShowRegister()
        {
            var isRegister = new BSRegisterUser();
            var result = isRegister.ShowDialog();
            return result != null && (bool) result;
        }

        /// <summary>
        /// Uses the same dialog as ShowExpiration, but a declined result still goes on to the
        /// volume step. Only a true result refreshes the DDay labels.
        /// </summary>
        private void ShowCountDown()
        {
            var expiration = new BSExpiration();
            expiration.Initialize();
            var result = expiration.ShowDialog();
            if (result != null && (bool) result)
            {
                ResetDDay();
            }
            ChangeSystemVolume();
        }

        private bool ShowExpiration()
        {
            var expiration = new BSExpiration();
            expiration.Initialize();
            var result = expiration.ShowDialog();
            return result != null && (bool) result;
        }

        private void HeadphoneChanged()
        {
            // With the headphone on, the stored indexes are forgotten, the 134 index starts, and
            // both 9-index sides are stopped and cleared, with the slider re-enabled. With it off,
            // any running generation is turned off and every control is reset, leaving the slider
            // at its default and disabled.
            if (bSHeadphone.IsActive)
            {
                _currentIndex = null;
                _generateIndex = null;

                bS134Index.Start();
                bSLRButton.Active();
                bSLRRate.IsEnableClick = true;
                bS9IndexLeft.Stop();
                bS9IndexRight.Stop();
                bS9IndexLeft.ClearSelectedItems();
                bS9IndexRight.ClearSelectedItems();
                bSLRSliderPage.StopFaderLight(true);
                bSLRSliderPage.StopFaderLight(false);
                bSVSliderControl.ChangeState(true);
            }
            else
            {
                if (bSGenerate.IsTurnOn)
                {
                    bSGenerate.TurnOff();
                }
                bSGenerate.InActive();
                bS134Index.Stop();
                bS9IndexLeft.Stop();
                bS9IndexRight.Stop();
                bS9IndexLeft.ClearSelectedItems();
                bS9IndexRight.ClearSelectedItems();
                bSLRRate.StopRate();
                bSLRDown.Reset();
                bSLRSliderPage.Reset();
                bSLRButton.Reset();
                bSVSliderControl.SetDefault();
                bSVSliderControl.ChangeState(false);
            }
        }

        private void LeftRightAction()
        {
            // With one side active, this stops the 134 index, starts the first rate for that side,
            // pauses the other side and starts the active one. With neither side active,
            // generation and rating stop, and the 134 index follows the headphone state.
            if (bSLRButton.IsLeftActive || bSLRButton.IsRightActive)
            {
                UpdateSliderPageValues();

                bS134Index.Stop();
                bSLRRate.StartFirstRate(bSLRButton.IsLeftActive);
                bSLRSliderPage.StopFaderLight(!bSLRButton.IsLeftActive);

                if (bSLRButton.IsLeftActive)
                {
                    bS9IndexRight.Pause();
                    bS9IndexLeft.Start();
                }
                else
                {
                    bS9IndexLeft.Pause();
                    bS9IndexRight.Start();
                }
            }
            else
            {
                bSGenerate.InActive();
                bSLRRate.StopRate();
                bS9IndexLeft.Stop();
                bS9IndexRight.Stop();

                bSLRSliderPage.StopFaderLight(true);
                bSLRSliderPage.StopFaderLight(false);

                if (bSHeadphone.IsActive)
                    bS134Index.Start();
                else
                    bS134Index.Stop();
            }
        }

        private void IndexRate(BS9Index sender)
        {
            // If the slider page is not current, it is brought forward with the active side's
            // playing item. The rate control is started for the sender's side only when it is not
            // already running.
            if (!bSLRSliderPage.IsCurrentPage)
            {
                bSLRSliderPage.IsCurrentPage = true;
                bSLRSliderPage.ShowAllSlider();

                if (bSLRButton.IsLeftActive && bS9IndexLeft.PlayingItem != null)
                {
                    bSLRSliderPage.StopFaderLight(false);
                    bSLRSliderPage.SetValue(bS9IndexLeft.PlayingItem.Dbr, bS9IndexLeft.PlayingItem.Index, true);
                }
                else if (bSLRButton.IsRightActive && bS9IndexRight.PlayingItem != null)
                {
                    bSLRSliderPage.StopFaderLight(true);
                    bSLRSliderPage.SetValue(bS9IndexRight.PlayingItem.Dbr, bS9IndexRight.PlayingItem.Index, false);
                }
            }

            if (!bSLRRate.IsActive)
            {
                StartRate(sender.IsLeft);
            }
        }

        private void StartRate(bool isLeft)
        {
            bSLRRate.StartRate(isLeft);

            // When called from IndexRate the page was already made current, so this block is
            // skipped; it matters only for callers that reach StartRate directly.
            if (!bSLRSliderPage.IsCurrentPage)
            {
                bSLRSliderPage.IsCurrentPage = true;
                bSLRSliderPage.ShowAllSlider();

                if (bSLRButton.IsLeftActive)
                {
                    bSLRSliderPage.StopFaderLight(false);
                }
                else if (bSLRButton.IsRightActive)
                {
                    bSLRSliderPage.StopFaderLight(true);
                }
            }
        }

        private void IndexStopRate()
        {
            // Stops the rate control and passes both flags to StopFaderLight, so both faders stop.
            bSLRRate.StopRate();

            bSLRSliderPage.StopFaderLight(true);
            bSLRSliderPage.StopFaderLight(false);
        }

        /// <summary>
        /// Writes `App.UserInfo.LanguageId`, so UserInfo must already be set; InitData ensures this
        /// before Initialize runs.
        /// </summary>
        private void SetAllLanguage(string languageTag)
        {
            bSLeftInfo.RefreshData();
            bSRightInfo.SetLanguage();
            bSGenerate.SetLanguage(languageTag);

            // set language variable
            App.UserInfo.LanguageId = languageTag;
        }

        private void BsImageUserUpdateMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A fresh profile dialog gets the logout handler each time. The left panel is
            // refreshed after the dialog closes, including after a logout.
            var userProfile = new BsUserProfile();
            userProfile.Logout += DoLogout;
            userProfile.ShowDialog();
            bSLeftInfo.RefreshData();
        }

        private void DoLogout(BsUserProfile sender)
        {
            // Closes the dialog, releases resources, then raises Logout. The event is copied to a
            // local before the null check so it cannot change between the check and the call.
            sender.Close();

            ReleaseResource();

            var logout = Logout;
            if (logout != null)
                logout();
        }

        private void ReleaseResource()
        {
            // Closes the video window created in MainLayoutLoaded and pauses both sides.
            _videoShow.Close();
            // The layout is replaced, so it stops following the language of the next login.
            App.LanguageChanged -= AppLanguageChanged;
            bS9IndexLeft.Pause();
            bS9IndexRight.Pause();
        }

        private void BsBanner1MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Links containing the video host open in the in-app video window; any other non-empty
            // link goes to OpenWebLink.
            if (!string.IsNullOrEmpty(bSBanner.BannerUrlLink()))
            {
                if (bSBanner.BannerUrlLink().Contains("youtube.com"))
                {
                    _videoShow.StartVideo(bSBanner.BannerUrlLink());
                }
                else
                {
                    OpenWebLink(bSBanner.BannerUrlLink());
                }
            }
        }

        private static void OpenWebLink(string link)
        {
            Uri uri;
            // Only absolute http or https addresses are opened through the shell. A bare host name
            // without a scheme is not absolute, so it and other schemes are silently ignored.
            if (Uri.TryCreate(link, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        private void ResetDDay()
        {
            // Reads `App.UserInfo.DDay` fresh on each call and shows it on both the main label and
            // the generate control's label.
            bSDDay.SetDDay(App.UserInfo.DDay);
            bSGenerate.bSDDayGenerate.SetDDay(App.UserInfo.DDay);
        }

        private void BsGuideButtonMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The guide link comes from the user's data and is routed the same way as the banner
            // link.
            var code = App.UserInfo.UsageURLLink;
            if (!string.IsNullOrEmpty(code))
            {
                if (code.Contains("youtube.com"))
                {
                    _videoShow.StartVideo(code);
                }
                else
                {
                    OpenWebLink(code);
                }
            }
        }
    }
}
