/*
 * Code-behind for a login dialog that pre-fills saved credentials and validates input as the user
 * types, enabling the login button only when the email looks valid and the password is non-empty.
 * Login first checks the internet connection, then calls App.Client.Login. A 200 status either
 * stores or clears the remembered credentials, saves the settings and closes the dialog; any other
 * status shows a localized error. Registration runs as a separate modal dialog, and its
 * credentials are copied back into the form. Exit and cancel end the whole process.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    public partial class Login
    {
        /// <summary>
        /// Backing field for IsValid; assign through the property so the button state stays in
        /// step.
        /// </summary>
        private bool _isValid;
        private readonly string _urlImageOk;
        private readonly string _urlImageX;
        /// <summary>
        /// Built once from the language id that is current when the dialog is constructed.
        /// </summary>
        private readonly BSLocale _bsLocale = new BSLocale(App.BsLanguageId);

        public Login()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            _urlImageX = "/HG;component/Images/register/licence_x.png";
            _urlImageOk = "/HG;component/Images/register/licence_v.png";
            // Pre-filling and focus are deferred to Loaded, because focus calls have no visible
            // effect before the window is shown.
            Loaded += LoginLoaded;
            // Runs after InitializeComponent, since the labels it fills must already exist.
            SetTagsOnDialog();
        }

        /// <summary>
        /// The setter also toggles btnLogin.IsEnabled, which in turn raises LoginButtonStateChanged
        /// to update the cursor.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return _isValid;
            }

            private set
            {
                _isValid = value;
                btnLogin.IsEnabled = value;
            }
        }

        private void LoginLoaded(object sender, RoutedEventArgs e)
        {
            txtEmail.Focus();

            // Setting Text and Password here raises EmailChanged and PasswordChanged, so IsValid
            // and the icons are recomputed from the saved values.
            txtEmail.Text = Fnc.Decrypt(App.Settings.EmailId);
            txtPassword.Password = Fnc.Decrypt(App.Settings.Password);
            chkRememberMe.IsChecked = App.Settings.RememerMe;
            // With an email already filled in, the user usually only needs to type the password.
            if (!string.IsNullOrEmpty(txtEmail.Text))
            {
                txtPassword.Focus();
            }
        }

        private void imgExit_MouseEnter(object sender, MouseEventArgs e)
        {
            imgExit.Source =
                new BitmapImage(new Uri("/HG;component/Images/register/cdkey_x_on.png", UriKind.RelativeOrAbsolute));
        }

        private void imgExit_MouseLeave(object sender, MouseEventArgs e)
        {
            imgExit.Source =
                new BitmapImage(new Uri("/HG;component/Images/register/cdkey_x_out.png", UriKind.RelativeOrAbsolute));
        }

        private void imgExit_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Environment.Exit ends the entire process, not just this dialog.
            Environment.Exit(0);
        }

        private void ForgotPasswordClick(object sender, MouseButtonEventArgs e)
        {
            Process.Start("www.loginportal.example/HG/changepassword");
        }

        private void RegisterClick(object sender, MouseButtonEventArgs e)
        {
            // The main grid stays hidden while the registration dialog is open, and is shown again
            // whatever the result.
            grdMain.Visibility = Visibility.Hidden;

            var reg = new BSRegisterUser();
            var result = reg.ShowDialog();
            // ShowDialog returns bool?; only true copies the credentials, while false or null
            // leaves the fields unchanged.
            if (result.HasValue && result.Value)
            {
                txtEmail.Text = reg.txtEmail.Text;
                txtPassword.Password = reg.txtPass.Password;
            }
            grdMain.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Same flow as RegisterClick but without hiding the grid; public so it can be called from
        /// outside this dialog.
        /// </summary>
        public void RegisterProcess()
        {
            var reg = new BSRegisterUser();
            bool? result = reg.ShowDialog();
            if (result.HasValue && result.Value)
            {
                txtEmail.Text = reg.txtEmail.Text;
                txtPassword.Password = reg.txtPass.Password;
            }
        }

        private void LoginClick(object sender, RoutedEventArgs e)
        {
            DoLogin();
        }

        private void DoLogin()
        {
            // This guard matters for the Enter-key path, which does not go through the button's
            // enabled state.
            if (IsValid)
            {
                CheckInternet();
            }
        }

        private void ShowResult(int status)
        {
            // Only status 200 counts as success; every other value is treated as invalid
            // credentials.
            if (status == 200)
            {
                App.EmailId = txtEmail.Text;

                // IsChecked is nullable; null is treated as unchecked.
                if (chkRememberMe.IsChecked.HasValue && chkRememberMe.IsChecked.Value)
                {
                    App.Settings.EmailId = Fnc.Encrypt(txtEmail.Text);
                    App.Settings.Password = Fnc.Encrypt(txtPassword.Password);
                    App.Settings.RememerMe = true;
                }
                else
                {
                    // Clears any credentials remembered earlier, so unchecking the box really
                    // forgets them.
                    App.Settings.EmailId = string.Empty;
                    App.Settings.Password = string.Empty;
                    App.Settings.RememerMe = false;
                }
                // Settings are saved before Close so they persist past the dialog.
                App.SaveSettings();
                Close();
            }
            else
            {
                textMessage.Text = BSLoginText.InvalidEmailPasswdMsg(App.BsLanguageId);
            }
        }

        public void CheckInternet()
        {
            if (BSUtils.IsInternetConnection())
            {
                // The login call runs synchronously inside the click or key handler, and its int
                // status goes straight to ShowResult.
                var result = App.Client.Login(txtEmail.Text, txtPassword.Password);
                ShowResult(result);
            }
            else
            {
                textMessage.Text = _bsLocale.BsInternetConnTag();
            }
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            Environment.Exit(0);
        }

        private void EmailChanged(object sender, TextChangedEventArgs e)
        {
            if (txtEmail.Text.IsEmail())
            {
                IsValid = txtPassword.Password.Length > 0;
                imgEmail.Source = new BitmapImage(new Uri(_urlImageOk, UriKind.RelativeOrAbsolute));
            }
            else
            {
                IsValid = false;
                imgEmail.Source = new BitmapImage(new Uri(_urlImageX, UriKind.RelativeOrAbsolute));
            }
        }

        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (txtPassword.Password.Length > 0)
            {
                // Mirrors EmailChanged, so each handler rechecks the other field before enabling
                // login.
                IsValid = txtEmail.Text.IsEmail();
                imgPassword.Source = new BitmapImage(new Uri(_urlImageOk, UriKind.RelativeOrAbsolute));
            }
            else
            {
                IsValid = false;
                imgPassword.Source = new BitmapImage(new Uri(_urlImageX, UriKind.RelativeOrAbsolute));
            }
        }

        private void PasswordKeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the password box takes the same path as clicking the login button.
            if (e.Key == Key.Return)
            {
                DoLogin();
            }
        }

        private void LoginButtonStateChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            btnLogin.Cursor = btnLogin.IsEnabled ? Cursors.Hand : Cursors.Arrow;
        }

        private void SetTagsOnDialog()
        {
            lblEmail.Content          = BSLoginText.EmailTag(App.BsLanguageId);
            lblPassword.Content       = BSLoginText.PasswordTag(App.BsLanguageId);
            chkRememberMe.Content     = BSLoginText.RememberMeTag(App.BsLanguageId);
            lnkForgotPassword.Text    = BSLoginText.ForgotPasswordTag(App.BsLanguageId);
            lnkRegister.Text          = BSLoginText.NotRegisteredYetTag(App.BsLanguageId);
        }
    }
}
