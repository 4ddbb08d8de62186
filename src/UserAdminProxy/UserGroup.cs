/*
 * Plain data holder of two strings and a DateTime, mapped by XmlTypeAttribute to a fixed XML
 * namespace.
 */
namespace ALVAZA.UserAdminProxy {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserGroup {
        
        public string UserId;
        
        public string GroupId;
        
        public System.DateTime AssignDate;
    }
}
