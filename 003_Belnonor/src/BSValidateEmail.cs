/*
 * Checks an email address in two steps: it first converts the domain after the '@' to its ASCII
 * form with IdnMapping, then matches the whole string against an address pattern, ignoring case.
 * Null, empty or failed input returns false.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Belnonor
{
    internal class BSValidateEmail
    {
        public static bool IsValid(string strIn)
        {
            bool retVal = false;

            if (String.IsNullOrEmpty(strIn)) return false;

            // Use IdnMapping class to convert Unicode domain names. 
            try
            {
                // The match starts at the first '@' and takes the rest of the string. If
                // DomainMapper fails, the domain is replaced with an empty string, so the '@' is
                // dropped too and the later pattern check fails.
                strIn = Regex.Replace(strIn, @"(@)(.+)$", DomainMapper, RegexOptions.None);

                // Return true if strIn is in valid e-mail format. 
                if (!string.IsNullOrEmpty(strIn))
                {
                    if (Regex.IsMatch(strIn, @"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$",
                      RegexOptions.IgnoreCase))
                    {
                        string[] strTemp = strIn.Split('@');
                        string domainName = strTemp[1];
                        retVal = true;
                    }

                }
            }
            catch (ArgumentException)
            {
                // Regex calls can throw ArgumentException, and that case reports the address as
                // invalid.
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Group 1 is the '@' and group 2 the domain; GetAscii turns a non-ASCII domain into its
        /// "xn--" form and throws ArgumentException on a domain it cannot convert.
        /// </summary>
        private static string DomainMapper(Match match)
        {
            // IdnMapping class with default property values. 
            try
            {
                IdnMapping idn = new IdnMapping();

                string domainName = match.Groups[2].Value;
                domainName = idn.GetAscii(domainName);
                return match.Groups[1].Value + domainName;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }
    }
}
