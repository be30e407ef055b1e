using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorriLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		public void MFLoadVideoSources()
		{
			SetVideoSources(CaptureDevice.EnumerateVideoDevices());
		}

		public void MFLoadAudioSources()
		{
			SetAudioSources(CaptureDevice.EnumerateAudioDevices());
		}

		/// <summary>
		/// Starts capture when stopped: saves the selected camera, then builds the CameraManager
		/// with one Camera per stored camera, each with its source open. If one can't open, the
		/// user is told which and everything built so far is freed again. When running, it stops:
		/// the manager and its cameras are freed as ReleaseResources frees them.
		/// </summary>
		public unsafe void StartButtonClicked()
		{
			if (m_camera_manager == null)
			{
				SaveCamera(cameraListbox.SelectedIndex);
				CameraManager* manager = (CameraManager*)Module1.@new(24UL);
				*(long*)manager = 0L;
				*(long*)((byte*)manager + 8) = 0L;
				*(long*)((byte*)manager + 16) = 0L;
				int count = Module1.GetCameraCount();
				for (int i = 0; i < count; i++)
				{
					Camera* camera = Module1.CreateCamera(i);
					if (camera == null)
					{
						Module1.DestructCameraManager(manager);
						Module1.delete(manager, 24uL);
						StartCamFailed();
						MessageBox.Show("Camera \"" + cameraListbox.Items[i] + "\" could not be started. Please check its settings.", "Error");
						return;
					}
					Module1.AppendCamera((NativeLayouts.CameraVectorBase*)manager, &camera);
				}
				m_camera_manager = manager;
				Module1.runningCameraManager = manager;
				m_start_cam_failed = false;

				Start_CamCap.Text = "Stop";
				StartTextButton.Text = "Stop";
				menuItem3.Text = "Stop";
				if (Module1.IsMotionDetectionEnabled(cameraListbox.SelectedIndex))
				{
					motionIndicatorButton.BackColor = Color.LimeGreen;
				}
				if (Module1.IsSoundDetectionEnabled(cameraListbox.SelectedIndex))
				{
					soundIndicatorButton.BackColor = Color.LimeGreen;
				}
				// The timer belongs to components, so ReleaseResources stops it with the window.
				m_timer = new Timer(components);
				m_timer.Interval = 100;
				m_timer.Tick += PreviewTimer_Tick;
				m_timer.Start();
			}
			else
			{
				m_timer.Dispose();
				m_timer = null;
				Module1.DestructCameraManager(m_camera_manager);
				Module1.delete(m_camera_manager, 24uL);
				m_camera_manager = null;

				Start_CamCap.Text = "Start";
				StartTextButton.Text = "Start";
				menuItem3.Text = "Start";
				motionIndicatorButton.BackColor = Color.DarkGray;
				soundIndicatorButton.BackColor = Color.DarkGray;
				Module1.SetPreviewFrame(null);
				pictureBox1.Image = null;
				motionPictureBox.Image = null;
			}
		}

		/// <summary>Shows the selected camera's latest frame when it is not the one shown.</summary>
		private unsafe void PreviewTimer_Tick(object sender, EventArgs e)
		{
			Bitmap frame = Module1.GetCameraFrame(m_camera_manager, cameraListbox.SelectedIndex);
			if (frame != Module1.previewFrame)
			{
				Module1.SetPreviewFrame(frame);
				pictureBox1.Image = frame;
				motionPictureBox.Image = frame;
			}
		}
	}
}
