/*
 * Downloads daily price history for a stock code, index or currency pair, stores it in the shared
 * weekday and price arrays, and draws it as a candlestick chart with five moving-average lines and
 * a grid of the rows. drawGraph and the title label treat index 0 as the latest day, and columns 0
 * to 5 hold open, high, low, close, volume and adjusted close. btnStart_Click clears the arrays,
 * turns the combo text into a symbol, picks one of the CSV or HTML page routines, and calls
 * drawGraph only if stateFlag is still true afterwards. A code table loaded at startup lets
 * searchName fill the company and market boxes, and judgePlace turns the market name into a query
 * suffix. The remaining handlers give a cursor readout, printing, chart saving and code lists
 * loaded from files.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Net;


namespace WebGraph
{
	/// <summary>
	/// Main form. The download routines and drawGraph share their state through the fields declared
	/// after the constructor rather than through parameters.
	/// </summary>
	public class WebGraphForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.ComboBox cmbCode;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtCompany;
		private System.Windows.Forms.TextBox txtUnit;
		private System.Windows.Forms.TextBox txtMarket;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnSearchCode;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblGraph;
		private System.Windows.Forms.ComboBox cmbTerm;
		private System.Windows.Forms.DateTimePicker dtpDateTo;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 印刷ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 画面印刷ToolStripMenuItem;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolStripMenuItem 印刷プレビューToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem グラフ印刷ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ToolStripMenuItem ページセットアップToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 銘柄リストToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem リスト編集ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 日付リストToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem リスト編集ToolStripMenuItem1;
		private System.Windows.Forms.CheckBox checkTransparentBox;
		private System.Windows.Forms.ToolStripMenuItem リスト表示ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem リスト呼出ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MainListCallMenu;
		private System.Windows.Forms.ToolStripMenuItem MyListCallMenu;
		private System.Windows.Forms.ToolStripMenuItem リセットToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 事件１ToolStripMenuItem;
		private System.Windows.Forms.ToolStripComboBox menuCmbEvent1;
		private System.Windows.Forms.Button btnConfirmSearch;
		private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem VersionMenuItem;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.TextBox txtUrl;
		private System.Windows.Forms.ToolStripMenuItem オプションToolStripMenuItem;
		private System.Windows.Forms.CheckBox checkUSBox;
		private System.Windows.Forms.CheckBox checkHKBox;
		private System.Windows.Forms.CheckBox checkSZBox;
		private System.Windows.Forms.ToolStripMenuItem チャート保存ToolStripMenuItem;
		
		/// <summary>
		/// Set by btnSearchCode_Click. btnConfirmSearch_Click reads its selected list item, so
		/// before the search button is pressed this is null and that handler reaches its
		/// NullReferenceException branch.
		/// </summary>
		private SearchBoardForm searchBoard;
		
		public WebGraphForm()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Number of rows every download tries to fill and the bound of every per-download loop. It
		/// must stay no larger than the 500 rows allocated for price and weekday.
		/// </summary>
		int maximumData = 500; //base=500 for default
 		/// <summary>
 		/// Rows drawGraph may use. btnStart_Click resets it to maximumData, and a page download
 		/// that ends early lowers it to the rows actually read.
 		/// </summary>
 		int existMaxData = 500;
		/// <summary>
		/// Row count of the last download routine that ran to its end without an exception.
		/// </summary>
		int marketNum;
 		/// <summary>
 		/// Grid row that SetPosition last scrolled to; its back color is restored before the next
 		/// move.
 		/// </summary>
 		int cursorPosition;
		/// <summary>
		/// Set when a page row is marked as a split. drawGraph and calcMA then scale each price by
		/// adjusted close over close.
		/// </summary>
		bool splitFlag = false;
		/// <summary>
		/// Cleared by a download that fails outright, so btnStart_Click skips drawGraph.
		/// </summary>
		bool stateFlag = true;
		/// <summary>
		/// Rows are trading days. Columns are open, high, low, close, volume and adjusted close, in
		/// the order the download loops fill them.
		/// </summary>
		double[,] price = new double[500, 6];
		/// <summary>
		/// Date of each price row at the same index.
		/// </summary>
		DateTime[] weekday = new DateTime[500];

		
		
		/// <summary>
		/// Holds the code table from WebGraphForm_Load. searchName and cmbCode_SelectedValueChanged
		/// read column 0 for the code, 1 for the name and 4 for the market.
		/// </summary>
		DataSet dSetGraph = new DataSet();
		DataTable dTableGraph = new DataTable();
		
		
		/// <summary>
		/// Set to this form in WebGraphForm_Load; it is null until then.
		/// </summary>
		static WebGraphForm _formInstance;
		public static WebGraphForm FormInstance
		{
			get {
				return _formInstance;
			}
			set {
				_formInstance = value;
			}
		}
		
		//
		//Property for combobox and textbox
		//
		public string ComboCode {
			// These properties read and write the control text directly, so like any WinForms
			// control access they belong on the UI thread.
			get { return cmbCode.Text;}
			set { cmbCode.Text = value; }
		}
		
		public string TxtCompany {
			get { return txtCompany.Text;}
			set { txtCompany.Text = value; }
		}
		
		public string TxtMarket {
			get { return txtMarket.Text;}
			set { txtMarket.Text = value; }
		}
		
		public string TxtUrl {
			get {return txtUrl.Text;}
			set {txtUrl.Text = value;}
		}
		
		//
		//LOAD
		//
		void WebGraphForm_Load(object sender, System.EventArgs e)
		{
			// Set first, so the instance is published even if reading the code file below throws.
			FormInstance = this; //Instance

			//Make user CVS table 
			dTableGraph = dSetGraph.Tables.Add("allStockGraph");
			// Six string columns in the same order as the comma fields of each line in the code
			// file.
			dTableGraph.Columns.Add("code", Type.GetType("System.String"));
			dTableGraph.Columns.Add("name", Type.GetType("System.String"));
			dTableGraph.Columns.Add("kana", Type.GetType("System.String"));
			dTableGraph.Columns.Add("field", Type.GetType("System.String"));
			dTableGraph.Columns.Add("market", Type.GetType("System.String"));
			dTableGraph.Columns.Add("url", Type.GetType("System.String"));


		// The file is opened relative to the working directory. Each line is split on every comma
		// with no quoting, and a line with fewer than six fields throws at values[5], which
		// escapes Load.
		string fileName="ASKL.tcsv";
		// Encoding.Default is the system ANSI code page.
		StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default);
		while (sr.EndOfStream == false)
			{
				string line = sr.ReadLine();
				string[] values = line.Split(',');
			{
				System.Data.DataRow dRow = dSetGraph.Tables["allStockGraph"].NewRow();
				dRow["code"] = values[0];
				dRow["name"] = values[1];
				dRow["kana"] = values[2];
				dRow["field"] = values[3];
				dRow["market"] = values[4];
				dRow["url"] = values[5];
				dSetGraph.Tables["allStockGraph"].Rows.Add(dRow);
			}
		}
		sr.Close();
		
		// The title starts with the first combo item. The startup code below is the symbol
		// btnStart_Click would derive from that default first item.
		lblGraph.Text = cmbCode.Items[0].ToString();

		string startupCode = "998407.o";
		
		// Fills price and weekday before drawGraph. This routine writes only columns 0 to 3, so
		// volume and adjusted close stay 0.
		searchFromYahooHistory2(startupCode);
		drawGraph();
		dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Honeydew;
		// With cmbTerm at 50 this shows weekday[49], the oldest day drawn, then weekday[0], the
		// latest. A non-numeric term text throws here.
		lblGraph.Text = lblGraph.Text + "  " + weekday[int.Parse(cmbTerm.Text) -1].ToShortDateString() + " ～ " + weekday[0].ToShortDateString();
	
		// Adds the raw startup symbol after the display-name items that the designer put in the
		// combo.
		cmbCode.Items.Add( startupCode);
	
	}

//
// btnStart_Click
//
		void btnStart_Click(object sender, System.EventArgs e)
		{
			string code = cmbCode.Text;
			string place ="";    

			txtMarket.Text = "";
			txtUnit.Text ="";
			txtCompany.Text="";
			// Only a failing download sets this back to false; it is checked before drawGraph.
			stateFlag = true; //Check state of downloading 
						
			// A split found by the previous download must not rescale this one.
			splitFlag = false; // base =false
			existMaxData = maximumData; // a short download caps only its own chart

			// Zeros every row. Columns that a routine does not fill, such as volume in
			// searchFromYahooHistory2, then read as 0, and rows left from a longer earlier
			// download do not show.
			for(int i=0; i<maximumData; i++)
				{
					for(int j=0; j<6; j++)
				{
					price[i,j]= 0F;
				}
			}

			// Array.Clear sets each date to DateTime's default value.
			Array.Clear(weekday, 0, maximumData);

  			lblGraph.Text = code;

			// The market checkboxes win over the code text. With one checked, the text is not
			// renamed, and the last branch below requires all boxes clear. Only an index key such
			// as DJI typed as the code would trigger a second download.
			if(checkUSBox.Checked)
			{
				DownLoadYahooCSV2(code);
			}
			else if(checkHKBox.Checked || checkSZBox.Checked)
			{
				DownLoadYahooCSV3(code);
			}
			else if(code == "日経平均")
			{
				// Each branch of this chain only renames a display name to a key. The download is
				// chosen after the chain by testing that key.
				code = "NIKKEI_AVE";
			}
			else if(code == "トピックス")
			{
				code = "TOPIX";
			}
			else if(code == "ジャスダック")
			{
				code = "JASDAQ";
			}
			else if(code == "米ドル円")
			{
				code = "usdjpy";
			}
			else if(code == "ユーロ円")
			{
				code = "eurjpy";
			}
			else if(code == "豪ドル円")
			{
				code = "audjpy";
			}
			else if(code == "USDOW")
			{
				code = "DJI";
			}
			else if(code == "NASDAQ")
			{
				code = "IXIC";
			}
			else if(code == "S&P500")
			{
				code = "GSPC";
			}
			else if(code == "英FTSE100")
			{
				code = "FTSE";
			}
			else if(code == "独DAX")
			{
				code = "GDAXI";
			}
			else if(code == "仏CAC40")
			{
				code = "FCHI";
			}
			else if(code == "香港ハンセン")
			{
				code = "HSI";
			}
			else if(code == "上海総合")
			{
				code = "SSE";
			}
			else if(code == "NIKKEI225")
			{
				code = "N225";
			}
			
			// World index keys go to the CSV routine, which adds its own prefix; SSE gets a fixed
			// symbol there.
			if(code == "DJI"||code == "IXIC"||code == "GSPC"||code == "FTSE"||
			                  code == "GDAXI"||code == "FCHI"||code == "HSI"||code == "SSE"||code == "N225")
			{
			  DownLoadYahooCSV(code);   //世界市場用のCSVファイル読み込み
			}
			else
			{
			
				
				// %3D is the URL-encoded '=' sign, so the query symbol for usdjpy becomes
				// usdjpy=X.
				if(code == "usdjpy"||code == "eurjpy"||code == "audjpy")
				{
					switch (code)
					{
						case "usdjpy":
							code = "usdjpy%3Dx";
							break;
						case "eurjpy":
							code = "eurjpy%3Dx";
							break;
						case "audjpy":
							code = "audjpy%3Dx";
							break;
					}
				
					searchFromYahooHistory2(code);
				}
				else if(code == "NIKKEI_AVE"||code == "TOPIX"||code == "JASDAQ")
				{
					// Index keys are turned into full symbols that already carry their suffix.
					// searchFromYahooHistory2 takes them whole, with no separate place argument.
					switch (code)
					{
					case "NIKKEI_AVE":  //関連コード
						code = "998407.o";
						break;
					case "TOPIX":
						code = "998405.t";
						break;
					case "JASDAQ":
						code = "23337.q";
						break;
					}
					
					searchFromYahooHistory2(code);
				}
				else if(checkUSBox.Checked != true && checkHKBox.Checked != true && checkSZBox.Checked != true)
				{
				// Individual codes: searchName sets txtMarket from the code table, then judgePlace
				// turns it into a suffix, so the order matters. For example, market 大１ gives place
				// o and the query symbol code.o. A code not in the table leaves txtMarket as
				// cleared above, which judgePlace maps to its default.
				searchName(code);
				
				place = judgePlace(txtMarket.Text);    //place = 株式市場
				
				searchFromYahooHistory1(code,place);
				// Adds the code to the combo only when no item equals it. The loop breaks on the
				// first match, so the false assignment in later iterations never undoes a found
				// match.
				bool ExistValueFlag =false;  //重複チェック用
				foreach (string listedCode in cmbCode.Items)
					{
					if (code == listedCode)
					{
						ExistValueFlag = true;
						break;
					}
					ExistValueFlag = false;
				}
					
				if (ExistValueFlag == false)
				{
					cmbCode.Items.Add(code);
				}
			}
			}

			// Partial page downloads still draw; existMaxData limits how many rows drawGraph uses.
			if (stateFlag == true)
			{
			  drawGraph();
			}

			dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Honeydew;
			// Runs even when drawing was skipped. In that case weekday holds the cleared default
			// dates.
			lblGraph.Text = lblGraph.Text + "  " +
				                weekday[int.Parse(cmbTerm.Text) -1].ToShortDateString() + " ～ " + 
				                weekday[0].ToShortDateString();
			}
		
		//
		//History Data（API) FOR HK/SZ Stock market
		//
		void DownLoadYahooCSV3(string yCode)
		{
			// Downloads the HK or SZ CSV for yCode into temp.csv in the working directory. It then
			// fills price and weekday from the file's rows and binds them to the grid.
			WebClient wc = new WebClient();
			// For maximumData 500 this reaches 750 calendar days back.
			int addDay = (int)(maximumData * 1.5) * -1;

			System.Collections.ArrayList list1 = new System.Collections.ArrayList();

			// The splits below take parts 0, 1 and 2 as month, day and year, so the values sent
			// depend on the current culture's short date order.
			string startDate = dtpDateTo.Value.AddDays(addDay).ToShortDateString();
			string endDate = dtpDateTo.Value.ToShortDateString();
			
			string UrlYahoo=" ";
			
			string[] startDateDay = startDate.Split('/');
			string startM = startDateDay[0];
			// The day part is lowered by one before it goes into the query; a day of 15 is sent as
			// 14.
			string startD = (int.Parse(startDateDay[1])-1).ToString();
			string startY = startDateDay[2];
			
			int k = 0;
			
			string[] endDateDay = endDate.Split('/');
			string endM = endDateDay[0];
			string endD = (int.Parse(endDateDay[1])-1).ToString();
			string endY = endDateDay[2];
			

			this.Cursor = Cursors.WaitCursor;
				
		{   //香港の場合
		    if(checkHKBox.Checked )
		    {
		// End fields d, e and f get endD, endY and endM, and start fields a, b and c get startD,
		// startY and startM. The symbol carries a .HK suffix.
		UrlYahoo = "http://ichart.finance.yahoo.com/table.csv?s=" + yCode +
	         ".HK&d=" + endD + "&e=" + endY +"&f=" + endM +
	         "&g=d&a=" + startD + "&b=" + startY +
	         "&c=" + startM + "&ignore=.csv";

		    }
       else if(checkSZBox.Checked) //深セン
       {
       UrlYahoo = "http://ichart.finance.yahoo.com/table.csv?s=" + yCode +
	         ".SZ&d=" + endD + "&e=" + endY +"&f=" + endM +
	         "&g=d&a=" + startD + "&b=" + startY +
	         "&c=" + startM + "&ignore=.csv";

       }
		    // A WebException shows its message, clears stateFlag and returns before the file is
		    // read. price and weekday then stay as btnStart_Click cleared them.
		    try
		    {	
		wc.DownloadFile(UrlYahoo,"temp.csv");
		    	}
		    catch(WebException e) 
		    {
			System.Windows.Forms.MessageBox.Show(e.Message);
			stateFlag = false;
			this.Cursor = Cursors.Default;
			return;
			}		
		}	
			
		string fileName="temp.csv";
		using (StreamReader reader = new StreamReader(fileName, System.Text.Encoding.Default))
		{
		// Skips the header line.
		reader.ReadLine(); 
		int i=0;
		
		// Each line is a date followed by six numbers, and reading stops after maximumData rows.
		// DateTime.Parse and double.Parse use the current culture, and a bad line throws out of
		// this method uncaught.
		while (reader.EndOfStream == false)
			{
				string line = reader.ReadLine();
				string[] values = line.Split(',');
			{
					
				weekday[i] = DateTime.Parse(values[0]); //価格情報以外のデータを除外し日付と
				price[i,0]= double.Parse(values[1]); //価格を格納
				price[i,1]= double.Parse(values[2]); //高
				price[i,2]= double.Parse(values[3]); //安
				price[i,3]= double.Parse(values[4]); //終値
				price[i,4]= double.Parse(values[5]); //出来高
				price[i,5]= double.Parse(values[6]); //調整後終値
				i++;
				k++;
				if(i == maximumData) 
				break;
			}
			}
		reader.Close();
		}

			marketNum = k;

			this.Cursor = Cursors.Default;
				
				try
			{
			for(int j=0;j<k;j++)
				{
					// Volume and adjusted close are shown as 0 in the grid even though columns 4
					// and 5 were read.
					CodeDetails cd = new CodeDetails();
					cd.Date = weekday[j].ToShortDateString();
					cd.Open  = price[j,0];
					cd.High  = price[j,1];
					cd.Low   = price[j,2];
					cd.Close = price[j,3];
					cd.Volume = 0;
					cd.RePrice = 0;
					list1.Add(cd);
				}
			// Binding an ArrayList of CodeDetails lets the grid build its columns from the
			// objects' public properties.
			dataGridView1.DataSource = list1;
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
		}
	
//
//History Data（API), FOR US市場
//
		void DownLoadYahooCSV2(string yCode)
		{
			// Same steps as DownLoadYahooCSV3, but the symbol is sent exactly as given, with no
			// market suffix.
			WebClient wc = new WebClient();
			int addDay = (int)(maximumData * 1.5) * -1;

			System.Collections.ArrayList list1 = new System.Collections.ArrayList();

			string startDate = dtpDateTo.Value.AddDays(addDay).ToShortDateString();
			string endDate = dtpDateTo.Value.ToShortDateString();
			string UrlYahoo;
			
			string[] startDateDay = startDate.Split('/');
			string startM = startDateDay[0];
			string startD = (int.Parse(startDateDay[1])-1).ToString();
			string startY = startDateDay[2];
			
			int k = 0;
			
			string[] endDateDay = endDate.Split('/');
			string endM = endDateDay[0];
			string endD = (int.Parse(endDateDay[1])-1).ToString();
			string endY = endDateDay[2];
			

			this.Cursor = Cursors.WaitCursor;
				
		
		// Only the symbol differs from the HK and SZ queries; the date fields are filled the same
		// way.
		UrlYahoo = "http://ichart.finance.yahoo.com/table.csv?s=" + yCode +
	         "&d=" + endD + "&e=" + endY +"&f=" + endM +
	         "&g=d&a=" + startD + "&b=" + startY +
	         "&c=" + startM + "&ignore=.csv";
	

		    try
		    {	
		// On failure it shows the message, clears stateFlag and returns without reading temp.csv.
		wc.DownloadFile(UrlYahoo,"temp.csv");
		    	}
		    catch(WebException e) 
		    {
			System.Windows.Forms.MessageBox.Show(e.Message);
			stateFlag = false;
			this.Cursor = Cursors.Default;
			return;
			}		
			
			
		string fileName="temp.csv";
		using (StreamReader reader = new StreamReader(fileName, System.Text.Encoding.Default))
		{
		reader.ReadLine(); 
		int i=0;
		
		while (reader.EndOfStream == false)
			{
				string line = reader.ReadLine();
				string[] values = line.Split(',');
			{
					
				weekday[i] = DateTime.Parse(values[0]); 
				price[i,0]= double.Parse(values[1]); 
				price[i,1]= double.Parse(values[2]); 
				price[i,2]= double.Parse(values[3]); 
				price[i,3]= double.Parse(values[4]); 
				price[i,4]= double.Parse(values[5]); 
				price[i,5]= double.Parse(values[6]); 
				i++;
				k++;
				if(i == maximumData) 
				break;
			}
			}
		reader.Close();
		}

			marketNum = k;

			this.Cursor = Cursors.Default;
				
				try
			{
			for(int j=0;j<k;j++)
				{
					CodeDetails cd = new CodeDetails();
					cd.Date = weekday[j].ToShortDateString();
					cd.Open  = price[j,0];
					cd.High  = price[j,1];
					cd.Low   = price[j,2];
					cd.Close = price[j,3];
					cd.Volume = 0;    
					cd.RePrice = 0;   
					list1.Add(cd);
				}
			dataGridView1.DataSource = list1;
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
		}
	
	//
	//Yahoo API for World Stock market
	//
		void DownLoadYahooCSV(string yCode)
		{
			// Fetches world index CSVs, then fills the arrays and grid like the other CSV
			// routines.
			WebClient wc = new WebClient();
			int addDay = (int)(maximumData * 1.5) * -1;

			System.Collections.ArrayList list1 = new System.Collections.ArrayList();

			string startDate = dtpDateTo.Value.AddDays(addDay).ToShortDateString();
			string endDate = dtpDateTo.Value.ToShortDateString();
			
			string[] startDateDay = startDate.Split('/');
			string startM = startDateDay[0];
			string startD = (int.Parse(startDateDay[1])-1).ToString();
			string startY = startDateDay[2];
			
			int k = 0;
			
			string[] endDateDay = endDate.Split('/');
			string endM = endDateDay[0];
			string endD = (int.Parse(endDateDay[1])-1).ToString();
			string endY = endDateDay[2];
			

			this.Cursor = Cursors.WaitCursor;
				
		{
		// SSE is sent under a fixed symbol. Every other key gets %5E, the URL-encoded '^', so DJI
		// goes out as ^DJI.
		if(yCode == "SSE")
		{
		string UrlYahoo = "http://ichart.finance.yahoo.com/table.csv?s=000001.SS"  + 
	         "&d=" + endD + "&e=" + endY +"&f=" + endM +
	         "&g=d&a=" + startD + "&b=" + startY +
	         "&c=" + startM + "&ignore=.csv";
	// Each branch has its own failure path that clears stateFlag and returns before any parsing.
	try
	{
wc.DownloadFile(UrlYahoo,"temp.csv");
	}
catch(WebException e) 
	{
System.Windows.Forms.MessageBox.Show(e.Message);
stateFlag = false;
this.Cursor = Cursors.Default;
return;
	}
		}
		else
		{
			
		string UrlYahoo = "http://ichart.finance.yahoo.com/table.csv?s=%5E" + yCode +
	         "&d=" + endD + "&e=" + endY +"&f=" + endM +
	         "&g=d&a=" + startD + "&b=" + startY +
	         "&c=" + startM + "&ignore=.csv";
	try
	{
wc.DownloadFile(UrlYahoo,"temp.csv");
	}
catch(WebException e) 
	{
System.Windows.Forms.MessageBox.Show(e.Message);
stateFlag = false;
this.Cursor = Cursors.Default;
return;
	}

		}
		}
		
		
		string fileName="temp.csv";
		using (StreamReader reader = new StreamReader(fileName, System.Text.Encoding.Default))
		{
		reader.ReadLine(); 
		int i=0;
		
		while (reader.EndOfStream == false)
			{
				string line = reader.ReadLine();
				string[] values = line.Split(',');
			{
					
				weekday[i] = DateTime.Parse(values[0]); //Yahooはcsv形式だからデータを分割
				price[i,0]= double.Parse(values[1]); 
				price[i,1]= double.Parse(values[2]); 
				price[i,2]= double.Parse(values[3]);
				price[i,3]= double.Parse(values[4]); 
				price[i,4]= double.Parse(values[5]); 
				price[i,5]= double.Parse(values[6]); 
				i++;
				k++;
				if(i == maximumData) 
				break;
			}
			}
		reader.Close();
		}

			marketNum = k;

			this.Cursor = Cursors.Default;
				
				try
			{
			for(int j=0;j<k;j++)
				{
					CodeDetails cd = new CodeDetails();
					cd.Date = weekday[j].ToShortDateString();
					cd.Open  = price[j,0];
					cd.High  = price[j,1];
					cd.Low   = price[j,2];
					cd.Close = price[j,3];
					cd.Volume = 0;    
					cd.RePrice = 0;   
					list1.Add(cd);
				}
			dataGridView1.DataSource = list1;
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
		}
	
	//
	//Yahooから株価データを抜き出す
	//Site's HTML
	//http://chart.yahoo.co.jp/t?c=07&a=8&b=2007&f=07&d=8&e=2007&g=d&s=8508.t&y=0&z=8508.t&x=sb
	//
	
		void searchFromYahooHistory1(string yCode, string place)
		{
			// Scrapes daily rows from HTML table pages 50 rows per page, for codes sent as
			// code.place. Unlike the CSV routines, it stores volume and adjusted close too.
			System.Collections.ArrayList list1 
				= new System.Collections.ArrayList();


			WebClient wc = new WebClient();
			// Reaches 1.7 × maximumData calendar days back, 850 days for 500.
			int addDay = (int)(maximumData * 1.7) * -1;
			
		
			string startDate = dtpDateTo.Value.AddDays(addDay).ToShortDateString();
			string endDate = dtpDateTo.Value.ToShortDateString();
			string[] startDateDay = startDate.Split('/');
			string startM = startDateDay[0];
			// Unlike the CSV routines, the day part is sent unchanged.
			string startD = startDateDay[1];
			string startY = startDateDay[2];
			
			int k = 0;
			
			string[] endDateDay = endDate.Split('/');
			string endM = endDateDay[0];
			string endD = endDateDay[1];
			string endY = endDateDay[2];
			// interval is 850 days here, so spanDays is 851. It only bounds the row loop, which
			// normally ends earlier at the table end.
			TimeSpan interval = dtpDateTo.Value - dtpDateTo.Value.AddDays(addDay);
			int spanDays = interval.Days + 1;

			this.Cursor = Cursors.WaitCursor;			
				try
				{
			// j is the page offset sent as y: 0, 50, … 450 for maximumData 500. Rows of page j are
			// stored from index j onward.
			for(int j=0; j<maximumData; j=j+50){
			string UrlYahoo = "http://table.yahoo.co.jp/t?c=" + startM +  
			                          "&a=" + startD + "&b=" + startY + 
			                          "&f=" + endM + "&d=" + endD + "&e=" + endY + 
			                          "&g=d&s=" + yCode +  "." + place + "&y=" + j +
			                          "&z=" + yCode + "." + place+  "&x=sb";
			
			
			
				// Each page is decoded as EUC-JP text.
				using (Stream st = wc.OpenRead(UrlYahoo))
				using (StreamReader sr = new StreamReader(st,System.Text.Encoding.GetEncoding("euc-jp")))
				{
					
				string line = ""; 
				// Removes every tag from a line, leaving only cell text; the lazy match stops each
				// tag at its first '>'.
				Regex reg
					= new Regex("<.*?>"
					            ,RegexOptions.Singleline);
								
				string lineCutter 
					= reg.Replace(line
					              , "");
					
					// ReadLine returns null at the end of a page, and reg.Replace then throws
					// ArgumentNullException. That lands in the catch below, so the loop condition
					// is not what normally ends a page with no table header.
					do
					{
						
	 line = sr.ReadLine();
	 lineCutter 
		= reg.Replace(line
		              , "");
		// The '*' in the pattern applies only to its last character, so any line containing the
		// first four characters of the adjusted-close header matches.
		if(Regex.IsMatch(lineCutter
		                 , "調整後終値*"))
		{
					// Skips two lines after the header to reach the first date line.
					line = sr.ReadLine(); 
					
					line = sr.ReadLine(); 
						
		for(int i=0;i<spanDays+1;i++)
	{
   line = sr.ReadLine();
	 lineCutter 
		= reg.Replace(line
		              , "");
	// An empty date line shows a message and ends this page's row loop. The break after that loop
	// then moves on to the next page.
	if(lineCutter == "")
	{
		lineCutter = "0";
		System.Windows.Forms.MessageBox.Show("株価データがありません1",
		                                     ""
		                                     ,MessageBoxButtons.OKCancel);
break;
	}
   // With j = 50 and i = 3 the date goes to weekday[53].
   weekday[i+j] = DateTime.Parse(lineCutter);
		// Reads six values per row in price column order.
		for(int t=0;t<6;t++)
		{
	// An empty value line makes the Substring test below throw ArgumentOutOfRangeException. That
	// ends the whole download without a message; its catch keeps the rows read so far.
	line = sr.ReadLine();
	lineCutter 
		= reg.Replace(line
		              , "");
		
		//分割が行われた時は分割や分売と出てしまうから
		if(lineCutter.Substring(0,1) == "分")
		{
			// A cell starting with 分 marks a split row. Three lines are skipped to reach the next
			// value, and splitFlag switches drawing to adjusted prices.
			System.Windows.Forms.MessageBox.Show("分割 on " + weekday[i+j].ToShortDateString());
			line = sr.ReadLine();
			line = sr.ReadLine();
			line = sr.ReadLine();
		lineCutter 
		= reg.Replace(line
		              , "");
		splitFlag = true;
		}	
		// --- marks a missing value. The value loop ends, the rest of that row's columns stay 0,
		// and the row still counts in k.
		if(lineCutter == "---")                              
		{
			lineCutter = "0";
			System.Windows.Forms.MessageBox.Show("株価データがありません2",
			                                     ""
			                                     ,MessageBoxButtons.OKCancel);
	break;
		}
			// double.Parse throws FormatException on non-numeric text, which ends all remaining
			// pages through the catch below.
			price[i+j,t]= double.Parse(lineCutter);
		}
			// Reads the line after the row's last value; a line containing /table ends the page.
			line=sr.ReadLine();
			k++;
	//Tableが終りのとき
	if(Regex.IsMatch(line, "/table"))
	{
		break;
	}
	}
	// Stops scanning this page once its table has been read.
	break;
}
					
} while (line != null);

sr.Close();
st.Close();				
				}
	}
			// Only reached when every page finished without an exception.
			marketNum = k;
			this.Cursor = Cursors.Default;
	}
				catch (System.ArgumentNullException)
				{
					//webからデータが取れないとき　コードが間違った場合は「該当する銘柄はありません」という
					//文字が表示されるのでCode.ToStringは書くがその処理はしない
					if (k == 0)
					{
						// No rows were read, so drawing is skipped.
						System.Windows.Forms.MessageBox.Show("株価データがありません:3");
						stateFlag = false;
					}
					else if (k > 0)
					{
						// Some rows were read; existMaxData keeps drawGraph within them. For
						// example, k = 120 lets at most 120 rows be drawn.
						System.Windows.Forms.MessageBox.Show("株価データがありません:4" 
						    + " on " + weekday[k-1].ToShortDateString(), ""
							,MessageBoxButtons.OKCancel);
						existMaxData = k;
					}
				}
				
				catch (System.FormatException)			
				{	
					// existMaxData and stateFlag are left unchanged here.
					System.Windows.Forms.MessageBox.Show("株価データがありません。5", ""
					                                     ,MessageBoxButtons.OKCancel);
				}
				catch (System.ArgumentOutOfRangeException)
				{
					// Caps later drawing at the rows read, and skips it when there are none.
					existMaxData = k;
					stateFlag = k > 0;
				}
				
				catch (System.Net.WebException)
				{
					
					// Shows how many rows had been read before the connection failed.
					System.Windows.Forms.MessageBox.Show("インターネットに接続できません, " + k.ToString(), ""
					                                     ,MessageBoxButtons.RetryCancel
					                                     ,MessageBoxIcon.Exclamation);
				}
				
				catch (Exception exp)
				{
					// The catch-all shows only the exception's type name.
					System.Windows.Forms.MessageBox.Show(exp.GetType().ToString(), "例外の種類");
				}
				
				finally
				{
					// The wait cursor is reset on every path, including the catches.
					this.Cursor = Cursors.Default;
				}

				// Builds grid rows for the k rows read. This runs after the catches, so rows read
				// before an exception still appear.
				try
			{
			for(int n=0;n<k;n++)
				{
					CodeDetails cd = new CodeDetails();
					cd.Date = weekday[n].ToShortDateString();
					cd.Open  = price[n,0];
					cd.High  = price[n,1];
					cd.Low   = price[n,2];
					cd.Close = price[n,3];
					cd.Volume = price[n,4];
					cd.RePrice = price[n,5];
					list1.Add(cd);
				}
			dataGridView1.DataSource = list1;
				}
				
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show(e.Message);
				}

	}

	//CSVを使用せずにサイトから数値を抜き出すかなり遅い
	//http://chart.yahoo.co.jp/t?c=07&a=8&b=2007&f=07&d=8&e=2007&g=d&s=8508.t&y=0&z=8508.t&x=sb
	//


	void searchFromYahooHistory2(string yCode)
		{
			// Uses the same paging as searchFromYahooHistory1, for symbols that already carry
			// their suffix. It reads four values per row, open to close, and leaves volume and
			// adjusted close at 0.
			System.Collections.ArrayList list1 
				= new System.Collections.ArrayList();
	

			WebClient wc = new WebClient();
			// 850 calendar days back for maximumData 500.
			int addDay = (int)(maximumData * 1.7) * -1;	
		
			string startDate = dtpDateTo.Value.AddDays(addDay).ToShortDateString();
			string endDate = dtpDateTo.Value.ToShortDateString();
			string[] startDateDay = startDate.Split('/');
			string startM = startDateDay[0];
			string startD = startDateDay[1];
			string startY = startDateDay[2];
			
			int k = 0;
			
			string[] endDateDay = endDate.Split('/');
			string endM = endDateDay[0];
			string endD = endDateDay[1];
			string endY = endDateDay[2];
			TimeSpan interval 
				= dtpDateTo.Value - dtpDateTo.Value.AddDays(addDay);
			int spanDays = interval.Days + 1;

			this.Cursor = Cursors.WaitCursor;
			
		try
		{
for(int j=0; j<maximumData; j=j+50)
{
			string UrlYahoo = 
				"http://table.yahoo.co.jp/t?c=" + startM +  
			                          "&a=" + startD + "&b=" + startY + 
			                          "&f=" + endM + "&d=" + endD + "&e=" + endY + 
			                          "&g=d&s=" + yCode +  "&y=" + j +
			                          "&z=" + yCode +  "&x=sb";
			
			
			
				using (Stream st = wc.OpenRead(UrlYahoo))
				
				using (StreamReader sr = new StreamReader(st,System.Text.Encoding.GetEncoding("euc-jp")))
				{
					
				string line = ""; 
				Regex reg
					= new Regex("<.*?>"
					            ,RegexOptions.Singleline);
								
								
				string lineCutter 
					= reg.Replace(line
					              , "");
					
					do
					{
						
	line = sr.ReadLine();
	lineCutter 
		= reg.Replace(line
		              , "");
		// Any line containing the close header starts the table. This routine has no split or ---
		// handling, so a non-numeric cell throws FormatException into the catch-all.
		if (Regex.IsMatch(lineCutter
		                  , "終値") )
		{
					// Skips two lines before the first date line.
					line = sr.ReadLine(); 
					
					line = sr.ReadLine(); 
						
		for(int i=0;i<spanDays+1;i++)
	{
   line = sr.ReadLine();
	 lineCutter 
		= reg.Replace(line
		              , "");

   // Page j's row i goes to index i + j, as in searchFromYahooHistory1.
   weekday[i+j] = DateTime.Parse(lineCutter);
		for(int h=0;h<4;h++)
		{
	line = sr.ReadLine();
	lineCutter 
		= reg.Replace(line
		              , "");

			price[i+j,h]= double.Parse(lineCutter);
		}
			
			line=sr.ReadLine();
			k++;
	// A line containing /table ends this page's rows.
	if(Regex.IsMatch(line, "/table"))
	{
		break;
	}
	}
	break;
}
					
} while (line != null);

sr.Close();
st.Close();				
				}
	}
	// Only reached when every page finished without an exception.
	marketNum = k;
	this.Cursor = Cursors.Default;

				}
				catch (System.ArgumentNullException)
				{
					// Reached when ReadLine returns null at a page end. Unlike
					// searchFromYahooHistory1, it leaves existMaxData and stateFlag as they were.
					System.Windows.Forms.MessageBox.Show("Null");
				}
				catch (System.Net.WebException)
				{
					System.Windows.Forms.MessageBox.Show("インターネットに接続できません" 
					                                     ,""
					                                     ,MessageBoxButtons.RetryCancel 
					                                     ,MessageBoxIcon.Exclamation);
				}
				catch (Exception exp)
				{
					System.Windows.Forms.MessageBox.Show(
						exp.GetType().ToString(), 
						"例外の種類");
				}
				
				if(yCode == "998407")
				{
					yCode = "NIKKEI_AVE";
				}
				else if(yCode == "998405")
				{
					yCode = "TOPIX";
				}
				else if(yCode == "23337")
				{
					yCode = "JASDAQ";
				}
				
				// Grid rows for whatever k rows were read before any exception.
				try
			{
			for(int t=0;t<k;t++)
				{
					CodeDetails cd = new CodeDetails();
					cd.Date = weekday[t].ToShortDateString();
					cd.Open  = price[t,0];
					cd.High  = price[t,1];
					cd.Low   = price[t,2];
					cd.Close = price[t,3];
					cd.Volume = 0;
					cd.RePrice = 0;
					list1.Add(cd);
				}
			dataGridView1.DataSource = list1;
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
	}
		
		
		
	void searchFromYahooUSHistory(string USCode)
	{
	}
		
//
// searchName and SearchFromYahooHistory
//		
		void searchName(string code)
		{
			// Copies column 0 of the code table into a 5000-slot array. A table with more rows
			// throws IndexOutOfRangeException inside the try and shows its message.
			string[] codes = new string[5000];
			
			try
			{
			DataView dv = new DataView();
			dv.Table = dTableGraph;
			int iRow = dv.Count;
			
			for (int i = 0 ; i < iRow; i++)
			{
			   codes[i] = dv[i][0].ToString();
			}
			
			int j = 0;
			// Stops after iRow entries, so the unfilled null slots past the table end are never
			// compared.
			foreach (string listedCode in codes)
			{
				// Only a code equal to the combo text matches. IndexOf finds the first equal code,
				// so duplicate codes resolve to the first row.
				if (listedCode == cmbCode.Text)
				{
					txtCompany.Text = dv[Array.IndexOf(codes, listedCode)][1].ToString();

					// The title becomes "code: company", and txtMarket receives column 4 for
					// judgePlace.
					lblGraph.Text = code + ": " + txtCompany.Text;
					txtMarket.Text = dv[Array.IndexOf(codes, listedCode)][4].ToString();
				}
				
				j++;
				if (j == iRow)
				{
					break;
				}
			}
			}
			catch (Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message);
			}

		}
		
		//Stock Placeの省略形
		string judgePlace(string market)
		{
			// Maps market names to one-letter suffixes, for example 名２ gives m and JQ gives q. Any
			// name not listed falls to the default t.
			string place;
			switch(market)
			{
			case "大証":
			case "大証1部":
			case "大証2部":
			case "大１":
			case "大２":
				place = "o";
				break;
			case "名証1部":
			case "名証2部":
			case "名１":
			case "名２":
				place = "m";
				break;
			case "名古屋セ":
			case "名証セント":
				place = "n";
				break;
			case "JASDAQ":
			case "JQ":
				place = "q";
				break;
			case "福証":
			case "福岡Ｑ":
			case "福Ｑ":
			case "福Q":
			case "福岡":
				place = "f";
				break;
			case "札証":
			case "札幌ア":
			case "札幌":
				place = "s";
				break;
			case "ＨＣＧ":
			case "ＨＣＳ":
			case "ＨＣ":
			case "HC":
				place = "j";
				break;
			default:
				place = "t";
				break;
			}
			return place;
		}

//
		//draw Candle chart
//
		void drawGraph()
		{
			// Stays 1 unless splitFlag is set.
			double adjustPrice = 1;
			
			
			this.Refresh();
			// Clears all six series so points from the previous code do not remain.
			chart1.Series["Series1"].Points.Clear();
			chart1.Series["Series2"].Points.Clear();
			chart1.Series["Series3"].Points.Clear();
			chart1.Series["Series4"].Points.Clear();
			chart1.Series["Series5"].Points.Clear();
			chart1.Series["Series6"].Points.Clear();
			
			// k is the index of the oldest day drawn. A term of 50 gives 49, capped to
			// existMaxData - 1, so 37 when only 38 rows were read. A non-numeric term throws.
			int k = int.Parse(cmbTerm.Text)-1;

			if (k >= existMaxData)
				k = existMaxData - 1;
			
			// Adds points oldest first, so point p holds row k - p. The designer sets
			// IsXValueIndexed, which spaces the points evenly without gaps for missing days.
			for (int i = k; i >= 0; i--)
			{
				// With a split, adjusted close over close rescales all four prices of the row;
				// close 200 with adjusted 100 halves each price.
				if (splitFlag == true)
					adjustPrice = price[i,5] / price[i,3];
				//High, Low, Open, Close
				chart1.Series["Series1"].Points.AddXY(weekday[i], 
				                                       price[i,1] * adjustPrice,
				                                       price[i,2] * adjustPrice, 
				                                       price[i,0] * adjustPrice, 
				                                       price[i,3] * adjustPrice); 
				// calcMA reads n rows from i toward older data. The 200-day line at k = 299
				// reaches row 498, inside the 500 rows, and rows past the data read count as zeros
				// in the average.
				chart1.Series["Series2"].Points.AddXY(weekday[i], calcMA(price, i, 5));
				chart1.Series["Series3"].Points.AddXY(weekday[i], calcMA(price, i, 25));
				chart1.Series["Series4"].Points.AddXY(weekday[i], calcMA(price, i, 75));
				chart1.Series["Series5"].Points.AddXY(weekday[i], calcMA(price, i, 100));
				chart1.Series["Series6"].Points.AddXY(weekday[i], calcMA(price, i, 200));
			}
			
			//
			//Max and Min
			//
			double[] dMaxPrice = new double[maximumData];
			for (int i = 0; i <= k; i++)
			{
				dMaxPrice[i] = this.chart1.Series["Series1"].Points[k-i].YValues[0];
			}
			
			// searchMax returns a row index, and k minus it gives the point index. With k = 49 and
			// the highest high at row 10, the label goes on point 39.
			int maxPoint = k - this.searchMax(dMaxPrice, 0, k);
			// The '##.##' format shows at most two decimals and drops trailing zeros.
			this.chart1.Series["Series1"].Points[maxPoint].Label = dMaxPrice[k-maxPoint].ToString("##.##");
			this.chart1.Series["Series1"].Points[maxPoint].LabelForeColor = Color.Red;
			
			double[] dMinPrice = new double[maximumData];
			for (int i = 0; i <= k; i++)
			{
				// YValues[1] is the low, the second of the four values added per point.
				dMinPrice[i] = this.chart1.Series["Series1"].Points[k-i].YValues[1];
			}
			
			int minPoint = k - this.searchMin(dMinPrice, 0, k);
			this.chart1.Series["Series1"].Points[minPoint].Label = dMinPrice[k-minPoint].ToString("##.##");
			this.chart1.Series["Series1"].Points[minPoint].LabelForeColor = Color.HotPink;
			
		}
		
		private int searchMax(double[] arraySample, int start, int end)
		{
			// Returns the first index of the largest value in start..end inclusive. Only a
			// strictly larger value replaces it, so on ties the earlier index, the newer row,
			// wins.
			double theMax = arraySample[start];
			int ret = start;
			
			for (int i = start + 1; i <= end; i++)
			{
				if (theMax < arraySample[i])
				{
					theMax = arraySample[i];
					ret = i;
				}
			}
			return ret;
		}
		
		private int searchMin(double[] arraySample, int start, int end)
		{
			// Same scan for the smallest value; on ties the earlier index wins.
			double theMin = arraySample[start];
			int ret = start;
			
			for (int i = start + 1; i <= end; i++)
			{
				if (theMin > arraySample[i])
				{
					theMin = arraySample[i];
					ret = i;
				}
			}
			return ret;
		}
		
		private void SetPosition(System.Windows.Forms.DataVisualization.Charting.Axis axis, double position)
		{
			try
			{
				// A NaN position is ignored.
				if (Double.IsNaN(position))
				{
					return;
				}
				
				// Only X-axis positions update the readout; Y-axis calls match no case.
				switch (axis.AxisName)
				{
					case AxisName.X:
					DateTime t = DateTime.FromOADate(position);
					// Financial formulas use the Date data point value for the actual bin values.
					// The app cannot directly convert the retrieved X axis value to date values because it is a value from zero.
					int intPosition = (int)position;
					
					// Turns the cursor's point position into a row. With term 50, position 50 (the
					// rightmost point) gives row 0 and position 1 gives row 49.
					int setPosition = int.Parse(this.cmbTerm.Text) - intPosition;
					
					// Positions past the term are clamped to row 0.
					if (setPosition < 0)
						setPosition = 0;
					
					listBox1.Items.Clear();
					listBox1.Items.Add(weekday[setPosition].ToString("yyyy/MM/dd"));
					listBox1.Items.Add("O: " + price[setPosition,0].ToString());
					listBox1.Items.Add("H: " + price[setPosition,1].ToString());
					listBox1.Items.Add("L: " + price[setPosition,2].ToString());
					listBox1.Items.Add("C: " + price[setPosition,3].ToString());
					// D and R compare with row setPosition + 1, the previous day. A close of 110
					// after 100 shows D: 10 and R: 10.00%.
					listBox1.Items.Add("D: " + (price[setPosition,3]
					                            - price[setPosition+1,3]).ToString("##.##") );
					listBox1.Items.Add("R: " + 
					                   ((price[setPosition,3]-price[setPosition+1,3])/price[setPosition+1,3]*100).ToString("0.00'%'"));
				// Restores the row stored in cursorPosition to the default color before moving to
				// the new row.
				dataGridView1.Rows[cursorPosition].DefaultCellStyle.BackColor = SystemColors.Control;
					// Scrolls so the row under the cursor is the first visible one; an index
					// outside the grid throws into the catch.
					dataGridView1.FirstDisplayedScrollingRowIndex = setPosition;
					cursorPosition = setPosition;
					this.label1.Text = "x: " + this.chart1.ChartAreas["ChartArea1"].CursorX.Position.ToString();
					this.label2.Text = "y: " + this.chart1.ChartAreas["ChartArea1"].CursorY.Position.ToString();
					break;
				}

			}
			catch (Exception exp)
			{
				// Both cursor events call this method, so an error message can repeat while the
				// cursor is dragged.
				System.Windows.Forms.MessageBox.Show(exp.Message);
			}
		}
		
		
		private void chart1_CursorPositionChanged(object sender, System.Windows.Forms.DataVisualization.Charting.CursorEventArgs e)
		{
			// Both the changing and changed events update the readout, so it follows the cursor
			// during a drag as well as after release.
			SetPosition(e.Axis, e.NewPosition);
		}
		private void chart1_CursorPositionChanging(object sender, System.Windows.Forms.DataVisualization.Charting.CursorEventArgs e)
		{
			SetPosition(e.Axis, e.NewPosition);
		}
		
//
		//btnCursor_Click
//
		void btnCursor_Click(object sender, System.EventArgs e)
		{
			
			// Refreshes the readout from the current cursor positions, then restyles the X cursor
			// line.
			this.SetPosition(this.chart1.ChartAreas["ChartArea1"].AxisX, 
			                 this.chart1.ChartAreas["ChartArea1"].CursorX.Position);
			this.SetPosition(this.chart1.ChartAreas["ChartArea1"].AxisY, 
			                 this.chart1.ChartAreas["ChartArea1"].CursorY.Position);
			
			System.Windows.Forms.DataVisualization.Charting.Cursor axisCursor = this.chart1.ChartAreas["ChartArea1"].CursorX;
			axisCursor.LineWidth = 2;
			axisCursor.LineDashStyle = ChartDashStyle.DashDot;
			axisCursor.LineColor = Color.Red;
			axisCursor.SelectionColor = Color.Yellow;
			this.chart1.ChartAreas["ChartArea1"].CursorX.SelectionColor = Color.Yellow;
		}
		

		
		void btnSearchCode_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Searchboardformの中のlistboxにハンドルしているので別のフォームが開く
				searchBoard = SearchBoardForm.Instance;
				// A NullReferenceException from showing the board is ignored without a message.
				SearchBoardForm.Instance.Show();
			}
			catch (NullReferenceException)
			{
				
			}
			catch (Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message);
			}
		}

		void btnSelect_Click(object sender, System.EventArgs e)
		{

		}

		void lstboxCodeSearch_SelectedValueChanged(object sender, System.EventArgs e)
		{
		}
		
//
// Calculate Moving Average
//
		private double calcMA(double[,] arr, int starti, int n)
		{
			// Averages n closes from row starti toward older rows; with splitFlag each close is
			// scaled by its own adjusted ratio. For closes 10, 12, 11, 13, 14 and n = 5, the
			// result is 60 / 5 = 12. starti + n - 1 must stay below 500.
			double ret = 0;
			double adjustMa = 1;
			//nは足数
			for (int i = 0; i < n; i++)
			{
				if (splitFlag == true)
					adjustMa = arr[starti + i, 5] / arr[starti + i, 3];
				ret = ret + arr[starti + i, 3] * adjustMa;
			}
			ret = ret / n;
			return ret;
		}

		void btnWebSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only builds a Uri from the text. A malformed value throws UriFormatException,
				// which the general catch shows.
				System.Uri u = new System.Uri(txtUrl.Text);
			}
			catch (NullReferenceException)
			{
				
			}
			catch (Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message);
			}
			
		}
//=====================================================================
		//Print Setting
		void グラフ印刷ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Prints the chart without showing a printer dialog.
			chart1.Printing.Print(false);
		}
		
		void 画面印刷ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PrintForm(this);
		}
		
		void 印刷プレビューToolStripMenuItem_Click(object sender, EventArgs e)
		{
			chart1.Printing.PrintPreview();
		}

		/// <summary>
		/// Holds the captured form between PrintForm and the PrintPage handler.
		/// </summary>
		private Bitmap memoryImage;
		public void PrintForm(Form frm)
		{
			// The capture must exist before Print, because PrintDocument1_PrintPage draws
			// memoryImage while the page renders.
			memoryImage = CaptureControl(frm);
			
			System.Drawing.Printing.PrintDocument pd
				= new System.Drawing.Printing.PrintDocument();
			// Builds a new document on each call and wires it to the shared PrintPage handler.
			pd.PrintPage += new PrintPageEventHandler(PrintDocument1_PrintPage);
			
			pd.DefaultPageSettings.Landscape = true;
		
			pd.Print();
			// Print has returned by this point, so the bitmap is no longer needed.
			memoryImage.Dispose();
			
		}
		private const int SRCCOPY = 0x00CC0020;   // BitBlt dwRop parameter
		[DllImport("gdi32.dll")]
		private static extern bool BitBlt(IntPtr hdcDest,  // handle to destination DC
		int nXDest, // x-coord of destination upper-left corner
		int nYDest, // y-coord of destination upper-left corner
		int nWidth, // width of destination rectangle
		int nHeight, // height of destination rectangle
		IntPtr hdcSrc, // handle to source DC
		int nXSrc, // x-coordinate of source upper-left corner
		int nYSrc, // y-coordinate of source upper-left corner
		int dwRop // raster operation code
		);
		
		/// <summary>
		/// Copies the control's client area from its screen DC into a bitmap of the same size, so
		/// anything covering the control on screen at that moment is captured too. Both HDCs are
		/// released before their Graphics objects are disposed.
		/// </summary>
		public Bitmap CaptureControl(Control ctrl)
		{
			Graphics g1;
			Bitmap memoryImage;
			g1 = ctrl.CreateGraphics();
			Rectangle s = ctrl.ClientRectangle;
			memoryImage = new Bitmap(s.Width, ctrl.ClientRectangle.Height, g1);
			Graphics mg = Graphics.FromImage(memoryImage);
			IntPtr dc1 = g1.GetHdc();
			IntPtr dc2 = mg.GetHdc();
			BitBlt(dc2, 0, 0, memoryImage.Width, memoryImage.Height, dc1, 0, 0, SRCCOPY);
			g1.ReleaseHdc(dc1);
			mg.ReleaseHdc(dc2);
			mg.Dispose();
			g1.Dispose();

			return memoryImage;
		}
		
		private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Drawn at the page origin at its own size, with no scaling to the page.
			e.Graphics.DrawImage(memoryImage, 0, 0);

		}
		
		void PageSetup_Click(object sender, EventArgs e)
		{
			chart1.Printing.PageSetup();
		}
		
		void cmbTerm_TextChanged(object sender, EventArgs e)
		{
			int term;
			// Caps the term at 300. The oldest row, 299, plus the 199 older rows of the 200-day
			// average then ends at row 498, inside the arrays. Non-numeric text passes through
			// unchanged.
			if (int.TryParse(cmbTerm.Text, out term) && term >= 300)
			{
				cmbTerm.Text = "300";
			}
		}
		
		void checkTransparentBox_CheckedChanged(object sender, EventArgs e)
		{
			if (checkTransparentBox.Checked)
			{
				// Applies to whichever form is active, normally this one since its checkbox was
				// just clicked.
				Form.ActiveForm.Opacity = 0.7;
			}
			else
			{
				Form.ActiveForm.Opacity = 1;
			}
		}
		
		void MainListCallMenu_Click(object sender, EventArgs e)
		{
			// Replaces the combo items with the lines of MainList.csv, then sets the text to the
			// first default display name.
			cmbCode.Items.Clear();
			string fileName = "MainList.csv";
			readFavoriteList(fileName);
			
			//Set Nikkei Average
			cmbCode.Text = "日経平均";
		}
		
		void readFavoriteList(string fileName)
		{
			// Takes each whole line as one item without splitting it. The combo text ends as the
			// last line read unless the caller overrides it.
			StreamReader reader = new StreamReader(fileName, System.Text.Encoding.Default);
			
			while (reader.EndOfStream == false)
			{
				string line = reader.ReadLine();
				cmbCode.Text = line;
				{
					cmbCode.Items.Add(line);
					
				}
			}
			reader.Close();
		}
		
		void MyListCallMenu_Click(object sender, EventArgs e)
		{
			cmbCode.Items.Clear();
			string fileName = "MyList1.csv";
			readFavoriteList(fileName);
		}
		
		void ResetMenuItem_Click(object sender, EventArgs e)
		{
			// Closes the application and starts a new instance, so all state is rebuilt by Load.
			Application.Restart();
		}
		
		void Event1MenuItem_Click(object sender, EventArgs e)
		{
			string fileName = "History1.csv";
			readEventList(fileName);
		}
		
		void readEventList(string fileName)
		{
			// Rebuilds the event combo from the first two comma fields of each line; a line
			// without a comma throws at values[1].
			StreamReader reader = new StreamReader(fileName, System.Text.Encoding.Default);
			
			this.menuCmbEvent1.Items.Clear();
			while (reader.EndOfStream == false)
			{
				string line = reader.ReadLine();
				string[] values = line.Split(',');
				{
					this.menuCmbEvent1.Items.Add( values[0] + ","  + values[1]);
				}
			}
			
			reader.Close();
		}
		
		void menuCmbEvent1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Items are "date,label". The date goes to the picker, which the download routines use
			// as their end date.
			string item = this.menuCmbEvent1.SelectedItem.ToString();
			string[] fields = item.Split(',');
			dtpDateTo.Text = fields[0];
		}
	
		void ListEditMenu_Click(object sender, EventArgs e)
		{
			EditListForm editListForm = new EditListForm();
			// Modal, so the lists are edited before control returns here.
			editListForm.ShowDialog();
		}

		void btnConfirmSearch_Click(object sender, EventArgs e)
		{
			try
			{
				this.linkLabel2.Text = "";
			// Fields 0, 1, 4 and 5 of the tab-separated entry give code, company, market and URL.
			// Fewer than six fields throws, which the general catch shows; a missing board or
			// selection reaches the NullReferenceException handler.
			string searchResult = this.searchBoard.lstboxCodeSearch.SelectedItem.ToString();
			string[] codeDetail = searchResult.Split('\t');
			
			//Searchboardから取得する値
		cmbCode.Text = codeDetail[0];
		txtCompany.Text = codeDetail[1];
		txtMarket.Text = codeDetail[4];
		// Setting txtUrl.Text also runs txtUrl_TextChanged, which sets the label and adds a link
		// before the two lines below do the same.
		txtUrl.Text = codeDetail[5];
		this.linkLabel2.Text = "URL:" + codeDetail[5];
		// The link covers characters 0 to 3, the "URL:" prefix, and carries the URL as its
		// LinkData.
		this.linkLabel2.Links.Add(0, 4, codeDetail[5]);
			}
			catch (InvalidOperationException)
			{
				
			}
			catch (NullReferenceException)
			{
				System.Windows.Forms.MessageBox.Show("選択されていません");
			}
			catch (Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message);
			}
		}
		
		void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Uses the first link in the collection; Process.Start opens it with its
				// associated handler.
				string url = linkLabel2.Links[0].LinkData.ToString();
				if (url != null )
				{
					System.Diagnostics.Process.Start(url);
				}

			}
			catch (NullReferenceException)
			{
				
			}
			catch (Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message);
			}
		}

		void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show("終了しますか？", 
			                                      "終了確認", 
			                                      MessageBoxButtons.YesNo, 
			                                      MessageBoxIcon.Question);
			
			// Closes only on Yes.
			switch (result)
			{
				case DialogResult.Yes:
				Close();
				break;

			case DialogResult.No:
				break;
			}
		}
		
		void cmbCode_SelectedValueChanged(object sender, EventArgs e)
		{
			//DBからとった値をComboBoxに代入するとこれが作動する
			string[] codes = new string[5000];
			
			DataView dv = new DataView();
			dv.Table = dTableGraph;
			int iRow = dv.Count;
			
			for (int i = 0 ; i < iRow; i++)
			{
			   codes[i] = dv[i][0].ToString();
			}
			
			int j = 0;
			foreach (string listedCode in codes)
			{
				// Unlike searchName, this accepts any code containing the combo text, and a later
				// match overwrites an earlier one. For example, text 72 would match both 7203 and
				// 1722. IndexOf returns the first row whose code equals the match.
				if (listedCode.Contains(cmbCode.Text))
				{
					txtCompany.Text = dv[Array.IndexOf(codes, listedCode)][1].ToString();
					txtMarket.Text = dv[Array.IndexOf(codes, listedCode)][4].ToString();
				}
				
				j++;
				// Stops at iRow so the null slots past the table end are never tested.
				if (j == iRow)
				{
					break;
				}
			}
		}
		
		void txtUrl_TextChanged(object sender, EventArgs e)
		{
			
			this.linkLabel2.Text = "URL:" + txtUrl.Text;
			// Every change adds another link over the "URL:" prefix.
			this.linkLabel2.Links.Add(0, 4, txtUrl.Text);
		}
		
		void VersionMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox1 aboutBox = new AboutBox1();
			aboutBox.ShowDialog();
		}
		
		void closeAll()
		{
			this.Close();
			this.Dispose();
		}
		
		void SaveChartMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfg = new SaveFileDialog();
			sfg.Filter =
				"Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|SVG (*.svg)|*.svg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
			// FilterIndex is 1-based, so 2 preselects JPEG.
			sfg.FilterIndex = 2;
			sfg.RestoreDirectory = true;

			if (sfg.ShowDialog() == DialogResult.OK)
			{
				ChartImageFormat formatImg = ChartImageFormat.Bmp;
				// The extension test ignores case. Names matching none of the tests,
				// including .svg, are saved as Bmp.
				if (sfg.FileName.EndsWith("bmp", StringComparison.OrdinalIgnoreCase))
				{
					formatImg = ChartImageFormat.Bmp;
				}
				else
				if (sfg.FileName.EndsWith("jpg", StringComparison.OrdinalIgnoreCase))
				{
					formatImg = ChartImageFormat.Jpeg;
				}
				else
				if (sfg.FileName.EndsWith("emf", StringComparison.OrdinalIgnoreCase))
				{
					formatImg = ChartImageFormat.Emf;
				}
				else
				if (sfg.FileName.EndsWith("gif", StringComparison.OrdinalIgnoreCase))
				{
					formatImg = ChartImageFormat.Gif;
				}
				else
				if (sfg.FileName.EndsWith("png", StringComparison.OrdinalIgnoreCase))
				{
					formatImg = ChartImageFormat.Png;
				}
				else
				if (sfg.FileName.EndsWith("tif", StringComparison.OrdinalIgnoreCase))
				{
					formatImg = ChartImageFormat.Tiff;
				}
				// Saves in the format chosen from the file name, not from the selected filter.
				chart1.SaveImage(sfg.FileName, formatImg);
			}
		}

   //
	//Designer生成したコードーDesignerで作成したプロパティやメゾットやイベントハンドラを登録する。スクロールしないでください
   //		
	protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. ChartArea1 has user cursors on both axes, Series1 is a four-value
		/// candlestick, and Series2 to Series6 are the 5, 25, 75, 100 and 200 day lines that
		/// drawGraph fills by name, all with indexed X values. It wires the handlers above and
		/// leaves the date picker, the US, HK and SZ boxes and some menus disabled.
		/// </summary>
		void InitializeComponent()
		{
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebGraphForm));
			this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.btnStart = new System.Windows.Forms.Button();
			this.cmbCode = new System.Windows.Forms.ComboBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtCompany = new System.Windows.Forms.TextBox();
			this.txtUnit = new System.Windows.Forms.TextBox();
			this.txtMarket = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.btnSearchCode = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.lblGraph = new System.Windows.Forms.Label();
			this.cmbTerm = new System.Windows.Forms.ComboBox();
			this.dtpDateTo = new System.Windows.Forms.DateTimePicker();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.画面印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ページセットアップToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.印刷プレビューToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.グラフ印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.リセットToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.チャート保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.銘柄リストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.リスト呼出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MainListCallMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.MyListCallMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.リスト編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.日付リストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.リスト表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.事件１ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCmbEvent1 = new System.Windows.Forms.ToolStripComboBox();
			this.リスト編集ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.オプションToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.VersionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.checkTransparentBox = new System.Windows.Forms.CheckBox();
			this.btnConfirmSearch = new System.Windows.Forms.Button();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.txtUrl = new System.Windows.Forms.TextBox();
			this.checkUSBox = new System.Windows.Forms.CheckBox();
			this.checkHKBox = new System.Windows.Forms.CheckBox();
			this.checkSZBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chart1
			// 
			this.chart1.BackColor = System.Drawing.SystemColors.Control;
			chartArea1.AxisY.IsStartedFromZero = false;
			chartArea1.CursorX.IsUserEnabled = true;
			chartArea1.CursorX.IsUserSelectionEnabled = true;
			chartArea1.CursorX.Position = 0D;
			chartArea1.CursorY.IsUserEnabled = true;
			chartArea1.CursorY.IsUserSelectionEnabled = true;
			chartArea1.CursorY.Position = 0D;
			chartArea1.Name = "ChartArea1";
			this.chart1.ChartAreas.Add(chartArea1);
			legend1.Name = "Legend1";
			this.chart1.Legends.Add(legend1);
			this.chart1.Location = new System.Drawing.Point(8, 56);
			this.chart1.Name = "chart1";
			series1.ChartArea = "ChartArea1";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Candlestick;
			series1.IsXValueIndexed = true;
			series1.Legend = "Legend1";
			series1.LegendText = "日足";
			series1.Name = "Series1";
			series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series1.YValuesPerPoint = 4;
			series2.ChartArea = "ChartArea1";
			series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series2.IsXValueIndexed = true;
			series2.Legend = "Legend1";
			series2.LegendText = "５日移動平均";
			series2.Name = "Series2";
			series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series3.ChartArea = "ChartArea1";
			series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series3.IsXValueIndexed = true;
			series3.Legend = "Legend1";
			series3.LegendText = "２５日移動平均";
			series3.Name = "Series3";
			series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series4.ChartArea = "ChartArea1";
			series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series4.IsXValueIndexed = true;
			series4.Legend = "Legend1";
			series4.LegendText = "７５日移動平均";
			series4.Name = "Series4";
			series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series5.ChartArea = "ChartArea1";
			series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series5.IsXValueIndexed = true;
			series5.Legend = "Legend1";
			series5.LegendText = "１００日移動平均";
			series5.Name = "Series5";
			series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series6.ChartArea = "ChartArea1";
			series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series6.IsXValueIndexed = true;
			series6.Legend = "Legend1";
			series6.LegendText = "２００日移動平均";
			series6.Name = "Series6";
			series6.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			this.chart1.Series.Add(series1);
			this.chart1.Series.Add(series2);
			this.chart1.Series.Add(series3);
			this.chart1.Series.Add(series4);
			this.chart1.Series.Add(series5);
			this.chart1.Series.Add(series6);
			this.chart1.Size = new System.Drawing.Size(656, 416);
			this.chart1.TabIndex = 0;
			this.chart1.Text = "chart1";
			this.chart1.CursorPositionChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_CursorPositionChanging);
			this.chart1.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_CursorPositionChanged);
			// 
			// btnStart
			// 
			this.btnStart.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnStart.Location = new System.Drawing.Point(704, 360);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(104, 80);
			this.btnStart.TabIndex = 1;
			this.btnStart.Text = "スタート";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// cmbCode
			// 
			this.cmbCode.FormattingEnabled = true;
			this.cmbCode.Items.AddRange(new object[] {
									"日経平均",
									"トピックス",
									"ジャスダック",
									"米ドル円",
									"3632",
									"6508",
									"7203",
									"6960"});
			this.cmbCode.Location = new System.Drawing.Point(696, 120);
			this.cmbCode.Name = "cmbCode";
			this.cmbCode.Size = new System.Drawing.Size(96, 20);
			this.cmbCode.TabIndex = 2;
			this.cmbCode.Text = "日経平均";
			this.cmbCode.SelectedValueChanged += new System.EventHandler(this.cmbCode_SelectedValueChanged);
			// 
			// dataGridView1
			// 
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(8, 480);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.Size = new System.Drawing.Size(656, 224);
			this.dataGridView1.TabIndex = 5;
			// 
			// listBox1
			// 
			this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBox1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(528, 200);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(104, 91);
			this.listBox1.TabIndex = 10;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(696, 104);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 12);
			this.label7.TabIndex = 21;
			this.label7.Text = "コード";
			// 
			// txtCompany
			// 
			this.txtCompany.Location = new System.Drawing.Point(808, 120);
			this.txtCompany.Name = "txtCompany";
			this.txtCompany.Size = new System.Drawing.Size(136, 19);
			this.txtCompany.TabIndex = 22;
			// 
			// txtUnit
			// 
			this.txtUnit.Location = new System.Drawing.Point(777, 176);
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.Size = new System.Drawing.Size(56, 19);
			this.txtUnit.TabIndex = 23;
			// 
			// txtMarket
			// 
			this.txtMarket.Location = new System.Drawing.Point(696, 176);
			this.txtMarket.Name = "txtMarket";
			this.txtMarket.Size = new System.Drawing.Size(56, 19);
			this.txtMarket.TabIndex = 24;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(816, 104);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 12);
			this.label8.TabIndex = 25;
			this.label8.Text = "銘柄名";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(696, 160);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(29, 12);
			this.label9.TabIndex = 26;
			this.label9.Text = "市場";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(696, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(41, 12);
			this.label10.TabIndex = 27;
			this.label10.Text = "開始日";
			this.label10.Visible = false;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(832, 48);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 28;
			this.label11.Text = "表示日数";
			// 
			// btnSearchCode
			// 
			this.btnSearchCode.Location = new System.Drawing.Point(704, 296);
			this.btnSearchCode.Name = "btnSearchCode";
			this.btnSearchCode.Size = new System.Drawing.Size(80, 24);
			this.btnSearchCode.TabIndex = 29;
			this.btnSearchCode.Text = "コード検索";
			this.btnSearchCode.UseVisualStyleBackColor = true;
			this.btnSearchCode.Click += new System.EventHandler(this.btnSearchCode_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(775, 160);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(53, 12);
			this.label12.TabIndex = 35;
			this.label12.Text = "単位株数";
			// 
			// lblGraph
			// 
			this.lblGraph.AutoSize = true;
			this.lblGraph.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblGraph.Location = new System.Drawing.Point(16, 32);
			this.lblGraph.Name = "lblGraph";
			this.lblGraph.Size = new System.Drawing.Size(42, 24);
			this.lblGraph.TabIndex = 36;
			this.lblGraph.Text = "銘柄";
			// 
			// cmbTerm
			// 
			this.cmbTerm.FormattingEnabled = true;
			this.cmbTerm.Items.AddRange(new object[] {
									"20",
									"50"});
			this.cmbTerm.Location = new System.Drawing.Point(832, 72);
			this.cmbTerm.Name = "cmbTerm";
			this.cmbTerm.Size = new System.Drawing.Size(72, 20);
			this.cmbTerm.TabIndex = 38;
			this.cmbTerm.Text = "50";
			this.cmbTerm.TextChanged += new System.EventHandler(this.cmbTerm_TextChanged);
			// 
			// dtpDateTo
			// 
			this.dtpDateTo.Enabled = false;
			this.dtpDateTo.Location = new System.Drawing.Point(696, 72);
			this.dtpDateTo.Name = "dtpDateTo";
			this.dtpDateTo.Size = new System.Drawing.Size(120, 19);
			this.dtpDateTo.TabIndex = 39;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.ファイルToolStripMenuItem,
									this.銘柄リストToolStripMenuItem,
									this.日付リストToolStripMenuItem,
									this.オプションToolStripMenuItem,
									this.ヘルプToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(972, 24);
			this.menuStrip1.TabIndex = 40;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ファイルToolStripMenuItem
			// 
			this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.印刷ToolStripMenuItem,
									this.toolStripSeparator1,
									this.リセットToolStripMenuItem,
									this.終了XToolStripMenuItem,
									this.チャート保存ToolStripMenuItem});
			this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
			this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
			this.ファイルToolStripMenuItem.Text = "ファイル";
			// 
			// 印刷ToolStripMenuItem
			// 
			this.印刷ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.画面印刷ToolStripMenuItem,
									this.toolStripSeparator2,
									this.ページセットアップToolStripMenuItem,
									this.印刷プレビューToolStripMenuItem,
									this.グラフ印刷ToolStripMenuItem});
			this.印刷ToolStripMenuItem.Name = "印刷ToolStripMenuItem";
			this.印刷ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.印刷ToolStripMenuItem.Text = "印刷（＆P)";
			// 
			// 画面印刷ToolStripMenuItem
			// 
			this.画面印刷ToolStripMenuItem.Name = "画面印刷ToolStripMenuItem";
			this.画面印刷ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.画面印刷ToolStripMenuItem.Text = "画面印刷";
			this.画面印刷ToolStripMenuItem.Click += new System.EventHandler(this.画面印刷ToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(147, 6);
			// 
			// ページセットアップToolStripMenuItem
			// 
			this.ページセットアップToolStripMenuItem.Name = "ページセットアップToolStripMenuItem";
			this.ページセットアップToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.ページセットアップToolStripMenuItem.Text = "ページセットアップ";
			this.ページセットアップToolStripMenuItem.Click += new System.EventHandler(this.PageSetup_Click);
			// 
			// 印刷プレビューToolStripMenuItem
			// 
			this.印刷プレビューToolStripMenuItem.Name = "印刷プレビューToolStripMenuItem";
			this.印刷プレビューToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.印刷プレビューToolStripMenuItem.Text = "印刷プレビュー";
			this.印刷プレビューToolStripMenuItem.Click += new System.EventHandler(this.印刷プレビューToolStripMenuItem_Click);
			// 
			// グラフ印刷ToolStripMenuItem
			// 
			this.グラフ印刷ToolStripMenuItem.Name = "グラフ印刷ToolStripMenuItem";
			this.グラフ印刷ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.グラフ印刷ToolStripMenuItem.Text = "グラフ印刷";
			this.グラフ印刷ToolStripMenuItem.Click += new System.EventHandler(this.グラフ印刷ToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(126, 6);
			// 
			// リセットToolStripMenuItem
			// 
			this.リセットToolStripMenuItem.Name = "リセットToolStripMenuItem";
			this.リセットToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.リセットToolStripMenuItem.Text = "リセット";
			this.リセットToolStripMenuItem.Click += new System.EventHandler(this.ResetMenuItem_Click);
			// 
			// 終了XToolStripMenuItem
			// 
			this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
			this.終了XToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.終了XToolStripMenuItem.Text = "終了（＆X）";
			this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
			// 
			// チャート保存ToolStripMenuItem
			// 
			this.チャート保存ToolStripMenuItem.Name = "チャート保存ToolStripMenuItem";
			this.チャート保存ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.チャート保存ToolStripMenuItem.Text = "チャート保存";
			this.チャート保存ToolStripMenuItem.Click += new System.EventHandler(this.SaveChartMenuItem_Click);
			// 
			// 銘柄リストToolStripMenuItem
			// 
			this.銘柄リストToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.リスト呼出ToolStripMenuItem,
									this.リスト編集ToolStripMenuItem});
			this.銘柄リストToolStripMenuItem.Name = "銘柄リストToolStripMenuItem";
			this.銘柄リストToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.銘柄リストToolStripMenuItem.Text = "銘柄リスト";
			// 
			// リスト呼出ToolStripMenuItem
			// 
			this.リスト呼出ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.MainListCallMenu,
									this.MyListCallMenu});
			this.リスト呼出ToolStripMenuItem.Name = "リスト呼出ToolStripMenuItem";
			this.リスト呼出ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.リスト呼出ToolStripMenuItem.Text = "リスト呼出";
			// 
			// MainListCallMenu
			// 
			this.MainListCallMenu.Name = "MainListCallMenu";
			this.MainListCallMenu.Size = new System.Drawing.Size(120, 22);
			this.MainListCallMenu.Text = "メインリスト";
			this.MainListCallMenu.Click += new System.EventHandler(this.MainListCallMenu_Click);
			// 
			// MyListCallMenu
			// 
			this.MyListCallMenu.Name = "MyListCallMenu";
			this.MyListCallMenu.Size = new System.Drawing.Size(120, 22);
			this.MyListCallMenu.Text = "マイリスト";
			this.MyListCallMenu.Click += new System.EventHandler(this.MyListCallMenu_Click);
			// 
			// リスト編集ToolStripMenuItem
			// 
			this.リスト編集ToolStripMenuItem.Name = "リスト編集ToolStripMenuItem";
			this.リスト編集ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.リスト編集ToolStripMenuItem.Text = "リスト編集";
			this.リスト編集ToolStripMenuItem.Click += new System.EventHandler(this.ListEditMenu_Click);
			// 
			// 日付リストToolStripMenuItem
			// 
			this.日付リストToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.リスト表示ToolStripMenuItem,
									this.リスト編集ToolStripMenuItem1});
			this.日付リストToolStripMenuItem.Enabled = false;
			this.日付リストToolStripMenuItem.Name = "日付リストToolStripMenuItem";
			this.日付リストToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
			this.日付リストToolStripMenuItem.Text = "イベントリスト";
			// 
			// リスト表示ToolStripMenuItem
			// 
			this.リスト表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.事件１ToolStripMenuItem});
			this.リスト表示ToolStripMenuItem.Name = "リスト表示ToolStripMenuItem";
			this.リスト表示ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.リスト表示ToolStripMenuItem.Text = "リスト呼出";
			// 
			// 事件１ToolStripMenuItem
			// 
			this.事件１ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.menuCmbEvent1});
			this.事件１ToolStripMenuItem.Name = "事件１ToolStripMenuItem";
			this.事件１ToolStripMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
			this.事件１ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.事件１ToolStripMenuItem.Text = "その時株価は？";
			this.事件１ToolStripMenuItem.Click += new System.EventHandler(this.Event1MenuItem_Click);
			// 
			// menuCmbEvent1
			// 
			this.menuCmbEvent1.DropDownWidth = 200;
			this.menuCmbEvent1.Items.AddRange(new object[] {
									"2001/09/11,９１１・アメリカ同時多発テロ",
									"2005/09/11,郵政民営化選挙",
									"2008/09/15,リーマン・ショック",
									"2009/11/27,ドバイショック"});
			this.menuCmbEvent1.Name = "menuCmbEvent1";
			this.menuCmbEvent1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.menuCmbEvent1.Size = new System.Drawing.Size(121, 20);
			this.menuCmbEvent1.Sorted = true;
			this.menuCmbEvent1.Text = "2008/09/15,リーマン・ショック";
			this.menuCmbEvent1.SelectedIndexChanged += new System.EventHandler(this.menuCmbEvent1_SelectedIndexChanged);
			// 
			// リスト編集ToolStripMenuItem1
			// 
			this.リスト編集ToolStripMenuItem1.Enabled = false;
			this.リスト編集ToolStripMenuItem1.Name = "リスト編集ToolStripMenuItem1";
			this.リスト編集ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.リスト編集ToolStripMenuItem1.Text = "リスト編集";
			// 
			// オプションToolStripMenuItem
			// 
			this.オプションToolStripMenuItem.Enabled = false;
			this.オプションToolStripMenuItem.Name = "オプションToolStripMenuItem";
			this.オプションToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.オプションToolStripMenuItem.Text = "オプション";
			// 
			// ヘルプToolStripMenuItem
			// 
			this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.ヘルプToolStripMenuItem1,
									this.VersionMenuItem});
			this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
			this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.ヘルプToolStripMenuItem.Text = "ヘルプ";
			// 
			// ヘルプToolStripMenuItem1
			// 
			this.ヘルプToolStripMenuItem1.Name = "ヘルプToolStripMenuItem1";
			this.ヘルプToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
			this.ヘルプToolStripMenuItem1.Text = "ヘルプ";
			// 
			// VersionMenuItem
			// 
			this.VersionMenuItem.Name = "VersionMenuItem";
			this.VersionMenuItem.Size = new System.Drawing.Size(139, 22);
			this.VersionMenuItem.Text = "バージョン情報";
			this.VersionMenuItem.Click += new System.EventHandler(this.VersionMenuItem_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(536, 424);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 12);
			this.label1.TabIndex = 41;
			this.label1.Text = "X:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(536, 448);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(12, 12);
			this.label2.TabIndex = 42;
			this.label2.Text = "Y";
			// 
			// checkTransparentBox
			// 
			this.checkTransparentBox.AutoSize = true;
			this.checkTransparentBox.Location = new System.Drawing.Point(696, 216);
			this.checkTransparentBox.Name = "checkTransparentBox";
			this.checkTransparentBox.Size = new System.Drawing.Size(60, 16);
			this.checkTransparentBox.TabIndex = 43;
			this.checkTransparentBox.Text = "透明化";
			this.checkTransparentBox.UseVisualStyleBackColor = true;
			this.checkTransparentBox.CheckedChanged += new System.EventHandler(this.checkTransparentBox_CheckedChanged);
			// 
			// btnConfirmSearch
			// 
			this.btnConfirmSearch.Location = new System.Drawing.Point(816, 296);
			this.btnConfirmSearch.Name = "btnConfirmSearch";
			this.btnConfirmSearch.Size = new System.Drawing.Size(80, 23);
			this.btnConfirmSearch.TabIndex = 44;
			this.btnConfirmSearch.Text = "検索確定";
			this.btnConfirmSearch.UseVisualStyleBackColor = true;
			this.btnConfirmSearch.Click += new System.EventHandler(this.btnConfirmSearch_Click);
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new System.Drawing.Point(712, 256);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(29, 12);
			this.linkLabel2.TabIndex = 47;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "URL:";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// txtUrl
			// 
			this.txtUrl.Location = new System.Drawing.Point(808, 249);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.ReadOnly = true;
			this.txtUrl.Size = new System.Drawing.Size(136, 19);
			this.txtUrl.TabIndex = 48;
			this.txtUrl.Visible = false;
			this.txtUrl.TextChanged += new System.EventHandler(this.txtUrl_TextChanged);
			// 
			// checkUSBox
			// 
			this.checkUSBox.AutoSize = true;
			this.checkUSBox.Enabled = false;
			this.checkUSBox.Location = new System.Drawing.Point(864, 178);
			this.checkUSBox.Name = "checkUSBox";
			this.checkUSBox.Size = new System.Drawing.Size(39, 16);
			this.checkUSBox.TabIndex = 50;
			this.checkUSBox.Text = "US";
			this.checkUSBox.UseVisualStyleBackColor = true;
			// 
			// checkHKBox
			// 
			this.checkHKBox.AutoSize = true;
			this.checkHKBox.Enabled = false;
			this.checkHKBox.Location = new System.Drawing.Point(865, 215);
			this.checkHKBox.Name = "checkHKBox";
			this.checkHKBox.Size = new System.Drawing.Size(39, 16);
			this.checkHKBox.TabIndex = 51;
			this.checkHKBox.Text = "HK";
			this.checkHKBox.UseVisualStyleBackColor = true;
			// 
			// checkSZBox
			// 
			this.checkSZBox.AutoSize = true;
			this.checkSZBox.Enabled = false;
			this.checkSZBox.Location = new System.Drawing.Point(910, 215);
			this.checkSZBox.Name = "checkSZBox";
			this.checkSZBox.Size = new System.Drawing.Size(38, 16);
			this.checkSZBox.TabIndex = 52;
			this.checkSZBox.Text = "SZ";
			this.checkSZBox.UseVisualStyleBackColor = true;
			// 
			// WebGraphForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.ClientSize = new System.Drawing.Size(972, 713);
			this.Controls.Add(this.checkSZBox);
			this.Controls.Add(this.checkHKBox);
			this.Controls.Add(this.checkUSBox);
			this.Controls.Add(this.txtUrl);
			this.Controls.Add(this.linkLabel2);
			this.Controls.Add(this.btnConfirmSearch);
			this.Controls.Add(this.checkTransparentBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dtpDateTo);
			this.Controls.Add(this.cmbTerm);
			this.Controls.Add(this.lblGraph);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.btnSearchCode);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.txtMarket);
			this.Controls.Add(this.txtUnit);
			this.Controls.Add(this.txtCompany);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.cmbCode);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.chart1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "WebGraphForm";
			this.Text = "WebGraph 飛天";
			this.Load += new System.EventHandler(this.WebGraphForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
