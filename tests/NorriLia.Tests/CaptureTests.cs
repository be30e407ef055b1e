/*
 * Drives the main window's Start button and camera list against two stored cameras, a USB one and
 * a network one. It checks the button texts, the motion indicator colour, the preview images and
 * Module1's running camera manager. Each test first rewrites the settings through StoreTwoCameras
 * and then opens the form, and most tests end with TestSupport.Exit in a finally block so capture
 * is shut down even when an assertion fails. Sessions reads the live CaptureSession objects out of
 * the native camera vector, which lets the stop test check that each session is closed after Stop
 * and again after exit.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace NorriLia.Tests
{
    /// <summary>Start and Stop of capture through the main window, on the capture-device stand-in.</summary>
    public unsafe class CaptureTests
    {
        /// <summary>
        /// Camera 0 "Desk": USB on the stand-in's device, motion detection on. Camera 1 "Porch": a
        /// network camera at url, high resolution and widescreen.
        /// </summary>
        private static void StoreTwoCameras(string url)
        {
            // Settings are reset first so camera keys left by an earlier test do not sit beside
            // these two.
            TestSupport.ResetSettings();
            using (RegistryKey key = Module1.OpenCameraKey(0))
            {
                key.SetValue("name", "Desk");
                key.SetValue("cameraType", 0);
                // The USB camera takes the name of the first device the capture code enumerates,
                // so indexing [0] throws when no video device is listed.
                key.SetValue("videoSource", CaptureDevice.EnumerateVideoDevices()[0].name);
                key.SetValue("motionDetectionEnabled", 1);
            }
            using (RegistryKey key = Module1.OpenCameraKey(1))
            {
                key.SetValue("name", "Porch");
                key.SetValue("cameraType", 1);
                // The third test passes plain text here instead of an http address, so that Start
                // has to reject this camera.
                key.SetValue("url", url);
                key.SetValue("streamType", 0);
                // highRes and widescreen are what make the switching test expect a 1280 by 720
                // preview for this camera, against 640 by 480 for Desk.
                key.SetValue("highRes", 1);
                key.SetValue("widescreen", 1);
            }
        }

        /// <summary>
        /// The running cameras' capture sessions, through each Camera's handle at @0. (Mono's
        /// reflection misreads pointer fields, so the manager is taken from Module1.)
        /// </summary>
        private static CaptureSession[] Sessions()
        {
            // The array is sized for the two cameras StoreTwoCameras writes, and it is only
            // meaningful while capture runs with both of them.
            var sessions = new CaptureSession[2];
            for (int i = 0; i < sessions.Length; i++)
            {
                // The manager pointer is cast as if it starts with its camera vector;
                // GetCameraSlot gives the address of slot i, and dereferencing it once yields the
                // Camera pointer.
                Camera* camera = *Module1.GetCameraSlot((NativeLayouts.CameraVectorBase*)Module1.runningCameraManager, (ulong)i);
                // The long at the start of the Camera is rebuilt into a GCHandle, and its Target
                // is cast to CaptureSession, a cast that throws if the target is some other type.
                sessions[i] = (CaptureSession)GCHandle.FromIntPtr(new IntPtr(*(long*)camera)).Target;
            }
            return sessions;
        }

        /// <summary>
        /// The button is looked up by its field name on every call, so the text read is the one
        /// current after the last click.
        /// </summary>
        private static string StartText(Form1 form) => TestSupport.Get<Button>(form, "StartTextButton").Text;

        [Fact]
        public void StartShowsThePreviewAndStop()
        {
            StoreTwoCameras("http://127.0.0.1:8554/video.mjpg");
            Form1 form = TestSupport.OpenForm();
            try
            {
                // The texts and the indicator colour are asserted straight after the click, while
                // the first frame arrives later and needs PumpUntil.
                form.StartButtonClicked();
                Assert.Equal("Stop", StartText(form));
                Assert.Equal("Stop", TestSupport.Get<MenuItem>(form, "menuItem3").Text);
                Assert.Equal(Color.LimeGreen, TestSupport.Get<Button>(form, "motionIndicatorButton").BackColor);
                PictureBox preview = TestSupport.Get<PictureBox>(form, "pictureBox1");
                // PumpUntil gives the form up to 3000 ms to show the first Desk frame.
                Assert.True(TestSupport.PumpUntil(() => preview.Image != null, 3000));
                Assert.Equal(new Size(640, 480), preview.Image.Size);
                // Assert.Same requires the motion box to hold the very Image object shown in the
                // preview, not an equal copy.
                Assert.Same(preview.Image, TestSupport.Get<PictureBox>(form, "motionPictureBox").Image);
            }
            finally
            {
                TestSupport.Exit(form);
            }
        }

        [Fact]
        public void SwitchingCamerasSwitchesThePreview()
        {
            StoreTwoCameras("http://127.0.0.1:8554/video.mjpg");
            Form1 form = TestSupport.OpenForm();
            try
            {
                form.StartButtonClicked();
                PictureBox preview = TestSupport.Get<PictureBox>(form, "pictureBox1");
                Assert.True(TestSupport.PumpUntil(() => preview.Image != null, 3000));
                // The Desk frame is kept so that the wait below can tell a new Porch frame from it
                // by reference.
                Image desk = preview.Image;

                // Setting SelectedIndex raises the list's selection change just as a user click
                // would, which moves the preview to camera 1.
                TestSupport.Get<ListBox>(form, "cameraListbox").SelectedIndex = 1;
                Assert.True(TestSupport.PumpUntil(() => preview.Image != null && preview.Image != desk, 3000));
                Assert.Equal(new Size(1280, 720), preview.Image.Size);
            }
            finally
            {
                TestSupport.Exit(form);
            }
        }

        [Fact]
        public void ANetworkCameraWithoutAnAddressReportsAndCaptureStaysStopped()
        {
            // The Porch url is plain text rather than an http address.
            StoreTwoCameras("porch camera");
            Form1 form = TestSupport.OpenForm();
            try
            {
                // CaptureMessageBoxes collects the texts of the message boxes raised while Start
                // runs, and one of them has to name the failing camera.
                var boxes = TestSupport.CaptureMessageBoxes(() => form.StartButtonClicked());
                Assert.Contains(boxes, box => box.Contains("Porch"));
                Assert.True(TestSupport.Get<bool>(form, "m_start_cam_failed"));
                // A failed start leaves no manager behind and the button stays on Start, so the
                // next click begins from nothing.
                Assert.True(Module1.runningCameraManager == null);
                Assert.Equal("Start", StartText(form));
            }
            finally
            {
                TestSupport.Exit(form);
            }
        }

        [Fact]
        public void StopAndExitFreeTheManagerAndItsCamerasOnce()
        {
            StoreTwoCameras("http://127.0.0.1:8554/video.mjpg");
            Form1 form = TestSupport.OpenForm();
            form.StartButtonClicked();
            // Sessions is read while capture runs, because it follows the running manager, and the
            // array is kept so the same objects can be checked after Stop.
            CaptureSession[] sessions = Sessions();
            Assert.All(sessions, session => Assert.True(session.IsOpen));

            // The same button now acts as Stop: it has to close every session, free the manager,
            // and reset the text, the indicator and the preview.
            form.StartButtonClicked();
            Assert.All(sessions, session => Assert.False(session.IsOpen));
            Assert.True(Module1.runningCameraManager == null);
            Assert.Equal("Start", StartText(form));
            Assert.Equal(Color.DarkGray, TestSupport.Get<Button>(form, "motionIndicatorButton").BackColor);
            Assert.Null(TestSupport.Get<PictureBox>(form, "pictureBox1").Image);

            // m_camera_manager is null again, so the button starts anew.
            form.StartButtonClicked();
            // The new Start creates new sessions, so they are read again before Exit is checked.
            sessions = Sessions();
            Assert.All(sessions, session => Assert.True(session.IsOpen));
            // Exit alone, without a Stop click, must also close the sessions and clear the
            // manager.
            TestSupport.Exit(form);
            Assert.All(sessions, session => Assert.False(session.IsOpen));
            Assert.True(Module1.runningCameraManager == null);
        }

        [Fact]
        public void AutoStartStartsCaptureAtLaunch()
        {
            StoreTwoCameras("http://127.0.0.1:8554/video.mjpg");
            // With autoStartEnabled set to 1, OpenForm already starts capture during launch,
            // before any click.
            using (RegistryKey key = Module1.OpenProgramKey())
            {
                key.SetValue("autoStartEnabled", 1);
            }
            Form1 form = TestSupport.OpenForm();
            try
            {
                Assert.Equal("Stop", StartText(form));
                Assert.True(Module1.runningCameraManager != null);
                // Closing the form while capture runs shows exactly one message box and leaves the
                // manager running.
                Assert.Single(TestSupport.CaptureMessageBoxes(() => form.Close()));
                Assert.True(Module1.runningCameraManager != null);
                // menuItem2_Click is invoked through reflection with a null sender; afterwards
                // capture is still running, and Start_CamCap reads Stop too.
                TestSupport.Call(form, "menuItem2_Click", null, EventArgs.Empty);
                Assert.True(Module1.runningCameraManager != null);
                Assert.Equal("Stop", TestSupport.Get<Button>(form, "Start_CamCap").Text);
            }
            finally
            {
                TestSupport.Exit(form);
            }
        }
    }
}
