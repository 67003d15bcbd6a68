/*
 * Maps a two-letter language tag to the text of the application's general prompts and notices:
 * update checks, the internet-connection request, stop and quit confirmations, licence expiry, an
 * invalid CD key, the introduction page and the volume notice. Every public method runs the same
 * chain, comparing the tag with "PT", "ES", "FR" and "EN" by case-sensitive ordinal equality. It
 * returns the first matching constant, or English for any other tag. The class holds only
 * constants, so calls are independent and can come in any order, and BSLocale owns one instance
 * and forwards its stored tag to it. A null tag throws NullReferenceException on the first
 * comparison.
 */
using System;
using System.Linq;

namespace Belnonor
{
    /// <summary>
    /// The class is declared without an access modifier, so it is internal to this assembly.
    /// </summary>
    class BSGAMessages
    {

        /// <summary>
        /// Each message is stored as four constants, one per language tag, and each group is read
        /// by exactly one method below.
        /// </summary>
        private const string BS_GA_UPD_MSG_UTODATE_PT = "O software está atualizado.";
        private const string BS_GA_UPD_MSG_UTODATE_EN = "The software is up-to-date.";
        private const string BS_GA_UPD_MSG_UTODATE_ES = "El software fue actualizado.";
        private const string BS_GA_UPD_MSG_UTODATE_FR = "Le logiciel est mis à jour.";

        /// <summary>
        /// The update prompts end in a question and split onto a second line at the embedded "\n",
        /// which follows a trailing space on the first line.
        /// </summary>
        private const string BS_GA_UPD_MSG_UPDATE_PT = "A versão atualizada do software está disponível, \nvocê quer atualizar?";
        private const string BS_GA_UPD_MSG_UPDATE_EN = "The software updated version is available, \nDo you want to update?";
        private const string BS_GA_UPD_MSG_UPDATE_ES = "El software de la versión actualizada está disponible, \n¿Desea actualizar?";
        private const string BS_GA_UPD_MSG_UPDATE_FR = "Le logiciel version mise à jour est disponible, \nvoulez-vous mettre à jour?";

        private const string BS_INTERNET_CONN_TEXT_PT = "Por favor, conecte à Internet.";
        private const string BS_INTERNET_CONN_TEXT_EN = "Please connect to Internet.";
        private const string BS_INTERNET_CONN_TEXT_ES = "Por favor, conéctese a Internet.";
        private const string BS_INTERNET_CONN_TEXT_FR = "S'il vous plaît vous connecter à Internet.";

        /// <summary>
        /// The stop confirmation is worded as a question in all four languages and asks only about
        /// ceasing to use the program.
        /// </summary>
        private const string BS_HEADPHONE_OFF_MSG_PT = "Tem certeza que deseja interromper o uso do programa?";
        private const string BS_HEADPHONE_OFF_MSG_EN = "Are you sure you want to stop using the program?";
        private const string BS_HEADPHONE_OFF_MSG_ES = "¿Seguro de que deseas para parada usando el programa?";
        private const string BS_HEADPHONE_OFF_MSG_FR = "Etes-vous sûr que vous voulez to arrêt en utilisant le programme?";

        /// <summary>
        /// The quit confirmation names the application in each language's own wording.
        /// </summary>
        private const string BS_EXIT_APP_MSG_PT = "Tem certeza de que deseja sair do Hearing Guardian?";
        private const string BS_EXIT_APP_MSG_EN = "Are you sure you want to quit Hearing Guardian?";
        private const string BS_EXIT_APP_MSG_ES = "¿Está seguro de que desea salir del Guardián de Audición?";
        private const string BS_EXIT_APP_MSG_FR = "Êtes-vous sûr de vouloir quitter Gardien d'audience?";

        /// <summary>
        /// The licence-expiry prompt puts the question about renewing on its own line via "\n".
        /// </summary>
        private const string BS_LICENSE_EXP_MSG_PT = "O prazo do Hearing Guardian não está acabando.\nVocê deseja renovar agora?";
        private const string BS_LICENSE_EXP_MSG_EN = "The Hearing Guardian license is expiring. \nWould you like to renew the license now?";
        private const string BS_LICENSE_EXP_MSG_ES = "El plazo del Hearing Guardian está terminando. \n¿Usted desea renovar ahora?";
        private const string BS_LICENSE_EXP_MSG_FR = "La licence Gardien audience vient à expiration. \nVoulez-vous de renouveler la licence maintenant?";

        /// <summary>
        /// The invalid-key texts also break onto a second line that asks for another attempt.
        /// </summary>
        private const string BS_INVALID_CD_KEY_MSG_PT = "O CD-Key inserido está incorreto.\nPor favor tente novamente.";
        private const string BS_INVALID_CD_KEY_MSG_EN = "The inserted key is incorrect. \nPlease enter a valid key.";
        private const string BS_INVALID_CD_KEY_MSG_ES = "El CD-Key insertado está incorrecto. \nPor favor intente nuevamente.";
        private const string BS_INVALID_CD_KEY_MSG_FR = "La clé insérée est incorrect. \nVeuillez entrer une clé valide.";


