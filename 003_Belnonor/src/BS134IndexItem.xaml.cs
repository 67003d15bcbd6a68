/*
 * A WPF user control that shows one image and tests whether a point in its parent's coordinates
 * lands on it. Setting ImgUri loads the bitmap, and BgImageLoaded, when raised, sizes the control
 * and image to that bitmap's pixel dimensions. IsInPoint treats Margin.Left and Margin.Top as the
 * control's position and shifts the point into local coordinates. It then drops points in the band
 * IsInIgnore excludes for the current Index, and finally reads the one source pixel under the
 * point. SetVisible can be called from any thread; Index should be set before hit testing, since
 * IsInIgnore depends on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BS134IndexItem.xaml
    /// </summary>
    public partial class BS134IndexItem : UserControl
    {
        /// <summary>
        /// Backing field for ImgUri, so the getter returns the Uri as assigned rather than reading
        /// anything back from imgBg.
        /// </summary>
        Uri _imgUri;
        public Uri ImgUri
        {
            get
            {
                return _imgUri;
            }
            set
            {
                _imgUri = value;
                // Each set builds a fresh BitmapImage, so assigning the same Uri again reloads the
                // image.
                imgBg.Source = new BitmapImage(_imgUri);
            }
        }
        /// <summary>
        /// Selects which case of IsInIgnore applies; values outside 0–133 exclude nothing.
        /// </summary>
        private int index;
        public int Index { get { return index; } set { index = value; } }

        public BS134IndexItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Off the UI thread, this posts itself at Background priority and returns at once, so the
        /// Visibility change happens later when the dispatcher runs the call.
        /// </summary>
        public void SetVisible(Visibility visible)
        {
            if (CheckAccess())
                Visibility = visible;
            else
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action<Visibility>(SetVisible), visible);
        }

        /// <summary>
        /// Making the control and image exactly PixelWidth by PixelHeight lets IsInPoint use its
        /// local offsets directly as pixel coordinates for the crop.
        /// </summary>
        private void BgImageLoaded(object sender, RoutedEventArgs e)
        {
            BitmapImage bitmap = imgBg.Source as BitmapImage;
            if (bitmap != null)
            {
                this.Width = bitmap.PixelWidth;
                this.Height = bitmap.PixelHeight;
                imgBg.Width = this.Width;
                imgBg.Height = this.Height;
            }
        }
        public bool IsInPoint(System.Windows.Point point)
        {
            // Edges are exclusive: with Margin.Left 100 and Width 50, X of 100 or 150 misses and
            // only 100 < X < 150 goes on to the later checks.
            if (point.X <= this.Margin.Left || point.X >= this.Margin.Left + this.Width || point.Y <= this.Margin.Top || point.Y >= this.Margin.Top + this.Height)
            {
                return false;
            }
            else
            {
                // Converts to local coordinates, e.g. point (130, 40) with margin (100, 20)
                // becomes (30, 20).
                System.Windows.Point _point = new System.Windows.Point(point.X - this.Margin.Left, point.Y - this.Margin.Top);
                if (IsInIgnore(_point)) return false;
                else
                {
                    if (imgBg.Source != null)
                    {
                        try
                        {
                            // The cast truncates, so local X 12.7 samples pixel column 12; a
                            // rectangle outside the bitmap or a Source that is not a BitmapSource
                            // throws, and the catch below turns that into a miss.
                            CroppedBitmap _bitmap = new CroppedBitmap(imgBg.Source as BitmapSource, new Int32Rect((int)_point.X, (int)_point.Y, 1, 1));
                            byte[] _pixels = new byte[4];
                            // A stride of 4 bytes holds the single pixel copied from the 1×1 crop.
                            _bitmap.CopyPixels(_pixels, 4, 0);
                            // For a four-byte format such as Bgra32, byte 3 is alpha and bytes 0–2
                            // are the colour channels; this is a hit only when alpha is exactly 79
                            // and all three colour bytes are zero.
                            return (_pixels[3] == 79 && _pixels[2] + _pixels[1] + _pixels[0] == 0);
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    else return false;
                }
            }
        }

        /// <summary>
        /// Returns true when a local point lies in the excluded band for this Index, which makes
        /// IsInPoint report a miss without sampling pixels. Each case compares a single axis with
        /// one threshold. For example, with Index 10, the point (5, 59) is ignored, while (5, 60)
        /// is not because 60 &lt; 60 is false.
        /// </summary>
        private bool IsInIgnore(System.Windows.Point point)
        {
            // "X < n" cases cut off a strip on the left: indexes 0–9, 41–67 and 115–133. "X > n"
            // cases cut off the right: 16–30 and 68–105. "Y < n" cases cut off the top: 10–15. "Y
            // > n" cases cut off the bottom: 31–40 and 106–114.
            switch (Index)
            {
                case 0: return point.X < 136;
                case 1: return point.X < 133;
                case 2: return point.X < 134;
                case 3: return point.X < 131;
                case 4: return point.X < 131;
                case 5: return point.X < 128;
                case 6: return point.X < 128;
                case 7: return point.X < 128;
                case 8: return point.X < 117;
                case 9: return point.X < 121;
                case 10: return point.Y < 60;
                case 11: return point.Y < 69;
                case 12: return point.Y < 58;
                case 13: return point.Y < 51;
                case 14: return point.Y < 41;
                case 15: return point.Y < 31;
                case 16: return point.X > 48;
                case 17: return point.X > 52;
                case 18: return point.X > 59;
                case 19: return point.X > 62;
                case 20: return point.X > 66;
                case 21: return point.X > 66;
                case 22: return point.X > 66;
                case 23: return point.X > 68;
                case 24: return point.X > 71;
                case 25: return point.X > 72;
                case 26: return point.X > 71;
                case 27: return point.X > 72;
                case 28: return point.X > 72;
                case 29: return point.X > 65;
                case 30: return point.X > 58;
                case 31: return point.Y > 73;
                case 32: return point.Y > 78;
                case 33: return point.Y > 80;
                case 34: return point.Y > 82;
                case 35: return point.Y > 81;
                case 36: return point.Y > 79;
                case 37: return point.Y > 79;
                case 38: return point.Y > 78;
                case 39: return point.Y > 76;
                case 40: return point.Y > 77;
                case 41: return point.X < 124;
                case 42: return point.X < 128;
                case 43: return point.X < 124;
                case 44: return point.X < 124;
                case 45: return point.X < 124;
                case 46: return point.X < 128;
                case 47: return point.X < 125;
                case 48: return point.X < 120;
                case 49: return point.X < 118;
                case 50: return point.X < 92;
                case 51: return point.X < 92;
                case 52: return point.X < 89;
                case 53: return point.X < 88;
                case 54: return point.X < 86;
                case 55: return point.X < 86;
                case 56: return point.X < 87;
                case 57: return point.X < 86;
                case 58: return point.X < 86;
                case 59: return point.X < 86;
                case 60: return point.X < 85;
                case 61: return point.X < 84;
                case 62: return point.X < 84;
                case 63: return point.X < 85;
                case 64: return point.X < 86;
                case 65: return point.X < 94;
                case 66: return point.X < 88;
                case 67: return point.X < 90;
                case 68: return point.X > 18;
                case 69: return point.X > 18;
                case 70: return point.X > 19;
                case 71: return point.X > 22;
                case 72: return point.X > 26;
                case 73: return point.X > 35;
                case 74: return point.X > 38;
                case 75: return point.X > 39;
                case 76: return point.X > 42;
                case 77: return point.X > 46;
                case 78: return point.X > 46;
                case 79: return point.X > 50;
                case 80: return point.X > 54;
                case 81: return point.X > 58;
                case 82: return point.X > 60;
                case 83: return point.X > 69;
                case 84: return point.X > 75;
                case 85: return point.X > 79;
                case 86: return point.X > 80;
                case 87: return point.X > 79;
                case 88: return point.X > 78;
                case 89: return point.X > 78;
                case 90: return point.X > 79;
                case 91: return point.X > 79;
                case 92: return point.X > 78;
                case 93: return point.X > 75;
                case 94: return point.X > 72;
                case 95: return point.X > 68;
                case 96: return point.X > 65;
                case 97: return point.X > 61;
                case 98: return point.X > 57;
                case 99: return point.X > 54;
                case 100: return point.X > 53;
                case 101: return point.X > 51;
                case 102: return point.X > 49;
                case 103: return point.X > 48;
                case 104: return point.X > 45;
                case 105: return point.X > 42;
                case 106: return point.Y > 89;
                case 107: return point.Y > 90;
                case 108: return point.Y > 94;
                case 109: return point.Y > 100;
                case 110: return point.Y > 103;
                case 111: return point.Y > 104;
                case 112: return point.Y > 106;
                case 113: return point.Y > 109;
                case 114: return point.Y > 110;
                case 115: return point.X < 101;
                case 116: return point.X < 98;
                case 117: return point.X < 99;
                case 118: return point.X < 95;
                case 119: return point.X < 101;
                case 120: return point.X < 105;
                case 121: return point.X < 108;
                case 122: return point.X < 97;
                case 123: return point.X < 95;
                case 124: return point.X < 99;
                case 125: return point.X < 101;
                case 126: return point.X < 100;
                case 127: return point.X < 95;
                case 128: return point.X < 87;
                case 129: return point.X < 90;
                case 130: return point.X < 88;
                case 131: return point.X < 88;
                case 132: return point.X < 82;
                case 133: return point.X < 86;
                // Negative indexes or ones above 133 leave the whole control to the pixel test.
                default: return false;
            }
        }
    }
}
