/*
 * Modal dialog for editing MySQL connection settings. The four public properties read and write
 * the text boxes directly, so constructor values appear in the fields and the caller reads back
 * whatever the user typed after the dialog closes. The test button builds a connection string with
 * QueryBuilder, opens and closes a MySqlConnection, and shows OK or the exception message. The OK
 * handler closes the dialog only when server, user and password are all non-empty. Enter and
 * Escape map to OK and Cancel through AcceptButton and CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gallerex.Sdk.Data;
using MySql.Data.MySqlClient;
using Gallerex.Sdk.Message;
using Gallerex.Sdk.Rdb;

namespace Gallerex.Sdk.Forms
{
    public class FormDBConnection : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.GroupBox groupBox_Connection;
        private System.Windows.Forms.TextBox textBox_TestResult;
        private System.Windows.Forms.Button button_ConnectionTest;
        private System.Windows.Forms.TextBox textBox_Server;
        private System.Windows.Forms.TextBox textBox_User;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_User;
        private System.Windows.Forms.Label label_Server;
        private System.Windows.Forms.Label label_DatabaseName;
        private System.Windows.Forms.TextBox textBox_DatabaseName;

        public FormDBConnection(string server, string user, string password, string databaseName)
        {
            // Must run before the property setters, which write into text boxes that are created
            // here.
            InitializeComponent();

            Server = server;
            User = user;
            Password = password;
            DatabaseName = databaseName;
        }

        public string Server
        {
            get
            {
                return this.textBox_Server.Text;
            }

            set
            {
                this.textBox_Server.Text = value;
            }
        }

        public string User
        {
            get
            {
                return this.textBox_User.Text;
            }

            set
            {
                this.textBox_User.Text = value;
            }
        }

        public string Password
        {
            get
            {
                return this.textBox_Password.Text;
            }

            set
            {
                this.textBox_Password.Text = value;
            }
        }

        public string DatabaseName
        {
            get
            {
                return this.textBox_DatabaseName.Text;
            }

            set
            {
                this.textBox_DatabaseName.Text = value;
            }
        }

        private void button_ConnectionTest_Click(object sender, EventArgs e)
        {
            textBox_TestResult.Text = "";

            try
            {
                string connectString = QueryBuilder.MakeConnectString(Server, User, Password, DatabaseName);
                MySqlConnection connection = new MySqlConnection(connectString);

                // Opening and closing at once is the whole test; any failure, including a
                // malformed connection string, lands in the catch.
                connection.Open();
                connection.Close();

                textBox_TestResult.Text = "OK";
            }
            catch(Exception ex)
            {
                // The exception message is shown as is in the read-only result box.
                textBox_TestResult.Text = String.Format("ERROR : {0}", ex.Message);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The database name is not checked, so an empty one is accepted.
            if ((Server == null) ||
                (Server.Length <= 0) ||
                (User == null) ||
                (User.Length <= 0) ||
                (Password == null) ||
                (Password.Length <= 0))
            {
                String message = ToolMessageContainer.Instance.GetMessage(ToolMessageCode.DB_CONNECTION_MISSING_FIELD);
                MessageBox.Show(message, ToolDataContainer.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // button_OK carries no DialogResult of its own, so setting None here keeps the
                // dialog open for correction.
                this.DialogResult = DialogResult.None;

                return;
            }

            // On a modal form, setting DialogResult closes it and returns OK to the caller of
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_Connection = new System.Windows.Forms.GroupBox();
            this.label_DatabaseName = new System.Windows.Forms.Label();
            this.textBox_DatabaseName = new System.Windows.Forms.TextBox();
            this.textBox_TestResult = new System.Windows.Forms.TextBox();
            this.button_ConnectionTest = new System.Windows.Forms.Button();
            this.textBox_Server = new System.Windows.Forms.TextBox();
            this.textBox_User = new System.Windows.Forms.TextBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.label_User = new System.Windows.Forms.Label();
            this.label_Server = new System.Windows.Forms.Label();
            this.groupBox_Connection.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(137, 170);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(74, 23);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(57, 170);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(74, 23);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // groupBox_Connection
            // 
            this.groupBox_Connection.Controls.Add(this.label_DatabaseName);
            this.groupBox_Connection.Controls.Add(this.textBox_DatabaseName);
            this.groupBox_Connection.Controls.Add(this.textBox_TestResult);
            this.groupBox_Connection.Controls.Add(this.button_ConnectionTest);
            this.groupBox_Connection.Controls.Add(this.textBox_Server);
            this.groupBox_Connection.Controls.Add(this.textBox_User);
            this.groupBox_Connection.Controls.Add(this.textBox_Password);
            this.groupBox_Connection.Controls.Add(this.label_Password);
            this.groupBox_Connection.Controls.Add(this.label_User);
            this.groupBox_Connection.Controls.Add(this.label_Server);
            this.groupBox_Connection.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Connection.Name = "groupBox_Connection";
            this.groupBox_Connection.Size = new System.Drawing.Size(249, 152);
            this.groupBox_Connection.TabIndex = 5;
            this.groupBox_Connection.TabStop = false;
            this.groupBox_Connection.Text = "接続";
            // 
            // label_DatabaseName
            // 
            this.label_DatabaseName.AutoSize = true;
            this.label_DatabaseName.Location = new System.Drawing.Point(6, 46);
            this.label_DatabaseName.Name = "label_DatabaseName";
            this.label_DatabaseName.Size = new System.Drawing.Size(62, 12);
            this.label_DatabaseName.TabIndex = 7;
            this.label_DatabaseName.Text = "データベース";
            // 
            // textBox_DatabaseName
            // 
            this.textBox_DatabaseName.Location = new System.Drawing.Point(74, 43);
            this.textBox_DatabaseName.Name = "textBox_DatabaseName";
            this.textBox_DatabaseName.Size = new System.Drawing.Size(167, 19);
            this.textBox_DatabaseName.TabIndex = 1;
            // 
            // textBox_TestResult
            // 
            this.textBox_TestResult.Location = new System.Drawing.Point(86, 121);
            this.textBox_TestResult.Name = "textBox_TestResult";
            this.textBox_TestResult.ReadOnly = true;
            this.textBox_TestResult.Size = new System.Drawing.Size(154, 19);
            this.textBox_TestResult.TabIndex = 5;
            // 
            // button_ConnectionTest
            // 
            this.button_ConnectionTest.Location = new System.Drawing.Point(6, 120);
            this.button_ConnectionTest.Name = "button_ConnectionTest";
            this.button_ConnectionTest.Size = new System.Drawing.Size(63, 22);
            this.button_ConnectionTest.TabIndex = 4;
            this.button_ConnectionTest.Text = "接続テスト";
            this.button_ConnectionTest.UseVisualStyleBackColor = true;
            this.button_ConnectionTest.Click += new System.EventHandler(this.button_ConnectionTest_Click);
            // 
            // textBox_Server
            // 
            this.textBox_Server.Location = new System.Drawing.Point(74, 18);
            this.textBox_Server.Name = "textBox_Server";
            this.textBox_Server.Size = new System.Drawing.Size(167, 19);
            this.textBox_Server.TabIndex = 0;
            // 
            // textBox_User
            // 
            this.textBox_User.Location = new System.Drawing.Point(74, 68);
            this.textBox_User.Name = "textBox_User";
            this.textBox_User.Size = new System.Drawing.Size(167, 19);
            this.textBox_User.TabIndex = 2;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(74, 93);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new System.Drawing.Size(167, 19);
            this.textBox_Password.TabIndex = 3;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(6, 96);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(52, 12);
            this.label_Password.TabIndex = 2;
            this.label_Password.Text = "パスワード";
            // 
            // label_User
            // 
            this.label_User.AutoSize = true;
            this.label_User.Location = new System.Drawing.Point(6, 71);
            this.label_User.Name = "label_User";
            this.label_User.Size = new System.Drawing.Size(35, 12);
            this.label_User.TabIndex = 1;
            this.label_User.Text = "ユーザ";
            // 
            // label_Server
            // 
            this.label_Server.AutoSize = true;
            this.label_Server.Location = new System.Drawing.Point(6, 21);
            this.label_Server.Name = "label_Server";
            this.label_Server.Size = new System.Drawing.Size(35, 12);
            this.label_Server.TabIndex = 0;
            this.label_Server.Text = "サーバ";
            // 
            // FormDBConnection
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(267, 199);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Connection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormDBConnection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DB接続";
            this.groupBox_Connection.ResumeLayout(false);
            this.groupBox_Connection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
