/*
 * Each method maps a language tag to one fixed string of the technical-support window by an exact,
 * case-sensitive match on the tag. Nothing is formatted, combined or looked up elsewhere: every
 * result is one of the constants below, returned as is. The class holds no state, but its methods
 * are instance methods, so a caller creates an object first and any number of objects give the
 * same answers. Callers pass the program's language tag, so the text follows whatever tag
 * App.BsLanguageId holds at the time of the call.
 */
namespace Belnonor
{
    /// <summary>
    /// Technical-support window and result texts. PT, EN, ES and FR get their own text; any other
    /// tag, null included, gets Portuguese.
    /// </summary>
    class BSTechSupportText
    {
        /// <summary>
        /// The constants come in ten groups of four, one per supported tag and suffixed with it,
        /// and each group is read by one method through a switch of the same shape. A new language
        /// therefore needs one constant in every group and one case in every method; a method left
        /// without the case would silently answer in Portuguese.
        /// </summary>
        private const string BS_TS_NAME_TAG_PT = "Nome";
        private const string BS_TS_NAME_TAG_EN = "Name";
        private const string BS_TS_NAME_TAG_ES = "Nombre";
        private const string BS_TS_NAME_TAG_FR = "Nom";

        /// <summary>
        /// EN and PT carry the same text here, yet they stay separate constants so either can
        /// change without touching the other.
        /// </summary>
        private const string BS_TS_EMAIL_TAG_PT = "E-mail";
        private const string BS_TS_EMAIL_TAG_EN = "E-mail";
        private const string BS_TS_EMAIL_TAG_ES = "Correo electrónico";
        private const string BS_TS_EMAIL_TAG_FR = "Courriel";

        private const string BS_TS_PROB_SUGGESTION_TAG_PT = "Problema ou sugestão";
        private const string BS_TS_PROB_SUGGESTION_TAG_EN = "Problem or suggestion";
        private const string BS_TS_PROB_SUGGESTION_TAG_ES = "Problema o sugerencia";
        private const string BS_TS_PROB_SUGGESTION_TAG_FR = "Problème ou suggestion";

        private const string BS_TS_WRITE_HERE_TAG_PT = "Escreva aqui";
        private const string BS_TS_WRITE_HERE_TAG_EN = "Write here";
        private const string BS_TS_WRITE_HERE_TAG_ES = "Escriba aquí";
        private const string BS_TS_WRITE_HERE_TAG_FR = "Écrivez ici";

        private const string BS_TS_TECH_SUPPORT_TAG_PT = "SUPORTE TÉCNICO";
        private const string BS_TS_TECH_SUPPORT_TAG_EN = "TECHNICAL SUPPORT";
        private const string BS_TS_TECH_SUPPORT_TAG_ES = "SOPORTE TÉCNICO";
        private const string BS_TS_TECH_SUPPORT_TAG_FR = "SUPPORT TECHNIQUE";

        private const string BS_TS_TECH_SUPPORT_MSG_PT = "Descreva o seu problema ou sugestão e responderemos por e-mail.";
        private const string BS_TS_TECH_SUPPORT_MSG_EN = "Describe your problem or suggestion and we will answer by e-mail.";
        private const string BS_TS_TECH_SUPPORT_MSG_ES = "Describa su problema o sugerencia y le responderemos por e-mail.";
        private const string BS_TS_TECH_SUPPORT_MSG_FR = "Décrivez votre problème ou suggestion et nous vous répondrons par e-mail.";

        /// <summary>
        /// PT and ES share "Enviar" in the same way.
        /// </summary>
        private const string BS_TS_SEND_BUTTON_TAG_PT = "Enviar";
        private const string BS_TS_SEND_BUTTON_TAG_EN = "Send";
        private const string BS_TS_SEND_BUTTON_TAG_ES = "Enviar";
        private const string BS_TS_SEND_BUTTON_TAG_FR = "Envoyer";

        /// <summary>
        /// The failure, success and spam-check groups are full sentences ending in a full stop,
        /// unlike the short labels and captions above them.
        /// </summary>
        private const string BS_TS_SEND_FAILURE_MSG_PT = "A mensagem não foi enviada. Por favor tente novamente.";
        private const string BS_TS_SEND_FAILURE_MSG_EN = "The message was not sent. Please try again.";
        private const string BS_TS_SEND_FAILURE_MSG_ES = "El mensaje no fue enviado. Por favor intente nuevamente.";
        private const string BS_TS_SEND_FAILURE_MSG_FR = "Le message n'a pas été envoyé. Veuillez réessayer.";

