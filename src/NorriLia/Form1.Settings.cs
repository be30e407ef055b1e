using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NorriLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the window, then shows the stored settings. m_form_loaded is still false here, so
		/// the handlers that fire while the controls are filled write nothing back.
		/// </summary>
		public unsafe Form1()
		{
			InitializeComponent();
			m_static_this = this;
			m_deselected_zones = new ArrayList();
			m_icam_key = Module1.OpenProgramKey();
			// The designer's texts in these boxes are their gray hints, kept so that a camera
			// without a stored value shows the hint again.
			urlTextBox.Tag = urlTextBox.Text;
			camLoginTextBox.Tag = camLoginTextBox.Text;
			camPasswordTextBox.Tag = camPasswordTextBox.Text;
			loginBox.Tag = loginBox.Text;
			passwordBox.Tag = passwordBox.Text;
			startPortBox.Tag = startPortBox.Text;
			endPortBox.Tag = endPortBox.Text;
			LoadVideoSources();
			LoadAudioSources();

			autoConfigCheckbox.Checked = ReadSetting("autoConfigEnabled", 1) != 0;
			Module1.SetAutoConfigEnabled(autoConfigCheckbox.Checked);
			m_auto_start_enabled = ReadSetting("autoStartEnabled", 0) != 0;
			autoStartCheckBox.Checked = m_auto_start_enabled;
			m_auto_update_enabled = ReadSetting("autoUpdateEnabled", 1) != 0;
			AutoUpdateCheckBox.Checked = m_auto_update_enabled;
			DisableLANOnlyCheckBox.Checked = ReadSetting("LANOnlyDisabled", 0) != 0;
			Module1.SetLanOnlyDisabled(DisableLANOnlyCheckBox.Checked);
			proxyCheckbox.Checked = ReadSetting("publicProxyEnabled", 0) != 0;
			publicProxyPanel.Visible = proxyCheckbox.Checked;
			Module1.SetPublicProxyEnabled(proxyCheckbox.Checked);
			proxyAutoConfigRadio.Checked = ReadSetting("publicProxyAutoConfig", 1) != 0;
			proxyManualPortRadio.Checked = !proxyAutoConfigRadio.Checked;
			proxyManualPortText.Visible = proxyManualPortRadio.Checked;
			TCPPortLabel.Visible = proxyManualPortRadio.Checked;
			Module1.SetPublicProxyAutoConfig(proxyAutoConfigRadio.Checked);
			int port = ReadSetting("publicProxyPort", 12000);
			proxyManualPortText.Text = port.ToString();
			Module1.SetPublicProxyPort(port);
			m_systray_reminder_shown = ReadSetting("SystrayReminderShown", 0) != 0;
			// The Network panel's account and port range, which the Start rules at the end of
			// LoadCamera read.
			LoadTextBox(loginBox, m_icam_key.GetValue("login"));
			LoadTextBox(passwordBox, m_icam_key.GetValue("password"));
			LoadTextBox(startPortBox, m_icam_key.GetValue("startPort"));
			LoadTextBox(endPortBox, m_icam_key.GetValue("endPort"));
			m_login_set = TypedText(loginBox).Length > 0;
			m_password_set = TypedText(passwordBox).Length > 0;
			m_start_port_set = TypedText(startPortBox).Length > 0;
			m_end_port_set = TypedText(endPortBox).Length > 0;
			m_port_range_enabled = ReadSetting("portRangeEnabled", 0);
			portRangeCheckBox.Checked = m_port_range_enabled != 0;
			startPortBox.Visible = portRangeCheckBox.Checked;
			label7.Visible = portRangeCheckBox.Checked;
			endPortBox.Visible = portRangeCheckBox.Checked;

			LoadCloudSettings();
			LoadCameras(0);
			// Only Exit, a shutdown or a logoff gets past Form1_FormClosing, so the shown camera
			// is saved when the window really closes. The tray icon is hidden then too: under Mono a
			// shown icon's finalizer removes it after the X connection is gone, and the exit dies.
			FormClosed += (sender, e) =>
			{
				SaveCamera(cameraListbox.SelectedIndex);
				notifyIcon1.Visible = false;
			};
			Module1.cameraIndexWindow = (void*)Handle;
		}

		/// <summary>
		/// Returns a stored DWORD, writing defaultValue first when it is absent, since the handlers
		/// cast what they read back to int.
		/// </summary>
		private int ReadSetting(string name, int defaultValue)
		{
			if (m_icam_key.GetValue(name) == null)
			{
				m_icam_key.SetValue(name, defaultValue);
			}
			return (int)m_icam_key.GetValue(name);
		}

		/// <summary>
		/// Lists the stored cameras by name and selects camera index, which loads it through
		/// cameraListbox_SelectedIndexChanged. At least one camera always exists.
		/// </summary>
		public void LoadCameras(int index)
		{
			if (Module1.GetCameraCount() == 0)
			{
				Module1.AddCamera();
			}
			cameraListbox.Items.Clear();
			for (int i = 0; i < Module1.GetCameraCount(); i++)
			{
				using (RegistryKey key = Module1.OpenCameraKey(i))
				{
					cameraListbox.Items.Add(key.GetValue("name", "Camera"));
				}
			}
			// No camera of the refilled list is shown yet, so the selection loads one without
			// saving the controls over another.
			Module1.SetCurrentCameraIndex(-1);
			cameraListbox.SelectedIndex = index;
		}

		/// <summary>
		/// Fills the Camera and Motion panels with camera index's stored settings (where none are
		/// stored, the designer's starting values). The two flags keep the handlers that fire
		/// meanwhile from saving.
		/// </summary>
		public void LoadCamera(int index)
		{
			m_loading_camera = true;
			m_writing_GUI_values = true;
			using (RegistryKey key = Module1.OpenCameraKey(index))
			{
				nameBox.Text = (string)key.GetValue("name", "Camera");
				camTypeTabControl.SelectedIndex = (int)key.GetValue("cameraType", 0);
				SelectByName(comboBox1, key.GetValue("videoSource"));
				SelectByName(comboBox2, key.GetValue("audioSource"));
				AndroidAudioBox.Checked = (int)key.GetValue("androidAudio", 0) != 0;
				LoadTextBox(urlTextBox, key.GetValue("url"));
				LoadTextBox(camLoginTextBox, key.GetValue("camLogin"));
				LoadTextBox(camPasswordTextBox, key.GetValue("camPassword"));
				int streamType = (int)key.GetValue("streamType", 0);
				MJPEGRadioButton.Checked = streamType == 0;
				JPEGRadioButton.Checked = streamType == 1;
				rtspRadioButton.Checked = streamType == 2;
				HighResCheckBox.Checked = (int)key.GetValue("highRes", 0) != 0;
				WidescreenCheckBox.Checked = (int)key.GetValue("widescreen", 0) != 0;
				qualityTrackBar.Value = (int)key.GetValue("quality", 75);
				sortOrderUpDown1.Value = (int)key.GetValue("sortOrder", 0);

				enableMotionDetectionCheckBox.Checked = Module1.IsMotionDetectionEnabled(index);
				motionsSensitivityTrackBar.Value = (int)key.GetValue("motionSensitivity", 5);
				motionDetectionTimerTrackBar.Value = (int)key.GetValue("motionTimer", 10);
				recordCheckBox.Checked = (int)key.GetValue("record", 0) != 0;
				pushNotificationCheckBox.Checked = (int)key.GetValue("pushNotification", 0) != 0;
				appleWatchCheckBox.Checked = (int)key.GetValue("watchNotification", 0) != 0;
				eventImageMinUpDown.Value = (int)key.GetValue("eventImageMin", 1);
				notificationImageMinUpDown.Value = (int)key.GetValue("notificationImageMin", 1);
				limitNumericUpDown.Value = (int)key.GetValue("limit", 10);
				zoneCheckBox.Checked = (int)key.GetValue("zonesEnabled", 0) != 0;
				gridSizeUpDown1.Value = (int)key.GetValue("gridSize", 4);
				m_deselected_zones.Clear();
				m_deselected_zones.AddRange(Module1.ReadDeselectedZones(key));

				soundDetectionCheckBox.Checked = Module1.IsSoundDetectionEnabled(index);
				soundSensitivityTrackBar.Value = (int)key.GetValue("soundSensitivity", 5);
				soundRecordCheckBox.Checked = (int)key.GetValue("soundRecord", 0) != 0;
				sendSoundNotificationsCheckBox.Checked = (int)key.GetValue("soundNotification", 0) != 0;
				soundRecordMinUpDown.Value = (int)key.GetValue("soundRecordMin", 3);
				soundNotificationMinUpDown.Value = (int)key.GetValue("soundNotificationMin", 3);

				enableObjectDetectionCheckBox.Checked = (int)key.GetValue("objectDetectionEnabled", 0) != 0;
				objectDetectionCheckBox.Checked = (int)key.GetValue("objectDetection", 0) != 0;
				objectNotificationCheckBox.Checked = (int)key.GetValue("objectNotification", 0) != 0;
			}
			LoadSchedule(index);
			// Filling urlTextBox ran its TextChanged handler, which counts a gray hint as a URL.
			m_cam_url_set = urlTextBox.ForeColor != SystemColors.GrayText;
			motionPictureBox.Invalidate();
			m_writing_GUI_values = false;
			m_loading_camera = false;
			ShouldStartButtonBeEnabled();
		}

		/// <summary>
		/// Writes every setting control of the Camera and Motion panels to camera index, and the
		/// Network panel's account and port range to the program's key. Does nothing while a
		/// camera is being loaded, or for the -1 of an empty selection.
		/// </summary>
		public void SaveCamera(int index)
		{
			if (m_loading_camera || index < 0)
			{
				return;
			}
			using (RegistryKey key = Module1.OpenCameraKey(index))
			{
				key.SetValue("name", nameBox.Text);
				key.SetValue("cameraType", camTypeTabControl.SelectedIndex);
				key.SetValue("videoSource", Convert.ToString(comboBox1.SelectedItem));
				key.SetValue("audioSource", Convert.ToString(comboBox2.SelectedItem));
				key.SetValue("androidAudio", AndroidAudioBox.Checked ? 1 : 0);
				key.SetValue("url", TypedText(urlTextBox));
				key.SetValue("camLogin", TypedText(camLoginTextBox));
				key.SetValue("camPassword", TypedText(camPasswordTextBox));
				key.SetValue("streamType", rtspRadioButton.Checked ? 2 : (JPEGRadioButton.Checked ? 1 : 0));
				key.SetValue("highRes", HighResCheckBox.Checked ? 1 : 0);
				key.SetValue("widescreen", WidescreenCheckBox.Checked ? 1 : 0);
				key.SetValue("quality", qualityTrackBar.Value);
				key.SetValue("sortOrder", decimal.ToInt32(sortOrderUpDown1.Value));

				key.SetValue("motionDetectionEnabled", enableMotionDetectionCheckBox.Checked ? 1 : 0);
				key.SetValue("motionSensitivity", motionsSensitivityTrackBar.Value);
				key.SetValue("motionTimer", motionDetectionTimerTrackBar.Value);
				key.SetValue("record", recordCheckBox.Checked ? 1 : 0);
				key.SetValue("pushNotification", pushNotificationCheckBox.Checked ? 1 : 0);
				key.SetValue("watchNotification", appleWatchCheckBox.Checked ? 1 : 0);
				key.SetValue("eventImageMin", decimal.ToInt32(eventImageMinUpDown.Value));
				key.SetValue("notificationImageMin", decimal.ToInt32(notificationImageMinUpDown.Value));
				key.SetValue("limit", decimal.ToInt32(limitNumericUpDown.Value));
				key.SetValue("zonesEnabled", zoneCheckBox.Checked ? 1 : 0);
				WriteZones(key);

				key.SetValue("soundDetectionEnabled", soundDetectionCheckBox.Checked ? 1 : 0);
				key.SetValue("soundSensitivity", soundSensitivityTrackBar.Value);
				key.SetValue("soundRecord", soundRecordCheckBox.Checked ? 1 : 0);
				key.SetValue("soundNotification", sendSoundNotificationsCheckBox.Checked ? 1 : 0);
				key.SetValue("soundRecordMin", decimal.ToInt32(soundRecordMinUpDown.Value));
				key.SetValue("soundNotificationMin", decimal.ToInt32(soundNotificationMinUpDown.Value));

				key.SetValue("objectDetectionEnabled", enableObjectDetectionCheckBox.Checked ? 1 : 0);
				key.SetValue("objectDetection", objectDetectionCheckBox.Checked ? 1 : 0);
				key.SetValue("objectNotification", objectNotificationCheckBox.Checked ? 1 : 0);
			}
			m_icam_key.SetValue("login", TypedText(loginBox));
			m_icam_key.SetValue("password", TypedText(passwordBox));
			m_icam_key.SetValue("portRangeEnabled", m_port_range_enabled);
			m_icam_key.SetValue("startPort", TypedText(startPortBox));
			m_icam_key.SetValue("endPort", TypedText(endPortBox));
		}

		/// <summary>
		/// Stores the zone grid of the camera selected in the list.
		/// </summary>
		public void SaveZones()
		{
			using (RegistryKey key = Module1.OpenCameraKey(cameraListbox.SelectedIndex))
			{
				WriteZones(key);
			}
		}

		/// <summary>
		/// The grid size, and the deselected zone numbers joined by ",".
		/// </summary>
		private void WriteZones(RegistryKey key)
		{
			key.SetValue("gridSize", decimal.ToInt32(gridSizeUpDown1.Value));
			key.SetValue("deselectedZones", string.Join(",", m_deselected_zones.ToArray()));
		}

		/// <summary>
		/// Selects the entry named name, or the first entry when it is not listed (a device that
		/// is gone, or a camera that never stored one).
		/// </summary>
		private static void SelectByName(ComboBox box, object name)
		{
			int found = name == null ? -1 : box.Items.IndexOf(name);
			box.SelectedIndex = found >= 0 ? found : (box.Items.Count > 0 ? 0 : -1);
		}

		/// <summary>
		/// Shows a stored text, or the box's gray hint when none is stored, as the Enter handlers
		/// expect: they clear gray text on focus, and the password is masked only once typed.
		/// </summary>
		private void LoadTextBox(TextBox box, object value)
		{
			string text = value as string;
			bool hint = string.IsNullOrEmpty(text);
			box.Text = hint ? (string)box.Tag : text;
			box.ForeColor = hint ? SystemColors.GrayText : SystemColors.ControlText;
			if (box == camPasswordTextBox || box == passwordBox)
			{
				box.PasswordChar = hint ? '\0' : '*';
			}
		}

		/// <summary>
		/// What the user typed; a gray hint counts as nothing.
		/// </summary>
		private static string TypedText(TextBox box)
		{
			return box.ForeColor == SystemColors.GrayText ? "" : box.Text;
		}

		/// <summary>
		/// The tray's Open (and the icon's double-click) shows the window that closing hid.
		/// </summary>
		public void menuItem2_Click(Object sender, EventArgs e)
		{
			Visible = true;
			ShowInTaskbar = true;
			Activate();
		}

		/// <summary>
		/// Lets the user pick the selected camera's motion events folder.
		/// </summary>
		private void changeButton_Click(object sender, EventArgs e)
		{
			sharedFolderBrowser.SelectedPath = Module1.GetMotionEventsDirectory(cameraListbox.SelectedIndex);
			if (sharedFolderBrowser.ShowDialog() == DialogResult.OK)
			{
				using (RegistryKey key = Module1.OpenCameraKey(cameraListbox.SelectedIndex))
				{
					key.SetValue("motionEventsDirectory", sharedFolderBrowser.SelectedPath);
				}
			}
		}
	}
}
