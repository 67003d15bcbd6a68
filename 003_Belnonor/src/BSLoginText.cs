/*
 * Looks up the text shown on a login form for a given language tag. Each public static method
 * switches on the tag, matches only the exact upper-case strings "EN", "PT" and "ES", and returns
 * the matching constant. Any other value, including null, lower-case "en" or an unknown code,
 * falls through to the Portuguese text. The class keeps no state, so the methods can be called in
 * any order and need no setup.
 */
namespace Belnonor
{
public class BSLoginText
{
    //Welcome login texts

    private const string EMAIL_TAG_PT = "Email";
    /// <summary>
    /// The email label is the same word in all three languages, so EmailTag returns the same text
    /// whatever tag it is given.
    /// </summary>
    private const string EMAIL_TAG_ES = "Email";
    private const string EMAIL_TAG_EN = "Email";

    private const string PASSWORD_TAG_PT = "Senha";
    private const string PASSWORD_TAG_ES = "Contraseña";
    private const string PASSWORD_TAG_EN = "Password";

    private const string REMEMBER_ME_TEXT_PT = "Lembrar-me";
    private const string REMEMBER_ME_TEXT_ES = "Recuérdame";
    private const string REMEMBER_ME_TEXT_EN = "Remember me on this computer";

    private const string FORGET_PASSWORD_TEXT_PT = "Esqueceu a senha ?";
    private const string FORGET_PASSWORD_TEXT_ES = "¿Olvidaste tu contraseña ?";
    private const string FORGET_PASSWORD_TEXT_EN = "Forgot password ?";

    private const string NOT_REGISTERED_YET_TEXT_PT = "Criar conta";
    /// <summary>
    /// The Spanish text ends with a space, and that space is returned as part of the string.
    /// </summary>
    private const string NOT_REGISTERED_YET_TEXT_ES = "Crear cuenta ";
    private const string NOT_REGISTERED_YET_TEXT_EN = "Not registered yet";

    private const string INVALID_EMAIL_OR_PASSWD_MSG_PT = "E-mail ou senha incorreta.";
    private const string INVALID_EMAIL_OR_PASSWD_MSG_ES = "Email o contraseña incorrecta.";
    private const string INVALID_EMAIL_OR_PASSWD_MSG_EN = "Invalid email address or password.";

    public static string EmailTag(string langTag)
    {
        // The match is ordinal and case-sensitive; a null tag matches no case and reaches the
        // fallback below instead of throwing.
        switch (langTag)
        {
            case "EN":
                return EMAIL_TAG_EN;
            case "PT":
                return EMAIL_TAG_PT;
            case "ES":
                return EMAIL_TAG_ES;
        }
        // Fallback for unmatched tags: for example, "FR" and "pt" both yield the Portuguese label.
        return EMAIL_TAG_PT;
    }

    public static string PasswordTag(string langTag)
    {
        switch (langTag)
        {
            case "EN":
                return PASSWORD_TAG_EN;
            case "PT":
                return PASSWORD_TAG_PT;
            case "ES":
                return PASSWORD_TAG_ES;
        }
        return PASSWORD_TAG_PT; 
    }

    public static string RememberMeTag(string langTag)
    {
        switch (langTag)
        {
            case "EN":
                return REMEMBER_ME_TEXT_EN;
            case "PT":
                return REMEMBER_ME_TEXT_PT;
            case "ES":
                return REMEMBER_ME_TEXT_ES;
        }
        return REMEMBER_ME_TEXT_PT; 
    }

    public static string NotRegisteredYetTag(string langTag)
    {
        switch (langTag)
        {
            case "EN":
                return NOT_REGISTERED_YET_TEXT_EN;
            case "PT":
                return NOT_REGISTERED_YET_TEXT_PT;
            case "ES":
                return NOT_REGISTERED_YET_TEXT_ES;
        }
        return NOT_REGISTERED_YET_TEXT_PT;
    }

    public static string ForgotPasswordTag(string langTag)
    {
        switch (langTag)
        {
            case "EN":
                return FORGET_PASSWORD_TEXT_EN;
            case "PT":
                return FORGET_PASSWORD_TEXT_PT;
            case "ES":
                return FORGET_PASSWORD_TEXT_ES;
        }
        return FORGET_PASSWORD_TEXT_PT;
    }

    /// <summary>
    /// Returns the error shown after a failed sign-in; like the other lookups, an unrecognized tag
    /// gives the Portuguese message.
    /// </summary>
    public static string InvalidEmailPasswdMsg(string langTag)
    {
        switch (langTag)
        {
            case "EN":
                return INVALID_EMAIL_OR_PASSWD_MSG_EN;
            case "PT":
                return INVALID_EMAIL_OR_PASSWD_MSG_PT;
            case "ES":
                return INVALID_EMAIL_OR_PASSWD_MSG_ES;
        }
        return INVALID_EMAIL_OR_PASSWD_MSG_PT;
    }
}
}