        private const string BS_TS_SEND_SUCCESS_MSG_PT = "Mensagem enviada com sucesso.";
        private const string BS_TS_SEND_SUCCESS_MSG_EN = "Message sent successfully.";
        private const string BS_TS_SEND_SUCCESS_MSG_ES = "Mensaje enviado con éxito.";
        private const string BS_TS_SEND_SUCCESS_MSG_FR = "Message envoyé avec succès.";

        private const string BS_TS_SPAM_CHECK_MSG_PT = "Verifique também a sua caixa de spam para a nossa resposta.";
        private const string BS_TS_SPAM_CHECK_MSG_EN = "Please also check your spam folder for our answer.";
        private const string BS_TS_SPAM_CHECK_MSG_ES = "Revise también su carpeta de spam para nuestra respuesta.";
        private const string BS_TS_SPAM_CHECK_MSG_FR = "Vérifiez aussi votre dossier de spam pour notre réponse.";

        /// <summary>
        /// Label of the name box.
        /// </summary>
        public string TsNameTag(string langTag)
        {
            // Matching is exact: "EN" gives "Name", while "en" or "EN-US" match no case label,
            // reach default and give "Nome".
            switch (langTag)
            {
                case "EN":
                    return BS_TS_NAME_TAG_EN;
                case "PT":
                    return BS_TS_NAME_TAG_PT;
                case "ES":
                    return BS_TS_NAME_TAG_ES;
                case "FR":
                    return BS_TS_NAME_TAG_FR;
                // The PT case and default return the same constant, so the result for "PT" would
                // not change without that case; it only lists the supported tags explicitly.
                default:
                    return BS_TS_NAME_TAG_PT;
            }
        }

        /// <summary>
        /// Label of the e-mail box.
        /// </summary>
        public string TsEmailTag(string langTag)
        {
            // A null tag matches no case label and goes to default without an exception, so it
            // gives "E-mail".
            switch (langTag)
            {
                case "EN":
                    return BS_TS_EMAIL_TAG_EN;
                case "PT":
                    return BS_TS_EMAIL_TAG_PT;
                case "ES":
                    return BS_TS_EMAIL_TAG_ES;
                case "FR":
                    return BS_TS_EMAIL_TAG_FR;
                default:
                    return BS_TS_EMAIL_TAG_PT;
            }
        }

        /// <summary>
        /// Label of the message box.
        /// </summary>
        public string TsProbSuggestionTag(string langTag)
        {
            // "ES" gives "Problema o sugerencia"; "es" is unmatched and gives the Portuguese
            // "Problema ou sugestão".
            switch (langTag)
            {
                case "EN":
                    return BS_TS_PROB_SUGGESTION_TAG_EN;
                case "PT":
                    return BS_TS_PROB_SUGGESTION_TAG_PT;
                case "ES":
                    return BS_TS_PROB_SUGGESTION_TAG_ES;
                case "FR":
                    return BS_TS_PROB_SUGGESTION_TAG_FR;
                default:
                    return BS_TS_PROB_SUGGESTION_TAG_PT;
            }
        }

        /// <summary>
        /// Hint for the message box.
        /// </summary>
        public string TsWriteHereTag(string langTag)
        {
            // The order of the case labels has no effect: each tag matches at most one label, and
            // only tags that match none reach default.
            switch (langTag)
            {
                case "EN":
                    return BS_TS_WRITE_HERE_TAG_EN;
                case "PT":
                    return BS_TS_WRITE_HERE_TAG_PT;
                case "ES":
                    return BS_TS_WRITE_HERE_TAG_ES;
                case "FR":
                    return BS_TS_WRITE_HERE_TAG_FR;
                default:
                    return BS_TS_WRITE_HERE_TAG_PT;
            }
        }

