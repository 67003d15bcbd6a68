/*
 * Holds the fixed texts of the registration screens as string constants for four language tags:
 * EN, PT, ES and FR. Static methods turn a language tag into either a single text or a dictionary
 * of selector options. The selector builders (GetPurpose, GetGender, GetAgeContent, GetProfession)
 * build a new Dictionary on each call. Its keys are codes that do not depend on the language, its
 * values are display text, and the empty key holds the field's prompt; the builders throw on an
 * unknown tag. The single-text lookups never throw: any tag they do not match, including null,
 * gets a fallback text, which is the PT one in every lookup except SubscriptionEmailTag. Nothing
 * here keeps state, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;


namespace Belnonor
{
    /// <summary>
    /// Multilanguage class used in the registry screens
    /// with the default system texts
    /// </summary>
    public class BSRegisterText
    {
        /// <summary>
        /// Every member of the class is const or static, so an instance carries no state and this
        /// constructor does nothing. The methods can be called on the type without creating one.
        /// </summary>
        public BSRegisterText()
        {

        }

        /* General Texts used in the registry screens 
         * includes form labels and selector options
         * In the order they appear
         * */

        public const String HG_REG_HEADING_EN = "Fill out the form below to activate \n Hearing Guardian v1";
        /// <summary>
        /// These are compile-time constants, so code in another assembly that reads one directly
        /// keeps the old text until that assembly is rebuilt; reading through RegisterFormHeading
        /// and the other lookups avoids that. The \n inside each heading breaks it over two lines
        /// wherever the text is shown with newlines honoured.
        /// </summary>
        public const String HG_REG_HEADING_PT = "Agora é só preencher os dados e aproveitar o \n Hearing Guardian v1";
        public const String HG_REG_HEADING_ES = "Ahora solo falta llenar los datos y disfrutar el \n Hearing Guardian v1";
        /// <summary>
        /// RegisterFormHeading returns HG_REG_HEADING_EN for the FR tag, so it never reads this
        /// constant.
        /// </summary>
        public const String HG_REG_HEADING_FR = "Fill out the form below to activate \n Hearing Guardian v1";

        /// <summary>
        /// Read through BackButtonTag, which matches only PT, ES and EN, so an FR tag gets the PT
        /// text and BACK_BUTTON_TAG_FR is not read there.
        /// </summary>
        public const String BACK_BUTTON_TAG_EN = "Already registered";
        public const String BACK_BUTTON_TAG_PT = "Já tenho uma conta";
        public const String BACK_BUTTON_TAG_ES = "Ya tengo una cuenta";
        public const String BACK_BUTTON_TAG_FR = "Already registered";

        /// <summary>
        /// FirstNameTag matches only PT, ES and EN; for FR it returns FIRST_NAME_TAG_PT, not this
        /// group's FR constant.
        /// </summary>
        public const String FIRST_NAME_TAG_EN = "Given Name";
        public const String FIRST_NAME_TAG_PT = "Primeiro Nome";
        public const String FIRST_NAME_TAG_ES = "Nombre";
        public const String FIRST_NAME_TAG_FR= "Given Name";

        /// <summary>
        /// Same three-tag rule as the first-name group: LastNameTag returns the PT text for FR.
        /// </summary>
        public const String LAST_NAME_TAG_EN = "Family Name";
        public const String LAST_NAME_TAG_PT = "Sobrenome";
        public const String LAST_NAME_TAG_ES = "Apellido";
        public const String LAST_NAME_TAG_FR = "Family Name";

        /// <summary>
        /// EmailAddressTag serves this group; FR and unknown tags get EMAIL_TAG_PT.
        /// </summary>
        public const String EMAIL_TAG_EN = "Enter your e-mail address";
        public const String EMAIL_TAG_PT = "Digite o seu email";
        public const String EMAIL_TAG_ES = "Ingrese su email";
        public const String EMAIL_TAG_FR = "Enter your e-mail address";

        /// <summary>
        /// ConfirmEmailAddressTag matches only PT, ES and EN, so CONFIRM_EMAIL_TAG_FR is not read
        /// by it and FR shows the PT text.
        /// </summary>
        public const String CONFIRM_EMAIL_TAG_EN = "Confirm your e-mail address";
        public const String CONFIRM_EMAIL_TAG_PT = "Confirme o seu e-mail";
        public const String CONFIRM_EMAIL_TAG_ES = "Confirme su e-mail";
        public const String CONFIRM_EMAIL_TAG_FR = "Enter your e-mail address";

        /// <summary>
        /// This group has no FR constant; PasswordTag returns PASSWORD_TAG_PT for FR and for any
        /// other unmatched tag.
        /// </summary>
        public const String PASSWORD_TAG_EN = "Password";
        public const String PASSWORD_TAG_PT = "Senha";
        public const String PASSWORD_TAG_ES = "Contraseña";

        /// <summary>
        /// ConfirmPasswordTag returns the PT text for FR, so CONFIRM_PASSWORD_TAG_FR is not reached
        /// through it.
        /// </summary>
        public const String CONFIRM_PASSWORD_TAG_EN = "Confirm your password";
        public const String CONFIRM_PASSWORD_TAG_PT = "Confirme a sua senha";
        public const String CONFIRM_PASSWORD_TAG_ES = "Confirme su contraseña";
        public const String CONFIRM_PASSWORD_TAG_FR = "Confirm password";

        /// <summary>
        /// The number in each PURPOSE name is the display slot within one language, not a fixed
        /// meaning. Slot 1 is the prompt, and which code each later slot maps to is set in
        /// GetPurpose. For example, slot 2 maps to PERDA_AUDITIVA in EN but to HIPERACUSIA in PT,
        /// so check the Add lines before reusing a slot number across languages.
        /// </summary>
        public const String PURPOSE_1_EN = "Purpose of use";
        public const String PURPOSE_2_EN = "Hearing loss";
        public const String PURPOSE_3_EN = "Ringing in the ear";
        public const String PURPOSE_4_EN = "Hyperacusis";
        public const String PURPOSE_5_EN = "Prevention";

        /// <summary>
        /// The PT slots are in a different order from EN: 2 is HIPERACUSIA, 3 is PERDA_AUDITIVA, 4
        /// is PREVENTION and 5 is ZUMBIDO_NO_OVIDO.
        /// </summary>
        public const String PURPOSE_1_PT = "Propósito do uso";
        public const String PURPOSE_2_PT = "Hiperacusia";
        public const String PURPOSE_3_PT = "Perda auditiva";
        public const String PURPOSE_4_PT = "Prevenção";
        public const String PURPOSE_5_PT = "Zumbido no ouvido";

        /// <summary>
        /// In ES, slot 3 maps to HIPERACUSIA and slot 5 to ZUMBIDO_NO_OVIDO, an order that differs
        /// from both EN and PT.
        /// </summary>
        public const String PURPOSE_1_ES = "Finalidad del uso";
        public const String PURPOSE_2_ES = "La pérdida de audición";
        public const String PURPOSE_3_ES = "La hiperacusia";
        public const String PURPOSE_4_ES = "Prevención";
        public const String PURPOSE_5_ES = "Zumbido en el oído";

        public const String PURPOSE_1_FR = "But de l'utilisation";
        public const String PURPOSE_2_FR = "La perte d'audition";
        public const String PURPOSE_3_FR = "Bourdonnement dans l'oreille";
        public const String PURPOSE_4_FR = "Hyperacousie";
        public const String PURPOSE_5_FR = "Prévention";

        /// <summary>
        /// Slot 1 is the prompt, used both by GenderTag and as the empty-key entry in GetGender.
        /// Slots 2 and 3 map to the codes M and F in every language.
        /// </summary>
        public const String GENDER_1_EN = "Gender";
        public const String GENDER_2_EN = "Male";
        public const String GENDER_3_EN = "Female";

        public const String GENDER_1_PT = "Sexo";
        public const String GENDER_2_PT = "Masculino";
        public const String GENDER_3_PT = "Feminino";

        public const String GENDER_1_ES = "Género";
        public const String GENDER_2_ES = "Masculino";
        public const String GENDER_3_ES = "Femenino";

        public const String GENDER_1_FR = "Sexe";
        public const String GENDER_2_FR = "Mâle";
        public const String GENDER_3_FR = "Femelle";

        /// <summary>
        /// Slot 1 is the prompt returned by ProfessionTag and stored under the empty key. Slots 2
        /// to 18 map to the same codes, in the same order, in all four branches of GetProfession,
        /// so adding a profession means adding a constant per language and an Add line in each
        /// branch.
        /// </summary>
        public const String PROFESSION_1_EN = "Profession";
        public const String PROFESSION_2_EN = "Advocate";
        public const String PROFESSION_3_EN = "Travel Agent";
        public const String PROFESSION_4_EN = "Dentist";
        public const String PROFESSION_5_EN = "Engineer";
        public const String PROFESSION_6_EN = "Pharmaceutical";
        public const String PROFESSION_7_EN = "Speech Therapist";
        public const String PROFESSION_8_EN = "Doctor";
        public const String PROFESSION_9_EN = "Mechanic";
        public const String PROFESSION_10_EN = "Musician";
        public const String PROFESSION_11_EN = "Nutricianist";
        public const String PROFESSION_12_EN = "Professor";
        public const String PROFESSION_13_EN = "Programmer";
        public const String PROFESSION_14_EN = "Police";
        public const String PROFESSION_15_EN = "Psychologist";
        public const String PROFESSION_16_EN = "Audio Technician";
        public const String PROFESSION_17_EN = "Sales Man";
        public const String PROFESSION_18_EN = "Other";

        public const String PROFESSION_1_PT = "Profissão";
        public const String PROFESSION_2_PT = "Advogado";
        public const String PROFESSION_3_PT = "Agente de trãnsito";
        public const String PROFESSION_4_PT = "Dentista";
        public const String PROFESSION_5_PT = "Engenheiro";
        public const String PROFESSION_6_PT = "Farmacêutico";
        public const String PROFESSION_7_PT = "Fonoaudiologa";
        public const String PROFESSION_8_PT = "Médico";
        public const String PROFESSION_9_PT = "Mecânico";
        public const String PROFESSION_10_PT = "Músico";
        public const String PROFESSION_11_PT = "Nutriocionista";
        public const String PROFESSION_12_PT = "Professor";
        public const String PROFESSION_13_PT = "Programador";
        public const String PROFESSION_14_PT = "Policía";
        public const String PROFESSION_15_PT = "Psicólogo";
        public const String PROFESSION_16_PT = "Técnico de som";
        public const String PROFESSION_17_PT = "Vendedor";
        public const String PROFESSION_18_PT = "Outros";

        public const String PROFESSION_1_ES = "Profesión";
        public const String PROFESSION_2_ES = "Abogado";
        public const String PROFESSION_3_ES = "Agente de Tráfico";
        public const String PROFESSION_4_ES = "Dentista";
        public const String PROFESSION_5_ES = "Ingeniero";
        public const String PROFESSION_6_ES = "Farmacéutico";
        public const String PROFESSION_7_ES = "Fonoaudiologa";
        public const String PROFESSION_8_ES = "Médico";
        public const String PROFESSION_9_ES = "Mecânico";
        public const String PROFESSION_10_ES = "Músico";
        public const String PROFESSION_11_ES = "Nutriocionista";
        public const String PROFESSION_12_ES = "Profesor";
        public const String PROFESSION_13_ES = "Programador";
        public const String PROFESSION_14_ES = "Policía";
        public const String PROFESSION_15_ES = "Psicólogo";
        public const String PROFESSION_16_ES = "Técnico de sonido";
        public const String PROFESSION_17_ES = "Vendedor";
        public const String PROFESSION_18_ES = "Otros";

        public const String PROFESSION_1_FR = "Profession";
        public const String PROFESSION_2_FR = "Avocat";
        public const String PROFESSION_3_FR = "Agent de Voyage";
        public const String PROFESSION_4_FR = "Dentiste";
        public const String PROFESSION_5_FR = "Ingénieur";
        public const String PROFESSION_6_FR = "Pharmacien";
        public const String PROFESSION_7_FR = "Orthophoniste";
        public const String PROFESSION_8_FR = "Médecin";
        public const String PROFESSION_9_FR = "Mecânico";
        public const String PROFESSION_10_FR = "Musicien";
        public const String PROFESSION_11_FR = "Nutricianist";
        public const String PROFESSION_12_FR = "Professeur";
        public const String PROFESSION_13_FR = "Programmeur";
        public const String PROFESSION_14_FR = "Police";
        public const String PROFESSION_15_FR = "Psychologue";
        public const String PROFESSION_16_FR = "Technicien du son";
        public const String PROFESSION_17_FR = "Vendeur";
        public const String PROFESSION_18_FR = "Autres";

        /// <summary>
        /// Read through AlreadyUsingHGTag, which has a case for each of the four tags and falls
        /// back to the PT text.
        /// </summary>
        public const String ALREADY_USE_EN = "I already use hearing aid.";
        public const String ALREADY_USE_PT = "Eu utilizo aparelho auditivo.";
        public const String ALREADY_USE_ES = "Yo uso aparato auditivo.";
        public const String ALREADY_USE_FR = "J'utilise un appareil auditif.";

        /// <summary>
        /// SubscriptionEmailTag serves these; it is the only lookup whose fallback for an unmatched
        /// tag is the EN text.
        /// </summary>
        public const String R_EMAIL_EN = "I want to receive news and updates from Belnonor by email.";
        public const String R_EMAIL_PT = "Eu quero receber notícias e curiosidades da Belnonor por e-mail.";
        public const String R_EMAIL_ES = "Yo quiero recibir noticias y curiosidades de Belnonor por correo electrónico (e-mail).";
        public const String R_EMAIL_FR = "Je veux recevoir des nouvelles et des mises à jour de Belnonor par email.";

        /// <summary>
        /// AgeTag uses AGE_PT, AGE_ES or AGE_EN as the field label, and GetAgeContent uses them as
        /// the prompt entry. For FR, AgeTag falls back to AGE_PT and GetAgeContent uses AGE_EN, so
        /// neither reads AGE_FR.
        /// </summary>
        public const String AGE_PT = "Idade";
        public const String AGE_ES = "Edad";
        public const String AGE_EN = "Age";
        public const String AGE_FR = "Age";

        /// <summary>
        /// UserPrivacyStmt returns PRIVACY_TAG_EN for EN and PRIVACY_TAG_PT for FR. The EN, FR and
        /// PT constants hold the same text, so those three tags currently show one identical
        /// statement.
        /// </summary>
        public const String PRIVACY_TAG_PT = "* Seu email estará protegido em nosso banco de dados e não será entregue a nenhuma outra empresa. Caso queira, é possível alterar ou cancelar seu cadastro a qualquer momento.";
        public const String PRIVACY_TAG_ES = "* Su correo estará protegido en nuestro banco de datos y no será entregado a ninguna otra empresa. Caso usted quiera, es posible alterar o darse de baja de nuestros archivos, a cualquier momento.";
        public const String PRIVACY_TAG_EN = "* Seu email estará protegido em nosso banco de dados e não será entregue a nenhuma outra empresa. Caso queira, é possível alterar ou cancelar seu cadastro a qualquer momento.";
        public const String PRIVACY_TAG_FR = "* Seu email estará protegido em nosso banco de dados e não será entregue a nenhuma outra empresa. Caso queira, é possível alterar ou cancelar seu cadastro a qualquer momento.";

        // Error messages
        public const String EMAIL_ALREADY_REGISTERED_MSG_PT = "Este email já está registrado.";
        /// <summary>
        /// The four message groups below have no FR constants, and their lookups match only PT, ES
        /// and EN, so FR and unknown tags get the PT message.
        /// </summary>
        public const String EMAIL_ALREADY_REGISTERED_MSG_ES = "Este email yá está registrado.";
        public const String EMAIL_ALREADY_REGISTERED_MSG_EN = "Email address already registered.";

        public const String INVALID_EMAIL_ADDRESS_MSG_PT = "Email incorreto.";
        public const String INVALID_EMAIL_ADDRESS_MSG_ES = "Email incorrecto.";
        public const String INVALID_EMAIL_ADDRESS_MSG_EN = "Invalid email address.";

        /// <summary>
        /// Returned by RequestProcessingErrorMsg, with the PT text as fallback.
        /// </summary>
        public const String REQUEST_PROCESSING_ERROR_MSG_EN = "Request Processing Error, Please try again.";
        public const String REQUEST_PROCESSING_ERROR_MSG_PT = "Erro na solicitação, por favor tente novamente.";
        public const String REQUEST_PROCESSING_ERROR_MSG_ES = "Error en solicitud, por favor inténtalo nuevamente.";

        /// <summary>
        /// Returned by RegisterSuccessMsg, with the PT text as fallback.
        /// </summary>
        public const String REGISTERED_SUCCESS_MSG_EN = "Registered Successfully.";
        public const String REGISTERED_SUCCESS_MSG_PT = "Registrado com sucesso.";
        public const String REGISTERED_SUCCESS_MSG_ES = "Registrado con éxito.";


        /* Dictionaries */

        // The first value will always bem the initial value
        public static Dictionary<string, string> GetPurpose(String langTag)
        {
            // A new dictionary is built on every call, so a caller that changes it does not affect
            // another caller. The keys are the same five codes in every language; only the values
            // and the order in which they are added differ.
            Dictionary<String, String> d = new Dictionary<String, String>();

            // Matching is exact and case-sensitive, so "en" or " EN" does not match. A null tag
            // matches no case either and reaches the default branch.
            switch (langTag)
            {
                case "EN":
                    // The prompt goes in first under the empty key, so the codes never collide
                    // with it. Dictionary.Add throws ArgumentException on a repeated key, so each
                    // code must appear only once per branch.
                    d.Add("", PURPOSE_1_EN);
                    d.Add("PERDA_AUDITIVA", PURPOSE_2_EN);
                    d.Add("ZUMBIDO_NO_OVIDO", PURPOSE_3_EN);
                    d.Add("HIPERACUSIA", PURPOSE_4_EN);
                    d.Add("PREVENTION", PURPOSE_5_EN);
                    break;
                case "PT":
                    // PT adds the same keys as EN but in its own display order, matching the
                    // PURPOSE_n_PT numbering; for example, HIPERACUSIA comes second here and
                    // fourth in EN.
                    d.Add("", PURPOSE_1_PT);
                    d.Add("HIPERACUSIA", PURPOSE_2_PT);
                    d.Add("PERDA_AUDITIVA", PURPOSE_3_PT);
                    d.Add("PREVENTION", PURPOSE_4_PT);
                    d.Add("ZUMBIDO_NO_OVIDO", PURPOSE_5_PT);
                    break;
                case "ES":
                    // ES order: PERDA_AUDITIVA, HIPERACUSIA, PREVENTION, ZUMBIDO_NO_OVIDO.
                    d.Add("", PURPOSE_1_ES);
                    d.Add("PERDA_AUDITIVA", PURPOSE_2_ES);
                    d.Add("HIPERACUSIA", PURPOSE_3_ES);
                    d.Add("PREVENTION", PURPOSE_4_ES);
                    d.Add("ZUMBIDO_NO_OVIDO", PURPOSE_5_ES);
                    break;
                case "FR":
                    // FR follows the same key order as EN.
                    d.Add("", PURPOSE_1_FR);
                    d.Add("PERDA_AUDITIVA", PURPOSE_2_FR);
                    d.Add("ZUMBIDO_NO_OVIDO", PURPOSE_3_FR);
                    d.Add("HIPERACUSIA", PURPOSE_4_FR);
                    d.Add("PREVENTION", PURPOSE_5_FR);
                    break;
                default:
                    // An unknown or null tag raises a plain Exception with no message, unlike the
                    // single-text lookups below, which fall back to a default text.
                    throw new Exception();
            }

            return d;
        }

        /// <summary>
        /// Builds the prompt under the empty key plus the codes M and F, three entries in all. The
        /// keys are the same for every language, and any other tag throws.
        /// </summary>
        public static Dictionary<string, string> GetGender(String langTag)
        {
            Dictionary<String, String> d = new Dictionary<String, String>();

            switch (langTag)
            {
                case "EN":
                    d.Add("", GENDER_1_EN);
                    d.Add("M", GENDER_2_EN);
                    d.Add("F", GENDER_3_EN);
                    break;
                case "PT":
                    d.Add("", GENDER_1_PT);
                    d.Add("M", GENDER_2_PT);
                    d.Add("F", GENDER_3_PT);
                    break;
                case "ES":
                    d.Add("", GENDER_1_ES);
                    d.Add("M", GENDER_2_ES);
                    d.Add("F", GENDER_3_ES);
                    break;
                case "FR":
                    d.Add("", GENDER_1_FR);
                    d.Add("M", GENDER_2_FR);
                    d.Add("F", GENDER_3_FR);
                    break;
                default:
                    throw new Exception();
            }

            return d;
        }

        /// <summary>
        /// Returns 100 entries: the localized prompt under the empty key, followed by "1" to "99".
        /// </summary>
        public static Dictionary<string, string> GetAgeContent(String langTag)
        {
            Dictionary<String, String> d = new Dictionary<String, String>();

            switch (langTag)
            {
                case "EN":
                    d.Add("", AGE_EN);
                    break;
                case "PT":
                    d.Add("", AGE_PT);
                    break;
                case "ES":
                    d.Add("", AGE_ES);
                    break;
                case "FR":
                    // The FR branch uses AGE_EN as its prompt, so the FR list starts with "Age".
                    d.Add("", AGE_EN);
                    break;
                default:
                    throw new Exception();
            }

            // These 99 entries are added after the switch, so every language shares them and only
            // the prompt differs. Each key equals its value (for example "42" maps to "42"), and
            // the range stops at 99 with no "0" entry.
            d.Add("1", "1");
            d.Add("2", "2");
            d.Add("3", "3");
            d.Add("4", "4");
            d.Add("5", "5");
            d.Add("6", "6");
            d.Add("7", "7");
            d.Add("8", "8");
            d.Add("9", "9");
            d.Add("10", "10");
            d.Add("11", "11");
            d.Add("12", "12");
            d.Add("13", "13");
            d.Add("14", "14");
            d.Add("15", "15");
            d.Add("16", "16");
            d.Add("17", "17");
            d.Add("18", "18");
            d.Add("19", "19");
            d.Add("20", "20");
            d.Add("21", "21");
            d.Add("22", "22");
            d.Add("23", "23");
            d.Add("24", "24");
            d.Add("25", "25");
            d.Add("26", "26");
            d.Add("27", "27");
            d.Add("28", "28");
            d.Add("29", "29");
            d.Add("30", "30");
            d.Add("31", "31");
            d.Add("32", "32");
            d.Add("33", "33");
            d.Add("34", "34");
            d.Add("35", "35");
            d.Add("36", "36");
            d.Add("37", "37");
            d.Add("38", "38");
            d.Add("39", "39");
            d.Add("40", "40");
            d.Add("41", "41");
            d.Add("42", "42");
            d.Add("43", "43");
            d.Add("44", "44");
            d.Add("45", "45");
            d.Add("46", "46");
            d.Add("47", "47");
            d.Add("48", "48");
            d.Add("49", "49");
            d.Add("50", "50");
            d.Add("51", "51");
            d.Add("52", "52");
            d.Add("53", "53");
            d.Add("54", "54");
            d.Add("55", "55");
            d.Add("56", "56");
            d.Add("57", "57");
            d.Add("58", "58");
            d.Add("59", "59");
            d.Add("60", "60");
            d.Add("61", "61");
            d.Add("62", "62");
            d.Add("63", "63");
            d.Add("64", "64");
            d.Add("65", "65");
            d.Add("66", "66");
            d.Add("67", "67");
            d.Add("68", "68");
            d.Add("69", "69");
            d.Add("70", "70");
            d.Add("71", "71");
            d.Add("72", "72");
            d.Add("73", "73");
            d.Add("74", "74");
            d.Add("75", "75");
            d.Add("76", "76");
            d.Add("77", "77");
            d.Add("78", "78");
            d.Add("79", "79");
            d.Add("80", "80");
            d.Add("81", "81");
            d.Add("82", "82");
            d.Add("83", "83");
            d.Add("84", "84");
            d.Add("85", "85");
            d.Add("86", "86");
            d.Add("87", "87");
            d.Add("88", "88");
            d.Add("89", "89");
            d.Add("90", "90");
            d.Add("91", "91");
            d.Add("92", "92");
            d.Add("93", "93");
            d.Add("94", "94");
            d.Add("95", "95");
            d.Add("96", "96");
            d.Add("97", "97");
            d.Add("98", "98");
            d.Add("99", "99");

            return d;
        }

        /// <summary>
        /// Builds 18 entries per language: the prompt under the empty key and 17 profession codes.
        /// </summary>
        public static Dictionary<string, string> GetProfession(String langTag)
        {
            Dictionary<String, String> d = new Dictionary<String, String>();

            switch (langTag)
            {
                case "EN":
                    // Every branch adds the codes in the same order, from ADVOCATE to OTHER, so
                    // the options appear in one fixed order in all languages and only the text
                    // changes.
                    d.Add("", PROFESSION_1_EN);
                    d.Add("ADVOCATE", PROFESSION_2_EN);
                    d.Add("TRAVEL_AGENT", PROFESSION_3_EN);
                    d.Add("DENTIST", PROFESSION_4_EN);
                    d.Add("ENGINEER", PROFESSION_5_EN);
                    d.Add("PHARMACEUTICAL", PROFESSION_6_EN);
                    d.Add("SPEECH_THERAPIST", PROFESSION_7_EN);
                    d.Add("DOCTOR", PROFESSION_8_EN);
                    d.Add("MECHANIC", PROFESSION_9_EN);
                    d.Add("MUSICIAN", PROFESSION_10_EN);
                    d.Add("NUTRICIANIST", PROFESSION_11_EN);
                    d.Add("PROFESSOR", PROFESSION_12_EN);
                    d.Add("PROGRAMMER", PROFESSION_13_EN);
                    d.Add("POLICE", PROFESSION_14_EN);
                    d.Add("PSYCHOLOGIST", PROFESSION_15_EN);
                    d.Add("AUDIO_TECHNICIAN", PROFESSION_16_EN);
                    d.Add("SALESMAN", PROFESSION_17_EN);
                    d.Add("OTHER", PROFESSION_18_EN);
                    break;
                case "PT":
                    d.Add("", PROFESSION_1_PT);
                    d.Add("ADVOCATE", PROFESSION_2_PT);
                    d.Add("TRAVEL_AGENT", PROFESSION_3_PT);
                    d.Add("DENTIST", PROFESSION_4_PT);
                    d.Add("ENGINEER", PROFESSION_5_PT);
                    d.Add("PHARMACEUTICAL", PROFESSION_6_PT);
                    d.Add("SPEECH_THERAPIST", PROFESSION_7_PT);
                    d.Add("DOCTOR", PROFESSION_8_PT);
                    d.Add("MECHANIC", PROFESSION_9_PT);
                    d.Add("MUSICIAN", PROFESSION_10_PT);
                    d.Add("NUTRICIANIST", PROFESSION_11_PT);
                    d.Add("PROFESSOR", PROFESSION_12_PT);
                    d.Add("PROGRAMMER", PROFESSION_13_PT);
                    d.Add("POLICE", PROFESSION_14_PT);
                    d.Add("PSYCHOLOGIST", PROFESSION_15_PT);
                    d.Add("AUDIO_TECHNICIAN", PROFESSION_16_PT);
                    d.Add("SALESMAN", PROFESSION_17_PT);
                    d.Add("OTHER", PROFESSION_18_PT);
                    break;
                case "ES":
                    d.Add("", PROFESSION_1_ES);
                    d.Add("ADVOCATE", PROFESSION_2_ES);
                    d.Add("TRAVEL_AGENT", PROFESSION_3_ES);
                    d.Add("DENTIST", PROFESSION_4_ES);
                    d.Add("ENGINEER", PROFESSION_5_ES);
                    d.Add("PHARMACEUTICAL", PROFESSION_6_ES);
                    d.Add("SPEECH_THERAPIST", PROFESSION_7_ES);
                    d.Add("DOCTOR", PROFESSION_8_ES);
                    d.Add("MECHANIC", PROFESSION_9_ES);
                    d.Add("MUSICIAN", PROFESSION_10_ES);
                    d.Add("NUTRICIANIST", PROFESSION_11_ES);
                    d.Add("PROFESSOR", PROFESSION_12_ES);
                    d.Add("PROGRAMMER", PROFESSION_13_ES);
                    d.Add("POLICE", PROFESSION_14_ES);
                    d.Add("PSYCHOLOGIST", PROFESSION_15_ES);
                    d.Add("AUDIO_TECHNICIAN", PROFESSION_16_ES);
                    d.Add("SALESMAN", PROFESSION_17_ES);
                    d.Add("OTHER", PROFESSION_18_ES);
                    break;
                case "FR":
                    d.Add("", PROFESSION_1_FR);
                    d.Add("ADVOCATE", PROFESSION_2_FR);
                    d.Add("TRAVEL_AGENT", PROFESSION_3_FR);
                    d.Add("DENTIST", PROFESSION_4_FR);
                    d.Add("ENGINEER", PROFESSION_5_FR);
                    d.Add("PHARMACEUTICAL", PROFESSION_6_FR);
                    d.Add("SPEECH_THERAPIST", PROFESSION_7_FR);
                    d.Add("DOCTOR", PROFESSION_8_FR);
                    d.Add("MECHANIC", PROFESSION_9_FR);
                    d.Add("MUSICIAN", PROFESSION_10_FR);
                    d.Add("NUTRICIANIST", PROFESSION_11_FR);
                    d.Add("PROFESSOR", PROFESSION_12_FR);
                    d.Add("PROGRAMMER", PROFESSION_13_FR);
                    d.Add("POLICE", PROFESSION_14_FR);
                    d.Add("PSYCHOLOGIST", PROFESSION_15_FR);
                    d.Add("AUDIO_TECHNICIAN", PROFESSION_16_FR);
                    d.Add("SALESMAN", PROFESSION_17_FR);
                    d.Add("OTHER", PROFESSION_18_FR);
                    break;
                default:
                    throw new Exception();
            }

            return d;
        }

        /* Localized Tags */
        public static String AlreadyUsingHGTag(String langTag)
        {
            // Handles all four tags; any other value, including null, returns ALREADY_USE_PT
            // rather than throwing.
            switch (langTag)
            {
                case "EN":
                    return ALREADY_USE_EN;
                case "PT":
                    return ALREADY_USE_PT;
                case "ES":
                    return ALREADY_USE_ES;
                case "FR":
                    return ALREADY_USE_FR;
            }

            return ALREADY_USE_PT;
        }

        public static String RegisterFormHeading(String langTag)
        {
            // The FR case returns HG_REG_HEADING_EN, so FR users see the English heading, and an
            // unmatched tag gets the PT heading.
            switch (langTag)
            {
                case "EN":
                    return HG_REG_HEADING_EN;
                case "PT":
                    return HG_REG_HEADING_PT;
                case "ES":
                    return HG_REG_HEADING_ES;
                case "FR":
                    return HG_REG_HEADING_EN;
            }

            return HG_REG_HEADING_PT;
        }

        public static String UserPrivacyStmt(String langTag)
        {
            // The FR case returns PRIVACY_TAG_PT, and the EN case returns PRIVACY_TAG_EN, which
            // holds the same text.
            switch (langTag)
            {
                case "EN":
                    return PRIVACY_TAG_EN;
                case "PT":
                    return PRIVACY_TAG_PT;
                case "ES":
                    return PRIVACY_TAG_ES;
                case "FR":
                    return PRIVACY_TAG_PT;
            }

            return PRIVACY_TAG_PT;
        }

        public static String SubscriptionEmailTag(String langTag)
        {
            // Any unmatched tag, such as "DE" or null, returns R_EMAIL_EN here, unlike the other
            // lookups, which return the PT text.
            switch (langTag)
            {
                case "EN":
                    return R_EMAIL_EN;
                case "PT":
                    return R_EMAIL_PT;
                case "ES":
                    return R_EMAIL_ES;
                case "FR":
                    return R_EMAIL_FR;
            }

            return R_EMAIL_EN;
        }

        public static String FirstNameTag(String langTag)
        {
            // Only PT, ES and EN are matched. FR and anything else fall through to the PT text;
            // for example, "FR" yields "Primeiro Nome".
            switch (langTag)
            {
                case "PT":
                    return FIRST_NAME_TAG_PT;
                case "ES":
                    return FIRST_NAME_TAG_ES;
                case "EN":
                    return FIRST_NAME_TAG_EN;
            }

            return FIRST_NAME_TAG_PT;
        }


        public static String LastNameTag(String langTag)
        {
            // Same three-tag matching as FirstNameTag; FR yields "Sobrenome".
            switch (langTag)
            {
                case "PT":
                    return LAST_NAME_TAG_PT;
                case "ES":
                    return LAST_NAME_TAG_ES;
                case "EN":
                    return LAST_NAME_TAG_EN;
            }

            return LAST_NAME_TAG_PT;
        }

        public static String EmailAddressTag(String langTag)
        {
            // FR and unknown tags get EMAIL_TAG_PT.
            switch (langTag)
            {
                case "PT":
                    return EMAIL_TAG_PT;
                case "ES":
                    return EMAIL_TAG_ES;
                case "EN":
                    return EMAIL_TAG_EN;
            }

            return EMAIL_TAG_PT;
        }


        public static String ConfirmEmailAddressTag(String langTag)
        {
            // FR and unknown tags get CONFIRM_EMAIL_TAG_PT.
            switch (langTag)
            {
                case "PT":
                    return CONFIRM_EMAIL_TAG_PT;
                case "ES":
                    return CONFIRM_EMAIL_TAG_ES;
                case "EN":
                    return CONFIRM_EMAIL_TAG_EN;
            }

            return CONFIRM_EMAIL_TAG_PT;
        }


        public static String PasswordTag(String langTag)
        {
            // FR and unknown tags get PASSWORD_TAG_PT.
            switch (langTag)
            {
                case "PT":
                    return PASSWORD_TAG_PT;
                case "ES":
                    return PASSWORD_TAG_ES;
                case "EN":
                    return PASSWORD_TAG_EN;
            }

            return PASSWORD_TAG_PT;
        }


        public static String ConfirmPasswordTag(String langTag)
        {
            // FR and unknown tags get CONFIRM_PASSWORD_TAG_PT.
            switch (langTag)
            {
                case "PT":
                    return CONFIRM_PASSWORD_TAG_PT;
                case "ES":
                    return CONFIRM_PASSWORD_TAG_ES;
                case "EN":
                    return CONFIRM_PASSWORD_TAG_EN;
            }

            return CONFIRM_PASSWORD_TAG_PT;
        }

        public static String AgeTag(String langTag)
        {
            // For FR this returns "Idade" while GetAgeContent uses "Age" as the FR prompt, so the
            // FR label and the first FR option differ.
            switch (langTag)
            {
                case "PT":
                    return AGE_PT;
                case "ES":
                    return AGE_ES;
                case "EN":
                    return AGE_EN;
            }

            return AGE_PT;
        }

        public static String GenderTag(String langTag)
        {
            // For PT, ES and EN this equals the empty-key entry of GetGender. For FR it returns
            // "Sexo", while GetGender("FR") uses "Sexe".
            switch (langTag)
            {
                case "PT":
                    return GENDER_1_PT;
                case "ES":
                    return GENDER_1_ES;
                case "EN":
                    return GENDER_1_EN;
            }

            return GENDER_1_PT;
        }

        public static String ProfessionTag(String langTag)
        {
            // For FR this returns PROFESSION_1_PT, while GetProfession("FR") uses PROFESSION_1_FR
            // as its prompt.
            switch (langTag)
            {
                case "PT":
                    return PROFESSION_1_PT;
                case "ES":
                    return PROFESSION_1_ES;
                case "EN":
                    return PROFESSION_1_EN;
            }

            return PROFESSION_1_PT;
        }

        public static String HGPurposeTag(String langTag)
        {
            // For FR this returns PURPOSE_1_PT, while GetPurpose("FR") uses PURPOSE_1_FR as its
            // prompt.
            switch (langTag)
            {
                case "PT":
                    return PURPOSE_1_PT;
                case "ES":
                    return PURPOSE_1_ES;
                case "EN":
                    return PURPOSE_1_EN;
            }

            return PURPOSE_1_PT;
        }

        public static String EmailAlreadyRegisteredMsg(String langTag)
        {
            // No FR message exists, so FR and unknown tags get the PT text.
            switch (langTag)
            {
                case "PT":
                    return EMAIL_ALREADY_REGISTERED_MSG_PT;
                case "ES":
                    return EMAIL_ALREADY_REGISTERED_MSG_ES;
                case "EN":
                    return EMAIL_ALREADY_REGISTERED_MSG_EN;
            }

            return EMAIL_ALREADY_REGISTERED_MSG_PT;
        }


        public static String InvalidEmailAddressMsg(String langTag)
        {
            // Falls back to INVALID_EMAIL_ADDRESS_MSG_PT for FR and unknown tags.
            switch (langTag)
            {
                case "PT":
                    return INVALID_EMAIL_ADDRESS_MSG_PT;
                case "ES":
                    return INVALID_EMAIL_ADDRESS_MSG_ES;
                case "EN":
                    return INVALID_EMAIL_ADDRESS_MSG_EN;
            }

            return INVALID_EMAIL_ADDRESS_MSG_PT;
        }

        public static String RequestProcessingErrorMsg(String langTag)
        {
            // Same fallback rule: FR and unknown tags get the PT message.
            switch (langTag)
            {
                case "PT":
                    return REQUEST_PROCESSING_ERROR_MSG_PT;
                case "ES":
                    return REQUEST_PROCESSING_ERROR_MSG_ES;
                case "EN":
                    return REQUEST_PROCESSING_ERROR_MSG_EN;
            }

            return REQUEST_PROCESSING_ERROR_MSG_PT;
        }

        public static String RegisterSuccessMsg(String langTag)
        {
            // FR and unknown tags get REGISTERED_SUCCESS_MSG_PT.
            switch (langTag)
            {
                case "PT":
                    return REGISTERED_SUCCESS_MSG_PT;
                case "ES":
                    return REGISTERED_SUCCESS_MSG_ES;
                case "EN":
                    return REGISTERED_SUCCESS_MSG_EN;
            }

            return REGISTERED_SUCCESS_MSG_PT;
        }


        public static String BackButtonTag(String langTag)
        {
            // Matches PT, ES and EN only; FR returns BACK_BUTTON_TAG_PT, so BACK_BUTTON_TAG_FR is
            // not read here.
            switch (langTag)
            {
                case "PT":
                    return BACK_BUTTON_TAG_PT;
                case "ES":
                    return BACK_BUTTON_TAG_ES;
                case "EN":
                    return BACK_BUTTON_TAG_EN;
            }

            return BACK_BUTTON_TAG_PT;
        }
    }
}
