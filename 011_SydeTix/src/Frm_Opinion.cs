/*
 * Displays one satisfaction feedback read-only: the sender's user name, the send time, and the
 * chosen answer checked among five radio buttons built in a loop, which the user cannot change.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SydeTix
{
	/// <summary>
	/// 满意度调查结果: who answered the survey, when, and which of the five answers he chose.
	/// </summary>
	public class Frm_Opinion : DevExpress.XtraEditors.XtraForm
	{
		private Label lblFrom;
		private Label lblTime;
		private GroupBox grpSatisfaction;
		private RadioButton[] rbSatisfaction;
		private SimpleButton sBtnClose;

		public Frm_Opinion(Model.SatisfactionFeedback feedback)
		{
			InitializeComponent();
			lblFrom.Text = "满意度发送者：" + feedback.From.User;
			lblTime.Text = "接收时间：" + feedback.SendDatetime;
			// The answers are listed in the order of SatisfactionType (很满意 = 0 ... 投诉 = 4).
			int answer = (int)feedback.Satisfaction;
			// A value outside 0..4 leaves every button unchecked.
			if (answer >= 0 && answer < rbSatisfaction.Length)
				rbSatisfaction[answer].Checked = true;
		}

		private void sBtnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			string[] answers = { "很满意", "满意", "差", "很差", "投诉" };
			this.lblFrom = new Label();
			this.lblTime = new Label();
			this.grpSatisfaction = new GroupBox();
			this.rbSatisfaction = new RadioButton[answers.Length];
			this.sBtnClose = new SimpleButton();
			this.SuspendLayout();
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(12, 15);
			this.lblFrom.Name = "lblFrom";
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(12, 40);
			this.lblTime.Name = "lblTime";
			this.grpSatisfaction.Location = new System.Drawing.Point(12, 65);
			this.grpSatisfaction.Name = "grpSatisfaction";
			this.grpSatisfaction.Size = new System.Drawing.Size(330, 55);
			this.grpSatisfaction.Text = "满意度";
			for (int i = 0; i < answers.Length; i++)
			{
				this.rbSatisfaction[i] = new RadioButton();
				this.rbSatisfaction[i].AutoCheck = false;
				this.rbSatisfaction[i].Location = new System.Drawing.Point(10 + i * 63, 22);
				this.rbSatisfaction[i].Size = new System.Drawing.Size(62, 20);
				this.rbSatisfaction[i].Text = answers[i];
				this.grpSatisfaction.Controls.Add(this.rbSatisfaction[i]);
			}
			this.sBtnClose.Location = new System.Drawing.Point(267, 130);
			this.sBtnClose.Name = "sBtnClose";
			this.sBtnClose.Size = new System.Drawing.Size(75, 23);
			this.sBtnClose.Text = "关闭(&C)";
			this.sBtnClose.Click += new EventHandler(this.sBtnClose_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(354, 163);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.grpSatisfaction);
			this.Controls.Add(this.sBtnClose);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "Frm_Opinion";
			this.Text = "满意度调查结果";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
