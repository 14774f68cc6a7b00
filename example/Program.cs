using System;
using System.Windows.Forms;

namespace VelbeLor
{
	/// <summary>
	/// With PORT VIRTUAL_ROOT BOUND_IP WEBSITE_NAME SERVICE_NAME, asks for the application folder and
	/// saves the settings; then, as with no arguments, loads and prints them.
	/// </summary>
	class Program
	{
		[STAThread]
		static void Main( string[] args )
		{
			AppSettings settings = new AppSettings();
			if( args.Length > 0 )
			{
				DirectoryBrowser browser = new DirectoryBrowser();
				if( browser.ShowDialog( "Choose the application folder" ) == DialogResult.OK )
				{
					settings.ApplicationDirectory = browser.DirectoryPath;
				}
				settings.Port = int.Parse( args[0] );
				settings.VirtualDirectory = args[1];
				settings.BoundIP = args[2];
				settings.WebSiteName = args[3];
				settings.ServiceName = args[4];
				settings.Save();
			}

			settings.Load();
			Console.WriteLine( "ApplicationDirectory: " + settings.ApplicationDirectory );
			Console.WriteLine( "Port: " + settings.Port );
			Console.WriteLine( "VirtualDirectory: " + settings.VirtualDirectory );
			Console.WriteLine( "BoundIP: " + settings.BoundIP );
			Console.WriteLine( "WebSiteName: " + settings.WebSiteName );
			Console.WriteLine( "ServiceName: " + settings.ServiceName );
		}
	}
}
