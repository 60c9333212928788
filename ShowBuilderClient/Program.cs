/*
 * Starts the client: finds the designer executable once, connects the web service wrapper, and
 * runs the main screen only if that succeeds. When the screen raises its open-show event, the
 * handler starts the designer as a separate process with the chosen file.
 */
using System;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.ShowBuilderClient
{
	static class Program
	{
		/// <summary>
		/// Set once in Main and read by the handler; null when no candidate file exists, in which
		/// case opening a show does nothing.
		/// </summary>
		private static String ShowDesignerExe = null;

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			ShowDesignerExe = GetFullPathToExecutable("ShowDesigner.exe");

			WebServiceWrapper wrapper = new WebServiceWrapper();

			// If the connection fails, Main returns and the application exits without showing a
			// window.
			if (wrapper.Connect())
			{
				MainScreen main = new MainScreen(wrapper, null);
				main.OnOpenShow += new OpenShowHandler(main_OnOpenShow);
				System.Windows.Forms.Application.Run(main);
			}
		}

		/// <summary>
		/// Lookup order is the program's own folder, then LorvoDex under Program Files, then the
		/// same name with " (x86)" appended; returns null if none exist.
		/// </summary>
		private static string GetFullPathToExecutable(string exe)
		{
			string result = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), exe);
			if (System.IO.File.Exists(result))
				return result;

			string dir1 = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			String dir2 = System.IO.Path.Combine(dir1, "LorvoDex");
			dir2 = System.IO.Path.Combine(dir2, exe);
			if (System.IO.File.Exists(dir2))
				return dir2;

			// For example, "C:\Program Files" becomes "C:\Program Files (x86)\LorvoDex".
			dir2 = System.IO.Path.Combine(dir1+ " (x86)", "LorvoDex");
			dir2 = System.IO.Path.Combine(dir2, exe);
			if (System.IO.File.Exists(dir2))
				return dir2;

			return null;
		}

		private static void main_OnOpenShow(string filename)
		{
			if (ShowDesignerExe != null && ShowDesignerExe.Length > 0)
			{
				try
				{
					System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo();
					pi.FileName = ShowDesignerExe;
					// The quotes keep a file path with spaces as one argument.
					pi.Arguments = "\"" + filename + "\"";
					System.Diagnostics.Process p = new System.Diagnostics.Process();
					p.StartInfo = pi;
					p.Start();
				}
				catch
				{
				}
			}
		}
	}

}