        /// <summary>
        /// Heading of the support window and of its result.
        /// </summary>
        public string TsTechSupportTag(string langTag)
        {
            // "FR" gives "SUPPORT TECHNIQUE"; "fr" or "FR-CA" gives "SUPORTE TÉCNICO".
            switch (langTag)
            {
                case "EN":
                    return BS_TS_TECH_SUPPORT_TAG_EN;
                case "PT":
                    return BS_TS_TECH_SUPPORT_TAG_PT;
                case "ES":
                    return BS_TS_TECH_SUPPORT_TAG_ES;
                case "FR":
                    return BS_TS_TECH_SUPPORT_TAG_FR;
                default:
                    return BS_TS_TECH_SUPPORT_TAG_PT;
            }
        }

        /// <summary>
        /// Introduction under the heading.
        /// </summary>
        public string TsTechSupportMsg(string langTag)
        {
            // An empty string is an unmatched tag like any other and gets the Portuguese sentence.
            switch (langTag)
            {
                case "EN":
                    return BS_TS_TECH_SUPPORT_MSG_EN;
                case "PT":
                    return BS_TS_TECH_SUPPORT_MSG_PT;
                case "ES":
                    return BS_TS_TECH_SUPPORT_MSG_ES;
                case "FR":
                    return BS_TS_TECH_SUPPORT_MSG_FR;
                default:
                    return BS_TS_TECH_SUPPORT_MSG_PT;
            }
        }

        /// <summary>
        /// Caption of the send button.
        /// </summary>
        public string TsSendButtonTag(string langTag)
        {
            // Since PT and ES share their text here, "ES", "PT" and every unmatched tag all give
            // "Enviar"; only "EN" and "FR" give something else.
            switch (langTag)
            {
                case "EN":
                    return BS_TS_SEND_BUTTON_TAG_EN;
                case "PT":
                    return BS_TS_SEND_BUTTON_TAG_PT;
                case "ES":
                    return BS_TS_SEND_BUTTON_TAG_ES;
                case "FR":
                    return BS_TS_SEND_BUTTON_TAG_FR;
                default:
                    return BS_TS_SEND_BUTTON_TAG_PT;
            }
        }

        /// <summary>
        /// Shown when the service did not accept the message.
        /// </summary>
        public string TsSendFailureMsg(string langTag)
        {
            // "EN" gives "The message was not sent. Please try again."; any tag outside the four
            // gives the Portuguese sentence.
            switch (langTag)
            {
                case "EN":
                    return BS_TS_SEND_FAILURE_MSG_EN;
                case "PT":
                    return BS_TS_SEND_FAILURE_MSG_PT;
                case "ES":
                    return BS_TS_SEND_FAILURE_MSG_ES;
                case "FR":
                    return BS_TS_SEND_FAILURE_MSG_FR;
                default:
                    return BS_TS_SEND_FAILURE_MSG_PT;
            }
        }

        /// <summary>
        /// Shown when the service accepted the message.
        /// </summary>
        public string TsSendSuccessMsg(string langTag)
        {
            // "ES" gives "Mensaje enviado con éxito."; a tag with surrounding spaces, such as "
            // ES", does not match and gives the Portuguese sentence.
            switch (langTag)
            {
                case "EN":
                    return BS_TS_SEND_SUCCESS_MSG_EN;
                case "PT":
                    return BS_TS_SEND_SUCCESS_MSG_PT;
                case "ES":
                    return BS_TS_SEND_SUCCESS_MSG_ES;
                case "FR":
                    return BS_TS_SEND_SUCCESS_MSG_FR;
                default:
                    return BS_TS_SEND_SUCCESS_MSG_PT;
            }
        }

        /// <summary>
        /// Reminder that the answer may land in the spam folder.
        /// </summary>
        public string TsSpanCheckMsg(string langTag)
        {
            // Default covers every tag but the four, so only "EN", "ES" and "FR" give a reminder
            // in a language other than Portuguese.
            switch (langTag)
            {
                case "EN":
                    return BS_TS_SPAM_CHECK_MSG_EN;
                case "PT":
                    return BS_TS_SPAM_CHECK_MSG_PT;
                case "ES":
                    return BS_TS_SPAM_CHECK_MSG_ES;
                case "FR":
                    return BS_TS_SPAM_CHECK_MSG_FR;
                default:
                    return BS_TS_SPAM_CHECK_MSG_PT;
            }
        }
    }
}
