// Stand-in for the two quote hosts WebGraph downloads from, which are gone: the HTML price tables
// of table.yahoo.co.jp/t (EUC-JP) and the CSV files of ichart.finance.yahoo.com/table.csv.
// It listens on a loopback port and serves as an HTTP proxy, so the program keeps its URLs and is
// started with http_proxy pointing here. Every answer is computed: a symbol's prices on a date come
// from a walk over business days seeded by the symbol alone.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace QuoteServer
{
	public class QuoteServer
	{
		static readonly Dictionary<string, double> startPrices = new Dictionary<string, double>
		{
			{ "998407.o", 15000 }, { "998405.t", 1200 }, { "23337.q", 60 },
			{ "usdjpy=x", 110 }, { "eurjpy=x", 125 }, { "audjpy=x", 80 },
			{ "3632.t", 1500 }, { "6508.t", 1600 }, { "7203.t", 6000 }, { "6960.q", 3500 },
			{ "7974.o", 40000 }, { "2702.q", 3000 }, { "9984.t", 5000 }, { "6501.t", 3500 },
			{ "^DJI", 20000 }, { "^IXIC", 6000 }, { "^GSPC", 2500 }, { "^FTSE", 7000 }, { "^GDAXI", 11000 },
			{ "^FCHI", 5000 }, { "^HSI", 25000 }, { "^N225", 15000 }, { "000001.SS", 3000 },
		};
		/// <summary>The stock that had a 1-for-2 split twenty business days before today.</summary>
		const string SplitSymbol = "6508.t";
		/// <summary>The stock whose first row is 120 business days back, counting the last business day
		/// as the first, so it has fewer rows than a full download.</summary>
		const string NewSymbol = "3632.t";
		static readonly DateTime origin = new DateTime(2020, 1, 6);
		static readonly Encoding eucJp = Encoding.GetEncoding("euc-jp");

		readonly TcpListener listener;

		public QuoteServer(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public int Port { get; private set; }

		public void Stop()
		{
			listener.Stop();
		}

		static void Main(string[] args)
		{
			QuoteServer server = new QuoteServer(int.Parse(args[0]));
			Console.WriteLine("Quote stand-in listening on 127.0.0.1:" + server.Port);
			Thread.Sleep(Timeout.Infinite);
		}

		void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					ThreadPool.QueueUserWorkItem(state => Serve(client));
				}
			}
			catch (SocketException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}

		static void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				string[] request = (reader.ReadLine() ?? "").Split(' ');
				string host = "";
				for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
				{
					if (header.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
						host = header.Substring(5).Trim();
				}
				string status = "404 Not Found", type = "text/plain";
				byte[] body = Encoding.ASCII.GetBytes("not found");
				if (request.Length >= 2)
				{
					Uri url = new Uri(new Uri("http://" + host), request[1]);
					NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
					string symbol = query["s"] ?? "";
					if (url.Host == "table.yahoo.co.jp" && url.AbsolutePath == "/t")
					{
						status = "200 OK";
						type = "text/html; charset=EUC-JP";
						body = eucJp.GetBytes(HtmlPage(symbol, ParseDate(query, "c", "a", "b", 0, origin),
						                               ParseDate(query, "f", "d", "e", 0, DateTime.Today), ParseInt(query["y"])));
					}
					else if (url.Host == "ichart.finance.yahoo.com" && url.AbsolutePath == "/table.csv" && startPrices.ContainsKey(symbol))
					{
						status = "200 OK";
						type = "text/csv";
						body = Encoding.ASCII.GetBytes(Csv(symbol, ParseDate(query, "c", "a", "b", 1, origin),
						                                   ParseDate(query, "f", "d", "e", 1, DateTime.Today)));
					}
				}
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type +
				                                      "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(body, 0, body.Length);
			}
		}

		static int ParseInt(string value)
		{
			int number;
			return int.TryParse(value, out number) ? number : 0;
		}

		/// <summary>Reads a date from its year, month and day parameters; the CSV host counts months
		/// from 0 (monthBase 1). Missing or unreadable parameters give the fallback.</summary>
		static DateTime ParseDate(NameValueCollection query, string year, string month, string day, int monthBase, DateTime fallback)
		{
			try
			{
				return new DateTime(int.Parse(query[year]), int.Parse(query[month]) + monthBase, int.Parse(query[day]));
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
			{
				return fallback;
			}
		}

		static bool IsStock(string symbol)
		{
			return Regex.IsMatch(symbol, @"^\d{4}\.[a-z]$");
		}

		static IEnumerable<DateTime> BusinessDays(DateTime from, DateTime to)
		{
			for (DateTime day = from.Date; day <= to; day = day.AddDays(1))
			{
				if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
					yield return day;
			}
		}

		/// <summary>The business day that lies count business days before the last one up to today.</summary>
		static DateTime BusinessDaysAgo(int count)
		{
			return BusinessDays(DateTime.Today.AddDays(-2 * count), DateTime.Today).Reverse().ElementAt(count);
		}

		class Quote
		{
			public DateTime Date;
			public double Open, High, Low, Close, Volume, AdjClose;
		}

		/// <summary>The symbol's rows from start to end, newest first.</summary>
		static List<Quote> History(string symbol, DateTime start, DateTime end)
		{
			List<Quote> rows = new List<Quote>();
			if (end > DateTime.Today)
				end = DateTime.Today;
			int seed = symbol.Aggregate(17, (hash, c) => hash * 31 + c);
			bool stock = IsStock(symbol);
			DateTime split = symbol == SplitSymbol ? BusinessDaysAgo(20) : DateTime.MinValue;
			DateTime listed = symbol == NewSymbol ? BusinessDaysAgo(119) : DateTime.MinValue;
			double walk = startPrices[symbol];
			foreach (DateTime day in BusinessDays(origin, end))
			{
				Random random = new Random(seed ^ (int)(day - origin).TotalDays * 7919);
				double open = walk * (1 + (random.NextDouble() - 0.5) * 0.01);
				walk = walk * (1 + (random.NextDouble() - 0.5) * 0.04);
				double high = Math.Max(open, walk) * (1 + random.NextDouble() * 0.01);
				double low = Math.Min(open, walk) * (1 - random.NextDouble() * 0.01);
				if (day < start || day < listed)
					continue;
				double factor = day >= split ? 2 : 1;
				Func<double, double> price = value => stock ? Math.Round(value / factor) : Math.Round(value, 2);
				Quote quote = new Quote { Date = day, Open = price(open), High = price(high), Low = price(low), Close = price(walk) };
				quote.Volume = stock ? random.Next(1000, 50000) * 100 : 0;
				quote.AdjClose = day < split ? quote.Close / 2 : quote.Close;
				rows.Add(quote);
			}
			rows.Reverse();
			return rows;
		}

		/// <summary>One page of the HTML table: rows offset to offset+49, newest first. The program
		/// reads it line by line: the header line, two more lines, then a line for each cell and a
		/// closing line for each row.</summary>
		static string HtmlPage(string symbol, DateTime start, DateTime end, int offset)
		{
			StringBuilder page = new StringBuilder();
			page.Append("<html>\n<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=EUC-JP\">\n");
			page.Append("<title>時系列データ " + HttpUtility.HtmlEncode(symbol) + "</title></head>\n<body>\n");
			List<Quote> rows = startPrices.ContainsKey(symbol) ? History(symbol, start, end).Skip(offset).Take(50).ToList() : new List<Quote>();
			if (rows.Count == 0)
			{
				page.Append("<p>該当する銘柄はありません</p>\n</body>\n</html>\n");
				return page.ToString();
			}
			bool stock = IsStock(symbol);
			page.Append("<table>\n<tr><th>日付</th><th>始値</th><th>高値</th><th>安値</th><th>終値</th>");
			page.Append(stock ? "<th>出来高</th><th>調整後終値</th></tr>\n" : "</tr>\n");
			page.Append("<tbody>\n<tr>\n");
			string format = stock ? "#,0.##" : "#,0.00";
			DateTime split = symbol == SplitSymbol ? BusinessDaysAgo(20) : DateTime.MinValue;
			for (int i = 0; i < rows.Count; i++)
			{
				Quote row = rows[i];
				page.Append("<td>" + row.Date.ToString("yyyy年M月d日") + "</td>\n");
				if (row.Date == split)
					page.Append("<td>分割: 1株 -> 2株</td>\n</tr>\n<tr>\n");
				List<double> cells = new List<double> { row.Open, row.High, row.Low, row.Close };
				if (stock)
					cells.AddRange(new[] { row.Volume, row.AdjClose });
				foreach (double cell in cells)
					page.Append("<td>" + cell.ToString(format, CultureInfo.InvariantCulture) + "</td>\n");
				page.Append(i == rows.Count - 1 ? "</tr></tbody></table>\n" : "</tr><tr>\n");
			}
			page.Append("</body>\n</html>\n");
			return page.ToString();
		}

		static string Csv(string symbol, DateTime start, DateTime end)
		{
			StringBuilder csv = new StringBuilder("Date,Open,High,Low,Close,Volume,Adj Close\n");
			foreach (Quote row in History(symbol, start, end))
			{
				csv.Append(row.Date.ToString("yyyy-MM-dd") + string.Join("", new[] { row.Open, row.High, row.Low, row.Close, row.Volume, row.AdjClose }
					.Select(value => "," + value.ToString(CultureInfo.InvariantCulture))) + "\n");
			}
			return csv.ToString();
		}
	}
}
