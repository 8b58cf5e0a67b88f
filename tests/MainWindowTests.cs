/*
 * Opens frmMain and checks the rows each list puts into the panel and that clicking a row opens
 * the session window for it. It also checks that rows of the modality set in settings get their
 * own images and light up together on hover.
 */
using System.Linq;
using System.Windows.Forms;
using Reprog;
using Xunit;

public class MainWindowTests : ProgramFolder
{
	[Fact]
	public void EachListShowsItsRowsAndARowOpensItsSession()
	{
		AddUserSession("Evening", 2, "0.05", "10|12", "0.05");
		frmMain main = new frmMain();
		main.Show();
		Panel panel = Ui.Field<Panel>(main, "pnlList");
		ComboBox lists = Ui.Field<ComboBox>(main, "cboList");
		// The regular and special lists each produce 14 rows of three controls, while the user
		// list holds only the one session added above.
		Assert.Equal(14 * 3, panel.Controls.Count);
		lists.Text = "special";
		Assert.Equal(14 * 3, panel.Controls.Count);
		lists.Text = "user";
		Assert.Equal(3, panel.Controls.Count);
		Assert.Contains(panel.Controls.Cast<Control>(), c => c.Text == "Evening");

		lists.Text = "regular";
		// The row text breaks the description across lines, while the session window is expected
		// to show it on one line.
		Label row = (Label)panel.Controls.Cast<Control>().First(c => c.Text.StartsWith("Beginner's Session \r\n::ALPHA:: Binaural Tones, Modified Beach"));
		string description = null, length = null;
		Ui.OnDialogs(f => { description = Ui.Field<Label>(f, "lblDescription").Text; length = Ui.Field<Label>(f, "lblLength").Text; Ui.Pump(0.3); f.Close(); });
		Ui.Raise(row, "OnClick");
		Assert.Equal("Beginner's Session ::ALPHA:: Binaural Tones, Modified Beach Background.", description);
		Assert.Equal("00:35:00", length);
		Ui.Close(main);
	}

	[Fact]
	public void RowsOfTheChosenModalityAreMarkedAndLightUpTogether()
	{
		APP.settings.modality = "3";
		try
		{
			frmMain main = new frmMain();
			main.Show();
			Label[] rows = Ui.Field<Panel>(main, "pnlList").Controls.Cast<Label>().ToArray();
			// regular row 0 has modality "0", row 6 has "3"
			Label first = rows.First(l => (int)l.Tag == 0 && l.Text == ""), marked = rows.First(l => (int)l.Tag == 6 && l.Text == "");
			Assert.Equal(0, first.ImageIndex);
			// Rows of the chosen modality start at image 2 and go to 3 on hover, other rows use 0
			// and 1, and all labels sharing a Tag change together.
			Assert.Equal(2, marked.ImageIndex);
			Ui.Raise(marked, "OnMouseEnter");
			Assert.All(rows.Where(l => (int)l.Tag == 6), l => Assert.Equal(3, l.ImageIndex));
			Ui.Raise(marked, "OnMouseLeave");
			Assert.All(rows.Where(l => (int)l.Tag == 6), l => Assert.Equal(2, l.ImageIndex));
			Ui.Raise(first, "OnMouseEnter");
			Assert.All(rows.Where(l => (int)l.Tag == 0), l => Assert.Equal(1, l.ImageIndex));
			Ui.Close(main);
		}
		finally
		{
			APP.settings.modality = "";
		}
	}
}
