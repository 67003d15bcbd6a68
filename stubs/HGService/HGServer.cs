using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Web;
using Belnonor;

namespace HGService
{
    /// <summary>
    /// The service's rules, on an HttpListener. Requests come plain or in proxy form (absolute URL
    /// in the request line) for any host name, and are answered one at a time.
    /// </summary>
    public class HGServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, User> _users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        private readonly string _filesFolder;
        private readonly string _techSupportFile;
        private readonly Dictionary<string, string> _settings;
        private Thread _thread;

        /// <summary>
        /// folder holds HGService.settings and the files folder; technical-support messages are
        /// appended to techsupport.txt there. A non-zero httpsPort serves the same over HTTPS as
        /// well (the port needs a certificate bound to it).
        /// </summary>
        public HGServer(int port, string folder, int httpsPort = 0)
        {
            _listener.Prefixes.Add(string.Format("http://+:{0}/", port));
            if (httpsPort != 0)
                _listener.Prefixes.Add(string.Format("https://+:{0}/", httpsPort));
            _filesFolder = Path.GetFullPath(Path.Combine(folder, "files"));
            _techSupportFile = Path.Combine(folder, "techsupport.txt");
            _settings = File.ReadAllLines(Path.Combine(folder, "HGService.settings"))
                .Select(line => line.Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2)
                .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim());
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("HGService error: {0}", ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var path = request.Url.AbsolutePath;

            if (request.HttpMethod != "POST")
            {
                ServeFile(path, response);
                return;
            }

            NameValueCollection form;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());

            var host = request.UserHostName;
            User user;
            _users.TryGetValue(form["email"] ?? string.Empty, out user);

