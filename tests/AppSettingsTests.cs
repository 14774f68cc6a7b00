/*
 * Checks how AppSettings writes and reads serverConfig.xml beside the assembly. One test saves
 * values, inspects the raw file through a DataSet and loads it back; the other writes a file by
 * hand and expects Load to fail. Both overwrite the same file before reading it.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace VelbeLor
{
	public class AppSettingsTests
	{
		[Fact]
		public void SaveThenLoadKeepsTheRawValuesAndReadsThemBackByTheRules()
		{
			AppSettings saved = new AppSettings();
			saved.ApplicationDirectory = "web";
			saved.Port = 8080;
			saved.VirtualDirectory = "app";
			saved.BoundIP = "not an address";
			saved.WebSiteName = "Site";
			saved.ServiceName = "Service";
			saved.Save();

			DataSet file = new DataSet();
			file.ReadXml( PathFuncs.MapPath( "serverConfig.xml" ) );
			DataRow row = file.Tables[0].Rows[0];
			Assert.Equal( "web", row["Application_Directory"] );
			Assert.Equal( "8080", row["Server_Port"] );
			// Saving is expected to wrap the bare name "app" as "/app/" and to store the
			// unparsable address as empty.
			Assert.Equal( "/app/", row["Virtual_Root"] );
			Assert.Equal( "", row["Bound_IP"] );

			AppSettings loaded = new AppSettings();
			loaded.Load();
			// Loading is expected to resolve the stored relative folder against the assembly's
			// folder.
			Assert.Equal( PathFuncs.MapPath( "web" ), loaded.ApplicationDirectory );
			Assert.Equal( 8080, loaded.Port );
			Assert.Equal( "/app/", loaded.VirtualDirectory );
			Assert.Equal( "", loaded.BoundIP );
			Assert.Equal( "Site", loaded.WebSiteName );
			Assert.Equal( "Service", loaded.ServiceName );
		}

		[Fact]
		public void LoadThrowsOnAnEmptyServerPort()
		{
			File.WriteAllText( PathFuncs.MapPath( "serverConfig.xml" ), "<serverConfig><Settings><Server_Port></Server_Port></Settings></serverConfig>" );
			Assert.ThrowsAny<FormatException>( () => new AppSettings().Load() );
		}
	}
}
