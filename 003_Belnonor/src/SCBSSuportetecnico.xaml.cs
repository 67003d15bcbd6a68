/*
 * Collects a name, email and message for a technical support request, prefilled from the signed-in
 * user, and submits it through App.Client. Field labels come from BSLocale and are reapplied
 * whenever App.LanguageChanged fires. Each text box shows a tick or cross image as it is edited.
 * The OK image submits only when the email passes BSValidateEmail and the name and message are
 * non-empty. After posting, the integer result is handed to BSTechnicalSubmitResult, which is
 * shown modally before this dialog ends with DialogResult true.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Security.Cryptography;
namespace Belnonor
{
    /// <summary>
    /// BSSuportetecnico.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BSSuportetecnico
    {
        public BSSuportetecnico()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            App.LanguageChanged += AppLanguageChanged;
            // Detaching on Closed stops the application-wide event from keeping a reference to
            // this closed window and calling SetLanguage on it.
            Closed += delegate { App.LanguageChanged -= AppLanguageChanged; };
            Initialize();
        }

        /// <summary>
        ///     BSSuportetecnico 초기화 합니다
        /// </summary>
        public void Initialize()
        {
            SetLanguage(new BSLocale(App.BsLanguageId));
            imgClose.LeaveImage = "/HG;component/Images/transparent.png";
            imgClose.EnterImage = "/HG;component/Images/x_Expiration_Rollover.png";
            imgOK.LeaveImage = "/HG;component/Images/ok_none.png";
            imgOK.EnterImage = "/HG;component/Images/ok_roll_over.png";
        }

        private void AppLanguageChanged()
        {
            SetLanguage(new BSLocale(App.BsLanguageId));
        }
        
        /// <summary>
        /// Besides the labels, this rewrites the name and email boxes from App.UserInfo, so a
        /// language change replaces whatever the user typed there; the message box is left alone.
        /// </summary>
        private void SetLanguage(BSLocale bslocale)
        {
            txtTitle.Text = bslocale.BsTechSupportTechSupport();
            txtDesc.Text = bslocale.BsTechSupportTechSupportMsg();
            txtName.Text = bslocale.BsTechSupportName();
            txtEmail.Text = bslocale.BsTechSupportEmail();
            txtMessage.Text = bslocale.BsTechSupportProbSuggestion();
            textBoxName.Text = string.Format("{0} {1}", App.UserInfo.FirstName, App.UserInfo.LastName);
            textBoxEmail.Text = App.UserInfo.Email;
        }

        public void PostSuportetecnico()
        {
            int result = App.Client.PostSuportetecnico(textBoxName.Text, textBoxEmail.Text, textBoxMessage.Text);
            BSTechnicalSubmitResult bstechnicalsubmitresult = new BSTechnicalSubmitResult(result);
            // Hiding the main grid leaves only the result dialog visible while it is shown
            // modally; DialogResult is set only after that dialog returns.
            grdMain.Visibility = Visibility.Hidden;
            bstechnicalsubmitresult.ShowDialog();
            DialogResult = true;
        }

        private void imgClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
        }

        private void imgOK_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (BSValidateEmail.IsValid(textBoxEmail.Text) && textBoxName.Text.Length > 0 && textBoxMessage.Text.Length > 0)
            {
                // The handler is detached while posting and showing the modal result, so further
                // clicks on OK during that time cannot start a second submission; if validation
                // fails, nothing is shown.
                imgOK.MouseDown -= imgOK_MouseDown;
                PostSuportetecnico();
                imgOK.MouseDown += imgOK_MouseDown;
                return;
            }
        }

        /// <summary>
        /// Shows licence_v.png once the trimmed name has any character, and licence_x.png for empty
        /// or whitespace-only input.
        /// </summary>
        private void textBoxName_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (textBoxName.Text.Trim().Length > 0)
                imgCheckName.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/register/{0}", "licence_v.png"), System.UriKind.RelativeOrAbsolute));
            else
                this.imgCheckName.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/register/{0}", "licence_x.png"), System.UriKind.RelativeOrAbsolute));
        }

        private void textBoxEmail_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (BSValidateEmail.IsValid(textBoxEmail.Text))
                imgCheckEmail.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/register/{0}", "licence_v.png"), System.UriKind.RelativeOrAbsolute));
            else
                this.imgCheckEmail.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/register/{0}", "licence_x.png"), System.UriKind.RelativeOrAbsolute));
        }

        private void textBoxMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (textBoxMessage.Text.Trim().Length > 0)
            {
                imgCheckMess.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/register/{0}", "licence_v.png"), System.UriKind.RelativeOrAbsolute));
            }
            else
            {
                this.imgCheckMess.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(string.Format("/HG;component/Images/register/{0}", "licence_x.png"), System.UriKind.RelativeOrAbsolute));
            }
        }

    }
}
