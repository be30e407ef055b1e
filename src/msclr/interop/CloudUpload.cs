/*
 * Queues an event's images and posts them to a cloud API through web clients that keep a cookie
 * session, logging in once more when the server answers 401. CloudUploadEventWin holds the queue
 * and a one-shot spacing timer. checkQueue sends a batch only when images wait, no timer runs, no
 * tasks are listed, the client is idle and no login is under way. The completion callback removes
 * the sent images, starts the timer and checks the queue again. CookieAwareWebClient attaches its
 * container to every request and re-reads the camera's shared container before each call, so
 * cookies from a login reach every client of that camera. The msclr.interop types free unmanaged
 * memory handed to native code when they are disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Collections.Concurrent;
using msclr.interop;

/// <summary>
/// Items of an event's uploadTasks list; cancelImageUploads calls cancel on each one before it
/// clears the list.
/// </summary>
public class UploadTask
{
    public void cancel() { }
}

/// <summary>
/// Wraps a DateTime in a class, so a reference to it can be null where the struct itself cannot.
/// </summary>
public class NullableDateTime
{
    public DateTime m_date_time;
    public NullableDateTime(DateTime date_time)
    {
        this.m_date_time = date_time;
    }
}

/// <summary>
/// Keeps the request body of the last image upload and the account behind it, so a 401 can be
/// answered with a login and a resend of the same bytes.
/// </summary>
public class UploadImagestoCloudHandler
{
    public CloudUploadEventWin m_parent;
    public string m_email;
    public string m_password;
    public bool m_logged_in;
    public bool m_logging_in;
    /// <summary>
    /// Set before the first login, so later 401s get no further login while it stays true.
    /// </summary>
    public bool m_attempted_login;
    
    public byte[] m_upload_data;

    public UploadImagestoCloudHandler(CloudUploadEventWin parent)
    {
        this.m_parent = parent;
        this.m_logged_in = false;
        this.m_logging_in = false;
        this.m_attempted_login = false;
    }


    /// <summary>
    /// m_upload_data must already be set, and an empty array sends nothing. If the client is busy,
    /// nothing is sent and the call just returns.
    /// </summary>
    public void RetryUploadImagestoCloud()
    {
        if (m_upload_data.Length > 0)
        {
            CookieAwareWebClient webcli = this.m_parent.m_image_webclient;
            Uri url = new Uri(CloudUploadManagerWin.ApiAddress() + "/icampro/api/upload_images.php");
            // The header is added only when the collection is empty, so repeated retries do not
            // stack a second Content-Type.
            if (webcli.Headers.Count == 0)
            {
                webcli.Headers.Add("Content-Type", "multipart/form-data; boundary=\"2d9b6441-2e7c-4e79-9c75-1b522038df90\"");
            }
            if (!webcli.IsBusy)
            {
                // Run before sending, so the request carries the cookies that Login has just
                // stored on the camera.
                webcli.checkCookieContainer();
                webcli.UploadDataAsync(url, "POST", m_upload_data);
            }
        }
    }

    /// <summary>
    /// Ends an image upload. Success drops the sent images and spaces the next batch. A refusal
    /// for want of a session (401) logs in once with the images' account and resends; any other
    /// failure leaves the images queued for a later checkQueue.
    /// </summary>
    public void UploadImagestoCloudCallback(object sender, UploadDataCompletedEventArgs e)
    {
        if (e.Error == null && !e.Cancelled)
        {
            // The sent images are the oldest ones at the front of the queue. For example, with 12
            // queued and 5 sent, 7 remain and the total grows by 5. The sent count must not exceed
            // images.Count, or RemoveRange throws.
            int sent = this.m_parent.m_sent_image_count;
            this.m_parent.images.RemoveRange(0, sent);
            this.m_parent.totalImageUploadCount += sent;
            // The timer is started before checkQueue on purpose. If a timer now runs, checkQueue
            // does nothing and the next batch waits for it. If the total is still 10 or less, no
            // timer starts and the next batch goes out at once.
            this.m_parent.StartTimer();
            this.m_parent.checkQueue();
        }
        else if (!m_attempted_login && e.Error is WebException error && error.Response is HttpWebResponse response && response.StatusCode == HttpStatusCode.Unauthorized)
        {
            // Only one login is tried, so a refused account does not loop; m_logging_in holds
            // checkQueue off meanwhile.
            m_logging_in = true;
            m_attempted_login = true;
            NameValueCollection loginData = new NameValueCollection();
            loginData.Add("email", m_email);
            loginData.Add("password", m_password);
            // Login is synchronous, so this callback blocks until the login server answers.
            m_logged_in = this.m_parent.m_image_webclient.Login(CloudUploadManagerWin.LoginAddress(), loginData, this.m_parent.m_camera_index);
            m_logging_in = false;
            // If the login fails, the images stay queued and no resend is made here.
            if (m_logged_in)
            {
                RetryUploadImagestoCloud();
            }
        }
    }
}

/// <summary>
/// Does for video what the image handler does for images, and also sends event-purge requests as
/// GET calls on the same client.
/// </summary>
public class UploadVideotoCloudHandler
{
    public CloudUploadCameraWin m_parent;
    public string m_email;
    public string m_password;
    public bool m_logged_in;
    public bool m_logging_in;
    public bool m_attempted_login;

    public byte[] m_upload_data;

    public string m_purge_url;

    public UploadVideotoCloudHandler(CloudUploadCameraWin parent)
    {
        this.m_purge_url = null;
        this.m_parent = parent;
        this.m_logged_in = false;
        this.m_logging_in = false;
        this.m_attempted_login = false;
    }

    /// <summary>
    /// Stores the account for a later login and keeps the purge URL, so RetryPurgeCloudEvent can
    /// send it again. If the client is busy, no request starts, but the URL is kept.
    /// </summary>
    public void purgeCloudEventWithCameraHash(string cameraHash, string eventName, string email, string password)
    {
        CookieAwareWebClient webcli = this.m_parent.m_video_webclient;
        this.m_email = email;
        this.m_password = password;

        // The values are appended as given. For example, hash "ab12" and event "ev1" give
        // "...purge_event.php?camera_hash=ab12&event_name=ev1".
        string url = CloudUploadManagerWin.ApiAddress() + "/icampro/api/purge_event.php?camera_hash=";
        url += cameraHash;
        url += "&event_name=";
        url += eventName;
        this.m_purge_url = url;
        Uri purgeUrl = new Uri(url);
        if (!webcli.IsBusy)
        {
            webcli.checkCookieContainer();
            webcli.DownloadStringAsync(purgeUrl);
        }
    }

    /// <summary>
    /// Same steps as the image retry, but it posts to upload_video.php on the camera's video
    /// client.
    /// </summary>
    public void RetryUploadVideotoCloud()
    {
        if (m_upload_data.Length > 0)
        {
            CookieAwareWebClient webcli = this.m_parent.m_video_webclient;
            Uri url = new Uri(CloudUploadManagerWin.ApiAddress() + "/icampro/api/upload_video.php");
            if (webcli.Headers.Count == 0)
            {
                webcli.Headers.Add("Content-Type", "multipart/form-data; boundary=\"2d9b6441-2e7c-4e79-9c75-1b522038df90\"");
            }
            if (!webcli.IsBusy)
            {
                webcli.checkCookieContainer();
                webcli.UploadDataAsync(url, "POST", m_upload_data);
            }
        }
    }

    public void RetryPurgeCloudEvent()
    {
        if (m_purge_url != null)
        {
            CookieAwareWebClient webcli = this.m_parent.m_video_webclient;
            Uri url = new Uri(m_purge_url);

            if (!webcli.IsBusy)
            {
                webcli.checkCookieContainer();
                webcli.DownloadStringAsync(url);
                // The stored URL is cleared only once a request started, so a purge asked while
                // the client was busy stays for a later retry.
                m_purge_url = null;
            }
        }
    }

}

/// <summary>
/// A WebClient whose requests all use m_container, so session cookies persist from one call to the
/// next.
/// </summary>
public class CookieAwareWebClient : WebClient
{
    public CloudUploadCameraWin m_camera;
    public CookieContainer m_container;
    
    /// <summary>
    /// Starts with its own empty cookie container, not the camera's.
    /// </summary>
    public CookieAwareWebClient(CloudUploadCameraWin camera)
    : base() //call base constructor
    {
        this.m_container = new CookieContainer();
        this.m_camera = camera;

    }

    /// <summary>
    /// Shares the given container; an event passes its camera's container here.
    /// </summary>
    public CookieAwareWebClient(CookieContainer container, CloudUploadCameraWin camera)
    : base() //call base constructor
    {
        this.m_container = container;
        this.m_camera = camera;

    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Login(string loginPageAddress, NameValueCollection loginData, int camera_index)
    {
        CookieContainer cookies = new CookieContainer();
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(loginPageAddress);
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";

        string postData = "";
        for (int i = 0; i < loginData.AllKeys.Length; i++)
        {
            string key = loginData.GetKey(i);
            postData += key;
            postData += "=";
            postData += WebUtility.UrlEncode(loginData.GetValues(key)[0]);
            if (i < loginData.AllKeys.Length - 1)
            {
                postData += "&";
            }
        }

        byte[] postBytes = System.Text.Encoding.ASCII.GetBytes(postData);
        request.ContentLength = postBytes.LongLength;

        Stream stream = request.GetRequestStream();
        stream.Write(postBytes, 0, postBytes.Length);
        stream.Close();

        // Cookies set by the login response are collected into this new container.
        request.CookieContainer = cookies;

        try
        {
            ((HttpWebResponse)request.GetResponse()).Close();
        }
        catch (WebException ex)
        {
            // An error status still carries a response, which holds the connection until closed.
            ex.Response?.Close();
            return false;
        }
        m_container = cookies;
        this.m_camera.m_cookie_container = cookies;
        return true;
    }

    /// <summary>
    /// Compares by reference and adopts the camera's container whenever it has been replaced, for
    /// example by a Login on another client of the same camera.
    /// </summary>
    public void checkCookieContainer()
    {
        if (this.m_container != this.m_camera.m_cookie_container)
        {
            this.m_container = this.m_camera.m_cookie_container;
        }
    }

    /// <summary>
    /// WebClient calls this for each request it makes. The cast assumes an HTTP or HTTPS address;
    /// any other scheme fails the cast.
    /// </summary>
    protected override WebRequest GetWebRequest(Uri address)
    {
        HttpWebRequest request = (HttpWebRequest)base.GetWebRequest(address);
        request.CookieContainer = this.m_container;
        return request;
    }

}

/// <summary>
/// Carries its event, so an Elapsed handler that receives the timer as sender can reach the event.
/// </summary>
public class CustomTimer : System.Timers.Timer
{
    public CloudUploadEventWin m_parent;

    public CustomTimer(double interval, CloudUploadEventWin parent) : base(interval)
    {
        this.m_parent = parent;
    }
}

public class CloudUploadImageWin
{
    public unsafe ByteBuffer* m_imageData;
    public unsafe ByteBuffer* m_thumbData;
    public string m_imageName;
    public string m_email;
    public string m_password;
}

public partial class CloudUploadEventWin
{
    public CloudUploadManagerWin m_manager;
    public CloudUploadCameraWin m_camera;
    public string m_name;
    public string m_cameraHash;
    public string m_cameraName;
    /// <summary>
    /// The upload queue, oldest image first; a finished upload removes images from the front.
    /// </summary>
    public ArrayList images;
    /// <summary>
    /// A running total that sets the spacing between batches in StartTimer.
    /// </summary>
    public int totalImageUploadCount;
    public CustomTimer timer;
    public CookieAwareWebClient m_image_webclient;
    public UploadImagestoCloudHandler m_image_upload_handler;
    /// <summary>
    /// While true, StartTimer creates no timer, so batches are not spaced out.
    /// </summary>
    public bool finishing;
    public ArrayList uploadTasks;
    public int m_camera_index;
    public bool m_stopped;

    public CloudUploadEventWin(int index, CloudUploadManagerWin manager, CloudUploadCameraWin camera)
    {
        m_manager = manager;
        m_camera = camera;
        m_stopped = false;
        m_camera_index = index;
        images = new ArrayList();
        uploadTasks = new ArrayList();

        // Shares the camera's cookie container, so this client starts out with the camera's
        // current session cookies.
        m_image_webclient = new CookieAwareWebClient(m_camera.m_cookie_container, m_camera);

        m_image_upload_handler = new UploadImagestoCloudHandler(this);

        // Every upload on this client, retries included, ends in this callback.
        m_image_webclient.UploadDataCompleted += m_image_upload_handler.UploadImagestoCloudCallback;
    }

    /// <summary>
    /// Images stay queued until the callback removes them, so a batch still in flight keeps this
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool isFinished()
    {
        if (uploadTasks.Count == 0 && images.Count == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The timer is set to null, not only stopped, because checkQueue will not send while the field
    /// is non-null.
    /// </summary>
    public void cancelImageUploads()
    {
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
        images.Clear();
        for (int i = 0; i < uploadTasks.Count; i++)
        {
            UploadTask task = (UploadTask)uploadTasks[i];
            task.cancel();
        }
        uploadTasks.Clear();
    }

    public void checkQueue()
    {
        // Each of the five conditions must hold. One left out could start a second upload on the
        // busy client, or send during a login or before the spacing timer ends.
        bool condition = this.images.Count != 0 && this.timer == null && this.uploadTasks.Count <= 0;
        if (condition && !m_image_webclient.IsBusy && !m_image_upload_handler.m_logging_in)
        {
            this.uploadImages();
        }
    }

    /// <summary>
    /// The interval depends on the running total: above 100 it is 60000 ms, above 50 it is 15000
    /// ms, above 10 it is 5000 ms. For example, a total of 60 gives 15000 ms. At 10 or less no
    /// timer starts, and the field stays null.
    /// </summary>
    public void StartTimer()
    {
        int balanced_timeinterval;
        if (this.timer != null)
        {
            this.timer.Stop();
            this.timer = null;
        }

        if (!this.finishing)
        {
            if (this.totalImageUploadCount > 100)
            {
                balanced_timeinterval = 60000;
            } else if (this.totalImageUploadCount > 50)
            {
                balanced_timeinterval = 15000;
            }
            else if (this.totalImageUploadCount > 10)
            {
                balanced_timeinterval = 5000;
            }
            else
            {
                return;
            }
            this.timer = new CustomTimer(balanced_timeinterval, this);
            this.timer.BeginInit();
            // AutoReset is false, so the timer fires only once; a new timer is made for each
            // batch.
            this.timer.AutoReset = false;
            this.timer.Elapsed += Module1.OnUploadTimerElapsed;
            this.timer.EndInit();
            this.timer.Start();
        }
    }

    /// <summary>
    /// Only sets m_stopped. It neither stops the timer nor clears the queue.
    /// </summary>
    public void Stop()
    {
        m_stopped = true;
    }

}

namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }

    /// <summary>
    /// On Dispose, disposes each tracked object that implements IDisposable, in list order, and
    /// skips all the others. Dispose(false) does nothing.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        private void DisposeCleanUpList()
        {
            foreach (object item in _clean_up_list)
            {
                IDisposable disposable = item as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCleanUpList();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public class MarshalContextMarker
        {
        }
    }

    internal class NativePointerHandle : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void ReleasePointer()
        {
            Module1.ReleaseHandle((void*)_ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Releases the pointer whatever the value of disposing.
            ReleasePointer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// Copies the string into unmanaged, null-terminated UTF-16 memory and writes its address
        /// into the caller's slot. That memory stays valid until this object is disposed.
        /// </summary>
        public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
        {
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        private void FreeString()
        {
            // The check matters because StringToHGlobalUni returns IntPtr.Zero for a null string.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            FreeString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class PlainContextNode : context_node_base
    {
        /// <summary>
        /// A static field is resolved by the type named in the code, so
        /// PlainContextNode._Needs_Context reads false while context_node_base._Needs_Context still
        /// reads true.
        /// </summary>
        public static new bool _Needs_Context = false;
    }
}
