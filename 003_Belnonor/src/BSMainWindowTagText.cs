/*
 * Maps a two-letter language tag to the field labels of the main window: user name, date/time,
 * signal type, central frequency and index number. Each label ends in " : ", so a caller can
 * append the field's value directly. Every method tests the tag against "PT", "ES", "FR" and "EN"
 * in that order with case-sensitive ordinal equality and returns English for any other value. It
 * throws NullReferenceException when the tag is null. The class is public and stateless, and
 * BSLocale creates one and passes its stored tag on each call.
 */
using System;

namespace Belnonor
{
    /// <summary>
    /// Unlike the dialog and message text classes, this one is public, so code outside the assembly
    /// can use it directly.
    /// </summary>
    public class BSMainWindowTagText
    {
        /// <summary>
        /// Four constants per label, one per language tag, with each group read by exactly one
        /// method below.
        /// </summary>
        private const string BS_USERNAME_TEXT_PT = "Nome do usuário : ";
        private const string BS_USERNAME_TEXT_EN = "User name : ";
        private const string BS_USERNAME_TEXT_ES = "Nombre de usuario : ";
        private const string BS_USERNAME_TEXT_FR = "nom d'utilisateur : ";

        private const string BS_DATETIME_TEXT_PT = "Data/Horas : ";
        private const string BS_DATETIME_TEXT_EN = "Date/Time : ";
        private const string BS_DATETIME_TEXT_ES = "Fecha/Hora : ";
        private const string BS_DATETIME_TEXT_FR = "Date/Heure : ";

        private const string BS_SIGNAL_TYPE_TEXT_PT = "Tipo de sinal : ";
        private const string BS_SIGNAL_TYPE_TEXT_EN = "Signal Type : ";
        private const string BS_SIGNAL_TYPE_TEXT_ES = "Tipo de señal : ";
        private const string BS_SIGNAL_TYPE_TEXT_FR = "Type de signal : ";

        private const string BS_FREQ_CENTRAL_TEXT_PT = "Freqüência central : ";
        private const string BS_FREQ_CENTRAL_TEXT_EN = "Frequency central : ";
        private const string BS_FREQ_CENTRAL_TEXT_ES = "Frecuencia central : ";
        private const string BS_FREQ_CENTRAL_TEXT_FR = "Fréquence centrale : ";

        private const string BS_INDEX_NUM_TEXT_PT = "Numero índice : ";
        private const string BS_INDEX_NUM_TEXT_EN = "Index number : ";
        private const string BS_INDEX_NUM_TEXT_ES = "Número del índice : ";
        private const string BS_INDEX_NUM_TEXT_FR = "Numéro d'index : ";

        /// <summary>
        /// Returns the user-name label: "ES" gives "Nombre de usuario : ", while "es" or an empty
        /// string gives "User name : ".
        /// </summary>
        public string UserNameTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_USERNAME_TEXT_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_USERNAME_TEXT_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_USERNAME_TEXT_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_USERNAME_TEXT_EN;
            }
            else
                return BS_USERNAME_TEXT_EN;
        }
        /// <summary>
        /// Returns the date/time label, which keeps the slash-separated form in every language.
        /// </summary>
        public string DateTimeTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_DATETIME_TEXT_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_DATETIME_TEXT_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_DATETIME_TEXT_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_DATETIME_TEXT_EN;
            }
            else
                return BS_DATETIME_TEXT_EN;
        }

        /// <summary>
        /// Returns the signal-type label for the tag, or English when the tag is unknown.
        /// </summary>
        public string SignalTypeTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_SIGNAL_TYPE_TEXT_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_SIGNAL_TYPE_TEXT_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_SIGNAL_TYPE_TEXT_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_SIGNAL_TYPE_TEXT_EN;
            }
            else
                return BS_SIGNAL_TYPE_TEXT_EN;
        }
        /// <summary>
        /// Returns the central-frequency label; "FR" gives "Fréquence centrale : ".
        /// </summary>
        public string FreqCentralTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_FREQ_CENTRAL_TEXT_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_FREQ_CENTRAL_TEXT_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_FREQ_CENTRAL_TEXT_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_FREQ_CENTRAL_TEXT_EN;
            }
            else
                return BS_FREQ_CENTRAL_TEXT_EN;
        }
        /// <summary>
        /// Returns the index-number label: "PT" gives "Numero índice : ", and an unrecognised tag
        /// gives "Index number : ".
        /// </summary>
        public string IndexNumTag(string langTag)
        {
            if (langTag.Equals("PT"))
            {
                return BS_INDEX_NUM_TEXT_PT;
            }
            else if (langTag.Equals("ES"))
            {
                return BS_INDEX_NUM_TEXT_ES;
            }
            else if (langTag.Equals("FR"))
            {
                return BS_INDEX_NUM_TEXT_FR;
            }
            else if (langTag.Equals("EN"))
            {
                return BS_INDEX_NUM_TEXT_EN;
            }
            else
            {
                return BS_INDEX_NUM_TEXT_EN;
            }
        }
    }

}