        /// <summary>
        /// The introduction paragraphs are single long strings with no line breaks, so any wrapping
        /// has to come from whatever displays them.
        /// </summary>
        private const string BS_INTRO_TXT_MSG_PT = "Hearing Guardian é uma solução inteligente para proteger e melhorar a sua sensibilidade auditiva. Você pode facilmente testar e gerenciar a sua audição escutando os sinais acústicos do programa. Os sinais sonoros personalizados do software são formados por tons de frequência e amplitude moduladas de ruído de banda estreita. A largura de banda de freqüência de um sinal é de 1 / 3 oitava. Para melhorar e proteger a sua sensibilidade auditiva, baixe e instale o Hearing Guardian. Aproveite!";
        private const string BS_INTRO_TXT_MSG_EN = "Hearing Guardian is an intelligent solution to protect and enhance your hearing sensitivity. You can easily test and manage your hearing by listening to acoustic signals from the program. Customized sound signals of Hearing Guardian consist of frequency-modulated tones and amplitude-modulated narrow band noise. The frequency bandwidth of a signal is 1/3 octave (1 Bark). To enhance and protect your hearing sensitivity, enjoy your hearing keeper Hearing Guardian!";
        private const string BS_INTRO_TXT_MSG_ES = "Hearing Guardian es una solución inteligente para proteger y mejorar su sensibilidad auditiva. Usted puede fácilmente medir y manejar su sensibilidad auditiva al escuchar las señales acústicas del programa. Las señales de sonido personalizadas del Guardian de la Audición consisten em tonos modulados por frequencias, y en ruidos de banda estrecha de amplitud moderada. El ancho de banda de frecuencia de la señal es de 1/3 de octavo. Mejore y proteja su sensibilidad auditiva con Hearing Guardian!";
        private const string BS_INTRO_TXT_MSG_FR = "Hearing Guardian est une solution intelligente pour protéger et améliorer leur sensibilité auditive. Vous pouvez facilement tester et gérer votre audition à l'écoute des signaux acoustiques du programme. Les signaux sonores sont formées sur mesure de fréquence et d'amplitude ton logiciel bruit modulé à bande étroite. La largeur de bande d'un signal de fréquence est 1/3 d'octave. Afin d'améliorer et de protéger leur sensibilité auditive, téléchargez et installez audience Guardição. Amusez-vous!";

        /// <summary>
        /// One heading constant per language tag, read only by introductionTxtHeadingMsg.
        /// </summary>
        private const string BS_INTRO_TXT_HD_PT = "Hearing Guardian";
        private const string BS_INTRO_TXT_HD_EN = "Hearing Guardian";
        private const string BS_INTRO_TXT_HD_ES = "Hearing Guardian";
        private const string BS_INTRO_TXT_HD_FR = "Hearing Guardian";

        /// <summary>
        /// These notice texts are read by volumeSetMsg below.
        /// </summary>
        private const string BS_VOLUME_SET_MSG_PT = "O volume do sistema foi ajustado para esta sessão.";
        private const string BS_VOLUME_SET_MSG_EN = "The system volume has been set for this session.";
        private const string BS_VOLUME_SET_MSG_ES = "El volumen del sistema fue ajustado para esta sesión.";
        private const string BS_VOLUME_SET_MSG_FR = "Le volume du système a été réglé pour cette session.";

        /// <summary>
        /// Returns the up-to-date notice. For example, "ES" yields the Spanish sentence, while
        /// "EN", "en" or "" all yield "The software is up-to-date.".
        /// </summary>
        public string gaUpdMsgUptoDate(string langTag)
        {
            // Tags are tested in a fixed order and the final else makes English the default, so
            // the method never returns null.
            if (langTag.Equals("PT"))
                return BS_GA_UPD_MSG_UTODATE_PT;
            else if (langTag.Equals("ES"))
                return BS_GA_UPD_MSG_UTODATE_ES;
            else if (langTag.Equals("FR"))
                return BS_GA_UPD_MSG_UTODATE_FR;
            else if (langTag.Equals("EN"))
                return BS_GA_UPD_MSG_UTODATE_EN;
            else
                return BS_GA_UPD_MSG_UTODATE_EN;
        }
        /// <summary>
        /// Returns the prompt offering an update, or English when the tag is not one of the four
        /// known values.
        /// </summary>
        public string gaUpdMsgUpdWarning(string langTag)
        {
            if (langTag.Equals("PT"))
                return BS_GA_UPD_MSG_UPDATE_PT;
            else if (langTag.Equals("ES"))
                return BS_GA_UPD_MSG_UPDATE_ES;
            else if (langTag.Equals("FR"))
                return BS_GA_UPD_MSG_UPDATE_FR;
            else if (langTag.Equals("EN"))
                return BS_GA_UPD_MSG_UPDATE_EN;
            else
                return BS_GA_UPD_MSG_UPDATE_EN;
        }

