// Stands in for the capture devices, Media Foundation's USB cameras and ffmpeg's network streams,
// which are not on this machine: a device is not rebuilt, and its frames are blank placeholders.
using System;
using System.Drawing;

/// <summary>
/// Lists one video and one audio device and opens a capture session on a USB camera by its
/// CapDevice or on a network camera by its URL and stream type (0 MJPEG, 1 JPEG, 2 RTSP).
/// </summary>
internal static class CaptureDevice
{
	private const string VideoLink = "placeholder-video";

	internal static CapDevice[] EnumerateVideoDevices()
	{
		return new CapDevice[] { new CapDevice { name = "Placeholder Camera", symbolicLink = VideoLink } };
	}

	internal static CapDevice[] EnumerateAudioDevices()
	{
		return new CapDevice[] { new CapDevice { name = "Placeholder Microphone", symbolicLink = "placeholder-audio" } };
	}

	/// <summary>Null when device is not the listed video device.</summary>
	internal static CaptureSession OpenDevice(CapDevice device, bool highRes, bool widescreen)
	{
		if (device == null || device.symbolicLink != VideoLink)
		{
			return null;
		}
		return new CaptureSession(highRes, widescreen);
	}

	/// <summary>
	/// Null when url is not an absolute http or rtsp address, or for an RTSP stream before
	/// ffmpeg's registration and network init have run.
	/// </summary>
	internal static CaptureSession OpenUrl(string url, int streamType, bool highRes, bool widescreen)
	{
		Uri uri;
		if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != "rtsp"))
		{
			return null;
		}
		if (streamType == 2 && !(Module1.ffmpegRegistered && Module1.ffmpegNetworkReady))
		{
			return null;
		}
		return new CaptureSession(highRes, widescreen);
	}
}

/// <summary>
/// An open device: every 100 ms it hands its frame to FrameArrived, on the thread that opened it.
/// The frame is 640 or 1280 pixels wide, 4:3 or, with widescreen, 16:9.
/// </summary>
internal sealed class CaptureSession
{
	private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 100 };
	private readonly Bitmap m_frame;
	internal Action<Bitmap> FrameArrived;

	internal CaptureSession(bool highRes, bool widescreen)
	{
		int width = highRes ? 1280 : 640;
		m_frame = new Bitmap(width, widescreen ? width * 9 / 16 : width * 3 / 4);
		m_timer.Tick += (sender, e) => FrameArrived?.Invoke(m_frame);
		m_timer.Start();
	}

	internal bool IsOpen => m_timer.Enabled;

	/// <summary>Stops the frames; the last one stays usable by whoever shows it.</summary>
	internal void Close()
	{
		m_timer.Stop();
		m_timer.Dispose();
	}
}

internal partial class Module1
{
	internal static bool ffmpegRegistered;
	internal static bool ffmpegNetworkReady;

	/// <summary>Registers the (placeholder) muxers, demuxers and protocols; again is harmless.</summary>
	internal static void av_register_all()
	{
		ffmpegRegistered = true;
	}

	/// <summary>Readies the network for rtsp:// URLs; 0 is success.</summary>
	internal static int avformat_network_init()
	{
		ffmpegNetworkReady = true;
		return 0;
	}
}
