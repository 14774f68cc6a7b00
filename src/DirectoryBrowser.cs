/*
 * Shows a folder-picker dialog with a caption, limited to file-system folders. ShowDialog stores
 * the caption, sets up the single dialog instance and shows it. DirectoryPath then reads the
 * chosen folder from that same instance.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace VelbeLor
{
	internal class DirectoryBrowser : FolderNameEditor
	{
		public string DirectoryPath
		{
			get
			{
				return folderBrowser.DirectoryPath;
			}
		}

		FolderBrowser folderBrowser = new FolderBrowser();
		string description;

		protected override void InitializeDialog( FolderBrowser folderBrowser )
		{
			folderBrowser.Description = description;
			folderBrowser.StartLocation = FolderBrowserFolder.Desktop;
			
			folderBrowser.Style = FolderBrowserStyles.RestrictToFilesystem | FolderBrowserStyles.ShowTextBox;
		}

		public DialogResult ShowDialog( string description )
		{
			this.description = description;
			InitializeDialog( folderBrowser );
			return folderBrowser.ShowDialog();
		}
	}
}
