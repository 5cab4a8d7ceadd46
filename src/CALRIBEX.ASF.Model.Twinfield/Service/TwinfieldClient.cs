/*
 * Wraps the Twinfield SOAP web services behind one logged-in session. Each constructor sets up a
 * shared HTTPS binding and then logs in, storing the session ID and the cluster base address that
 * later calls reuse. Search goes through the finder service. GetDefinition, GetData,
 * GetBookingLines and ProcessXml send XML commands through the processxml service. A new SOAP
 * client is built for each call from the stored binding and a URL made by GetUrl, so a login must
 * have succeeded first; both constructors ensure this by calling Login last.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Services.Protocols;
using System.Security;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using CALRIBEX.ASF.Config;
using CALRIBEX.ASF.Model.Twinfield.Config;

namespace CALRIBEX.ASF.Model.Twinfield.Service
{
    public class TwinfieldClient : IDisposable
    {
        /// <summary>
        /// Session ID from the logon header; it is copied into the header of every later request.
        /// </summary>
        private string _sessionID;
        /// <summary>
        /// Base address returned by logon; GetUrl appends service paths to it.
        /// </summary>
        private string _cluster;
        private BasicHttpBinding _binding;

        /// <summary>
        /// Builds "{cluster}/webservices/{serviceName}", so "finder.asmx" becomes the cluster
        /// address followed by "/webservices/finder.asmx".
        /// </summary>
        private string GetUrl(string serviceName)
        {
            return string.Format("{0}/webservices/{1}", _cluster, serviceName);
        }

        public TwinfieldClient(string organisation, string username, string password)
        {
            // This sets TLS 1.2 for the whole process, not only for this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            _binding = new BasicHttpBinding();
            _binding.Security.Mode = BasicHttpSecurityMode.Transport;
            // HTTPS protects the transport, but the service authenticates by session ID, so no
            // HTTP client credential is sent.
            _binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            // Both limits are raised to int.MaxValue so large browse results are not rejected by
            // the default quotas.
            _binding.MaxReceivedMessageSize = int.MaxValue;
            _binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            this.Login(organisation, username, password);
        }

        public TwinfieldClient()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            _binding = new BasicHttpBinding();
            _binding.Security.Mode = BasicHttpSecurityMode.Transport;
            _binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            _binding.MaxReceivedMessageSize = int.MaxValue;
            _binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            Model.Twinfield.Config.Twinfield config = Configuration.Load<Model.Twinfield.Config.Twinfield>();
            string organisation = config.Organisation;
            string username = config.Username;
            string password = config.Password;
            // All three values must be non-empty; otherwise the constructor throws before any
            // network call.
            if (string.IsNullOrEmpty(organisation) || string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                throw new ArgumentException("Account information not found in the configuration file.");
            }
            this.Login(organisation, username, password);
        }

        /// <summary>
        /// Always throws. Only the fault's "message" detail text is passed on, as a
        /// TwinfieldException.
        /// </summary>
        private void HandleError(SoapException ex)
        {
            string message = ex.Detail.SelectSingleNode("message").InnerText;
            string code = ex.Detail.SelectSingleNode("code").InnerText;
            string source = ex.Detail.SelectSingleNode("source").InnerText;

            throw new TwinfieldException(message);
        }

        private void Login(string organisation, string username, string password)
        {
            try
            {
                // A configured LoginUrl takes precedence; the built-in session endpoint is used
                // only when it is null.
                string loginUrl = Configuration.Load<Model.Twinfield.Config.Twinfield>().LoginUrl ?? "https://login.twinfield.com/webservices/session.asmx";
                Service.Session.SessionSoapClient client =
                    new Session.SessionSoapClient(_binding, new EndpointAddress(loginUrl));
                Session.LogonAction action;
                string cluster;
                Session.LogonResult result;
                Session.Header header = client.Logon(username, password, organisation, out result, out action, out cluster);
                // A null header means the logon was refused. This exception is not a
                // SoapException, so it passes the catch below unchanged.
                if (header == null)
                    throw new TwinfieldAuthenticationException();
                _sessionID = header.SessionID;
                _cluster = cluster;
            }
            catch (SoapException ex)
            {
                this.HandleError(ex);
            }
        }

        private Service.Finder.FinderData Search(string type, string[][] options, string searchString)
        {
            Service.Finder.Header header = new Service.Finder.Header();
            header.SessionID = _sessionID;
            Service.Finder.FinderData data;
            string urlString = GetUrl("finder.asmx");
            Service.Finder.FinderSoapClient client = new Service.Finder.FinderSoapClient(_binding, new EndpointAddress(urlString));
            client.Search(header, type, searchString, 0, 1, 0, options, out data);
            return data;
        }

        public XmlNode GetDefinition(string code)
        {
            Service.ProcessXml.Header header = new Service.ProcessXml.Header();
            header.SessionID = _sessionID;

            string urlString = GetUrl("processxml.asmx");
            Service.ProcessXml.ProcessXmlSoapClient client = new Service.ProcessXml.ProcessXmlSoapClient(_binding, new EndpointAddress(urlString));
            // The code is XML-escaped so characters such as '<' or '&' cannot break the request
            // document.
            string xml = string.Format("<read><type>browse</type><code>{0}</code></read>", SecurityElement.Escape(code));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return client.ProcessXmlDocument(header, doc);
        }

        /// <summary>
        /// Column ids count up from 0 in enumeration order. For example, code "020" with fields
        /// "a","b" gives &lt;columns code="020"&gt;&lt;column
        /// id="0"&gt;&lt;field&gt;a&lt;/field&gt;…&lt;/column&gt;&lt;column
        /// id="1"&gt;…&lt;/column&gt;&lt;/columns&gt;. Every column is marked visible. With no
        /// columns the request is just an empty columns element.
        /// </summary>
        public XmlNode GetData(string code, IEnumerable<string> columns)
        {
            string xml = string.Format("<columns code=\"{0}\">", SecurityElement.Escape(code));
            int i = 0;
            foreach (string field in columns)
            {
                xml += string.Format("<column id=\"{0}\"><field>{1}</field><visible>true</visible></column>", i, SecurityElement.Escape(field));
                i++;
            }
            xml += "</columns>";
            return this.ProcessXml(xml);
        }

        public Service.Finder.FinderData GetDimensions(int level, string searchString)
        {
            string[][] options = new string[][]
            {
                new string[] {
                    "level",
                    level.ToString()
                }
            };
            return this.Search(FinderType.DIMENSIONS, options, searchString);
        }

        public Service.Finder.FinderData GetDimensionTypes(string searchString)
        {
            return this.Search(FinderType.DIMENSION_TYPES, null, searchString);
        }

        public Service.Finder.FinderData GetTransactionTypes(string searchString)
        {
            return this.Search("TRS", null, searchString);
        }

        public XmlNode ProcessXml(string xml)
        {
            Service.ProcessXml.Header header = new Service.ProcessXml.Header();
            header.SessionID = _sessionID;
            string urlString = GetUrl("processxml.asmx");
            Service.ProcessXml.ProcessXmlSoapClient client = new Service.ProcessXml.ProcessXmlSoapClient(_binding, new EndpointAddress(urlString));
            XmlDocument doc = new XmlDocument();
            // Malformed XML throws an XmlException here, before any request is sent.
            doc.LoadXml(xml);
            return client.ProcessXmlDocument(header, doc);
        }

        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion


        /// <summary>
        /// Requests browse code "020" with the columns in the given order, which fixes the
        /// child-node positions that the caller reads from each row.
        /// </summary>
        public XmlNode GetBookingLines(DateTime? syncDate, params string[] columns)
        {
            return this.GetData("020", columns);
        }
    }
}
