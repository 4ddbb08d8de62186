/*
 * A SOAP client for the content delivery web service: one call lists the profiles a user
 * subscribes to, and the other asks whether a given version of an object is current. Each call
 * aims the proxy at the delivery page under the shared base address, passes its arguments to the
 * inherited Invoke and casts the first item of the wrapped response.
 */
namespace ALVAZA.ContentDeliveryProxy {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ContentDeliverServiceSoap", Namespace="http://tempuri.org/")]
    public class ContentDeliverService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each call takes the address from the [WebService] BaseUrl setting as it is at that
        /// moment, so a change in the options reaches the shared proxy too.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/tcRequestToGetSubscribedProfileList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Profile[] tcRequestToGetSubscribedProfileList(string userId) {
            // As in the author proxy, a base address without a trailing slash would run into the
            // page name.
            this.Url = TcHandlerStatus.Instance()._WebStatus._BaseUrl + "ContentDeliverService.asmx";
            object[] results = this.Invoke("tcRequestToGetSubscribedProfileList", new object[] {
                        userId});
            return ((Profile[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/tcIsVersionUptoDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool tcIsVersionUptoDate(ObjectTypes objectType, string masterId, int version) {
            this.Url = TcHandlerStatus.Instance()._WebStatus._BaseUrl + "ContentDeliverService.asmx";
            // XmlSerializer sends the ObjectTypes value as the name of its enum member.
            object[] results = this.Invoke("tcIsVersionUptoDate", new object[] {
                        objectType,
                        masterId,
                        version});
            // The reply is cast straight to bool.
            return ((bool)(results[0]));
        }
    }
}
