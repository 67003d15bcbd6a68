/*
 * Shows and saves the user's first and last name. Initialize puts the texts of App.BsLanguageId
 * into the labels and fills the boxes from App.UserInfo and App.EmailId. SaveClick sends the
 * trimmed names through App.Client.UpdateProfile. The two links only raise their events, and what
 * follows is left to the subscriber.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// First tab of the profile window: first and last name, the e-mail, and links to the password
    /// tab and to logout, which BsUserProfile joins through ChangePasswordClick and LogoutClick.
    /// </summary>
    public partial class BsProfileUpdate
    {
        public BsProfileUpdate()
        {
            InitializeComponent();
        }

        public event Action ChangePasswordClick;

        public event Action LogoutClick;

        /// <summary>
        /// Each run drops any unsaved edits and the last message. App.UserInfo must be set before
        /// it is called.
        /// </summary>
        public void Initialize()
        {
            var langId = App.BsLanguageId;
            var bsLocale = new BSLocale(langId);

            lblFirstName.Content = bsLocale.BsDlgFirstNameTag();
            lblLastName.Content = bsLocale.BsDlgLastNameTag();
            lblEmail.Content = BSLoginText.EmailTag(langId);
            btnSave.Content = BSProfileUpdateText.SaveTag(langId);
            lnkChangePassword.Text = BSProfileUpdateText.ChangePasswordTag(langId);
            lnkLogout.Text = BSProfileUpdateText.LogoutTag(langId);

            txtFirstName.Text = App.UserInfo.FirstName;
            txtLastName.Text = App.UserInfo.LastName;
            // The e-mail box is only shown: SaveClick sends App.EmailId, so edits to this box are
            // never sent.
            txtEmail.Text = App.EmailId;
            txtMessage.Text = string.Empty;
        }

        /// <summary>
        /// Sends the names; empty ones are not sent. Only a 200 answer changes App.UserInfo.
        /// </summary>
        private void SaveClick(object sender, RoutedEventArgs e)
        {
            var langId = App.BsLanguageId;
            // After trimming, a name of only spaces counts as empty, and the trimmed names are
            // what is sent and stored.
            var firstName = txtFirstName.Text.Trim();
            var lastName = txtLastName.Text.Trim();
            // Returns without a message, so txtMessage keeps whatever it showed before.
            if (firstName.Length == 0 || lastName.Length == 0)
                return;

            if (!BSUtils.IsInternetConnection())
            {
                txtMessage.Text = new BSLocale(langId).BsInternetConnTag();
                return;
            }

            if (App.Client.UpdateProfile(App.EmailId, firstName, lastName) == 200)
            {
                App.UserInfo.FirstName = firstName;
                App.UserInfo.LastName = lastName;
                txtMessage.Text = BSProfileUpdateText.InfoUpdatedMsg(langId);
            }
            else
            {
                // Statuses other than 200 are not told apart; each of them shows this same text.
                txtMessage.Text = BSProfileUpdateText.InfoUpdateFailMsg(langId);
            }
        }

        private void ChangePasswordMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot leave a null to invoke.
            var handler = ChangePasswordClick;
            if (handler != null) handler();
        }

        private void LogoutMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var handler = LogoutClick;
            if (handler != null) handler();
        }
    }
}
