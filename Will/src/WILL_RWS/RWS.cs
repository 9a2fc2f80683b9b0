namespace WILL_RWS {
    using System.Configuration;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client of the registration service: the members that the start and the set-up guide call.
    /// Its address is the appSettings key "WILL_RWS.RWS" unless a caller sets Url.
    /// </summary>
    [WebServiceBinding(Name = "RWSSoap", Namespace = "http://www.register.example/")]
    public class RWS : SoapHttpClientProtocol {

        public WillHeader WillHeaderValue;

        public RWS() {
            string url = ConfigurationManager.AppSettings["WILL_RWS.RWS"];
            if (url != null) {
                this.Url = url;
            }
        }

        [SoapHeader("WillHeaderValue")]
        [SoapDocumentMethod("http://www.register.example/New310SetInfo2", RequestNamespace = "http://www.register.example/", ResponseNamespace = "http://www.register.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] New310SetInfo2(string Domain, string WebIP, string Title, string Admin, string Email, string Version, string Description, string Keywords, string FootInformation, bool Online) {
            object[] results = this.Invoke("New310SetInfo2", new object[] { Domain, WebIP, Title, Admin, Email, Version, Description, Keywords, FootInformation, Online });
            return ((string[])(results[0]));
        }

        [SoapHeader("WillHeaderValue")]
        [SoapDocumentMethod("http://www.register.example/New310SetRegist", RequestNamespace = "http://www.register.example/", ResponseNamespace = "http://www.register.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] New310SetRegist(string SoftNum, string Domain, string Company, string City1, string City2, string MasterName, string MasterTel) {
            object[] results = this.Invoke("New310SetRegist", new object[] { SoftNum, Domain, Company, City1, City2, MasterName, MasterTel });
            return ((string[])(results[0]));
        }

        [SoapHeader("WillHeaderValue")]
        [SoapDocumentMethod("http://www.register.example/New310SetStep", RequestNamespace = "http://www.register.example/", ResponseNamespace = "http://www.register.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void New310SetStep(int Step) {
            this.Invoke("New310SetStep", new object[] { Step });
        }

        [SoapHeader("WillHeaderValue")]
        [SoapDocumentMethod("http://www.register.example/New310UpdateVer2", RequestNamespace = "http://www.register.example/", ResponseNamespace = "http://www.register.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void New310UpdateVer2(string Domain, string Version, string Kind) {
            this.Invoke("New310UpdateVer2", new object[] { Domain, Version, Kind });
        }

        [SoapHeader("WillHeaderValue")]
        [SoapDocumentMethod("http://www.register.example/New310GetDomainInfo", RequestNamespace = "http://www.register.example/", ResponseNamespace = "http://www.register.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.Data.DataSet New310GetDomainInfo(string Domain, ref string MNum) {
            object[] results = this.Invoke("New310GetDomainInfo", new object[] { Domain, MNum });
            MNum = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
    }

    /// <summary>
    /// The SOAP header that carries the service's user name and password with every call.
    /// </summary>
    [XmlType(Namespace = "http://www.register.example/")]
    [XmlRoot(Namespace = "http://www.register.example/", IsNullable = false)]
    public class WillHeader : SoapHeader {

        public string Username;

        public string Password;
    }
}
