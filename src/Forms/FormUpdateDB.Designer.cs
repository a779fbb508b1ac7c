using Gallerex.Sdk.Message;
using System;

namespace Gallerex.Sdk.Forms
{
    public partial class FormUpdateDB
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.checkBox_AllDelete = new System.Windows.Forms.CheckBox();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.checkedListBox_TableList = new System.Windows.Forms.CheckedListBox();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.button_UncheckAll = new System.Windows.Forms.Button();
			this.button_CheckAll = new System.Windows.Forms.Button();
			this.textBox_Comment = new System.Windows.Forms.TextBox();
			this.groupBox_Comment = new System.Windows.Forms.GroupBox();
			this.groupBox.SuspendLayout();
			this.groupBox_Comment.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBox_AllDelete
			// 
			this.checkBox_AllDelete.AutoSize = true;
			this.checkBox_AllDelete.Checked = true;
			this.checkBox_AllDelete.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_AllDelete.Enabled = false;
			this.checkBox_AllDelete.Location = new System.Drawing.Point(6, 263);
			this.checkBox_AllDelete.Name = "checkBox_AllDelete";
			this.checkBox_AllDelete.Size = new System.Drawing.Size(183, 16);
			this.checkBox_AllDelete.TabIndex = 7;
			this.checkBox_AllDelete.Text = "DB上のデータを削除してから更新";
			this.checkBox_AllDelete.UseVisualStyleBackColor = true;
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(531, 293);
			this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(81, 27);
			this.button_Cancel.TabIndex = 12;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(444, 293);
			this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(81, 27);
			this.button_OK.TabIndex = 13;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// checkedListBox_TableList
			// 
			this.checkedListBox_TableList.CheckOnClick = true;
			this.checkedListBox_TableList.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkedListBox_TableList.FormattingEnabled = true;
			this.checkedListBox_TableList.Location = new System.Drawing.Point(3, 15);
			this.checkedListBox_TableList.Name = "checkedListBox_TableList";
			this.checkedListBox_TableList.Size = new System.Drawing.Size(290, 242);
			this.checkedListBox_TableList.TabIndex = 4;
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.button_UncheckAll);
			this.groupBox.Controls.Add(this.button_CheckAll);
			this.groupBox.Controls.Add(this.checkedListBox_TableList);
			this.groupBox.Controls.Add(this.checkBox_AllDelete);
			this.groupBox.Location = new System.Drawing.Point(12, 12);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(296, 316);
			this.groupBox.TabIndex = 14;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "更新するデータを選択";
			// 
			// button_UncheckAll
			// 
			this.button_UncheckAll.Location = new System.Drawing.Point(87, 285);
			this.button_UncheckAll.Name = "button_UncheckAll";
			this.button_UncheckAll.Size = new System.Drawing.Size(135, 23);
			this.button_UncheckAll.TabIndex = 11;
			this.button_UncheckAll.Text = "すべてのチェックをはずす";
			this.button_UncheckAll.UseVisualStyleBackColor = true;
			this.button_UncheckAll.Click += new System.EventHandler(this.button_UncheckAll_Click);
			// 
			// button_CheckAll
			// 
			this.button_CheckAll.Location = new System.Drawing.Point(6, 285);
			this.button_CheckAll.Name = "button_CheckAll";
			this.button_CheckAll.Size = new System.Drawing.Size(75, 23);
			this.button_CheckAll.TabIndex = 10;
			this.button_CheckAll.Text = "すべてチェック";
			this.button_CheckAll.UseVisualStyleBackColor = true;
			this.button_CheckAll.Click += new System.EventHandler(this.button_CheckAll_Click);
			// 
			// textBox_Comment
			// 
			this.textBox_Comment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox_Comment.Location = new System.Drawing.Point(3, 15);
			this.textBox_Comment.Multiline = true;
			this.textBox_Comment.Name = "textBox_Comment";
			this.textBox_Comment.Size = new System.Drawing.Size(298, 257);
			this.textBox_Comment.TabIndex = 10;
			// 
			// groupBox_Comment
			// 
			this.groupBox_Comment.Controls.Add(this.textBox_Comment);
			this.groupBox_Comment.Location = new System.Drawing.Point(314, 12);
			this.groupBox_Comment.Name = "groupBox_Comment";
			this.groupBox_Comment.Size = new System.Drawing.Size(304, 275);
			this.groupBox_Comment.TabIndex = 15;
			this.groupBox_Comment.TabStop = false;
			this.groupBox_Comment.Text = "コメント";
			// 
			// FormUpdateDB
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(624, 332);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.groupBox_Comment);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormUpdateDB";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DB更新";
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.groupBox_Comment.ResumeLayout(false);
			this.groupBox_Comment.PerformLayout();
			this.ResumeLayout(false);

        }

		#endregion

		private System.Windows.Forms.CheckBox checkBox_AllDelete;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.CheckedListBox checkedListBox_TableList;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.Button button_UncheckAll;
		private System.Windows.Forms.Button button_CheckAll;
		private System.Windows.Forms.TextBox textBox_Comment;
		private System.Windows.Forms.GroupBox groupBox_Comment;
    }
}
