/*
 * Builds the localized strings of a license-expiry notice: a heading, a label above the count, the
 * day count, a sentence saying in how many days hearing stops being protected, and two button
 * captions. Each lookup recognizes only "EN", "PT" and "ES" and falls back to Portuguese. The
 * count-based methods choose one of three forms from numday: exactly 1 takes the singular word, 0
 * or less the expired wording, and anything larger the plural. The switch-based lookups return
 * Portuguese for a null tag, while LeDaysLeftTag and LeDaysLeftMsg call langTag.Equals and throw
 * NullReferenceException on null.
 */
using System;

namespace Belnonor
{
    public class BSLicenseExpireText
    {
       #region Line 1
        /// <summary>
        /// Heading text, returned by LeNotificationTag.
        /// </summary>
        private const string BS_LE_NOTIF_TEXT_PT = "NOTIFICAÇÃO";
        private const string BS_LE_NOTIF_TEXT_EN = "NOTIFICATION";
        private const string BS_LE_NOTIF_TEXT_ES = "NOTIFICACIÓN";

        /// <summary>
        /// Label shown while days remain. LeLicenseExpiry returns an empty string instead once
        /// numday is 0 or less.
        /// </summary>
        private const string BS_LE_EXPIRY_TEXT_PT = "FALTAM";
        private const string BS_LE_EXPIRY_TEXT_EN = "License Expiring";
        private const string BS_LE_EXPIRY_TEXT_ES = "FALTAN";
        #endregion

        #region Line 2

        /// <summary>
        /// Plural unit for counts of 2 and up. The singular forms below are used only when numday
        /// is exactly 1.
        /// </summary>
        private const string BS_LE_DAYS_LEFT_TEXT_PT = "DIAS";
        private const string BS_LE_DAYS_LEFT_TEXT_ES = "DÍAS";
        private const string BS_LE_DAYS_LEFT_TEXT_EN = "DAYS";

        private const string BS_LE_DAY_LEFT_TEXT_PT = "DIA";
        private const string BS_LE_DAY_LEFT_TEXT_ES = "DÍA";
        private const string BS_LE_DAY_LEFT_TEXT_EN = "DAY";

        #endregion

        #region Line 3 Messages
        /// <summary>
        /// Sentence tails placed after a prefix and the count in LeDaysLeftMsg, so they start in
        /// lowercase.
        /// </summary>
        private const string BS_LE_DAYS_LEFT_MSG_PT = "dias a sua audição não estará mais protegida.";
        private const string BS_LE_DAYS_LEFT_MSG_ES = "días su audición no estará protegido.";
        private const string BS_LE_DAYS_LEFT_MSG_EN = "days your hearing will not be protected.";

        private const string BS_LE_DAY_LEFT_MSG_PT = "dia a sua audição não estará mais protegida.";
        private const string BS_LE_DAY_LEFT_MSG_ES = "día su audición no estará protegido.";
        private const string BS_LE_DAY_LEFT_MSG_EN = "day your hearing will not be protected.";

        /// <summary>
        /// Complete sentences used when numday is 0 or less. No count or prefix is put in front of
        /// them.
        /// </summary>
        private const string BS_LE_DAYS_EXPIRED_MSG_PT = "A sua audição não estará mais protegida.";
        private const string BS_LE_DAYS_EXPIRED_MSG_EN = "Your hearing will not be protected.";
        private const string BS_LE_DAYS_EXPIRED_MSG_ES = "Su audición no estará protegido.";

        /// <summary>
        /// Shared by the expired case of LeDaysLeftTag and by LeLicenseExpiredTag.
        /// </summary>
        private const string BS_LE_DAYS_EXPIRED_TEXT_PT = "EXPIRADO";
        private const string BS_LE_DAYS_EXPIRED_TEXT_EN = "EXPIRED";
        private const string BS_LE_DAYS_EXPIRED_TEXT_ES = "VENCIDO";
        #endregion

        #region Line 4 Button
        // BUTTON TEXT        
        private const string BS_LE_TECH_SUPP_TEXT_PT = "SUPORTE TÉCNICO";
        private const string BS_LE_TECH_SUPP_TEXT_EN = "TECHNICAL SUPPORT";
        private const string BS_LE_TECH_SUPP_TEXT_ES = "SOPORTE TÉCNICO";

