/*
 * Starts the application on an STA thread with Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace Live_Hotmail_Rename_Tool
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
