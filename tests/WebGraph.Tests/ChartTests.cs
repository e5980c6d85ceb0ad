/*
 * Drives WebGraphForm through its named controls: a code or display name goes into cmbCode,
 * btnStart is clicked, and the CodeDetails rows bound to the grid, newest first, are compared with
 * chart1's series, whose points run oldest first. The tests expect 500 rows for a full history,
 * the term's candles on Series1, and moving averages of Close, or of RePrice after a split, on
 * Series2 and Series6. For an unknown code they expect a no-data message and an unchanged chart.
 * Cursor, term, market-suffix and combo-history behaviour are checked on the same form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace WebGraph.Tests
{
	public class ChartTests
	{
		/// <summary>
		/// Reads the grid's bound rows back as CodeDetails, and the cast fails if DataSource is not
		/// an IList of them.
		/// </summary>
		internal static CodeDetails[] Rows(WebGraphForm form)
		{
			return ((IList)Ui.Get<DataGridView>(form, "dataGridView1").DataSource).Cast<CodeDetails>().ToArray();
		}

		/// <summary>
		/// Series are found by the names Series1, Series2 and so on. The tests treat Series1 as the
		/// candles and Series2 and Series6 as averages.
		/// </summary>
		static Series Series(WebGraphForm form, int number)
		{
			return Ui.Get<Chart>(form, "chart1").Series["Series" + number];
		}

		/// <summary>
		/// Puts the code or display name in cmbCode, clicks btnStart and returns what Ui.Messages
		/// gives for that click. A successful start is asserted to give an empty list.
		/// </summary>
		static List<string> Start(WebGraphForm form, string code)
		{
			Ui.Get<ComboBox>(form, "cmbCode").Text = code;
			return Ui.Messages(Ui.Get<Button>(form, "btnStart").PerformClick);
		}

		static string Text(WebGraphForm form, string control)
		{
			return Ui.Get<Control>(form, control).Text;
		}

		[Fact]
		public void StockCodeIsLookedUpDownloadedAndDrawnWithAverages()
		{
			Ui.Run(form =>
			{
				Assert.Empty(Start(form, "7974"));
				CodeDetails[] rows = Rows(form);
				Assert.Equal("任天堂", Text(form, "txtCompany"));
				Assert.Equal("大証1部", Text(form, "txtMarket"));
				Assert.Equal(500, rows.Length);
				Assert.All(rows, row => Assert.True(row.Volume > 0 && row.RePrice > 0));
				Assert.Contains("7974", Ui.Get<ComboBox>(form, "cmbCode").Items.Cast<string>());
				// With the default term there are 50 candles, oldest first, so point 49 is
				// rows[0], the newest row; YValues[3] of a candle is its close.
				Assert.Equal(rows[0].Close, Series(form, 1).Points[49].YValues[3]);
				// Each average ends at its candle's row: the last 5-point value covers rows 0 to
				// 4, and the 200-point one covers rows 0 to 199.
				Assert.Equal(rows.Take(5).Average(row => row.Close), Series(form, 2).Points[49].YValues[0], 6);
				Assert.Equal(rows.Take(200).Average(row => row.Close), Series(form, 6).Points[49].YValues[0], 6);
				Assert.Equal("7974: 任天堂  " + rows[49].Date + " ～ " + rows[0].Date, Text(form, "lblGraph"));
			});
		}

		[Fact]
		public void CurrencyByDisplayNameReadsTheFiveCellPages()
		{
			Ui.Run(form =>
			{
				Assert.Empty(Start(form, "米ドル円"));
				CodeDetails[] rows = Rows(form);
				Assert.Equal(500, rows.Length);
				Assert.All(rows, row => Assert.True(row.Close > 0 && row.Volume == 0));
				Assert.Equal(rows[0].Close, Series(form, 1).Points[49].YValues[3]);
				Assert.StartsWith("米ドル円  " + rows[49].Date, Text(form, "lblGraph"));
			});
		}

		[Fact]
		public void WorldIndexIsDownloadedAsCsv()
		{
			Ui.Run(form =>
			{
				// Deleted first so that the header check proves this run wrote temp.csv.
				File.Delete("temp.csv");
				Assert.Empty(Start(form, "USDOW"));
				CodeDetails[] rows = Rows(form);
				Assert.StartsWith("Date,Open,High,Low,Close", File.ReadLines("temp.csv").First());
				Assert.Equal(500, rows.Length);
				Assert.True(DateTime.Parse(rows[0].Date) > DateTime.Parse(rows[1].Date));
				// Point 0 is the oldest shown row, rows[49], and YValues[0] of a candle is its
				// high.
				Assert.Equal(rows[49].High, Series(form, 1).Points[0].YValues[0]);
			});
		}

		[Fact]
		public void SplitSwitchesTheChartToAdjustedPrices()
		{
			Ui.Run(form =>
			{
				List<string> messages = Start(form, "6508");
				CodeDetails[] rows = Rows(form);
				Assert.Single(messages);
				Assert.StartsWith("分割 on ", messages[0]);
				// rows[40] lies before the split, so its adjusted price is below its close.
				CodeDetails old = rows[40];
				Assert.True(old.RePrice < old.Close);
				// The expected value reduces to old.RePrice, so the older candle must be drawn at
				// its adjusted price.
				Assert.Equal(old.Close * old.RePrice / old.Close, Series(form, 1).Points[49 - 40].YValues[3], 6);
				Assert.Equal(rows[0].Close, Series(form, 1).Points[49].YValues[3]);
				// Point 11 is row 38, so its 5-point average covers rows 38 to 42 and is taken
				// from RePrice.
				Assert.Equal(rows.Skip(38).Take(5).Average(row => row.RePrice), Series(form, 2).Points[49 - 38].YValues[0], 6);
				// The highest adjusted high among the 50 shown rows must appear as a point label,
				// formatted as ##.##.
				string high = rows.Take(50).Max(row => row.High * (row.RePrice / row.Close)).ToString("##.##");
				Assert.Contains(Series(form, 1).Points, point => point.Label == high);
			});
		}

		[Fact]
		public void UnknownCodeShowsNoDataAndDrawsNothing()
		{
			Ui.Run(form =>
			{
				DataPoint before = Series(form, 1).Points[0];
				Assert.Equal(new[] { "株価データがありません:3" }, Start(form, "9999"));
				// The same first point object after the failed start means the chart was neither
				// cleared nor refilled.
				Assert.Same(before, Series(form, 1).Points[0]);
			});
		}

		[Fact]
		public void CursorFillsThePanelWithThatDay()
		{
			Ui.Run(form =>
			{
				CodeDetails[] rows = Rows(form);
				ChartArea area = Ui.Get<Chart>(form, "chart1").ChartAreas["ChartArea1"];
				// Cursor positions count from 1, so 48 is point 47 of 50, which is rows[2].
				Ui.Call(form, "chart1_CursorPositionChanged", form, new CursorEventArgs(area, area.AxisX, 48));
				// Expects the date, then open, high, low and close, then the change from the
				// previous day, rows[3], and that change as a percentage.
				Assert.Equal(new[]
				{
					DateTime.Parse(rows[2].Date).ToString("yyyy/MM/dd"), "O: " + rows[2].Open, "H: " + rows[2].High,
					"L: " + rows[2].Low, "C: " + rows[2].Close, "D: " + (rows[2].Close - rows[3].Close).ToString("##.##"),
					"R: " + ((rows[2].Close - rows[3].Close) / rows[3].Close * 100).ToString("0.00'%'"),
				}, Ui.Get<ListBox>(form, "listBox1").Items.Cast<string>());
				// The grid also scrolls so that the chosen day's row is the first one shown.
				Assert.Equal(2, Ui.Get<DataGridView>(form, "dataGridView1").FirstDisplayedScrollingRowIndex);
			});
		}

		[Fact]
		public void TermSetsTheNumberOfCandlesUpTo300OrTheRowsRead()
		{
			Ui.Run(form =>
			{
				ComboBox term = Ui.Get<ComboBox>(form, "cmbTerm");
				term.Text = "20";
				Start(form, "日経平均");
				Assert.Equal(20, Series(form, 1).Points.Count);
				term.Text = "450";
				// A term above 300 is cut to 300 as soon as the text is set.
				Assert.Equal("300", term.Text);
				Start(form, "トピックス");
				Assert.Equal(300, Series(form, 6).Points.Count);
				// 3632 has only 120 rows, fewer than the term, so it gives a single no-data
				// message yet draws all 120.
				Assert.StartsWith("株価データがありません:4", Start(form, "3632").Single());
				Assert.Equal(120, Series(form, 1).Points.Count);
				Start(form, "7974");
				Assert.Equal(300, Series(form, 1).Points.Count);
			});
		}

		[Theory]
		[InlineData("大証1部", "o")]
		[InlineData("名２", "m")]
		[InlineData("名証セント", "n")]
		[InlineData("JQ", "q")]
		[InlineData("福Q", "f")]
		[InlineData("札幌ア", "s")]
		[InlineData("ＨＣ", "j")]
		[InlineData("東証1部", "t")]
		[InlineData("", "t")]
		public void MarketNamesMapToTheirSuffix(string market, string suffix)
		{
			// A bare form is enough here because no download is started. An empty market name is
			// expected to give t.
			using (WebGraphForm form = new WebGraphForm())
				Assert.Equal(suffix, Ui.Call(form, "judgePlace", market));
		}

		[Fact]
		public void ComboGetsEachNewCodeOnce()
		{
			Ui.Run(form =>
			{
				ComboBox combo = Ui.Get<ComboBox>(form, "cmbCode");
				int count = combo.Items.Count;
				Start(form, "7203");
				// 7203 is already in the list, so starting it adds nothing. 2702 is added once,
				// though it is started twice.
				Assert.Equal(count, combo.Items.Count);
				Start(form, "2702");
				Start(form, "2702");
				Assert.Equal(count + 1, combo.Items.Count);
			});
		}
	}
}
