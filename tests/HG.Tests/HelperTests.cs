/*
 * Each test calls Fnc or BSImageUtils directly and checks the result. Fnc.Encrypt turns an address
 * into Base64 that does not show it and that Decrypt restores, and Decrypt gives an empty string
 * for empty, non-Base64 or foreign Base64 input. IsEmail is tried on three strings, and a
 * half-transparent PNG must come out of RemoveTransparent and ResizeImage fully opaque at 344 by
 * 133.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Belnonor;
using Xunit;

namespace HG.Tests
{
    /// <summary>
    /// Fnc's remembered-login protection and e-mail check, and BSImageUtils' banner preparation.
    /// </summary>
    public class HelperTests
    {
        [Fact]
        public void RememberedLoginIsStoredProtectedAndReadBack()
        {
            var stored = Fnc.Encrypt("ana@example.com");

            // The stored value is Base64, so its decoded bytes are read as text in code page 28591
            // and searched for the address, which shows it is not merely Base64-encoded.
            Assert.DoesNotContain("ana@example.com", Encoding.GetEncoding(28591).GetString(Convert.FromBase64String(stored)));
            Assert.Equal("ana@example.com", Fnc.Decrypt(stored));
        }

        [Fact]
        public void EmptyOrForeignSettingsDecryptToEmpty()
        {
            Assert.Equal(string.Empty, Fnc.Decrypt(string.Empty));
            Assert.Equal(string.Empty, Fnc.Decrypt("not base64 at all"));
            // Eight arbitrary bytes are valid Base64 but were not made by Encrypt, and Decrypt
            // must still return empty rather than throw.
            Assert.Equal(string.Empty, Fnc.Decrypt(Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 })));
        }

        [Fact]
        public void IsEmailAcceptsAnAddressAndRefusesOthers()
        {
            Assert.True("ana.silva@example.com".IsEmail());
            Assert.False("ana.silva@".IsEmail());
            Assert.False("ana silva".IsEmail());
        }

        [Fact]
        public void BannerImageBecomesOpaqueAtTheBannerSize()
        {
            Image downloaded;
            using (var transparent = new Bitmap(20, 10, PixelFormat.Format32bppArgb))
            {
                transparent.SetPixel(5, 5, Color.FromArgb(128, 255, 0, 0));
                // The stream is not disposed because Image.FromStream needs its stream for as long
                // as the image is used.
                var stream = new MemoryStream();
                transparent.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                downloaded = Image.FromStream(stream);
            }

            var banner = (Bitmap)BSImageUtils.ResizeImage(BSImageUtils.RemoveTransparent(downloaded), new Size(344, 133));

            Assert.Equal(new Size(344, 133), banner.Size);
            // Stepping by 7 in both directions samples the 45,752 pixels of the scaled-up 20 by 10
            // source, and every sample must have alpha 255.
            for (var x = 0; x < banner.Width; x += 7)
                for (var y = 0; y < banner.Height; y += 7)
                    Assert.Equal(255, banner.GetPixel(x, y).A);
        }
    }
}