        #endregion

        #region Line 5 Button

        // BUTTON TEXT
        private const string BS_LE_RENEW_KEY_TEXT_PT = "Renovar a minha assinatura";
        private const string BS_LE_RENEW_KEY_TEXT_EN = "Renew subscription";
        private const string BS_LE_RENEW_KEY_TEXT_ES = "Renovar mi suscripción";
        #endregion

        /// <summary>
        /// Case-sensitive match. A null or unknown tag returns "NOTIFICAÇÃO".
        /// </summary>
        static public string LeNotificationTag(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return BS_LE_NOTIF_TEXT_EN;
                case "PT":
                    return BS_LE_NOTIF_TEXT_PT;
                case "ES":
                    return BS_LE_NOTIF_TEXT_ES;
                default:
                    return BS_LE_NOTIF_TEXT_PT;
            }
        }

        /// <summary>
        /// The count is checked before the tag, so any tag, null included, gives String.Empty when
        /// numday is 0 or less. For example ("EN", 0) gives "" and ("EN", 2) gives "License
        /// Expiring".
        /// </summary>
        static public String LeLicenseExpiry(string langTag, int numday)
        {
            if (numday <= 0) return String.Empty;
            switch (langTag)
            {
                case "EN":
                    return BS_LE_EXPIRY_TEXT_EN;
                case "PT":
                    return BS_LE_EXPIRY_TEXT_PT;
                case "ES":
                    return BS_LE_EXPIRY_TEXT_ES;
                default:
                    return BS_LE_EXPIRY_TEXT_PT;
            }
        }

        static public string LeDaysLeftTag(string langTag, int numday)
        {
            // The number comes before the unit. For example ("EN", 5) gives "5 DAYS", ("ES", 1)
            // gives "1 DÍA" and ("PT", 0) gives "EXPIRADO".
            string dayLeftTemplate = "{0} {1}";
            // Expired results carry only the word, with no number.
            string expiredTemplate = "{0}";
             
            // Equals is case-sensitive, so "pt" skips this branch and reaches the final else,
            // which repeats the Portuguese output.
            if (langTag.Equals("PT"))
            {
                if (numday == 1)
                {
                    return String.Format(dayLeftTemplate, numday, BS_LE_DAY_LEFT_TEXT_PT);
                }
                else if(numday <= 0)
                {
                    return String.Format(expiredTemplate, BS_LE_DAYS_EXPIRED_TEXT_PT);
                }
                else
                {
                    return String.Format(dayLeftTemplate, numday, BS_LE_DAYS_LEFT_TEXT_PT);
                }
            }
            else if(langTag.Equals("ES"))
            {
                if (numday == 1)
                {
                    return String.Format(dayLeftTemplate, numday, BS_LE_DAY_LEFT_TEXT_ES);
                }
                else if (numday <= 0)
                {
                    return String.Format(expiredTemplate, BS_LE_DAYS_EXPIRED_TEXT_ES);
                }
                else
                {
                    return String.Format(dayLeftTemplate, numday, BS_LE_DAYS_LEFT_TEXT_ES);
                }
            }
            else if (langTag.Equals("EN"))
            {
                if (numday == 1)
                {
                    return String.Format(dayLeftTemplate, numday, BS_LE_DAY_LEFT_TEXT_EN);
                }
                else if (numday <= 0)
                {
                    return String.Format(expiredTemplate, BS_LE_DAYS_EXPIRED_TEXT_EN);
                }
                else
                {
                    return String.Format(dayLeftTemplate, numday, BS_LE_DAYS_LEFT_TEXT_EN);
                }
            }
            else
            {
                if (numday == 1)
                {
                    return String.Format(dayLeftTemplate, numday, BS_LE_DAY_LEFT_TEXT_PT);
                }
                else if (numday <= 0)
                {
                    return String.Format(expiredTemplate, BS_LE_DAYS_EXPIRED_TEXT_PT);
                }
                else
                {
                    return String.Format(dayLeftTemplate, numday, BS_LE_DAYS_LEFT_TEXT_PT);
                }
            }
        }

