// A stand-in for an ONVIF camera, a device that is not rebuilt: an HTTP server on 127.0.0.1 that
// answers the device, media and PTZ requests OnvifControl sends. Run: OnvifCamera PORT USER PASSWORD
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace OnvifCamera
{
    /// <summary>
    /// The camera: checks each request's UsernameToken digest, answers GetCapabilities, GetProfiles,
    /// ContinuousMove and Stop, and records each move ("up", "down", "left", "right") and "stop" in
    /// Moves and as a line on standard output.
    /// </summary>
    public class CameraServer : IDisposable
    {
        private const string Soap = "http://www.w3.org/2003/05/soap-envelope";
        private const string Schema = "http://www.onvif.org/ver10/schema";
        private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        /// <summary>What the camera was told to do, in order; read it after the calls have returned.</summary>
        public readonly List<string> Moves = new List<string>();

        private readonly HttpListener listener = new HttpListener();
        private readonly string user;
        private readonly string password;
        private readonly string services;
        private volatile bool closed;

        public CameraServer(int port, string user, string password)
        {
            this.user = user;
            this.password = password;
            services = "http://127.0.0.1:" + port + "/onvif/";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (new CameraServer(int.Parse(args[0]), args[1], args[2])) Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose()
        {
            closed = true;
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) when (closed) { return; }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = new XmlDocument();
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) request.Load(reader);
            XmlElement operation = request.GetElementsByTagName("Body", Soap)[0].ChildNodes.OfType<XmlElement>().First();

            int status = 200;
            string reply;
            if (!Authorised(request))
            {
                status = 400;
                reply = Fault("ter:NotAuthorized", "Sender not authorized");
            }
            else switch (operation.LocalName)
            {
                case "GetCapabilities":
                    reply = "<tds:GetCapabilitiesResponse><tds:Capabilities><tt:Media><tt:XAddr>" + services + "media</tt:XAddr></tt:Media>"
                        + "<tt:PTZ><tt:XAddr>" + services + "ptz</tt:XAddr></tt:PTZ></tds:Capabilities></tds:GetCapabilitiesResponse>";
                    break;
                case "GetProfiles":
                    reply = "<trt:GetProfilesResponse><trt:Profiles token=\"profile_1\" fixed=\"true\"><tt:Name>profile_1</tt:Name>"
                        + "</trt:Profiles></trt:GetProfilesResponse>";
                    break;
                case "ContinuousMove":
                    var panTilt = (XmlElement)operation.GetElementsByTagName("PanTilt", Schema)[0];
                    double x = double.Parse(panTilt.GetAttribute("x"), CultureInfo.InvariantCulture);
                    double y = double.Parse(panTilt.GetAttribute("y"), CultureInfo.InvariantCulture);
                    string move = y > 0 ? "up" : y < 0 ? "down" : x > 0 ? "right" : x < 0 ? "left" : null;
                    if (move != null) Record(move);
                    reply = "<tptz:ContinuousMoveResponse/>";
                    break;
                case "Stop":
                    Record("stop");
                    reply = "<tptz:StopResponse/>";
                    break;
                default:
                    status = 400;
                    reply = Fault("ter:ActionNotSupported", "Optional action not implemented");
                    break;
            }

            byte[] bytes = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"" + Soap + "\" xmlns:tt=\"" + Schema
                + "\" xmlns:tds=\"http://www.onvif.org/ver10/device/wsdl\" xmlns:trt=\"http://www.onvif.org/ver10/media/wsdl\""
                + " xmlns:tptz=\"http://www.onvif.org/ver20/ptz/wsdl\" xmlns:ter=\"http://www.onvif.org/ver10/error\">"
                + "<s:Body>" + reply + "</s:Body></s:Envelope>");
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>The token's user is ours and its digest is Base64(SHA1(nonce + created + password)).</summary>
        private bool Authorised(XmlDocument request)
        {
            var token = (XmlElement)request.GetElementsByTagName("UsernameToken", Wsse)[0];
            if (token?["Username", Wsse]?.InnerText != user) return false;
            byte[] nonce = Convert.FromBase64String(token["Nonce", Wsse].InnerText);
            byte[] rest = Encoding.UTF8.GetBytes(token["Created", Wsu].InnerText + password);
            using (var sha1 = SHA1.Create())
                return token["Password", Wsse].InnerText == Convert.ToBase64String(sha1.ComputeHash(nonce.Concat(rest).ToArray()));
        }

        private static string Fault(string subcode, string reason) =>
            "<s:Fault><s:Code><s:Value>s:Sender</s:Value><s:Subcode><s:Value>" + subcode + "</s:Value></s:Subcode></s:Code>"
            + "<s:Reason><s:Text xml:lang=\"en\">" + reason + "</s:Text></s:Reason></s:Fault>";

        private void Record(string move)
        {
            lock (Moves) Moves.Add(move);
            Console.WriteLine(move);
        }
    }
}
