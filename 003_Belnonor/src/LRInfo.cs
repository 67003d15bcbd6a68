/*
 * A data contract of nine integer members, Index1 to Index9, each serialized as a DataMember. No
 * value is checked or constrained here, so any int is stored and serialized as it is.
 */
using System.Runtime.Serialization;
namespace Belnonor
{
    [DataContract]
    public class LRInfo
    {
        #region Properties

        /// <summary>
        /// Auto-properties start at 0. A member missing from deserialized input also stays 0, so an
        /// unset value cannot be told apart from a real 0.
        /// </summary>
        [DataMember]
        public int Index1
        {
            get;
            set;
        }
        [DataMember]
        public int Index2
        {
            get;
            set;
        }
        [DataMember]
        public int Index3
        {
            get;
            set;
        }
        [DataMember]
        public int Index4
        {
            get;
            set;
        }
        [DataMember]
        public int Index5
        {
            get;
            set;
        }
        [DataMember]
        public int Index6
        {
            get;
            set;
        }
        [DataMember]
        public int Index7
        {
            get;
            set;
        }
        [DataMember]
        public int Index8
        {
            get;
            set;
        }
        [DataMember]
        public int Index9
        {
            get;
            set;
        }

        #endregion
    }
}
