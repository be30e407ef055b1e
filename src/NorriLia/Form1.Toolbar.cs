/*
 * Toolbar and settings handlers for the main form. Each panel button records its panel in
 * m_selected_panel_index, shades its own icon and text buttons with SystemColors.ControlDark,
 * resets the rest to SystemColors.Control and shows only its panel. The Help button reads that
 * same index to pick which help page to open. Text buttons forward to their icon buttons, so each
 * panel has one code path for state and colours. The settings handlers write to m_icam_key only
 * once Form1_Load has set m_form_loaded, so values put into controls before then are not written
 * back. Dispose runs ReleaseResources before the base form is torn down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net.Http;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace NorriLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Selects panel index 1. The same pattern repeats for indices 2, 3 and 4 in the handlers
		/// below, and each must list every toolbar button and every panel, so a new panel means
		/// editing all of them.
		/// </summary>
		private void MotionPanelButton_Click(object sender, EventArgs e)
		{
			// Clicking the panel that is already selected leaves everything as it is, so repeated
			// clicks do not repaint the toolbar or toggle panels.
			if (m_selected_panel_index != 1)
			{
				// Set before the colours change, because HelpToolbarButton_Click reads this index
				// to choose its page.
				m_selected_panel_index = 1;
				// BackColor marks which pair is selected. The icon and its text button always get
				// the same colour, so the pair reads as one button.
				CameraPanelButton.BackColor = SystemColors.Control;
				CameraPanelTextButton.BackColor = SystemColors.Control;
				MotionPanelButton.BackColor = SystemColors.ControlDark;
				MotionPanelTextButton.BackColor = SystemColors.ControlDark;
				SchedulePanelButton.BackColor = SystemColors.Control;
				SchedulePanelTextButton.BackColor = SystemColors.Control;
				CloudPanelButton.BackColor = SystemColors.Control;
				CloudPanelTextButton.BackColor = SystemColors.Control;
				NetworkPanelButton.BackColor = SystemColors.Control;
				NetworkPanelTextButton.BackColor = SystemColors.Control;
				HelpToolbarButton.BackColor = SystemColors.Control;
				HelpToolbarTextButton.BackColor = SystemColors.Control;
				// MouseDown and MouseOver colours are set to the same value as BackColor, so
				// pressing or hovering over a button keeps its colour. Without this a flat button
				// would switch to the default hover shade and blur which panel is selected.
				CameraPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				CameraPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				MotionPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
				MotionPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
				SchedulePanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				SchedulePanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				CloudPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				CloudPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				NetworkPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				NetworkPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				HelpToolbarButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				HelpToolbarTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
				CameraPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				CameraPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				MotionPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
				MotionPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
				SchedulePanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				SchedulePanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				CloudPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				CloudPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				NetworkPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				NetworkPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				HelpToolbarButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				HelpToolbarTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
				// Exactly one panel is left visible. ObjectDetectionPanel is hidden here too,
				// though no toolbar button in this file shows it.
				CameraPanel.Visible = false;
				MotionPanel.Visible = true;
				SchedulePanel.Visible = false;
				CloudPanel.Visible = false;
				NetworkPanel.Visible = false;
				ObjectDetectionPanel.Visible = false;
			}
		}

		/// <summary>
		/// Selects panel index 2 with the same three colour passes and one visible panel as the
		/// motion handler.
		/// </summary>
		private void SchedulePanelButton_Click(object sender, EventArgs e)
		{
			// Skips all work when index 2 is already selected.
			if (m_selected_panel_index != 2)
			{
				m_selected_panel_index = 2;
                CameraPanelButton.BackColor = SystemColors.Control;
                CameraPanelTextButton.BackColor = SystemColors.Control;
                MotionPanelButton.BackColor = SystemColors.Control;
                MotionPanelTextButton.BackColor = SystemColors.Control;
                SchedulePanelButton.BackColor = SystemColors.ControlDark;
                SchedulePanelTextButton.BackColor = SystemColors.ControlDark;
                CloudPanelButton.BackColor = SystemColors.Control;
                CloudPanelTextButton.BackColor = SystemColors.Control;
                NetworkPanelButton.BackColor = SystemColors.Control;
                NetworkPanelTextButton.BackColor = SystemColors.Control;
                HelpToolbarButton.BackColor = SystemColors.Control;
                HelpToolbarTextButton.BackColor = SystemColors.Control;
                CameraPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CameraPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                MotionPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                MotionPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                SchedulePanelButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
                SchedulePanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
                CloudPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CloudPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                NetworkPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                NetworkPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                HelpToolbarButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                HelpToolbarTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CameraPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                CameraPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                MotionPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                MotionPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                SchedulePanelButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
                SchedulePanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
                CloudPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                CloudPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                NetworkPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                NetworkPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                HelpToolbarButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                HelpToolbarTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                // Only SchedulePanel stays visible. Every other panel, ObjectDetectionPanel
                // included, is hidden.
                CameraPanel.Visible = false;
                MotionPanel.Visible = false;
                SchedulePanel.Visible = true;
                CloudPanel.Visible = false;
                NetworkPanel.Visible = false;
                ObjectDetectionPanel.Visible = false;
			}
		}

        /// <summary>
        /// Selects panel index 4. The assignments are grouped by control type rather than by pair,
        /// but each button ends up with the same colours as in the other panel handlers.
        /// </summary>
        private void NetworkPanelButton_Click(object sender, EventArgs e)
        {
            // Skips all work when index 4 is already selected.
            if (m_selected_panel_index != 4)
            {
                m_selected_panel_index = 4;
                CameraPanelButton.BackColor = SystemColors.Control;
                MotionPanelButton.BackColor = SystemColors.Control;
                SchedulePanelButton.BackColor = SystemColors.Control;
                CloudPanelButton.BackColor = SystemColors.Control;
                NetworkPanelButton.BackColor = SystemColors.ControlDark;
                CameraPanelTextButton.BackColor = SystemColors.Control;
                MotionPanelTextButton.BackColor = SystemColors.Control;
                SchedulePanelTextButton.BackColor = SystemColors.Control;
                CloudPanelTextButton.BackColor = SystemColors.Control;
                NetworkPanelTextButton.BackColor = SystemColors.ControlDark;
                HelpToolbarButton.BackColor = SystemColors.Control;
                HelpToolbarTextButton.BackColor = SystemColors.Control;
                CameraPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                MotionPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                SchedulePanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CloudPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                NetworkPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
                CameraPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                MotionPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                SchedulePanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CloudPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                NetworkPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
                HelpToolbarButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                HelpToolbarTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CameraPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                MotionPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                SchedulePanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                CloudPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                NetworkPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
                CameraPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                MotionPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                SchedulePanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                CloudPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                NetworkPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
                HelpToolbarButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                HelpToolbarTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                // Only NetworkPanel stays visible after this block.
                CameraPanel.Visible = false;
                MotionPanel.Visible = false;
                SchedulePanel.Visible = false;
                CloudPanel.Visible = false;
                NetworkPanel.Visible = true;
                ObjectDetectionPanel.Visible = false;
            }
        }

        /// <summary>
        /// Each text button forwards to its icon's handler, so the index check, colours and panel
        /// visibility are set in one place.
        /// </summary>
        private void CameraPanelTextButton_Click(object sender, EventArgs e)
        {
            this.CameraPanelButton_Click(sender, e);
        }
        /// <summary>
        /// The Start text button takes the same path as the capture start button rather than a copy
        /// of its logic.
        /// </summary>
        private void StartTextButton_Click(object sender, EventArgs e)
        {
            this.Start_CamCap_Click(sender, e);
        }

        private void MotionPanelTextButton_Click(object sender, EventArgs e)
        {
            this.MotionPanelButton_Click(sender, e);
        }

        private void SchedulePanelTextButton_Click(object sender, EventArgs e)
        {
            this.SchedulePanelButton_Click(sender, e);
        }

        private void NetworkPanelTextButton_Click(object sender, EventArgs e)
        {
            this.NetworkPanelButton_Click(sender, e);
        }

        /// <summary>
        /// Copies the icon's current colour, ControlDark when the network panel is selected and
        /// Control otherwise, so hovering the icon leaves its text button matching.
        /// </summary>
        private void NetworkPanelButton_MouseHover(object sender, EventArgs e)
        {
            NetworkPanelTextButton.BackColor = NetworkPanelButton.BackColor;
        }

        /// <summary>
        /// Stores the LAN-only option as 1 when checked and 0 when cleared, and passes the same
        /// state to Module1.SetLanOnlyDisabled.
        /// </summary>
        private void DisableLANOnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // While m_form_loaded is false, settings are still being put into the controls, and
            // writing them back would only store the loaded values again.
            if (m_form_loaded)
            {
                if (!this.DisableLANOnlyCheckBox.Checked)
                {
                    this.m_icam_key.SetValue("LANOnlyDisabled", 0);
                    Module1.SetLanOnlyDisabled(false);
                }
                else
                {
                    this.m_icam_key.SetValue("LANOnlyDisabled", 1);
                    Module1.SetLanOnlyDisabled(true);
                }
            }
        }

        /// <summary>
        /// Saves the selected camera only while the "USB / Firewire / Built-In" tab is active and
        /// the form has loaded. The check compares the tab's visible text exactly, so changing that
        /// label stops this handler from saving.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (camTypeTabControl.SelectedTab.Text.Equals("USB / Firewire / Built-In") && m_form_loaded)
            {
                SaveCamera(cameraListbox.SelectedIndex);
            }
        }

        /// <summary>
        /// Picks a help page by m_selected_panel_index: 0 opens the general page, 1 detection, 2
        /// the schedule section of the detection page, 3 cloud and 4 advanced. Any other index
        /// opens nothing. The address is passed straight to Process.Start.
        /// </summary>
        private void HelpToolbarButton_Click(object sender, EventArgs e)
        {
            if (m_selected_panel_index == 0)
            {
                Process.Start("http://vendor.example/icampro/help/");
            }
            else if (m_selected_panel_index == 1)
            {
                Process.Start("http://vendor.example/icampro/help/detection.php");
            }
            else if (m_selected_panel_index == 2)
            {
                Process.Start("http://vendor.example/icampro/help/detection.php#schedule");
            }
            else if (m_selected_panel_index == 3)
            {
                Process.Start("http://vendor.example/icampro/help/cloud.php");
            }
            else if (m_selected_panel_index == 4)
            {
                Process.Start("http://vendor.example/icampro/help/advanced.php");
            }
        }

        /// <summary>
        /// Forwards to the Help icon handler, so both buttons open the same page for the selected
        /// panel.
        /// </summary>
        private void HelpToolbarTextButton_Click(object sender, EventArgs e)
        {
            this.HelpToolbarButton_Click(sender, e);
        }

        private void soundNotificationThreshLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes only when the checkbox disagrees with m_auto_update_enabled, so the stored value
        /// and the flag stay in step and an event that changes nothing writes nothing.
        /// </summary>
        private void AutoUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_form_loaded)
            {
                // Trace: the flag is true and the box is cleared, so this block stores 0 and sets
                // the flag to false. The next test then sees a false flag but an unchecked box, so
                // it does not fire and undo the change in the same call.
                if (m_auto_update_enabled && !AutoUpdateCheckBox.Checked)
                {
                    m_icam_key.SetValue("autoUpdateEnabled", 0);
                    m_auto_update_enabled = false;
                }
                // Trace: the flag is false and the box is checked, so 1 is stored and the flag
                // becomes true. The first test had already failed because the flag was false.
                if (!m_auto_update_enabled && AutoUpdateCheckBox.Checked)
                {
                    m_icam_key.SetValue("autoUpdateEnabled", 1);
                    m_auto_update_enabled = true;
                }
            }
        }

        /// <summary>
        /// From here on the handlers store what the user changes; the constructor's loading is
        /// done. Capture starts at once when auto start is on.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time ShowInTaskbar rebuilds the handle (hide to tray, Open).
            if (m_form_loaded)
            {
                // A repeated Load returns here, so the schedule timer is not started a second time
                // and auto start does not start capture again.
                return;
            }
            // The flag is set before the calls below, so any handler they trigger already counts
            // as post-load and stores its change.
            m_form_loaded = true;
            // The schedule timer is started on the first Load, whether or not auto start is on.
            StartScheduleTimer();
            // m_auto_start_enabled is read here, after construction, so starting capture waits
            // until the form has loaded.
            if (m_auto_start_enabled)
            {
                StartButtonClicked();
            }
        }

        /// <summary>
        /// Selects panel index 3 with the same pattern: ControlDark for the cloud pair in all three
        /// colour properties, Control for every other button.
        /// </summary>
        private void CloudPanelButton_Click(object sender, EventArgs e)
        {
            // Skips all work when index 3 is already selected.
            if (m_selected_panel_index != 3)
            {
                m_selected_panel_index = 3;
                CameraPanelButton.BackColor = SystemColors.Control;
                CameraPanelTextButton.BackColor = SystemColors.Control;
                MotionPanelButton.BackColor = SystemColors.Control;
                MotionPanelTextButton.BackColor = SystemColors.Control;
                SchedulePanelButton.BackColor = SystemColors.Control;
                SchedulePanelTextButton.BackColor = SystemColors.Control;
                CloudPanelButton.BackColor = SystemColors.ControlDark;
                CloudPanelTextButton.BackColor = SystemColors.ControlDark;
                NetworkPanelButton.BackColor = SystemColors.Control;
                NetworkPanelTextButton.BackColor = SystemColors.Control;
                HelpToolbarButton.BackColor = SystemColors.Control;
                HelpToolbarTextButton.BackColor = SystemColors.Control;
                CameraPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CameraPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                MotionPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                MotionPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                SchedulePanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                SchedulePanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CloudPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
                CloudPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
                NetworkPanelButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                NetworkPanelTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                HelpToolbarButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                HelpToolbarTextButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
                CameraPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                CameraPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                MotionPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                MotionPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                SchedulePanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                SchedulePanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                CloudPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
                CloudPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
                NetworkPanelButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                NetworkPanelTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                HelpToolbarButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                HelpToolbarTextButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                // Only CloudPanel remains visible.
                CameraPanel.Visible = false;
                MotionPanel.Visible = false;
                SchedulePanel.Visible = false;
                CloudPanel.Visible = true;
                NetworkPanel.Visible = false;
                ObjectDetectionPanel.Visible = false;
            }
        }

        /// <summary>
        /// Forwards to the cloud icon handler so its state and colour logic lives in one method.
        /// </summary>
        private void CloudPanelTextButton_Click(object sender, EventArgs e)
        {
            this.CloudPanelButton_Click(sender, e);
        }
        private void ObjectDetectionPanel_Paint(object sender, PaintEventArgs e)
        {
        }
        private void MotionPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is true, this form's own resources are released first. On the false
            // path ReleaseResources is not called, and only the base class's cleanup runs.
            if (disposing)
            {
                // Through try/finally, base.Dispose(true) still runs when ReleaseResources throws.
                // The exception then continues to the caller after the base form is disposed.
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false, the base Dispose is passed false as well.
                base.Dispose(false);
            }
        }
    }
}
