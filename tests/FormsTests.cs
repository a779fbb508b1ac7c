/*
 * Drives the two database dialogs through TestHelper, clicking their buttons and answering their
 * message boxes while each dialog is shown modally. Each dialog's callback runs inside its modal
 * loop, so the callback saves values into locals and the assertions check them after ShowDialog
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gallerex.Sdk;
using Gallerex.Sdk.Data;
using Gallerex.Sdk.Forms;
using Xunit;

public class FormsTests
{
    [Fact]
    public void UpdateDbDialogListsTheDataCheckedAndFollowsTheButtons()
    {
        FormUpdateDB form = new FormUpdateDB();
        // UpdateTableTypeList gives back both types in this order before any click, so every entry
        // starts checked.
        form.SetupCheckedListBox(new Dictionary<Type, string> { { typeof(DbItem), "品目" }, { typeof(DataMasterHistory), DataMasterHistory.DATA_NAME } });
        List<Type> listed = null;
        List<Type> noneChecked = null;
        List<Type> checkedAgain = null;

        TestHelper.ShowDialog(form, () =>
        {
            listed = form.UpdateTableTypeList;
            TestHelper.Click(form, "button_UncheckAll");
            noneChecked = form.UpdateTableTypeList;
            TestHelper.Click(form, "button_CheckAll");
            checkedAgain = form.UpdateTableTypeList;
            TestHelper.Find<TextBox>(form, "textBox_Comment").Text = "更新理由";
        });

        Assert.Equal(new[] { typeof(DbItem), typeof(DataMasterHistory) }, listed);
        Assert.Empty(noneChecked);
        Assert.Equal(listed, checkedAgain);
        Assert.Equal("更新理由", form.Comment);
        // Nothing here sets IsRemoveRecord, so this checks the value the dialog holds on its own.
        Assert.True(form.IsRemoveRecord);
    }

    [Fact]
    public void UpdateDbConfirmationCancelStaysAndYesCloses()
    {
        FormUpdateDB form = new FormUpdateDB();
        bool stayed = false;
        DialogResult result = DialogResult.None;

        // The first OK opens a box captioned DB更新, answered with Cancel, which leaves the dialog
        // open with no result. The second OK gets Yes and closes it with OK.
        List<string> captions = TestHelper.AnswerMessageBoxes(() => result = TestHelper.ShowDialog(form, () =>
        {
            TestHelper.Click(form, "button_OK");
            stayed = form.Visible && form.DialogResult == DialogResult.None;
            TestHelper.Click(form, "button_OK");
        }), "Cancel", "Yes");

        Assert.Equal(new[] { "DB更新", "DB更新" }, captions);
        Assert.True(stayed);
        Assert.Equal(DialogResult.OK, result);
    }

    [Fact]
    public void ReverseEngineeringDialogFollowsTheChecksAndNeedsTheNamespace()
    {
        // The message box the dialog shows takes this tool name as its caption.
        ToolDataContainer.ToolName = "RE tool";
        FormReverseEngineering form = new FormReverseEngineering();
        form.SetupCheckedListBox(new List<string> { "item", "price" });
        form.ExportDir = "/tmp";
        List<string> listed = null;
        List<string> afterUncheck = null;
        bool stayed = false;
        DialogResult result = DialogResult.None;

        // No answers are given, so the one box, raised by the first OK while NameSpace is unset,
        // is just closed. Once NameSpace is set, OK closes the dialog without a box.
        List<string> captions = TestHelper.AnswerMessageBoxes(() => result = TestHelper.ShowDialog(form, () =>
        {
            listed = form.ReverseEngineeringTableNameList;
            TestHelper.Find<CheckedListBox>(form, "checkedListBox_TableList").SetItemChecked(0, false);
            afterUncheck = form.ReverseEngineeringTableNameList;
            TestHelper.Click(form, "button_OK");
            stayed = form.Visible && form.DialogResult == DialogResult.None;
            form.NameSpace = "Tool.Data";
            TestHelper.Click(form, "button_OK");
        }));

        Assert.Equal(new[] { "item", "price" }, listed);
        Assert.Equal(new[] { "price" }, afterUncheck);
        Assert.Equal(new[] { "RE tool" }, captions);
        Assert.True(stayed);
        Assert.Equal(DialogResult.OK, result);
    }
}
