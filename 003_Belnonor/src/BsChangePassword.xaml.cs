using System;
using System.Windows;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// Second tab of the profile window: changes the password. Its back link raises
    /// ProfileUpdateClick, which BsUserProfile joins to the profile tab.
    /// </summary>
    public partial class BsChangePassword
    {
        public BsChangePassword()
        {
            InitializeComponent();
        }

        public event Action ProfileUpdateClick;

        public void Initialize()
        {
            var langId = App.BsLanguageId;

            lblOldPassword.Content = BsChangePasswordText.OldPasswordTag(langId);
            lblNewPassword.Content = BsChangePasswordText.NewPasswordTag(langId);
            lblConfirmPassword.Content = BsChangePasswordText.ConfirmNewPasswordTag(langId);
            btnChange.Content = BSProfileUpdateText.ChangePasswordTag(langId);
            lnkBack.Text = BSProfileUpdateText.BackTag(langId);

            txtOldPassword.Password = string.Empty;
            txtNewPassword.Password = string.Empty;
            txtConfirmPassword.Password = string.Empty;
            txtMessage.Text = string.Empty;
        }

        /// <summary>
        /// Nothing is sent while the new password and its confirmation differ. The server answers
        /// 200 when the password changed and 401 when the old one is wrong.
        /// </summary>
        private void ChangeClick(object sender, RoutedEventArgs e)
        {
            var langId = App.BsLanguageId;
            if (txtNewPassword.Password != txtConfirmPassword.Password)
            {
                txtMessage.Text = BsChangePasswordText.NewAndConfirmNewPassNotSameMsg(langId);
                return;
            }

            if (!BSUtils.IsInternetConnection())
            {
                txtMessage.Text = new BSLocale(langId).BsInternetConnTag();
                return;
            }

            switch (App.Client.ChangePassword(App.EmailId, txtOldPassword.Password, txtNewPassword.Password))
            {
                case 200:
                    txtMessage.Text = BsChangePasswordText.PasswdChangedSuccessMsg(langId);
                    break;
                case 401:
                    txtMessage.Text = BsChangePasswordText.OldPasswdNotCorrectMsg(langId);
                    break;
                default:
                    txtMessage.Text = BsChangePasswordText.RequestProcessingErrorMsg(langId);
                    break;
            }
        }

        private void BackMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var handler = ProfileUpdateClick;
            if (handler != null) handler();
        }
    }
}
