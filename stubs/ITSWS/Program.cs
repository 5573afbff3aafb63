/*
 * Stand-in for the ITS claims web service, which cannot be had here: a small SOAP server on the
 * Url of its configuration (ITSWS.exe.config) that answers the document/literal calls of ITS.exe's
 * ITSWS client: Authenticate, PutFile and GetFile, each with an ITSReturn. Users and passwords come
 * from the same configuration. PutFile stores what it is sent under <Storage>/sent/<user>/<message
 * type>/; GetFile hands out, oldest name first, the files waiting under
 * <Storage>/waiting/<user>/<message type>/ and takes each off the queue.
 * Error codes: 1 unknown user or wrong password, 2 nothing waiting, 3 content not in base64,
 * 4 unknown operation.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ITSWS
{
    static class Program
    {
        const string Namespace = "http://tempuri.org/";
        const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly string Storage = ConfigurationManager.AppSettings["Storage"];

        static void Main()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["Url"]);
            listener.Start();
            Console.WriteLine("ITS stand-in listening on " + ConfigurationManager.AppSettings["Url"]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    XmlElement call = (XmlElement)request.GetElementsByTagName("Body", SoapNamespace)[0].FirstChild;
                    Func<string, string> parameter = name => call[name, Namespace] == null ? null : call[name, Namespace].InnerText;
                    int errorCode;
                    string response = Answer(call.LocalName, parameter, out errorCode);
                    Reply(context.Response, call.LocalName, errorCode, response);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                }
            }
        }

        static string Answer(string operation, Func<string, string> parameter, out int errorCode)
        {
            string uid = parameter("uid");
            string password = uid == null ? null : ConfigurationManager.AppSettings["user." + uid];
            errorCode = 1;
            if (password == null || password != parameter("pwd"))
                return "Unknown user or wrong password";
            errorCode = 0;
            if (operation == "Authenticate")
                return "Authenticated";
            if (operation == "PutFile")
            {
                byte[] content;
                try
                {
                    content = Convert.FromBase64String(parameter("encodedFile") ?? "");
                }
                catch (FormatException)
                {
                    errorCode = 3;
                    return "The file is not in base64";
                }
                string folder = Folder("sent", uid, parameter("messageType"));
                Directory.CreateDirectory(folder);
                string name = DateTime.UtcNow.ToString("yyyyMMddHHmmssfffffff") + ".dat";
                File.WriteAllBytes(Path.Combine(folder, name), content);
                return "Stored " + name + " (" + content.Length + " bytes) for " + parameter("messageType");
            }
            if (operation == "GetFile")
            {
                string folder = Folder("waiting", uid, parameter("messageType"));
                string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
                errorCode = files.Length == 0 ? 2 : 0;
                if (files.Length == 0)
                    return "No file is waiting";
                Array.Sort(files, StringComparer.Ordinal);
                string content = Convert.ToBase64String(File.ReadAllBytes(files[0]));
                File.Delete(files[0]);
                return content;
            }
            errorCode = 4;
            return "Unknown operation " + operation;
        }

        static string Folder(string queue, string uid, string messageType)
        {
            return Path.Combine(Storage, queue, Path.GetFileName(uid), Path.GetFileName(messageType ?? ""));
        }

        static void Reply(HttpListenerResponse response, string operation, int errorCode, string text)
        {
            response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter writer = XmlWriter.Create(response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writer.WriteStartElement(operation + "Response", Namespace);
                writer.WriteStartElement(operation + "Result", Namespace);
                writer.WriteElementString("ErrorCode", Namespace, errorCode.ToString());
                writer.WriteElementString("Response", Namespace, text);
                writer.WriteEndDocument();
            }
            response.Close();
        }
    }
}
