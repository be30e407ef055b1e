using System;
using System.IO;
using System.Net;
using System.Text;

/// <summary>
/// The cloud account and its choices, as the Cloud panel stores them.
/// </summary>
public class CloudUploadManagerWin
{
    public string m_email;
    public string m_password;
    public bool m_enabled;
    public bool m_upload_images;
    public bool m_upload_videos;
    public bool m_delete_images;

    /// <summary>
    /// The base of every cloud address (scheme and host), from the program's "cloudApiAddress"
    /// setting, so a run can point the uploads at another service. The key is left open: under
    /// Mono, closing one handle of a key closes the window's m_icam_key too.
    /// </summary>
    public static string ApiAddress()
    {
        return (string)Module1.OpenProgramKey().GetValue("cloudApiAddress", "https://cloud.camvendor.example");
    }

    public static string LoginAddress()
    {
        return ApiAddress() + "/icampro/api/login.php";
    }
}

/// <summary>
/// One camera's cloud session. Every client of the camera takes its cookies from
/// m_cookie_container, which a login replaces.
/// </summary>
public class CloudUploadCameraWin
{
    public CookieContainer m_cookie_container;
    public CookieAwareWebClient m_video_webclient;
    public UploadVideotoCloudHandler m_video_upload_handler;

    public CloudUploadCameraWin()
    {
        m_cookie_container = new CookieContainer();
        m_video_webclient = new CookieAwareWebClient(m_cookie_container, this);
        m_video_upload_handler = new UploadVideotoCloudHandler(this);
    }
}

public partial class CloudUploadEventWin
{
    /// <summary>
    /// How many images at the head of the queue the request in flight carries; images queued
    /// after it was built wait for the next batch.
    /// </summary>
    public int m_sent_image_count;

    /// <summary>
    /// Sends every queued image, with its thumbnail, as one multipart body whose boundary is the one
    /// RetryUploadImagestoCloud puts in the Content-Type header.
    /// </summary>
    public unsafe void uploadImages()
    {
        const string boundary = "2d9b6441-2e7c-4e79-9c75-1b522038df90";
        MemoryStream body = new MemoryStream();
        WriteText(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"camera_hash\"\r\n\r\n" + m_cameraHash + "\r\n");
        WriteText(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"camera_name\"\r\n\r\n" + m_cameraName + "\r\n");
        WriteText(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"event_name\"\r\n\r\n" + m_name + "\r\n");
        m_sent_image_count = images.Count;
        for (int i = 0; i < m_sent_image_count; i++)
        {
            CloudUploadImageWin image = (CloudUploadImageWin)images[i];
            WriteFile(body, boundary, "image", image.m_imageName, image.m_imageData);
            WriteFile(body, boundary, "thumbnail", image.m_imageName, image.m_thumbData);
            // The images carry the account, so a login on "no session" uses theirs.
            m_image_upload_handler.m_email = image.m_email;
            m_image_upload_handler.m_password = image.m_password;
        }
        WriteText(body, "--" + boundary + "--\r\n");
        m_image_upload_handler.m_upload_data = body.ToArray();
        m_image_upload_handler.RetryUploadImagestoCloud();
    }

    private static void WriteText(Stream body, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        body.Write(bytes, 0, bytes.Length);
    }

    private static unsafe void WriteFile(Stream body, string boundary, string field, string fileName, ByteBuffer* data)
    {
        WriteText(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName + "\"\r\nContent-Type: image/jpeg\r\n\r\n");
        // A ByteBuffer holds its data pointer in its first 8 bytes.
        new UnmanagedMemoryStream(*(byte**)data, (long)Module1.GetByteBufferSize(data)).CopyTo(body);
        WriteText(body, "\r\n");
    }
}
