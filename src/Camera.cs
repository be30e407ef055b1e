using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;

/// <summary>
/// The 32-byte Camera, one for each stored camera while capture runs, held by the CameraManager
/// (a vector of Camera* on the {first @0, last @8, end @16} layout, index i for stored camera i):
///   @0  ManagedHandle  the capture session (a CaptureSession)
///   @8  BitmapHandle   the latest frame
///   @16 int            the camera's index under Cameras
///   @20 int            the motion zone grid size
///   @24 ManagedHandle  the deselected zones (an int[])
/// Motion and sound analysis are not rebuilt; the zones are kept for them.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>The manager of the running cameras; null while capture is stopped.</summary>
	internal static CameraManager* runningCameraManager;

	/// <summary>The frame the window shows; null when it shows none.</summary>
	internal static Bitmap previewFrame;

	internal static void SetPreviewFrame(Bitmap frame)
	{
		previewFrame = frame;
	}

	/// <summary>
	/// Builds the Camera for stored camera index and opens its source: a USB camera by its stored
	/// video device, a network camera by its URL and stream type. Returns null, with nothing left
	/// allocated, when the source can't open.
	/// </summary>
	internal static Camera* CreateCamera(int index)
	{
		Camera* camera = (Camera*)@new(32UL);
		CreateEmptyHandle((ManagedHandle*)camera);
		BitmapHandle* frame = CreateHandle((BitmapHandle*)((byte*)camera + 8));
		*(int*)((byte*)camera + 16) = index;
		CreateEmptyHandle((ManagedHandle*)((byte*)camera + 24));

		CaptureSession session;
		using (RegistryKey key = OpenCameraKey(index))
		{
			LoadZones(camera, key);
			bool highRes = (int)key.GetValue("highRes", 0) != 0;
			bool widescreen = (int)key.GetValue("widescreen", 0) != 0;
			if ((int)key.GetValue("cameraType", 0) == 0)
			{
				string videoSource = (string)key.GetValue("videoSource", "");
				CapDevice device = Array.Find(CaptureDevice.EnumerateVideoDevices(), d => d.name == videoSource);
				session = CaptureDevice.OpenDevice(device, highRes, widescreen);
			}
			else
			{
				int streamType = (int)key.GetValue("streamType", 0);
				// RTSP goes through ffmpeg; the session is the stand-in's object, so no native
				// RTSPCaptureSession is passed.
				if (streamType == 2)
				{
					InitializeFfmpeg(null);
				}
				session = CaptureDevice.OpenUrl((string)key.GetValue("url", ""), streamType, highRes, widescreen);
			}
		}

		if (session == null)
		{
			DisposeCamera(camera, 1U);
			return null;
		}
		GCHandle sessionHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)camera));
		sessionHandle.Target = session;
		// Frames arrive on this thread's message loop, and DestructCamera closes the session before it
		// frees the frame handle, so no frame reaches a destroyed Camera.
		session.FrameArrived = bitmap => SetHandleTarget(frame, bitmap);
		return camera;
	}

	/// <summary>
	/// The Camera destructor: closes its capture session and frees its three handles (each is one
	/// GCHandle, so FreeHandle frees either kind). DisposeCamera frees the 32 bytes.
	/// </summary>
	internal static void DestructCamera(Camera* camera)
	{
		((CaptureSession)GCHandle.FromIntPtr(new IntPtr(*(long*)camera)).Target)?.Close();
		FreeHandle((BitmapHandle*)camera);
		FreeHandle((BitmapHandle*)((byte*)camera + 8));
		FreeHandle((BitmapHandle*)((byte*)camera + 24));
	}

	/// <summary>Running camera index's latest frame; null before its first frame or when there is no such camera.</summary>
	internal static Bitmap GetCameraFrame(CameraManager* manager, int index)
	{
		if (index < 0 || index >= CameraRangeCount((Camera***)manager, (Camera***)((byte*)manager + 8)))
		{
			return null;
		}
		Camera* camera = *GetCameraSlot((NativeLayouts.CameraVectorBase*)manager, (ulong)index);
		return (Bitmap)GCHandle.FromIntPtr(new IntPtr(*(long*)((byte*)camera + 8))).Target;
	}

	/// <summary>
	/// Hands stored camera index's zones to running camera index; nothing while capture is stopped
	/// or for a camera added since it started.
	/// </summary>
	internal static void ReloadZones(int index)
	{
		CameraManager* manager = runningCameraManager;
		if (manager != null && index >= 0 && index < CameraRangeCount((Camera***)manager, (Camera***)((byte*)manager + 8)))
		{
			using (RegistryKey key = OpenCameraKey(index))
			{
				LoadZones(*GetCameraSlot((NativeLayouts.CameraVectorBase*)manager, (ulong)index), key);
			}
		}
	}

	/// <summary>Reads the stored zone grid size and deselected zones into camera.</summary>
	private static void LoadZones(Camera* camera, RegistryKey key)
	{
		*(int*)((byte*)camera + 20) = (int)key.GetValue("gridSize", 4);
		GCHandle zonesHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)((byte*)camera + 24)));
		zonesHandle.Target = ReadDeselectedZones(key);
	}

	/// <summary>A camera's "deselectedZones": the zone numbers, stored joined by ",".</summary>
	internal static int[] ReadDeselectedZones(RegistryKey key)
	{
		string zones = (string)key.GetValue("deselectedZones", "");
		return Array.ConvertAll(zones.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), int.Parse);
	}
}
