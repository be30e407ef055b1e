/*
 * Tests the Schedule panel by driving Form1's private handlers through TestSupport's reflection
 * helpers. Each test starts from emptied settings and a window already switched to the Schedule
 * panel. Entries are added the way a user adds them. The tests then either reopen the window to
 * check that the list was saved, or call the static ScheduleTimerEventProcessor directly. After
 * that call they compare the four camera check boxes with the values stored under camera key 0.
 */
using System;
using System.Windows.Forms;
using NorriLia;
using Xunit;

namespace NorriLia.Tests
{
    /// <summary>The Schedule panel's entries and the timer that applies them once in their minute.</summary>
    public class ScheduleTests
    {
        /// <summary>
        /// Boxes, Values and AddEntry's flags use the same order, so index i names the same setting
        /// in each; Shown and Stored are compared element by element because of it.
        /// </summary>
        private static readonly string[] Boxes = { "recordCheckBox", "pushNotificationCheckBox", "soundRecordCheckBox", "sendSoundNotificationsCheckBox" };
        private static readonly string[] Values = { "record", "pushNotification", "soundRecord", "soundNotification" };

        private static Form1 Open()
        {
            TestSupport.ResetSettings();
            Form1 form = TestSupport.OpenForm();
            TestSupport.Call(form, "SchedulePanelButton_Click", null, EventArgs.Empty);
            // Earlier windows' timers may have handled this minute already.
            TestSupport.Set(typeof(Form1), "m_schedule_minute", DateTime.MinValue);
            return form;
        }

        /// <summary>Adds an entry as a user does: Add, pick the values, Add again.</summary>
        private static void AddEntry(Form1 form, int day, int hour, int minute, bool[] flags)
        {
            // The first Add click opens the editor; the second, made after the values are chosen,
            // stores the entry and hides the editor again.
            TestSupport.Call(form, "schedAddButton_Click", null, EventArgs.Empty);
            // Day indexes follow DayOfWeek, with Sunday as 0, so index 2 shows as "Tuesday".
            TestSupport.Get<ComboBox>(form, "schedDayComboBox").SelectedIndex = day;
            TestSupport.Get<ComboBox>(form, "schedHourComboBox").SelectedIndex = hour;
            TestSupport.Get<ComboBox>(form, "schedMinuteComboBox").SelectedIndex = minute;
            string[] boxes = { "schedRecordCheckBox", "schedPushCheckBox1", "schedRecordSoundCheckBox", "schedNotifySoundCheckBox" };
            for (int i = 0; i < 4; i++) TestSupport.Get<CheckBox>(form, boxes[i]).Checked = flags[i];
            TestSupport.Call(form, "schedAddButton_Click", null, EventArgs.Empty);
        }

        private static bool[] Shown(Form1 form) => Array.ConvertAll(Boxes, b => TestSupport.Get<CheckBox>(form, b).Checked);

        /// <summary>
        /// GetValue returns null for a value that was never written.
        /// </summary>
        private static object[] Stored() => Array.ConvertAll(Values, v => Module1.OpenCameraKey(0).GetValue(v));

        [Fact]
        public void EntriesAreAddedAndRemovedAndSurviveARestart()
        {
            Form1 form = Open();
            AddEntry(form, 2, 7, 45, new[] { true, false, false, true });
            AddEntry(form, 6, 23, 0, new[] { false, true, true, false });
            ListView list = TestSupport.Get<ListView>(form, "scheduleListView");
            Assert.Equal(2, list.Items.Count);
            Assert.False(TestSupport.Get<ComboBox>(form, "schedDayComboBox").Visible);
            // Removing the second entry (day 6, 23:00) leaves only the Tuesday 07:45 entry.
            list.Items[1].Selected = true;
            TestSupport.Call(form, "schedRemoveButton_Click", null, EventArgs.Empty);
            TestSupport.Exit(form);

            // ResetSettings is not called here, so the list can only come from what the earlier
            // window saved.
            form = TestSupport.OpenForm();
            list = TestSupport.Get<ListView>(form, "scheduleListView");
            Assert.Single(list.Items);
            Assert.Equal("Tuesday", list.Items[0].Text);
            Assert.Equal("07:45", list.Items[0].SubItems[1].Text);
            TestSupport.Exit(form);
        }

        [Fact]
        public void AnEntryWhoseMinuteComesSetsItsCamera()
        {
            Form1 form = Open();
            // Each wanted flag is the opposite of what the box shows now, so applying the entry
            // has to change every box.
            bool[] wanted = Array.ConvertAll(Shown(form), on => !on);
            DateTime now;
            // If the minute rolls over between reading now and firing the timer, the entry misses
            // its minute, so the loop repeats with another entry until both fall in the same
            // minute.
            do
            {
                now = DateTime.Now;
                AddEntry(form, (int)now.DayOfWeek, now.Hour, now.Minute, wanted);
                Form1.ScheduleTimerEventProcessor(null, EventArgs.Empty);
            }
            while (DateTime.Now.Minute != now.Minute);

            Assert.Equal(wanted, Shown(form));
            // Settings are stored as 1 or 0, so wanted {true, false, false, true} becomes {1, 0,
            // 0, 1}.
            Assert.Equal(Array.ConvertAll(wanted, on => (object)(on ? 1 : 0)), Stored());

            // The minute's entries are applied once, so a later change in it stays.
            CheckBox record = TestSupport.Get<CheckBox>(form, Boxes[0]);
            record.Checked = !wanted[0];
            Form1.ScheduleTimerEventProcessor(null, EventArgs.Empty);
            Assert.Equal(!wanted[0], record.Checked);
            TestSupport.Exit(form);
        }

        [Fact]
        public void AnEntryForAnotherDayChangesNothing()
        {
            Form1 form = Open();
            bool[] shown = Shown(form);
            object[] stored = Stored();
            DateTime now = DateTime.Now;
            // Adding one and taking the result mod 7 gives tomorrow, so Saturday (6) wraps to
            // Sunday (0).
            AddEntry(form, ((int)now.DayOfWeek + 1) % 7, now.Hour, now.Minute, Array.ConvertAll(shown, on => !on));
            Form1.ScheduleTimerEventProcessor(null, EventArgs.Empty);

            Assert.Equal(shown, Shown(form));
            Assert.Equal(stored, Stored());
            TestSupport.Exit(form);
        }
    }
}
