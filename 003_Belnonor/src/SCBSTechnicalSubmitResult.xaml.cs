/*
 * Reports the outcome of a technical support submission from the integer result code it is
 * constructed with. The code is stored before Loaded fires, and SetLanguage picks the message text
 * from it on load and again on every App.LanguageChanged. Either image button ends the dialog:
 * close with false and OK with true.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace Belnonor
{
    /// <summary>
    /// BSTechnicalSubmitResult.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BSTechnicalSubmitResult
    {
        public BSTechnicalSubmitResult(int result)
        {
            InitializeComponent();
            Owner = System.Windows.Application.Current.MainWindow;
            App.LanguageChanged += AppLanguageChanged;
            // Unsubscribes on close so the application-wide event no longer reaches this window.
            Closed += delegate { App.LanguageChanged -= AppLanguageChanged; };
            _result = result;
            this.bSImageClose.LeaveImage = "/HG;component/Images/transparent.png";
            this.bSImageClose.EnterImage = "/HG;component/Images/tech_support/x_suport_result_Rollover.png";
            bSImageOK.LeaveImage = "/HG;component/Images/ok_none.png";
            bSImageOK.EnterImage = "/HG;component/Images/ok_roll_over.png";
            Loaded += TechnicalSubmitResultLoaded;
        }

        private void TechnicalSubmitResultLoaded(object sender, RoutedEventArgs e)
        {
            SetLanguage(new BSLocale(App.BsLanguageId));
        }

        private void AppLanguageChanged()
        {
            SetLanguage(new BSLocale(App.BsLanguageId));
        }

        private void SetLanguage(BSLocale bslocale)
        {
            // Only 200 counts as success; any other value, for example 500 or 0, shows the failure
            // message.
            if (_result == 200)
            {
                txtMess.Text = bslocale.BsTechSupportSendSuccessMsg();
            }
            else
            {
                txtMess.Text = bslocale.BsTechSupportSendFailureMsg();
            }
            txtHeader.Text = bslocale.BsTechSupportTechSupport();
        }
        private readonly int _result;

        private void bSImageClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
        }

        private void bSImageOK_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DialogResult = true;
        }
    }
}
