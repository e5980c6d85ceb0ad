/*
 * Lets the user edit MyList1.csv as plain text: the constructor loads the whole file into a
 * multiline box, Save overwrites the file with the box and closes, and Cancel or Escape closes
 * without writing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WebGraph
{
	/// <summary>
	/// Editor for MyList1.csv, the list マイリスト reads: one entry per line.
	/// </summary>
	public class EditListForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtList;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		// Read and written in the encoding readFavoriteList uses.
		const string fileName = "MyList1.csv";

		public EditListForm()
		{
			InitializeComponent();
			// File.ReadAllText throws if the file is missing, so the form cannot open without it.
			txtList.Text = File.ReadAllText(fileName, System.Text.Encoding.Default);
		}

		void btnSave_Click(object sender, EventArgs e)
		{
			File.WriteAllText(fileName, txtList.Text, System.Text.Encoding.Default);
			Close();
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		void InitializeComponent()
		{
			this.txtList = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtList
			// 
			this.txtList.AcceptsReturn = true;
			this.txtList.Location = new System.Drawing.Point(12, 12);
			this.txtList.Multiline = true;
			this.txtList.Name = "txtList";
			this.txtList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtList.Size = new System.Drawing.Size(256, 280);
			this.txtList.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(112, 304);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(193, 304);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// EditListForm
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 339);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtList);
			this.Name = "EditListForm";
			this.Text = "リスト編集";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
