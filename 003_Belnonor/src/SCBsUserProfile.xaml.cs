/*
 * Hosts two tab controls, profile update and change password, and switches between them by
 * toggling their visibility in response to their click events. Both tabs are initialized on
 * Loaded, and the profile tab's logout request is passed outward through the Logout event with
 * this window as the argument. The exit image swaps its hover artwork and closes the window.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// BsUserProfile.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BsUserProfile
    {
        public BsUserProfile()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            Loaded += BsUserProfileLoaded;
            profileUpdateTab.ChangePasswordClick += ChangePasswordClick;
            profileUpdateTab.LogoutClick += LogoutClick;
            changePasswordTab.ProfileUpdateClick += ProfileUpdateClick;
        }

        private void BsUserProfileLoaded(object sender, RoutedEventArgs e)
        {
            profileUpdateTab.Initialize();
            changePasswordTab.Initialize();
        }

        private void imgExit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imgExit.Source = new BitmapImage(new Uri("/HG;component/Images/register/licence_x.png", UriKind.RelativeOrAbsolute));
            Close();
        }

        private void imgExit_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            imgExit.Source = new BitmapImage(new Uri("/HG;component/Images/register/cdkey_x_on.png", UriKind.RelativeOrAbsolute));
        }

        private void imgExit_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
            imgExit.Source = new BitmapImage(new Uri("/HG;component/Images/register/cdkey_x_out.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Both tabs stay loaded and only one is visible at a time, so input entered in the hidden
        /// tab remains.
        /// </summary>
        private void ChangePasswordClick()
        {
            profileUpdateTab.Visibility = Visibility.Hidden;
            changePasswordTab.Visibility = Visibility.Visible;
        }

        private void ProfileUpdateClick()
        {
            changePasswordTab.Visibility = Visibility.Hidden;
            profileUpdateTab.Visibility = Visibility.Visible;
        }

        private void LogoutClick()
        {
            // Copying to a local before the null check means a subscriber removed between the
            // check and the call cannot cause a null invocation; the window itself is not closed
            // here.
            var logout = Logout;
            if (logout != null) logout(this);
        }

        public event Action<BsUserProfile> Logout;
    }
}
