/*
 * Static helpers for a DNS reachability check with retries, a license-expiry threshold and a
 * string encoding of the selected items' levels.
 */
using System.Linq;
using System.Net;

namespace Belnonor
{
    internal class BSUtils
    {
        public const int BS_EXPIRY_DDAY = 7;
        public const int BSREFRESHCOUNT = 5;


        /// <summary>
        /// Makes up to BSREFRESHCOUNT (5) DNS lookups with no delay between them and returns true
        /// at the first success; any exception counts as a failed attempt.
        /// </summary>
        public static bool IsInternetConnection()
        {
            bool isInternetConnnection = false;
            int i = 0;

            while (i < BSREFRESHCOUNT && !isInternetConnnection)
            {
                try
                {
                    Dns.GetHostEntry("www.vendor-site.example");
                    isInternetConnnection = true;
                }
                catch
                {
                    i++;
                    isInternetConnnection = false;
                }
            }
            return isInternetConnnection;
        }

        /// <summary>
        /// With BS_EXPIRY_DDAY at 7, a dDay of 6 gives true and a dDay of 7 gives false.
        /// </summary>
        public static bool IsLicenseGettingExpired(int dDay)
        {
              return dDay < BS_EXPIRY_DDAY;
        }

        public static string UserDataDbrStr(BS9Index bs9Index)
        {
            string retStr = "";

            if (bs9Index.SelectedItems.Count > 0)
            {
                // Writes each item as its one-based index, a dash, its Dbr and an underscore, then
                // drops the final underscore; for example, indexes 0 and 4 with Dbr 3 and 5 give
                // "1-3_5-5".
                retStr = bs9Index.SelectedItems.Aggregate(retStr, (current, temp) => current + string.Format("{0}-{1}_", temp.Index + 1, temp.Dbr));
                retStr = retStr.Substring(0, retStr.Length - 1);
            }
            return retStr;
        }
    }    
}
