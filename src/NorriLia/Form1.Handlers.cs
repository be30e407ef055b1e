/*
 * Event handlers for the main settings window. Text, checkbox and tab handlers set "has value"
 * flags and call ShouldStartButtonBeEnabled, which turns the start button and its tray menu twin
 * on or off together. Setting changes go to Module1 and, once m_form_loaded is true, to the
 * registry through m_icam_key. The camera list's indices double as Module1's camera indices, so
 * adding, removing and selecting keep both in step, with m_deleting_camera suppressing the save
 * during a removal. The motion zone grid's paint and click handlers share one cell layout and the
 * m_deselected_zones list, and a static timer handler applies stored per-camera schedule entries
 * once per minute.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace NorriLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs menuItem2_Click, so a double-click on the notification icon does whatever that menu
		/// item does.
		/// </summary>
		public void notifyIcon1_DoubleClick(Object sender, EventArgs e)
		{
			menuItem2_Click(sender, e);
		}

		public void menuItem1_Click(Object sender, EventArgs e)
		{
			// This is the only path shown here that sets m_allow_exit, so it is the only way for a
			// user's close to get past the hide-on-close in Form1_FormClosing.
			m_allow_exit = true;
			Close();
		}

		/// <summary>
		/// The menu item's Enabled state is kept equal to Start_CamCap's by every handler below, so
		/// it starts capture through the same path as the button.
		/// </summary>
		public void menuItem3_Click(Object sender, EventArgs e)
		{
			Start_CamCap_Click(sender, e);
		}

		public void LoadCameras()
		{
			LoadCameras(0);
		}

		/// <summary>
		/// The selected tab decides the rule. The USB tab needs m_login_set and m_password_set, and
		/// the network tab also needs m_cam_url_set. With a port range, both port flags must be
		/// set, both boxes must parse, and the end must exceed the start. Without a port range, the
		/// start button is enabled.
		/// </summary>
		public void ShouldStartButtonBeEnabled()
		{
			// Tabs are matched by exact caption text, so renaming a tab page makes both tests
			// false and keeps the button disabled.
			bool usbReady = camTypeTabControl.SelectedTab.Text.Equals("USB / Firewire / Built-In") && m_login_set && m_password_set;
			bool networkReady = camTypeTabControl.SelectedTab.Text.Equals("Ethernet / Wi-Fi") && m_cam_url_set && m_login_set && m_password_set;

			if (!usbReady && !networkReady)
			{
				Start_CamCap.Enabled = false;
				menuItem3.Enabled = false;
			}
			else if (portRangeCheckBox.Checked)
			{
				if (m_start_port_set && m_end_port_set)
				{
					int startPort;
					int endPort;
					// Both TryParse calls always run, the start one first in the condition, so
					// both ports are filled before they are compared.
					bool endParsed = int.TryParse(endPortBox.Text, out endPort);
					if (int.TryParse(startPortBox.Text, out startPort) && endParsed)
					{
						// The comparison is strict: 8000 to 8010 enables, but 8010 to 8010 or 8010
						// to 8000 disables.
						if (endPort > startPort)
						{
							Start_CamCap.Enabled = true;
							menuItem3.Enabled = true;
						}
						else
						{
							Start_CamCap.Enabled = false;
							menuItem3.Enabled = false;
						}
					}
					else
					{
						// A port that fails to parse clears both boxes and both flags, so the user
						// has to enter the whole range again.
						Start_CamCap.Enabled = false;
						menuItem3.Enabled = false;
						startPortBox.Text = "";
						endPortBox.Text = "";
						m_start_port_set = false;
						m_end_port_set = false;
						MessageBox.Show("Ports must be numbers.");
					}
				}
				else
				{
					Start_CamCap.Enabled = false;
					menuItem3.Enabled = false;
				}
			}
			else
			{
				Start_CamCap.Enabled = true;
				menuItem3.Enabled = true;
			}
		}

		/// <summary>
		/// Device names are added in array order, so combo index i maps to m_audio_devices[i], and
		/// the extra "No Audio" item at index Length means none. With null or no sources,
		/// m_audio_devices keeps its old value and the box holds only a placeholder at index 0.
		/// </summary>
		public void SetAudioSources(CapDevice[] sources)
		{
			if (sources != null && sources.Length > 0)
			{
				m_audio_devices = sources;
				comboBox2.Items.Clear();
				for (int i = 0; i < m_audio_devices.Length; i++)
				{
					comboBox2.Items.Add(m_audio_devices[i].name);
				}
				comboBox2.Items.Add("No Audio");
				comboBox2.SelectedIndex = 0;
			}
			else
			{
				comboBox2.Items.Clear();
				comboBox2.Items.Add("No Audio Sources Found");
				comboBox2.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// There is no placeholder item here: an empty array leaves the box empty with nothing
		/// selected.
		/// </summary>
		public void SetVideoSources(CapDevice[] sources)
		{
			m_video_devices = sources;
			comboBox1.Items.Clear();
			for (int i = 0; i < m_video_devices.Length; i++)
			{
				comboBox1.Items.Add(m_video_devices[i].name);
			}
			if (comboBox1.Items.Count > 0)
			{
				comboBox1.SelectedIndex = 0;
			}
		}

		public void StartCamFailed()
		{
			m_start_cam_failed = true;
		}

		public void LoadVideoSources()
		{
			MFLoadVideoSources();
		}

		public void LoadAudioSources()
		{
			MFLoadAudioSources();
		}

		//CAMERA SCHEDULER PANEL METHODS

		public static void ScheduleTimerEventProcessor(Object sender, EventArgs e)
		{
			// A static handler, so it reaches the form's controls through m_static_this. For every
			// camera, each schedule entry whose weekday, hour and minute match now overwrites that
			// camera's four stored detection values.
			DateTime now = DateTime.Now;
			// The timer ticks several times a minute and drifts, so a minute's entries are applied
			// on its first tick only.
			DateTime minute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			// m_schedule_minute is the last minute processed. Equal means this minute has already
			// been applied, so later ticks in the same minute do nothing.
			if (minute == m_schedule_minute)
			{
				return;
			}
			m_schedule_minute = minute;
			for (int camera = 0; camera < Module1.GetCameraCount(); camera++)
			{
				Microsoft.Win32.RegistryKey key = Module1.OpenCameraKey(camera);
				foreach (string entry in ReadSchedule(key))
				{
					// day,hour,minute,record,push,soundRecord,soundNotification (see ReadSchedule).
					int[] f = Array.ConvertAll(entry.Split(','), int.Parse);
					// The cast of DayOfWeek counts Sunday as 0 through Saturday as 6, so the
					// stored day field must use the same numbering.
					if (f[0] == (int)now.DayOfWeek && f[1] == now.Hour && f[2] == now.Minute)
					{
						// The shown camera's boxes are set first, so a save their handlers make
						// cannot leave an older value behind the stored ones below.
						if (camera == m_static_this.cameraListbox.SelectedIndex)
						{
							m_static_this.recordCheckBox.Checked = f[3] == 1;
							m_static_this.pushNotificationCheckBox.Checked = f[4] == 1;
							m_static_this.soundRecordCheckBox.Checked = f[5] == 1;
							m_static_this.sendSoundNotificationsCheckBox.Checked = f[6] == 1;
						}
						// The values are written as ints, matching the 1/0 tests used when the
						// checkboxes are set above.
						key.SetValue("record", f[3]);
						key.SetValue("pushNotification", f[4]);
						key.SetValue("soundRecord", f[5]);
						key.SetValue("soundNotification", f[6]);
					}
				}
			}
		}

		/// <summary>
		/// All schedule editing inputs and their labels share one visibility flag.
		/// </summary>
		public void ShowScheduleEditControls(bool show)
		{
			panel4.Visible = show;
			schedDayComboBox.Visible = show;
			schedHourComboBox.Visible = show;
			schedMinuteComboBox.Visible = show;
			schedPushCheckBox1.Visible = show;
			schedRecordCheckBox.Visible = show;
			schedNotifySoundCheckBox.Visible = show;
			schedRecordSoundCheckBox.Visible = show;
			label25.Visible = show;
			label26.Visible = show;
		}

		/// <summary>
		/// Writes the rows' stored entries in list order to the selected camera's "schedule" value,
		/// separated by ';'. An empty list writes an empty string.
		/// </summary>
		public void UpdateScheduleSettings()
		{
			// Each row's Tag is its stored entry (see AddScheduleRow).
			string[] entries = new string[scheduleListView.Items.Count];
			for (int i = 0; i < entries.Length; i++)
			{
				entries[i] = (string)scheduleListView.Items[i].Tag;
			}
			Module1.OpenCameraKey(cameraListbox.SelectedIndex).SetValue("schedule", string.Join(";", entries));
		}

		public int GetNumVidDevices()
		{
			return comboBox1.Items.Count;
		}

		/// <summary>
		/// The count includes the extra "No Audio" item, or the single placeholder, so after
		/// SetAudioSources it is at least 1 even when no devices were found.
		/// </summary>
		public int GetNumAudDevices()
		{
			return comboBox2.Items.Count;
		}

		public bool GetAutoStartEnabled()
		{
			return m_auto_start_enabled;
		}

		/// <summary>
		/// Index 0 is the first device in each box, not the "No Audio" entry, which always sits
		/// last.
		/// </summary>
		public void ClearWindow()
		{
			if (comboBox1.Items.Count > 0)
			{
				comboBox1.SelectedIndex = 0;
			}
			if (comboBox2.Items.Count > 0)
			{
				comboBox2.SelectedIndex = 0;
			}
			AndroidAudioBox.Checked = false;
			urlTextBox.Text = "";
			camLoginTextBox.Text = "";
			camPasswordTextBox.Text = "";
			MJPEGRadioButton.Checked = true;
		}

		/// <summary>
		/// Draws the zone grid only while both zone editing and motion detection are on. Zones are
		/// numbered row by row: zone = row * gridSize + column, which is the numbering
		/// motionPictureBox_MouseClick uses. Selected zones get a red tint, and zones in
		/// m_deselected_zones get a gray tint with an X.
		/// </summary>
		public void motionPictureBox_Paint(Object sender, PaintEventArgs e)
		{
			if (zoneCheckBox.Checked && enableMotionDetectionCheckBox.Checked)
			{
				Graphics graphics = e.Graphics;
				using Pen pen = new Pen(Color.LightGray);
				int gridSize = decimal.ToInt32(gridSizeUpDown1.Value);
				// The 1-pixel border is excluded, and the remainder goes one pixel each to the
				// first columns. For example, width 325 with grid 10 gives an inner 323, cells of
				// 32 pixels, and columns 0 to 2 at 33 pixels.
				int cellWidth = (motionPictureBox.Width - 2) / gridSize;
				int extraWidth = (motionPictureBox.Width - 2) % gridSize;
				int cellHeight = (motionPictureBox.Height - 2) / gridSize;
				int extraHeight = (motionPictureBox.Height - 2) % gridSize;

				// Draws the outer 1-pixel frame, which is why cells start at offset 1.
				graphics.DrawRectangle(pen, 0, 0, motionPictureBox.Width - 1, motionPictureBox.Height - 1);

				using SolidBrush selectedBrush = new SolidBrush(Color.FromArgb(30, Color.Red));
				using SolidBrush deselectedBrush = new SolidBrush(Color.FromArgb(30, Color.LightGray));

				int left = 1;
				for (int column = 0; column < gridSize; column++)
				{
					int width = cellWidth;
					if (column < extraWidth)
					{
						width = cellWidth + 1;
					}

					int top = 1;
					// Columns are the outer loop, so the zone starts at the column number and
					// steps by gridSize per row. Row 2, column 3 of a 10 grid is zone 23.
					int zone = column;
					for (int row = 0; row < gridSize; row++)
					{
						bool selected = true;
						// A linear search for each cell, with items converted by Convert.ToInt32,
						// so the list's items only need to be convertible to int.
						for (int i = 0; i < m_deselected_zones.Count; i++)
						{
							if (zone == Convert.ToInt32(m_deselected_zones[i]))
							{
								selected = false;
								break;
							}
						}

						int height = cellHeight;
						if (row < extraHeight)
						{
							height = cellHeight + 1;
						}

						if (selected)
						{
							pen.Color = Color.Red;
							// DrawRectangle's outline covers width+1 pixels, so width-1 keeps each
							// cell's outline inside its own cell.
							graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
							graphics.FillRectangle(selectedBrush, left, top, width - 1, height - 1);
						}
						else
						{
							pen.Color = Color.LightGray;
							graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
							graphics.FillRectangle(deselectedBrush, left, top, width - 1, height - 1);
							// The last pixel row and column of the cell are the end points of the
							// X's two diagonals.
							int bottom = height + top - 1;
							int right = width + left - 1;
							graphics.DrawLine(pen, left, top, right, bottom);
							graphics.DrawLine(pen, left, bottom, right, top);
						}

						top += height;
						zone += gridSize;
					}

					left += width;
				}
			}
		}

		private void Start_CamCap_Click(Object sender, EventArgs e)
		{
			StartButtonClicked();
		}

		/// <summary>
		/// Module1 is updated even while the form is loading, but the registry is written only
		/// after load. Checking this box unchecks the port range, and checking the port range
		/// unchecks this box, so at most one of them stays on. The (int) cast needs
		/// "autoConfigEnabled" to exist as an integer value.
		/// </summary>
		private void autoConfigCheckbox_CheckedChanged(Object sender, EventArgs e)
		{
			Module1.SetAutoConfigEnabled(autoConfigCheckbox.Checked);
			if (m_form_loaded)
			{
				if (autoConfigCheckbox.Checked)
				{
					m_icam_key.SetValue("autoConfigEnabled", 1);
					portRangeCheckBox.Checked = false;
				}
				else if ((int)m_icam_key.GetValue("autoConfigEnabled") != 0)
				{
					m_icam_key.SetValue("autoConfigEnabled", 0);
				}
			}
		}

		/// <summary>
		/// The registry is written only when the checkbox and m_auto_start_enabled disagree, which
		/// keeps the field and the stored value equal without redundant writes.
		/// </summary>
		private void autoStartCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			if (m_form_loaded)
			{
				if (m_auto_start_enabled && !autoStartCheckBox.Checked)
				{
					m_icam_key.SetValue("autoStartEnabled", 0);
					m_auto_start_enabled = false;
				}
				if (!m_auto_start_enabled && autoStartCheckBox.Checked)
				{
					m_icam_key.SetValue("autoStartEnabled", 1);
					m_auto_start_enabled = true;
				}
			}
		}

		/// <summary>
		/// Gray text marks placeholder text: the first focus clears it and switches to normal text
		/// colour. The login flag is set on focus alone, before anything is typed.
		/// </summary>
		private void camLoginTextBox_Enter(Object sender, EventArgs e)
		{
			if (camLoginTextBox.ForeColor == SystemColors.GrayText)
			{
				camLoginTextBox.Text = "";
				camLoginTextBox.ForeColor = SystemColors.ControlText;
			}
			m_cam_login_set = true;
			ShouldStartButtonBeEnabled();
		}

		/// <summary>
		/// Re-evaluates only while the button is disabled, so typing here can enable it but never
		/// disables it.
		/// </summary>
		private void camLoginTextBox_KeyUp(Object sender, KeyEventArgs e)
		{
			m_cam_login_set = true;
			if (!Start_CamCap.Enabled)
			{
				ShouldStartButtonBeEnabled();
			}
		}

		private void camPasswordTextBox_Enter(Object sender, EventArgs e)
		{
			if (camPasswordTextBox.ForeColor == SystemColors.GrayText)
			{
				camPasswordTextBox.Text = "";
				camPasswordTextBox.ForeColor = SystemColors.ControlText;
				// The placeholder is shown unmasked; masking starts once the real password is
				// being entered.
				camPasswordTextBox.PasswordChar = '*';
			}
			m_cam_password_set = true;
			ShouldStartButtonBeEnabled();
		}

		private void camPasswordTextBox_KeyUp(Object sender, KeyEventArgs e)
		{
			m_cam_password_set = true;
			if (!Start_CamCap.Enabled)
			{
				ShouldStartButtonBeEnabled();
			}
		}

		/// <summary>
		/// Each tab has different required fields, so switching tabs re-runs the check.
		/// </summary>
		private void camTypeTabControl_Selected(Object sender, TabControlEventArgs e)
		{
			ShouldStartButtonBeEnabled();
		}

		private void endPortBox_Enter(Object sender, EventArgs e)
		{
			if (endPortBox.ForeColor == SystemColors.GrayText)
			{
				endPortBox.Text = "";
				endPortBox.ForeColor = SystemColors.ControlText;
			}
		}

		/// <summary>
		/// A number such as "-5" still parses and sets the flag; the range test happens in
		/// ShouldStartButtonBeEnabled. Unlike the login handlers, a valid number always re-runs the
		/// full check, so it can also disable the button.
		/// </summary>
		private void endPortBox_KeyUp(Object sender, KeyEventArgs e)
		{
			if (endPortBox.Text.Length > 0)
			{
				int port;
				if (int.TryParse(endPortBox.Text, out port))
				{
					m_end_port_set = true;
					ShouldStartButtonBeEnabled();
				}
				else
				{
					endPortBox.Text = "";
					m_end_port_set = false;
					Start_CamCap.Enabled = false;
					menuItem3.Enabled = false;
					MessageBox.Show("End Port must be a number");
				}
			}
			else
			{
				m_end_port_set = false;
				Start_CamCap.Enabled = false;
				menuItem3.Enabled = false;
			}
		}

		private void Form1_FormClosing(Object sender, FormClosingEventArgs e)
		{
			// A user's close only hides the window to the notification area unless menuItem1 set
			// m_allow_exit first; a shutdown or logoff closes it. The reminder is shown once and
			// persisted, so it never reappears on later runs.
			if (!m_allow_exit && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				ShowInTaskbar = false;
				this.Visible = false;
				if (!m_systray_reminder_shown)
				{
					MessageBox.Show("To access the iCamSource application, click on the iCamSource icon in the Taskbar Notification area.", "iCamSource is running.");
					m_systray_reminder_shown = true;
					m_icam_key.SetValue("SystrayReminderShown", 1);
				}
			}
		}

		private void helpButton_Click(Object sender, EventArgs e)
		{
			Process.Start("http://vendor.example/icam/mjpeg.php");
		}

		private void loginBox_Enter(Object sender, EventArgs e)
		{
			if (loginBox.ForeColor == SystemColors.GrayText)
			{
				loginBox.Text = "";
				loginBox.ForeColor = SystemColors.ControlText;
			}
		}

		/// <summary>
		/// An empty box clears m_login_set but leaves the button alone; the flag takes effect at
		/// the next ShouldStartButtonBeEnabled call.
		/// </summary>
		private void loginBox_KeyUp(Object sender, KeyEventArgs e)
		{
			if (loginBox.Text.Length > 0)
			{
				m_login_set = true;
				if (!Start_CamCap.Enabled)
				{
					ShouldStartButtonBeEnabled();
				}
			}
			else
			{
				m_login_set = false;
			}
		}

		private void passwordBox_Enter(Object sender, EventArgs e)
		{
			if (passwordBox.ForeColor == SystemColors.GrayText)
			{
				passwordBox.Text = "";
				passwordBox.ForeColor = SystemColors.ControlText;
				passwordBox.PasswordChar = '*';
			}
		}

		private void passwordBox_KeyUp(Object sender, KeyEventArgs e)
		{
			if (passwordBox.Text.Length > 0)
			{
				m_password_set = true;
				if (!Start_CamCap.Enabled)
				{
					ShouldStartButtonBeEnabled();
				}
			}
			else
			{
				m_password_set = false;
			}
		}

		/// <summary>
		/// Ignored during load. Turning the range on shows the two port boxes and turns auto
		/// configuration off. m_port_range_enabled holds 1 or 0 rather than a bool.
		/// </summary>
		private void portRangeCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
			if (m_form_loaded)
			{
				if (portRangeCheckBox.Checked)
				{
					startPortBox.Visible = true;
					label7.Visible = true;
					endPortBox.Visible = true;
					autoConfigCheckbox.Checked = false;
					m_port_range_enabled = 1;
				}
				else
				{
					startPortBox.Visible = false;
					label7.Visible = false;
					endPortBox.Visible = false;
					m_port_range_enabled = 0;
				}
				ShouldStartButtonBeEnabled();
			}
		}

		private void startPortBox_Enter(Object sender, EventArgs e)
		{
			if (startPortBox.ForeColor == SystemColors.GrayText)
			{
				startPortBox.Text = "";
				startPortBox.ForeColor = SystemColors.ControlText;
			}
		}

		/// <summary>
		/// Same rules as endPortBox_KeyUp: non-numeric text is cleared with a message, and an empty
		/// box disables the button.
		/// </summary>
		private void startPortBox_KeyUp(Object sender, KeyEventArgs e)
		{
			if (startPortBox.Text.Length > 0)
			{
				int port;
				if (int.TryParse(startPortBox.Text, out port))
				{
					m_start_port_set = true;
					ShouldStartButtonBeEnabled();
				}
				else
				{
					startPortBox.Text = "";
					m_start_port_set = false;
					Start_CamCap.Enabled = false;
					menuItem3.Enabled = false;
					MessageBox.Show("Start Port must be a number");
				}
			}
			else
			{
				m_start_port_set = false;
				Start_CamCap.Enabled = false;
				menuItem3.Enabled = false;
			}
		}

		private void URLlinkLabel_Click(Object sender, EventArgs e)
		{
			Process.Start("http://vendor.example/icam/mjpeg.php");
		}

		private void urlTextBox_Enter(Object sender, EventArgs e)
		{
			if (urlTextBox.ForeColor == SystemColors.GrayText)
			{
				urlTextBox.Text = "";
				urlTextBox.ForeColor = SystemColors.ControlText;
			}
		}

		private void urlTextBox_KeyUp(Object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Opens the selected camera's motion events folder through the shell, but only if the
		/// folder exists.
		/// </summary>
		private void viewButton_Click(Object sender, EventArgs e)
		{
			if (Directory.Exists(Module1.GetMotionEventsDirectory(cameraListbox.SelectedIndex)))
			{
				Process.Start(Module1.GetMotionEventsDirectory(cameraListbox.SelectedIndex));
			}
			else
			{
				MessageBox.Show("Currently selected Motion Events directory doesn't exist.\n\nPlease Change the Motion Events directory.", "Error");
			}
		}

		/// <summary>
		/// The list item is added first, so its index can be checked against the index Module1
		/// gives the new camera. List indices are used as camera indices everywhere, so if the two
		/// differ, both additions are undone.
		/// </summary>
		private void addCameraButton_Click(Object sender, EventArgs e)
		{
			cameraListbox.Items.Add("Camera");
			int listIndex = cameraListbox.Items.Count - 1;
			int cameraIndex = Module1.AddCamera();
			if (listIndex == cameraIndex)
			{
				cameraListbox.SelectedIndex = listIndex;
				LoadCamera(listIndex);
			}
			else
			{
				Module1.RemoveCameraAt(cameraIndex);
				cameraListbox.Items.RemoveAt(listIndex);
				MessageBox.Show("Camera Settings Mismatch, please re-launch iCamSource", "Error");
			}
		}

		/// <summary>
		/// Moving to another camera saves the outgoing one before Module1's current index changes,
		/// then loads the new one and clears both previews. During a removal the outgoing camera's
		/// slot is already gone, so m_deleting_camera skips the save.
		/// </summary>
		private void cameraListbox_SelectedIndexChanged(Object sender, EventArgs e)
		{
			if (cameraListbox.SelectedIndex >= 0 && cameraListbox.SelectedIndex != Module1.GetCurrentCameraIndex())
			{
				if (Module1.GetCurrentCameraIndex() >= 0 && !m_deleting_camera)
				{
					SaveCamera(Module1.GetCurrentCameraIndex());
				}
				Module1.SetCurrentCameraIndex(cameraListbox.SelectedIndex);
				LoadCamera(cameraListbox.SelectedIndex);
				Module1.SetPreviewFrame(null);
				pictureBox1.Image = null;
				motionPictureBox.Image = null;
			}
			// After a removal, selecting index 0 can match the current index and so skip the block
			// above. This block still reloads the camera now at that index.
			if (cameraListbox.SelectedIndex >= 0 && cameraListbox.SelectedIndex == Module1.GetCurrentCameraIndex() && m_deleting_camera)
			{
				LoadCamera(cameraListbox.SelectedIndex);
				Module1.SetPreviewFrame(null);
				pictureBox1.Image = null;
				motionPictureBox.Image = null;
			}

			// An indicator turns green only while capture is running (the start text reads
			// "Stop"). It turns gray when detection is off, and is left unchanged when detection
			// is on but capture is stopped.
			if (Module1.IsMotionDetectionEnabled(cameraListbox.SelectedIndex))
			{
				if (StartTextButton.Text.Equals("Stop"))
				{
					motionIndicatorButton.BackColor = Color.LimeGreen;
				}
			}
			else
			{
				motionIndicatorButton.BackColor = Color.DarkGray;
			}

			if (Module1.IsSoundDetectionEnabled(cameraListbox.SelectedIndex))
			{
				if (StartTextButton.Text.Equals("Stop"))
				{
					soundIndicatorButton.BackColor = Color.LimeGreen;
				}
			}
			else
			{
				soundIndicatorButton.BackColor = Color.DarkGray;
			}
		}

		/// <summary>
		/// At least one camera always remains. The flag stays set through RemoveAt and the
		/// reselection to 0, both of which can raise SelectedIndexChanged. Removing camera 2 of 3,
		/// for example, drops Module1's entry 2 and list item 2, then loads camera 0.
		/// </summary>
		private void removeCameraButton_Click(Object sender, EventArgs e)
		{
			if (cameraListbox.Items.Count > 1)
			{
				m_deleting_camera = true;
				Module1.RemoveCameraAt(cameraListbox.SelectedIndex);
				cameraListbox.Items.RemoveAt(cameraListbox.SelectedIndex);
				cameraListbox.SelectedIndex = 0;
				m_deleting_camera = false;
			}
		}

		/// <summary>
		/// m_writing_GUI_values blocks re-entry while the list item is renamed and the camera is
		/// saved. If other code has already set the flag, the edit is not saved.
		/// </summary>
		private void nameBox_TextChanged(Object sender, EventArgs e)
		{
			if (m_form_loaded && !m_writing_GUI_values)
			{
				m_writing_GUI_values = true;
				if (cameraListbox.SelectedIndex >= 0)
				{
					cameraListbox.Items[cameraListbox.SelectedIndex] = nameBox.Text;
					SaveCamera(cameraListbox.SelectedIndex);
				}
				m_writing_GUI_values = false;
			}
		}

		private void AndroidAudioBox_CheckedChanged(Object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Mirrors the login and password KeyUp pattern, except that an empty URL disables the
		/// start button straight away.
		/// </summary>
		private void urlTextBox_TextChanged(Object sender, EventArgs e)
		{
			if (m_form_loaded)
			{
				if (urlTextBox.Text.Length > 0)
				{
					m_cam_url_set = true;
					if (!Start_CamCap.Enabled)
					{
						ShouldStartButtonBeEnabled();
					}
				}
				else
				{
					m_cam_url_set = false;
					Start_CamCap.Enabled = false;
					menuItem3.Enabled = false;
				}
			}
		}

		private void panel2_Paint(Object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// An empty deselected list means every zone is active. The list is saved first, then
		/// Module1 is told to reload this camera's zones.
		/// </summary>
		private void enableAllZonesButton_Click(Object sender, EventArgs e)
		{
			m_deselected_zones.Clear();
			motionPictureBox.Invalidate();
			SaveZones();
			Module1.ReloadZones(cameraListbox.SelectedIndex);
		}

		private void disableAllZonesButton_Click(Object sender, EventArgs e)
		{
			m_deselected_zones.Clear();
			// Lists every zone number from 0 to gridSize squared minus 1, for example 100 entries
			// for a 10 grid.
			for (int zone = 0; zone < gridSizeUpDown1.Value * gridSizeUpDown1.Value; zone++)
			{
				m_deselected_zones.Add(zone);
			}
			motionPictureBox.Invalidate();
			SaveZones();
			Module1.ReloadZones(cameraListbox.SelectedIndex);
		}

		/// <summary>
		/// Uses the same cell layout as motionPictureBox_Paint and walks each axis until the click
		/// falls before a cell's far edge. Clicks are handled even when the grid isn't drawn. With
		/// width 325 and grid 10, the right edges are 34, 67, 100 and so on, so X=70 is column 2. A
		/// click on the far right or bottom frame passes no edge and stays at column or row 0.
		/// </summary>
		private void motionPictureBox_MouseClick(Object sender, MouseEventArgs e)
		{
			int gridSize = decimal.ToInt32(gridSizeUpDown1.Value);
			int cellWidth = (motionPictureBox.Width - 2) / gridSize;
			int extraWidth = (motionPictureBox.Width - 2) % gridSize;
			int cellHeight = (motionPictureBox.Height - 2) / gridSize;
			int extraHeight = (motionPictureBox.Height - 2) % gridSize;

			int clickedColumn = 0;
			int clickedRow = 0;

			int right = 1;
			for (int column = 0; column < gridSize; column++)
			{
				int width = cellWidth;
				if (column < extraWidth)
				{
					width = cellWidth + 1;
				}
				right += width;
				if (e.X < right)
				{
					clickedColumn = column;
					break;
				}
			}

			int bottom = 1;
			for (int row = 0; row < gridSize; row++)
			{
				int height = cellHeight;
				if (row < extraHeight)
				{
					height = cellHeight + 1;
				}
				bottom += height;
				if (e.Y < bottom)
				{
					clickedRow = row;
					break;
				}
			}

			// Toggles the zone: removes it if it was deselected, otherwise adds it. Unlike the
			// enable and disable-all buttons, this handler saves without calling
			// Module1.ReloadZones.
			int zone = clickedRow * gridSize + clickedColumn;
			int foundIndex = -1;
			for (int i = 0; i < m_deselected_zones.Count; i++)
			{
				if (zone == Convert.ToInt32(m_deselected_zones[i]))
				{
					foundIndex = i;
					break;
				}
			}

			if (foundIndex >= 0)
			{
				m_deselected_zones.RemoveAt(foundIndex);
			}
			else
			{
				m_deselected_zones.Add(zone);
			}

			SaveZones();
			motionPictureBox.Invalidate();
		}

		private void autoConfigMsgLabel_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(e.Link.LinkData.ToString());
		}

		/// <summary>
		/// Module1 always gets the new state, while the registry value and the proxy panel's
		/// visibility change only after load. The (int) cast needs "publicProxyEnabled" to exist.
		/// </summary>
		private void proxyCheckbox_CheckedChanged(Object sender, EventArgs e)
		{
			Module1.SetPublicProxyEnabled(proxyCheckbox.Checked);
			if (m_form_loaded)
			{
				if (proxyCheckbox.Checked)
				{
					m_icam_key.SetValue("publicProxyEnabled", 1);
					publicProxyPanel.Visible = true;
				}
				else
				{
					if ((int)m_icam_key.GetValue("publicProxyEnabled") != 0)
					{
						m_icam_key.SetValue("publicProxyEnabled", 0);
					}
					publicProxyPanel.Visible = false;
				}
			}
		}

		/// <summary>
		/// The same pattern as proxyCheckbox_CheckedChanged, applied to "publicProxyAutoConfig".
		/// </summary>
		private void proxyAutoConfigRadio_CheckedChanged(Object sender, EventArgs e)
		{
			Module1.SetPublicProxyAutoConfig(proxyAutoConfigRadio.Checked);
			if (m_form_loaded)
			{
				if (proxyAutoConfigRadio.Checked)
				{
					m_icam_key.SetValue("publicProxyAutoConfig", 1);
				}
				else if ((int)m_icam_key.GetValue("publicProxyAutoConfig") != 0)
				{
					m_icam_key.SetValue("publicProxyAutoConfig", 0);
				}
			}
		}

		/// <summary>
		/// CheckedChanged fires on both checking and unchecking, so the port is saved either way.
		/// Text that doesn't parse is replaced by 12000, both in the box and in storage. Only the
		/// manual option shows the port input.
		/// </summary>
		private void proxyManualPortRadio_CheckedChanged(Object sender, EventArgs e)
		{
			if (m_form_loaded)
			{
				int port;
				if (!int.TryParse(proxyManualPortText.Text, out port))
				{
					port = 12000;
					proxyManualPortText.Text = 12000.ToString();
				}
				if (m_form_loaded)
				{
					Module1.SetPublicProxyPort(port);
					m_icam_key.SetValue("publicProxyPort", port);
				}
				if (proxyManualPortRadio.Checked)
				{
					proxyManualPortText.Visible = true;
					TCPPortLabel.Visible = true;
				}
				else
				{
					proxyManualPortText.Visible = false;
					TCPPortLabel.Visible = false;
				}
			}
		}

		/// <summary>
		/// Runs on every key: an empty box stores 12000, a valid number stores itself, and
		/// non-numeric text clears the box, shows a message and stores -1 in both the registry and
		/// Module1.
		/// </summary>
		private void proxyManualPortText_KeyUp(Object sender, KeyEventArgs e)
		{
			int port = 12000;
			if (proxyManualPortText.Text.Length > 0)
			{
				int parsedPort;
				if (int.TryParse(proxyManualPortText.Text, out parsedPort))
				{
					port = parsedPort;
				}
				else
				{
					proxyManualPortText.Text = "";
					MessageBox.Show("Public Proxy Port must be a number");
					port = -1;
				}
			}
			m_icam_key.SetValue("publicProxyPort", port);
			Module1.SetPublicProxyPort(port);
		}

		private void proxyTabPage_Click(Object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Switching to the camera panel is skipped if it is already selected. The camera button
		/// pair gets the dark background and every other toolbar pair the normal one, including the
		/// pressed and hover colours, so hovering doesn't make another button look selected. Only
		/// CameraPanel is left visible, and ObjectDetectionPanel is hidden along with the panels
		/// that have toolbar buttons.
		/// </summary>
		private void CameraPanelButton_Click(Object sender, EventArgs e)
		{
			if (m_selected_panel_index != 0)
			{
				m_selected_panel_index = 0;

				CameraPanelButton.BackColor = SystemColors.ControlDark;
				CameraPanelTextButton.BackColor = SystemColors.ControlDark;
				MotionPanelButton.BackColor = SystemColors.Control;
				MotionPanelTextButton.BackColor = SystemColors.Control;
				SchedulePanelButton.BackColor = SystemColors.Control;
				SchedulePanelTextButton.BackColor = SystemColors.Control;
				CloudPanelButton.BackColor = SystemColors.Control;
				CloudPanelTextButton.BackColor = SystemColors.Control;
				NetworkPanelButton.BackColor = SystemColors.Control;
				NetworkPanelTextButton.BackColor = SystemColors.Control;
				HelpToolbarButton.BackColor = SystemColors.Control;
				HelpToolbarTextButton.BackColor = SystemColors.Control;

				CameraPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
				CameraPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
				MotionPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				MotionPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				SchedulePanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				SchedulePanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				CloudPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				CloudPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				NetworkPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				NetworkPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				HelpToolbarButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				HelpToolbarTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;

				CameraPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
				CameraPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
				MotionPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				MotionPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				SchedulePanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				SchedulePanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				CloudPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				CloudPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				NetworkPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				NetworkPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				HelpToolbarButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				HelpToolbarTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;

				CameraPanel.Visible = true;
				MotionPanel.Visible = false;
				SchedulePanel.Visible = false;
				CloudPanel.Visible = false;
				NetworkPanel.Visible = false;
				ObjectDetectionPanel.Visible = false;
			}
		}
	}
}
