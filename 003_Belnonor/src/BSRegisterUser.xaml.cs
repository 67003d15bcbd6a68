/*
 * Runs a modal registration window. Text and password boxes show their label text as a placeholder
 * until focused, and combo boxes treat their first item as nothing chosen. Every focus, text or
 * selection event goes to a Check method, which colours that control's border and then calls
 * ValidateInput. ValidateInput rechecks the whole form and, through IsInputValid, turns the
 * register button on or off. A click on that button validates again and calls Submit, which sends
 * the fields to App.Client.RegisterUser when a connection is found and passes the returned status
 * to ShowResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Belnonor {
    /// <summary>
    /// Interaction logic for BSRegisterUser.xaml
    /// </summary>
    public partial class BSRegisterUser : Window {

        /// <summary>
        /// Only ValidateInput sets this, so the register button's IsEnabled always matches the most
        /// recent full-form check.
        /// </summary>
        public bool IsInputValid {
            get { return _isValid; }
            private set {
                _isValid = value;
                btnRegister.IsEnabled = value;
            }
        }

        public BSRegisterUser() {
            InitializeComponent();

            // Ties the dialog to the application's main window, so it stays above that window.
            Owner = Application.Current.MainWindow;

            // App.LanguageChanged is static and holds a reference to this window. The Closed
            // handler removes it, so a closed window is not kept alive or relabelled.
            App.LanguageChanged += AppLanguageChanged;
            Closed += delegate { App.LanguageChanged -= AppLanguageChanged; };
            // The combo lists are filled and reset through BeginInvoke. The SelectionChanged
            // handlers attached just below are therefore already in place when index 0 is first
            // selected.
            SetLanguage(new BSLocale(App.BsLanguageId));

            cboProfession.SelectionChanged += cboProfession_SelectionChanged;
            cboProfession.LostFocus += cboProfession_LostFocus;

            cboGender.SelectionChanged += cboGender_SelectionChanged;
            cboGender.LostFocus += cboGender_LostFocus;

            cboPurpose.SelectionChanged += cboPurpose_SelectionChanged;
            cboPurpose.LostFocus += cboPurpose_LostFocus;

            cboAge.SelectionChanged += cboAge_SelectionChanged;
            cboAge.LostFocus += cboAge_LostFocus;

            txtFName.LostFocus += txtFName_LostFocus;
            txtLName.LostFocus += txtLName_LostFocus;
            txtEmail.LostFocus += txtEmail_LostFocus;
            txtEmail2.LostFocus += txtEmail2_LostFocus;
            txtPass.LostFocus += txtPass_LostFocus;
            txtPass2.LostFocus += txtPass2_LostFocus;

            txtFName.GotFocus += txtFName_GotFocus;
            txtLName.GotFocus += txtLName_GotFocus;
            txtEmail.GotFocus += txtEmail_GotFocus;
            txtEmail2.GotFocus += txtEmail2_GotFocus;
            txtPass.GotFocus += txtPass_GotFocus;
            txtPass2.GotFocus += txtPass2_GotFocus;

            // A true flag means the box still holds its placeholder, so the first GotFocus empties
            // it and validation treats it as blank.
            _defaultFnTag = _defaultLnTag = _defaultEmailTag = _defaultEmailTag2 = _defaultPassword = _defaultPassword2 = true;
        }

        void txtEmail_LostFocus(object sender, RoutedEventArgs e) {
            _defaultEmailTag = string.IsNullOrEmpty(txtEmail.Text) || string.Equals(txtEmail.Text, BSRegisterText.EmailAddressTag(App.BsLanguageId));
            if (_defaultEmailTag) txtEmail.Text = BSRegisterText.EmailAddressTag(App.BsLanguageId);

            CheckEmail();
        }

        /// <summary>
        /// Clears only the placeholder, never text the user typed. The clear raises TextChanged
        /// while the flag is still true.
        /// </summary>
        void txtEmail_GotFocus(object sender, System.EventArgs e) { if (_defaultEmailTag) txtEmail.Text = ""; }

        /// <summary>
        /// Same placeholder rule as the first email box, using the confirmation tag.
        /// </summary>
        void txtEmail2_LostFocus(object sender, RoutedEventArgs e) {
            _defaultEmailTag2 = string.IsNullOrEmpty(txtEmail2.Text) || string.Equals(txtEmail2.Text, BSRegisterText.ConfirmEmailAddressTag(App.BsLanguageId));
            if (_defaultEmailTag2) txtEmail2.Text = BSRegisterText.ConfirmEmailAddressTag(App.BsLanguageId);

            CheckReTypeEmail();
        }

        void txtEmail2_GotFocus(object sender, EventArgs e) { if (_defaultEmailTag2) txtEmail2.Text = ""; }

        /// <summary>
        /// PasswordBox has no Text, so the placeholder is written into Password. It is shown
        /// masked, and the flag alone tells it apart from a real password.
        /// </summary>
        void txtPass_LostFocus(object sender, RoutedEventArgs e) {
            _defaultPassword = string.IsNullOrEmpty(txtPass.Password) || string.Equals(txtPass.Password, BSRegisterText.PasswordTag(App.BsLanguageId));
            if (_defaultPassword) txtPass.Password = BSRegisterText.PasswordTag(App.BsLanguageId);

            CheckPassword();
        }

        void txtPass_GotFocus(object sender, System.EventArgs e) { if (_defaultPassword) txtPass.Password = ""; }

        /// <summary>
        /// Same placeholder rule as the first password box, using the confirmation tag.
        /// </summary>
        void txtPass2_LostFocus(object sender, RoutedEventArgs e) {
            _defaultPassword2 = string.IsNullOrEmpty(txtPass2.Password) || string.Equals(txtPass2.Password, BSRegisterText.ConfirmPasswordTag(App.BsLanguageId));
            if (_defaultPassword2) txtPass2.Password = BSRegisterText.ConfirmPasswordTag(App.BsLanguageId);

            CheckReTypePassword();
        }

        void txtPass2_GotFocus(object sender, EventArgs e) { if (_defaultPassword2) txtPass2.Password = ""; }

        /// <summary>
        /// Same placeholder rule, applied to the last-name box.
        /// </summary>
        void txtLName_LostFocus(object sender, RoutedEventArgs e) {
            _defaultLnTag = string.IsNullOrEmpty(txtLName.Text) || string.Equals(txtLName.Text, BSRegisterText.LastNameTag(App.BsLanguageId));
            if (_defaultLnTag) txtLName.Text = BSRegisterText.LastNameTag(App.BsLanguageId);

            CheckLName();
        }

        void txtLName_GotFocus(object sender, System.EventArgs e) { if (_defaultLnTag) txtLName.Text = ""; }

        /// <summary>
        /// Same placeholder rule, applied to the first-name box.
        /// </summary>
        void txtFName_LostFocus(object sender, RoutedEventArgs e) {
            _defaultFnTag = string.IsNullOrEmpty(txtFName.Text) || string.Equals(txtFName.Text, BSRegisterText.FirstNameTag(App.BsLanguageId));
            if (_defaultFnTag) txtFName.Text = BSRegisterText.FirstNameTag(App.BsLanguageId);

            CheckFName();
        }

        void txtFName_GotFocus(object sender, EventArgs e) { if (_defaultFnTag) txtFName.Text = ""; }

        /// <summary>
        /// Combo boxes have no placeholder text. Leaving one, or changing its selection, just
        /// rechecks whether an item other than index 0 is chosen.
        /// </summary>
        void cboPurpose_LostFocus(object sender, RoutedEventArgs e) { CheckUsage(); }

        void cboGender_LostFocus(object sender, RoutedEventArgs e) { CheckGender(); }

        void cboProfession_LostFocus(object sender, RoutedEventArgs e) { CheckProfession(); }

        private void cboAge_LostFocus(object sender, RoutedEventArgs e) { CheckAge(); }

        void cboPurpose_SelectionChanged(object sender, SelectionChangedEventArgs e) { CheckUsage(); }

        void cboAge_SelectionChanged(object sender, SelectionChangedEventArgs e) { CheckAge(); }

        void cboGender_SelectionChanged(object sender, SelectionChangedEventArgs e) { CheckGender(); }

        void cboProfession_SelectionChanged(object sender, SelectionChangedEventArgs e) { CheckProfession(); }

        /// <summary>
        /// Replaces _bsLocale too, so Submit's offline message uses the new language.
        /// </summary>
        void AppLanguageChanged() { SetLanguage(_bsLocale = new BSLocale(App.BsLanguageId)); }

        /// <summary>
        /// Re-posts itself to the window's dispatcher at Background priority when called off the UI
        /// thread, because control properties may only be set on that thread.
        /// </summary>
        private void SetLanguage(BSLocale bslocale) {
            if (Dispatcher.CheckAccess()) {
                // Each of these four calls queues a reset of its combo box to index 0. After a
                // language change the user must pick age, gender, profession and purpose again.
                SetPurposeLanguage();
                SetProfessionLanguage();
                SetGenderLanguage();
                SetAgeLanguage();

                // Only labels and static text are updated here. Text already sitting in the input
                // boxes is left as it is.
                regDlgHeading.Text = BSRegisterText.RegisterFormHeading(App.BsLanguageId);
                chkAlreadyUsed.Content = BSRegisterText.AlreadyUsingHGTag(App.BsLanguageId);
                chkRequestEmailTxt.Text = BSRegisterText.SubscriptionEmailTag(App.BsLanguageId);
                lblFN.Content = BSRegisterText.FirstNameTag(App.BsLanguageId);
                lblLN.Content = BSRegisterText.LastNameTag(App.BsLanguageId);
                lblEmail.Content = BSRegisterText.EmailAddressTag(App.BsLanguageId);
                lblConEmail.Content = BSRegisterText.ConfirmEmailAddressTag(App.BsLanguageId);
                lblPasswd.Content = BSRegisterText.PasswordTag(App.BsLanguageId);
                lblConPasswd.Content = BSRegisterText.ConfirmPasswordTag(App.BsLanguageId);
                lblAge.Content = BSRegisterText.AgeTag(App.BsLanguageId);
                lblGender.Content = BSRegisterText.GenderTag(App.BsLanguageId);
                lblProfession.Content = BSRegisterText.ProfessionTag(App.BsLanguageId);
                lblPurpose.Content = BSRegisterText.HGPurposeTag(App.BsLanguageId);
                privacyTag.Text = BSRegisterText.UserPrivacyStmt(App.BsLanguageId);
                btnRegCancel.Content = BSRegisterText.BackButtonTag(App.BsLanguageId);
            }
            else {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<BSLocale>(SetLanguage), bslocale);
            }
        }

        /// <summary>
        /// Each edit revalidates its field at once, so the button state follows typing and does not
        /// wait for focus to leave.
        /// </summary>
        void txtFName_TextChanged(object sender, TextChangedEventArgs e) { CheckFName(); }

        void txtLName_TextChanged(object sender, TextChangedEventArgs e) { CheckLName(); }

        void txtEmail_TextChanged(object sender, TextChangedEventArgs e) { CheckEmail(); }

        void txtConfirmEmail_TextChanged(object sender, TextChangedEventArgs e) { CheckReTypeEmail(); }

        void txtPass_TextChanged(object sender, RoutedEventArgs e) { CheckPassword(); }

        void txtConfirmPass_TextChanged(object sender, RoutedEventArgs e) { CheckReTypePassword(); }

        /// <summary>
        /// Swaps the close image and cursor back when the pointer leaves. MouseEnter below does the
        /// reverse.
        /// </summary>
        void imgExit_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            Cursor = System.Windows.Input.Cursors.Arrow;
            imgExit.Source = new System.Windows.Media.Imaging.BitmapImage(
                new Uri("/HG;component/Images/register/cdkey_x_out.png", UriKind.RelativeOrAbsolute));
        }

        void imgExit_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            Cursor = System.Windows.Input.Cursors.Hand;
            imgExit.Source = new System.Windows.Media.Imaging.BitmapImage(
                new Uri("/HG;component/Images/register/cdkey_x_on.png", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Reads SelectedValue, which is the Key of the chosen pair because of SelectedValuePath.
        /// Convert.ToInt32 turns the nullable IsChecked into "1" when checked and "0" when
        /// unchecked or null.
        /// </summary>
        public void Submit() {
            var gender = cboGender.SelectedValue.ToString();
            var age = cboAge.SelectedValue.ToString();
            var purpose = cboPurpose.SelectedValue.ToString();
            var profession = cboProfession.SelectedValue.ToString();
            var alreadyUsed = Convert.ToInt32(chkAlreadyUsed.IsChecked).ToString();
            var subscription = Convert.ToInt32(chkRequestEmail.IsChecked).ToString();

            // The request is made only when BSUtils reports a connection. Otherwise nothing is
            // sent, and the red message comes from _bsLocale.
            if (BSUtils.IsInternetConnection()) {
                int status = App.Client.RegisterUser(txtFName.Text, txtLName.Text, txtEmail.Text, txtPass.Password,
                    gender, App.BsLanguageId, age, profession, purpose, alreadyUsed, subscription);

                ShowResult(status);
            }
            else {
                textMessage.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Red);
                textMessage.Text = _bsLocale.BsInternetConnTag();
            }
        }

        /// <summary>
        /// Maps the status from RegisterUser to a message. Status 200 closes the dialog with true,
        /// and 201 and 205 show specific messages. Any other value, including ones not listed, gets
        /// the generic processing-error text.
        /// </summary>
        private void ShowResult(int status) {
            switch (status) {
                case 200:
                    textMessage.Foreground = new SolidColorBrush(System.Windows.Media.Colors.WhiteSmoke);
                    textMessage.Text =  BSRegisterText.RegisterSuccessMsg(App.BsLanguageId);
                    // Setting DialogResult closes the modal window, but the rest of this case
                    // still runs. The entered email and password are stored through Fnc.Encrypt
                    // with RememerMe on, and saved.
                    DialogResult = true;
                    App.Settings.EmailId = Fnc.Encrypt(txtEmail.Text);
                    App.Settings.Password = Fnc.Encrypt(txtPass.Password);
                    App.Settings.RememerMe = true;
                    App.SaveSettings();
                    break;
                case 201:
                    textMessage.Foreground = new SolidColorBrush(System.Windows.Media.Colors.OrangeRed);
                    textMessage.Text = BSRegisterText.EmailAlreadyRegisteredMsg(App.BsLanguageId);
                    // Marks both email boxes red. Clearing the confirmation box raises
                    // TextChanged, and with its flag false, CheckReTypeEmail keeps it red and the
                    // button disabled.
                    txtEmail.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    txtEmail2.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    txtEmail2.Text = "";
                    break;
                case 205:
                    textMessage.Foreground = new SolidColorBrush(System.Windows.Media.Colors.OrangeRed);
                    textMessage.Text = BSRegisterText.InvalidEmailAddressMsg(App.BsLanguageId);
                    break;
                default:
                    textMessage.Foreground = new SolidColorBrush(System.Windows.Media.Colors.OrangeRed);
                    textMessage.Text = BSRegisterText.RequestProcessingErrorMsg(App.BsLanguageId);
                    break;
            }
        }

        /// <summary>
        /// Hides the form while the BSDialog confirmation is open. The window closes with false
        /// only when that dialog returns true; false or null shows the form again.
        /// </summary>
        private void Cancel() {
            grdMain.Visibility = Visibility.Hidden;
            var dlg = new BSDialog(BsDialogType.ExitProgram);
            bool? result = dlg.ShowDialog();

            if (result.HasValue && result.Value) this.DialogResult = false;
            else { grdMain.Visibility = Visibility.Visible; }
        }

        /// <summary>
        /// Closes at once with false and asks for no confirmation.
        /// </summary>
        private void imgExit_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) { DialogResult = false; }

        private void RegisterUser(object sender, RoutedEventArgs e) {
            // Validates again at click time, since the button state reflects only the last event
            // that ran a Check.
            if (!ValidateInput()) return;
            // Detaches itself while Submit runs, so no click reaches this handler until Submit
            // returns.
            btnRegister.Click -= RegisterUser;

            Submit();

            btnRegister.Click += RegisterUser;
        }

        /// <summary>
        /// Items are key/value pairs: Value is displayed and Key is sent by Submit. The ItemsSource
        /// and index-0 selection are queued on the dispatcher, so they run after this method
        /// returns. The reset to index 0 raises SelectionChanged, which marks the box red.
        /// </summary>
        void SetPurposeLanguage() {
            var dctPurpose = BSRegisterText.GetPurpose(App.BsLanguageId);
            cboPurpose.Dispatcher.BeginInvoke(new Action(() => cboPurpose.ItemsSource = dctPurpose));
            cboPurpose.DisplayMemberPath = "Value";
            cboPurpose.SelectedValuePath = "Key";
            cboPurpose.Dispatcher.BeginInvoke(new Action(() => cboPurpose.SelectedIndex = 0));
        }
        
        /// <summary>
        /// Same pattern as the purpose list, for professions.
        /// </summary>
        void SetProfessionLanguage() {
            var dctProfession = BSRegisterText.GetProfession(App.BsLanguageId);
            cboProfession.Dispatcher.BeginInvoke(new Action(() => cboProfession.ItemsSource = dctProfession));
            cboProfession.DisplayMemberPath = "Value";
            cboProfession.SelectedValuePath = "Key";
            cboProfession.Dispatcher.BeginInvoke(new Action(() => cboProfession.SelectedIndex = 0));
        }

        /// <summary>
        /// Same pattern as the purpose list, for genders.
        /// </summary>
        void SetGenderLanguage() {
            var dctGender = BSRegisterText.GetGender(App.BsLanguageId);
            cboGender.Dispatcher.BeginInvoke(new Action(() => cboGender.ItemsSource = dctGender));
            cboGender.DisplayMemberPath = "Value";
            cboGender.SelectedValuePath = "Key";
            cboGender.Dispatcher.BeginInvoke(new Action(() => cboGender.SelectedIndex = 0));
        }

        /// <summary>
        /// Same pattern as the purpose list, for age ranges.
        /// </summary>
        void SetAgeLanguage() {
            var dctAge = BSRegisterText.GetAgeContent(App.BsLanguageId);
            cboAge.Dispatcher.BeginInvoke(new Action(() => cboAge.ItemsSource = dctAge));
            cboAge.DisplayMemberPath = "Value";
            cboAge.SelectedValuePath = "Key";
            cboAge.Dispatcher.BeginInvoke(new Action(() => cboAge.SelectedIndex = 0));
        }




        private bool ValidateInput() {
            var valid = txtFName.Text.Length > 0 && !_defaultFnTag &&
                txtLName.Text.Length > 0 && !_defaultLnTag &&
                BSValidateEmail.IsValid(txtEmail.Text) &&
                cboGender.SelectedIndex > 0 &&
                cboProfession.SelectedIndex > 0 &&
                cboPurpose.SelectedIndex > 0 &&
                cboAge.SelectedIndex > 0 &&
                BSValidateEmail.IsValid(txtEmail2.Text) && txtEmail2.Text.Equals(txtEmail.Text) &&
                txtPass.Password.Length > 0 && !_defaultPassword &&
                txtPass2.Password.Length > 0 && !_defaultPassword2 &&
                txtPass2.Password.Equals(txtPass.Password);

            IsInputValid = valid;
            return valid;
        }

        /// <summary>
        /// The border turns red unless the box has real text. ValidateInput then runs for the whole
        /// form, so fixing one field can enable the button.
        /// </summary>
        private void CheckFName() {
            txtFName.BorderBrush = new SolidColorBrush((txtFName.Text.Length > 0 && !_defaultFnTag)
                ? System.Windows.Media.Color.FromRgb(0xE3, 0xDF, 0xEF)
                : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        private void CheckLName() {
            txtLName.BorderBrush = new SolidColorBrush((txtLName.Text.Length > 0 && !_defaultLnTag)
                ? System.Windows.Media.Color.FromRgb(0xE3, 0xDF, 0xEF)
                : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        /// <summary>
        /// Unlike the name and password checks, this one ignores the placeholder flag and relies
        /// only on BSValidateEmail.
        /// </summary>
        private void CheckEmail() {
            txtEmail.BorderBrush = new SolidColorBrush(BSValidateEmail.IsValid(txtEmail.Text)
                                                           ? System.Windows.Media.Color.FromRgb(0x70, 0x70, 0x70)
                                                           : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        /// <summary>
        /// Only this field is recoloured. Editing the first email box does not recolour the
        /// confirmation box, although ValidateInput still compares them.
        /// </summary>
        private void CheckReTypeEmail() {
            txtEmail2.BorderBrush = new SolidColorBrush((BSValidateEmail.IsValid(txtEmail2.Text) &&
                                                         txtEmail2.Text.Equals(txtEmail.Text))
                                                            ? System.Windows.Media.Color.FromRgb(0x70, 0x70, 0x70)
                                                            : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        private void CheckPassword() {
            txtPass.BorderBrush = new SolidColorBrush((txtPass.Password.Length > 0 && !_defaultPassword)
                ? System.Windows.Media.Color.FromRgb(0xE3, 0xDF, 0xEF)
                : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        /// <summary>
        /// Requires a real password that matches txtPass exactly. Changing txtPass afterwards does
        /// not recolour this box until one of its own events runs.
        /// </summary>
        private void CheckReTypePassword() {
            txtPass2.BorderBrush = new SolidColorBrush((txtPass2.Password.Length > 0 && !_defaultPassword2 && txtPass2.Password.Equals(txtPass.Password))
                ? System.Windows.Media.Color.FromRgb(0x70, 0x70, 0x70)
                : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        /// <summary>
        /// The same index-0 rule as ValidateInput, shown on the purpose combo's border.
        /// </summary>
        private void CheckUsage() {
            cboPurpose.BorderBrush = new SolidColorBrush(cboPurpose.SelectedIndex > 0
                                                             ? System.Windows.Media.Color.FromRgb(0x70, 0x70, 0x70)
                                                             : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        private void CheckProfession() {
            cboProfession.BorderBrush = new SolidColorBrush(cboProfession.SelectedIndex > 0
                                                                ? System.Windows.Media.Color.FromRgb(0x70, 0x70, 0x70)
                                                                : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        private void CheckGender() {
            cboGender.BorderBrush = new SolidColorBrush(cboGender.SelectedIndex > 0
                                                            ? System.Windows.Media.Color.FromRgb(0x70, 0x70, 0x70)
                                                            : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }
        private void CheckAge() {
            cboAge.BorderBrush = new SolidColorBrush(cboAge.SelectedIndex > 0
                                                            ? System.Windows.Media.Color.FromRgb(0x70, 0x70, 0x70)
                                                            : System.Windows.Media.Color.FromRgb(0xFF, 0, 0));
            ValidateInput();
        }

        /// <summary>
        /// Gives the register button a hand cursor only while it is enabled, tracking the changes
        /// made through IsInputValid.
        /// </summary>
        private void UsrRegButtonStateChanged(object sender, DependencyPropertyChangedEventArgs e) {
            btnRegister.Cursor = btnRegister.IsEnabled ? System.Windows.Input.Cursors.Hand : System.Windows.Input.Cursors.Arrow;
        }

        private void CancelClick(object sender, RoutedEventArgs e) { DialogResult = false; }





        /// <summary>
        /// Built from the language current when the window is created, and replaced on each
        /// language change. Submit reads it only for the no-connection message.
        /// </summary>
        private BSLocale _bsLocale = new BSLocale(App.BsLanguageId);
        /// <summary>
        /// One flag per input box. Each is true while its box holds the placeholder, is set in
        /// LostFocus, and blocks validation of that field.
        /// </summary>
        bool _defaultEmailTag, _defaultEmailTag2, _defaultFnTag, _defaultLnTag, _defaultPassword, _defaultPassword2;
        bool _isValid;
    }
}
