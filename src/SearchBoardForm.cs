using System;
using System.IO;
using System.Windows.Forms;

namespace WebGraph
{
	/// <summary>
	/// Code search board: lists the ASKL.tcsv lines that hold a keyword, with their six fields
	/// joined by tabs, for 検索確定 on the main form to read.
	/// </summary>
	public class SearchBoardForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtKeyword;
		private System.Windows.Forms.Button btnSearch;
		public System.Windows.Forms.ListBox lstboxCodeSearch;

		static SearchBoardForm _instance;
		// The one board; a new one is made when there is none or the last one was closed.
		public static SearchBoardForm Instance
		{
			get {
				if (_instance == null || _instance.IsDisposed)
				{
					_instance = new SearchBoardForm();
				}
				return _instance;
			}
		}

		public SearchBoardForm()
		{
			InitializeComponent();
		}

		void btnSearch_Click(object sender, EventArgs e)
		{
			lstboxCodeSearch.Items.Clear();
			// Read as WebGraphForm_Load reads it: six comma fields a line.
			StreamReader sr = new StreamReader("ASKL.tcsv", System.Text.Encoding.Default);
			while (sr.EndOfStream == false)
			{
				string[] values = sr.ReadLine().Split(',');
				if (values[0].Contains(txtKeyword.Text) || values[1].Contains(txtKeyword.Text) || values[2].Contains(txtKeyword.Text))
				{
					lstboxCodeSearch.Items.Add(string.Join("\t", values, 0, 6));
				}
			}
			sr.Close();
		}

		void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtKeyword = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.lstboxCodeSearch = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "キーワード";
			// 
			// txtKeyword
			// 
			this.txtKeyword.Location = new System.Drawing.Point(88, 12);
			this.txtKeyword.Name = "txtKeyword";
			this.txtKeyword.Size = new System.Drawing.Size(200, 19);
			this.txtKeyword.TabIndex = 0;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(296, 10);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(72, 23);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "検索";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lstboxCodeSearch
			// 
			this.lstboxCodeSearch.FormattingEnabled = true;
			this.lstboxCodeSearch.HorizontalScrollbar = true;
			this.lstboxCodeSearch.Location = new System.Drawing.Point(12, 44);
			this.lstboxCodeSearch.Name = "lstboxCodeSearch";
			this.lstboxCodeSearch.Size = new System.Drawing.Size(536, 232);
			this.lstboxCodeSearch.TabIndex = 2;
			// 
			// SearchBoardForm
			// 
			this.AcceptButton = this.btnSearch;
			this.ClientSize = new System.Drawing.Size(560, 290);
			this.Controls.Add(this.lstboxCodeSearch);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtKeyword);
			this.Controls.Add(this.label1);
			this.Name = "SearchBoardForm";
			this.Text = "コード検索";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
