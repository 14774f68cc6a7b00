// Stand-in for System.Design's FolderNameEditor, whose FolderBrowser Mono leaves unimplemented:
// only what DirectoryBrowser uses, handing the dialog on to Windows Forms' FolderBrowserDialog.
namespace System.Windows.Forms.Design
{
	public class FolderNameEditor
	{
		protected virtual void InitializeDialog( FolderBrowser folderBrowser )
		{
		}

		protected enum FolderBrowserFolder
		{
			Desktop = 0
		}

		[Flags]
		protected enum FolderBrowserStyles
		{
			RestrictToFilesystem = 1,
			ShowTextBox = 16
		}

		protected sealed class FolderBrowser
		{
			public string Description { get; set; }
			public FolderBrowserFolder StartLocation { get; set; }
			public FolderBrowserStyles Style { get; set; }
			public string DirectoryPath { get; private set; }

			public DialogResult ShowDialog()
			{
				using( FolderBrowserDialog dialog = new FolderBrowserDialog() )
				{
					dialog.Description = Description;
					// FolderBrowserFolder.Desktop has the value of Environment.SpecialFolder.Desktop.
					dialog.RootFolder = ( Environment.SpecialFolder )StartLocation;
					DialogResult result = dialog.ShowDialog();
					if( result == DialogResult.OK )
					{
						DirectoryPath = dialog.SelectedPath;
					}
					return result;
				}
			}
		}
	}
}
