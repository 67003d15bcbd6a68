/*
 * A WPF user control that shows a pressed-button image: SetLDown loads the left or right image
 * into imgLRDown, and Reset clears it.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// Interaction logic for BSLRDown.xaml
    /// </summary>
    public partial class BSLRDown : UserControl
    {
        public BSLRDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True picks the left image and false the right; each call creates a new BitmapImage.
        /// </summary>
        public void SetLDown(bool isLeft) {
            if (isLeft) {
                imgLRDown.Source = new BitmapImage(new Uri("/HG;component/Images/lr_down/L_button_down.png", UriKind.RelativeOrAbsolute));
            } else {
                imgLRDown.Source = new BitmapImage(new Uri("/HG;component/Images/lr_down/R_button_down.png", UriKind.RelativeOrAbsolute));
            }            
        }

        public void Reset() {
            // A null source leaves the image element blank until SetLDown is called again.
            imgLRDown.Source = null;
        }
    }
}
