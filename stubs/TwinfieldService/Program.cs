// Stand-in for Twinfield's web services: a small working replacement serving session.asmx, finder.asmx and
// processxml.asmx as SOAP 1.1 over HTTPS on 127.0.0.1, with a self-signed certificate made at start.
// Its answers are computed from the administration in the data file named on its command line.
// Usage: TwinfieldService <data file> [port]
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Xml.Linq;

XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", tw = "http://www.twinfield.com/";
Administration administration = JsonSerializer.Deserialize<Administration>(File.ReadAllText(args[0]), new JsonSerializerOptions(JsonSerializerDefaults.Web))!;
int port = args.Length > 1 ? int.Parse(args[1]) : 8443;
string cluster = $"https://127.0.0.1:{port}";
// Sessions here are kept in memory and never expire, unlike Twinfield's, which end after a period
// without use.
HashSet<string> sessions = new();

using RSA key = RSA.Create(2048);
CertificateRequest request = new("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
X509Certificate2 certificate = X509CertificateLoader.LoadPkcs12(
    request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1)).Export(X509ContentType.Pfx), null);

WebApplicationBuilder builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate)));
WebApplication app = builder.Build();
app.MapPost("/webservices/{service}.asmx", async (HttpContext context) =>
{
    XElement envelope = (await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, default)).Root!;
    XElement call = envelope.Element(soap + "Body")!.Elements().First();
    string? Argument(string name) => call.Element(tw + name)?.Value;
    // Mono's WCF client writes the Header with the DataContractSerializer, so SessionID is read by its local name.
    string? sessionID = envelope.Element(soap + "Header")?.Descendants().FirstOrDefault(i => i.Name.LocalName == "SessionID")?.Value;
    XElement? header = null;
    XElement body;
    // Only Logon, Search and ProcessXmlDocument are answered; other operations of Twinfield's
    // services, such as KeepAlive and Abandon on the session service, get a SOAP fault instead.
    if (call.Name == tw + "Logon")
    {
        bool known = administration.Accounts.Any(i => i.Organisation == Argument("organisation") && i.User == Argument("user") && i.Password == Argument("password"));
        if (known)
        {
            string id = Guid.NewGuid().ToString();
            lock (sessions)
                sessions.Add(id);
            header = new XElement(tw + "Header", new XElement(tw + "SessionID", id));
        }
        body = new XElement(tw + "LogonResponse", new XElement(tw + "LogonResult", known ? "Ok" : "Invalid"),
            new XElement(tw + "nextAction", "None"), new XElement(tw + "cluster", known ? cluster : null));
    }
    else if (!IsSession(sessionID))
        return Fault(context, "Access denied: no valid session.");
    else if (call.Name == tw + "Search")
        body = Search(call);
    else if (call.Name == tw + "ProcessXmlDocument")
        body = new XElement(tw + "ProcessXmlDocumentResponse", new XElement(tw + "ProcessXmlDocumentResult", ProcessXml(call.Element(tw + "xmlRequest")!.Elements().First())));
    else
        return Fault(context, $"{call.Name.LocalName} is not served by this stand-in.");
    return Results.Text(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
        header == null ? null : new XElement(soap + "Header", header), new XElement(soap + "Body", body)).ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");

    XElement Search(XElement call)
    {
        string? level = call.Element(tw + "options")?.Elements().Select(i => i.Elements().Select(j => j.Value).ToArray()).FirstOrDefault(i => i[0] == "level")?[1];
        Entry[]? entries = Argument("type") switch
        {
            "DIM" => administration.Dimensions.Where(i => level == null || i.Level.ToString() == level).ToArray(),
            "DMT" => administration.DimensionTypes,
            "TRS" => administration.TransactionTypes,
            _ => null
        };
        if (entries == null)
            return new XElement(tw + "SearchResponse", new XElement(tw + "SearchResult", new XElement(tw + "MessageOfErrorCodes",
                new XElement(tw + "Type", "Error"), new XElement(tw + "Text", $"Finder type {Argument("type")} is invalid."), new XElement(tw + "Code", "InvalidFinderType"))));
        Regex pattern = new("^" + Regex.Escape(Argument("pattern") ?? "").Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
        Entry[] found = entries.Where(i => pattern.IsMatch(i.Code) || pattern.IsMatch(i.Name)).ToArray();
        return new XElement(tw + "SearchResponse", new XElement(tw + "SearchResult"), new XElement(tw + "data",
            new XElement(tw + "TotalRows", found.Length),
            new XElement(tw + "Columns", new XElement(tw + "string", "Code"), new XElement(tw + "string", "Name")),
            new XElement(tw + "Items", found.Select(i => new XElement(tw + "ArrayOfString", new XElement(tw + "string", i.Code), new XElement(tw + "string", i.Name))))));
    }
});
app.Start();
Console.WriteLine($"Twinfield stand-in listening on {cluster}");
app.WaitForShutdown();

bool IsSession(string? sessionID)
{
    lock (sessions)
        return sessionID != null && sessions.Contains(sessionID);
}

// <read><type>browse</type><code>…</code></read> answers the browse definition; <columns code="…"> answers its data.
XElement ProcessXml(XElement xml)
{
    string code = xml.Name == "read" ? xml.Element("code")!.Value : xml.Attribute("code")!.Value;
    Dictionary<string, string>[] lines = administration.Browses.GetValueOrDefault(code) ?? [];
    if (xml.Name == "read")
        return new XElement("browse", new XAttribute("code", code),
            new XElement("columns", lines.SelectMany(i => i.Keys).Distinct().Select(i => new XElement("column", new XElement("field", i)))));
    return new XElement("browse", lines.Select(line => new XElement("tr",
        xml.Elements("column").Select(i => new XElement("td", line.GetValueOrDefault(i.Element("field")!.Value))))));
}

IResult Fault(HttpContext context, string message) => Results.Text(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
    new XElement(soap + "Body", new XElement(soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", message))))
    .ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8", statusCode: 500);

record Account(string Organisation, string User, string Password);

record Entry(string Code, string Name, int Level);

record Administration(Account[] Accounts, Entry[] Dimensions, Entry[] DimensionTypes, Entry[] TransactionTypes, Dictionary<string, Dictionary<string, string>[]> Browses);
