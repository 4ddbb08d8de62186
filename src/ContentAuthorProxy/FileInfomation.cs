namespace ALVAZA.ContentAuthorProxy {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class FileInfomation {
        
        /// <summary>
        /// The archive's file name; empty when nothing came back.
        /// </summary>
        public string Name;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FileContent;
    }
}
