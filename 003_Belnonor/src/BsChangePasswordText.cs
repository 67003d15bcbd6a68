/*
 * Holds the labels and result messages of the change-password form in English, Portuguese and
 * Spanish, both as public constants and through one lookup method per text. Unlike the other text
 * classes, these lookups have no Portuguese fallback. Any tag other than exactly "EN", "PT" or
 * "ES", including null, an empty string or lowercase, throws System.Exception, so callers must
 * pass one of those tags or catch the exception.
 */
using System;

namespace Belnonor
{
    public class BsChangePasswordText
    {

        #region Line 1
        /// <summary>
        /// The constants are public, so code can use one language's text directly without a tag.
        /// </summary>
        public const string OLD_PASSWORD_TAG_EN = "Old Password";
        public const string OLD_PASSWORD_TAG_PT = "Senha atual";
        public const string OLD_PASSWORD_TAG_ES = "Contraseña atual";
        #endregion
        #region Line 2
        public const string NEW_PASSWORD_TAG_EN = "New Password";
        public const string NEW_PASSWORD_TAG_PT = "Nova senha";
        public const string NEW_PASSWORD_TAG_ES = "Nova contraseña";
        #endregion
        #region Line 3
        /// <summary>
        /// Label for the second entry of the new password, used to compare the two entries.
        /// </summary>
        public const string CONFIRM_NEW_PASSWORD_TAG_EN = "Confirm new password";
        public const string CONFIRM_NEW_PASSWORD_TAG_PT = "Confirmar nova senha";
        public const string CONFIRM_NEW_PASSWORD_TAG_ES = "Confirmação nova contraseña";
        #endregion
        #region Line 4 Messages
        /// <summary>
        /// Result messages for mismatched new passwords, a wrong old password, a failed request and
        /// success. Each has its own lookup method below.
        /// </summary>
        public const string NEW_AND_CONFIRM_NEW_PASS_NOT_SAME_MSG_EN = "New Password and Confirm New Password does not match.";
        public const string NEW_AND_CONFIRM_NEW_PASS_NOT_SAME_MSG_PT = "Nova senha confirmada incorreta.";
        public const string NEW_AND_CONFIRM_NEW_PASS_NOT_SAME_MSG_ES = "Nueva contraseña confirmada incorrecta.";

        public const string OLD_PASSWD_NOT_CORRECT_MSG_EN = "The old password is not correct.";
        public const string OLD_PASSWD_NOT_CORRECT_MSG_PT = "Senha antiga incorreta.";
        public const string OLD_PASSWD_NOT_CORRECT_MSG_ES = "Contraseña antigua equivocada.";

        public const string REQUEST_PROCESSING_ERROR_MSG_EN = "Request Processing Error, Please try again.";
        public const string REQUEST_PROCESSING_ERROR_MSG_PT = "Erro na solicitação, por favor tente novamente.";
        public const string REQUEST_PROCESSING_ERROR_MSG_ES = "Error en solicitud, por favor inténtalo nuevamente.";

        public const string PASSWD_CHANGE_SUCCESS_MSG_EN = "Password Changed Successfully.";
        public const string PASSWD_CHANGE_SUCCESS_MSG_PT = "Senha redefinida.";
        public const string PASSWD_CHANGE_SUCCESS_MSG_ES = "Contraseña cambiada com éxito.";
        #endregion

        /// <summary>
        /// For example "PT" returns "Senha atual", while "pt" throws.
        /// </summary>
        public static string OldPasswordTag(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return OLD_PASSWORD_TAG_EN;
                case "PT":
                    return OLD_PASSWORD_TAG_PT;
                case "ES":
                    return OLD_PASSWORD_TAG_ES;
                default:
                    // The exception has no message and does not carry the tag, so a catch block
                    // only learns that the lookup failed.
                    throw new Exception();
            }
        }

        /// <summary>
        /// Same tag rules as OldPasswordTag: an unknown tag throws instead of falling back.
        /// </summary>
        public static string NewPasswordTag(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return NEW_PASSWORD_TAG_EN;
                case "PT":
                    return NEW_PASSWORD_TAG_PT;
                case "ES":
                    return NEW_PASSWORD_TAG_ES;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Throws on any tag other than the three exact codes.
        /// </summary>
        public static string ConfirmNewPasswordTag(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return CONFIRM_NEW_PASSWORD_TAG_EN;
                case "PT":
                    return CONFIRM_NEW_PASSWORD_TAG_PT;
                case "ES":
                    return CONFIRM_NEW_PASSWORD_TAG_ES;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// For example "EN" returns "New Password and Confirm New Password does not match."
        /// </summary>
        public static string NewAndConfirmNewPassNotSameMsg(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return NEW_AND_CONFIRM_NEW_PASS_NOT_SAME_MSG_EN;
                case "PT":
                    return NEW_AND_CONFIRM_NEW_PASS_NOT_SAME_MSG_PT;
                case "ES":
                    return NEW_AND_CONFIRM_NEW_PASS_NOT_SAME_MSG_ES;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Throws like the other lookups on an unknown tag.
        /// </summary>
        public static string OldPasswdNotCorrectMsg(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return OLD_PASSWD_NOT_CORRECT_MSG_EN;
                case "PT":
                    return OLD_PASSWD_NOT_CORRECT_MSG_PT;
                case "ES":
                    return OLD_PASSWD_NOT_CORRECT_MSG_ES;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Generic retry message. A null tag throws here as well.
        /// </summary>
        public static string RequestProcessingErrorMsg(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return REQUEST_PROCESSING_ERROR_MSG_EN;
                case "PT":
                    return REQUEST_PROCESSING_ERROR_MSG_PT;
                case "ES":
                    return REQUEST_PROCESSING_ERROR_MSG_ES;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// For example "ES" returns "Contraseña cambiada com éxito."; any other non-matching tag
        /// throws.
        /// </summary>
        public static string PasswdChangedSuccessMsg(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return PASSWD_CHANGE_SUCCESS_MSG_EN;
                case "PT":
                    return PASSWD_CHANGE_SUCCESS_MSG_PT;
                case "ES":
                    return PASSWD_CHANGE_SUCCESS_MSG_ES;
                default:
                    throw new Exception();
            }
        }
    }
}
