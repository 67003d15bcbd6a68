/*
 * Gives callers localized text for a single language fixed at construction. The constructor stores
 * the language tag and creates one instance of each of four text classes. Every public method then
 * forwards that stored tag to one lookup on one of those instances and returns the result
 * unchanged. Because the tag is readonly, showing text in another language needs a new BSLocale.
 * For the text classes whose lookups compare the tag, an unknown tag gives English, and a null tag
 * throws NullReferenceException at the first lookup rather than in the constructor.
 */
namespace Belnonor
{
    public class BSLocale
    {
        /// <summary>
        /// These references are created once in the constructor and reused by every later call. The
        /// three lookup classes whose fields are all constants keep no instance state, so repeated
        /// calls return the same text.
        /// </summary>
        private readonly BSDialogLabelTagText _bsDlgTag;
        private readonly BSGAMessages _bsGaMsg;
        private readonly BSMainWindowTagText _bsMainWinTxt;
        private readonly BSTechSupportText _bsTechSupportText;
        /// <summary>
        /// The language tag passed to every lookup. Matching in those lookups is case-sensitive, so
        /// "EN" selects English directly but "en" reaches English only through the fallback.
        /// </summary>
        private readonly string _langId;

        /// <summary>
        /// Accepts any string without checking it, including null, so an unknown tag is not
        /// rejected here.
        /// </summary>
        public BSLocale(string languageId)
        {
            _langId = languageId;
            _bsMainWinTxt = new BSMainWindowTagText();
            _bsDlgTag = new BSDialogLabelTagText();
            _bsGaMsg = new BSGAMessages();
            _bsTechSupportText = new BSTechSupportText();
        }

        /// <summary>
        /// Main-window labels come from BSMainWindowTagText; for example, with "ES" this returns
        /// "Nombre de usuario : ".
        /// </summary>
        public string BsUsrTagText()
        {
            return _bsMainWinTxt.UserNameTag(_langId);
        }
        public string BsDateTimeTagText()
        {
            return _bsMainWinTxt.DateTimeTag(_langId);
        }
        public string BsSignalTypeTagText()
        {
            return _bsMainWinTxt.SignalTypeTag(_langId);
        }
        public string BsIndexNumTagText()
        {
            return _bsMainWinTxt.IndexNumTag(_langId);
        }
        public string BsFreqCentralTagText()
        {
            return _bsMainWinTxt.FreqCentralTag(_langId);
        }
        /// <summary>
        /// The introduction, connection, confirmation, licence, key, update and volume texts all
        /// come from BSGAMessages.
        /// </summary>
        public string BsIntroductionTextMsg()
        {
            return _bsGaMsg.introductionTxtMsg(_langId);
        }
        public string BsIntroductionTextHeading()
        {
            return _bsGaMsg.introductionTxtHeadingMsg(_langId);
        }
        public string BsInternetConnTag()
        {
            return _bsGaMsg.internetConnTagMsg(_langId);
        }
        public string BsHeadPhoneOffMsg()
        {
            return _bsGaMsg.headPhoneOffMsg(_langId);
        }
        /// <summary>
        /// This name starts in lower case, unlike its neighbours, and because C# is case-sensitive
        /// callers must spell it exactly as bsExitAppMsg.
        /// </summary>
        public string bsExitAppMsg()
        {
            return _bsGaMsg.exitGAMessage(_langId);
        }
        public string BsLicExpiryMsg()
        {
            return _bsGaMsg.licenseExpMessage(_langId);
        }
        public string BsInvalidCDKeyMsg()
        {
            return _bsGaMsg.invalidCDKeyMsg(_langId);
        }
        public string BsUpdMsgUptoDate()
        {
            return _bsGaMsg.gaUpdMsgUptoDate(_langId);
        }
        public string BsUpdMsgUpdWarning()
        {
            return _bsGaMsg.gaUpdMsgUpdWarning(_langId);
        }
        public string BsVolumeSetMsg()
        {
            return _bsGaMsg.volumeSetMsg(_langId);
        }
        /// <summary>
        /// Dialog labels and renewal texts come from BSDialogLabelTagText; with "PT",
        /// BsDlgRenewNowTag returns "RENOVAR AGORA".
        /// </summary>
        public string BsDlgFirstNameTag()
        {
            return _bsDlgTag.dlgFirstNameTag(_langId);
        }
        public string BsDlgLastNameTag()
        {
            return _bsDlgTag.dlgLastNameTag(_langId);
        }
        public string BsDlgCDKeyTag()
        {
            return _bsDlgTag.dlgCDKeyTag(_langId);
        }
        public string BsDlgRegPageHeading()
        {
            return _bsDlgTag.dlgRegPageHeading(_langId);
        }
        public string BsDlgRenewSubsStatusTag()
        {
            return _bsDlgTag.dlgRenewSubsStatusTag(_langId);
        }
        public string BsDlgRenewDaysRemainingTag()
        {
            return _bsDlgTag.dlgRenewDaysRemainingTag(_langId);
        }
        public string BsDlgRenewNowTag()
        {
            return _bsDlgTag.dlgRenewNowTag(_langId);
        }
        public string BsDlgRenewSubsMsg()
        {
            return _bsDlgTag.dlgRenewSubsMsg(_langId);
        }
        /// <summary>
        /// The remaining methods forward to BSTechSupportText with the same stored tag and return
        /// whatever it gives back.
        /// </summary>
        public string BsTechSupportName()
        {
            return _bsTechSupportText.TsNameTag(_langId);
        }
        public string BsTechSupportEmail()
        {
            return _bsTechSupportText.TsEmailTag(_langId);
        }
        public string BsTechSupportProbSuggestion()
        {
            return _bsTechSupportText.TsProbSuggestionTag(_langId);
        }
        public string BsTechSupportWriteHere()
        {
            return _bsTechSupportText.TsWriteHereTag(_langId);
        }
        public string BsTechSupportTechSupport()
        {
            return _bsTechSupportText.TsTechSupportTag(_langId);
        }
        public string BsTechSupportTechSupportMsg()
        {
            return _bsTechSupportText.TsTechSupportMsg(_langId);
        }
        public string BsTechSupportSendButton()
        {
            return _bsTechSupportText.TsSendButtonTag(_langId);
        }
        public string BsTechSupportSendFailureMsg()
        {
            return _bsTechSupportText.TsSendFailureMsg(_langId);
        }
        public string BsTechSupportSendSuccessMsg()
        {
            return _bsTechSupportText.TsSendSuccessMsg(_langId);
        }
        public string BsTechSupportSpanCheckMsg()
        {
            return _bsTechSupportText.TsSpanCheckMsg(_langId);
        }
    }
}
