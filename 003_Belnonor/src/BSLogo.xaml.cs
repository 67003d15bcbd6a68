/*
 * Swaps the logo between a lit and an unlit bitmap as the pointer enters and leaves it, and opens
 * a fixed web address on a left click.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// Lógica interna para BSLogo.xaml
    /// </summary>
    public partial class BSLogo : UserControl
    {
         public BSLogo()
        {
            InitializeComponent();
        }

        private void imgLogo_MouseEnter(object sender, MouseEventArgs e)
        {
            // A new bitmap is built on every hover, so the lit image replaces whatever source the
            // image held before.
            imgLogo.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/HG;component/Images/logo/belnonor_logo_light.png", System.UriKind.RelativeOrAbsolute));
        }

        private void imgLogo_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the unlit image, undoing the enter handler above.
            imgLogo.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/HG;component/Images/logo/belnonor_logo_none.png", System.UriKind.RelativeOrAbsolute));
        }

        private void imgLogo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.maker.example");
        }
    }
}
