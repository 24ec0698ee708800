/*
 * A dialog for entering an application's name and web address, used both to add a new entry and to
 * edit an existing one. The parameterless constructor opens it in add mode; the two-argument
 * constructor switches it to edit mode and keeps the original values. On confirm, the typed
 * values, the original values and the mode flag go to whoever subscribed to OnAddNav. The dialog
 * closes only if that handler returns true.
 */
using System;
using DevExpress.XtraEditors;

namespace SydeTix
{
	public class Frm_APPSetting : DevExpress.XtraEditors.XtraForm
	{
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Backing delegate for OnAddNav; it stays null until a handler subscribes.
		/// </summary>
		private Frm_APPSetting.AddNav g;
        private DevExpress.XtraEditors.SimpleButton sBtnAdd;
		private DevExpress.XtraEditors.SimpleButton sBtnClose;
		/// <summary>
		/// Set only by the two-argument constructor; it decides which old values and flag the
		/// handler receives.
		/// </summary>
		private bool IsModify = false;
		private string oldTitle = null;
		private string oldUrl = null;
		public event Frm_APPSetting.AddNav OnAddNav
		{
			// Synchronized makes add and remove lock on this form instance, so concurrent
			// subscriptions cannot overwrite each other's combined delegate.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				g = (Frm_APPSetting.AddNav)Delegate.Combine(g, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				g = (Frm_APPSetting.AddNav)Delegate.Remove(g, value);
			}
		}
		private System.ComponentModel.IContainer components = null;
		public Frm_APPSetting()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// Chains to the parameterless constructor first so the text boxes exist before they are
		/// filled. The original title and url are kept so the handler can find the entry being
		/// replaced.
		/// </summary>
		public Frm_APPSetting(string title, string url):this()
		{
			IsModify = true;
			oldTitle = title;
			oldUrl = url;
			textBox1.Text = oldTitle;
			textBox2.Text = oldUrl;
			this.Text = "修改应用";
			this.sBtnAdd.Text = "修改(&M)";
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Trimming is used only for the emptiness check; handlers receive the untrimmed text.
			if(string.IsNullOrEmpty(this.textBox1.Text.Trim()))
			{
				System.Windows.Forms.MessageBox.Show("请输入应用名称！","提示");
			}
			else if(string.IsNullOrEmpty(this.textBox2.Text.Trim()))
			{
				System.Windows.Forms.MessageBox.Show("请输入应用网址！","提示");
			}
			else
			{
				if(IsModify)
				{
					// With no subscriber, clicking does nothing and the form stays open.
					if(g != null)
					{
						// With several handlers, invoking the delegate returns only the last
						// handler's result. A false result keeps the dialog open so the user can
						// correct the input.
						if(g(this.textBox1.Text, this.textBox2.Text , oldTitle , oldUrl , true))
						{
							this.Close();
						}
					}
				}
				else
				{
					if(g != null)
					{
						// Add mode sends empty old values and false.
						if(g(this.textBox1.Text, this.textBox2.Text , "" , "" , false))
						{
							this.Close();
						}
					}
				}
			}
		}
		public delegate bool AddNav(string title, string url ,string oldt , string oldu , bool ism);

		private void sBtnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_APPSetting));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.sBtnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(85, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(342, 21);
            this.textBox1.TabIndex = 1;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(85, 57);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(342, 56);
            this.textBox2.TabIndex = 2;
            this.textBox2.Text = "http://";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "应用名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "应用网址：";
            // 
            // sBtnAdd
            // 
            this.sBtnAdd.Location = new System.Drawing.Point(252, 132);
            this.sBtnAdd.Name = "sBtnAdd";
            this.sBtnAdd.Size = new System.Drawing.Size(75, 23);
            this.sBtnAdd.TabIndex = 5;
            this.sBtnAdd.Text = "添加(&A)";
            this.sBtnAdd.Click += new System.EventHandler(this.button1_Click);
            // 
            // sBtnClose
            // 
            this.sBtnClose.Location = new System.Drawing.Point(352, 132);
            this.sBtnClose.Name = "sBtnClose";
            this.sBtnClose.Size = new System.Drawing.Size(75, 23);
            this.sBtnClose.TabIndex = 6;
            this.sBtnClose.Text = "关闭(&C)";
            this.sBtnClose.Click += new System.EventHandler(this.sBtnClose_Click);
            // 
            // Frm_APPSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 163);
            this.Controls.Add(this.sBtnClose);
            this.Controls.Add(this.sBtnAdd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Frm_APPSetting";
            this.Text = "添加应用";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
