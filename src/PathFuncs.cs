using System.IO;

namespace VelbeLor
{
	internal class PathFuncs
	{
		/// <summary>
		/// Returns the full path of Filename in the folder that holds this assembly.
		/// </summary>
		public static string MapPath( string Filename )
		{
			return Path.Combine( Path.GetDirectoryName( typeof( PathFuncs ).Assembly.Location ), Filename );
		}
	}
}
