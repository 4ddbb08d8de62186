/*
 * One entry of the subscribed-profile list; XmlSerializer fills the public fields from the
 * response elements of the same names.
 */
namespace ALVAZA.ContentDeliveryProxy {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Profile {
        
        public string ProfileId;
        
        public string ProfileName;
        
        public string ProfileAuthor;
        
        /// <summary>
        /// Read from an XML dateTime element.
        /// </summary>
        public System.DateTime ProfileLastUpdatedDate;
        
        public int ProfileVersion;
        
        /// <summary>
        /// Handed back unchanged to the download call.
        /// </summary>
        public string ProfileLocation;
    }
}
