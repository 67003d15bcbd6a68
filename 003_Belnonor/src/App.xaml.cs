/*
 * Starts and stops the WPF application and keeps its shared state in public static fields.
 * OnStartup runs its steps in a fixed order. It first deals with other running copies and a "/u"
 * argument, then reads the version attribute and loads the XML settings from the roaming
 * application data folder. It then makes a fresh temporary folder and fills the image URI lists,
 * the extracted sound file paths, the per-key point lists and five started timers. Sound paths are
 * built inside that folder, so it must exist before Init9Data and Init134Data run. On exit the
 * settings are written back, and the temporary folder and the sound manager are released.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using MisaNia;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// List of Left Rate Bitmap
        /// </summary>
        public static List<Uri> LeftRates = new List<Uri>();

        /// <summary>
        /// List of Right Rate Bitmap
        /// </summary>
        public static List<Uri> RightRates = new List<Uri>();

        /// <summary>
        /// List of Bitmap 134_index
        /// </summary>
        public static List<Uri> Bitmaps134 = new List<Uri>();

        /// <summary>
        /// List of Bitmap 9_index
        /// </summary>
        public static List<Uri> Bitmaps9 = new List<Uri>();

        /// <summary>
        /// List of Bitmap LR permute numbers
        /// </summary>
        public static List<Uri> BitmapsLr = new List<Uri>();

        /// <summary>
        /// List of 134 sound file paths
        /// </summary>
        public static List<string> Sound134 = new List<string>();

        /// <summary>
        /// List of 9 sound file paths
        /// </summary>
        public static List<string> Sound9 = new List<string>();

        /// <summary>
        /// Gemerate turn image
        /// </summary>
        public static List<string> GenerateTurnImages = new List<string>();

        /// <summary>
        /// All watch images
        /// </summary>
        public static List<Uri> Watchs = new List<Uri>();

        /// <summary>
        /// All Guides images
        /// </summary>
        public static List<Uri> Guides = new List<Uri>();

        /// <summary>
        /// All Graph images
        /// </summary>
        public static List<Uri> Graphs = new List<Uri>();

        /// <summary>
        /// Ignore point keys Sound points
        /// </summary>
        public static Dictionary<int, List<Point>> IgnorePoints = new Dictionary<int, List<Point>>();

        /// <summary>
        /// API Client
        /// </summary>
        public static ServiceClient Client = new ServiceClient();

        /// <summary>
        /// Genegate Clock lenght
        /// </summary>
        public static Duration Lenght134;

        /// <summary>
        /// Genegate Clock lenght
        /// </summary>
        public static Duration Lenght9;

        /// <summary>
        /// Sound Instance
        /// </summary>
        public static SoundManager SoundInstance;

        /// <summary>
        /// Application version
        /// </summary>
        public static string HgVersion = "1.2";

        public static string DistributorId = "YOUR_DISTRIBUTOR_ID";

        /// <summary>
        /// get request user info
        /// </summary>
        public static UserInfo UserInfo;

        /// <summary>
        /// get or set language Id on this field
        /// </summary>
        public static string BsLanguageId
        {
            // The getter reads Settings.LanguageId, so Settings must already be assigned, which
            // OnStartup does before any settings work. Before that, the getter throws a
            // NullReferenceException.
            get { return Settings.LanguageId; }
            set
            {
                // Null or empty values are ignored, and so is the current value. Setting the same
                // language again therefore writes no file and raises no event. string.Equals is
                // ordinal and case-sensitive, so "en" and "EN" count as different values.
                if (!string.IsNullOrEmpty(value) && !Settings.LanguageId.Equals(value))
                {
                    // The value is stored before SaveSettings runs, so the file receives the new
                    // language. It is also stored before the event, so handlers that read
                    // BsLanguageId see the new value.
                    Settings.LanguageId = value;

                    // SaveSettings does not catch errors from opening the settings file, so such
                    // an error escapes this setter after Settings already holds the new value, and
                    // the event is then not raised.
                    SaveSettings();

                    // The null check skips raising the event when no handler is subscribed,
                    // because invoking a null delegate would throw.
                    if (LanguageChanged != null)
                        LanguageChanged();
                }
            }
        }

        /// <summary>
        /// App Settings
        /// </summary>
        public static BsSettings Settings;

        /// <summary>
        /// Event trigger when BsLanguageId changed
        /// </summary>
        public static event Action LanguageChanged;

        /// <summary>
        /// Folder that receives the sound files extracted from the resource assembly. OnStartup
        /// creates it through CreateTempDirectory. CreateMediaPlayer reads its FullName for every
        /// target path, and FreeResources deletes it. It stays null until OnStartup reaches that
        /// step.
        /// </summary>
        private static DirectoryInfo _resourceTempDir;

        /// <summary>
        /// File name of the settings. It is joined with BasePath under ApplicationData by
        /// SettingFileFullPath, and both loading and saving use that result.
        /// </summary>
        private const string SettingsFile = "Settings.cfg";
        /// <summary>
        /// Relative folder under the roaming ApplicationData folder. SaveSettings creates it when
        /// missing, so changing it moves where settings are both read and written.
        /// </summary>
        private const string BasePath = "Belnonor\\HG";

        /// <summary>
        /// Backing field for EmailId. The property adds no checks, so null and empty values are
        /// stored and returned unchanged.
        /// </summary>
        private static string _EmailId;

        /// <summary>
        /// Get or Set email address on this field
        /// </summary>
        public static string EmailId
        {
            // Returns whatever was last assigned, or null if nothing has been assigned yet.
            get { return _EmailId; }
            set { _EmailId = value; }
        }

        /// <summary>
        /// Five dispatcher timers are created and started by InitTimer at the end of OnStartup, and
        /// they are null before that. No Tick handler is attached anywhere in this class. A
        /// DispatcherTimer raises Tick on the dispatcher of the thread that created it, which here
        /// is the startup thread.
        /// </summary>
        public static System.Windows.Threading.DispatcherTimer HgTimer;

        public static System.Windows.Threading.DispatcherTimer ClockTimer;

        public static System.Windows.Threading.DispatcherTimer GenerateTimer;

        /// <summary>
        /// BannerTimer is the only timer with a two-second interval. The other four tick every
        /// second.
        /// </summary>
        public static System.Windows.Threading.DispatcherTimer BannerTimer;

        public static System.Windows.Threading.DispatcherTimer UpdateNotifyTimer;

        public static bool UpdateAvaliable
        {
            get
            {
                // UserInfo is read without a null check, so it must be assigned before this
                // property is read. An empty or missing server version means no update is
                // reported.
                if (string.IsNullOrEmpty(UserInfo.VersionOnServer))
                    return false;

                // Any difference counts, not only a higher version. With HgVersion "1.2", a server
                // value of "1.3" gives true and so does "1.1". "1.20" also gives true, because the
                // comparison is an exact string match and not a numeric one.
                return !UserInfo.VersionOnServer.Equals(HgVersion);
            }
        }

        /// <summary>
        /// Application startup
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            // This check runs first, so a second copy ends, or on a restart the old copies are
            // ended, before this copy does any uninstall, settings or temporary-folder work.
            CheckAppAlreadyRunning();

            // DoUninstall starts msiexec itself when the command line holds a "/u <value>" pair.
            // Environment.Exit then ends the process at once, without loading settings, creating
            // the temporary folder or running any of the remaining startup steps.
            if (DoUninstall())
            {
                Environment.Exit(0);
            }

            // Get Version of App
            var asm = System.Reflection.Assembly.GetExecutingAssembly();
            // The false argument limits the search to attributes declared on this assembly, with
            // no inherited attributes.
            var hgAttrArray = asm.GetCustomAttributes(typeof(HgAssemblyVersionAttribute), false);

            // Indexing element 0 requires the assembly to carry at least one
            // HgAssemblyVersionAttribute. The as-cast yields null if that element is of another
            // type.
            var att = hgAttrArray[0] as HgAssemblyVersionAttribute;
            // When the attribute is found, its Version replaces the built-in "1.2".
            // UpdateAvaliable compares this value with the server version.
            if (att != null)
                HgVersion = att.Version;

            // Init App Settings
            Settings = new BsSettings();

            // Sounder Init
            SoundInstance = new SoundManager();

            // Load settings
            LoadSettings();

            // A TimeSpan built from a single long counts ticks of 100 nanoseconds, so 30,560,000
            // ticks is 3.056 seconds.
            Lenght134 = new Duration(new TimeSpan(30560000));
            // 100,570,000 ticks of 100 nanoseconds is 10.057 seconds.
            Lenght9 = new Duration(new TimeSpan(100570000));

            // create directory for sound Files
            _resourceTempDir = CreateTempDirectory("bs-resource-extractor-");

            // InitIgnorePoints uses Dictionary.Add, so it can run only once per process. A second
            // call would throw on key 1.
            InitIgnorePoints();

            // Each Init step only appends to static lists, so running one twice would duplicate
            // its entries. InitRate, Init9Data, InitGraphs, InitWatchs and InitLrBitmap build URIs
            // only and do not depend on each other.
            InitRate();
            // Init9Data extracts sound files into _resourceTempDir, so it has to run after
            // CreateTempDirectory above. If a resource is missing, the FileNotFoundException ends
            // startup here.
            Init9Data();
            InitGraphs();
            InitWatchs();
            InitLrBitmap();
            // Init134Data extracts 134 sound files into the same temporary folder and, like
            // Init9Data, relies on _resourceTempDir already being set.
            Init134Data();
            // The timers are created only after every list is filled.
            InitTimer();

            // base.OnStartup raises the Application.Startup event, so Startup handlers run with
            // all the static lists and timers already in place.
            base.OnStartup(e);
        }

        /// <summary>
        /// Each interval uses the TimeSpan constructor that takes days, hours, minutes, seconds and
        /// milliseconds. Every timer is started as soon as it is created.
        /// </summary>
        private static void InitTimer()
        {
            // Interval of 0 days, 0 hours, 0 minutes, 1 second and 0 milliseconds, so HgTimer
            // ticks once per second.
            HgTimer = new System.Windows.Threading.DispatcherTimer {Interval = new TimeSpan(0, 0, 0, 1, 0)};
            HgTimer.Start();

            ClockTimer = new System.Windows.Threading.DispatcherTimer {Interval = new TimeSpan(0, 0, 0, 1, 0)};
            ClockTimer.Start();

            GenerateTimer = new System.Windows.Threading.DispatcherTimer { Interval = new TimeSpan(0, 0, 0, 1, 0) };
            GenerateTimer.Start();

            // The seconds argument is 2 here, so BannerTimer ticks every two seconds.
            BannerTimer = new System.Windows.Threading.DispatcherTimer {Interval = new TimeSpan(0, 0, 0, 2, 0)};
            BannerTimer.Start();

            UpdateNotifyTimer = new System.Windows.Threading.DispatcherTimer { Interval = new TimeSpan(0, 0, 0, 1, 0) };
            UpdateNotifyTimer.Start();
        }

        /// <summary>
        /// CheckAppAlreadyRunning
        /// </summary>
        private static void CheckAppAlreadyRunning()
        {
            // Lists every process that shares this process's name, including this one. The checks
            // below filter by Id to tell the others apart.
            var processes = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
            var currentProcess = System.Diagnostics.Process.GetCurrentProcess();

            // kill all old processes in restart case
            if (currentProcess.StartInfo.EnvironmentVariables.ContainsKey("IsRestart"))
            {
                // On a restart, each other copy is ended with Kill. That ends it immediately, so
                // its OnExit does not run: its settings are not saved and its temporary folder
                // stays behind for CreateTempDirectory to clear.
                foreach (var p in processes.Where(p => p.Id != currentProcess.Id))
                {
                    p.Kill();
                }
            }
            else if (processes.Any(p => p.Id != currentProcess.Id))
            {
                // The message box blocks until the user dismisses it. Only after that does the
                // process end.
                MessageBox.Show("Another instance is already running.", "Application already running", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // Shows the message and ends this process at once, like the /u branch, so the
                // running instance and its temp folder are left as they are.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Load applicatuion settings
        /// </summary>
        private static void LoadSettings()
        {
            // When no settings file exists, the default BsSettings created in OnStartup stays in
            // place, so a first run works with default settings.
            if (IsSettingFileExists())
            {
                using (StreamReader myWriter = new StreamReader(SettingFileFullPath()))
                {
                    try
                    {
                        XmlSerializer oSerializer = new XmlSerializer(typeof(BsSettings));

                        // Prohibiting DTD processing and leaving the resolver null means reading
                        // the file never pulls in external entities or other documents.
                        var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                        // The XmlReader wraps the StreamReader opened above. The StreamReader is
                        // disposed at the end of the using block.
                        var settings = oSerializer.Deserialize(XmlReader.Create(myWriter, readerSettings)) as BsSettings;
                        Settings = settings;
                    }
                    catch
                    {
                        // Any failure, such as malformed XML or a file that no longer matches
                        // BsSettings, falls back to defaults without a message. The unreadable
                        // file is overwritten the next time SaveSettings runs.
                        Settings = new BsSettings();
                    }
                }
            }
        }

        /// <summary>
        /// Save app settings
        /// </summary>
        public static void SaveSettings()
        {
            // The folder check runs only when the file is missing, because an existing file
            // implies its folder already exists.
            if (!IsSettingFileExists())
            {
                if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), BasePath)))
                {
                    // CreateDirectory also creates missing parent folders, so both Belnonor and HG
                    // are made in one call.
                    Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), BasePath));
                }
            }

            // StreamWriter on a path creates the file, or truncates an existing one and writes
            // from the start. Errors opening it are not caught in this method and reach the
            // caller, such as OnExit or the BsLanguageId setter.
            using (StreamWriter myWriter = new StreamWriter(SettingFileFullPath()))
            {
                try
                {
                    XmlSerializer oSerializer = new XmlSerializer(typeof(BsSettings));
                    // The whole Settings object is written as XML. The text is flushed when the
                    // writer is disposed at the end of the using block.
                    oSerializer.Serialize(myWriter, Settings);
                }
                catch (Exception ex)
                {
                    // Serialization errors are written to the console only and are not rethrown,
                    // so the caller continues as if the save had succeeded.
                    Console.WriteLine("Save settings error: {0}", ex.Message);
                }
            }
        }

        /// <summary>
        /// Is setting file exists
        /// </summary>
        /// <returns></returns>
        public static bool IsSettingFileExists()
        {
            // Only the file is checked. A folder that exists without the file still gives false.
            return File.Exists(SettingFileFullPath());
        }

        /// <summary>
        /// Get file path
        /// </summary>
        /// <returns></returns>
        public static string SettingFileFullPath()
        {
            // Resolves to <ApplicationData>\Belnonor\HG\Settings.cfg in the current user's roaming
            // application data folder. Load and save both use this one path.
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), BasePath), SettingsFile);
        }

        /// <summary>
        /// Do uninstall
        /// </summary>
        private static bool DoUninstall()
        {
            // Environment.CommandLine is the raw command line, including the program path and any
            // quotes.
            string commandLine = Environment.CommandLine;
            // Every '/' starts a new piece, and empty pieces are dropped. For example, app.exe /u
            // {code} becomes "app.exe " and "u {code}".
            string[] commandLineArray = commandLine.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string t in commandLineArray)
            {
                string sub = t;
                // Each piece is split on spaces with empty tokens dropped, so "u {code}" gives the
                // tokens "u" and "{code}".
                string[] commandLineArgArray = sub.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                // A piece matches only when it has exactly two tokens and the first is "u" in any
                // case. "/u" alone or "/U a b" has the wrong token count and is skipped.
                if (commandLineArgArray.Length == 2 && commandLineArgArray[0].ToLower() == "u")
                {
                    // msiexec.exe is looked up in the Windows System folder, not through the PATH.
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\msiexec.exe";
                    // The second token is passed after "/i" exactly as given, with no quoting
                    // added, so a value containing spaces never reaches this branch because it
                    // would split into more tokens.
                    string argument = "/i " + commandLineArgArray[1];
                    System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo(path, argument);
                    // Process.Start returns without waiting for msiexec to finish. OnStartup then
                    // exits this process.
                    System.Diagnostics.Process.Start(processStartInfo);
                    // The method returns on the first matching piece, so any later pieces are not
                    // examined.
                    return true;
                }
            }

            // Without a match, startup continues normally.
            return false;
        }

        /// <summary>
        /// Exit redirect
        /// </summary>
        /// <param name="e"></param>
        protected override void OnExit(ExitEventArgs e)
        {
            // Settings are saved first, while they are still in memory. An error opening the
            // settings file escapes here, and the cleanup steps below then do not run.
            SaveSettings();

            // Deletes the extracted sound files, so the paths in Sound134 and Sound9 point to
            // removed files from here on.
            FreeResources();

            // The null check covers an exit that happens before OnStartup created the sound
            // manager.
            if (SoundInstance != null)
                SoundInstance.Dispose();

            base.OnExit(e);
        }

        public static void FreeResources()
        {
            try
            {
                // The folder is null when CreateTempDirectory never ran, for example when startup
                // ended early.
                if (_resourceTempDir != null)
                {
                    // Files are deleted one by one, then the folder is deleted recursively. Any
                    // failure, such as a file still held open, jumps to the catch and leaves the
                    // folder for a later CreateTempDirectory to remove.
                    _resourceTempDir.GetFiles().ToList().ForEach(f => f.Delete());
                    _resourceTempDir.Delete(true);
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console, so exit carries on to the sound manager
                // and base.OnExit.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Init 134 collections
        /// </summary>
        private static void Init134Data()
        {
            // The fourteen two-letter prefixes are indexed by i from 0 to 13 and form the first
            // part of each sound file name.
            var personName = new[] { "AA", "BB", "CC", "DD", "FF", "GG", "HH", "II", "JJ", "KK", "LL", "MM", "NN", "PP" };
            for (int i = 0; i < 14; i++)
            {
                for (int j = 1; j < 11; j++)
                {
                    // The last prefix gets only j from 1 to 4. That gives 13 × 10 + 4 = 134
                    // entries in both Sound134 and Bitmaps134, the same as the number of keys in
                    // IgnorePoints.
                    if (i == 13 && j > 4) break;

                    // The "0#" format pads to two digits. For i = 0 this yields Sounds/a1/AA01.mp3
                    // through AA10.mp3. Each file is extracted to the temporary folder, and its
                    // path is stored.
                    Sound134.Add(CreateMediaPlayer(BelnonorResourceAssembly.Assembly, BelnonorResourceAssembly.Ns, $"Sounds/a1/{personName[i]}{j.ToString("0#")}.mp3"));
                    // The image number is i × 10 + j, padded to three digits. i = 0, j = 1 gives
                    // 001.png and i = 13, j = 4 gives 134.png. List index n therefore holds image
                    // n + 1, at the same position as its Sound134 entry.
                    Bitmaps134.Add(new Uri($"/HG;component/Images/134_index_set/{(i*10 + j).ToString("000")}.png", UriKind.RelativeOrAbsolute));
                }
            }
        }

        /// <summary>
        /// Init Left rate images
        /// </summary>
        private void InitRate()
        {
            // i runs from 2 to 54 inclusive, so each list receives 53 URIs.
            for (var i = 2; i < 55; i++)
            {
                // "%20" is an escaped space in the resource name, and "0#" gives "02" through
                // "54". Both lists use images from the left_rate folder, and each list gets its
                // own Uri instance.
                LeftRates.Add(new Uri($"pack://application:,,,/HG;component/Images/left_rate/rate_left%20{i.ToString("0#")}.png", UriKind.RelativeOrAbsolute));
                // Inserting at index 0 reverses the order. After the loop, LeftRates[0] names
                // "rate_left 02" and RightRates[0] names "rate_left 54", so RightRates[k] matches
                // LeftRates[52 − k].
                RightRates.Insert(0, new Uri($"pack://application:,,,/HG;component/Images/left_rate/rate_left%20{i.ToString("0#")}.png", UriKind.RelativeOrAbsolute));
            }
        }

        /// <summary>
        /// Init 9 collection
        /// </summary>
        private void Init9Data()
        {
            // i runs from 1 to 9, so Bitmaps9 and Sound9 each get nine entries in matching order.
            for (var i = 1; i < 10; i++)
            {
                // Image names are the digit 9 followed by i, from 91.png to 99.png.
                Bitmaps9.Add(new Uri($"/HG;component/Images/9_index_set/9{i}.png", UriKind.RelativeOrAbsolute));

                // Sound files are Sounds/e1/EE01.mp3 through EE09.mp3. Each is extracted to the
                // temporary folder, and its path is stored.
                Sound9.Add(CreateMediaPlayer(BelnonorResourceAssembly.Assembly, BelnonorResourceAssembly.Ns, $"Sounds/e1/EE{i.ToString("0#")}.mp3"));
            }
        }

        /// <summary>
        /// Init L or R permute numbers
        /// </summary>
        private void InitLrBitmap()
        {
            // The list has five fixed positions: 0 is L On, 1 is L Rollover, 2 is R On, 3 is R
            // Rollover and 4 is LRLeave. Reordering these lines changes what any position-based
            // lookup returns.
            BitmapsLr.Add(new Uri("/HG;component/Images/center_L_On.png", UriKind.RelativeOrAbsolute));
            BitmapsLr.Add(new Uri("/HG;component/Images/center_L_Rollover.png", UriKind.RelativeOrAbsolute));
            BitmapsLr.Add(new Uri("/HG;component/Images/center_R_On.png", UriKind.RelativeOrAbsolute));
            BitmapsLr.Add(new Uri("/HG;component/Images/center_R_Rollover.png", UriKind.RelativeOrAbsolute));
            BitmapsLr.Add(new Uri("/HG;component/Images/center_LRLeave.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Init Watch images
        /// </summary>
        private void InitWatchs()
        {
            // Init data list for watch
            for (int i = 1; i < 8; i++)
            {
                // i runs from 1 to 7, so watch_1.png through watch_7.png sit at indexes 0 to 6.
                Watchs.Add(new Uri($"/HG;component/Images/watch/watch_{i}.png", UriKind.RelativeOrAbsolute));
            }
        }

        /// <summary>
        /// Init Graph images
        /// </summary>
        private void InitGraphs()
        {
            // Init data list for graph
            var y = new[] {"L", "R"};
            // All L images are added before all R images.
            foreach (var item in y)
            {
                for (int i = 1; i < 10; i++)
                {
                    // "00#" pads to three digits. Indexes 0 to 8 hold L_001 to L_009, and indexes
                    // 9 to 17 hold R_001 to R_009, for 18 entries in total.
                    Graphs.Add(new Uri($"/HG;component/Images/L_R_Graph/{item}_{(i).ToString("00#")}.png", UriKind.RelativeOrAbsolute));
                }
            }
        }

        /// <summary>
        /// Create Media Player
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="assemblyNamespace"></param>
        /// <param name="mediaFile"></param>
        /// <returns></returns>
        private static string CreateMediaPlayer(System.Reflection.Assembly assembly, string assemblyNamespace, string mediaFile)
        {
            // The manifest resource name is the namespace plus the path with '/' and '\' turned
            // into dots. For example, Sounds/a1/AA01.mp3 becomes <Ns>.Sounds.a1.AA01.mp3.
            string sourceAudio =  string.Format("{0}.{1}", assemblyNamespace, mediaFile.Replace('/', '.').Replace('\\', '.'));
            // The same dotted name is used as the file name in the temporary folder, so every
            // extracted file sits directly in that folder with no subfolders.
            string targetAudio = Path.Combine(_resourceTempDir.FullName, sourceAudio);

            // An existing file is reused without being written again. The folder is new on every
            // start, so a file can exist only if it was already extracted earlier in the same run.
            if (!File.Exists(targetAudio)) 
            {
                using (Stream audioStream = assembly.GetManifestResourceStream(sourceAudio))
                {
                    // A missing resource throws FileNotFoundException. Nothing here catches it, so
                    // it propagates out of OnStartup.
                    if (audioStream == null) 
                        throw new FileNotFoundException("The audio file '" + sourceAudio + "' doesn't exist in the specified assembly: " + assembly.FullName);

                    // OpenWrite creates the file here, because the check above found no file at
                    // this path.
                    using (var fileStream = File.OpenWrite(targetAudio))
                    {
                        // The resource stream is copied to disk in chunks. Both streams are
                        // disposed when their using blocks end.
                        CopyStream(audioStream, fileStream);
                    }
                }
            }

            // Returns the file path, not a player object. Callers store this path in Sound134 or
            // Sound9.
            return targetAudio;
        }

        private static void CopyStream(Stream input, Stream output)
        {
            // The buffer holds 8,192 bytes, so the copy uses a fixed amount of memory whatever the
            // file size.
            byte[] buffer = new byte[8192];

            int bytesRead;
            // Read returns 0 only at the end of the stream, which ends the loop. Only bytesRead
            // bytes are written because a read can return fewer bytes than requested. A
            // 20,000-byte stream is copied as 8,192, 8,192 and then 3,616 bytes.
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                output.Write(buffer, 0, bytesRead);
        }

        public static DirectoryInfo CreateTempDirectory(string prefix = "")
        {
            // Old folders are searched for directly inside the user's temporary path.
            var di = new DirectoryInfo(Path.GetTempPath());

            // Every top-level folder in the temp path whose name begins with the prefix is
            // removed. This includes leftovers that FreeResources could not delete on an earlier
            // exit. For the prefix used by OnStartup the pattern is "bs-resource-extractor-*". A
            // folder still in use, such as by an instance that is still ending, is left for a later
            // start.
            var oldDirs = di.GetDirectories(string.Format("{0}*", prefix), SearchOption.TopDirectoryOnly);
            // With no leftover folders, the cleanup loop is skipped and a new folder is created
            // straight away.
            if (oldDirs.Length > 0)
            {
                foreach (var directoryInfo in oldDirs)
                {
                    try
                    {
                        // Files are deleted one by one before the folder itself is deleted
                        // recursively, as in FreeResources.
                        directoryInfo.GetFiles().ToList().ForEach(f => f.Delete());
                        directoryInfo.Delete(true);
                    }
                    catch (IOException ex)
                    {
                        // Only IOException is caught here. A folder that fails this way is left
                        // for a later start, and the loop moves on to the next one.
                        Console.WriteLine(ex.Message);
                    }
                }
            }

            string tempDirectory;
            // The loop repeats only when the generated name already exists, which with a new GUID
            // each pass in practice does not happen.
            while (true)
            {
                // Guid.ToString gives 36 characters with hyphens, so the name is the prefix
                // followed by a value such as xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
                tempDirectory = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid());
                if (!Directory.Exists(tempDirectory))
                {
                    // Returns the DirectoryInfo of the new, empty folder. OnStartup stores it in
                    // _resourceTempDir.
                    return Directory.CreateDirectory(tempDirectory);
                }
            }
        }

        /// <summary>
        /// Init Ignore points
        /// </summary>
        private static void InitIgnorePoints()
        {
            // Each key gets its own list, copied from this array by the List constructor.
            // Reassigning p for the next key leaves earlier lists unchanged. Point is the WPF
            // struct with double X and Y values.
            Point[] p = 
            {
                new Point(5,8),
                new Point(24,11), 
                new Point(62,11), 
                new Point(65,11)
            };
            // Keys are added from 1 to 134 with no gaps. Dictionary.Add throws ArgumentException
            // on a repeated key, so a new entry needs a key not used anywhere below.
            IgnorePoints.Add(1, new List<Point>(p));

            p = new Point[]
            {
                new Point(11, 9), 
                new Point(22, 17), 
                new Point(42, 20), 
                new Point(44, 20), 
                new Point(71, 11), 
            };
            // Lists are independent, so the same point can appear under several keys: (42,20) and
            // (44,20) are in key 2 and again in keys 6 and 7.
            IgnorePoints.Add(2, new List<Point>(p));


            p = new Point[]
            {
                new Point(14, 13), 
                new Point(16, 11), 
                new Point(17, 11), 
                new Point(22, 11), 
                new Point(23, 13), 
                new Point(43, 7), 
                new Point(43, 20), 
                new Point(45, 20), 
                new Point(47, 13), 
                new Point(60, 13), 
                new Point(62, 13), 
                new Point(66, 13), 
                new Point(68, 13), 
                new Point(72, 13), 
                new Point(73, 11), 
                new Point(74, 11), 
                new Point(75, 13), 
            };
            // Key 3 holds seventeen points, including (43,7) and (43,20). These share X but differ
            // in Y, so they are two separate values.
            IgnorePoints.Add(3, new List<Point>(p));

            p = new Point[]
            {
                new Point(11, 9), 
                new Point(43, 7),
                new Point(73, 7),
            };
            IgnorePoints.Add(4, new List<Point>(p));

            p = new Point[]
            {
                new Point(43, 7),
            };
            // Key 5 holds only one point, (43,7), which also appears under keys 3, 4, 7 and 10.
            IgnorePoints.Add(5, new List<Point>(p));

            p = new Point[]
            {
                new Point(19, 14), 
                new Point(20, 14), 
                new Point(42, 20), 
                new Point(44, 20), 
                new Point(70, 4), 
            };
            IgnorePoints.Add(6, new List<Point>(p));

            p = new Point[]
            {
                new Point(42, 20), 
                new Point(43, 7), 
                new Point(44, 20), 
            };
            IgnorePoints.Add(7, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14), 
                new Point(12, 9), 
                new Point(12, 14), 
                new Point(71, 7), 
            };
            IgnorePoints.Add(8, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 9), 
                new Point(17, 11), 
                new Point(18, 11), 
                new Point(43, 20),
                new Point(45, 20), 
            };
            IgnorePoints.Add(9, new List<Point>(p));

            p = new Point[]
            {
                new Point(11, 9), 
                new Point(16, 11), 
                new Point(17, 11), 
                new Point(42, 20), 
                new Point(43, 7), 
                new Point(44, 20),
            };
            IgnorePoints.Add(10, new List<Point>(p));

            p = new Point[]
            {
                new Point(76, 7)
            };
            // Key 11 holds a single point. From key 12 onward several lists have X values above
            // 100.
            IgnorePoints.Add(11, new List<Point>(p));

            p = new Point[]
            {
                new Point(70, 11), 
                new Point(71, 11), 
                new Point(97, 7), 
                new Point(103, 20), 
                new Point(120, 20), 
                new Point(122, 20), 
                new Point(126, 11), 
            };
            IgnorePoints.Add(12, new List<Point>(p));

            p = new Point[]
            {
                new Point(64, 9), 
                new Point(119, 20), 
                new Point(121, 20), 
            };
            IgnorePoints.Add(13, new List<Point>(p));

            p = new Point[]
            {
                new Point(88, 14), 
                new Point(94, 14), 
                new Point(96, 14), 
                new Point(103, 14),
                new Point(114, 14), 
                new Point(116, 14), 
                new Point(133, 7), 
            };
            IgnorePoints.Add(14, new List<Point>(p));

            p = new Point[]
            {
                new Point(72, 9),                 
                new Point(89, 14), 
                new Point(96, 14),
                new Point(98, 14), 
                new Point(102, 14), 
                new Point(109, 14), 
                new Point(111, 14), 
            };
            IgnorePoints.Add(15, new List<Point>(p));

            p = new Point[]
            {
                new Point(88, 11), 
                new Point(89, 11), 
                new Point(94, 11), 
                new Point(115, 7), 
                new Point(118, 23), 
                new Point(138, 20), 
                new Point(140, 20), 
            };
            IgnorePoints.Add(16, new List<Point>(p));

            p = new Point[]
            {
                new Point(96, 11), 
                new Point(97, 11), 
                new Point(102, 11), 
                new Point(125, 22), 
                new Point(146, 20), 
                new Point(148, 20), 
            };
            IgnorePoints.Add(17, new List<Point>(p));

            p = new Point[]
            {
                new Point(97, 9), 
                new Point(114, 14), 
                new Point(121, 14), 
                new Point(123, 14), 
                new Point(128, 20), 
                new Point(129, 7), 
            };
            IgnorePoints.Add(18, new List<Point>(p));

            p = new Point[]
            {
                new Point(119, 14), 
                new Point(126, 14), 
                new Point(128, 14), 
                new Point(133, 20),
                new Point(134, 7), 
            };
            IgnorePoints.Add(19, new List<Point>(p));

            p = new Point[]
            {
                new Point(121, 14), 
                new Point(127, 14), 
                new Point(135, 20), 
                new Point(147, 14), 
                new Point(149, 14), 
            };
            IgnorePoints.Add(20, new List<Point>(p));

            p = new Point[]
            {
                new Point(105, 9), 
                new Point(110, 11), 
                new Point(111, 11), 
                new Point(136, 20), 
                new Point(137, 7), 
                new Point(159, 11), 
                new Point(160, 20), 
                new Point(162, 20), 
            };
            IgnorePoints.Add(21, new List<Point>(p));

            p = new Point[]
            {
                new Point(111, 11),  
                new Point(161, 20), 
                new Point(163, 20), 
                new Point(167, 11)
            };
            IgnorePoints.Add(22, new List<Point>(p));

            p = new Point[]
            {
                new Point(131, 19), 
                new Point(133, 19),
                new Point(138, 19), 
                new Point(140, 19), 
                new Point(146, 12), 
                new Point(153, 19),
                new Point(158, 19),
                new Point(160, 19),
            };
            // Key 23 holds eight points, six of them at Y = 19.
            IgnorePoints.Add(23, new List<Point>(p));

            p = new Point[]
            {
                new Point(128, 30),  
                new Point(130, 30), 
                new Point(135, 30), 
                new Point(137, 30),
                new Point(143, 23), 
                new Point(149, 30), 
                new Point(156, 36), 
                new Point(174, 23)
            };
            IgnorePoints.Add(24, new List<Point>(p));

            p = new Point[]
            {
                new Point(115, 40),  
                new Point(120, 42),  
                new Point(121, 42), 
                new Point(169, 42), 
                new Point(170, 51), 
                new Point(172, 51)
            };
            IgnorePoints.Add(25, new List<Point>(p));

            p = new Point[]
            {
                new Point(117, 53),  
                new Point(118, 53),
                new Point(141, 60), 
                new Point(167, 62), 
                new Point(169, 62)
            };
            IgnorePoints.Add(26, new List<Point>(p));

            p = new Point[]
            {
                new Point(128, 60), 
                new Point(134, 60),
                new Point(136, 60),
                new Point(139, 64),
                new Point(148, 60), 
                new Point(150, 60), 
                new Point(151, 65),
                new Point(154, 60),  
                new Point(156, 60)
            };
            IgnorePoints.Add(27, new List<Point>(p));

            p = new Point[]
            {
                new Point(123, 68), 
                new Point(129, 68), 
                new Point(131, 68), 
                new Point(134, 72), 
                new Point(150, 74),  
                new Point(160, 74), 
                new Point(161, 65), 
                new Point(162, 74)
            };
            IgnorePoints.Add(28, new List<Point>(p));

            p = new Point[]
            {
                new Point(97, 74), 
                new Point(114, 79), 
                new Point(121, 79), 
                new Point(123, 79), 
                new Point(141, 79), 
                new Point(143, 79), 
            };
            IgnorePoints.Add(29, new List<Point>(p));

            p = new Point[]
            {
                new Point(92, 88), 
                new Point(97, 90), 
                new Point(98, 90), 
                new Point(120, 97), 
                new Point(146, 99), 
                new Point(147, 90), 
                new Point(148, 90), 
                new Point(148, 99), 
            };
            IgnorePoints.Add(30, new List<Point>(p));

            p = new Point[]
            {
                new Point(93, 105), 
                new Point(94, 105), 
                new Point(99, 105), 
                new Point(120, 101), 
                new Point(143, 105),  
                new Point(143, 114), 
                new Point(144, 105), 
                new Point(145, 114)
            };
            IgnorePoints.Add(31, new List<Point>(p));

            p = new Point[]
            {
                new Point(103, 119), 
                new Point(105, 119), 
                new Point(110, 119),
                new Point(112, 119), 
                new Point(117, 119),
                new Point(118, 112), 
                new Point(141, 125), 
                new Point(143, 125), 
                new Point(149, 116) 
            };
            IgnorePoints.Add(32, new List<Point>(p));

            p = new Point[]
            {
                new Point(83, 122), 
                new Point(88, 124), 
                new Point(89, 124), 
                new Point(137, 133), 
                new Point(138, 124), 
                new Point(139, 124), 
                new Point(139, 133), 
                new Point(144, 124), 
                new Point(145, 124) 
            };
            IgnorePoints.Add(33, new List<Point>(p));

            p = new Point[]
            {
                new Point(81, 130), 
                new Point(82, 130), 
                new Point(87, 130),  
                new Point(108, 126), 
                new Point(131, 130),  
                new Point(131, 139), 
                new Point(132, 130), 
                new Point(133, 139) 
            };
            IgnorePoints.Add(34, new List<Point>(p));

            p = new Point[]
            {
                new Point(73, 132), 
                new Point(78, 134), 
                new Point(79, 134), 
                new Point(113, 140), 
                new Point(127, 143), 
                new Point(128, 134), 
                new Point(129, 134), 
                new Point(129, 143), 
                new Point(134, 134), 
                new Point(135, 134) 
            };
            IgnorePoints.Add(35, new List<Point>(p));

            p = new Point[]
            {
                new Point(70, 136), 
                new Point(87, 141), 
                new Point(93, 141), 
                new Point(101, 141), 
                new Point(108, 141), 
                new Point(113, 141), 
                new Point(115, 141), 
            };
            IgnorePoints.Add(36, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 130), 
                new Point(7, 130), 
                new Point(11, 130), 
                new Point(32, 130), 
                new Point(43, 123), 
            };
            IgnorePoints.Add(37, new List<Point>(p));

            p = new Point[]
            {
                new Point(16, 118), 
                new Point(17, 118), 
                new Point(22, 118),
                new Point(42, 127), 
                new Point(43, 114), 
                new Point(44, 127), 
                new Point(66, 118), 
                new Point(67, 118) 
            };
            IgnorePoints.Add(38, new List<Point>(p));

            p = new Point[]
            {
                new Point(21, 117), 
                new Point(25, 113), 
                new Point(26, 113),
                new Point(43, 119), 
                new Point(45, 119) 
            };
            IgnorePoints.Add(39, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 105), 
                new Point(7, 105), 
                new Point(11, 105),  
                new Point(27, 105),  
                new Point(32, 111),  
                new Point(43, 98) 
            };
            IgnorePoints.Add(40, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 99), 
                new Point(7, 99), 
                new Point(11, 99),  
                new Point(27, 99),  
                new Point(43, 92) 
            };
            IgnorePoints.Add(41, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 84),  
                new Point(17, 86), 
                new Point(18, 86), 
                new Point(43, 95), 
                new Point(45, 95) 
            };
            IgnorePoints.Add(42, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 77),  
                new Point(15, 81), 
                new Point(16, 81), 
                new Point(17, 79), 
                new Point(18, 79), 
                new Point(24, 81), 
                new Point(43, 88), 
                new Point(45, 88), 
                new Point(47, 81), 
                new Point(60, 81), 
                new Point(62, 81), 
                new Point(72, 81), 
                new Point(73, 79), 
                new Point(74, 79), 
                new Point(75, 81),
            };
            // Key 43 holds fifteen points. Its X values repeat the pattern of key 3, with Y values
            // about 68 higher.
            IgnorePoints.Add(43, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 71), 
                new Point(7, 71), 
                new Point(11, 71),  
                new Point(27, 71), 
                new Point(31, 71), 
                new Point(33, 71), 
                new Point(42, 77), 
                new Point(43, 64), 
                new Point(44, 77)
            };
            IgnorePoints.Add(44, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 57),  
                new Point(17, 59), 
                new Point(18, 59), 
                new Point(43, 68), 
                new Point(44, 55), 
                new Point(45, 68), 
                new Point(71, 55)
            };
            IgnorePoints.Add(45, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 54), 
                new Point(7, 54), 
                new Point(11, 54), 
                new Point(27, 54), 
                new Point(42, 60), 
                new Point(43, 47), 
                new Point(44, 60), 
                new Point(67, 47) 
            };
            IgnorePoints.Add(46, new List<Point>(p));

            p = new Point[]
            {
                new Point(16, 40), 
                new Point(17, 40), 
                new Point(22, 40), 
                new Point(42, 49), 
                new Point(43, 36), 
                new Point(44, 49), 
            };
            IgnorePoints.Add(47, new List<Point>(p));

            p = new Point[] {
                new Point(27, 38), 
                new Point(32, 38), 
                new Point(34, 38), 
                new Point(43, 31),
                new Point(67, 31) 
            };
            IgnorePoints.Add(48, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 15), 
                new Point(19, 15), 
                new Point(43, 21), 
                new Point(45, 21), 
                new Point(67, 8) 
            };
            IgnorePoints.Add(49, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14), 
                new Point(19, 14), 
                new Point(22, 23), 
                new Point(26, 20), 
                new Point(43, 20), 
                new Point(45, 20) 
            };
            IgnorePoints.Add(50, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14), 
                new Point(7, 14), 
                new Point(33, 14), 
                new Point(42, 20), 
                new Point(43, 7), 
                new Point(44, 20), 
                new Point(64, 5) 
            };
            IgnorePoints.Add(51, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 9), 
                new Point(16, 13), 
                new Point(17, 11), 
                new Point(18, 11), 
                new Point(21, 13), 
                new Point(43, 20), 
                new Point(44, 7), 
                new Point(45, 20), 
                new Point(47, 13), 
                new Point(60, 13), 
                new Point(62, 13), 
                new Point(66, 13), 
                new Point(68, 11), 
                new Point(69, 13), 
                new Point(72, 13),
              };
            // Key 52 holds fifteen points, the same count as key 43.
            IgnorePoints.Add(52, new List<Point>(p));

            p = new Point[]
            {
                new Point(16, 11), 
                new Point(17, 11), 
                new Point(42, 20), 
                new Point(43, 7), 
                new Point(44, 20), 
                new Point(67, 11), 
                new Point(73, 11), 
                new Point(74, 11), 
            };
            IgnorePoints.Add(53, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14), 
                new Point(12, 9), 
                new Point(74, 7), 
            };
            IgnorePoints.Add(54, new List<Point>(p));

            p = new Point[]
            {
                new Point(16, 11), 
                new Point(17, 11), 
                new Point(22, 11), 
                new Point(42, 20), 
                new Point(43, 7), 
                new Point(44, 20), 
                new Point(64, 5), 
                new Point(67, 11), 
                new Point(74, 11) 
            };
            IgnorePoints.Add(55, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14), 
                new Point(12, 9), 
                new Point(20, 14), 
                new Point(21, 14), 
                new Point(26, 20) 
            };
            IgnorePoints.Add(56, new List<Point>(p));

            p = new Point[]
            {
                new Point(7, 14), 
                new Point(19, 14), 
                new Point(20, 14), 
                new Point(27, 14), 
                new Point(43, 7), 
            };
            IgnorePoints.Add(57, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 9), 
                new Point(17, 11), 
                new Point(18, 11), 
                new Point(43, 20), 
                new Point(44, 7), 
                new Point(45, 20)
            };
            IgnorePoints.Add(58, new List<Point>(p));

            p = new Point[]
            {
                new Point(15, 13),  
                new Point(16, 11), 
                new Point(17, 11), 
                new Point(22, 11), 
                new Point(23, 13), 
                new Point(34, 18), 
                new Point(43, 7), 
                new Point(43, 20), 
                new Point(45, 20), 
                new Point(47, 13), 
                new Point(60, 13), 
                new Point(62, 13), 
                new Point(65, 13), 
                new Point(66, 11), 
                new Point(67, 11), 
                new Point(68, 13), 
                new Point(72, 13), 
                new Point(74, 13)
            };
            // Key 59 has eighteen points, the largest list in the dictionary. The smallest is key
            // 132 with none.
            IgnorePoints.Add(59, new List<Point>(p));

            p = new Point[]
            {
                new Point(15, 13),  
                new Point(16, 11), 
                new Point(17, 11), 
                new Point(22, 11), 
                new Point(43, 20), 
                new Point(45, 20), 
                new Point(47, 13), 
                new Point(60, 13), 
                new Point(62, 13), 
                new Point(64, 4), 
                new Point(66, 13), 
                new Point(68, 13), 
                new Point(73, 13), 
                new Point(75, 13), 
            };
            IgnorePoints.Add(60, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14),  
                new Point(7, 14), 
                new Point(19, 20), 
                new Point(27, 14), 
                new Point(28, 19), 
                new Point(33, 14), 
                new Point(42, 20), 
                new Point(43, 7), 
                new Point(44, 20)
            };
            IgnorePoints.Add(61, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14),  
                new Point(19, 20), 
                new Point(27, 14), 
                new Point(32, 14), 
                new Point(34, 14), 
                new Point(64, 4), 
            };
            IgnorePoints.Add(62, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14),  
                new Point(7, 14), 
                new Point(26, 14), 
                new Point(33, 14), 
                new Point(43, 7), 
            };
            IgnorePoints.Add(63, new List<Point>(p));

            p = new Point[]
            {
                new Point(16, 11),  
                new Point(43, 20), 
                new Point(45, 20), 
                new Point(64, 4), 
            };
            IgnorePoints.Add(64, new List<Point>(p));

            p = new Point[]
            {
                new Point(18, 14),  
                new Point(19, 14), 
                new Point(64, 4), 
            };
            IgnorePoints.Add(65, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14),  
                new Point(7, 14), 
                new Point(18, 14), 
                new Point(19, 14), 
                new Point(25, 14), 
                new Point(26, 14), 
                new Point(43, 7), 
            };
            IgnorePoints.Add(66, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 9), 
                new Point(17, 11), 
                new Point(18, 11), 
                new Point(43, 20), 
                new Point(45, 20) 
            };
            IgnorePoints.Add(67, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 14), 
                new Point(7, 14), 
                new Point(25, 14),  
                new Point(26, 14),  
                new Point(32, 14),  
                new Point(34, 14),  
                new Point(43, 7) 
            };
            IgnorePoints.Add(68, new List<Point>(p));

            p = new Point[]
            {
                new Point(49,14),
                new Point(62,14),
                new Point(84,4)
            };
            // Key 69 holds three points.
            IgnorePoints.Add(69, new List<Point>(p));

            p = new Point[]
            {
                new Point(48,14),
                new Point(50,14),
                new Point(63,7),
                new Point(64,14),
                new Point(66,17),
                new Point(68,14)
            };
            IgnorePoints.Add(70, new List<Point>(p));

            p = new Point[]
            {
                new Point(33,9),
                new Point(38,11),
                new Point(39,11),
                new Point(88,20),
                new Point(90,5),
                new Point(90,20)
            };
            IgnorePoints.Add(71, new List<Point>(p));

            p = new Point[]
            {
                new Point(57,14),
                new Point(59,14),
                new Point(70,14),
                new Point(72,7),
                new Point(72,14),
                new Point(80,18)
            };
            IgnorePoints.Add(72, new List<Point>(p));

            p = new Point[]
            {
                new Point(69,14),
                new Point(71,14),
                new Point(77,14),
                new Point(84,7),
                new Point(85,14),
                new Point(91,14),
                new Point(97,20)
            };
            IgnorePoints.Add(73, new List<Point>(p));

            p = new Point[]
            {
                new Point(56,9),
                new Point(73,14),
                new Point(81,14),
                new Point(86,14),
                new Point(94,14),
                new Point(100,14),
                new Point(102,14),
                new Point(118,7)
            };
            IgnorePoints.Add(74, new List<Point>(p));

            p = new Point[]
            {
                new Point(75,14),
                new Point(77,14),
                new Point(83,14),
                new Point(90,7),
                new Point(103,20),
                new Point(113,20),
                new Point(115,20)
            };
            IgnorePoints.Add(75, new List<Point>(p));

            p = new Point[]
            {
                new Point(55,9),
                new Point(72,14),
                new Point(80,14),
                new Point(86,14),
                new Point(87,14),
                new Point(110,20),
                new Point(112,20)
            };
            IgnorePoints.Add(76, new List<Point>(p));

            p = new Point[]
            {
                new Point(62,13),
                new Point(63,11),
                new Point(64,11),
                new Point(67,13),
                new Point(69,11),
                new Point(70,13),
                new Point(90,7),
                new Point(94,13),
                new Point(107,13),
                new Point(109,13),
                new Point(113,20),
                new Point(115,20)
            };
            IgnorePoints.Add(77, new List<Point>(p));

            p = new Point[]
            {
                new Point(66,13),
                new Point(67,11),
                new Point(68,11),
                new Point(71,13),
                new Point(74,13),
                new Point(94,7),
                new Point(110,13),
                new Point(112,13),
                new Point(117,20),
                new Point(119,20),
                new Point(124,13)
            };
            IgnorePoints.Add(78, new List<Point>(p));

            p = new Point[]
            {
                new Point(62,9),
                new Point(67,11),
                new Point(68,11),
                new Point(93,20),
                new Point(116,20),
                new Point(118,20)
            };
            IgnorePoints.Add(79, new List<Point>(p));

            p = new Point[]
            {
                new Point(68,11),
                new Point(69,11),
                new Point(74,11),
                new Point(95,7),
                new Point(118,20),
                new Point(120,20)
            };
            IgnorePoints.Add(80, new List<Point>(p));

            p = new Point[]
            {
                new Point(82,14),
                new Point(84,14),
                new Point(90,14),
                new Point(93,19),
                new Point(97,7),
                new Point(102,14)
            };
            IgnorePoints.Add(81, new List<Point>(p));

            p = new Point[]
            {
                new Point(77,11),
                new Point(78,11),
                new Point(104,7),
                new Point(127,20),
                new Point(129,20),
                new Point(133,11)
            };
            IgnorePoints.Add(82, new List<Point>(p));

            p = new Point[]
            {
                new Point(96,14),
                new Point(103,14),
                new Point(123,20),
                new Point(131,7),
            };
            IgnorePoints.Add(83, new List<Point>(p));

            p = new Point[]
            {
                new Point(105,14),
                new Point(107,14),
                new Point(113,14),
                new Point(120,7),
                new Point(126,14),
                new Point(133,20),
                new Point(143,20),
                new Point(145,20)
            };
            IgnorePoints.Add(84, new List<Point>(p));

            p = new Point[]
            {
                new Point(94,9),
                new Point(98,13),
                new Point(99,11),
                new Point(100,11),
                new Point(103,13),
                new Point(106,13),
                new Point(134,18),
                new Point(142,13),
                new Point(144,13),
                new Point(149,13),
                new Point(149,20),
                new Point(151,13),
                new Point(151,20),
                new Point(154,13),
                new Point(155,11),
                new Point(156,11),
                new Point(157,13)
            };
            // Key 85 holds seventeen points, as many as key 3.
            IgnorePoints.Add(85, new List<Point>(p));

            p = new Point[]
            {
                new Point(102,11),
                new Point(103,11),
                new Point(129,7),
                new Point(152,20),
                new Point(153,7),
                new Point(154,20)
            };
            IgnorePoints.Add(86, new List<Point>(p));

            p = new Point[]
            {
                new Point(116,14),
                new Point(123,14),
                new Point(125,14),
                new Point(131,7),
                new Point(132,14),
                new Point(137,20)
            };
            IgnorePoints.Add(87, new List<Point>(p));

            p = new Point[]
            {
                new Point(104, 23), 
                new Point(105, 23), 
                new Point(110, 23), 
                new Point(154, 32), 
                new Point(156, 32), 
            };
            IgnorePoints.Add(88, new List<Point>(p));

            p = new Point[]
            {
                new Point(104, 28), 
                new Point(109, 30), 
                new Point(110, 30), 
                new Point(159, 39), 
                new Point(160, 26), 
                new Point(161, 39), 
            };
            IgnorePoints.Add(89, new List<Point>(p));

            p = new Point[]
            {
                new Point(122, 39), 
                new Point(129, 39), 
                new Point(131, 39), 
                new Point(135, 39), 
                new Point(137, 32), 
                new Point(137, 39), 
            };
            IgnorePoints.Add(90, new List<Point>(p));

            p = new Point[]
            {
                new Point(114, 41), 
                new Point(115, 41), 
                new Point(141, 37), 
                new Point(164, 50), 
                new Point(166, 50), 
            };
            IgnorePoints.Add(91, new List<Point>(p));

            p = new Point[]
            {
                new Point(115, 50), 
                new Point(116, 48), 
                new Point(117, 48), 
                new Point(120, 50), 
                new Point(122, 48), 
                new Point(123, 50), 
                new Point(160, 50), 
                new Point(162, 50), 
                new Point(165, 50), 
                new Point(166, 57), 
                new Point(167, 50), 
                new Point(168, 57), 
                new Point(172, 48), 
                new Point(172, 50), 
            };
            // Key 92 holds fourteen points, including the pairs (166,57) and (168,57).
            IgnorePoints.Add(92, new List<Point>(p));

            p = new Point[]
            {
                new Point(130, 61), 
                new Point(136, 61), 
                new Point(138, 61), 
                new Point(143, 61), 
                new Point(156, 61), 
                new Point(158, 61), 
            };
            IgnorePoints.Add(93, new List<Point>(p));

            p = new Point[]
            {
                new Point(126, 72), 
                new Point(128, 72), 
                new Point(133, 72), 
                new Point(135, 72), 
                new Point(141, 65), 
                new Point(152, 72), 
                new Point(154, 72), 
                new Point(172, 65), 
            };
            IgnorePoints.Add(94, new List<Point>(p));

            p = new Point[]
            {
                new Point(104, 80), 
                new Point(109, 82), 
                new Point(110, 82), 
                new Point(131, 90), 
                new Point(159, 91), 
                new Point(161, 91), 
                new Point(164, 78), 
                new Point(166, 82), 
            };
            IgnorePoints.Add(95, new List<Point>(p));

            p = new Point[]
            {
                new Point(104, 89), 
                new Point(105, 89), 
                new Point(154, 98), 
                new Point(156, 98), 
            };
            IgnorePoints.Add(96, new List<Point>(p));

            p = new Point[]
            {
                new Point(99, 97), 
                new Point(100, 95), 
                new Point(101, 95), 
                new Point(104, 97), 
                new Point(106, 95), 
                new Point(107, 97), 
                new Point(127, 91), 
                new Point(130, 101), 
                new Point(131, 97), 
                new Point(144, 97), 
                new Point(146, 97), 
                new Point(149, 97), 
                new Point(150, 104), 
                new Point(151, 97), 
                new Point(152, 104), 
            };
            // Key 97 holds fifteen points.
            IgnorePoints.Add(97, new List<Point>(p));

            p = new Point[]
            {
                new Point(112, 99), 
                new Point(119, 105), 
                new Point(132, 99), 
                new Point(134, 99), 
                new Point(136, 102), 
            };
            IgnorePoints.Add(98, new List<Point>(p));

            p = new Point[]
            {
                new Point(105, 102), 
                new Point(112, 108), 
                new Point(118, 102), 
                new Point(125, 102), 
                new Point(127, 102), 
                new Point(130, 102), 
                new Point(132, 102), 
            };
            IgnorePoints.Add(99, new List<Point>(p));

            p = new Point[]
            {
                new Point(86, 100), 
                new Point(103, 105), 
                new Point(117, 111), 
                new Point(123, 105), 
                new Point(125, 105), 
                new Point(141, 111), 
                new Point(143, 111),
            };
            IgnorePoints.Add(100, new List<Point>(p));

            p = new Point[]
            {
                new Point(82, 102), 
                new Point(99, 107), 
                new Point(110, 113), 
            };
            IgnorePoints.Add(101, new List<Point>(p));

            p = new Point[]
            {
                new Point(86, 110), 
                new Point(87, 110), 
                new Point(92, 110), 
                new Point(113, 106), 
                new Point(136, 119), 
                new Point(138, 119), 
                new Point(142, 110),
            };
            IgnorePoints.Add(102, new List<Point>(p));

            p = new Point[]
            {
                new Point(79, 108), 
                new Point(96, 113), 
                new Point(103, 119), 
                new Point(109, 113), 
                new Point(116, 113), 
                new Point(118, 113), 
                new Point(120, 116),
            };
            IgnorePoints.Add(103, new List<Point>(p));

            p = new Point[]
            {
                new Point(74, 110), 
                new Point(91, 115), 
                new Point(98, 121), 
                new Point(103, 115), 
                new Point(117, 115), 
                new Point(119, 115), 
            };
            IgnorePoints.Add(104, new List<Point>(p));

            p = new Point[]
            {
                new Point(74, 115), 
                new Point(75, 115), 
                new Point(91, 122), 
                new Point(101, 111), 
                new Point(114, 124), 
                new Point(124, 124), 
                new Point(126, 124), 
                new Point(128, 109), 
            };
            IgnorePoints.Add(105, new List<Point>(p));

            p = new Point[]
            {
                new Point(87, 121), 
                new Point(89, 121), 
                new Point(92, 125), 
                new Point(102, 114), 
                new Point(115, 127), 
            };
            IgnorePoints.Add(106, new List<Point>(p));

            p = new Point[]
            {
                new Point(88, 122), 
                new Point(113, 122), 
                new Point(115, 122), 
                new Point(125, 128), 
                new Point(127, 128), 
            };
            IgnorePoints.Add(107, new List<Point>(p));

            p = new Point[]
            {
                new Point(67, 118), 
                new Point(84, 123), 
                new Point(104, 123), 
                new Point(106, 123), 
                new Point(111, 123), 
                new Point(113, 123), 
                new Point(122, 129), 
                new Point(124, 129), 
            };
            IgnorePoints.Add(108, new List<Point>(p));

            p = new Point[]
            {
                new Point(65, 124), 
                new Point(115, 133), 
                new Point(117, 133), 
            };
            IgnorePoints.Add(109, new List<Point>(p));

            p = new Point[]
            {
                new Point(58, 124), 
                new Point(59, 124), 
                new Point(81, 136), 
                new Point(85, 120), 
                new Point(108, 133),  
                new Point(110, 133), 
            };
            IgnorePoints.Add(110, new List<Point>(p));

            p = new Point[]
            {
                new Point(39, 123),  
                new Point(44, 125), 
                new Point(45, 125), 
                new Point(60, 131), 
                new Point(94, 134), 
                new Point(96, 134), 
            };
            IgnorePoints.Add(111, new List<Point>(p));

            p = new Point[]
            {
                new Point(46, 126), 
                new Point(47, 126), 
                new Point(73, 122), 
                new Point(96, 135), 
                new Point(98, 135), 
                new Point(102, 126), 
            };
            IgnorePoints.Add(112, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 130), 
                new Point(7, 130), 
                new Point(19, 136), 
                new Point(42, 136),
                new Point(43, 123), 
                new Point(44, 136), 
            };
            IgnorePoints.Add(113, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 126), 
                new Point(17, 128), 
                new Point(18, 128), 
                new Point(26, 137), 
                new Point(43, 137), 
                new Point(45, 137), 
                new Point(74, 124), 
            };
            IgnorePoints.Add(114, new List<Point>(p));

            p = new Point[]
            {
                new Point(14, 125),  
                new Point(28, 141), 
            };
            // Key 115 holds only two points.
            IgnorePoints.Add(115, new List<Point>(p));

            p = new Point[]
            {
                new Point(31, 136), 
                new Point(33, 136), 
                new Point(42, 142),  
                new Point(43, 129), 
                new Point(44, 142), 
             };
            IgnorePoints.Add(116, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 140), 
                new Point(12, 135), 
                new Point(20, 140), 
                new Point(21, 140), 
                new Point(26, 146), 
            };
            IgnorePoints.Add(117, new List<Point>(p));

            p = new Point[]
            {
                new Point(16, 137), 
                new Point(43, 146),  
                new Point(45, 146), 
            };
            IgnorePoints.Add(118, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 140), 
                new Point(7, 140), 
                new Point(18, 140), 
                new Point(19, 140), 
                new Point(43, 133), 
            };
            IgnorePoints.Add(119, new List<Point>(p));

            p = new Point[]
            {
                new Point(16, 139), 
                new Point(17, 139), 
                new Point(42, 148), 
                new Point(43, 135),
                new Point(44, 148), 
                new Point(65, 139),
                new Point(70, 135), 
            };
            IgnorePoints.Add(120, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 144), 
                new Point(12, 139), 
                new Point(12, 144), 
                new Point(27, 144), 
                new Point(33, 150),  
             };
            IgnorePoints.Add(121, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 141), 
            };
            // Key 122 holds a single point, (5,141).
            IgnorePoints.Add(122, new List<Point>(p));

            p = new Point[]
            {
                new Point(9, 147), 
                new Point(13, 147), 
                new Point(16, 138), 
                new Point(17, 138), 
                new Point(22, 138), 
                new Point(42, 147), 
                new Point(43, 134), 
                new Point(44, 147),
                new Point(65, 138), 
                new Point(73, 138), 
                new Point(74, 138),
             };
            IgnorePoints.Add(123, new List<Point>(p));

            p = new Point[]
            {
                new Point(11, 138), 
                new Point(11, 143), 
                new Point(31, 143), 
                new Point(33, 143), 
                new Point(43, 136), 
                new Point(73, 136), 
            };
            IgnorePoints.Add(124, new List<Point>(p));

            p = new Point[]
            {
                new Point(5, 142), 
                new Point(7, 142), 
                new Point(12, 142), 
                new Point(27, 142), 
                new Point(29, 148), 
                new Point(33, 142), 
                new Point(43, 135), 
                new Point(70, 134), 
             };
            IgnorePoints.Add(125, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 137), 
                new Point(17, 139), 
                new Point(18, 139), 
                new Point(23, 151), 
                new Point(43, 148), 
                new Point(45, 148), 
                new Point(66, 139), 
                new Point(71, 132), 
            };
            IgnorePoints.Add(126, new List<Point>(p));

            p = new Point[]
            {
                new Point(15, 143), 
                new Point(16, 141), 
                new Point(17, 141), 
                new Point(23, 143), 
                new Point(27, 148), 
                new Point(42, 150), 
                new Point(43, 137), 
                new Point(44, 150), 
                new Point(46, 143),
                new Point(65, 141), 
                new Point(65, 143), 
                new Point(75, 135), 
            };
            IgnorePoints.Add(127, new List<Point>(p));

            p = new Point[]
            {
                new Point(16, 142), 
                new Point(17, 142), 
                new Point(43, 138), 
                new Point(43, 151), 
                new Point(45, 151), 
                new Point(65, 142), 
             };
            IgnorePoints.Add(128, new List<Point>(p));

            p = new Point[]
            {
                new Point(11, 148), 
                new Point(19, 148), 
                new Point(20, 148), 
                new Point(33, 148), 
                new Point(43, 141), 
            };
            IgnorePoints.Add(129, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 141), 
                new Point(17, 143), 
                new Point(18, 143), 
                new Point(26, 152), 
                new Point(43, 152), 
                new Point(45, 152), 
            };
            IgnorePoints.Add(130, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 135), 
                new Point(12, 140),
            };
            // Key 131 holds two points with the same X and different Y.
            IgnorePoints.Add(131, new List<Point>(p));

            // Key 132 is given an empty list rather than being left out, so a lookup for 132
            // succeeds and yields zero points instead of throwing KeyNotFoundException.
            IgnorePoints.Add(132, new List<Point>());

            p = new Point[]
            {
                new Point(27, 127), 
                new Point(32, 127), 
                new Point(34, 127), 
             };
            IgnorePoints.Add(133, new List<Point>(p));

            p = new Point[]
            {
                new Point(12, 117), 
                new Point(26, 128), 
                new Point(32, 122), 
                new Point(34, 122), 
                new Point(74, 115), 
             };
            // Key 134 is the last one, which keeps the key count equal to the 134 entries built by
            // Init134Data.
            IgnorePoints.Add(134, new List<Point>(p));
        }
    }
}