            switch (path)
            {
                case "/bsadmin/HG/registeruserHG_12.php":
                    response.StatusCode = Register(form);
                    break;
                case "/bsadmin/HG/verifyCredentials_12.php":
                    _users.TryGetValue(form["l"] ?? string.Empty, out user);
                    response.StatusCode = user != null && user.Password == form["p"] ? 200 : 401;
                    break;
                case "/bsadmin/HG/changepassword_12.php":
                    response.StatusCode = user == null ? 404 : user.Password != form["op"] ? 401 : 200;
                    if (response.StatusCode == 200)
                        user.Password = form["np"];
                    break;
                case "/bsadmin/HG/updateHGUsrInfo_12.php":
                    response.StatusCode = user == null ? 404 : 200;
                    if (user != null)
                    {
                        user.Info.FirstName = form["fn"];
                        user.Info.LastName = form["ln"];
                    }
                    break;
                case "/bsadmin/HG/HGSynchronize_12.php":
                    if (user != null)
                        WriteJson(response, Synchronize(user, host));
                    break;
                case "/bsadmin/HG/updateHGLanguage_12.php":
                    response.StatusCode = user == null ? 404 : 200;
                    if (user != null)
                        user.Info.LanguageId = form["languageID"];
                    break;
                case "/bsadmin/HG/updateHGUsageData_12.php":
                    response.StatusCode = user == null ? 404 : 200;
                    if (user != null)
                        user.Info.HgUsageData.Add(new UsageInfo
                        {
                            Left = ParseUsage(form["Left"]),
                            Right = ParseUsage(form["Right"]),
                            Timestamp = DateTime.Now.ToString("dd-MM-yy hh:mm:ss tt")
                        });
                    break;
                case "/bsadmin/techsupport/techsupportHG.php":
                    response.StatusCode = TechSupport(form);
                    break;
                case "/bsadmin/HG/HGDownloadBanner_12.php":
                    WriteJson(response, new BannerData { BannerInfo = Banners(host), UsageURLLink = Setting("UsageURLLink") });
                    break;
                default:
                    response.StatusCode = 404;
                    break;
            }
        }

        /// <summary>
        /// 205 for an e-mail that is not valid, 201 for one already registered, else 200.
        /// </summary>
        private int Register(NameValueCollection form)
        {
            var email = form["email"];
            if (!BSValidateEmail.IsValid(email))
                return 205;
            if (_users.ContainsKey(email))
                return 201;

            int subscribe;
            int.TryParse(form["subscribe"], out subscribe);
            _users.Add(email, new User
            {
                Password = form["p"],
                Info = new UserInfo
                {
                    FirstName = form["fn"],
                    LastName = form["ln"],
                    Email = email,
                    LanguageId = form["languageID"],
                    NewsLetterSubscription = subscribe,
                    HgUsageData = new List<UsageInfo>()
                }
            });
            return 200;
        }

        /// <summary>
        /// The user's data as the licence server sends it: the licence always expired.
        /// </summary>
        private UserInfo Synchronize(User user, string host)
        {
            var info = user.Info;
            info.IsExpired = true;
            info.DDay = 0;
            info.BannerInfo = Banners(host);
            info.UsageURLLink = Setting("UsageURLLink");
            info.VersionOnServer = Setting("VersionOnServer");
            return info;
        }

        private int TechSupport(NameValueCollection form)
        {
            if (!BSValidateEmail.IsValid(form["e"]) || string.IsNullOrEmpty(form["n"]) || string.IsNullOrEmpty(form["m"]))
                return 400;

            File.AppendAllText(_techSupportFile, string.Format("{0} {1} <{2}> [{3}]{4}{5}{4}{4}",
                DateTime.Now.ToString("s"), form["n"], form["e"], form["t"], Environment.NewLine, form["m"]));
            return 200;
        }

        /// <summary>
        /// One banner for each line "image link" of files/banners.txt; the image is served back by
        /// this service under the host name the request used.
        /// </summary>
        private List<BannerItem> Banners(string host)
        {
            var list = Path.Combine(_filesFolder, "banners.txt");
            if (!File.Exists(list))
                return new List<BannerItem>();

            return File.ReadAllLines(list)
                .Select(line => line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries))
                .Where(parts => parts.Length == 2)
                .Select(parts => new BannerItem { ImageLink = string.Format("http://{0}/{1}", host, parts[0]), ImageUrl = parts[1] })
                .ToList();
        }

        /// <summary>
        /// "L 1-40_5-62" gives Index1 = 40 and Index5 = 62; the letter names the ear.
        /// </summary>
        private static LRInfo ParseUsage(string data)
        {
            var info = new LRInfo();
            var values = (data ?? string.Empty).Split(new[] { ' ' }, 2);
            if (values.Length < 2)
                return info;

            foreach (var pair in values[1].Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split('-');
                typeof(LRInfo).GetProperty("Index" + parts[0]).SetValue(info, int.Parse(parts[1]), null);
            }
            return info;
        }

        private string Setting(string name)
        {
            string value;
            return _settings.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>
        /// HG reads the answer as Latin-1, so every character past ASCII is sent as a JSON escape.
        /// </summary>
        private static void WriteJson(HttpListenerResponse response, object data)
        {
            string json;
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(data.GetType()).WriteObject(stream, data);
                json = Encoding.UTF8.GetString(stream.ToArray());
            }

            var escaped = new StringBuilder();
            foreach (var c in json)
                escaped.Append(c < 128 ? c.ToString() : string.Format("\\u{0:x4}", (int)c));

            var body = Encoding.ASCII.GetBytes(escaped.ToString());
            response.ContentType = "application/json";
            response.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>
        /// Any GET: the file of that name from the files folder, else 404.
        /// </summary>
        private void ServeFile(string path, HttpListenerResponse response)
        {
            var file = Path.GetFullPath(Path.Combine(_filesFolder, Uri.UnescapeDataString(path).TrimStart('/')));
            if (!file.StartsWith(_filesFolder + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                response.StatusCode = 404;
                return;
            }

            var data = File.ReadAllBytes(file);
            response.ContentType = file.EndsWith(".html") ? "text/html" : "application/octet-stream";
            response.OutputStream.Write(data, 0, data.Length);
        }

        private class User
        {
            public string Password;
            public UserInfo Info;
        }
    }
}
