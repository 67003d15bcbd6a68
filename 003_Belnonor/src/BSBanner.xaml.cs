/*
 * Rotates a banner image fetched from a remote service. Initialize starts a background worker that
 * asks App.Client for banner info and downloads one resized image per entry into _images. When the
 * worker completes, the shared App.BannerTimer gets this control's Tick handler. Tick then steps
 * _bannerIndex through the images, marshalling to the UI thread when needed. BannerUrlLink reads
 * the same index to return the link URL of the banner on display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Input;
using System.Windows.Threading;

namespace Belnonor
{
    public partial class BSBanner
    {
        readonly BackgroundWorker _worker;
        BannerData _bannerData;
        /// <summary>
        /// Position of the banner on display, shared by Tick and BannerUrlLink; being a byte, it
        /// can address at most 256 entries.
        /// </summary>
        byte _bannerIndex;
        /// <summary>
        /// Snapshot of _images.Count taken when the downloads finish; Tick wraps the index against
        /// it.
        /// </summary>
        int _imageCount;
        /// <summary>
        /// Holds one entry per BannerInfo item in the same order, so an index here matches an index
        /// into BannerInfo.
        /// </summary>
        readonly List<Image> _images = new List<Image>();

        public BSBanner()
        {
            InitializeComponent();
            _imageCount  = 0;
            _bannerIndex = 0;
          
            _worker = new BackgroundWorker();
            _worker.DoWork += InitImage;
            _worker.RunWorkerCompleted += RunWorkerCompleted;
        }

        void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Subscribing only here means Tick never runs before the downloads have ended.
            App.BannerTimer.Tick += Tick;
            _imageCount = _images.Count;
        }

        void InitImage(object sender, DoWorkEventArgs e)
        {
            _bannerData = App.Client.GetBannerInfo();
            // With no banner data, _images stays empty and Tick shows nothing.
            if (_bannerData == null)
                return;

            foreach (var info in _bannerData.BannerInfo)
            {
                Image image = DownloadImage(info.ImageLink);
                // Added even when the download returned null, keeping positions aligned with
                // BannerInfo for BannerUrlLink.
                _images.Add(image);
            }
        }

        /// <summary>
        /// Fetches the URL, decodes the image, removes transparency and returns a copy resized to
        /// 344 by 133. The decoded and intermediate images are disposed by the using blocks. Any
        /// exception, or a null response stream, yields null.
        /// </summary>
        public static Image DownloadImage(string url)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);
                using(WebResponse response = request.GetResponse())
                {
                    using(Stream stream = response.GetResponseStream())
                    {
                        if (stream != null)
                        {
                            using (Image img = Image.FromStream(stream))
                            using (var im = BSImageUtils.RemoveTransparent(img))
                            {
                                return BSImageUtils.ResizeImage(im, new Size(344, 133));
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        public void Initialize()
        {
            _worker.RunWorkerAsync();
        }

        void Tick(object sender, EventArgs e)
        {
            // The index advances before showing, so with 3 images it goes 1, 2, 0, 1 and the first
            // tick shows the second image.
            ++_bannerIndex;

            if (!(_bannerIndex < _imageCount))
            {
                _bannerIndex = 0;
            }

            // Guards the case of no images: with _imageCount 0 the index resets to 0, which is not
            // below 0, so nothing is shown.
            if (_bannerIndex < _images.Count)
            {
                Image img = _images[_bannerIndex];
                // When called off the image's thread, the update is queued to its dispatcher and
                // this call returns.
                if (!imgBanner.CheckAccess())
                { 
                    imgBanner.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<Image>(ChanageImage), img);
                    return;
                }
                imgBanner.Source = BSImageUtils.ToBitmapSource(img);             
            }              
        }

        void ChanageImage(Image image)
        {
            imgBanner.Source = BSImageUtils.ToBitmapSource(image);
        }

        void bsGridBanner_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        void bsGridBanner_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        public string BannerUrlLink()
        {
            string url = string.Empty;
            // Returns an empty string when no banner data was loaded or the index lies past the
            // entries.
            if (_bannerData != null && _bannerIndex < _bannerData.BannerInfo.Count)
            {
                url = _bannerData.BannerInfo[_bannerIndex].ImageUrl;
            }
            return url;
        }
    }
}
