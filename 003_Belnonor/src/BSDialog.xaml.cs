/*
 * Modal confirmation window owned by the application's main window, showing a message chosen by
 * BsDialogType and localized through BSLocale for App.BsLanguageId. Clicking the check image sets
 * DialogResult to true and the cancel image sets it to false. Hovering swaps each button's image,
 * and the NotUpdate type hides the check button.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    public partial class BSDialog
    {
        /// <summary>
        /// Fixed at construction; SetLanguage reads it each time, so calling SetLanguage again
        /// after a language change refreshes the text for the same message.
        /// </summary>
        private readonly BsDialogType _type;

        public BSDialog(BsDialogType type)
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            _type = type;
            
            SetLanguage();
        }

        /// <summary>
        /// Builds a new BSLocale on every call; a type without a case keeps whatever text the XAML
        /// gave textMessage.
        /// </summary>
        public void SetLanguage()
        {
            var langID = App.BsLanguageId;            
            var bsLocale = new BSLocale(langID);
            switch (_type)
            {
                case BsDialogType.DeactiveHeadphone:
                    textMessage.Text = bsLocale.BsHeadPhoneOffMsg();
                    break;

                case BsDialogType.ExitProgram:
                    textMessage.Text = bsLocale.bsExitAppMsg();
                    break;

                case BsDialogType.ExpiredInfor:
                    textMessage.Text = bsLocale.BsLicExpiryMsg();
                    break;

                case BsDialogType.InternetCheck:
                    textMessage.Text = bsLocale.BsInternetConnTag();
                    break;

                case BsDialogType.InvalidKey:
                    textMessage.Text = bsLocale.BsInvalidCDKeyMsg();
                    break;

                case BsDialogType.Update:
                    textMessage.Text = bsLocale.BsUpdMsgUpdWarning();
                    break;

                case BsDialogType.NotUpdate:
                    textMessage.Text = bsLocale.BsUpdMsgUptoDate();
                    // Only acknowledgement makes sense here, so just the cancel button remains.
                    imgCheck.Visibility = Visibility.Hidden;
                    break;
            }
        }

        private void imgCheck_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgCheck.Source = new BitmapImage(new Uri("/HG;component/Images/check_button.png", UriKind.Relative));
        }

        private void imgCheck_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imgCheck.Source = new BitmapImage(new Uri("/HG;component/Images/check_button_on.png", UriKind.Relative));
        }

        private void imagCancel_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imagCancel.Source = new BitmapImage(new Uri("/HG;component/Images/x_button_up.png", UriKind.Relative));
        }

        private void imagCancel_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            imagCancel.Source = new BitmapImage(new Uri("/HG;component/Images/x_button.png", UriKind.Relative));
        }

        private void imgCheck_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // In WPF, setting DialogResult closes a window opened with ShowDialog, and ShowDialog
            // then returns this value.
            DialogResult = true;
        }

        private void imagCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
        }
    }
}
