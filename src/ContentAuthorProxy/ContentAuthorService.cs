/*
 * A SOAP client for the content author web service with two calls: one fetches a profile archive
 * for a profile, user and location as a FileInfomation, and the other uploads a profile's zip
 * bytes with its id, name, user and location and returns nothing. Both calls point the proxy at
 * the service page under the shared base address, then hand their arguments to the inherited
 * Invoke, which does the HTTP and XML work.
 */
namespace ALVAZA.ContentAuthorProxy {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ContentAuthorServiceSoap", Namespace="http://tempuri.org/")]
    public class ContentAuthorService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each call takes the address from the [WebService] BaseUrl setting as it is at that
        /// moment, so a change in the options reaches the shared proxy too.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/tcRequestToSynchronizeMyProfileFromManGo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileInfomation tcRequestToSynchronizeMyProfileFromManGo(string profileId, string userId, string location) {
            // The page name is appended with no separator, so the base address must end in a
            // slash.
            this.Url = TcHandlerStatus.Instance()._WebStatus._BaseUrl + "ContentAuthorService.asmx";
            // Invoke pairs the array items with the method's parameters by position, so their
            // order must match the signature.
            object[] results = this.Invoke("tcRequestToSynchronizeMyProfileFromManGo", new object[] {
                        profileId,
                        userId,
                        location});
            // The wrapped response holds the return value as its first item.
            return ((FileInfomation)(results[0]));
        }
        
        /// <summary>
        /// The zip bytes go on the wire as base64 text, as the parameter's XmlElement DataType
        /// asks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/tcRequestToSynchronizeUpdatedProfileToManGo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void tcRequestToSynchronizeUpdatedProfileToManGo([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] zipData, string profileId, string profileName, string userId, string location) {
            this.Url = TcHandlerStatus.Instance()._WebStatus._BaseUrl + "ContentAuthorService.asmx";
            // Nothing is returned; a SOAP fault from the service comes back as an exception from
            // Invoke.
            this.Invoke("tcRequestToSynchronizeUpdatedProfileToManGo", new object[] {
                        zipData,
                        profileId,
                        profileName,
                        userId,
                        location});
        }
    }
}
