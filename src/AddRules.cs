/*
 * A small always-on-top dialog that lets the user type a signature and append it to the rules file
 * read by the scan. Pressing submit writes the text through the shared Global settings, then
 * either closes the dialog or clears the box for another entry. Cancel closes the dialog without
 * writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalveFen.ClearTrojan
{
    public class AddRules : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox rtb_AddRules;
        private System.Windows.Forms.Button btn_Submit;
        private System.Windows.Forms.Button btn_cancel;
        private System.ComponentModel.IContainer components = null;
        private Global global = new Global();
        private RulesManaged rules = new RulesManaged();

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.rtb_AddRules = new System.Windows.Forms.RichTextBox();
            this.btn_Submit = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "特征码：";
            this.rtb_AddRules.Location = new System.Drawing.Point(23, 24);
            this.rtb_AddRules.Name = "rtb_AddRules";
            this.rtb_AddRules.Size = new System.Drawing.Size(252, 72);
            this.rtb_AddRules.TabIndex = 1;
            this.rtb_AddRules.Text = "";
            this.btn_Submit.Location = new System.Drawing.Point(46, 102);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(75, 23);
            this.btn_Submit.TabIndex = 2;
            this.btn_Submit.Text = "确定";
            this.btn_Submit.UseVisualStyleBackColor = true;
            this.btn_Submit.Click += new System.EventHandler(this.btn_Submit_Click);
            this.btn_cancel.Location = new System.Drawing.Point(172, 102);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 129);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_Submit);
            this.Controls.Add(this.rtb_AddRules);
            this.Controls.Add(this.label1);
            this.Name = "AddRules";
            this.Text = "添加特证码";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AddRules()
        {
            this.InitializeComponent();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Submit_Click(object sender, EventArgs e)
        {
            // The rules file is read one line per rule, so the trailing CRLF ends this entry. If
            // the text holds line breaks, each of its lines becomes a separate rule, and empty
            // text adds an empty rule line.
            string contents = this.rtb_AddRules.Text + "\r\n";
            try
            {
                File.AppendAllText(this.global.ConfigPath, contents, this.global.GB2312);
                if (MessageBox.Show("添加成功！\n是否继续添加？", Global.FormTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    this.Close();
                }
                else
                {
                    // Clearing the box only starts the next entry, because the rule has already
                    // been written to the file.
                    this.rtb_AddRules.Text = "";
                }
            }
            catch (Exception exception)
            {
                // If the write fails, the dialog stays open with the typed text, so the user can
                // retry.
                MessageBox.Show(exception.Message);
            }
        }
    }
}
