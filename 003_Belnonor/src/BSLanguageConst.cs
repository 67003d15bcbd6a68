/*
 * Names the four two-letter language tags; their values equal the literals that every text lookup
 * compares against.
 */
namespace Belnonor
{
    public class BSLanguageConst
    {
        public const string PORTUGUESE_LANGUAGE_TAG = "PT";
        public const string ENGLISH_LANGUAGE_TAG = "EN";
        public const string SPANISH_LANGUAGE_TAG = "ES";
        public const string FRENCH_LANGUAGE_TAG = "FR";
    }
}
