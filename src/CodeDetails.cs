namespace WebGraph
{
	/// <summary>
	/// One downloaded day, as the grid shows it.
	/// </summary>
	public class CodeDetails
	{
		public string Date { get; set; }
		public double Open { get; set; }
		public double High { get; set; }
		public double Low { get; set; }
		public double Close { get; set; }
		public double Volume { get; set; }
		public double RePrice { get; set; }
	}
}
