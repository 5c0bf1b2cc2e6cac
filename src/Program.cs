/*
 * Runs Global.Init and visual-style setup, then shows MainForm on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace CalvoRix
{
	static class Program
	{
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Global.Init();
			Application.Run(new MainForm());
		}
	}
}
