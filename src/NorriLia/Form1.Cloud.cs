using System;
using System.Collections.Specialized;
using System.Net;
using System.Windows.Forms;

namespace NorriLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The cloud account and choices; the window keeps the one instance the uploads read.
		/// </summary>
		internal static CloudUploadManagerWin m_cloud_manager = new CloudUploadManagerWin();

		/// <summary>
		/// Shows the stored cloud account and choices and hands them to the manager. It runs while
		/// m_form_loaded is false, so the CheckedChanged handlers it sets off store nothing and log
		/// nobody in.
		/// </summary>
		private void LoadCloudSettings()
		{
			m_cloud_messages = new string[] { "Signed in to the cloud.", "Sign-in failed. Check the email and password.", "Not signed in." };
			m_cloud_manager.m_email = (string)m_icam_key.GetValue("cloudEmail", "");
			m_cloud_manager.m_password = (string)m_icam_key.GetValue("cloudPassword", "");
			m_cloud_manager.m_enabled = (int)m_icam_key.GetValue("cloudEnabled", 0) != 0;
			m_cloud_manager.m_upload_images = (int)m_icam_key.GetValue("cloudUploadImages", 1) != 0;
			m_cloud_manager.m_upload_videos = (int)m_icam_key.GetValue("cloudUploadVideos", 1) != 0;
			m_cloud_manager.m_delete_images = (int)m_icam_key.GetValue("cloudDeleteImages", 0) != 0;
			cloudEmailTextBox.Text = m_cloud_manager.m_email;
			cloudPasswordTextBox.Text = m_cloud_manager.m_password;
			cloudEnableCheckBox.Checked = m_cloud_manager.m_enabled;
			cloudUploadImagesCheckBox.Checked = m_cloud_manager.m_upload_images;
			cloudUploadVideosCheckBox.Checked = m_cloud_manager.m_upload_videos;
			cloudDeleteImagesCheckBox.Checked = m_cloud_manager.m_delete_images;
			cloudAccountInfoLabel.Text = m_cloud_manager.m_email.Length > 0 ? "Account: " + m_cloud_manager.m_email : m_cloud_messages[2];
		}

		/// <summary>
		/// Ticking the box with an email and password signs in; the account is stored only when the
		/// service accepts it.
		/// </summary>
		private void cloudEnableCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			m_cloud_manager.m_enabled = cloudEnableCheckBox.Checked;
			if (!m_form_loaded)
			{
				return;
			}
			m_icam_key.SetValue("cloudEnabled", cloudEnableCheckBox.Checked ? 1 : 0);
			string email = cloudEmailTextBox.Text;
			string password = cloudPasswordTextBox.Text;
			if (cloudEnableCheckBox.Checked && email.Length > 0 && password.Length > 0)
			{
				NameValueCollection loginData = new NameValueCollection();
				loginData.Add("email", email);
				loginData.Add("password", password);
				bool loggedIn;
				try
				{
					loggedIn = new CookieAwareWebClient(new CloudUploadCameraWin()).Login(CloudUploadManagerWin.LoginAddress(), loginData, Module1.GetCurrentCameraIndex());
				}
				catch (WebException)
				{
					// Login lets an unreachable service's error out of GetRequestStream.
					loggedIn = false;
				}
				if (loggedIn)
				{
					m_cloud_manager.m_email = email;
					m_cloud_manager.m_password = password;
					m_icam_key.SetValue("cloudEmail", email);
					m_icam_key.SetValue("cloudPassword", password);
				}
				cloudMessageLabel.Text = m_cloud_messages[loggedIn ? 0 : 1];
				cloudAccountInfoLabel.Text = loggedIn ? "Account: " + email : m_cloud_messages[2];
			}
		}

		private void cloudUploadImagesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			m_cloud_manager.m_upload_images = cloudUploadImagesCheckBox.Checked;
			if (m_form_loaded)
			{
				m_icam_key.SetValue("cloudUploadImages", cloudUploadImagesCheckBox.Checked ? 1 : 0);
			}
		}

		private void cloudUploadVideosCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			m_cloud_manager.m_upload_videos = cloudUploadVideosCheckBox.Checked;
			if (m_form_loaded)
			{
				m_icam_key.SetValue("cloudUploadVideos", cloudUploadVideosCheckBox.Checked ? 1 : 0);
			}
		}

		private void cloudDeleteImagesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			m_cloud_manager.m_delete_images = cloudDeleteImagesCheckBox.Checked;
			if (m_form_loaded)
			{
				m_icam_key.SetValue("cloudDeleteImages", cloudDeleteImagesCheckBox.Checked ? 1 : 0);
			}
		}
	}
}
