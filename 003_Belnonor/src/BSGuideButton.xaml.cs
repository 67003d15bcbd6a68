using System;
using System.Windows.Threading;

namespace Belnonor
{
    /// <summary>
    /// The "learn how to use / watch the video tutorial" button; MainLayout opens the guide on a
    /// click. Its texts follow the program's language.
    /// </summary>
    public partial class BSGuideButton
    {
        public BSGuideButton()
        {
            InitializeComponent();
            SetLanguage();
            App.LanguageChanged += SetLanguage;
        }

        /// <summary>
        /// LanguageChanged may be raised off the UI thread, so the update is queued there.
        /// </summary>
        private void SetLanguage()
        {
            if (!CheckAccess())
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(SetLanguage));
                return;
            }

            txtManual1.Text = BSHGManualText.ManualTag1(App.BsLanguageId);
            txtManual2.Text = BSHGManualText.ManualTag2(App.BsLanguageId);
        }
    }
}
