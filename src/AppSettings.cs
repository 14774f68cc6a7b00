/*
 * Holds the server's settings and saves them to and loads them from serverConfig.xml, using a
 * schema that is embedded in the assembly. Load reads the schema, then the XML, and copies the
 * first row of the first table into the properties. The property setters and getters check or
 * normalize each value as it passes. Save builds a new DataSet from the same schema, fills a
 * single row and overwrites the file.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace VelbeLor
{
	public class AppSettings
	{
		public string ApplicationDirectory
		{
			get
			{
				if ( Path.IsPathRooted( _ApplicationDirectory ) )
				{
					return _ApplicationDirectory;
				}
				else
				{
					// A relative setting is resolved against the folder that holds the assembly,
					// so "web" next to an assembly in C:\app becomes C:\app\web.
					return Path.GetFullPath( Path.Combine( Path.GetDirectoryName( GetType().Assembly.Location ), _ApplicationDirectory ) );
				}
			}
			set
			{
				_ApplicationDirectory = value;
			}
		}

		public string VirtualDirectory
		{
			get
			{
				string v = _VirtualDirectory;
				// The value read back always has a leading and a trailing slash: "site" becomes
				// "/site/", and an empty value becomes "/".
				if( v.StartsWith( "/" ) == false )
				{
					v = "/" + v;
				}
				
				if( v.EndsWith( "/" ) == false )
				{
					v = v + "/";
				}
				return v;
			}
			set
			{
				_VirtualDirectory = value;
			}
		}
		public string BoundIP
		{
			get
			{
				return _BoundIP;
			}
			set
			{
				// A non-empty value that IPAddress.Parse rejects leaves the field empty instead of
				// throwing.
				try
				{
					if( value == "" )
						_BoundIP = "";
					else
					{
						System.Net.IPAddress.Parse( value );
						_BoundIP = value;
					}
				}
				catch
				{
					_BoundIP = "";
				}
			}
		}

		private string _ApplicationDirectory = "";
		private string _VirtualDirectory = "";
		private string _BoundIP = "";
		public int Port = 0;
		public string WebSiteName = "";

		public string ServiceName = "";



		

		public AppSettings()
		{
		}

		public Stream GetResourceStream( string Filename )
		{
			// Manifest resource names carry the default namespace prefix, so "serverConfig.xsd" is
			// looked up as "VelbeLor.serverConfig.xsd".
			return GetType().Assembly.GetManifestResourceStream( "VelbeLor." + Filename );
		}


		public void Load()
		{
			DataSet objDataSet = new DataSet();
			DataTable objDataTable;

			Stream objStream = GetResourceStream( "serverConfig.xsd" );

			objDataSet.ReadXmlSchema( objStream );
			objStream.Close();

			objDataSet.ReadXml( PathFuncs.MapPath( "serverConfig.xml" ) );

			// Now populate all the fields
			objDataTable = objDataSet.Tables[0];

			this.ApplicationDirectory = objDataTable.Rows[0]["Application_Directory"].ToString();
			// int.Parse throws if the stored port text is not an integer.
			this.Port = int.Parse( objDataTable.Rows[0]["Server_Port"].ToString() );
			this.VirtualDirectory = objDataTable.Rows[0]["Virtual_Root"].ToString();
			this.WebSiteName = objDataTable.Rows[0]["WebSite_Name"].ToString();
			this.BoundIP = objDataTable.Rows[0]["Bound_IP"].ToString();
			this.ServiceName = objDataTable.Rows[0]["Service_Name"].ToString();
		}

		public void Save()
		{
			DataSet objDataSet = new DataSet();
			DataTable objDataTable;
		
			Stream objStream = GetResourceStream( "serverConfig.xsd" );
			objDataSet.ReadXmlSchema( objStream );
			objStream.Close();

			objDataTable = objDataSet.Tables[0];

			// Now populate all the fields, and add a new row if none exists
			if( objDataTable.Rows.Count == 0 )
			{
				// A DataSet built from the schema alone has no rows, so this branch always adds
				// the one row that is then written.
				objDataTable.Rows.Add( objDataTable.NewRow() );
			}			
	
			// The raw field is stored rather than the property, so a relative directory stays
			// relative in the file.
			objDataTable.Rows[0]["Application_Directory"] = _ApplicationDirectory;
			objDataTable.Rows[0]["Server_Port"] = Port;
			objDataTable.Rows[0]["Virtual_Root"] = VirtualDirectory;
			objDataTable.Rows[0]["Bound_IP"] = BoundIP;
			objDataTable.Rows[0]["WebSite_Name"] = WebSiteName;
			objDataTable.Rows[0]["Service_Name"] = ServiceName;


			objDataSet.WriteXml( PathFuncs.MapPath( "serverConfig.xml" ) );
		}
	}
}
