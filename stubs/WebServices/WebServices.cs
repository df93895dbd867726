// Stand-in for the vendor's web services, run on this machine: it answers the program's SOAP
// calls on http://localhost:8731/. PlaceFeedback.CreateCustomerComment stores each comment it
// receives (one line per comment in the file given as the first argument, feedback.txt by
// default) and answers true; Activation.ActivateProduct always refuses.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace WebServices
{
    public static class Program
    {
        public const string Prefix = "http://localhost:8731/";
        const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServiceNamespace = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            string feedbackFile = args.Length > 0 ? args[0] : "feedback.txt";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(Prefix);
            listener.Start();
            Console.WriteLine("Listening on " + Prefix + "; comments go to " + Path.GetFullPath(feedbackFile));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string reply = Answer(new StreamReader(context.Request.InputStream).ReadToEnd(), feedbackFile);
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The SOAP response to one request envelope.
        /// </summary>
        public static string Answer(string request, string feedbackFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", SoapNamespace);
            ns.AddNamespace("t", ServiceNamespace);
            XmlNode call = doc.SelectSingleNode("/s:Envelope/s:Body/*", ns);

            string result;
            if (call.LocalName == "CreateCustomerComment")
            {
                string email = call.SelectSingleNode("t:emailAddress", ns).InnerText;
                string comment = call.SelectSingleNode("t:comment", ns).InnerText;
                File.AppendAllText(feedbackFile, DateTime.Now.ToString("s") + "\t" + email + "\t" + comment.Replace("\r", " ").Replace("\n", " ") + Environment.NewLine);
                result = "true";
            }
            else
            {
                result = "Error: this activation service refuses every product key.";
            }

            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>"
                + "<" + call.LocalName + "Response xmlns=\"" + ServiceNamespace + "\"><" + call.LocalName + "Result>"
                + System.Security.SecurityElement.Escape(result) + "</" + call.LocalName + "Result></" + call.LocalName + "Response></soap:Body></soap:Envelope>";
        }
    }
}
