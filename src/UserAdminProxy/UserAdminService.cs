namespace ALVAZA.UserAdminProxy {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserAdminServiceSoap", Namespace="http://tempuri.org/")]
    public class UserAdminService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The call takes the address from the [WebService] BaseUrl setting as it is at that
        /// moment, so a change in the options reaches the shared proxy too.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/tcSignIn", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserStatus tcSignIn(string userName, string password) {
            this.Url = TcHandlerStatus.Instance()._WebStatus._BaseUrl + "UserAdminService.asmx";
            object[] results = this.Invoke("tcSignIn", new object[] {
                        userName,
                        password});
            return ((UserStatus)(results[0]));
        }
    }
}
