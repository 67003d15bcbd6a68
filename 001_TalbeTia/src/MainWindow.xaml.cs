/*
 * Downloads a setup package into a fresh temporary folder while a looping frame animation and a
 * progress bar show activity, then launches the package and closes. Loading the window starts both
 * the animation worker and the asynchronous download. Progress events feed the bar and percent
 * label. The completion event starts the file only if the download finished without error or
 * cancellation. Completion and the cancel button both go through Exit, which stops the download
 * and animation, removes the temporary folder unless the installer was started, and closes the
 * window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace TalbeTia
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        private const string DowloadLink = @"https://downloads.example/download/windows/HearingGuardianSetup.msi";
        private const string FileName = @"HearingGuardianSetup.msi";
        private readonly BackgroundWorker _launchWheelTask;
        private readonly DirectoryInfo _resourceTempDir;
        private readonly WebClient _webClient = new WebClient();
        private readonly List<Uri> _launchWheel = new List<Uri>();
        /// <summary>
        /// Set once the installer is launched, so Exit keeps the temporary folder that the running
        /// installer still reads from.
        /// </summary>
        private bool _installerStarted;

        public MainWindow()
        {
            InitializeComponent();
            Loaded += MainWindowLoaded;
            InitLaunchWheel();

            _launchWheelTask = new BackgroundWorker { WorkerSupportsCancellation = true };
            _launchWheelTask.DoWork += RunWheel;

            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += WebClientOnDownloadProgressChanged;
            _webClient.DownloadFileCompleted += WebClientOnDownloadFileCompleted;

            // The folder exists before Loaded fires, so MainWindowLoaded always has a target path
            // for the download.
            _resourceTempDir = CreateTempDirectory("bs-update-extractor-");
        }

        private void WebClientOnDownloadFileCompleted(object sender, AsyncCompletedEventArgs asyncCompletedEventArgs)
        {
            var filePath = Path.Combine(_resourceTempDir.FullName, FileName);
            if (!asyncCompletedEventArgs.Cancelled && asyncCompletedEventArgs.Error == null && File.Exists(filePath))
            {
                Process.Start(filePath);
                // The installer reads the file after this window closes, so the folder is kept;
                // the next start's CreateTempDirectory sweeps it.
                _installerStarted = true;
            }
            Exit();
        }

        /// <summary>
        /// Runs on the worker thread, showing one frame every 100 ms and wrapping back to the
        /// first; with 29 frames a full cycle takes about 2.9 s. An empty frame list shows nothing
        /// but keeps looping until cancellation is requested.
        /// </summary>
        private void RunWheel(object sender, DoWorkEventArgs e)
        {
            var fr = 0;
            while (!_launchWheelTask.CancellationPending) {
                if (fr >= 0 && fr < _launchWheel.Count)
                    SetImage(_launchWheel[fr]);
                fr++;
                if (fr >= _launchWheel.Count) {
                    fr = 0;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A call from another thread is re-queued onto the window's dispatcher, so the
        /// cancellations, cleanup and Close all run on the UI thread.
        /// </summary>
        private void Exit()
        {
            if (!CheckAccess()) {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(Exit));
                return;
            }
            _webClient.CancelAsync();
            _launchWheelTask.CancelAsync();
            if (!_installerStarted)
                FreeResources();
            Close();
        }

        private void WebClientOnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            UpdateProgress(e);
        }

        private void UpdateProgress(DownloadProgressChangedEventArgs info)
        {
            if (!progressBar.CheckAccess()) {
                progressBar.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<DownloadProgressChangedEventArgs>(UpdateProgress), info);
                return;
            }
            // Example: 5,000,000 of 10,000,000 bytes received gives a half-filled bar and the
            // label "50 %".
            progressBar.Maximum = info.TotalBytesToReceive;
            progressBar.Value = info.BytesReceived;
            UpdateLabel(string.Format("{0} %", info.ProgressPercentage));
        }

        private void UpdateLabel(string content)
        {
            if (!lblPercent.CheckAccess()) {
                lblPercent.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<string>(UpdateLabel), content);
                return;
            }
            lblPercent.Content = content;
        }

        private void MainWindowLoaded(object sender, RoutedEventArgs e)
        {
            // The animation starts first, then the download begins asynchronously into the folder
            // made in the constructor; its events drive progress and completion.
            _launchWheelTask.RunWorkerAsync();
            _webClient.DownloadFileAsync(new Uri(DowloadLink), Path.Combine(_resourceTempDir.FullName, FileName));
        }

        private void BtnCancelClick(object sender, RoutedEventArgs e)
        {
            Exit();
        }

        private void FreeResources()
        {
            try {
                if (_resourceTempDir != null)
                {
                    // Files are deleted first, then the folder recursively; any failure is written
                    // to the console and swallowed, so closing still proceeds.
                    _resourceTempDir.GetFiles().ToList().ForEach(f => f.Delete());
                    _resourceTempDir.Delete(true);
                }
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        public DirectoryInfo CreateTempDirectory(string prefix = "") {
            var tempDirInfo = new DirectoryInfo(Path.GetTempPath());
            // Sweeps folders left by earlier runs that share the prefix, at the top level of the
            // temp path only; with the default empty prefix the pattern is "*" and every top-level
            // temp directory matches.
            var testDirs = tempDirInfo.GetDirectories(string.Format("{0}*", prefix), SearchOption.TopDirectoryOnly);
            // Only an IOException from a folder is caught and logged; any other exception leaves
            // the method.
            if (testDirs.Length > 0) {
                foreach (var di in testDirs) {
                    // A folder still in use, such as by a running installer, is left for a later start.
                    try {
                        di.GetFiles().ToList().ForEach(f => f.Delete());
                        di.Delete(true);
                    } catch (IOException ex) {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            while (true) {
                // A GUID suffix makes a clash unlikely; if the path already exists, the loop draws
                // another name.
                var path = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid());
                if (Directory.Exists(path))
                    continue;
                return Directory.CreateDirectory(path);
            }
        }

        private void InitLaunchWheel() {
            _launchWheel.Clear();
            // Builds 29 frames, numbered 1 to 29; the format "000#" pads to four digits, so frame
            // 7 becomes loading0007.png.
            for (var i = 1; i < 30; i++) {
                _launchWheel.Add(new Uri(string.Format(@"/TalbeTia;component/Images/launcher/loading{0}.png",
                    i.ToString("000#")), UriKind.RelativeOrAbsolute));
            }
        }

        private void SetImage(Uri uri) {
            // When called from the worker thread the check fails, so each frame is posted to the
            // image's dispatcher at Background priority and the bitmap is created there.
            if (LaunchRate.CheckAccess()) {
                var im = new BitmapImage(uri);
                LaunchRate.Source = im;
            } else {
                LaunchRate.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<Uri>(SetImage), uri);
            }
        }
    }
}
