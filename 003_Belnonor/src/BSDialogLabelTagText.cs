/*
 * Maps a two-letter language tag to the label and message text of the registration and
 * subscription-renewal dialogs. Each public method tests the tag against "PT", "ES", "FR" and "EN"
 * in that order, using case-sensitive ordinal string equality, and returns the matching constant.
 * A tag such as "pt" or "DE" therefore falls through to English. The class keeps no state, and
 * BSLocale holds one instance and passes it its stored tag. A null tag throws
 * NullReferenceException at the first comparison, because Equals is called on the tag itself.
 */
using System;

namespace Belnonor
{
    /// <summary>
    /// The class has no access modifier, so it is internal to this assembly.
    /// </summary>
    class BSDialogLabelTagText
    {
        /// <summary>
        /// Each dialog string is a group of four constants, one per language tag, and each group is
        /// read by exactly one method below.
        /// </summary>
        private const string BS_DLG_FIRSTNAME_TAG_PT = "Primeiro Nome";
        private const string BS_DLG_FIRSTNAME_TAG_EN = "First name";
        private const string BS_DLG_FIRSTNAME_TAG_ES = "Primer nombre";
        private const string BS_DLG_FIRSTNAME_TAG_FR = "Prénom";

        private const string BS_DLG_LASTNAME_TAG_PT = "Sobrenome";
        private const string BS_DLG_LASTNAME_TAG_EN = "Last name";
        private const string BS_DLG_LASTNAME_TAG_ES = "Apellido";
        private const string BS_DLG_LASTNAME_TAG_FR = "Nom de famille";

        /// <summary>
        /// Read by dlgCDKeyTag, which returns the English prompt for any tag it does not recognise.
        /// </summary>
        private const string BS_DLG_CDKEY_TAG_PT = "Insira o CD KEY";
        private const string BS_DLG_CDKEY_TAG_EN = "Insert CD KEY";
        private const string BS_DLG_CDKEY_TAG_ES = "Entre el CD KEY";
        private const string BS_DLG_CDKEY_TAG_FR = "Insérez CD Key";

        /// <summary>
        /// The registration heading is a full sentence that asks for name and e-mail, not a short
        /// field label.
        /// </summary>
        private const string BS_DLG_REGPAGE_TAG_PT = "Digite o seu nome e um endereço de e-mail válido para acessar o nosso suporte gratuito.";
        private const string BS_DLG_REGPAGE_TAG_EN = "Enter your name and e-mail address to access our free support.";
        private const string BS_DLG_REGPAGE_TAG_ES = "Ingrese su nombre y dirección de correo electrónico para acceder a nuestro soporte gratuito.";
        private const string BS_DLG_REGPAGE_TAG_FR = "Entrez votre nom et votre adresse e-mail pour accéder à notre support gratuit.";

        private const string BS_DLG_SUBSTAG_TAG_PT = "Status da assinatura:";
        private const string BS_DLG_SUBSTAG_TAG_EN = "Subscription status:";
        private const string BS_DLG_SUBSTAG_TAG_ES = "Estado de la suscripción:";
        private const string BS_DLG_SUBSTAG_TAG_FR = "état de l'abonnement:";

        /// <summary>
        /// Holds only the unit words, starting in lower case, with no count of days in the text.
        /// </summary>
        private const string BS_DLG_DAYSREMAIN_TAG_PT = "dias restantes";
        private const string BS_DLG_DAYSREMAIN_TAG_EN = "days remaining";
        private const string BS_DLG_DAYSREMAIN_TAG_ES = "días restantes";
        private const string BS_DLG_DAYSREMAIN_TAG_FR = "jours restants";

        private const string BS_DLG_RENEWNOW_TAG_PT = "RENOVAR AGORA";
        private const string BS_DLG_RENEWNOW_TAG_EN = "RENEW NOW";
        private const string BS_DLG_RENEWNOW_TAG_ES = "RENOVAR AHORA";
        private const string BS_DLG_RENEWNOW_TAG_FR = "RENOUVELER MAINTENANT";

