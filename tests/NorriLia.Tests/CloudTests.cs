/*
 * Exercises the cloud upload classes and the Cloud panel against a local CloudServer that saves
 * what it receives into a temporary folder, so results are checked by reading files there. The
 * constructor finds a free port, starts the server on it and points the cloudApiAddress setting at
 * it; Dispose stops the server and deletes the folder. Image tests build an event holding three
 * queued images whose bytes sit in native buffers. Video and purge tests start from a camera whose
 * video client is already logged in, and the panel test drives the form's check box.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CloudService;
using Xunit;

namespace NorriLia.Tests
{
    /// <summary>
    /// Uploads, purges and the Cloud panel's login against the cloud stand-in on 127.0.0.1, with
    /// the "cloudApiAddress" setting pointed at it. WebClient finishes on other threads, so each
    /// wait has a timeout.
    /// </summary>
    public class CloudTests : IDisposable
    {
        /// <summary>
        /// This is the account the server is created with; its password is "secret", and tests pass
        /// "wrong" to make the login fail.
        /// </summary>
        private const string Email = "user@example.com";
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and never
        /// reads another test's files.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));
        private readonly CloudServer m_server;

        public CloudTests()
        {
            TestSupport.ResetSettings();
            // Binding to port 0 lets the system choose a free port; the listener is stopped at
            // once so the server can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_server = new CloudServer(port, Email, "secret", m_folder);
            // The setting is written after ResetSettings in each constructor run, so the clients
            // in that test reach this server.
            Module1.OpenProgramKey().SetValue("cloudApiAddress", "http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            m_server.Dispose();
            // The folder is deleted recursively, together with the uploads and logs the server
            // wrote into it.
            Directory.Delete(m_folder, true);
        }

        private string Saved(string name) => Path.Combine(m_folder, name);

        /// <summary>
        /// Builds the 24 bytes the upload code reads as a ByteBuffer: a pointer to a copy of the
        /// text at offset 0, then two 8-byte words at 8 and 16, both set to the text's length.
        /// </summary>
        private static unsafe ByteBuffer* Buffer(string text)
        {
            // ASCII gives one byte per character, so "image2" becomes 6 bytes and the saved file
            // reads back as the same text.
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            byte* buffer = (byte*)Marshal.AllocHGlobal(24);
            IntPtr data = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, data, bytes.Length);
            *(IntPtr*)buffer = data;
            *(ulong*)(buffer + 8) = (ulong)bytes.Length;
            *(ulong*)(buffer + 16) = (ulong)bytes.Length;
            return (ByteBuffer*)buffer;
        }

        /// <summary>An event of a camera with no session yet, holding three queued images.</summary>
        private static unsafe CloudUploadEventWin EventWithImages(string password)
        {
            // Because the camera is fresh, the first checkQueue has to log in before any image can
            // be sent.
            var cloudEvent = new CloudUploadEventWin(0, new CloudUploadManagerWin(), new CloudUploadCameraWin());
            cloudEvent.m_name = "event1";
            cloudEvent.m_cameraHash = "hash1";
            cloudEvent.m_cameraName = "Porch";
            for (int i = 0; i < 3; i++)
            {
                // Each image carries the account, so the password passed in decides whether the
                // login started by checkQueue succeeds.
                cloudEvent.images.Add(new CloudUploadImageWin { m_imageData = Buffer("image" + i), m_thumbData = Buffer("thumb" + i), m_imageName = i + ".jpg", m_email = Email, m_password = password });
            }
            return cloudEvent;
        }

        private static CloudUploadCameraWin LoggedInCamera()
        {
            var camera = new CloudUploadCameraWin();
            var account = new NameValueCollection { { "email", Email }, { "password", "secret" } };
            // Login returns whether sign-in worked; asserting it here makes the video and purge
            // tests start signed in.
            Assert.True(camera.m_video_webclient.Login(CloudUploadManagerWin.LoginAddress(), account, 0));
            return camera;
        }

        /// <summary>
        /// Polls IsBusy for up to 10000 ms while messages are pumped, and fails the test if the
        /// request has not finished by then.
        /// </summary>
        private static void WaitIdle(WebClient client) => Assert.True(TestSupport.PumpUntil(() => !client.IsBusy, 10000));

        [Fact]
        public void Images_WithoutSession_LogInAndUploadAll()
        {
            CloudUploadEventWin cloudEvent = EventWithImages("secret");
            // One checkQueue call is enough: the test expects it to log in and then keep going
            // until all three images are sent.
            cloudEvent.checkQueue();

            // totalImageUploadCount reaching 3 with the queue empty means every image was sent.
            Assert.True(TestSupport.PumpUntil(() => cloudEvent.totalImageUploadCount == 3, 10000));
            Assert.Empty(cloudEvent.images);
            Assert.True(cloudEvent.m_image_upload_handler.m_logged_in);
            // The server saves image i as image-i.jpg and its thumbnail as thumbnail-i.jpg, so the
            // file contents show which buffer went where.
            Assert.Equal("image2", File.ReadAllText(Saved("image-2.jpg")));
            Assert.Equal("thumb0", File.ReadAllText(Saved("thumbnail-0.jpg")));
            // fields.log holds the event's form fields as the server logged them, one name=value
            // per line.
            Assert.Equal(new[] { "camera_hash=hash1", "camera_name=Porch", "event_name=event1" }, File.ReadAllLines(Saved("fields.log")));
        }

        [Fact]
        public void Images_WrongPassword_StayQueuedAndUnsent()
        {
            CloudUploadEventWin cloudEvent = EventWithImages("wrong");
            UploadImagestoCloudHandler handler = cloudEvent.m_image_upload_handler;
            cloudEvent.checkQueue();

            // Waits until a login attempt has ended, whether it failed or not, and then for the
            // image client to go idle, so no request is in flight when the queue is checked.
            Assert.True(TestSupport.PumpUntil(() => handler.m_attempted_login && !handler.m_logging_in, 10000));
            WaitIdle(cloudEvent.m_image_webclient);
            Assert.False(handler.m_logged_in);
            Assert.Equal(3, cloudEvent.images.Count);
            // An empty folder also means there is no fields.log, so not even the event fields
            // reached the server.
            Assert.Empty(Directory.GetFiles(m_folder));

            // Cancelling drops the queued images and the pending upload tasks, so the event ends.
            cloudEvent.uploadTasks.Add(new UploadTask());
            cloudEvent.cancelImageUploads();
            Assert.True(cloudEvent.isFinished());
        }

        [Fact]
        public void Video_UploadsThroughRetry()
        {
            CloudUploadCameraWin camera = LoggedInCamera();
            UploadVideotoCloudHandler handler = camera.m_video_upload_handler;
            // The body is a multipart form written by hand: a boundary line, a part named video
            // with filename event1.mp4 and the content movie, then the closing boundary.
            const string boundary = "--2d9b6441-2e7c-4e79-9c75-1b522038df90";
            handler.m_upload_data = Encoding.ASCII.GetBytes(boundary + "\r\nContent-Disposition: form-data; name=\"video\"; filename=\"event1.mp4\"\r\n\r\nmovie\r\n" + boundary + "--\r\n");
            // The retry sends the bytes already stored in m_upload_data, which the server saves as
            // video-event1.mp4.
            handler.RetryUploadVideotoCloud();

            WaitIdle(camera.m_video_webclient);
            Assert.Equal("movie", File.ReadAllText(Saved("video-event1.mp4")));
        }

        [Fact]
        public void Purge_SendsTheEvent()
        {
            CloudUploadCameraWin camera = LoggedInCamera();
            // The purge names event1 of camera hash1, and the server logs each purge as one "hash
            // event" line in purges.log.
            camera.m_video_upload_handler.purgeCloudEventWithCameraHash("hash1", "event1", Email, "secret");

            WaitIdle(camera.m_video_webclient);
            Assert.Equal(new[] { "hash1 event1" }, File.ReadAllLines(Saved("purges.log")));
        }

        [Fact]
        public void Purge_AskedWhileBusy_IsSentByRetry()
        {
            CloudUploadCameraWin camera = LoggedInCamera();
            UploadVideotoCloudHandler handler = camera.m_video_upload_handler;
            // A listener that takes the request and never answers keeps the client busy.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // The listener has not accepted the connection yet, so this download leaves the video
            // client busy when the purge is asked for.
            camera.m_video_webclient.DownloadStringAsync(new Uri("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/"));
            // With the client busy, the purge is kept rather than sent; the later assertion on
            // m_purge_url shows where it is stored.
            handler.purgeCloudEventWithCameraHash("hash1", "event1", Email, "secret");
            // Accepting and closing the connection ends the pending download, so the client goes
            // idle without the purge having been sent.
            silent.AcceptTcpClient().Close();
            silent.Stop();
            WaitIdle(camera.m_video_webclient);
            Assert.False(File.Exists(Saved("purges.log")));

            // The retry clears m_purge_url at once, before its request finishes, and then sends
            // the stored purge.
            handler.RetryPurgeCloudEvent();
            Assert.Null(handler.m_purge_url);
            WaitIdle(camera.m_video_webclient);
            Assert.Equal(new[] { "hash1 event1" }, File.ReadAllLines(Saved("purges.log")));
        }

        [Fact]
        public void CloudPanel_LoginReportsFailureThenSuccess()
        {
            Form1 form = TestSupport.OpenForm();
            try
            {
                CheckBox enable = TestSupport.Get<CheckBox>(form, "cloudEnableCheckBox");
                Label message = TestSupport.Get<Label>(form, "cloudMessageLabel");
                Label account = TestSupport.Get<Label>(form, "cloudAccountInfoLabel");
                TestSupport.Get<TextBox>(form, "cloudEmailTextBox").Text = Email;
                TestSupport.Get<TextBox>(form, "cloudPasswordTextBox").Text = "wrong";
                // Checking the box starts the login, and the assertions right after it expect both
                // labels to be set before Checked returns.
                enable.Checked = true;
                Assert.Equal("Sign-in failed. Check the email and password.", message.Text);
                Assert.Equal("Not signed in.", account.Text);

                // Unchecking comes first because setting Checked to true while it is already true
                // raises no change, so no new login would start.
                enable.Checked = false;
                TestSupport.Get<TextBox>(form, "cloudPasswordTextBox").Text = "secret";
                enable.Checked = true;
                Assert.Equal("Signed in to the cloud.", message.Text);
                Assert.Equal("Account: " + Email, account.Text);
                // A successful sign-in saves the email into the program settings under cloudEmail.
                Assert.Equal(Email, Module1.OpenProgramKey().GetValue("cloudEmail"));
            }
            finally
            {
                TestSupport.Exit(form);
            }
        }
    }
}
