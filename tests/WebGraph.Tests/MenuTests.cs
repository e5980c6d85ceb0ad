/*
 * Clicks the main form's menu items inside Ui.Run and checks what each does: list calls fill the
 * code combo, the list editor saves or cancels, the version dialog and exit prompt show their
 * texts, charts are saved by file extension, and the check box sets opacity. Modal dialogs are
 * answered by Ui.Answer or Ui.Messages while the click that opened them is still running.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WebGraph.Tests
{
	public class MenuTests
	{
		/// <summary>
		/// PerformClick runs the item's Click handlers like a user click, so a modal dialog it
		/// opens blocks until it is answered.
		/// </summary>
		static void Click(WebGraphForm form, string item)
		{
			Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
		}

		static string[] Codes(WebGraphForm form)
		{
			return Ui.Get<ComboBox>(form, "cmbCode").Items.Cast<string>().ToArray();
		}

		[Fact]
		public void ListCallsFillTheCombo()
		{
			Ui.Run(form =>
			{
				Click(form, "MainListCallMenu");
				Assert.Equal(File.ReadAllLines("MainList.csv"), Codes(form));
				Assert.Equal("日経平均", Ui.Get<ComboBox>(form, "cmbCode").Text);
				Click(form, "MyListCallMenu");
				Assert.Equal(File.ReadAllLines("MyList1.csv"), Codes(form));
			});
		}

		[Fact]
		public void ListEditorSavesOrCancels()
		{
			Ui.Run(form =>
			{
				// The file is written back in finally, so MyList1.csv stays as other tests expect
				// even when an assertion fails.
				string saved = File.ReadAllText("MyList1.csv");
				try
				{
					// Opens the editor from the menu, fills txtList and presses the given button
					// while the editor is modal.
					Action<string, string> edit = (text, button) => Ui.Answer(editor =>
					{
						Ui.Get<TextBox>(editor, "txtList").Text = text;
						Ui.Get<Button>(editor, button).PerformClick();
					}, () => Click(form, "リスト編集ToolStripMenuItem"));
					edit("7203\r\n6501\r\n", "btnSave");
					Click(form, "MyListCallMenu");
					Assert.Equal(new[] { "7203", "6501" }, Codes(form));
					// Cancel must drop 9999, leaving the two saved codes.
					edit("9999", "btnCancel");
					Click(form, "MyListCallMenu");
					Assert.Equal(new[] { "7203", "6501" }, Codes(form));
				}
				finally
				{
					File.WriteAllText("MyList1.csv", saved);
				}
			});
		}

		[Fact]
		public void VersionDialogShowsProductAndVersion()
		{
			Ui.Run(form =>
			{
				string[] texts = null;
				Ui.Answer(about =>
				{
					texts = new[] { Ui.Get<Label>(about, "labelProductName").Text, Ui.Get<Label>(about, "labelVersion").Text };
					Ui.Get<Button>(about, "okButton").PerformClick();
				}, () => Click(form, "VersionMenuItem"));
				Assert.Equal(new[] { "WebGraph", "バージョン 1.0.0.0" }, texts);
			});
		}

		[Fact]
		public void ExitAsksAndClosesOnYesOnly()
		{
			Ui.Run(form =>
			{
				// Answering No keeps the form shown; only Yes hides it.
				Assert.Equal(new[] { "終了しますか？" }, Ui.Messages(() => Click(form, "終了XToolStripMenuItem"), DialogResult.No));
				Assert.True(form.Visible);
				Ui.Messages(() => Click(form, "終了XToolStripMenuItem"), DialogResult.Yes);
				Assert.False(form.Visible);
			});
		}

		[Fact]
		public void ChartIsSavedInTheFormatOfItsExtension()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			Ui.Run(form =>
			{
				foreach (string name in new[] { "chart.png", "chart.jpg", "chart.gif", "chart.svg" })
				{
					string file = Path.Combine(folder, name);
					Ui.Answer(dialog =>
					{
						FileDialog save = Ui.Get<FileDialog>(dialog, "owner");
						Ui.Get<ComboBox>(save, "fileNameComboBox").Text = file;
						Ui.Get<Button>(save, "openSaveButton").PerformClick();
					}, () => Click(form, "チャート保存ToolStripMenuItem"));
					byte[] head = File.ReadAllBytes(file).Take(4).ToArray();
					// BitConverter.ToString writes bytes as dash-separated hex such as
					// 89-50-4E-47, and StartsWith lets the three-byte jpg prefix match the
					// four-byte head.
					string expected = name.EndsWith("png") ? "89-50-4E-47" : name.EndsWith("jpg") ? "FF-D8-FF" : name.EndsWith("gif") ? "47-49-46-38" : "42-4D";
					Assert.StartsWith(expected, BitConverter.ToString(head));
				}
			});
			Directory.Delete(folder, true);
		}

		[Fact]
		public void TransparencyTogglesOpacity()
		{
			Ui.Run(form =>
			{
				// The window manager makes the new window the active one.
				for (int i = 0; i < 100 && Form.ActiveForm != form; i++)
				{
					// Waits at most 100 rounds of 20 ms, then the test goes on whether or not the
					// form became active.
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				CheckBox box = Ui.Get<CheckBox>(form, "checkTransparentBox");
				box.Checked = true;
				// Compared to two decimal places, so an opacity the form rounds slightly still
				// passes.
				Assert.Equal(0.7, form.Opacity, 2);
				box.Checked = false;
				Assert.Equal(1.0, form.Opacity);
			});
		}
	}
}
