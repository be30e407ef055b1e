/*
 * Checks the main window's toolbar. The form opens on the camera panel, and clicking each of the
 * ten toolbar buttons must show only its matching panel and mark the clicked button with
 * SystemColors.ControlDark. AssertOnlyShown compares the set of visible panels with a single
 * expected name.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NorriLia.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// These are the panels the toolbar can show; all of them are checked, so a panel left
        /// visible by an earlier click fails the test.
        /// </summary>
        private static readonly string[] Panels = { "CameraPanel", "MotionPanel", "SchedulePanel", "CloudPanel", "NetworkPanel" };

        [Fact]
        public void OpensOnCameraPanelAndEachToolbarButtonShowsItsPanel()
        {
            TestSupport.ResetSettings();
            Form1 form = TestSupport.OpenForm();
            try
            {
                AssertOnlyShown(form, "CameraPanel");
                Assert.Equal(0, TestSupport.Get<int>(form, "m_selected_panel_index"));

                // Icon and text buttons alternate, so each half of every pair is clicked once.
                foreach (string button in new[] { "MotionPanelButton", "SchedulePanelTextButton", "CloudPanelButton", "NetworkPanelTextButton",
                    "CameraPanelButton", "MotionPanelTextButton", "SchedulePanelButton", "CloudPanelTextButton", "NetworkPanelButton", "CameraPanelTextButton" })
                {
                    Button clicked = TestSupport.Get<Button>(form, button);
                    clicked.PerformClick();
                    // The panel name is the button name cut before "Panel" with "Panel" appended,
                    // so "SchedulePanelTextButton" maps to "SchedulePanel".
                    AssertOnlyShown(form, button.Substring(0, button.IndexOf("Panel")) + "Panel");
                    Assert.Equal(SystemColors.ControlDark, clicked.BackColor);
                }
            }
            finally
            {
                TestSupport.Exit(form);
            }
        }

        private static void AssertOnlyShown(Form1 form, string shown)
        {
            Assert.Equal(new[] { shown }, Panels.Where(p => TestSupport.Get<Panel>(form, p).Visible).ToArray());
        }
    }
}
