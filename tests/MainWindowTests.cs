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
		Assert.Equal(14 * 3, panel.Controls.Count);
		lists.Text = "special";
		Assert.Equal(14 * 3, panel.Controls.Count);
		lists.Text = "user";
		Assert.Equal(3, panel.Controls.Count);
		Assert.Contains(panel.Controls.Cast<Control>(), c => c.Text == "Evening");

		lists.Text = "regular";
		Label row = (Label)panel.Controls.Cast<Control>().First(c => c.Text.StartsWith("Beginner's Session \r\n::ALPHA:: Binaural Tones, Modified Beach"));
		string description = null, length = null;
		Ui.OnDialogs(f => { description = Ui.Field<Label>(f, "lblDescription").Text; length = Ui.Field<Label>(f, "lblLength").Text; f.Close(); });
		Ui.Raise(row, "OnClick");
		Assert.Equal("Beginner's Session ::ALPHA:: Binaural Tones, Modified Beach Background.", description);
		Assert.Equal("00:35:00", length);
		main.Close();
	}
}
