namespace Will_NoIIS_Controler.WILL_UWS {
    using System;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// The SOAP header that carries the service's user name and password with every call.
    /// </summary>
    [XmlType(Namespace="http://www.updates.example/")]
    [XmlRoot(Namespace="http://www.updates.example/", IsNullable=false)]
    public class WillHeader : SoapHeader {

        public string Username;

        public string Password;
    }

    /// <summary>
    /// What an asynchronous call of the service hands to its completed event: the call's results.
    /// </summary>
    public class UWSCompletedEventArgs : AsyncCompletedEventArgs {

        private object[] results;

        internal UWSCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public object[] Results {
            get {
                this.RaiseExceptionIfNecessary();
                return this.results;
            }
        }
    }

    public delegate void New310GetNewVerCompletedEventHandler(object sender, New310GetNewVerCompletedEventArgs e);

    public class New310GetNewVerCompletedEventArgs : UWSCompletedEventArgs {

        internal New310GetNewVerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetSiteNewVersionCompletedEventHandler(object sender, GetSiteNewVersionCompletedEventArgs e);

    public class GetSiteNewVersionCompletedEventArgs : UWSCompletedEventArgs {

        internal GetSiteNewVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetNewVersion3CompletedEventHandler(object sender, GetNewVersion3CompletedEventArgs e);

    public class GetNewVersion3CompletedEventArgs : UWSCompletedEventArgs {

        internal GetNewVersion3CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetNewFullVersion3CompletedEventHandler(object sender, GetNewFullVersion3CompletedEventArgs e);

    public class GetNewFullVersion3CompletedEventArgs : UWSCompletedEventArgs {

        internal GetNewFullVersion3CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void UpdateSoftCompletedEventHandler(object sender, UpdateSoftCompletedEventArgs e);

    public class UpdateSoftCompletedEventArgs : UWSCompletedEventArgs {

        internal UpdateSoftCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void UpdateSitePackCompletedEventHandler(object sender, UpdateSitePackCompletedEventArgs e);

    public class UpdateSitePackCompletedEventArgs : UWSCompletedEventArgs {

        internal UpdateSitePackCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetAllTemplate2CompletedEventHandler(object sender, GetAllTemplate2CompletedEventArgs e);

    public class GetAllTemplate2CompletedEventArgs : UWSCompletedEventArgs {

        internal GetAllTemplate2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void DownOneTemplateCompletedEventHandler(object sender, DownOneTemplateCompletedEventArgs e);

    public class DownOneTemplateCompletedEventArgs : UWSCompletedEventArgs {

        internal DownOneTemplateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetNewVersion2CompletedEventHandler(object sender, GetNewVersion2CompletedEventArgs e);

    public class GetNewVersion2CompletedEventArgs : UWSCompletedEventArgs {

        internal GetNewVersion2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetNewFullVersion2CompletedEventHandler(object sender, GetNewFullVersion2CompletedEventArgs e);

    public class GetNewFullVersion2CompletedEventArgs : UWSCompletedEventArgs {

        internal GetNewFullVersion2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetNewVersionCompletedEventHandler(object sender, GetNewVersionCompletedEventArgs e);

    public class GetNewVersionCompletedEventArgs : UWSCompletedEventArgs {

        internal GetNewVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetNewFullVersionCompletedEventHandler(object sender, GetNewFullVersionCompletedEventArgs e);

    public class GetNewFullVersionCompletedEventArgs : UWSCompletedEventArgs {

        internal GetNewFullVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void GetAllTemplateCompletedEventHandler(object sender, GetAllTemplateCompletedEventArgs e);

    public class GetAllTemplateCompletedEventArgs : UWSCompletedEventArgs {

        internal GetAllTemplateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
}