        /// <summary>
        /// Returns the request to connect to the Internet in the tag's language.
        /// </summary>
        public string internetConnTagMsg(string langTag)
        {
            if (langTag.Equals("PT"))
                return BS_INTERNET_CONN_TEXT_PT;
            else if (langTag.Equals("ES"))
                return BS_INTERNET_CONN_TEXT_ES;
            else if (langTag.Equals("FR"))
                return BS_INTERNET_CONN_TEXT_FR;
            else if (langTag.Equals("EN"))
                return BS_INTERNET_CONN_TEXT_EN;
            else
                return BS_INTERNET_CONN_TEXT_EN;
        }

        /// <summary>
        /// Returns the question asking whether to stop using the program, in the tag's language or
        /// in English.
        /// </summary>
        public string headPhoneOffMsg(string langTag)
        {
            if (langTag.Equals("PT"))
                return BS_HEADPHONE_OFF_MSG_PT;
            else if (langTag.Equals("ES"))
                return BS_HEADPHONE_OFF_MSG_ES;
            else if (langTag.Equals("FR"))
                return BS_HEADPHONE_OFF_MSG_FR;
            else if (langTag.Equals("EN"))
                return BS_HEADPHONE_OFF_MSG_EN;
            else
                return BS_HEADPHONE_OFF_MSG_EN;
        }
        /// <summary>
        /// Returns the quit confirmation: "FR" gives the French sentence, and an unknown tag gives
        /// the English one.
        /// </summary>
        public string exitGAMessage(string langTag)
        {
            if (langTag.Equals("PT"))
                return BS_EXIT_APP_MSG_PT;
            else if (langTag.Equals("ES"))
                return BS_EXIT_APP_MSG_ES;
            else if (langTag.Equals("FR"))
                return BS_EXIT_APP_MSG_FR;
            else if (langTag.Equals("EN"))
                return BS_EXIT_APP_MSG_EN;
            else
                return BS_EXIT_APP_MSG_EN;
        }

        /// <summary>
        /// Returns the licence-expiry prompt asking whether to renew now.
        /// </summary>
        public string licenseExpMessage(string langTag)
        {
            if (langTag.Equals("PT"))
                return BS_LICENSE_EXP_MSG_PT;
            else if (langTag.Equals("ES"))
                return BS_LICENSE_EXP_MSG_ES;
            else if (langTag.Equals("FR"))
                return BS_LICENSE_EXP_MSG_FR;
            else if (langTag.Equals("EN"))
                return BS_LICENSE_EXP_MSG_EN;
            else
                return BS_LICENSE_EXP_MSG_EN;
        }

        /// <summary>
        /// Returns the incorrect-key message. The tag check is case-sensitive, so "Pt" gets English
        /// rather than Portuguese.
        /// </summary>
        public string invalidCDKeyMsg(string langTag)
        {
            if (langTag.Equals("PT"))
                return BS_INVALID_CD_KEY_MSG_PT;
            else if (langTag.Equals("ES"))
                return BS_INVALID_CD_KEY_MSG_ES;
            else if (langTag.Equals("FR"))
                return BS_INVALID_CD_KEY_MSG_FR;
            else if (langTag.Equals("EN"))
                return BS_INVALID_CD_KEY_MSG_EN;
            else
                return BS_INVALID_CD_KEY_MSG_EN;
        }

        /// <summary>
        /// Returns the long introduction paragraph for the tag.
        /// </summary>
        public string introductionTxtMsg(string langTag)
        {
            if (langTag.Equals("PT"))
                return BS_INTRO_TXT_MSG_PT;
            else if (langTag.Equals("ES"))
                return BS_INTRO_TXT_MSG_ES;
            else if (langTag.Equals("FR"))
                return BS_INTRO_TXT_MSG_FR;
            else if (langTag.Equals("EN"))
                return BS_INTRO_TXT_MSG_EN;
            else
                return BS_INTRO_TXT_MSG_EN;
        }

        /// <summary>
        /// Returns the introduction heading. All four constants hold the same text, so every tag,
        /// known or not, gives the same heading.
        /// </summary>
        public string introductionTxtHeadingMsg(string langTag)
        {
            if (langTag.Equals("PT"))
                return BS_INTRO_TXT_HD_PT;
            else if (langTag.Equals("ES"))
                return BS_INTRO_TXT_HD_ES;
            else if (langTag.Equals("FR"))
                return BS_INTRO_TXT_HD_FR;
            else if (langTag.Equals("EN"))
                return BS_INTRO_TXT_HD_EN;
            else
                return BS_INTRO_TXT_HD_EN;
        }

        /// <summary>
        /// Tells the user that the program set the system volume when the session began.
        /// </summary>
        public string volumeSetMsg(string langTag)
        {
            // Uses the same PT, ES, FR, EN test order as the other lookups, and "EN" and any other
            // tag both resolve to the English notice.
            if (langTag.Equals("PT"))
                return BS_VOLUME_SET_MSG_PT;
            else if (langTag.Equals("ES"))
                return BS_VOLUME_SET_MSG_ES;
            else if (langTag.Equals("FR"))
                return BS_VOLUME_SET_MSG_FR;
            else if (langTag.Equals("EN"))
                return BS_VOLUME_SET_MSG_EN;
            else
                return BS_VOLUME_SET_MSG_EN;
        }

    }
}
