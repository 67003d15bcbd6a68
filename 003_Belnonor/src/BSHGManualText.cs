/*
 * Supplies the two caption lines of the manual and video-tutorial prompt in Portuguese, English or
 * Spanish, chosen by a language tag. Both lookups match "EN", "PT" and "ES" exactly and return the
 * Portuguese text for any other value, null included, because a string switch on null falls to
 * default.
 */
namespace Belnonor
{
    public class BSHGManualText
    {
        #region Line 1
        private const string MANUAL_TAG_1_PT = "APRENDA COMO USAR";
        private const string MANUAL_TAG_1_EN = "LEARN HOW TO USE";
        private const string MANUAL_TAG_1_ES = "APRENDA A USAR";
        #endregion
        #region Line 2
        private const string MANUAL_TAG_2_PT = "ASSISTA O VÍDEO TUTORIAL";
        private const string MANUAL_TAG_2_EN = "WATCH THE VIDEO TUTORIAL";
        private const string MANUAL_TAG_2_ES = "VEA EL VIDEO INSTRUCCIONAL";
        #endregion

        /// <summary>
        /// The match is case-sensitive, so "en" returns "APRENDA COMO USAR" rather than the English
        /// text.
        /// </summary>
        static public string ManualTag1(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return MANUAL_TAG_1_EN;
                case "PT":
                    return MANUAL_TAG_1_PT;
                case "ES":
                    return MANUAL_TAG_1_ES;
                default:
                    return MANUAL_TAG_1_PT;
            }
        }

        /// <summary>
        /// Pairs with ManualTag1 and uses the same tags and the same fallback.
        /// </summary>
        static public string ManualTag2(string langTag)
        {
            switch (langTag)
            {
                case "EN":
                    return MANUAL_TAG_2_EN;
                case "PT":
                    return MANUAL_TAG_2_PT;
                case "ES":
                    return MANUAL_TAG_2_ES;
                default:
                    return MANUAL_TAG_2_PT;
            }
        }
    }
}