        /// <summary>
        /// Each language has its own prefix: "Em" for Portuguese, "En" for Spanish and "In" for
        /// English. For example ("EN", 3) gives "In 3 days your hearing will not be protected." and
        /// ("ES", 1) gives "En 1 día su audición no estará protegido."
        /// </summary>
        static public string LeDaysLeftMsg(string langTag, int numday)
        {
            string dayLeftMsgTemplate = "Em {0} {1}";
            string dayLeftMsgTemplateEs = "En {0} {1}";
            string dayLeftMsgTemplateEn = "In {0} {1}";
            // Expired messages drop the prefix and the count and return the whole sentence.
            string expiredMsgTemplate = "{0}";
            if (langTag.Equals("PT"))
            {
                if (numday == 1)
                {
                    return String.Format(dayLeftMsgTemplate, numday, BS_LE_DAY_LEFT_MSG_PT);
                }
                else if (numday <= 0)
                {
                    return String.Format(expiredMsgTemplate, BS_LE_DAYS_EXPIRED_MSG_PT);
                }
                else
                {
                    return String.Format(dayLeftMsgTemplate, numday, BS_LE_DAYS_LEFT_MSG_PT);
                }
            }
            else if(langTag.Equals("ES"))
            {
                if (numday == 1)
                {
                    return String.Format(dayLeftMsgTemplateEs, numday, BS_LE_DAY_LEFT_MSG_ES);
                }
                else if (numday <= 0)
                {
                    return String.Format(expiredMsgTemplate, BS_LE_DAYS_EXPIRED_MSG_ES);
                }
                else
                {
                    return String.Format(dayLeftMsgTemplateEs, numday, BS_LE_DAYS_LEFT_MSG_ES);
                }
            }
            else if (langTag.Equals("EN"))
            {
                if (numday == 1)
                {
                    return String.Format(dayLeftMsgTemplateEn, numday, BS_LE_DAY_LEFT_MSG_EN);
                }
                else if (numday <= 0)
                {
                    return String.Format(expiredMsgTemplate, BS_LE_DAYS_EXPIRED_MSG_EN);
                }
                else
                {
                    return String.Format(dayLeftMsgTemplateEn, numday, BS_LE_DAYS_LEFT_MSG_EN);
                }
            }
            else
            {
                if (numday == 1)
                {
                    return String.Format(dayLeftMsgTemplate, numday, BS_LE_DAY_LEFT_MSG_PT);
                }
                else if (numday <= 0)
                {
                    return String.Format(expiredMsgTemplate, BS_LE_DAYS_EXPIRED_MSG_PT);
                }
                else
                {
                    return String.Format(dayLeftMsgTemplate, numday, BS_LE_DAYS_LEFT_MSG_PT);
                }
            }
        }

        /// <summary>
        /// Gives the same expired word as LeDaysLeftTag with numday 0 or less, without needing a
        /// count.
        /// </summary>
        static public string LeLicenseExpiredTag(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return BS_LE_DAYS_EXPIRED_TEXT_EN;
                case "PT":
                    return BS_LE_DAYS_EXPIRED_TEXT_PT;
                case "ES":
                    return BS_LE_DAYS_EXPIRED_TEXT_ES;
                default:
                    return BS_LE_DAYS_EXPIRED_TEXT_PT;
            }
        }

        /// <summary>
        /// Caption of the technical-support button, with the usual Portuguese fallback.
        /// </summary>
        static public string LeTechSupportBtnTag(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return BS_LE_TECH_SUPP_TEXT_EN;
                case "PT":
                    return BS_LE_TECH_SUPP_TEXT_PT;
                case "ES":
                    return BS_LE_TECH_SUPP_TEXT_ES;
                default:
                    return BS_LE_TECH_SUPP_TEXT_PT;
            }
        }

        /// <summary>
        /// Caption of the renewal button. A null or unrecognized tag returns "Renovar a minha
        /// assinatura".
        /// </summary>
        static public string LeRenewSubscriptionTag(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return BS_LE_RENEW_KEY_TEXT_EN;
                case "PT":
                    return BS_LE_RENEW_KEY_TEXT_PT;
                case "ES":
                    return BS_LE_RENEW_KEY_TEXT_ES;
                default:
                    return BS_LE_RENEW_KEY_TEXT_PT;
            }
        }
    }
}
