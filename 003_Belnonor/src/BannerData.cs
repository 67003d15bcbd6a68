/*
 * Data-contract types for a banner feed. BannerData holds a list of BannerItem entries, each
 * pairing an image URL with a link, plus a separate usage link. Only the properties marked
 * DataMember are read and written by data-contract serializers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Belnonor
{
    [DataContract]
    public class BannerData
    {        
        #region Class Variables

        /// <summary>
        /// _images is the backing field of BannerInfo.
        /// </summary>
        private List<BannerItem> _images;
        private string _usageUrlLink;

        #endregion

        #region Constructor

        /// <summary>
        /// A data-contract deserializer does not run this constructor, so after deserialization
        /// BannerInfo is null if the member is absent from the input.
        /// </summary>
        public BannerData()
        {
            BannerInfo = new List<BannerItem>();
        }

        #endregion

        #region Properties 
        [DataMember]
        public List<BannerItem> BannerInfo
        {
            get { return _images; }
            set { _images = value; }
        }

        [DataMember]
        public string UsageURLLink
        {
            get { return _usageUrlLink; }
            set { _usageUrlLink = value; }
        }

        #endregion
    }

    [DataContract]
    public class BannerItem
    {
        #region Class Variables

        private string _imageLink;
        private string _imageUrl;

        #endregion

        #region Properties

        [DataMember]
        public string ImageLink
        {
            get { return _imageLink; }
            set { _imageLink = value; }
        }

        [DataMember]
        public string ImageUrl
        {
            get { return _imageUrl; }
            set { _imageUrl = value; }
        }

        #endregion
    }
}
