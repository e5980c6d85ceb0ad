/*
 * Tests the code search board opened from the main form. OpenBoard shows the board, types a
 * keyword and runs the search, and each test then confirms on the main form and checks the message
 * boxes raised and the company fields that get filled.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WebGraph.Tests
{
	public class SearchBoardTests
	{
		static SearchBoardForm OpenBoard(WebGraphForm form, string keyword)
		{
			Ui.Get<Button>(form, "btnSearchCode").PerformClick();
			SearchBoardForm board = SearchBoardForm.Instance;
			Assert.True(board.Visible);
			Ui.Get<TextBox>(board, "txtKeyword").Text = keyword;
			Ui.Get<Button>(board, "btnSearch").PerformClick();
			return board;
		}

		[Fact]
		public void SearchAndConfirmFillTheMainForm()
		{
			Ui.Run(form =>
			{
				SearchBoardForm board = OpenBoard(form, "電");
				// Only the first two tab-separated fields of each line are compared, so later
				// columns may hold anything.
				Assert.Equal(new[] { "6508\t明電舎", "6960\tフクダ電子" },
				             board.lstboxCodeSearch.Items.Cast<string>().Select(line => string.Join("\t", line.Split('\t').Take(2))));
				board.lstboxCodeSearch.SelectedIndex = 1;
				// With an entry selected, confirming raises no message box.
				Assert.Empty(Ui.Messages(Ui.Get<Button>(form, "btnConfirmSearch").PerformClick));
				board.Close();
				Assert.Equal("6960", Ui.Get<ComboBox>(form, "cmbCode").Text);
				Assert.Equal("フクダ電子", Ui.Get<TextBox>(form, "txtCompany").Text);
				Assert.Equal("JQ", Ui.Get<TextBox>(form, "txtMarket").Text);
				LinkLabel link = Ui.Get<LinkLabel>(form, "linkLabel2");
				// The link shows the URL after a URL: prefix, but carries the bare URL as its
				// data.
				Assert.Equal("URL:https://www.fukuda.co.jp/", link.Text);
				Assert.Equal("https://www.fukuda.co.jp/", link.Links[0].LinkData);
			});
		}

		[Fact]
		public void ConfirmWithNothingSelectedSaysSo()
		{
			Ui.Run(form =>
			{
				SearchBoardForm board = OpenBoard(form, "トヨタ");
				Assert.Single(board.lstboxCodeSearch.Items);
				// There is one match, but with no line selected, confirming only reports that
				// nothing is selected.
				Assert.Equal(new[] { "選択されていません" }, Ui.Messages(Ui.Get<Button>(form, "btnConfirmSearch").PerformClick));
				board.Close();
			});
		}

		[Fact]
		public void ChoosingAComboEntryFillsNameAndMarket()
		{
			Ui.Run(form =>
			{
				ComboBox combo = Ui.Get<ComboBox>(form, "cmbCode");
				combo.SelectedIndex = combo.Items.IndexOf("7203");
				Assert.Equal("トヨタ自動車", Ui.Get<TextBox>(form, "txtCompany").Text);
				Assert.Equal("東証1部", Ui.Get<TextBox>(form, "txtMarket").Text);
			});
		}
	}
}