        /// <summary>
        /// Each renewal message has an embedded "\n", so it shows on two lines wherever line breaks
        /// are honoured, and the second line starts with a space.
        /// </summary>
        private const string BS_DLG_SUBSMSG_TAG_PT = "Se você já renovou a assinatura,\n por favor insira o CD Key abaixo.";
        private const string BS_DLG_SUBSMSG_TAG_EN = "If you already have renewed your subscription,\n please enter the CD Key below.";
        private const string BS_DLG_SUBSMSG_TAG_ES = "Si ya han renovado su suscripción,\n por favor escribe la clave del CD de abajo.";
        private const string BS_DLG_SUBSMSG_TAG_FR = "Si vous avez déjà renouvelé votre abonnement,\n s'il vous plaît entrer la clé de CD ci-dessous.";


        /// <summary>
        /// Returns the first-name label. For example, "FR" yields "Prénom", while "fr", an empty
        /// string or any unknown tag yields "First name". Because every branch returns a constant,
        /// the result is never null.
        /// </summary>
        public string dlgFirstNameTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DLG_FIRSTNAME_TAG_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DLG_FIRSTNAME_TAG_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DLG_FIRSTNAME_TAG_FR;
            }
            else if (langTag.Equals("EN"))
            {
                // The explicit "EN" branch returns the same text as the final else, so English is
                // both a selectable language and the default.
                return BS_DLG_FIRSTNAME_TAG_EN;
            }
            else
                return BS_DLG_FIRSTNAME_TAG_EN;
        }
        /// <summary>
        /// Returns the last-name label: "PT" gives "Sobrenome", and like the other lookups it falls
        /// back to English for unrecognised tags.
        /// </summary>
        public string dlgLastNameTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DLG_LASTNAME_TAG_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DLG_LASTNAME_TAG_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DLG_LASTNAME_TAG_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_DLG_LASTNAME_TAG_EN;
            }
            else
                return BS_DLG_LASTNAME_TAG_EN;
        }
        /// <summary>
        /// Returns the CD key prompt for the tag, or English when the tag is not one of the four
        /// known values.
        /// </summary>
        public string dlgCDKeyTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DLG_CDKEY_TAG_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DLG_CDKEY_TAG_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DLG_CDKEY_TAG_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_DLG_CDKEY_TAG_EN;
            }
            else
                return BS_DLG_CDKEY_TAG_EN;
        }
        /// <summary>
        /// Returns the registration heading: "ES" selects the Spanish sentence, and anything
        /// unknown gets the English one.
        /// </summary>
        public string dlgRegPageHeading(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DLG_REGPAGE_TAG_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DLG_REGPAGE_TAG_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DLG_REGPAGE_TAG_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_DLG_REGPAGE_TAG_EN;
            }
            else
                return BS_DLG_REGPAGE_TAG_EN;
        }
        /// <summary>
        /// Returns the subscription-status label, which ends in a colon in all four languages.
        /// </summary>
        public string dlgRenewSubsStatusTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DLG_SUBSTAG_TAG_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DLG_SUBSTAG_TAG_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DLG_SUBSTAG_TAG_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_DLG_SUBSTAG_TAG_EN;
            }
            else
                return BS_DLG_SUBSTAG_TAG_EN;
        }
        /// <summary>
        /// Returns the days-remaining words, so "EN" gives "days remaining".
        /// </summary>
        public string dlgRenewDaysRemainingTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DLG_DAYSREMAIN_TAG_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DLG_DAYSREMAIN_TAG_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DLG_DAYSREMAIN_TAG_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_DLG_DAYSREMAIN_TAG_EN;
            }
            else
                return BS_DLG_DAYSREMAIN_TAG_EN;
        }
        /// <summary>
        /// Returns the renew-now text, which is upper case in all four languages; "FR" gives
        /// "RENOUVELER MAINTENANT".
        /// </summary>
        public string dlgRenewNowTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DLG_RENEWNOW_TAG_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DLG_RENEWNOW_TAG_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DLG_RENEWNOW_TAG_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_DLG_RENEWNOW_TAG_EN;
            }
            else
                return BS_DLG_RENEWNOW_TAG_EN;
        }
        /// <summary>
        /// Returns the two-line message asking for the CD key once the subscription has been
        /// renewed; unknown tags get the English text.
        /// </summary>
        public string dlgRenewSubsMsg(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DLG_SUBSMSG_TAG_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DLG_SUBSMSG_TAG_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DLG_SUBSMSG_TAG_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_DLG_SUBSMSG_TAG_EN;
            }
            else
                return BS_DLG_SUBSMSG_TAG_EN;
        }
    }
}
