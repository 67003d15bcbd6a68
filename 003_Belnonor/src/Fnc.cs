using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// Helpers shared by the screens: where the tiles and items sit, the weight of each of the
    /// nine bands, visibility changes from any thread and the protection of the remembered login.
    /// </summary>
    public static class Fnc
    {
        /// <summary>
        /// Size of one tile of the 134 panel and of one item of a BS9Index, as the images are.
        /// </summary>
        private const double Tile134Width = 140;
        private const double Tile134Height = 120;
        private const double Item9Width = 48;
        private const double Item9Height = 48;

        /// <summary>
        /// Gain factor of each of the nine bands, index 0 to 8; 1.0 plays a band at the slider's
        /// level.
        /// </summary>
        private static readonly double[] Index9Weights = { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };

        /// <summary>
        /// Top-left of tile index (0 to 133): one row for each group of ten of App.Init134Data, so
        /// tile 24 is the fifth of the third row.
        /// </summary>
        public static Point Get134StartPoint(int index)
        {
            return new Point(index % 10 * Tile134Width, index / 10 * Tile134Height);
        }

        /// <summary>
        /// Top-left of item index (0 to 8) of a BS9Index: three rows of three.
        /// </summary>
        public static Point Get9StartPoint(int index)
        {
            return new Point(index % 3 * Item9Width, index / 3 * Item9Height);
        }

        public static double Get9IndexWeight(int index)
        {
            return Index9Weights[index];
        }

        /// <summary>
        /// Sets the visibility now on the element's own thread, or queues it there at Background
        /// priority from any other thread.
        /// </summary>
        public static void SetVisible(UIElement element, Visibility visibility)
        {
            if (element.CheckAccess())
            {
                element.Visibility = visibility;
            }
            else
            {
                element.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                    new Action<UIElement, Visibility>(SetVisible), element, visibility);
            }
        }

        /// <summary>
        /// Protects the text for the current Windows user and returns it as Base64.
        /// </summary>
        public static string Encrypt(string text)
        {
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses Encrypt. An empty value, or one that this user cannot decrypt (settings copied
        /// from another user or machine), gives string.Empty.
        /// </summary>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            try
            {
                var data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        public static bool IsEmail(this string text)
        {
            return BSValidateEmail.IsValid(text);
        }
    }
}
