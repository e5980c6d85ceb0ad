/*
 * Checks what loading the main form leaves behind: a 50-candle chart from 500 grid rows with the
 * newest row first, the highest of the 50 highs labelled in red, and a label giving the date
 * range.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace WebGraph.Tests
{
	public class StartupTests
	{
		[Fact]
		public void LoadDrawsTheNikkeiChartAndFillsTheGrid()
		{
			Ui.Run(form =>
			{
				Series candles = Ui.Get<Chart>(form, "chart1").Series["Series1"];
				CodeDetails[] rows = ChartTests.Rows(form);
				Assert.Equal(50, candles.Points.Count);
				Assert.Equal(500, rows.Length);
				Assert.True(DateTime.Parse(rows[0].Date) > DateTime.Parse(rows[1].Date));
				// The ##.## format drops trailing zeros, e.g. 28000.50 gives 28000.5, so the text
				// matches the label.
				string high = rows.Take(50).Max(row => row.High).ToString("##.##");
				Assert.Contains(candles.Points, point => point.Label == high && point.LabelForeColor == Color.Red);
				Assert.Equal("日経平均  " + rows[49].Date + " ～ " + rows[0].Date, Ui.Get<Label>(form, "lblGraph").Text);
			});
		}
	}
}
