/*
 * Defines data-contract types for a user's account details and their usage records, so that a
 * DataContractSerializer exchanges only the public properties. UserInfo holds name, language and
 * email strings, an expiry flag with a DDay counter, link and version strings, and lists of
 * BannerItem and UsageInfo. Each UsageInfo pairs a Right and a Left LRInfo with a timestamp
 * string. The types only store values: every property is a plain get/set over its backing field,
 * with no validation or shared state.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Belnonor
{
    /// <summary>
    /// Only members marked DataMember are serialized, and each is written under its property name.
    /// Renaming a property changes the wire format, but renaming a backing field does not.
    /// </summary>
    [DataContract]
    public class UserInfo
    {
        #region Private variables

        private string firstName = null;
        private string lastName = null;
        private string languageID = null;
        /// <summary>
        /// Starts as true, so a newly constructed UserInfo counts as expired until a caller sets
        /// IsExpired to false.
        /// </summary>
        private bool isExpired = true;
        private int param_DDay = 0;

        private string email = null;

        private string usageURLLink = null;
        private string versionOnServer = null;
        /// <summary>
        /// Both lists start null rather than empty, and no property creates them, so readers must
        /// check for null before iterating.
        /// </summary>
        private List<BannerItem> bannerInfo = null;
        private List<UsageInfo> hgUsageData = null;
        /// <summary>
        /// Stored and serialized as an int, not a bool.
        /// </summary>
        private int newsLetterSub = 0;
        #endregion
        #region Public properties
        [DataMember]
        public string FirstName
        {
            get
            {
                return this.firstName;
            }
            set
            {
                this.firstName = value;
            }
        }
        [DataMember]
        public string LastName
        {
            get
            {
                return this.lastName;
            }
            set
            {
                this.lastName = value;
            }
        }
        [DataMember]
        public string LanguageId
        {
            get
            {
                return this.languageID;
            }
            set
            {
                this.languageID = value;
            }
        }
        [DataMember]
        public bool IsExpired
        {
            get
            {
                return this.isExpired;
            }
            set
            {
                this.isExpired = value;
            }
        }
        [DataMember]
        public int DDay
        {
            get
            {
                return this.param_DDay;
            }
            set
            {
                this.param_DDay = value;
            }
        }

        [DataMember]
        public string Email
        {
            get { return this.email; }
            set { this.email = value; }
        }

        [DataMember]
        public string UsageURLLink
        {
            get { return this.usageURLLink; }
            set { this.usageURLLink = value; }
        }

        [DataMember]
        public string VersionOnServer
        {
            get { return this.versionOnServer; }
            set { this.versionOnServer = value; }
        }

        [DataMember]
        public List<BannerItem> BannerInfo
        {
            get { return this.bannerInfo; }
            set { this.bannerInfo = value; }
        }

        [DataMember]
        public List<UsageInfo> HgUsageData
        {
            get { return this.hgUsageData; }
            set { this.hgUsageData = value; }
        }

        [DataMember]
        public int NewsLetterSubscription
        {
            get { return this.newsLetterSub; }
            set { this.newsLetterSub = value; }
        }

        #endregion Public properties

        #region Constructors
        /// <summary>
        /// Repeats the field initializers' values. DataContractSerializer builds instances without
        /// running constructors or field initializers, so after deserialization a missing IsExpired
        /// comes back false rather than true.
        /// </summary>
        public UserInfo()
        {
            this.param_DDay = 0;
            this.isExpired = true;
        }
        #endregion
    }

    /// <summary>
    /// One usage record: LRInfo values for the right and left sides plus a timestamp kept as a raw
    /// string, with no parsing or format check here.
    /// </summary>
    [DataContract]
    public class UsageInfo
    {
        LRInfo rightInfo;
        LRInfo leftInfo;
        string timestamp;

        [DataMember]
        public LRInfo Right
        {
            get { return this.rightInfo; }
            set { this.rightInfo = value; }
        }

        [DataMember]
        public LRInfo Left
        {
            get { return this.leftInfo; }
            set { this.leftInfo = value; }
        }

        [DataMember]
        public string Timestamp
        {
            get { return this.timestamp; }
            set { this.timestamp = value; }
        }
    }
}
