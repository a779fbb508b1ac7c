using Gallerex.Sdk.Message;

namespace Gallerex.Sdk.Forms
{
    public partial class FormReverseEngineering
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
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.checkedListBox_TableList = new System.Windows.Forms.CheckedListBox();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.button_UncheckAll = new System.Windows.Forms.Button();
            this.button_CheckAll = new System.Windows.Forms.Button();
            this.groupBox_MappingClass = new System.Windows.Forms.GroupBox();
            this.textBox_MappingConfig_ClassName = new System.Windows.Forms.TextBox();
            this.label_MappingConfig_ClassName = new System.Windows.Forms.Label();
            this.label_ExportDir = new System.Windows.Forms.Label();
            this.button_MappingClass_ExportDir = new System.Windows.Forms.Button();
            this.textBox_ExportDir = new System.Windows.Forms.TextBox();
            this.label_MappingClass_Prefix = new System.Windows.Forms.Label();
            this.textBox_MappingClass_Prefix = new System.Windows.Forms.TextBox();
            this.textBox_Namespace = new System.Windows.Forms.TextBox();
            this.label_Namespace = new System.Windows.Forms.Label();
            this.groupBox.SuspendLayout();
            this.groupBox_MappingClass.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(285, 443);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(81, 27);
            this.button_Cancel.TabIndex = 12;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(198, 443);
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
            this.checkedListBox_TableList.MultiColumn = true;
            this.checkedListBox_TableList.Name = "checkedListBox_TableList";
            this.checkedListBox_TableList.Size = new System.Drawing.Size(504, 242);
            this.checkedListBox_TableList.TabIndex = 4;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.button_UncheckAll);
            this.groupBox.Controls.Add(this.button_CheckAll);
            this.groupBox.Controls.Add(this.checkedListBox_TableList);
            this.groupBox.Location = new System.Drawing.Point(12, 140);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(510, 297);
            this.groupBox.TabIndex = 14;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "リバースエンジニアリングするテーブルを選択";
            // 
            // button_UncheckAll
            // 
            this.button_UncheckAll.Location = new System.Drawing.Point(87, 263);
            this.button_UncheckAll.Name = "button_UncheckAll";
            this.button_UncheckAll.Size = new System.Drawing.Size(135, 23);
            this.button_UncheckAll.TabIndex = 11;
            this.button_UncheckAll.Text = "すべてのチェックをはずす";
            this.button_UncheckAll.UseVisualStyleBackColor = true;
            this.button_UncheckAll.Click += new System.EventHandler(this.button_UncheckAll_Click);
            // 
            // button_CheckAll
            // 
            this.button_CheckAll.Location = new System.Drawing.Point(6, 263);
            this.button_CheckAll.Name = "button_CheckAll";
            this.button_CheckAll.Size = new System.Drawing.Size(75, 23);
            this.button_CheckAll.TabIndex = 10;
            this.button_CheckAll.Text = "すべてチェック";
            this.button_CheckAll.UseVisualStyleBackColor = true;
            this.button_CheckAll.Click += new System.EventHandler(this.button_CheckAll_Click);
            // 
            // groupBox_MappingClass
            // 
            this.groupBox_MappingClass.Controls.Add(this.textBox_MappingConfig_ClassName);
            this.groupBox_MappingClass.Controls.Add(this.label_MappingConfig_ClassName);
            this.groupBox_MappingClass.Controls.Add(this.label_ExportDir);
            this.groupBox_MappingClass.Controls.Add(this.button_MappingClass_ExportDir);
            this.groupBox_MappingClass.Controls.Add(this.textBox_ExportDir);
            this.groupBox_MappingClass.Controls.Add(this.label_MappingClass_Prefix);
            this.groupBox_MappingClass.Controls.Add(this.textBox_MappingClass_Prefix);
            this.groupBox_MappingClass.Controls.Add(this.textBox_Namespace);
            this.groupBox_MappingClass.Controls.Add(this.label_Namespace);
            this.groupBox_MappingClass.Location = new System.Drawing.Point(12, 12);
            this.groupBox_MappingClass.Name = "groupBox_MappingClass";
            this.groupBox_MappingClass.Size = new System.Drawing.Size(510, 122);
            this.groupBox_MappingClass.TabIndex = 15;
            this.groupBox_MappingClass.TabStop = false;
            this.groupBox_MappingClass.Text = "マッピングクラス";
            // 
            // textBox_MappingConfig_ClassName
            // 
            this.textBox_MappingConfig_ClassName.Location = new System.Drawing.Point(142, 68);
            this.textBox_MappingConfig_ClassName.Name = "textBox_MappingConfig_ClassName";
            this.textBox_MappingConfig_ClassName.Size = new System.Drawing.Size(359, 19);
            this.textBox_MappingConfig_ClassName.TabIndex = 19;
            // 
            // label_MappingConfig_ClassName
            // 
            this.label_MappingConfig_ClassName.AutoSize = true;
            this.label_MappingConfig_ClassName.Location = new System.Drawing.Point(6, 73);
            this.label_MappingConfig_ClassName.Name = "label_MappingConfig_ClassName";
            this.label_MappingConfig_ClassName.Size = new System.Drawing.Size(126, 12);
            this.label_MappingConfig_ClassName.TabIndex = 18;
            this.label_MappingConfig_ClassName.Text = "マッピングコンフィグクラス名";
            // 
            // label_ExportDir
            // 
            this.label_ExportDir.AutoSize = true;
            this.label_ExportDir.Location = new System.Drawing.Point(6, 98);
            this.label_ExportDir.Name = "label_ExportDir";
            this.label_ExportDir.Size = new System.Drawing.Size(71, 12);
            this.label_ExportDir.TabIndex = 17;
            this.label_ExportDir.Text = "エクスポート先";
            // 
            // button_MappingClass_ExportDir
            // 
            this.button_MappingClass_ExportDir.Location = new System.Drawing.Point(470, 93);
            this.button_MappingClass_ExportDir.Name = "button_MappingClass_ExportDir";
            this.button_MappingClass_ExportDir.Size = new System.Drawing.Size(31, 23);
            this.button_MappingClass_ExportDir.TabIndex = 16;
            this.button_MappingClass_ExportDir.Text = "...";
            this.button_MappingClass_ExportDir.UseVisualStyleBackColor = true;
            this.button_MappingClass_ExportDir.Click += new System.EventHandler(this.button_MappingClass_ExportDir_Click);
            // 
            // textBox_ExportDir
            // 
            this.textBox_ExportDir.Location = new System.Drawing.Point(142, 95);
            this.textBox_ExportDir.Name = "textBox_ExportDir";
            this.textBox_ExportDir.Size = new System.Drawing.Size(322, 19);
            this.textBox_ExportDir.TabIndex = 4;
            // 
            // label_MappingClass_Prefix
            // 
            this.label_MappingClass_Prefix.AutoSize = true;
            this.label_MappingClass_Prefix.Location = new System.Drawing.Point(6, 46);
            this.label_MappingClass_Prefix.Name = "label_MappingClass_Prefix";
            this.label_MappingClass_Prefix.Size = new System.Drawing.Size(130, 12);
            this.label_MappingClass_Prefix.TabIndex = 3;
            this.label_MappingClass_Prefix.Text = "マッピングクラスプレフィックス";
            // 
            // textBox_MappingClass_Prefix
            // 
            this.textBox_MappingClass_Prefix.Location = new System.Drawing.Point(142, 43);
            this.textBox_MappingClass_Prefix.Name = "textBox_MappingClass_Prefix";
            this.textBox_MappingClass_Prefix.Size = new System.Drawing.Size(359, 19);
            this.textBox_MappingClass_Prefix.TabIndex = 2;
            // 
            // textBox_Namespace
            // 
            this.textBox_Namespace.Location = new System.Drawing.Point(142, 18);
            this.textBox_Namespace.Name = "textBox_Namespace";
            this.textBox_Namespace.Size = new System.Drawing.Size(359, 19);
            this.textBox_Namespace.TabIndex = 1;
            // 
            // label_Namespace
            // 
            this.label_Namespace.AutoSize = true;
            this.label_Namespace.Location = new System.Drawing.Point(6, 21);
            this.label_Namespace.Name = "label_Namespace";
            this.label_Namespace.Size = new System.Drawing.Size(62, 12);
            this.label_Namespace.TabIndex = 0;
            this.label_Namespace.Text = "namespace";
            // 
            // FormReverseEngineering
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(527, 471);
            this.Controls.Add(this.groupBox_MappingClass);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormReverseEngineering";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "リバースエンジニアリング";
            this.Load += new System.EventHandler(this.FormReverseEngineering_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox_MappingClass.ResumeLayout(false);
            this.groupBox_MappingClass.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.CheckedListBox checkedListBox_TableList;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Button button_UncheckAll;
        private System.Windows.Forms.Button button_CheckAll;
        private System.Windows.Forms.GroupBox groupBox_MappingClass;
        private System.Windows.Forms.Label label_ExportDir;
        private System.Windows.Forms.Button button_MappingClass_ExportDir;
        private System.Windows.Forms.TextBox textBox_ExportDir;
        private System.Windows.Forms.Label label_MappingClass_Prefix;
        private System.Windows.Forms.TextBox textBox_MappingClass_Prefix;
        private System.Windows.Forms.TextBox textBox_Namespace;
        private System.Windows.Forms.Label label_Namespace;
        private System.Windows.Forms.TextBox textBox_MappingConfig_ClassName;
        private System.Windows.Forms.Label label_MappingConfig_ClassName;
    }
}
