using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorriLia
{
	public partial class Form1
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the window: the toolbar, the Camera, Motion, Schedule, Cloud and Network panels
		/// (only the Camera panel shown), the tray icon and its menu, and wires the handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.panel5 = new Panel();
			this.CameraPanelButton = new Button();
			this.CameraPanelTextButton = new Button();
			this.MotionPanelButton = new Button();
			this.MotionPanelTextButton = new Button();
			this.SchedulePanelButton = new Button();
			this.SchedulePanelTextButton = new Button();
			this.CloudPanelButton = new Button();
			this.CloudPanelTextButton = new Button();
			this.NetworkPanelButton = new Button();
			this.NetworkPanelTextButton = new Button();
			this.HelpToolbarButton = new Button();
			this.HelpToolbarTextButton = new Button();
			this.Start_CamCap = new Button();
			this.StartTextButton = new Button();
			this.startHolderPictureBox = new PictureBox();
			this.stopHolderPictureBox = new PictureBox();
			this.OfflineHolderPictureBox = new PictureBox();
			this.CameraPanel = new Panel();
			this.panel6 = new Panel();
			this.label33 = new Label();
			this.cameraListbox = new ListBox();
			this.addCameraButton = new Button();
			this.removeCameraButton = new Button();
			this.panel8 = new Panel();
			this.label5 = new Label();
			this.qualityTrackBar = new TrackBar();
			this.label6 = new Label();
			this.sortOrderUpDown1 = new NumericUpDown();
			this.label34 = new Label();
			this.nameBox = new TextBox();
			this.camTypeTabControl = new TabControl();
			this.tabPageUSB = new TabPage();
			this.videoSourceLabel = new Label();
			this.comboBox1 = new ComboBox();
			this.audioSourceLabel = new Label();
			this.comboBox2 = new ComboBox();
			this.AndroidAudioBox = new CheckBox();
			this.HighResCheckBox = new CheckBox();
			this.WidescreenCheckBox = new CheckBox();
			this.tabPageNet = new TabPage();
			this.label8 = new Label();
			this.urlTextBox = new TextBox();
			this.URLlinkLabel = new LinkLabel();
			this.camLoginLabel = new Label();
			this.camLoginTextBox = new TextBox();
			this.label10 = new Label();
			this.camPasswordTextBox = new TextBox();
			this.label11 = new Label();
			this.MJPEGRadioButton = new RadioButton();
			this.JPEGRadioButton = new RadioButton();
			this.rtspRadioButton = new RadioButton();
			this.helpButton = new Button();
			this.MJPEGPictureBox = new PictureBox();
			this.panel7 = new Panel();
			this.label35 = new Label();
			this.pictureBox1 = new PictureBox();
			this.cameraMessageLabel = new Label();
			this.MotionPanel = new Panel();
			this.panel1 = new Panel();
			this.enableMotionDetectionCheckBox = new CheckBox();
			this.label9 = new Label();
			this.motionIndicatorButton = new Button();
			this.label12 = new Label();
			this.label13 = new Label();
			this.motionsSensitivityTrackBar = new TrackBar();
			this.label14 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.motionDetectionTimerTrackBar = new TrackBar();
			this.label20 = new Label();
			this.label23 = new Label();
			this.panel2 = new Panel();
			this.recordCheckBox = new CheckBox();
			this.pushNotificationCheckBox = new CheckBox();
			this.appleWatchCheckBox = new CheckBox();
			this.EventImageMinLabel = new Label();
			this.eventImageMinUpDown = new NumericUpDown();
			this.notificationThreshLabel = new Label();
			this.notificationImageMinUpDown = new NumericUpDown();
			this.panel3 = new Panel();
			this.label15 = new Label();
			this.viewButton = new Button();
			this.changeButton = new Button();
			this.label16 = new Label();
			this.limitNumericUpDown = new NumericUpDown();
			this.label17 = new Label();
			this.ObjectDetectionPanel = new Panel();
			this.label22 = new Label();
			this.enableObjectDetectionCheckBox = new CheckBox();
			this.objectDetectionCheckBox = new CheckBox();
			this.objectNotificationCheckBox = new CheckBox();
			this.zonePanel = new Panel();
			this.zoneCheckBox = new CheckBox();
			this.label27 = new Label();
			this.gridSizeUpDown1 = new NumericUpDown();
			this.motionPictureBox = new PictureBox();
			this.label21 = new Label();
			this.enableAllZonesButton = new Button();
			this.disableAllZonesButton = new Button();
			this.soundDetectionPanel = new Panel();
			this.soundDetectionCheckBox = new CheckBox();
			this.label36 = new Label();
			this.soundIndicatorButton = new Button();
			this.label32 = new Label();
			this.label30 = new Label();
			this.soundSensitivityTrackBar = new TrackBar();
			this.label31 = new Label();
			this.soundRecordCheckBox = new CheckBox();
			this.soundRecordThreshLabel = new Label();
			this.soundRecordMinUpDown = new NumericUpDown();
			this.sendSoundNotificationsCheckBox = new CheckBox();
			this.soundNotificationThreshLabel = new Label();
			this.soundNotificationMinUpDown = new NumericUpDown();
			this.SchedulePanel = new Panel();
			this.label24 = new Label();
			this.scheduleListView = new ListView();
			this.dayColumn = new ColumnHeader();
			this.timeColumn = new ColumnHeader();
			this.motionColumn = new ColumnHeader();
			this.soundColumn = new ColumnHeader();
			this.schedAddButton = new Button();
			this.schedRemoveButton = new Button();
			this.panel4 = new Panel();
			this.label25 = new Label();
			this.schedDayComboBox = new ComboBox();
			this.label26 = new Label();
			this.schedHourComboBox = new ComboBox();
			this.schedMinuteComboBox = new ComboBox();
			this.schedRecordCheckBox = new CheckBox();
			this.schedPushCheckBox1 = new CheckBox();
			this.schedRecordSoundCheckBox = new CheckBox();
			this.schedNotifySoundCheckBox = new CheckBox();
			this.CloudPanel = new Panel();
			this.label28 = new Label();
			this.cloudEmailTextBox = new TextBox();
			this.label37 = new Label();
			this.cloudPasswordTextBox = new TextBox();
			this.cloudEnableCheckBox = new CheckBox();
			this.cloudUploadImagesCheckBox = new CheckBox();
			this.cloudUploadVideosCheckBox = new CheckBox();
			this.cloudDeleteImagesCheckBox = new CheckBox();
			this.cloudMessageLabel = new Label();
			this.cloudAccountInfoPanel = new Panel();
			this.cloudAccountInfoLabel = new Label();
			this.NetworkPanel = new Panel();
			this.panel9 = new Panel();
			this.label1 = new Label();
			this.label3 = new Label();
			this.loginBox = new TextBox();
			this.label4 = new Label();
			this.passwordBox = new TextBox();
			this.panel10 = new Panel();
			this.label2 = new Label();
			this.autoConfigCheckbox = new CheckBox();
			this.autoConfigMsgLabel = new LinkLabel();
			this.portRangeCheckBox = new CheckBox();
			this.startPortBox = new TextBox();
			this.label7 = new Label();
			this.endPortBox = new TextBox();
			this.proxyCheckbox = new CheckBox();
			this.publicProxyPanel = new Panel();
			this.proxyAutoConfigRadio = new RadioButton();
			this.proxyManualPortRadio = new RadioButton();
			this.proxyManualPortText = new TextBox();
			this.TCPPortLabel = new Label();
			this.proxyStatusLabel = new Label();
			this.label29 = new Label();
			this.autoStartCheckBox = new CheckBox();
			this.AutoUpdateCheckBox = new CheckBox();
			this.DisableLANOnlyCheckBox = new CheckBox();
			this.notifyIcon1 = new NotifyIcon(this.components);
			this.contextMenu1 = new ContextMenu();
			this.menuItem2 = new MenuItem();
			this.menuItem3 = new MenuItem();
			this.menuItem1 = new MenuItem();
			this.sharedFolderBrowser = new FolderBrowserDialog();
			this.panel5.SuspendLayout();
			((ISupportInitialize)(this.startHolderPictureBox)).BeginInit();
			((ISupportInitialize)(this.stopHolderPictureBox)).BeginInit();
			((ISupportInitialize)(this.OfflineHolderPictureBox)).BeginInit();
			this.CameraPanel.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel8.SuspendLayout();
			((ISupportInitialize)(this.qualityTrackBar)).BeginInit();
			((ISupportInitialize)(this.sortOrderUpDown1)).BeginInit();
			this.camTypeTabControl.SuspendLayout();
			this.tabPageUSB.SuspendLayout();
			this.tabPageNet.SuspendLayout();
			((ISupportInitialize)(this.MJPEGPictureBox)).BeginInit();
			this.panel7.SuspendLayout();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.MotionPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.motionsSensitivityTrackBar)).BeginInit();
			((ISupportInitialize)(this.motionDetectionTimerTrackBar)).BeginInit();
			this.panel2.SuspendLayout();
			((ISupportInitialize)(this.eventImageMinUpDown)).BeginInit();
			((ISupportInitialize)(this.notificationImageMinUpDown)).BeginInit();
			this.panel3.SuspendLayout();
			((ISupportInitialize)(this.limitNumericUpDown)).BeginInit();
			this.ObjectDetectionPanel.SuspendLayout();
			this.zonePanel.SuspendLayout();
			((ISupportInitialize)(this.gridSizeUpDown1)).BeginInit();
			((ISupportInitialize)(this.motionPictureBox)).BeginInit();
			this.soundDetectionPanel.SuspendLayout();
			((ISupportInitialize)(this.soundSensitivityTrackBar)).BeginInit();
			((ISupportInitialize)(this.soundRecordMinUpDown)).BeginInit();
			((ISupportInitialize)(this.soundNotificationMinUpDown)).BeginInit();
			this.SchedulePanel.SuspendLayout();
			this.panel4.SuspendLayout();
			this.CloudPanel.SuspendLayout();
			this.cloudAccountInfoPanel.SuspendLayout();
			this.NetworkPanel.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			this.publicProxyPanel.SuspendLayout();
			this.SuspendLayout();
			// panel5
			this.panel5.Controls.Add(this.CameraPanelButton);
			this.panel5.Controls.Add(this.CameraPanelTextButton);
			this.panel5.Controls.Add(this.MotionPanelButton);
			this.panel5.Controls.Add(this.MotionPanelTextButton);
			this.panel5.Controls.Add(this.SchedulePanelButton);
			this.panel5.Controls.Add(this.SchedulePanelTextButton);
			this.panel5.Controls.Add(this.CloudPanelButton);
			this.panel5.Controls.Add(this.CloudPanelTextButton);
			this.panel5.Controls.Add(this.NetworkPanelButton);
			this.panel5.Controls.Add(this.NetworkPanelTextButton);
			this.panel5.Controls.Add(this.HelpToolbarButton);
			this.panel5.Controls.Add(this.HelpToolbarTextButton);
			this.panel5.Controls.Add(this.Start_CamCap);
			this.panel5.Controls.Add(this.StartTextButton);
			this.panel5.Controls.Add(this.startHolderPictureBox);
			this.panel5.Controls.Add(this.stopHolderPictureBox);
			this.panel5.Controls.Add(this.OfflineHolderPictureBox);
			this.panel5.Dock = DockStyle.Top;
			this.panel5.Location = new Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(760, 72);
			// CameraPanelButton
			this.CameraPanelButton.BackColor = SystemColors.ControlDark;
			this.CameraPanelButton.FlatAppearance.BorderSize = 0;
			this.CameraPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
			this.CameraPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
			this.CameraPanelButton.FlatStyle = FlatStyle.Flat;
			this.CameraPanelButton.Image = new Bitmap(64, 46);
			this.CameraPanelButton.Location = new Point(4, 2);
			this.CameraPanelButton.Name = "CameraPanelButton";
			this.CameraPanelButton.Size = new Size(64, 46);
			this.CameraPanelButton.Click += this.CameraPanelButton_Click;
			// CameraPanelTextButton
			this.CameraPanelTextButton.BackColor = SystemColors.ControlDark;
			this.CameraPanelTextButton.FlatAppearance.BorderSize = 0;
			this.CameraPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
			this.CameraPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
			this.CameraPanelTextButton.FlatStyle = FlatStyle.Flat;
			this.CameraPanelTextButton.Location = new Point(4, 48);
			this.CameraPanelTextButton.Name = "CameraPanelTextButton";
			this.CameraPanelTextButton.Size = new Size(64, 22);
			this.CameraPanelTextButton.Text = "Camera";
			this.CameraPanelTextButton.Click += this.CameraPanelTextButton_Click;
			// MotionPanelButton
			this.MotionPanelButton.BackColor = SystemColors.Control;
			this.MotionPanelButton.FlatAppearance.BorderSize = 0;
			this.MotionPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.MotionPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.MotionPanelButton.FlatStyle = FlatStyle.Flat;
			this.MotionPanelButton.Image = new Bitmap(64, 46);
			this.MotionPanelButton.Location = new Point(72, 2);
			this.MotionPanelButton.Name = "MotionPanelButton";
			this.MotionPanelButton.Size = new Size(64, 46);
			this.MotionPanelButton.Click += this.MotionPanelButton_Click;
			// MotionPanelTextButton
			this.MotionPanelTextButton.BackColor = SystemColors.Control;
			this.MotionPanelTextButton.FlatAppearance.BorderSize = 0;
			this.MotionPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.MotionPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.MotionPanelTextButton.FlatStyle = FlatStyle.Flat;
			this.MotionPanelTextButton.Location = new Point(72, 48);
			this.MotionPanelTextButton.Name = "MotionPanelTextButton";
			this.MotionPanelTextButton.Size = new Size(64, 22);
			this.MotionPanelTextButton.Text = "Motion";
			this.MotionPanelTextButton.Click += this.MotionPanelTextButton_Click;
			// SchedulePanelButton
			this.SchedulePanelButton.BackColor = SystemColors.Control;
			this.SchedulePanelButton.FlatAppearance.BorderSize = 0;
			this.SchedulePanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.SchedulePanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.SchedulePanelButton.FlatStyle = FlatStyle.Flat;
			this.SchedulePanelButton.Image = new Bitmap(64, 46);
			this.SchedulePanelButton.Location = new Point(140, 2);
			this.SchedulePanelButton.Name = "SchedulePanelButton";
			this.SchedulePanelButton.Size = new Size(64, 46);
			this.SchedulePanelButton.Click += this.SchedulePanelButton_Click;
			// SchedulePanelTextButton
			this.SchedulePanelTextButton.BackColor = SystemColors.Control;
			this.SchedulePanelTextButton.FlatAppearance.BorderSize = 0;
			this.SchedulePanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.SchedulePanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.SchedulePanelTextButton.FlatStyle = FlatStyle.Flat;
			this.SchedulePanelTextButton.Location = new Point(140, 48);
			this.SchedulePanelTextButton.Name = "SchedulePanelTextButton";
			this.SchedulePanelTextButton.Size = new Size(64, 22);
			this.SchedulePanelTextButton.Text = "Schedule";
			this.SchedulePanelTextButton.Click += this.SchedulePanelTextButton_Click;
			// CloudPanelButton
			this.CloudPanelButton.BackColor = SystemColors.Control;
			this.CloudPanelButton.FlatAppearance.BorderSize = 0;
			this.CloudPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.CloudPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.CloudPanelButton.FlatStyle = FlatStyle.Flat;
			this.CloudPanelButton.Image = new Bitmap(64, 46);
			this.CloudPanelButton.Location = new Point(208, 2);
			this.CloudPanelButton.Name = "CloudPanelButton";
			this.CloudPanelButton.Size = new Size(64, 46);
			this.CloudPanelButton.Click += this.CloudPanelButton_Click;
			// CloudPanelTextButton
			this.CloudPanelTextButton.BackColor = SystemColors.Control;
			this.CloudPanelTextButton.FlatAppearance.BorderSize = 0;
			this.CloudPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.CloudPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.CloudPanelTextButton.FlatStyle = FlatStyle.Flat;
			this.CloudPanelTextButton.Location = new Point(208, 48);
			this.CloudPanelTextButton.Name = "CloudPanelTextButton";
			this.CloudPanelTextButton.Size = new Size(64, 22);
			this.CloudPanelTextButton.Text = "Cloud";
			this.CloudPanelTextButton.Click += this.CloudPanelTextButton_Click;
			// NetworkPanelButton
			this.NetworkPanelButton.BackColor = SystemColors.Control;
			this.NetworkPanelButton.FlatAppearance.BorderSize = 0;
			this.NetworkPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.NetworkPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.NetworkPanelButton.FlatStyle = FlatStyle.Flat;
			this.NetworkPanelButton.Image = new Bitmap(64, 46);
			this.NetworkPanelButton.Location = new Point(276, 2);
			this.NetworkPanelButton.Name = "NetworkPanelButton";
			this.NetworkPanelButton.Size = new Size(64, 46);
			this.NetworkPanelButton.Click += this.NetworkPanelButton_Click;
			this.NetworkPanelButton.MouseHover += this.NetworkPanelButton_MouseHover;
			// NetworkPanelTextButton
			this.NetworkPanelTextButton.BackColor = SystemColors.Control;
			this.NetworkPanelTextButton.FlatAppearance.BorderSize = 0;
			this.NetworkPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.NetworkPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.NetworkPanelTextButton.FlatStyle = FlatStyle.Flat;
			this.NetworkPanelTextButton.Location = new Point(276, 48);
			this.NetworkPanelTextButton.Name = "NetworkPanelTextButton";
			this.NetworkPanelTextButton.Size = new Size(64, 22);
			this.NetworkPanelTextButton.Text = "Network";
			this.NetworkPanelTextButton.Click += this.NetworkPanelTextButton_Click;
			// HelpToolbarButton
			this.HelpToolbarButton.BackColor = SystemColors.Control;
			this.HelpToolbarButton.FlatAppearance.BorderSize = 0;
			this.HelpToolbarButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.HelpToolbarButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.HelpToolbarButton.FlatStyle = FlatStyle.Flat;
			this.HelpToolbarButton.Image = new Bitmap(64, 46);
			this.HelpToolbarButton.Location = new Point(344, 2);
			this.HelpToolbarButton.Name = "HelpToolbarButton";
			this.HelpToolbarButton.Size = new Size(64, 46);
			this.HelpToolbarButton.Click += this.HelpToolbarButton_Click;
			// HelpToolbarTextButton
			this.HelpToolbarTextButton.BackColor = SystemColors.Control;
			this.HelpToolbarTextButton.FlatAppearance.BorderSize = 0;
			this.HelpToolbarTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
			this.HelpToolbarTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
			this.HelpToolbarTextButton.FlatStyle = FlatStyle.Flat;
			this.HelpToolbarTextButton.Location = new Point(344, 48);
			this.HelpToolbarTextButton.Name = "HelpToolbarTextButton";
			this.HelpToolbarTextButton.Size = new Size(64, 22);
			this.HelpToolbarTextButton.Text = "Help";
			this.HelpToolbarTextButton.Click += this.HelpToolbarTextButton_Click;
			// Start_CamCap
			this.Start_CamCap.BackColor = SystemColors.Control;
			this.Start_CamCap.Enabled = false;
			this.Start_CamCap.FlatAppearance.BorderSize = 0;
			this.Start_CamCap.FlatStyle = FlatStyle.Flat;
			this.Start_CamCap.Image = new Bitmap(64, 46);
			this.Start_CamCap.Location = new Point(692, 2);
			this.Start_CamCap.Name = "Start_CamCap";
			this.Start_CamCap.Size = new Size(64, 46);
			this.Start_CamCap.Text = "Start";
			this.Start_CamCap.Click += this.Start_CamCap_Click;
			// StartTextButton
			this.StartTextButton.BackColor = SystemColors.Control;
			this.StartTextButton.FlatAppearance.BorderSize = 0;
			this.StartTextButton.FlatStyle = FlatStyle.Flat;
			this.StartTextButton.Location = new Point(692, 48);
			this.StartTextButton.Name = "StartTextButton";
			this.StartTextButton.Size = new Size(64, 22);
			this.StartTextButton.Text = "Start";
			this.StartTextButton.Click += this.StartTextButton_Click;
			// startHolderPictureBox
			this.startHolderPictureBox.Image = new Bitmap(64, 46);
			this.startHolderPictureBox.Location = new Point(420, 2);
			this.startHolderPictureBox.Name = "startHolderPictureBox";
			this.startHolderPictureBox.Size = new Size(64, 46);
			this.startHolderPictureBox.Visible = false;
			// stopHolderPictureBox
			this.stopHolderPictureBox.Image = new Bitmap(64, 46);
			this.stopHolderPictureBox.Location = new Point(488, 2);
			this.stopHolderPictureBox.Name = "stopHolderPictureBox";
			this.stopHolderPictureBox.Size = new Size(64, 46);
			this.stopHolderPictureBox.Visible = false;
			// OfflineHolderPictureBox
			this.OfflineHolderPictureBox.Image = new Bitmap(64, 46);
			this.OfflineHolderPictureBox.Location = new Point(556, 2);
			this.OfflineHolderPictureBox.Name = "OfflineHolderPictureBox";
			this.OfflineHolderPictureBox.Size = new Size(64, 46);
			this.OfflineHolderPictureBox.Visible = false;
			// CameraPanel
			this.CameraPanel.Controls.Add(this.panel6);
			this.CameraPanel.Controls.Add(this.panel8);
			this.CameraPanel.Controls.Add(this.label34);
			this.CameraPanel.Controls.Add(this.nameBox);
			this.CameraPanel.Controls.Add(this.camTypeTabControl);
			this.CameraPanel.Controls.Add(this.panel7);
			this.CameraPanel.Location = new Point(0, 72);
			this.CameraPanel.Name = "CameraPanel";
			this.CameraPanel.Size = new Size(760, 528);
			// panel6
			this.panel6.Controls.Add(this.label33);
			this.panel6.Controls.Add(this.cameraListbox);
			this.panel6.Controls.Add(this.addCameraButton);
			this.panel6.Controls.Add(this.removeCameraButton);
			this.panel6.BorderStyle = BorderStyle.FixedSingle;
			this.panel6.Location = new Point(8, 8);
			this.panel6.Name = "panel6";
			this.panel6.Size = new Size(200, 330);
			// label33
			this.label33.AutoSize = true;
			this.label33.Location = new Point(8, 6);
			this.label33.Name = "label33";
			this.label33.Text = "Cameras";
			// cameraListbox
			this.cameraListbox.Location = new Point(8, 26);
			this.cameraListbox.Name = "cameraListbox";
			this.cameraListbox.Size = new Size(182, 251);
			this.cameraListbox.SelectedIndexChanged += this.cameraListbox_SelectedIndexChanged;
			// addCameraButton
			this.addCameraButton.FlatStyle = FlatStyle.Flat;
			this.addCameraButton.Location = new Point(8, 290);
			this.addCameraButton.Name = "addCameraButton";
			this.addCameraButton.Size = new Size(88, 28);
			this.addCameraButton.Text = "Add";
			this.addCameraButton.Click += this.addCameraButton_Click;
			// removeCameraButton
			this.removeCameraButton.FlatStyle = FlatStyle.Flat;
			this.removeCameraButton.Location = new Point(102, 290);
			this.removeCameraButton.Name = "removeCameraButton";
			this.removeCameraButton.Size = new Size(88, 28);
			this.removeCameraButton.Text = "Remove";
			this.removeCameraButton.Click += this.removeCameraButton_Click;
			// panel8
			this.panel8.Controls.Add(this.label5);
			this.panel8.Controls.Add(this.qualityTrackBar);
			this.panel8.Controls.Add(this.label6);
			this.panel8.Controls.Add(this.sortOrderUpDown1);
			this.panel8.BorderStyle = BorderStyle.FixedSingle;
			this.panel8.Location = new Point(8, 346);
			this.panel8.Name = "panel8";
			this.panel8.Size = new Size(200, 174);
			// label5
			this.label5.AutoSize = true;
			this.label5.Location = new Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Text = "Quality:";
			// qualityTrackBar
			this.qualityTrackBar.Location = new Point(8, 28);
			this.qualityTrackBar.Maximum = 100;
			this.qualityTrackBar.Minimum = 10;
			this.qualityTrackBar.Name = "qualityTrackBar";
			this.qualityTrackBar.Size = new Size(182, 45);
			this.qualityTrackBar.TickFrequency = 10;
			this.qualityTrackBar.Value = 75;
			// label6
			this.label6.AutoSize = true;
			this.label6.Location = new Point(8, 88);
			this.label6.Name = "label6";
			this.label6.Text = "Sort order:";
			// sortOrderUpDown1
			this.sortOrderUpDown1.Location = new Point(100, 86);
			this.sortOrderUpDown1.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.sortOrderUpDown1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.sortOrderUpDown1.Name = "sortOrderUpDown1";
			this.sortOrderUpDown1.Size = new Size(60, 20);
			this.sortOrderUpDown1.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// label34
			this.label34.AutoSize = true;
			this.label34.Location = new Point(220, 12);
			this.label34.Name = "label34";
			this.label34.Text = "Name:";
			// nameBox
			this.nameBox.Location = new Point(270, 9);
			this.nameBox.Name = "nameBox";
			this.nameBox.Size = new Size(300, 20);
			this.nameBox.TextChanged += this.nameBox_TextChanged;
			// camTypeTabControl
			this.camTypeTabControl.Controls.Add(this.tabPageUSB);
			this.camTypeTabControl.Controls.Add(this.tabPageNet);
			this.camTypeTabControl.Location = new Point(216, 40);
			this.camTypeTabControl.Name = "camTypeTabControl";
			this.camTypeTabControl.SelectedIndex = 0;
			this.camTypeTabControl.Size = new Size(536, 230);
			this.camTypeTabControl.Selected += this.camTypeTabControl_Selected;
			// tabPageUSB
			this.tabPageUSB.Controls.Add(this.videoSourceLabel);
			this.tabPageUSB.Controls.Add(this.comboBox1);
			this.tabPageUSB.Controls.Add(this.audioSourceLabel);
			this.tabPageUSB.Controls.Add(this.comboBox2);
			this.tabPageUSB.Controls.Add(this.AndroidAudioBox);
			this.tabPageUSB.Controls.Add(this.HighResCheckBox);
			this.tabPageUSB.Controls.Add(this.WidescreenCheckBox);
			this.tabPageUSB.Location = new Point(4, 22);
			this.tabPageUSB.Name = "tabPageUSB";
			this.tabPageUSB.Size = new Size(528, 204);
			this.tabPageUSB.Text = "USB / Firewire / Built-In";
			// videoSourceLabel
			this.videoSourceLabel.AutoSize = true;
			this.videoSourceLabel.Location = new Point(10, 14);
			this.videoSourceLabel.Name = "videoSourceLabel";
			this.videoSourceLabel.Text = "Video source:";
			// comboBox1
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new Point(110, 11);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(300, 21);
			// audioSourceLabel
			this.audioSourceLabel.AutoSize = true;
			this.audioSourceLabel.Location = new Point(10, 46);
			this.audioSourceLabel.Name = "audioSourceLabel";
			this.audioSourceLabel.Text = "Audio source:";
			// comboBox2
			this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox2.Location = new Point(110, 43);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new Size(300, 21);
			this.comboBox2.SelectedIndexChanged += this.comboBox2_SelectedIndexChanged;
			// AndroidAudioBox
			this.AndroidAudioBox.Location = new Point(110, 76);
			this.AndroidAudioBox.Name = "AndroidAudioBox";
			this.AndroidAudioBox.Size = new Size(300, 20);
			this.AndroidAudioBox.Text = "Android audio";
			this.AndroidAudioBox.CheckedChanged += this.AndroidAudioBox_CheckedChanged;
			// HighResCheckBox
			this.HighResCheckBox.Location = new Point(110, 104);
			this.HighResCheckBox.Name = "HighResCheckBox";
			this.HighResCheckBox.Size = new Size(300, 20);
			this.HighResCheckBox.Text = "High resolution";
			// WidescreenCheckBox
			this.WidescreenCheckBox.Location = new Point(110, 132);
			this.WidescreenCheckBox.Name = "WidescreenCheckBox";
			this.WidescreenCheckBox.Size = new Size(300, 20);
			this.WidescreenCheckBox.Text = "Widescreen";
			// tabPageNet
			this.tabPageNet.Controls.Add(this.label8);
			this.tabPageNet.Controls.Add(this.urlTextBox);
			this.tabPageNet.Controls.Add(this.URLlinkLabel);
			this.tabPageNet.Controls.Add(this.camLoginLabel);
			this.tabPageNet.Controls.Add(this.camLoginTextBox);
			this.tabPageNet.Controls.Add(this.label10);
			this.tabPageNet.Controls.Add(this.camPasswordTextBox);
			this.tabPageNet.Controls.Add(this.label11);
			this.tabPageNet.Controls.Add(this.MJPEGRadioButton);
			this.tabPageNet.Controls.Add(this.JPEGRadioButton);
			this.tabPageNet.Controls.Add(this.rtspRadioButton);
			this.tabPageNet.Controls.Add(this.helpButton);
			this.tabPageNet.Controls.Add(this.MJPEGPictureBox);
			this.tabPageNet.Location = new Point(4, 22);
			this.tabPageNet.Name = "tabPageNet";
			this.tabPageNet.Size = new Size(528, 204);
			this.tabPageNet.Text = "Ethernet / Wi-Fi";
			// label8
			this.label8.AutoSize = true;
			this.label8.Location = new Point(10, 14);
			this.label8.Name = "label8";
			this.label8.Text = "URL:";
			// urlTextBox
			this.urlTextBox.ForeColor = SystemColors.GrayText;
			this.urlTextBox.Location = new Point(110, 11);
			this.urlTextBox.Name = "urlTextBox";
			this.urlTextBox.Size = new Size(330, 20);
			this.urlTextBox.Text = "Camera URL";
			this.urlTextBox.Enter += this.urlTextBox_Enter;
			this.urlTextBox.KeyUp += this.urlTextBox_KeyUp;
			this.urlTextBox.TextChanged += this.urlTextBox_TextChanged;
			// URLlinkLabel
			this.URLlinkLabel.AutoSize = true;
			this.URLlinkLabel.Location = new Point(446, 14);
			this.URLlinkLabel.Name = "URLlinkLabel";
			this.URLlinkLabel.TabStop = true;
			this.URLlinkLabel.Text = "URL help";
			this.URLlinkLabel.Click += this.URLlinkLabel_Click;
			// camLoginLabel
			this.camLoginLabel.AutoSize = true;
			this.camLoginLabel.Location = new Point(10, 46);
			this.camLoginLabel.Name = "camLoginLabel";
			this.camLoginLabel.Text = "Login:";
			// camLoginTextBox
			this.camLoginTextBox.ForeColor = SystemColors.GrayText;
			this.camLoginTextBox.Location = new Point(110, 43);
			this.camLoginTextBox.Name = "camLoginTextBox";
			this.camLoginTextBox.Size = new Size(200, 20);
			this.camLoginTextBox.Text = "Camera login";
			this.camLoginTextBox.Enter += this.camLoginTextBox_Enter;
			this.camLoginTextBox.KeyUp += this.camLoginTextBox_KeyUp;
			// label10
			this.label10.AutoSize = true;
			this.label10.Location = new Point(10, 78);
			this.label10.Name = "label10";
			this.label10.Text = "Password:";
			// camPasswordTextBox
			this.camPasswordTextBox.ForeColor = SystemColors.GrayText;
			this.camPasswordTextBox.Location = new Point(110, 75);
			this.camPasswordTextBox.Name = "camPasswordTextBox";
			this.camPasswordTextBox.Size = new Size(200, 20);
			this.camPasswordTextBox.Text = "Camera password";
			this.camPasswordTextBox.Enter += this.camPasswordTextBox_Enter;
			this.camPasswordTextBox.KeyUp += this.camPasswordTextBox_KeyUp;
			// label11
			this.label11.AutoSize = true;
			this.label11.Location = new Point(10, 110);
			this.label11.Name = "label11";
			this.label11.Text = "Stream type:";
			// MJPEGRadioButton
			this.MJPEGRadioButton.Checked = true;
			this.MJPEGRadioButton.Location = new Point(110, 108);
			this.MJPEGRadioButton.Name = "MJPEGRadioButton";
			this.MJPEGRadioButton.Size = new Size(66, 20);
			this.MJPEGRadioButton.TabStop = true;
			this.MJPEGRadioButton.Text = "MJPEG";
			// JPEGRadioButton
			this.JPEGRadioButton.Location = new Point(180, 108);
			this.JPEGRadioButton.Name = "JPEGRadioButton";
			this.JPEGRadioButton.Size = new Size(66, 20);
			this.JPEGRadioButton.Text = "JPEG";
			// rtspRadioButton
			this.rtspRadioButton.Location = new Point(250, 108);
			this.rtspRadioButton.Name = "rtspRadioButton";
			this.rtspRadioButton.Size = new Size(66, 20);
			this.rtspRadioButton.Text = "RTSP";
			// helpButton
			this.helpButton.FlatStyle = FlatStyle.Flat;
			this.helpButton.Location = new Point(330, 106);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new Size(24, 24);
			this.helpButton.Text = "?";
			this.helpButton.Click += this.helpButton_Click;
			// MJPEGPictureBox
			this.MJPEGPictureBox.Image = new Bitmap(64, 48);
			this.MJPEGPictureBox.Location = new Point(110, 140);
			this.MJPEGPictureBox.Name = "MJPEGPictureBox";
			this.MJPEGPictureBox.Size = new Size(64, 48);
			// panel7
			this.panel7.Controls.Add(this.label35);
			this.panel7.Controls.Add(this.pictureBox1);
			this.panel7.Controls.Add(this.cameraMessageLabel);
			this.panel7.BorderStyle = BorderStyle.FixedSingle;
			this.panel7.Location = new Point(216, 278);
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size(536, 242);
			// label35
			this.label35.AutoSize = true;
			this.label35.Location = new Point(8, 6);
			this.label35.Name = "label35";
			this.label35.Text = "Preview";
			// pictureBox1
			this.pictureBox1.BackColor = Color.Black;
			this.pictureBox1.Location = new Point(8, 26);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(276, 207);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			// cameraMessageLabel
			this.cameraMessageLabel.Location = new Point(292, 26);
			this.cameraMessageLabel.Name = "cameraMessageLabel";
			this.cameraMessageLabel.Size = new Size(234, 207);
			this.cameraMessageLabel.Text = "";
			// MotionPanel
			this.MotionPanel.Controls.Add(this.panel1);
			this.MotionPanel.Controls.Add(this.panel2);
			this.MotionPanel.Controls.Add(this.panel3);
			this.MotionPanel.Controls.Add(this.ObjectDetectionPanel);
			this.MotionPanel.Controls.Add(this.zonePanel);
			this.MotionPanel.Controls.Add(this.soundDetectionPanel);
			this.MotionPanel.Location = new Point(0, 72);
			this.MotionPanel.Name = "MotionPanel";
			this.MotionPanel.Size = new Size(760, 528);
			this.MotionPanel.Visible = false;
			this.MotionPanel.Paint += this.MotionPanel_Paint;
			// panel1
			this.panel1.Controls.Add(this.enableMotionDetectionCheckBox);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.motionIndicatorButton);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.motionsSensitivityTrackBar);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.label19);
			this.panel1.Controls.Add(this.motionDetectionTimerTrackBar);
			this.panel1.Controls.Add(this.label20);
			this.panel1.Controls.Add(this.label23);
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Location = new Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(370, 160);
			// enableMotionDetectionCheckBox
			this.enableMotionDetectionCheckBox.Location = new Point(8, 8);
			this.enableMotionDetectionCheckBox.Name = "enableMotionDetectionCheckBox";
			this.enableMotionDetectionCheckBox.Size = new Size(220, 20);
			this.enableMotionDetectionCheckBox.Text = "Enable motion detection";
			// label9
			this.label9.AutoSize = true;
			this.label9.Location = new Point(290, 10);
			this.label9.Name = "label9";
			this.label9.Text = "Motion";
			// motionIndicatorButton
			this.motionIndicatorButton.BackColor = Color.DarkGray;
			this.motionIndicatorButton.FlatStyle = FlatStyle.Flat;
			this.motionIndicatorButton.Location = new Point(340, 8);
			this.motionIndicatorButton.Name = "motionIndicatorButton";
			this.motionIndicatorButton.Size = new Size(18, 18);
			// label12
			this.label12.AutoSize = true;
			this.label12.Location = new Point(8, 42);
			this.label12.Name = "label12";
			this.label12.Text = "Sensitivity:";
			// label13
			this.label13.AutoSize = true;
			this.label13.Location = new Point(96, 42);
			this.label13.Name = "label13";
			this.label13.Text = "Low";
			// motionsSensitivityTrackBar
			this.motionsSensitivityTrackBar.Location = new Point(130, 36);
			this.motionsSensitivityTrackBar.Maximum = 10;
			this.motionsSensitivityTrackBar.Minimum = 1;
			this.motionsSensitivityTrackBar.Name = "motionsSensitivityTrackBar";
			this.motionsSensitivityTrackBar.Size = new Size(180, 45);
			this.motionsSensitivityTrackBar.TickFrequency = 1;
			this.motionsSensitivityTrackBar.Value = 5;
			// label14
			this.label14.AutoSize = true;
			this.label14.Location = new Point(315, 42);
			this.label14.Name = "label14";
			this.label14.Text = "High";
			// label18
			this.label18.AutoSize = true;
			this.label18.Location = new Point(8, 96);
			this.label18.Name = "label18";
			this.label18.Text = "Record for:";
			// label19
			this.label19.AutoSize = true;
			this.label19.Location = new Point(96, 96);
			this.label19.Name = "label19";
			this.label19.Text = "5";
			// motionDetectionTimerTrackBar
			this.motionDetectionTimerTrackBar.Location = new Point(130, 90);
			this.motionDetectionTimerTrackBar.Maximum = 60;
			this.motionDetectionTimerTrackBar.Minimum = 5;
			this.motionDetectionTimerTrackBar.Name = "motionDetectionTimerTrackBar";
			this.motionDetectionTimerTrackBar.Size = new Size(180, 45);
			this.motionDetectionTimerTrackBar.TickFrequency = 5;
			this.motionDetectionTimerTrackBar.Value = 10;
			// label20
			this.label20.AutoSize = true;
			this.label20.Location = new Point(315, 96);
			this.label20.Name = "label20";
			this.label20.Text = "60";
			// label23
			this.label23.AutoSize = true;
			this.label23.Location = new Point(130, 136);
			this.label23.Name = "label23";
			this.label23.Text = "seconds after motion stops";
			// panel2
			this.panel2.Controls.Add(this.recordCheckBox);
			this.panel2.Controls.Add(this.pushNotificationCheckBox);
			this.panel2.Controls.Add(this.appleWatchCheckBox);
			this.panel2.Controls.Add(this.EventImageMinLabel);
			this.panel2.Controls.Add(this.eventImageMinUpDown);
			this.panel2.Controls.Add(this.notificationThreshLabel);
			this.panel2.Controls.Add(this.notificationImageMinUpDown);
			this.panel2.BorderStyle = BorderStyle.FixedSingle;
			this.panel2.Location = new Point(8, 176);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(370, 150);
			this.panel2.Paint += this.panel2_Paint;
			// recordCheckBox
			this.recordCheckBox.Location = new Point(8, 8);
			this.recordCheckBox.Name = "recordCheckBox";
			this.recordCheckBox.Size = new Size(340, 20);
			this.recordCheckBox.Text = "Record video of motion events";
			// pushNotificationCheckBox
			this.pushNotificationCheckBox.Location = new Point(8, 32);
			this.pushNotificationCheckBox.Name = "pushNotificationCheckBox";
			this.pushNotificationCheckBox.Size = new Size(340, 20);
			this.pushNotificationCheckBox.Text = "Send push notifications";
			// appleWatchCheckBox
			this.appleWatchCheckBox.Location = new Point(8, 56);
			this.appleWatchCheckBox.Name = "appleWatchCheckBox";
			this.appleWatchCheckBox.Size = new Size(340, 20);
			this.appleWatchCheckBox.Text = "Send notifications to the watch";
			// EventImageMinLabel
			this.EventImageMinLabel.AutoSize = true;
			this.EventImageMinLabel.Location = new Point(8, 88);
			this.EventImageMinLabel.Name = "EventImageMinLabel";
			this.EventImageMinLabel.Text = "Images before an event:";
			// eventImageMinUpDown
			this.eventImageMinUpDown.Location = new Point(250, 86);
			this.eventImageMinUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.eventImageMinUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.eventImageMinUpDown.Name = "eventImageMinUpDown";
			this.eventImageMinUpDown.Size = new Size(60, 20);
			this.eventImageMinUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// notificationThreshLabel
			this.notificationThreshLabel.AutoSize = true;
			this.notificationThreshLabel.Location = new Point(8, 116);
			this.notificationThreshLabel.Name = "notificationThreshLabel";
			this.notificationThreshLabel.Text = "Images before a notification:";
			// notificationImageMinUpDown
			this.notificationImageMinUpDown.Location = new Point(250, 114);
			this.notificationImageMinUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.notificationImageMinUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.notificationImageMinUpDown.Name = "notificationImageMinUpDown";
			this.notificationImageMinUpDown.Size = new Size(60, 20);
			this.notificationImageMinUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// panel3
			this.panel3.Controls.Add(this.label15);
			this.panel3.Controls.Add(this.viewButton);
			this.panel3.Controls.Add(this.changeButton);
			this.panel3.Controls.Add(this.label16);
			this.panel3.Controls.Add(this.limitNumericUpDown);
			this.panel3.Controls.Add(this.label17);
			this.panel3.BorderStyle = BorderStyle.FixedSingle;
			this.panel3.Location = new Point(8, 334);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(370, 80);
			// label15
			this.label15.AutoSize = true;
			this.label15.Location = new Point(8, 10);
			this.label15.Name = "label15";
			this.label15.Text = "Motion events folder:";
			// viewButton
			this.viewButton.FlatStyle = FlatStyle.Flat;
			this.viewButton.Location = new Point(170, 4);
			this.viewButton.Name = "viewButton";
			this.viewButton.Size = new Size(80, 26);
			this.viewButton.Text = "View";
			this.viewButton.Click += this.viewButton_Click;
			// changeButton
			this.changeButton.FlatStyle = FlatStyle.Flat;
			this.changeButton.Location = new Point(256, 4);
			this.changeButton.Name = "changeButton";
			this.changeButton.Size = new Size(80, 26);
			this.changeButton.Text = "Change";
			this.changeButton.Click += this.changeButton_Click;
			// label16
			this.label16.AutoSize = true;
			this.label16.Location = new Point(8, 46);
			this.label16.Name = "label16";
			this.label16.Text = "Keep at most";
			// limitNumericUpDown
			this.limitNumericUpDown.Location = new Point(110, 44);
			this.limitNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.limitNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.limitNumericUpDown.Name = "limitNumericUpDown";
			this.limitNumericUpDown.Size = new Size(70, 20);
			this.limitNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// label17
			this.label17.AutoSize = true;
			this.label17.Location = new Point(186, 46);
			this.label17.Name = "label17";
			this.label17.Text = "GB of events";
			// ObjectDetectionPanel
			this.ObjectDetectionPanel.Controls.Add(this.label22);
			this.ObjectDetectionPanel.Controls.Add(this.enableObjectDetectionCheckBox);
			this.ObjectDetectionPanel.Controls.Add(this.objectDetectionCheckBox);
			this.ObjectDetectionPanel.Controls.Add(this.objectNotificationCheckBox);
			this.ObjectDetectionPanel.BorderStyle = BorderStyle.FixedSingle;
			this.ObjectDetectionPanel.Location = new Point(8, 422);
			this.ObjectDetectionPanel.Name = "ObjectDetectionPanel";
			this.ObjectDetectionPanel.Size = new Size(370, 98);
			this.ObjectDetectionPanel.Visible = false;
			this.ObjectDetectionPanel.Paint += this.ObjectDetectionPanel_Paint;
			// label22
			this.label22.AutoSize = true;
			this.label22.Location = new Point(8, 6);
			this.label22.Name = "label22";
			this.label22.Text = "Object detection";
			// enableObjectDetectionCheckBox
			this.enableObjectDetectionCheckBox.Location = new Point(8, 28);
			this.enableObjectDetectionCheckBox.Name = "enableObjectDetectionCheckBox";
			this.enableObjectDetectionCheckBox.Size = new Size(340, 20);
			this.enableObjectDetectionCheckBox.Text = "Enable object detection";
			// objectDetectionCheckBox
			this.objectDetectionCheckBox.Location = new Point(24, 52);
			this.objectDetectionCheckBox.Name = "objectDetectionCheckBox";
			this.objectDetectionCheckBox.Size = new Size(330, 20);
			this.objectDetectionCheckBox.Text = "Record only when an object is detected";
			// objectNotificationCheckBox
			this.objectNotificationCheckBox.Location = new Point(24, 76);
			this.objectNotificationCheckBox.Name = "objectNotificationCheckBox";
			this.objectNotificationCheckBox.Size = new Size(330, 20);
			this.objectNotificationCheckBox.Text = "Notify only when an object is detected";
			// zonePanel
			this.zonePanel.Controls.Add(this.zoneCheckBox);
			this.zonePanel.Controls.Add(this.label27);
			this.zonePanel.Controls.Add(this.gridSizeUpDown1);
			this.zonePanel.Controls.Add(this.motionPictureBox);
			this.zonePanel.Controls.Add(this.label21);
			this.zonePanel.Controls.Add(this.enableAllZonesButton);
			this.zonePanel.Controls.Add(this.disableAllZonesButton);
			this.zonePanel.BorderStyle = BorderStyle.FixedSingle;
			this.zonePanel.Location = new Point(386, 8);
			this.zonePanel.Name = "zonePanel";
			this.zonePanel.Size = new Size(366, 290);
			// zoneCheckBox
			this.zoneCheckBox.Location = new Point(8, 8);
			this.zoneCheckBox.Name = "zoneCheckBox";
			this.zoneCheckBox.Size = new Size(150, 20);
			this.zoneCheckBox.Text = "Detection zones";
			// label27
			this.label27.AutoSize = true;
			this.label27.Location = new Point(170, 10);
			this.label27.Name = "label27";
			this.label27.Text = "Grid size:";
			// gridSizeUpDown1
			this.gridSizeUpDown1.Location = new Point(240, 8);
			this.gridSizeUpDown1.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.gridSizeUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.gridSizeUpDown1.Name = "gridSizeUpDown1";
			this.gridSizeUpDown1.Size = new Size(50, 20);
			this.gridSizeUpDown1.Value = new decimal(new int[] { 4, 0, 0, 0 });
			// motionPictureBox
			this.motionPictureBox.BackColor = Color.Black;
			this.motionPictureBox.Location = new Point(8, 36);
			this.motionPictureBox.Name = "motionPictureBox";
			this.motionPictureBox.Size = new Size(320, 180);
			this.motionPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.motionPictureBox.MouseClick += this.motionPictureBox_MouseClick;
			this.motionPictureBox.Paint += this.motionPictureBox_Paint;
			// label21
			this.label21.AutoSize = true;
			this.label21.Location = new Point(8, 224);
			this.label21.Name = "label21";
			this.label21.Text = "Click a zone to turn it on or off.";
			// enableAllZonesButton
			this.enableAllZonesButton.FlatStyle = FlatStyle.Flat;
			this.enableAllZonesButton.Location = new Point(8, 252);
			this.enableAllZonesButton.Name = "enableAllZonesButton";
			this.enableAllZonesButton.Size = new Size(110, 26);
			this.enableAllZonesButton.Text = "Enable All";
			this.enableAllZonesButton.Click += this.enableAllZonesButton_Click;
			// disableAllZonesButton
			this.disableAllZonesButton.FlatStyle = FlatStyle.Flat;
			this.disableAllZonesButton.Location = new Point(124, 252);
			this.disableAllZonesButton.Name = "disableAllZonesButton";
			this.disableAllZonesButton.Size = new Size(110, 26);
			this.disableAllZonesButton.Text = "Disable All";
			this.disableAllZonesButton.Click += this.disableAllZonesButton_Click;
			// soundDetectionPanel
			this.soundDetectionPanel.Controls.Add(this.soundDetectionCheckBox);
			this.soundDetectionPanel.Controls.Add(this.label36);
			this.soundDetectionPanel.Controls.Add(this.soundIndicatorButton);
			this.soundDetectionPanel.Controls.Add(this.label32);
			this.soundDetectionPanel.Controls.Add(this.label30);
			this.soundDetectionPanel.Controls.Add(this.soundSensitivityTrackBar);
			this.soundDetectionPanel.Controls.Add(this.label31);
			this.soundDetectionPanel.Controls.Add(this.soundRecordCheckBox);
			this.soundDetectionPanel.Controls.Add(this.soundRecordThreshLabel);
			this.soundDetectionPanel.Controls.Add(this.soundRecordMinUpDown);
			this.soundDetectionPanel.Controls.Add(this.sendSoundNotificationsCheckBox);
			this.soundDetectionPanel.Controls.Add(this.soundNotificationThreshLabel);
			this.soundDetectionPanel.Controls.Add(this.soundNotificationMinUpDown);
			this.soundDetectionPanel.BorderStyle = BorderStyle.FixedSingle;
			this.soundDetectionPanel.Location = new Point(386, 306);
			this.soundDetectionPanel.Name = "soundDetectionPanel";
			this.soundDetectionPanel.Size = new Size(366, 214);
			// soundDetectionCheckBox
			this.soundDetectionCheckBox.Location = new Point(8, 8);
			this.soundDetectionCheckBox.Name = "soundDetectionCheckBox";
			this.soundDetectionCheckBox.Size = new Size(220, 20);
			this.soundDetectionCheckBox.Text = "Enable sound detection";
			// label36
			this.label36.AutoSize = true;
			this.label36.Location = new Point(290, 10);
			this.label36.Name = "label36";
			this.label36.Text = "Sound";
			// soundIndicatorButton
			this.soundIndicatorButton.BackColor = Color.DarkGray;
			this.soundIndicatorButton.FlatStyle = FlatStyle.Flat;
			this.soundIndicatorButton.Location = new Point(336, 8);
			this.soundIndicatorButton.Name = "soundIndicatorButton";
			this.soundIndicatorButton.Size = new Size(18, 18);
			// label32
			this.label32.AutoSize = true;
			this.label32.Location = new Point(8, 42);
			this.label32.Name = "label32";
			this.label32.Text = "Sensitivity:";
			// label30
			this.label30.AutoSize = true;
			this.label30.Location = new Point(96, 42);
			this.label30.Name = "label30";
			this.label30.Text = "Low";
			// soundSensitivityTrackBar
			this.soundSensitivityTrackBar.Location = new Point(130, 36);
			this.soundSensitivityTrackBar.Maximum = 10;
			this.soundSensitivityTrackBar.Minimum = 1;
			this.soundSensitivityTrackBar.Name = "soundSensitivityTrackBar";
			this.soundSensitivityTrackBar.Size = new Size(180, 45);
			this.soundSensitivityTrackBar.TickFrequency = 1;
			this.soundSensitivityTrackBar.Value = 5;
			// label31
			this.label31.AutoSize = true;
			this.label31.Location = new Point(315, 42);
			this.label31.Name = "label31";
			this.label31.Text = "High";
			// soundRecordCheckBox
			this.soundRecordCheckBox.Location = new Point(8, 88);
			this.soundRecordCheckBox.Name = "soundRecordCheckBox";
			this.soundRecordCheckBox.Size = new Size(340, 20);
			this.soundRecordCheckBox.Text = "Record sound events";
			// soundRecordThreshLabel
			this.soundRecordThreshLabel.AutoSize = true;
			this.soundRecordThreshLabel.Location = new Point(24, 116);
			this.soundRecordThreshLabel.Name = "soundRecordThreshLabel";
			this.soundRecordThreshLabel.Text = "Seconds of sound before recording:";
			// soundRecordMinUpDown
			this.soundRecordMinUpDown.Location = new Point(280, 114);
			this.soundRecordMinUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.soundRecordMinUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.soundRecordMinUpDown.Name = "soundRecordMinUpDown";
			this.soundRecordMinUpDown.Size = new Size(60, 20);
			this.soundRecordMinUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
			// sendSoundNotificationsCheckBox
			this.sendSoundNotificationsCheckBox.Location = new Point(8, 146);
			this.sendSoundNotificationsCheckBox.Name = "sendSoundNotificationsCheckBox";
			this.sendSoundNotificationsCheckBox.Size = new Size(340, 20);
			this.sendSoundNotificationsCheckBox.Text = "Send sound notifications";
			// soundNotificationThreshLabel
			this.soundNotificationThreshLabel.AutoSize = true;
			this.soundNotificationThreshLabel.Location = new Point(24, 174);
			this.soundNotificationThreshLabel.Name = "soundNotificationThreshLabel";
			this.soundNotificationThreshLabel.Text = "Seconds of sound before a notification:";
			this.soundNotificationThreshLabel.Click += this.soundNotificationThreshLabel_Click;
			// soundNotificationMinUpDown
			this.soundNotificationMinUpDown.Location = new Point(280, 172);
			this.soundNotificationMinUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.soundNotificationMinUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.soundNotificationMinUpDown.Name = "soundNotificationMinUpDown";
			this.soundNotificationMinUpDown.Size = new Size(60, 20);
			this.soundNotificationMinUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
			// SchedulePanel
			this.SchedulePanel.Controls.Add(this.label24);
			this.SchedulePanel.Controls.Add(this.scheduleListView);
			this.SchedulePanel.Controls.Add(this.schedAddButton);
			this.SchedulePanel.Controls.Add(this.schedRemoveButton);
			this.SchedulePanel.Controls.Add(this.panel4);
			this.SchedulePanel.Location = new Point(0, 72);
			this.SchedulePanel.Name = "SchedulePanel";
			this.SchedulePanel.Size = new Size(760, 528);
			this.SchedulePanel.Visible = false;
			// label24
			this.label24.AutoSize = true;
			this.label24.Location = new Point(8, 8);
			this.label24.Name = "label24";
			this.label24.Text = "Schedule of the selected camera:";
			// scheduleListView
			this.scheduleListView.Columns.AddRange(new ColumnHeader[] {
			this.dayColumn,
			this.timeColumn,
			this.motionColumn,
			this.soundColumn});
			this.scheduleListView.FullRowSelect = true;
			this.scheduleListView.HideSelection = false;
			this.scheduleListView.Location = new Point(8, 30);
			this.scheduleListView.MultiSelect = false;
			this.scheduleListView.Name = "scheduleListView";
			this.scheduleListView.Size = new Size(600, 300);
			this.scheduleListView.UseCompatibleStateImageBehavior = false;
			this.scheduleListView.View = View.Details;
			// dayColumn
			this.dayColumn.Text = "Day";
			this.dayColumn.Width = 120;
			// timeColumn
			this.timeColumn.Text = "Time";
			this.timeColumn.Width = 80;
			// motionColumn
			this.motionColumn.Text = "Motion";
			this.motionColumn.Width = 190;
			// soundColumn
			this.soundColumn.Text = "Sound";
			this.soundColumn.Width = 190;
			// schedAddButton
			this.schedAddButton.FlatStyle = FlatStyle.Flat;
			this.schedAddButton.Location = new Point(620, 30);
			this.schedAddButton.Name = "schedAddButton";
			this.schedAddButton.Size = new Size(100, 28);
			this.schedAddButton.Text = "Add";
			this.schedAddButton.Click += this.schedAddButton_Click;
			// schedRemoveButton
			this.schedRemoveButton.FlatStyle = FlatStyle.Flat;
			this.schedRemoveButton.Location = new Point(620, 64);
			this.schedRemoveButton.Name = "schedRemoveButton";
			this.schedRemoveButton.Size = new Size(100, 28);
			this.schedRemoveButton.Text = "Remove";
			this.schedRemoveButton.Click += this.schedRemoveButton_Click;
			// panel4
			this.panel4.Controls.Add(this.label25);
			this.panel4.Controls.Add(this.schedDayComboBox);
			this.panel4.Controls.Add(this.label26);
			this.panel4.Controls.Add(this.schedHourComboBox);
			this.panel4.Controls.Add(this.schedMinuteComboBox);
			this.panel4.Controls.Add(this.schedRecordCheckBox);
			this.panel4.Controls.Add(this.schedPushCheckBox1);
			this.panel4.Controls.Add(this.schedRecordSoundCheckBox);
			this.panel4.Controls.Add(this.schedNotifySoundCheckBox);
			this.panel4.BorderStyle = BorderStyle.FixedSingle;
			this.panel4.Location = new Point(8, 340);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(600, 110);
			this.panel4.Visible = false;
			// label25
			this.label25.AutoSize = true;
			this.label25.Location = new Point(8, 12);
			this.label25.Name = "label25";
			this.label25.Text = "Day:";
			this.label25.Visible = false;
			// schedDayComboBox
			this.schedDayComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.schedDayComboBox.Items.AddRange(new object[] {
			"Sunday",
			"Monday",
			"Tuesday",
			"Wednesday",
			"Thursday",
			"Friday",
			"Saturday"});
			this.schedDayComboBox.Location = new Point(60, 9);
			this.schedDayComboBox.Name = "schedDayComboBox";
			this.schedDayComboBox.Size = new Size(120, 21);
			this.schedDayComboBox.Visible = false;
			// label26
			this.label26.AutoSize = true;
			this.label26.Location = new Point(200, 12);
			this.label26.Name = "label26";
			this.label26.Text = "Time:";
			this.label26.Visible = false;
			// schedHourComboBox
			this.schedHourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.schedHourComboBox.Items.AddRange(new object[] {
			"00",
			"01",
			"02",
			"03",
			"04",
			"05",
			"06",
			"07",
			"08",
			"09",
			"10",
			"11",
			"12",
			"13",
			"14",
			"15",
			"16",
			"17",
			"18",
			"19",
			"20",
			"21",
			"22",
			"23"});
			this.schedHourComboBox.Location = new Point(250, 9);
			this.schedHourComboBox.Name = "schedHourComboBox";
			this.schedHourComboBox.Size = new Size(50, 21);
			this.schedHourComboBox.Visible = false;
			// schedMinuteComboBox
			this.schedMinuteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.schedMinuteComboBox.Items.AddRange(new object[] {
			"00",
			"01",
			"02",
			"03",
			"04",
			"05",
			"06",
			"07",
			"08",
			"09",
			"10",
			"11",
			"12",
			"13",
			"14",
			"15",
			"16",
			"17",
			"18",
			"19",
			"20",
			"21",
			"22",
			"23",
			"24",
			"25",
			"26",
			"27",
			"28",
			"29",
			"30",
			"31",
			"32",
			"33",
			"34",
			"35",
			"36",
			"37",
			"38",
			"39",
			"40",
			"41",
			"42",
			"43",
			"44",
			"45",
			"46",
			"47",
			"48",
			"49",
			"50",
			"51",
			"52",
			"53",
			"54",
			"55",
			"56",
			"57",
			"58",
			"59"});
			this.schedMinuteComboBox.Location = new Point(306, 9);
			this.schedMinuteComboBox.Name = "schedMinuteComboBox";
			this.schedMinuteComboBox.Size = new Size(50, 21);
			this.schedMinuteComboBox.Visible = false;
			// schedRecordCheckBox
			this.schedRecordCheckBox.Location = new Point(8, 44);
			this.schedRecordCheckBox.Name = "schedRecordCheckBox";
			this.schedRecordCheckBox.Size = new Size(200, 20);
			this.schedRecordCheckBox.Text = "Record motion";
			this.schedRecordCheckBox.Visible = false;
			// schedPushCheckBox1
			this.schedPushCheckBox1.Location = new Point(220, 44);
			this.schedPushCheckBox1.Name = "schedPushCheckBox1";
			this.schedPushCheckBox1.Size = new Size(200, 20);
			this.schedPushCheckBox1.Text = "Motion notifications";
			this.schedPushCheckBox1.Visible = false;
			// schedRecordSoundCheckBox
			this.schedRecordSoundCheckBox.Location = new Point(8, 72);
			this.schedRecordSoundCheckBox.Name = "schedRecordSoundCheckBox";
			this.schedRecordSoundCheckBox.Size = new Size(200, 20);
			this.schedRecordSoundCheckBox.Text = "Record sound";
			this.schedRecordSoundCheckBox.Visible = false;
			// schedNotifySoundCheckBox
			this.schedNotifySoundCheckBox.Location = new Point(220, 72);
			this.schedNotifySoundCheckBox.Name = "schedNotifySoundCheckBox";
			this.schedNotifySoundCheckBox.Size = new Size(200, 20);
			this.schedNotifySoundCheckBox.Text = "Sound notifications";
			this.schedNotifySoundCheckBox.Visible = false;
			// CloudPanel
			this.CloudPanel.Controls.Add(this.label28);
			this.CloudPanel.Controls.Add(this.cloudEmailTextBox);
			this.CloudPanel.Controls.Add(this.label37);
			this.CloudPanel.Controls.Add(this.cloudPasswordTextBox);
			this.CloudPanel.Controls.Add(this.cloudEnableCheckBox);
			this.CloudPanel.Controls.Add(this.cloudUploadImagesCheckBox);
			this.CloudPanel.Controls.Add(this.cloudUploadVideosCheckBox);
			this.CloudPanel.Controls.Add(this.cloudDeleteImagesCheckBox);
			this.CloudPanel.Controls.Add(this.cloudMessageLabel);
			this.CloudPanel.Controls.Add(this.cloudAccountInfoPanel);
			this.CloudPanel.Location = new Point(0, 72);
			this.CloudPanel.Name = "CloudPanel";
			this.CloudPanel.Size = new Size(760, 528);
			this.CloudPanel.Visible = false;
			// label28
			this.label28.AutoSize = true;
			this.label28.Location = new Point(8, 14);
			this.label28.Name = "label28";
			this.label28.Text = "Email:";
			// cloudEmailTextBox
			this.cloudEmailTextBox.Location = new Point(90, 11);
			this.cloudEmailTextBox.Name = "cloudEmailTextBox";
			this.cloudEmailTextBox.Size = new Size(260, 20);
			// label37
			this.label37.AutoSize = true;
			this.label37.Location = new Point(8, 46);
			this.label37.Name = "label37";
			this.label37.Text = "Password:";
			// cloudPasswordTextBox
			this.cloudPasswordTextBox.Location = new Point(90, 43);
			this.cloudPasswordTextBox.Name = "cloudPasswordTextBox";
			this.cloudPasswordTextBox.PasswordChar = '*';
			this.cloudPasswordTextBox.Size = new Size(260, 20);
			// cloudEnableCheckBox
			this.cloudEnableCheckBox.Location = new Point(90, 76);
			this.cloudEnableCheckBox.Name = "cloudEnableCheckBox";
			this.cloudEnableCheckBox.Size = new Size(400, 20);
			this.cloudEnableCheckBox.Text = "Enable cloud upload";
			this.cloudEnableCheckBox.CheckedChanged += this.cloudEnableCheckBox_CheckedChanged;
			// cloudUploadImagesCheckBox
			this.cloudUploadImagesCheckBox.Location = new Point(90, 104);
			this.cloudUploadImagesCheckBox.Name = "cloudUploadImagesCheckBox";
			this.cloudUploadImagesCheckBox.Size = new Size(400, 20);
			this.cloudUploadImagesCheckBox.Text = "Upload images";
			this.cloudUploadImagesCheckBox.CheckedChanged += this.cloudUploadImagesCheckBox_CheckedChanged;
			// cloudUploadVideosCheckBox
			this.cloudUploadVideosCheckBox.Location = new Point(90, 132);
			this.cloudUploadVideosCheckBox.Name = "cloudUploadVideosCheckBox";
			this.cloudUploadVideosCheckBox.Size = new Size(400, 20);
			this.cloudUploadVideosCheckBox.Text = "Upload videos";
			this.cloudUploadVideosCheckBox.CheckedChanged += this.cloudUploadVideosCheckBox_CheckedChanged;
			// cloudDeleteImagesCheckBox
			this.cloudDeleteImagesCheckBox.Location = new Point(90, 160);
			this.cloudDeleteImagesCheckBox.Name = "cloudDeleteImagesCheckBox";
			this.cloudDeleteImagesCheckBox.Size = new Size(400, 20);
			this.cloudDeleteImagesCheckBox.Text = "Delete images from this computer after upload";
			this.cloudDeleteImagesCheckBox.CheckedChanged += this.cloudDeleteImagesCheckBox_CheckedChanged;
			// cloudMessageLabel
			this.cloudMessageLabel.Location = new Point(90, 190);
			this.cloudMessageLabel.Name = "cloudMessageLabel";
			this.cloudMessageLabel.Size = new Size(600, 20);
			this.cloudMessageLabel.Text = "";
			// cloudAccountInfoPanel
			this.cloudAccountInfoPanel.Controls.Add(this.cloudAccountInfoLabel);
			this.cloudAccountInfoPanel.BorderStyle = BorderStyle.FixedSingle;
			this.cloudAccountInfoPanel.Location = new Point(8, 220);
			this.cloudAccountInfoPanel.Name = "cloudAccountInfoPanel";
			this.cloudAccountInfoPanel.Size = new Size(744, 120);
			// cloudAccountInfoLabel
			this.cloudAccountInfoLabel.Location = new Point(8, 8);
			this.cloudAccountInfoLabel.Name = "cloudAccountInfoLabel";
			this.cloudAccountInfoLabel.Size = new Size(724, 100);
			this.cloudAccountInfoLabel.Text = "";
			// NetworkPanel
			this.NetworkPanel.Controls.Add(this.panel9);
			this.NetworkPanel.Controls.Add(this.panel10);
			this.NetworkPanel.Controls.Add(this.label29);
			this.NetworkPanel.Controls.Add(this.autoStartCheckBox);
			this.NetworkPanel.Controls.Add(this.AutoUpdateCheckBox);
			this.NetworkPanel.Controls.Add(this.DisableLANOnlyCheckBox);
			this.NetworkPanel.Location = new Point(0, 72);
			this.NetworkPanel.Name = "NetworkPanel";
			this.NetworkPanel.Size = new Size(760, 528);
			this.NetworkPanel.Visible = false;
			// panel9
			this.panel9.Controls.Add(this.label1);
			this.panel9.Controls.Add(this.label3);
			this.panel9.Controls.Add(this.loginBox);
			this.panel9.Controls.Add(this.label4);
			this.panel9.Controls.Add(this.passwordBox);
			this.panel9.BorderStyle = BorderStyle.FixedSingle;
			this.panel9.Location = new Point(8, 8);
			this.panel9.Name = "panel9";
			this.panel9.Size = new Size(744, 100);
			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new Point(8, 6);
			this.label1.Name = "label1";
			this.label1.Text = "Account";
			// label3
			this.label3.AutoSize = true;
			this.label3.Location = new Point(8, 34);
			this.label3.Name = "label3";
			this.label3.Text = "Login:";
			// loginBox
			this.loginBox.ForeColor = SystemColors.GrayText;
			this.loginBox.Location = new Point(90, 31);
			this.loginBox.Name = "loginBox";
			this.loginBox.Size = new Size(260, 20);
			this.loginBox.Text = "Login";
			this.loginBox.Enter += this.loginBox_Enter;
			this.loginBox.KeyUp += this.loginBox_KeyUp;
			// label4
			this.label4.AutoSize = true;
			this.label4.Location = new Point(8, 66);
			this.label4.Name = "label4";
			this.label4.Text = "Password:";
			// passwordBox
			this.passwordBox.ForeColor = SystemColors.GrayText;
			this.passwordBox.Location = new Point(90, 63);
			this.passwordBox.Name = "passwordBox";
			this.passwordBox.Size = new Size(260, 20);
			this.passwordBox.Text = "Password";
			this.passwordBox.Enter += this.passwordBox_Enter;
			this.passwordBox.KeyUp += this.passwordBox_KeyUp;
			// panel10
			this.panel10.Controls.Add(this.label2);
			this.panel10.Controls.Add(this.autoConfigCheckbox);
			this.panel10.Controls.Add(this.autoConfigMsgLabel);
			this.panel10.Controls.Add(this.portRangeCheckBox);
			this.panel10.Controls.Add(this.startPortBox);
			this.panel10.Controls.Add(this.label7);
			this.panel10.Controls.Add(this.endPortBox);
			this.panel10.Controls.Add(this.proxyCheckbox);
			this.panel10.Controls.Add(this.publicProxyPanel);
			this.panel10.BorderStyle = BorderStyle.FixedSingle;
			this.panel10.Location = new Point(8, 116);
			this.panel10.Name = "panel10";
			this.panel10.Size = new Size(744, 210);
			// label2
			this.label2.AutoSize = true;
			this.label2.Location = new Point(8, 6);
			this.label2.Name = "label2";
			this.label2.Text = "Router";
			// autoConfigCheckbox
			this.autoConfigCheckbox.Location = new Point(8, 30);
			this.autoConfigCheckbox.Name = "autoConfigCheckbox";
			this.autoConfigCheckbox.Size = new Size(290, 20);
			this.autoConfigCheckbox.Text = "Configure the router automatically";
			this.autoConfigCheckbox.CheckedChanged += this.autoConfigCheckbox_CheckedChanged;
			// autoConfigMsgLabel
			this.autoConfigMsgLabel.Location = new Point(300, 32);
			this.autoConfigMsgLabel.Name = "autoConfigMsgLabel";
			this.autoConfigMsgLabel.Size = new Size(430, 20);
			this.autoConfigMsgLabel.TabStop = true;
			this.autoConfigMsgLabel.LinkClicked += this.autoConfigMsgLabel_LinkClicked;
			// portRangeCheckBox
			this.portRangeCheckBox.Location = new Point(8, 60);
			this.portRangeCheckBox.Name = "portRangeCheckBox";
			this.portRangeCheckBox.Size = new Size(100, 20);
			this.portRangeCheckBox.Text = "Use ports:";
			this.portRangeCheckBox.CheckedChanged += this.portRangeCheckBox_CheckedChanged;
			// startPortBox
			this.startPortBox.ForeColor = SystemColors.GrayText;
			this.startPortBox.Location = new Point(110, 58);
			this.startPortBox.Name = "startPortBox";
			this.startPortBox.Size = new Size(70, 20);
			this.startPortBox.Text = "Start";
			this.startPortBox.Visible = false;
			this.startPortBox.Enter += this.startPortBox_Enter;
			this.startPortBox.KeyUp += this.startPortBox_KeyUp;
			// label7
			this.label7.AutoSize = true;
			this.label7.Location = new Point(186, 61);
			this.label7.Name = "label7";
			this.label7.Text = "to";
			this.label7.Visible = false;
			// endPortBox
			this.endPortBox.ForeColor = SystemColors.GrayText;
			this.endPortBox.Location = new Point(210, 58);
			this.endPortBox.Name = "endPortBox";
			this.endPortBox.Size = new Size(70, 20);
			this.endPortBox.Text = "End";
			this.endPortBox.Visible = false;
			this.endPortBox.Enter += this.endPortBox_Enter;
			this.endPortBox.KeyUp += this.endPortBox_KeyUp;
			// proxyCheckbox
			this.proxyCheckbox.Location = new Point(8, 92);
			this.proxyCheckbox.Name = "proxyCheckbox";
			this.proxyCheckbox.Size = new Size(290, 20);
			this.proxyCheckbox.Text = "Use a public proxy";
			this.proxyCheckbox.CheckedChanged += this.proxyCheckbox_CheckedChanged;
			// publicProxyPanel
			this.publicProxyPanel.Controls.Add(this.proxyAutoConfigRadio);
			this.publicProxyPanel.Controls.Add(this.proxyManualPortRadio);
			this.publicProxyPanel.Controls.Add(this.proxyManualPortText);
			this.publicProxyPanel.Controls.Add(this.TCPPortLabel);
			this.publicProxyPanel.Controls.Add(this.proxyStatusLabel);
			this.publicProxyPanel.Location = new Point(24, 118);
			this.publicProxyPanel.Name = "publicProxyPanel";
			this.publicProxyPanel.Size = new Size(706, 80);
			this.publicProxyPanel.Visible = false;
			this.publicProxyPanel.Click += this.proxyTabPage_Click;
			// proxyAutoConfigRadio
			this.proxyAutoConfigRadio.Checked = true;
			this.proxyAutoConfigRadio.Location = new Point(8, 6);
			this.proxyAutoConfigRadio.Name = "proxyAutoConfigRadio";
			this.proxyAutoConfigRadio.Size = new Size(260, 20);
			this.proxyAutoConfigRadio.TabStop = true;
			this.proxyAutoConfigRadio.Text = "Choose the port automatically";
			this.proxyAutoConfigRadio.CheckedChanged += this.proxyAutoConfigRadio_CheckedChanged;
			// proxyManualPortRadio
			this.proxyManualPortRadio.Location = new Point(8, 32);
			this.proxyManualPortRadio.Name = "proxyManualPortRadio";
			this.proxyManualPortRadio.Size = new Size(100, 20);
			this.proxyManualPortRadio.Text = "Use port:";
			this.proxyManualPortRadio.CheckedChanged += this.proxyManualPortRadio_CheckedChanged;
			// proxyManualPortText
			this.proxyManualPortText.Location = new Point(110, 31);
			this.proxyManualPortText.Name = "proxyManualPortText";
			this.proxyManualPortText.Size = new Size(70, 20);
			this.proxyManualPortText.Visible = false;
			this.proxyManualPortText.KeyUp += this.proxyManualPortText_KeyUp;
			// TCPPortLabel
			this.TCPPortLabel.AutoSize = true;
			this.TCPPortLabel.Location = new Point(186, 34);
			this.TCPPortLabel.Name = "TCPPortLabel";
			this.TCPPortLabel.Text = "TCP";
			this.TCPPortLabel.Visible = false;
			// proxyStatusLabel
			this.proxyStatusLabel.Location = new Point(300, 8);
			this.proxyStatusLabel.Name = "proxyStatusLabel";
			this.proxyStatusLabel.Size = new Size(400, 60);
			this.proxyStatusLabel.Text = "";
			// label29
			this.label29.AutoSize = true;
			this.label29.Location = new Point(8, 336);
			this.label29.Name = "label29";
			this.label29.Text = "Options";
			// autoStartCheckBox
			this.autoStartCheckBox.Location = new Point(8, 360);
			this.autoStartCheckBox.Name = "autoStartCheckBox";
			this.autoStartCheckBox.Size = new Size(500, 20);
			this.autoStartCheckBox.Text = "Start capture when the program starts";
			this.autoStartCheckBox.CheckedChanged += this.autoStartCheckBox_CheckedChanged;
			// AutoUpdateCheckBox
			this.AutoUpdateCheckBox.Location = new Point(8, 386);
			this.AutoUpdateCheckBox.Name = "AutoUpdateCheckBox";
			this.AutoUpdateCheckBox.Size = new Size(500, 20);
			this.AutoUpdateCheckBox.Text = "Check for updates automatically";
			this.AutoUpdateCheckBox.CheckedChanged += this.AutoUpdateCheckBox_CheckedChanged;
			// DisableLANOnlyCheckBox
			this.DisableLANOnlyCheckBox.Location = new Point(8, 412);
			this.DisableLANOnlyCheckBox.Name = "DisableLANOnlyCheckBox";
			this.DisableLANOnlyCheckBox.Size = new Size(500, 20);
			this.DisableLANOnlyCheckBox.Text = "Allow connections from outside the local network";
			this.DisableLANOnlyCheckBox.CheckedChanged += this.DisableLANOnlyCheckBox_CheckedChanged;
			// notifyIcon1
			this.notifyIcon1.ContextMenu = this.contextMenu1;
			this.notifyIcon1.Icon = SystemIcons.Application;
			this.notifyIcon1.Text = "NorriLia";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.DoubleClick += this.notifyIcon1_DoubleClick;
			// contextMenu1
			this.contextMenu1.MenuItems.AddRange(new MenuItem[] {
			this.menuItem2,
			this.menuItem3,
			this.menuItem1});
			// menuItem2
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "Open";
			this.menuItem2.Click += this.menuItem2_Click;
			// menuItem3
			this.menuItem3.Enabled = false;
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "Start";
			this.menuItem3.Click += this.menuItem3_Click;
			// menuItem1
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "Exit";
			this.menuItem1.Click += this.menuItem1_Click;
			// sharedFolderBrowser
			this.sharedFolderBrowser.Description = "Choose the folder for the motion events.";
			// Form1
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(760, 600);
			this.Controls.Add(this.CameraPanel);
			this.Controls.Add(this.MotionPanel);
			this.Controls.Add(this.SchedulePanel);
			this.Controls.Add(this.CloudPanel);
			this.Controls.Add(this.NetworkPanel);
			this.Controls.Add(this.panel5);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "NorriLia";
			this.FormClosing += this.Form1_FormClosing;
			this.Load += this.Form1_Load;

			this.panel5.ResumeLayout(false);
			((ISupportInitialize)(this.startHolderPictureBox)).EndInit();
			((ISupportInitialize)(this.stopHolderPictureBox)).EndInit();
			((ISupportInitialize)(this.OfflineHolderPictureBox)).EndInit();
			this.CameraPanel.ResumeLayout(false);
			this.CameraPanel.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			((ISupportInitialize)(this.qualityTrackBar)).EndInit();
			((ISupportInitialize)(this.sortOrderUpDown1)).EndInit();
			this.camTypeTabControl.ResumeLayout(false);
			this.tabPageUSB.ResumeLayout(false);
			this.tabPageUSB.PerformLayout();
			this.tabPageNet.ResumeLayout(false);
			this.tabPageNet.PerformLayout();
			((ISupportInitialize)(this.MJPEGPictureBox)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.MotionPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)(this.motionsSensitivityTrackBar)).EndInit();
			((ISupportInitialize)(this.motionDetectionTimerTrackBar)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)(this.eventImageMinUpDown)).EndInit();
			((ISupportInitialize)(this.notificationImageMinUpDown)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((ISupportInitialize)(this.limitNumericUpDown)).EndInit();
			this.ObjectDetectionPanel.ResumeLayout(false);
			this.ObjectDetectionPanel.PerformLayout();
			this.zonePanel.ResumeLayout(false);
			this.zonePanel.PerformLayout();
			((ISupportInitialize)(this.gridSizeUpDown1)).EndInit();
			((ISupportInitialize)(this.motionPictureBox)).EndInit();
			this.soundDetectionPanel.ResumeLayout(false);
			this.soundDetectionPanel.PerformLayout();
			((ISupportInitialize)(this.soundSensitivityTrackBar)).EndInit();
			((ISupportInitialize)(this.soundRecordMinUpDown)).EndInit();
			((ISupportInitialize)(this.soundNotificationMinUpDown)).EndInit();
			this.SchedulePanel.ResumeLayout(false);
			this.SchedulePanel.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.CloudPanel.ResumeLayout(false);
			this.CloudPanel.PerformLayout();
			this.cloudAccountInfoPanel.ResumeLayout(false);
			this.NetworkPanel.ResumeLayout(false);
			this.NetworkPanel.PerformLayout();
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.publicProxyPanel.ResumeLayout(false);
			this.publicProxyPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
