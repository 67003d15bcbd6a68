/*
 * Wraps the form-encoded HTTP POST calls the app makes to its account service: registration,
 * login, password and profile changes, language and usage updates, support messages, sync and
 * banner retrieval, plus a plain image download. Each public method builds a NameValueCollection
 * from field-name constants, App values and its arguments, then hands it to one of two paths.
 * PostData sends the fields and maps the outcome to an HttpStatusCode, which the int-returning
 * methods pass on as a number, or it sends them without waiting. Synchonize and GetBannerInfo go
 * through CallBelnonorServerSync, which retries GetData until a non-empty body arrives, and then
 * deserialize that body from JSON.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;
using System.Drawing;
using System.Threading;

namespace Belnonor
{
    public class ServiceClient
    {
        private const String LOGIN_URL = "https://service.example/bsadmin/HG/verifyCredentials_12.php";
        private const String REGISTER_USER_URL = "https://www.service.example/bsadmin/HG/registeruserHG_12.php";
        private const String USAGEDATA_URL = "http://www.service.example/bsadmin/HG/updateHGUsageData_12.php";
        private const String UPDATE_LANGUAGE_URL = "http://www.service.example/bsadmin/HG/updateHGLanguage_12.php";
        private const String SYNCHRONIZE_URL = "http://www.service.example/bsadmin/HG/HGSynchronize_12.php";
        private const String BS_UPDATEINFO_URL = "http://www.service.example/bsadmin/HG/updateHGUsrInfo_12.php";
        private const String BS_TECH_SUPPORT_URL = "http://www.service.example/bsadmin/techsupport/techsupportHG.php";
        private const String BANNERINFO_URL = "http://service.example/bsadmin/HG/HGDownloadBanner_12.php";
        private const String CHANGE_PASSWORD_URL = "https://service.example/bsadmin/HG/changepassword_12.php";
        
        /// <summary>
        /// These are the form field names the service reads; each public method sends only the
        /// fields its endpoint expects.
        /// </summary>
        private const String BS_HGTOKEN_TAG = "HGTOKEN";
        private const String BS_DISTRIBUTOR_TAG = "distributorcode";
        private const String BS_EMAIL_TAG = "email";
        private const String BS_FIRSTNAME_TAG = "fn";
        private const String BS_LASTNAME_TAG = "ln";
        private const String BS_PASSWORD_TAG = "p";
        private const String BS_LOGIN_TAG = "l";
        private const String BS_OLD_PASSWORD_TAG = "op";
        private const String BS_NEW_PASSWORD_TAG = "np";
        private const String BS_NOTIFICATION_FLAG_TAG = "notif";
        private const String BS_GENDER_TAG = "gender";
        private const String BS_AGE_TAG = "age";
        private const String BS_PROFESSION_TAG = "profession";
        private const String BS_HG_PURPOSE_TAG = "hgpurpose";
        private const String BS_ALREADY_USING_TAG = "alreadyusinghg";
        private const String BS_HG_VERSION_TAG = "hgversion";
        private const String BS_OS_TYPE_TAG = "ostype";
        private const String BS_LANGUAGEID_TAG = "languageID";
        private const String BS_SUBSCRIBE_TAG = "subscribe";
        private const String BS_LEFT_USGDATA = "Left";
        private const String BS_RIGHT_USGDATA = "Right";

        /// <summary>
        /// Each operation sends its own value in the HGTOKEN field; the support and banner requests
        /// send no token.
        /// </summary>
        private const String HGTOKEN_SYNC = "SYNC_TOKEN_PLACEHOLDER";
        private const String HGTOKEN_REGISTER = "REGISTER_TOKEN_PLACEHOLDER";
        private const String HGTOKEN_ADDUSAGEDATA = "USAGEDATA_TOKEN_PLACEHOLDER";
        private const String HGTOKEN_UPDDISPLANG = "LANGUAGE_TOKEN_PLACEHOLDER";
        private const String HGTOKEN_UPDUSRINFO= "USERINFO_TOKEN_PLACEHOLDER";
        private const String HGTOKEN_CHANGEPASSWORD = "CHANGEPASSWORD_TOKEN_PLACEHOLDER";
        private const String HGTOKEN_LOGIN = "LOGIN_TOKEN_PLACEHOLDER";
        private const String BS_OSTYPE_VALUE = "Windows";

        private const String BS_TECH_SUPPORT_NAME = "n";
        private const String BS_TECH_SUPPORT_EMAIL = "e";
        private const String BS_TECH_SUPPORT_MESSAGE = "m";
        private const String BS_TECH_SUPPORT_HG = "t";

        /// <summary>
        /// Sends all profile fields plus App.HgVersion, the fixed OS value and App.DistributorId in
        /// one synchronous post. It returns the HTTP status as an int, for example 200 on success
        /// or 503 when no response came back.
        /// </summary>
        public int RegisterUser(string fName, string lName, string emailId, string password, string gender,
                                             string lang, string age, string profession, string hgpurpose,
                                             string alreadyusingha, string subscribe)
        {
            var postDt = new NameValueCollection
                           {
                               { BS_HGTOKEN_TAG, HGTOKEN_REGISTER},
                               { BS_FIRSTNAME_TAG, fName},
                               { BS_LASTNAME_TAG, lName},
                               { BS_EMAIL_TAG, emailId},
                               { BS_PASSWORD_TAG, password},
                               { BS_GENDER_TAG, gender},
                               { BS_AGE_TAG, age},
                               { BS_PROFESSION_TAG, profession},
                               { BS_HG_PURPOSE_TAG, hgpurpose},
                               { BS_ALREADY_USING_TAG, alreadyusingha},
                               { BS_LANGUAGEID_TAG, lang},
                               { BS_HG_VERSION_TAG, App.HgVersion},
                               { BS_OS_TYPE_TAG,BS_OSTYPE_VALUE},
                               { BS_SUBSCRIBE_TAG, subscribe},
                               { BS_DISTRIBUTOR_TAG, App.DistributorId}
                           };

            var httpStatusCode = PostData(REGISTER_USER_URL, postDt, true);
            return (int)httpStatusCode;
        }

        // Authenticate user
        public int Login(String emailId, String pass)
        {
            var postDt = new NameValueCollection
                           {
                               { BS_HGTOKEN_TAG,HGTOKEN_LOGIN},
                               { BS_PASSWORD_TAG, pass},
                               { BS_LOGIN_TAG, emailId}
                           };
            // The email goes under the login field "l" here, not under the email field used by the
            // other requests.
            var httpStatusCode = PostData(LOGIN_URL, postDt, true);
            return (int)httpStatusCode;
        }

        // Change Password
        public int ChangePassword(String emailId, String oldPass, String newPass)
        {
            var postDt = new NameValueCollection
                               {
                               { BS_HGTOKEN_TAG,HGTOKEN_CHANGEPASSWORD},
                               { BS_OLD_PASSWORD_TAG, oldPass},
                               { BS_NEW_PASSWORD_TAG, newPass},
                               { BS_EMAIL_TAG, emailId}
                           };
            var httpStatusCode = PostData(CHANGE_PASSWORD_URL, postDt, true);
            return (int)httpStatusCode;
        }

        // Update user info
		public int UpdateProfile(String emailId, String fName, String lName)
        {
            var postDt = new NameValueCollection
                           {
                                {BS_HGTOKEN_TAG, HGTOKEN_UPDUSRINFO},
                                { BS_EMAIL_TAG, emailId},
                                { BS_FIRSTNAME_TAG, fName},
                                { BS_LASTNAME_TAG, lName}
                           };

            var httpStatusCode = PostData(BS_UPDATEINFO_URL, postDt, true);
            return (int)httpStatusCode;
        }

		// Sync up users information
        public UserInfo Synchonize()
        {
            // Stays null when no body arrives after all retries, so callers must handle a null
            // UserInfo.
            UserInfo syncData = null;
            var postDt = new NameValueCollection
                           {
                               { BS_HGTOKEN_TAG, HGTOKEN_SYNC},
                               { BS_EMAIL_TAG, App.EmailId},
                               { BS_OS_TYPE_TAG, BS_OSTYPE_VALUE},
                               { BS_DISTRIBUTOR_TAG, App.DistributorId}
                           };

			var responseString = CallBelnonorServerSync(postDt, SYNCHRONIZE_URL);
            if (!string.IsNullOrEmpty(responseString))
            {
                // The decoded text is turned back into UTF-8 bytes for the serializer; ReadObject
                // has no handler around it, so a malformed body throws out of this method.
                var memStrm = new MemoryStream(UTF8Encoding.UTF8.GetBytes(responseString));
                var deser = new DataContractJsonSerializer(typeof(UserInfo));
                syncData = deser.ReadObject(memStrm) as UserInfo;
            }
            return syncData;
        } 

        //Update language id
        public void UpdateLanguage(String languageId)
        {
            var postDt = new NameValueCollection
                           {
                               { BS_HGTOKEN_TAG, HGTOKEN_UPDDISPLANG},
                               { BS_EMAIL_TAG, App.EmailId},
                               { BS_LANGUAGEID_TAG, languageId}
                           };

			// Sends without waiting: no status is returned, and App.EmailId must already be set.
			CallBelnonorServerAsynchonize(postDt, UPDATE_LANGUAGE_URL);
        }

		// Update usage statistics
        public void UpdateUsageData(String leftData, String rightData)
        {
			var postDt = new NameValueCollection
							{
								{ BS_HGTOKEN_TAG, HGTOKEN_ADDUSAGEDATA},
								{ BS_EMAIL_TAG, App.EmailId},
								{ BS_LEFT_USGDATA, leftData},
								{ BS_RIGHT_USGDATA, rightData}
							};

			CallBelnonorServerAsynchonize(postDt, USAGEDATA_URL);
        }

        // Send feedback for HG.
        public int PostSuportetecnico(string name, string email, string message)
        {
            // Unlike the other requests, this one carries no HGTOKEN field, and the "t" field
            // always holds the constant "HG".
            var postDt = new NameValueCollection
            {
                { BS_TECH_SUPPORT_NAME, name},
                { BS_TECH_SUPPORT_MESSAGE, message},
                { BS_TECH_SUPPORT_HG, "HG"},
                { BS_TECH_SUPPORT_EMAIL, email}
            };

            return (int)PostData(BS_TECH_SUPPORT_URL, postDt, true);
        }

        //Banner Information
        public BannerData GetBannerInfo()
        {
            BannerData bannerData = null;
            // The distributor code is the only field sent, so which banner comes back depends only
            // on App.DistributorId.
            var postDt = new NameValueCollection
                           {
                               { BS_DISTRIBUTOR_TAG, App.DistributorId}
                           };

            var responseString = CallBelnonorServerSync(postDt, BANNERINFO_URL);
            if (!string.IsNullOrEmpty(responseString))
            {
                var memStrm = new MemoryStream(UTF8Encoding.UTF8.GetBytes(responseString));
                var deser = new DataContractJsonSerializer(typeof(BannerData));
                bannerData = deser.ReadObject(memStrm) as BannerData;
            }
            return bannerData;
        }

        private string CallBelnonorServerSync(NameValueCollection sendData, string urlRef)
		{
			// An empty collection returns null without contacting the server; both callers treat
			// null and empty alike through IsNullOrEmpty.
			if (sendData.Count <= 0) return null;

			string responseString = string.Empty;
			int count = 0;
			// Makes up to 5 attempts and stops at the first non-empty body. The sleep follows
			// every attempt, including a successful one, so a first-try success still waits 200
			// ms. Five failures add about 1 s plus request time and then return an empty string.
			while (string.IsNullOrEmpty(responseString) && count < 5)
			{
				responseString = GetData(urlRef, sendData);
				count++;
				Thread.Sleep(200);
			}
			return responseString;
			
		}

		private void CallBelnonorServerAsynchonize(NameValueCollection sendData, string urlRef)
		{
			if (sendData.Count <= 0) return;

			PostData(urlRef, sendData, false);
		}

        /// <summary>
        /// Does not throw: RequestData yields null on failure, GetString(null) then throws, and the
        /// catch turns that into an empty string, which makes the retry loop try again.
        /// </summary>
        private String GetData(String url, NameValueCollection parameter)
        {
            var responseString = string.Empty;
            try
            {
                var response = RequestData(url, parameter);
                // Code page 28591 maps each byte to one character, so the text keeps one character
                // per response byte.
                var enc = Encoding.GetEncoding(28591);
                responseString = enc.GetString(response);
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetData error: {0}", ex.Message);
            }
			
            return responseString;
        }

        /// <summary>
        /// Returns the raw response body, or null if the request fails for any reason.
        /// </summary>
        private byte[] RequestData(String url, NameValueCollection parameter)
        {
            byte[] responseArray = null;
            try
            {
                var webClient = new BsWebClient();
                webClient.Headers["Content-Type"] = "application/x-www-form-urlencoded";

                responseArray = webClient.UploadValues(url, "POST", parameter);
                
            }
            catch (Exception ex)
            {
                Console.WriteLine("RequestData error: {0}", ex.Message);
            }
            return responseArray;
        }

        /// <summary>
        /// Only WebException is caught here, so any other exception propagates to the caller.
        /// </summary>
        private HttpStatusCode PostData(String url, NameValueCollection parameter, bool isSync)
        {
            var httpStatus = HttpStatusCode.OK;
            var webClient = new BsWebClient();
            webClient.Headers["Content-Type"] = "application/x-www-form-urlencoded";
            try
            {
                if (isSync)
                {
                    webClient.UploadValues(new Uri(url), "POST", parameter);
                    // On the synchronous path, the status is read through BsWebClient.StatusCode
                    // after the upload completes.
                    httpStatus = webClient.StatusCode();
                }
                else
                {
                    // The asynchronous path returns at once with the status still OK; the outcome
                    // is never observed, so UpdateLanguage and UpdateUsageData get no failure
                    // signal.
                    webClient.UploadValuesAsync(new Uri(url), "POST", parameter);
                }
            }
            catch (WebException ex)
            {
                Console.WriteLine("PostData error: {0}", ex.Message);
                // An HTTP error reply keeps its own status, so a 401 or 500 is returned as is;
                // with no response at all, such as a refused connection, the result is
                // ServiceUnavailable (503).
                var response = (HttpWebResponse)ex.Response;
                if (response != null)
                {
                    httpStatus = response.StatusCode;
                }
                else
                {
                    httpStatus = HttpStatusCode.ServiceUnavailable;
                }
            }
            return httpStatus;
        } 

        /// <summary>
        /// Returns null on any failure, including a body that Image.FromStream cannot read as an
        /// image.
        /// </summary>
        public Image DownloadImage(String url)
        {
            Image rV = null;
            try
            {
                var webClient = new BsWebClient();
                webClient.Headers["Content-Type"] = "application/x-www-form-urlencoded";
                var rawVal = webClient.DownloadData(url);
                // The stream stays open: the image reads from it for as long as it is used.
                rV = Image.FromStream(new MemoryStream(rawVal));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
             
            return rV;
        }
    }
}
