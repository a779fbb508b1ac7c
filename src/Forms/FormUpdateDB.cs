/*
 * Lets the user choose which data types to update, with an optional free-text comment, and asks
 * for confirmation before closing. SetupCheckedListBox shows each data name and records its list
 * index in typeDictionary, which UpdateTableTypeList later uses to turn the checked indices back
 * into types.
 */
using Gallerex.Sdk.Message;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace Gallerex.Sdk.Forms
{
	public partial class FormUpdateDB : System.Windows.Forms.Form
	{
        /// <summary>
        /// Maps a list box index to the Type shown there; this holds only while items are appended
        /// and never sorted or removed, since indices must not shift.
        /// </summary>
        private Dictionary<int, Type> typeDictionary = new Dictionary<int, Type>();

        public FormUpdateDB()
        {
            InitializeComponent();
        }

        public void SetupCheckedListBox(Dictionary<Type, string> dataNameDictionary)
        {
            foreach (KeyValuePair<Type, string> kv in dataNameDictionary)
            {
                Type type = kv.Key;
                string dataName = kv.Value;

                // Items.Add returns the new item's index, so a second call keeps adding fresh keys
                // after the existing ones.
                int i = this.checkedListBox_TableList.Items.Add(dataName, true);

                this.typeDictionary.Add(i, type);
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
        /// The designer starts this box checked and disabled, so the user cannot clear it.
        /// </summary>
        public bool IsRemoveRecord
        {
            get { return this.checkBox_AllDelete.Checked; }
        }

        public List<Type> UpdateTableTypeList
        {
            get
            {
                List<Type> typeList = new List<Type>();

                foreach (int i in this.checkedListBox_TableList.CheckedIndices)
                {
                    Type type = this.typeDictionary[i];
                    typeList.Add(type);
                }
                return typeList;
            }
        }

        public string Comment
        {
            get { return this.textBox_Comment.Text; }
        }
    
        private void button_OK_Click(object sender, EventArgs e)
        {
            string caption = ToolMessageContainer.Instance.GetMessage(ToolMessageCode.TITLE_UPDATE_DB);
            string message = ToolMessageContainer.Instance.GetMessage(ToolMessageCode.CONFIRM_UPDATE_DB);
            // Yes closes with OK, No closes with Cancel, and Cancel leaves DialogResult untouched
            // so the form stays open for further changes.
            DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else if (result == DialogResult.No)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
	}
}
