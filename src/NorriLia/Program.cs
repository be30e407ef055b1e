using System;
using System.Windows.Forms;

namespace NorriLia
{
	internal static class Program
	{
		/// <summary>
		/// The program's start: the main window runs on this STA thread until it closes.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}
	}
}
