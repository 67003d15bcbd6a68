namespace Belnonor
{
    /// <summary>
    /// Profile-update result messages in English, Portuguese and Spanish.
    /// </summary>
    public class BSProfileUpdateText
    {
       #region Line 1
        private const string USER_INFO_UPDATED_PT = "Dados atualizados com sucesso.";
        private const string USER_INFO_UPDATED_ES = "Datos actualizados con éxito.";
        private const string USER_INFO_UPDATED_EN = "The information is successfully updated.";
        private const string USER_INFO_UPDATE_FAIL_PT = "Dados não foram atualizados corretamente, por favor tente novamente.";
        private const string USER_INFO_UPDATE_FAIL_ES = "Datos no han sido actualizados correctamente, por favor inténtalo nuevamente.";
        private const string USER_INFO_UPDATE_FAIL_EN = "The information is not successfully updated, Please try again.";
        #endregion
        /// <summary>
        /// Unknown or null tags fall back to Portuguese, as in the other text classes except
        /// BsChangePasswordText, whose lookups throw.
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
        /// Same Portuguese fallback as InfoUpdatedMsg.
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


    }
}
