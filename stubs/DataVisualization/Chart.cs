// Stand-in for the chart control of System.Windows.Forms.DataVisualization, whose Mono build
// throws NotImplementedException. It holds only the members WebGraphForm uses and does the plain
// work: it paints the series (candlesticks and lines, spaced by point index) with their labels and
// legend, sets the X cursor on a left click and raises the cursor events, saves the picture with
// System.Drawing and prints the same picture through a PrintDocument.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum AxisName { X, Y }
	public enum SeriesChartType { Line, Candlestick }
	public enum ChartValueType { DateTime }
	public enum ChartDashStyle { NotSet, DashDot }
	public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf }

	public class NamedCollection<T> : Collection<T>
	{
		readonly Func<T, string> name;
		internal NamedCollection(Func<T, string> name) { this.name = name; }
		public T this[string key] { get { return this.First(item => name(item) == key); } }
	}

	public class Axis
	{
		internal Axis(AxisName axisName) { AxisName = axisName; }
		public AxisName AxisName { get; private set; }
		public bool IsStartedFromZero { get; set; }
	}

	public class Cursor
	{
		public bool IsUserEnabled { get; set; }
		public bool IsUserSelectionEnabled { get; set; }
		public double Position { get; set; } = double.NaN;
		public int LineWidth { get; set; } = 1;
		public ChartDashStyle LineDashStyle { get; set; }
		public Color LineColor { get; set; } = Color.Red;
		public Color SelectionColor { get; set; }
	}

	public class ChartArea
	{
		public string Name { get; set; }
		public Axis AxisX { get; } = new Axis(AxisName.X);
		public Axis AxisY { get; } = new Axis(AxisName.Y);
		public Cursor CursorX { get; } = new Cursor();
		public Cursor CursorY { get; } = new Cursor();
	}

	public class Legend
	{
		public string Name { get; set; }
	}

	public class DataPoint
	{
		public double[] YValues { get; internal set; }
		public string Label { get; set; }
		public Color LabelForeColor { get; set; } = Color.Black;
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		internal Control owner;

		public int AddXY(object xValue, params object[] yValue)
		{
			// All series use indexed X values, so a point's place is its index and xValue is not kept.
			Add(new DataPoint { YValues = yValue.Select(Convert.ToDouble).ToArray() });
			return Count - 1;
		}

		protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); Repaint(); }
		protected override void ClearItems() { base.ClearItems(); Repaint(); }
		void Repaint() { if (owner != null) owner.Invalidate(); }
	}

	public class Series
	{
		public string Name { get; set; }
		/// <summary>
		/// Only stored: this stub draws every series in one shared plot with one Y range, while the
		/// real chart draws each series in the area this names.
		/// </summary>
		public string ChartArea { get; set; }
		public string Legend { get; set; }
		public string LegendText { get; set; }
		public SeriesChartType ChartType { get; set; }
		public ChartValueType XValueType { get; set; }
		/// <summary>
		/// Only stored: this stub always spaces points by their index, while the real control
		/// places them by X value unless this is true.
		/// </summary>
		public bool IsXValueIndexed { get; set; }
		public int YValuesPerPoint { get; set; } = 1;
		public DataPointCollection Points { get; } = new DataPointCollection();
	}

	public class CursorEventArgs : EventArgs
	{
		/// <summary>
		/// chartArea is dropped here, so this CursorEventArgs has no ChartArea property, unlike the
		/// real one.
		/// </summary>
		public CursorEventArgs(ChartArea chartArea, Axis axis, double newPosition)
		{
			Axis = axis;
			NewPosition = newPosition;
		}
		public Axis Axis { get; private set; }
		public double NewPosition { get; set; }
	}

	public class PrintingManager
	{
		readonly Chart chart;
		readonly PrintDocument document = new PrintDocument();

		internal PrintingManager(Chart chart)
		{
			this.chart = chart;
			document.PrintPage += (sender, e) =>
			{
				using (Bitmap picture = chart.Picture())
				{
					Rectangle page = e.MarginBounds;
					float scale = Math.Min(page.Width / (float)picture.Width, page.Height / (float)picture.Height);
					e.Graphics.DrawImage(picture, page.X, page.Y, picture.Width * scale, picture.Height * scale);
				}
			};
		}

		public void Print(bool showPrintDialog)
		{
			if (showPrintDialog)
			{
				using (PrintDialog dialog = new PrintDialog { Document = document })
				{
					if (dialog.ShowDialog(chart) != DialogResult.OK)
						return;
				}
			}
			document.Print();
		}

		public void PrintPreview()
		{
			PrintController controller = document.PrintController;
			using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document })
				dialog.ShowDialog(chart);
			document.PrintController = controller;
		}

		public void PageSetup()
		{
			using (PageSetupDialog dialog = new PageSetupDialog { Document = document })
				dialog.ShowDialog(chart);
		}
	}

	public class Chart : Control, ISupportInitialize
	{
		static readonly Color[] palette = { Color.Black, Color.Orange, Color.Blue, Color.Green, Color.Purple, Color.Brown };
		const int Gap = 40, LegendWidth = 120;

		public Chart()
		{
			DoubleBuffered = true;
			ChartAreas = new NamedCollection<ChartArea>(area => area.Name);
			Legends = new NamedCollection<Legend>(legend => legend.Name);
			Series = new SeriesCollection(this);
			Printing = new PrintingManager(this);
		}

		public NamedCollection<ChartArea> ChartAreas { get; private set; }
		public NamedCollection<Legend> Legends { get; private set; }
		public NamedCollection<Series> Series { get; private set; }
		public PrintingManager Printing { get; private set; }

		public event EventHandler<CursorEventArgs> CursorPositionChanging;
		public event EventHandler<CursorEventArgs> CursorPositionChanged;

		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		class SeriesCollection : NamedCollection<Series>
		{
			readonly Chart chart;
			internal SeriesCollection(Chart chart) : base(series => series.Name) { this.chart = chart; }
			protected override void InsertItem(int index, Series item)
			{
				item.Points.owner = chart;
				base.InsertItem(index, item);
			}
		}

		int PointCount { get { return Series.Count == 0 ? 0 : Series.Max(s => s.Points.Count); } }

		static Rectangle PlotArea(Rectangle bounds)
		{
			return new Rectangle(bounds.X + Gap, bounds.Y + Gap / 2,
			                     Math.Max(1, bounds.Width - Gap - LegendWidth), Math.Max(1, bounds.Height - Gap * 3 / 2));
		}

		static float PointX(Rectangle plot, int index, int count)
		{
			return plot.X + (index + 0.5f) * plot.Width / Math.Max(1, count);
		}

		void YRange(out double min, out double max)
		{
			List<double> values = Series.SelectMany(s => s.Points).SelectMany(p => p.YValues)
				.Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
			if (ChartAreas.Count > 0 && ChartAreas[0].AxisY.IsStartedFromZero)
				values.Add(0);
			min = values.Count == 0 ? 0 : values.Min();
			max = values.Count == 0 ? 1 : values.Max();
			if (max == min)
				max = min + 1;
		}

		static float ValueY(Rectangle plot, double value, double min, double max)
		{
			return (float)(plot.Bottom - (value - min) / (max - min) * plot.Height);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			PaintChart(e.Graphics, ClientRectangle);
		}

		internal void PaintChart(Graphics g, Rectangle bounds)
		{
			Rectangle plot = PlotArea(bounds);
			int count = PointCount;
			double min, max;
			YRange(out min, out max);
			g.FillRectangle(Brushes.White, plot);
			g.DrawRectangle(Pens.Gray, plot);
			g.DrawString(max.ToString("#,0.##"), Font, Brushes.Black, bounds.X, plot.Top);
			g.DrawString(min.ToString("#,0.##"), Font, Brushes.Black, bounds.X, plot.Bottom - Font.Height);
			float width = Math.Max(1f, plot.Width / (float)Math.Max(1, count) * 0.6f);

			for (int s = 0; s < Series.Count; s++)
			{
				Series series = Series[s];
				Color color = palette[s % palette.Length];
				using (Pen pen = new Pen(color))
				{
					PointF? last = null;
					for (int i = 0; i < series.Points.Count; i++)
					{
						DataPoint point = series.Points[i];
						float x = PointX(plot, i, count);
						double[] y = point.YValues;
						if (series.ChartType == SeriesChartType.Candlestick && y.Length >= 4)
						{
							float high = ValueY(plot, y[0], min, max), low = ValueY(plot, y[1], min, max);
							float open = ValueY(plot, y[2], min, max), close = ValueY(plot, y[3], min, max);
							g.DrawLine(pen, x, high, x, low);
							RectangleF box = new RectangleF(x - width / 2, Math.Min(open, close), width, Math.Max(1f, Math.Abs(open - close)));
							g.FillRectangle(y[3] >= y[2] ? Brushes.White : Brushes.Black, box);
							g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
						}
						else if (y.Length > 0)
						{
							PointF here = new PointF(x, ValueY(plot, y[0], min, max));
							if (last.HasValue)
								g.DrawLine(pen, last.Value, here);
							last = here;
						}
						if (!string.IsNullOrEmpty(point.Label) && y.Length > 0)
						{
							using (Brush brush = new SolidBrush(point.LabelForeColor))
								g.DrawString(point.Label, Font, brush, x, ValueY(plot, y.Max(), min, max) - Font.Height);
						}
					}
				}
				using (Brush brush = new SolidBrush(color))
					g.DrawString(series.LegendText ?? series.Name, Font, brush, plot.Right + 8, plot.Top + s * (Font.Height + 4));
			}

			if (ChartAreas.Count > 0 && !double.IsNaN(ChartAreas[0].CursorX.Position) && ChartAreas[0].CursorX.Position >= 1)
			{
				Cursor cursor = ChartAreas[0].CursorX;
				float x = PointX(plot, (int)cursor.Position - 1, count);
				using (Pen pen = new Pen(cursor.LineColor, cursor.LineWidth))
					g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int count = PointCount;
			if (e.Button != MouseButtons.Left || ChartAreas.Count == 0 || !ChartAreas[0].CursorX.IsUserEnabled || count == 0)
				return;
			ChartArea area = ChartAreas[0];
			Rectangle plot = PlotArea(ClientRectangle);
			int index = (int)Math.Floor((e.X - plot.X) * (double)count / plot.Width);
			area.CursorX.Position = Math.Max(0, Math.Min(count - 1, index)) + 1;
			double min, max;
			YRange(out min, out max);
			area.CursorY.Position = max - (e.Y - plot.Top) * (max - min) / plot.Height;
			Invalidate();
			// This stub raises both events at once on mouse down, while the real chart raises
			// CursorPositionChanging as the user drags and CursorPositionChanged when the mouse is
			// released.
			if (CursorPositionChanging != null)
				CursorPositionChanging(this, new CursorEventArgs(area, area.AxisX, area.CursorX.Position));
			if (CursorPositionChanged != null)
				CursorPositionChanged(this, new CursorEventArgs(area, area.AxisX, area.CursorX.Position));
		}

		/// <summary>The chart as the screen shows it, for saving and printing.</summary>
		internal Bitmap Picture()
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(BackColor);
				PaintChart(g, new Rectangle(Point.Empty, bitmap.Size));
			}
			return bitmap;
		}

		public void SaveImage(string imageFileName, ChartImageFormat format)
		{
			ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Tiff, ImageFormat.Gif, ImageFormat.Emf };
			using (Bitmap bitmap = Picture())
				bitmap.Save(imageFileName, formats[(int)format]);
		}
	}
}
