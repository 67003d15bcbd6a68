/*
 * Provides localized texts for the profile screen: the messages that report a successful or failed
 * profile update, and the captions of the save, change-password, logout and back controls. Each
 * static lookup matches "EN", "PT" or "ES" exactly and returns the Portuguese text for any other
 * value, null included, so it never returns null or throws.
 */
namespace Belnonor
{
    /// <summary>
    /// Profile window captions and profile-update result messages in English, Portuguese and
    /// Spanish.
    /// </summary>
    public class BSProfileUpdateText
    {
       #region Line 1
        /// <summary>
        /// Success and failure sentences per language. InfoUpdatedMsg and InfoUpdateFailMsg each
        /// return one kind, and neither inspects any update result itself.
        /// </summary>
        private const string USER_INFO_UPDATED_PT = "Dados atualizados com sucesso.";
        private const string USER_INFO_UPDATED_ES = "Datos actualizados con éxito.";
        private const string USER_INFO_UPDATED_EN = "The information is successfully updated.";
        private const string USER_INFO_UPDATE_FAIL_PT = "Dados não foram atualizados corretamente, por favor tente novamente.";
        private const string USER_INFO_UPDATE_FAIL_ES = "Datos no han sido actualizados correctamente, por favor inténtalo nuevamente.";
        private const string USER_INFO_UPDATE_FAIL_EN = "The information is not successfully updated, Please try again.";
        #endregion
       #region Line 2 Buttons
        /// <summary>
        /// Caption texts, each with its own lookup method below. Their lengths differ by language,
        /// for example "Sair" against "Cerrar sesión".
        /// </summary>
        private const string SAVE_TAG_PT = "Salvar";
        private const string SAVE_TAG_ES = "Guardar";
        private const string SAVE_TAG_EN = "Save";
        private const string CHANGE_PASSWORD_TAG_PT = "Alterar senha";
        private const string CHANGE_PASSWORD_TAG_ES = "Cambiar contraseña";
        private const string CHANGE_PASSWORD_TAG_EN = "Change password";
        private const string LOGOUT_TAG_PT = "Sair";
        private const string LOGOUT_TAG_ES = "Cerrar sesión";
        private const string LOGOUT_TAG_EN = "Logout";
        private const string BACK_TAG_PT = "Voltar";
        private const string BACK_TAG_ES = "Volver";
        private const string BACK_TAG_EN = "Back";
        #endregion
        /// <summary>
        /// For example "ES" returns "Datos actualizados con éxito.", while "es" or an empty tag
        /// returns the Portuguese sentence because the match is case-sensitive.
        /// </summary>
        static public string InfoUpdatedMsg(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return USER_INFO_UPDATED_EN;
                case "PT":
                    return USER_INFO_UPDATED_PT;
                case "ES":
                    return USER_INFO_UPDATED_ES;
                default:
                    return USER_INFO_UPDATED_PT;
            }
        }

        /// <summary>
        /// Uses the same tag rules as InfoUpdatedMsg. An unrecognized tag gives the Portuguese
        /// retry message.
        /// </summary>
        static public string InfoUpdateFailMsg(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return USER_INFO_UPDATE_FAIL_EN;
                case "PT":
                    return USER_INFO_UPDATE_FAIL_PT;
                case "ES":
                    return USER_INFO_UPDATE_FAIL_ES;
                default:
                    return USER_INFO_UPDATE_FAIL_PT;
            }
        }

        /// <summary>
        /// Caption of the profile's save button.
        /// </summary>
        static public string SaveTag(string langTag)
        {
            // An unrecognized tag yields "Salvar".
            switch (langTag)
            {
                case "EN":
                    return SAVE_TAG_EN;
                case "PT":
                    return SAVE_TAG_PT;
                case "ES":
                    return SAVE_TAG_ES;
                default:
                    return SAVE_TAG_PT;
            }
        }

        /// <summary>
        /// Caption that leads to the password tab, and of its button.
        /// </summary>
        static public string ChangePasswordTag(string langTag)
        {
            // Returns the same caption whichever of its two uses asks for it.
            switch (langTag)
            {
                case "EN":
                    return CHANGE_PASSWORD_TAG_EN;
                case "PT":
                    return CHANGE_PASSWORD_TAG_PT;
                case "ES":
                    return CHANGE_PASSWORD_TAG_ES;
                default:
                    return CHANGE_PASSWORD_TAG_PT;
            }
        }

        /// <summary>
        /// Caption of the logout link.
        /// </summary>
        static public string LogoutTag(string langTag)
        {
            // For example "EN" gives "Logout", and null gives "Sair".
            switch (langTag)
            {
                case "EN":
                    return LOGOUT_TAG_EN;
                case "PT":
                    return LOGOUT_TAG_PT;
                case "ES":
                    return LOGOUT_TAG_ES;
                default:
                    return LOGOUT_TAG_PT;
            }
        }

        /// <summary>
        /// Caption that leads back to the profile tab.
        /// </summary>
        static public string BackTag(string langTag)
        {
            // Follows the same fallback, so any unknown tag gives "Voltar".
            switch (langTag)
            {
                case "EN":
                    return BACK_TAG_EN;
                case "PT":
                    return BACK_TAG_PT;
                case "ES":
                    return BACK_TAG_ES;
                default:
                    return BACK_TAG_PT;
            }
        }


    }
}
