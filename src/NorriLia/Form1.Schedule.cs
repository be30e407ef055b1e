using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NorriLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The first click shows the edit controls; the second adds the entry they describe to the
		/// selected camera's list, hides them again and stores the list.
		/// </summary>
		private void schedAddButton_Click(object sender, EventArgs e)
		{
			if (!schedDayComboBox.Visible)
			{
				ShowScheduleEditControls(true);
			}
			else
			{
				// The combo boxes list Sunday..Saturday, 00..23 and 00..59 in order, so each
				// SelectedIndex is the day (as DayOfWeek numbers it), hour or minute itself; with
				// nothing picked the first item counts.
				int[] entry = new int[]
				{
					Math.Max(schedDayComboBox.SelectedIndex, 0),
					Math.Max(schedHourComboBox.SelectedIndex, 0),
					Math.Max(schedMinuteComboBox.SelectedIndex, 0),
					schedRecordCheckBox.Checked ? 1 : 0,
					schedPushCheckBox1.Checked ? 1 : 0,
					schedRecordSoundCheckBox.Checked ? 1 : 0,
					schedNotifySoundCheckBox.Checked ? 1 : 0
				};
				AddScheduleRow(string.Join(",", entry));
				ShowScheduleEditControls(false);
				UpdateScheduleSettings();
			}
		}

		private void schedRemoveButton_Click(object sender, EventArgs e)
		{
			if (scheduleListView.SelectedItems.Count > 0)
			{
				scheduleListView.Items.Remove(scheduleListView.SelectedItems[0]);
				UpdateScheduleSettings();
			}
		}

		/// <summary>
		/// Shows camera index's stored entries in scheduleListView.
		/// </summary>
		public void LoadSchedule(int index)
		{
			scheduleListView.Items.Clear();
			foreach (string entry in ReadSchedule(Module1.OpenCameraKey(index)))
			{
				AddScheduleRow(entry);
			}
		}

		/// <summary>
		/// The minute whose entries ScheduleTimerEventProcessor last applied.
		/// </summary>
		private static DateTime m_schedule_minute;

		/// <summary>
		/// Checks the schedule six times a minute; the timer is static, shared by every instance.
		/// </summary>
		public void StartScheduleTimer()
		{
			m_schedule_timer = new Timer();
			m_schedule_timer.Interval = 10000;
			m_schedule_timer.Tick += ScheduleTimerEventProcessor;
			m_schedule_timer.Start();
		}

		/// <summary>
		/// A camera's "schedule" value holds its entries separated by ';', each
		/// "day,hour,minute,record,push,soundRecord,soundNotification" with day as DayOfWeek
		/// numbers it and the flags 0 or 1.
		/// </summary>
		private static string[] ReadSchedule(RegistryKey key)
		{
			return ((string)key.GetValue("schedule", "")).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Adds the row for one stored entry. The entry rides in the row's Tag, so
		/// UpdateScheduleSettings writes it back unchanged.
		/// </summary>
		private void AddScheduleRow(string entry)
		{
			int[] f = Array.ConvertAll(entry.Split(','), int.Parse);
			ListViewItem item = new ListViewItem(((DayOfWeek)f[0]).ToString());
			item.SubItems.Add(f[1].ToString("00") + ":" + f[2].ToString("00"));
			item.SubItems.Add("Record " + (f[3] == 1 ? "on" : "off") + ", push " + (f[4] == 1 ? "on" : "off"));
			item.SubItems.Add("Record " + (f[5] == 1 ? "on" : "off") + ", notify " + (f[6] == 1 ? "on" : "off"));
			item.Tag = entry;
			scheduleListView.Items.Add(item);
		}
	}
}
