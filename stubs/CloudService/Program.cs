// A stand-in for the cloud service that the uploads talk to, which is a sign-in service and is not
// rebuilt: one account on 127.0.0.1, keeping what it receives in a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CloudService
{
    /// <summary>
    /// Answers login.php, upload_images.php, upload_video.php and purge_event.php under
    /// /icampro/api/. A good login sets a "session" cookie; any other request without a known one
    /// gets 401, which the program reads as "no session". Each uploaded file part is saved as
    /// "field-filename", each plain part is appended to fields.log as "field=value", and each purge
    /// to purges.log as "camera_hash event_name".
    /// </summary>
    public class CloudServer : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly HashSet<string> m_sessions = new HashSet<string>();
        private readonly string m_email;
        private readonly string m_password;
        private readonly string m_folder;

        public CloudServer(int port, string email, string password, string folder)
        {
            m_email = email;
            m_password = password;
            m_folder = folder;
            Directory.CreateDirectory(folder);
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Usage: CloudService port email password folder</summary>
        public static void Main(string[] args)
        {
            using (new CloudServer(int.Parse(args[0]), args[1], args[2], args[3]))
            {
                Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/; Enter stops.");
                Console.ReadLine();
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return; // the listener was closed
                }
                HttpListenerRequest request = context.Request;
                HttpListenerResponse response = context.Response;
                string page = request.Url.AbsolutePath;
                Cookie session = request.Cookies["session"];
                // The body is read whatever the answer, so the client never meets a closed socket.
                byte[] body = ReadAll(request.InputStream);
                if (page == "/icampro/api/login.php")
                {
                    Dictionary<string, string> form = new Dictionary<string, string>();
                    foreach (string pair in Encoding.ASCII.GetString(body).Split('&'))
                    {
                        string[] keyValue = pair.Split('=');
                        form[keyValue[0]] = WebUtility.UrlDecode(keyValue[keyValue.Length - 1]);
                    }
                    if (form.TryGetValue("email", out string email) && email == m_email && form.TryGetValue("password", out string password) && password == m_password)
                    {
                        string id = Guid.NewGuid().ToString("N");
                        m_sessions.Add(id);
                        response.AppendHeader("Set-Cookie", "session=" + id + "; Path=/");
                    }
                    else
                    {
                        response.StatusCode = 401;
                    }
                }
                else if (session == null || !m_sessions.Contains(session.Value))
                {
                    response.StatusCode = 401;
                }
                else if (page == "/icampro/api/upload_images.php" || page == "/icampro/api/upload_video.php")
                {
                    SaveParts(request.ContentType, body);
                }
                else if (page == "/icampro/api/purge_event.php")
                {
                    File.AppendAllText(Path.Combine(m_folder, "purges.log"), request.QueryString["camera_hash"] + " " + request.QueryString["event_name"] + "\n");
                }
                else
                {
                    response.StatusCode = 404;
                }
                response.Close();
            }
        }

        private void SaveParts(string contentType, byte[] body)
        {
            string boundary = contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"');
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int start = IndexOf(body, delimiter, 0);
            // Each part runs from the line after one delimiter to the CRLF before the next; the
            // closing "--boundary--" has no delimiter after it.
            for (int next; (next = IndexOf(body, delimiter, start + delimiter.Length)) >= 0; start = next)
            {
                int partStart = start + delimiter.Length + 2;
                int contentStart = IndexOf(body, headerEnd, partStart) + 4;
                string headers = Encoding.UTF8.GetString(body, partStart, contentStart - partStart);
                byte[] content = new byte[next - 2 - contentStart];
                Array.Copy(body, contentStart, content, 0, content.Length);
                string name = Regex.Match(headers, ";\\s*name=\"([^\"]*)\"").Groups[1].Value;
                Match fileName = Regex.Match(headers, ";\\s*filename=\"([^\"]*)\"");
                if (fileName.Success)
                {
                    File.WriteAllBytes(Path.Combine(m_folder, name + "-" + Path.GetFileName(fileName.Groups[1].Value)), content);
                }
                else
                {
                    File.AppendAllText(Path.Combine(m_folder, "fields.log"), name + "=" + Encoding.UTF8.GetString(content) + "\n");
                }
            }
        }

        private static byte[] ReadAll(Stream stream)
        {
            MemoryStream memory = new MemoryStream();
            stream.CopyTo(memory);
            return memory.ToArray();
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
