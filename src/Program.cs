/*
 * Runs the diary's main window, RaamAken, until it closes.
 */
using System;
using System.Windows.Forms;

namespace Secure_Diary
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new RaamAken());
		}
	}
}
