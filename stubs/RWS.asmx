<%@ WebService Language="C#" Class="RWS" %>
// Stand-in for the maker's registration service, which can't be had: it answers the calls that
// the site's RWS client makes, and always refuses. A registration or information call gets
// "False", a domain look-up finds nothing, and a step or version report is refused with a SOAP fault.
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://www.register.example/")]
[WebServiceBinding(Name = "RWSSoap", Namespace = "http://www.register.example/")]
public class RWS : WebService
{
    private static readonly string[] Refused = new string[] { "False" };

    [WebMethod]
    public string[] New310SetInfo2(string Domain, string WebIP, string Title, string Admin, string Email, string Version, string Description, string Keywords, string FootInformation, bool Online)
    {
        return Refused;
    }

    [WebMethod]
    public string[] New310SetRegist(string SoftNum, string Domain, string Company, string City1, string City2, string MasterName, string MasterTel)
    {
        return Refused;
    }

    [WebMethod]
    public DataSet New310GetDomainInfo(string Domain, ref string MNum)
    {
        DataSet found = new DataSet();
        DataTable domains = found.Tables.Add("Table");
        foreach (string column in new string[] { "Domain", "Step", "RegTxt", "AlertTxt", "RegisterCode", "SoftNum", "SoftVer", "BeginTime", "RegTime", "RanNum" })
            domains.Columns.Add(column, typeof(string));
        return found;
    }

    [WebMethod]
    public void New310SetStep(int Step)
    {
        throw new SoapException("Refused", SoapException.ClientFaultCode);
    }

    [WebMethod]
    public void New310UpdateVer2(string Domain, string Version, string Kind)
    {
        throw new SoapException("Refused", SoapException.ClientFaultCode);
    }
}
