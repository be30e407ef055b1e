/*
 * Holds the field state of a Windows Forms window: nullable references to its many controls,
 * boolean flags and counters, device and message arrays, two static timers, a static Form1
 * reference, and an unmanaged pointer to a CameraManager. The only behaviour here is teardown.
 * ReleaseResources frees the native manager through Module1 and then disposes the component
 * container. The garbage collector does not track the manager, so it stays alive until that method
 * runs, and the pointer must be cleared once it has been freed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorriLia;

public partial class Form1 : Form
{
    /// <summary>
    /// Owns the form's designer components. It is disposed last in ReleaseResources and may stay
    /// null, which the null-conditional dispose there tolerates.
    /// </summary>
    private Container? components;
    private ListBox? cameraListbox;
    private Button? addCameraButton;
    private Button? removeCameraButton;
    private TextBox? nameBox;
    /// <summary>
    /// Raw pointer to a native CameraManager. The garbage collector neither moves nor frees it, so
    /// it stays valid until ReleaseResources destructs and deletes it, and every use needs an
    /// unsafe context. Null means no manager exists or it has already been released.
    /// </summary>
    private unsafe CameraManager *m_camera_manager;
    /// <summary>
    /// These boolean flags start false, since fields are zero-initialised, and stay false until
    /// other code of the form sets them.
    /// </summary>
    private bool m_systray_reminder_shown;
    private bool m_allow_exit;
    private bool m_login_set;
    private bool m_password_set;
    private bool m_cam_login_set;
    private bool m_cam_password_set;
    private bool m_cam_url_set;
    private bool m_start_port_set;
    private bool m_end_port_set;
    private bool m_update_notification_shown;
    private bool m_auto_start_enabled;
    private bool m_auto_update_enabled;
    private bool m_enable_paint;
    private bool m_start_cam_failed;
    private bool m_form_loaded;
    /// <summary>
    /// Declared as an int rather than a bool like its neighbours, so it starts at 0.
    /// </summary>
    private int m_port_range_enabled;
    /// <summary>
    /// A RegistryKey wraps an operating-system handle, which is released by disposing the key. The
    /// field is null until a key is assigned.
    /// </summary>
    private Microsoft.Win32.RegistryKey? m_icam_key;
    /// <summary>
    /// Starts at DateTime.MinValue, the default value of an unassigned DateTime field.
    /// </summary>
    private DateTime m_image_time;
    private bool m_writing_GUI_values;
    private bool m_deleting_camera;
    private string m_default_title;
    private int m_selected_panel_index;
    private bool m_loading_camera;
    /// <summary>
    /// These reference fields have no initialiser, so they hold null until assigned and must be set
    /// before they are indexed.
    /// </summary>
    private CapDevice[] m_video_devices;
    private CapDevice[] m_audio_devices;
    private string[] m_camera_messages;
    private string[] m_cloud_messages;
    /// <summary>
    /// An untyped ArrayList, so its elements come back as object and need a cast when read.
    /// </summary>
    private ArrayList m_deselected_zones;
    private int m_sig_cnt;
    private uint m_launch_msg_id;

    private TabControl? camTypeTabControl;

    private TabPage? tabPageUSB;

    private TabPage? tabPageNet;

    private PictureBox? pictureBox1;

    private ComboBox? comboBox2;

    private ComboBox? comboBox1;

    private Label? audioSourceLabel;

    private Label? videoSourceLabel;

    private TextBox? passwordBox;

    private Label? label4;

    private Label? label3;

    private TextBox? loginBox;

    private Label? label2;

    private Label? label1;

    private Label? label6;

    private Label? label5;

    private TrackBar? qualityTrackBar;

    private CheckBox? autoConfigCheckbox;

    private CheckBox? portRangeCheckBox;

    private TextBox? startPortBox;

    private Button? helpButton;

    private Label? label11;

    private Label? label10;

    private LinkLabel? URLlinkLabel;

    private RadioButton? JPEGRadioButton;

    private RadioButton? MJPEGRadioButton;

    private Label? label8;

    private Label? camLoginLabel;

    private TextBox? camPasswordTextBox;

    private TextBox? camLoginTextBox;

    private TextBox? urlTextBox;

    private TextBox? endPortBox;

    private Label? label7;

    private CheckBox? autoStartCheckBox;

    private Button? Start_CamCap;

    private CheckBox? enableMotionDetectionCheckBox;
    /// <summary>
    /// Static, so both timers are shared by every Form1 instance rather than belonging to one
    /// window.
    /// </summary>
    private static Timer? m_timer;
    private static Timer? m_schedule_timer;

    private Panel? panel1;

    private Label? label9;

    private Panel? panel2;

    private CheckBox? recordCheckBox;

    private Button? motionIndicatorButton;

    private Label? label12;

    private Label? label13;

    private Label? label14;

    private Label? label18;

    private Label? label19;

    private CheckBox? pushNotificationCheckBox;

    private TrackBar? motionsSensitivityTrackBar;

    private Label? label22;

    private Label? label21;

    private Label? label20;

    private TrackBar? motionDetectionTimerTrackBar;

    private Label? label23;

    private NotifyIcon? notifyIcon1;

    private ContextMenu? contextMenu1;

    private MenuItem? menuItem1;

    private MenuItem? menuItem2;

    private MenuItem? menuItem3;

    private PictureBox? MJPEGPictureBox;

    private Label? label24;

    private ListView? scheduleListView;

    private ColumnHeader? dayColumn;

    private ColumnHeader? timeColumn;

    private ColumnHeader? motionColumn;

    private ColumnHeader? soundColumn;

    private Panel? panel4;

    private Label? label25;

    private ComboBox? schedDayComboBox;

    private ComboBox? schedHourComboBox;

    private CheckBox? schedRecordCheckBox;

    private CheckBox? schedPushCheckBox1;

    private ComboBox? schedMinuteComboBox;

    private Label? label26;

    private Button? schedRemoveButton;

    private Button? schedAddButton;

    private CheckBox? AndroidAudioBox;

    private NumericUpDown? gridSizeUpDown1;

    private Label? label27;

    private PictureBox? motionPictureBox;

    private Button? enableAllZonesButton;

    private CheckBox? zoneCheckBox;

    private Button? disableAllZonesButton;

    private Panel? zonePanel;

    private LinkLabel? autoConfigMsgLabel;

    private NumericUpDown? sortOrderUpDown1;

    private NumericUpDown? eventImageMinUpDown;

    private Label? EventImageMinLabel;

    private Label? notificationThreshLabel;

    private NumericUpDown? notificationImageMinUpDown;

    private Label? label29;

    private CheckBox? proxyCheckbox;

    private Panel? publicProxyPanel;

    private TextBox? proxyManualPortText;

    private RadioButton? proxyManualPortRadio;

    private RadioButton? proxyAutoConfigRadio;

    private Label? proxyStatusLabel;

    /// <summary>
    /// Static reference to a Form1, shared across all instances and null until assigned, so static
    /// members can reach a form without an instance of their own.
    /// </summary>
    private static Form1? m_static_this;

    private Label? TCPPortLabel;

    private Panel? soundDetectionPanel;

    private Label? soundRecordThreshLabel;

    private NumericUpDown? soundRecordMinUpDown;

    private Label? soundNotificationThreshLabel;

    private NumericUpDown? soundNotificationMinUpDown;

    private CheckBox? soundRecordCheckBox;

    private Label? label32;

    private Button? soundIndicatorButton;

    private CheckBox? sendSoundNotificationsCheckBox;

    private TrackBar? soundSensitivityTrackBar;

    private CheckBox? schedRecordSoundCheckBox;

    private CheckBox? schedNotifySoundCheckBox;

    private Panel? panel5;

    private Button? CameraPanelButton;

    private Button? NetworkPanelButton;

    private Button? SchedulePanelButton;

    private Button? MotionPanelButton;

    private Panel? CameraPanel;

    private Panel? MotionPanel;

    private Panel? SchedulePanel;

    private Panel? NetworkPanel;

    private Label? cameraMessageLabel;

    private Panel? panel6;

    private Label? label34;

    private Label? label33;

    private Panel? panel8;

    private Panel? panel7;

    private Label? label31;

    private Label? label36;

    private Label? label30;

    private Label? label35;

    private Panel? panel3;

    private Label? label17;

    private Label? label16;

    private NumericUpDown? limitNumericUpDown;

    private Button? changeButton;

    private Button? viewButton;

    private Label? label15;

    private Button? NetworkPanelTextButton;

    private Button? SchedulePanelTextButton;

    private Button? MotionPanelTextButton;

    private Button? CameraPanelTextButton;

    private Button? StartTextButton;

    private CheckBox? HighResCheckBox;

    private CheckBox? WidescreenCheckBox;

    private Panel? panel9;

    private CheckBox? DisableLANOnlyCheckBox;

    private PictureBox? stopHolderPictureBox;

    private PictureBox? startHolderPictureBox;

    private Button? HelpToolbarTextButton;

    private Button? HelpToolbarButton;

    private CheckBox? AutoUpdateCheckBox;

    private Panel? panel10;

    private PictureBox? OfflineHolderPictureBox;

    private CheckBox? appleWatchCheckBox;

    private Button? CloudPanelTextButton;

    private Button? CloudPanelButton;

    private Panel? CloudPanel;

    private CheckBox? cloudDeleteImagesCheckBox;

    private CheckBox? cloudUploadImagesCheckBox;

    private CheckBox? cloudUploadVideosCheckBox;

    private Label? cloudAccountInfoLabel;

    private CheckBox? cloudEnableCheckBox;

    private Panel? cloudAccountInfoPanel;

    private TextBox? cloudPasswordTextBox;

    private TextBox? cloudEmailTextBox;

    private Label? label37;

    private Label? label28;

    private Label? cloudMessageLabel;

    private Panel? ObjectDetectionPanel;

    private CheckBox? enableObjectDetectionCheckBox;

    private RadioButton? rtspRadioButton;

    private CheckBox? soundDetectionCheckBox;

    private CheckBox? objectDetectionCheckBox;

    private CheckBox? objectNotificationCheckBox;

    private FolderBrowserDialog? sharedFolderBrowser;
    /// <summary>
    /// Frees the native camera manager and then the component container. The manager is torn down
    /// in two steps through Module1. DestructCameraManager runs first on the live object, then
    /// delete releases its memory, receiving the pointer together with 24. Reversing the two calls
    /// would run the destructor on memory that was already freed.
    /// </summary>
    private unsafe void ReleaseResources()
    {
        // Reads the field once into a local, so the null check and both native calls act on the
        // same pointer.
        CameraManager *camera_manager = m_camera_manager;

        // Skipped when no manager was ever created or it was already released. A later call then
        // goes straight to disposing the components.
        if (camera_manager != null)
        {
            Module1.DestructCameraManager(camera_manager);
            Module1.delete(camera_manager, 24uL);
            // The window can be disposed more than once (closing disposes it too), so the freed
            // manager is forgotten and a later call frees nothing twice.
            m_camera_manager = null;
        }
        // Runs whether or not a manager existed. The null-conditional call does nothing when the
        // form has no container.
        components?.Dispose();
    }
}
