/*
 * Collects a selection of table names plus namespace, mapping class prefix, config class name and
 * export folder settings. The caller fills the list with SetupCheckedListBox, may preset the text
 * fields through the string properties, shows the form modally and then reads the checked tables
 * and field values back. The OK handler validates the fields and sets DialogResult.OK only when
 * they pass, while the designer gives the Cancel button DialogResult.Cancel so it closes the form
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Gallerex.Sdk.Message;

namespace Gallerex.Sdk.Forms
{
	public partial class FormReverseEngineering : System.Windows.Forms.Form
	{
		public FormReverseEngineering()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Every name is added already checked, so by default all tables are selected; a second
        /// call appends to the list rather than replacing it.
        /// </summary>
        public void SetupCheckedListBox(List<string> tableNameList)
        {
            foreach (string tableName in tableNameList)
            {
                this.checkedListBox_TableList.Items.Add(tableName, true);
            }
        }

        private void button_CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox_TableList.Items.Count; i++)
            {
                this.checkedListBox_TableList.SetItemChecked(i, true);
            }
        }

        private void button_UncheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox_TableList.Items.Count; i++)
            {
                this.checkedListBox_TableList.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Builds a new list on each read from the checked items, in list order; the string cast
        /// holds because SetupCheckedListBox adds only strings.
        /// </summary>
        public List<string> ReverseEngineeringTableNameList
        {
            get
            {
                List<string> tableNameList = new List<string>();

                foreach (string tableName in this.checkedListBox_TableList.CheckedItems)
                {
                    tableNameList.Add(tableName);
                }
                return tableNameList;
            }
        }

        public string NameSpace
        {
            get { return this.textBox_Namespace.Text; }
            set { this.textBox_Namespace.Text = value; }
        }

        public string MappingClassPrefix
        {
            get { return this.textBox_MappingClass_Prefix.Text; }
            set { this.textBox_MappingClass_Prefix.Text = value; }
        }

        public string MappingConfigClassName
        {
            get { return this.textBox_MappingConfig_ClassName.Text; }
            set { this.textBox_MappingConfig_ClassName.Text = value; }
        }

        public string ExportDir
        {
            get { return this.textBox_ExportDir.Text; }
            set { this.textBox_ExportDir.Text = value; }
        }

		private void FormReverseEngineering_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens the folder picker at the current export path and writes the choice back only on
		/// OK, so cancelling keeps the typed path.
		/// </summary>
		private void button_MappingClass_ExportDir_Click(object sender, EventArgs e)
		{
			string description = ToolMessageContainer.Instance.GetMessage(ToolMessageCode.MSG_SELECT_EXPORT_DIR);
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = description;
				dialog.SelectedPath = this.ExportDir;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					this.ExportDir = dialog.SelectedPath;
				}
			}
		}

		/// <summary>
		/// The OK button has no DialogResult of its own, so the form closes only when this handler
		/// sets one.
		/// </summary>
		private void button_OK_Click(object sender, EventArgs e)
		{
			string message = null;

			// Only the first failing check sets the message; the prefix and config class name may
			// be left empty.
			if (message == null && string.IsNullOrEmpty(this.NameSpace))
			{
				message = ToolMessageContainer.Instance.GetMessage(ToolMessageCode.REVERSE_ENGINEERING_MISSING_FIELD);
			}
			if (message == null && string.IsNullOrEmpty(this.ExportDir))
			{
				message = ToolMessageContainer.Instance.GetMessage(ToolMessageCode.REVERSE_ENGINEERING_MISSING_FIELD);
			}

			if (message != null)
			{
				MessageBox.Show(message, ToolDataContainer.ToolName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// None keeps the modal dialog open so the user can fill in the missing field.
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
