/*
 * Drives the folder dialog from a timer that reads its label, picks a folder and clicks OK, then
 * checks the result, the description shown and the path given back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelbeLor
{
	public class DirectoryBrowserTests
	{
		[Fact]
		public void ShowDialogShowsTheDescriptionAndGivesBackTheChosenFolder()
		{
			string shown = null;
			// A Forms timer ticks on the UI thread, so it fires within the modal dialog's message
			// loop.
			Timer timer = new Timer();
			timer.Tick += delegate
			{
				timer.Stop();
				Form dialog = Application.OpenForms.Cast<Form>().Last();
				shown = dialog.Controls.OfType<Label>().Single().Text;
				TreeView tree = dialog.Controls.OfType<TreeView>().Single();
				// The tree starts at the desktop, whose first folder is the user's own.
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				dialog.Controls.OfType<Button>().Single( b => b.Text == "OK" ).PerformClick();
			};
			timer.Start();

			DirectoryBrowser browser = new DirectoryBrowser();
			Assert.Equal( DialogResult.OK, browser.ShowDialog( "Choose a folder" ) );
			Assert.Equal( "Choose a folder", shown );
			Assert.Equal( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), browser.DirectoryPath );
		}
	}
}
