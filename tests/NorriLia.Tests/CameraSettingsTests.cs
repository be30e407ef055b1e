/*
 * Drives Form1 the way a user would: controls and private fields are fetched by name and event
 * handlers are invoked through TestSupport, then the form is closed with Exit and reopened to see
 * what was stored. Every test begins with ResetSettings, so nothing stored by an earlier test
 * carries over. Apply and Check are a matched pair: Apply sets every listed control from a seed,
 * and Check asserts the same derived values, so one camera's settings can be told apart from
 * another's after a switch or a restart.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using NorriLia;
using Xunit;

namespace NorriLia.Tests
{
    /// <summary>The camera list, each camera's settings, the Start rules, zones, the Network panel and the tray.</summary>
    public class CameraSettingsTests
    {
        /// <summary>
        /// Apply checks box i when (i + seed) is even. Seed 2 checks indexes 0, 2, 4…, while seeds
        /// 1 and 3 both check 1, 3, 5…, so those two differ only in their text, radio, bar and
        /// up-down values.
        /// </summary>
        private static readonly string[] Checks = { "HighResCheckBox", "WidescreenCheckBox", "enableMotionDetectionCheckBox", "recordCheckBox", "pushNotificationCheckBox", "zoneCheckBox", "soundDetectionCheckBox", "soundRecordCheckBox", "sendSoundNotificationsCheckBox", "enableObjectDetectionCheckBox", "objectDetectionCheckBox", "objectNotificationCheckBox", "AndroidAudioBox", "appleWatchCheckBox" };
        /// <summary>
        /// Each bar is set to Minimum + seed, so every range here must reach at least Minimum + 3
        /// or the setter throws.
        /// </summary>
        private static readonly string[] Bars = { "motionsSensitivityTrackBar", "motionDetectionTimerTrackBar", "soundSensitivityTrackBar", "qualityTrackBar" };
        private static readonly string[] UpDowns = { "eventImageMinUpDown", "notificationImageMinUpDown", "soundRecordMinUpDown", "soundNotificationMinUpDown", "gridSizeUpDown1", "sortOrderUpDown1", "limitNumericUpDown" };
        private static readonly string[] Texts = { "urlTextBox", "camLoginTextBox", "camPasswordTextBox" };

        private static T Get<T>(Form1 form, string name) => TestSupport.Get<T>(form, name);

        /// <summary>Gives camera settings that differ with seed (1 to 3), as a user would set them.</summary>
        private static void Apply(Form1 form, string name, int seed)
        {
            Get<TextBox>(form, "nameBox").Text = name;
            // Seeds 1 and 3 select tab 1 and seed 2 selects tab 0, so adjacent cameras always sit
            // on different tabs.
            Get<TabControl>(form, "camTypeTabControl").SelectedIndex = seed % 2;
            foreach (string box in Texts)
            {
                // The box's Enter handler runs before the text is set, in the same order as focus
                // arriving before typing.
                TestSupport.Call(form, box + "_Enter", null, EventArgs.Empty);
                Get<TextBox>(form, box).Text = "http://127.0.0.1/" + box + seed;
            }
            // Only seed 2 uses JPEG; seeds 1 and 3 use RTSP.
            Get<RadioButton>(form, seed == 2 ? "JPEGRadioButton" : "rtspRadioButton").Checked = true;
            for (int i = 0; i < Checks.Length; i++) Get<CheckBox>(form, Checks[i]).Checked = (i + seed) % 2 == 0;
            foreach (string bar in Bars) Get<TrackBar>(form, bar).Value = Get<TrackBar>(form, bar).Minimum + seed;
            foreach (string upDown in UpDowns) Get<NumericUpDown>(form, upDown).Value = Get<NumericUpDown>(form, upDown).Minimum + seed;
        }

        /// <summary>
        /// Asserts exactly the values Apply derives from the seed, so any change to a formula in
        /// Apply must be made here too.
        /// </summary>
        private static void Check(Form1 form, string name, int seed)
        {
            Assert.Equal(name, Get<TextBox>(form, "nameBox").Text);
            Assert.Equal(seed % 2, Get<TabControl>(form, "camTypeTabControl").SelectedIndex);
            foreach (string box in Texts) Assert.Equal("http://127.0.0.1/" + box + seed, Get<TextBox>(form, box).Text);
            Assert.True(Get<RadioButton>(form, seed == 2 ? "JPEGRadioButton" : "rtspRadioButton").Checked);
            for (int i = 0; i < Checks.Length; i++) Assert.Equal((i + seed) % 2 == 0, Get<CheckBox>(form, Checks[i]).Checked);
            foreach (string bar in Bars) Assert.Equal(Get<TrackBar>(form, bar).Minimum + seed, Get<TrackBar>(form, bar).Value);
            foreach (string upDown in UpDowns) Assert.Equal(Get<NumericUpDown>(form, upDown).Minimum + seed, Get<NumericUpDown>(form, upDown).Value);
        }

        /// <summary>
        /// Items come back as object[] so they compare element by element against the object[] of
        /// expected names.
        /// </summary>
        private static object[] Names(Form1 form) => Get<ListBox>(form, "cameraListbox").Items.Cast<object>().ToArray();

        /// <summary>Types into a box as the user does: the text, then the key's release.</summary>
        private static void Type(Form1 form, string box, string text)
        {
            Get<TextBox>(form, box).Text = text;
            // The KeyUp handler gets a KeyEventArgs for the 0 key and runs only after the new text
            // is already in the box.
            TestSupport.Call(form, box + "_KeyUp", null, new KeyEventArgs(Keys.D0));
        }

        private static void Click(Form1 form, string handler) => TestSupport.Call(form, handler, null, EventArgs.Empty);

        [Fact]
        public void CamerasAreAddedRenamedSwitchedAndRemovedAndKeepTheirSettings()
        {
            TestSupport.ResetSettings();
            Form1 form = TestSupport.OpenForm();
            ListBox list = Get<ListBox>(form, "cameraListbox");
            // After a reset the list holds one camera, which the first Apply renames to Porch.
            Assert.Single(list.Items);
            Apply(form, "Porch", 1);
            Click(form, "addCameraButton_Click");
            Apply(form, "Yard", 2);
            Click(form, "addCameraButton_Click");
            // Two adds give three entries with the newest selected (index 2), so the following
            // Apply sets up Gate.
            Assert.Equal(2, list.SelectedIndex);
            Apply(form, "Gate", 3);
            list.SelectedIndex = 1;
            Check(form, "Yard", 2);
            // Removing Yard, the selected entry, leaves the selection on Porch, which Check then
            // confirms.
            Click(form, "removeCameraButton_Click");
            Assert.Equal(new object[] { "Porch", "Gate" }, Names(form));
            Check(form, "Porch", 1);
            TestSupport.Exit(form);

            form = TestSupport.OpenForm();
            Assert.Equal(new object[] { "Porch", "Gate" }, Names(form));
            Check(form, "Porch", 1);
            Get<ListBox>(form, "cameraListbox").SelectedIndex = 1;
            Check(form, "Gate", 3);
            TestSupport.Exit(form);
        }

        [Fact]
        public void StartFollowsTheLoginPasswordUrlAndPortRules()
        {
            TestSupport.ResetSettings();
            Form1 form = TestSupport.OpenForm();
            Button start = Get<Button>(form, "Start_CamCap");
            // Start stays disabled until both a login and a password are typed.
            Assert.False(start.Enabled);
            Type(form, "loginBox", "me");
            Assert.False(start.Enabled);
            Type(form, "passwordBox", "secret");
            Assert.True(start.Enabled);
            // Tab 1 also needs a URL before Start is enabled again.
            Get<TabControl>(form, "camTypeTabControl").SelectedIndex = 1;
            Assert.False(start.Enabled);
            Get<TextBox>(form, "urlTextBox").Text = "http://127.0.0.1:8080/video";
            Assert.True(start.Enabled);

            Get<CheckBox>(form, "portRangeCheckBox").Checked = true;
            Assert.False(start.Enabled);
            Type(form, "startPortBox", "5000");
            // Equal start and end ports keep Start disabled; 5000 to 5100 is accepted.
            Type(form, "endPortBox", "5000");
            Assert.False(start.Enabled);
            Type(form, "endPortBox", "5100");
            Assert.True(start.Enabled);
            // A non-numeric start port typed through KeyUp brings up a message box whose captured
            // text includes this phrase.
            Assert.Contains("|Start Port must be a number", TestSupport.CaptureMessageBoxes(() => Type(form, "startPortBox", "5000x")));
            Assert.False(start.Enabled);
            Type(form, "startPortBox", "5000");
            Assert.True(start.Enabled);
            // Setting the text directly skips the KeyUp check, so the message comes from
            // ShouldStartButtonBeEnabled, and that call also empties the end port box.
            Get<TextBox>(form, "startPortBox").Text = "50x0";
            Assert.Contains("|Ports must be numbers.", TestSupport.CaptureMessageBoxes(() => form.ShouldStartButtonBeEnabled()));
            Assert.False(start.Enabled);
            Assert.Equal("", Get<TextBox>(form, "endPortBox").Text);
            // A valid start port brings up no message, but Start stays disabled until the emptied
            // end port is filled again.
            Assert.Empty(TestSupport.CaptureMessageBoxes(() => Type(form, "startPortBox", "6000")));
            Assert.False(start.Enabled);
            Type(form, "endPortBox", "7000");
            Assert.True(start.Enabled);
            TestSupport.Exit(form);
        }

        [Fact]
        public void ZonesToggleByClickAndByTheButtonsAndSurviveARestart()
        {
            TestSupport.ResetSettings();
            Form1 form = TestSupport.OpenForm();
            Click(form, "MotionPanelButton_Click");
            ArrayList zones = Get<ArrayList>(form, "m_deselected_zones");
            // A left click at (2, 2) lands in grid cell 0.
            var corner = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            TestSupport.Call(form, "motionPictureBox_MouseClick", null, corner);
            Assert.Equal(new object[] { 0 }, zones.ToArray());
            // A second click on the same cell takes it back out of the deselected list.
            TestSupport.Call(form, "motionPictureBox_MouseClick", null, corner);
            Assert.Empty(zones);
            Click(form, "disableAllZonesButton_Click");
            // Disable-all deselects one zone per grid cell, gridSize × gridSize in all.
            int cells = (int)(Get<NumericUpDown>(form, "gridSizeUpDown1").Value * Get<NumericUpDown>(form, "gridSizeUpDown1").Value);
            Assert.Equal(cells, zones.Count);
            // This click re-enables zone 0, so after the restart only zones 1 to cells − 1 should
            // still be deselected.
            TestSupport.Call(form, "motionPictureBox_MouseClick", null, corner);
            TestSupport.Exit(form);

            form = TestSupport.OpenForm();
            zones = Get<ArrayList>(form, "m_deselected_zones");
            // Sorted before comparing, since the test does not rely on the order in which zones
            // are stored.
            Assert.Equal(Enumerable.Range(1, cells - 1), zones.Cast<int>().OrderBy(z => z));
            Click(form, "enableAllZonesButton_Click");
            TestSupport.Exit(form);

            form = TestSupport.OpenForm();
            Assert.Empty(Get<ArrayList>(form, "m_deselected_zones"));
            TestSupport.Exit(form);
        }

        [Fact]
        public void NetworkSettingsSurviveARestart()
        {
            TestSupport.ResetSettings();
            Form1 form = TestSupport.OpenForm();
            Click(form, "NetworkPanelButton_Click");
            // Auto-configuration starts out checked after a reset.
            Assert.True(Get<CheckBox>(form, "autoConfigCheckbox").Checked);
            Get<CheckBox>(form, "autoConfigCheckbox").Checked = false;
            Get<CheckBox>(form, "DisableLANOnlyCheckBox").Checked = true;
            Get<CheckBox>(form, "AutoUpdateCheckBox").Checked = false;
            Get<CheckBox>(form, "proxyCheckbox").Checked = true;
            Get<RadioButton>(form, "proxyManualPortRadio").Checked = true;
            Type(form, "proxyManualPortText", "12345");
            string[] account = { "loginBox", "passwordBox", "startPortBox", "endPortBox" };
            // The Enter handler for each account box runs once before any of them is typed into.
            foreach (string box in account) Click(form, box + "_Enter");
            Type(form, "loginBox", "me");
            Type(form, "passwordBox", "secret");
            Get<CheckBox>(form, "portRangeCheckBox").Checked = true;
            Type(form, "startPortBox", "6000");
            Type(form, "endPortBox", "7000");
            Get<CheckBox>(form, "autoStartCheckBox").Checked = true;
            TestSupport.Exit(form);

            // Clearing the static port first means 12345 after the reopen can only come from the
            // stored settings.
            Module1.SetPublicProxyPort(0);
            form = TestSupport.OpenForm();
            Assert.False(Get<CheckBox>(form, "autoConfigCheckbox").Checked);
            Assert.True(Get<CheckBox>(form, "DisableLANOnlyCheckBox").Checked);
            Assert.False(Get<CheckBox>(form, "AutoUpdateCheckBox").Checked);
            Assert.True(Get<CheckBox>(form, "proxyCheckbox").Checked);
            Assert.False(Get<RadioButton>(form, "proxyAutoConfigRadio").Checked);
            Assert.Equal("12345", Get<TextBox>(form, "proxyManualPortText").Text);
            Assert.Equal(12345, Module1.publicProxyPort);
            Assert.Equal(new[] { "me", "secret", "6000", "7000" }, account.Select(box => Get<TextBox>(form, box).Text));
            Assert.True(Get<CheckBox>(form, "portRangeCheckBox").Checked);
            Click(form, "NetworkPanelButton_Click");
            // Opening the Network panel again with the port range checked shows the end port box.
            Assert.True(Get<TextBox>(form, "endPortBox").Visible);
            Button start = Get<Button>(form, "Start_CamCap");
            Assert.True(start.Enabled);
            // With auto-start, a complete login and a valid port range, the form is already
            // capturing when it opens, so the button reads Stop.
            Assert.Equal("Stop", start.Text);
            TestSupport.Exit(form);
        }

        [Fact]
        public void ClosingHidesToTheTrayOpenShowsItAgainAndExitEndsIt()
        {
            TestSupport.ResetSettings();
            Form1 form = TestSupport.OpenForm();
            // The first close brings up exactly one message box and hides the form instead of
            // closing it.
            Assert.Single(TestSupport.CaptureMessageBoxes(() => form.Close()));
            Assert.False(form.Visible);
            Click(form, "menuItem2_Click");
            Assert.True(form.Visible);
            // In this test, a second close hides the form again without any message box.
            Assert.Empty(TestSupport.CaptureMessageBoxes(() => form.Close()));
            Assert.False(form.Visible);
            Click(form, "notifyIcon1_DoubleClick");
            Assert.True(form.Visible);
            // A shutdown or logoff is not held back by the hide-on-close.
            var shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            // The closing handler is called directly with the form as sender, the way the
            // framework raises it.
            TestSupport.Call(form, "Form1_FormClosing", form, shutdown);
            Assert.False(shutdown.Cancel);
            // This menu handler really exits, so the form ends up disposed rather than hidden.
            Click(form, "menuItem1_Click");
            Assert.True(form.IsDisposed);
        }
    }
}
