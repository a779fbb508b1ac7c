/*
 * Checks that status names follow ToolDataContainer.LanguageCode: Japanese by default and English
 * inside TestHelper.InLanguage. Also checks that a CodeProperty fills a ComboBox with the names of
 * the codes and selects an item by its code.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Xunit;

public class CodesTests
{
    private class DataStatusCodeProperty : CodeProperty<DataStatusCode>
    {
        public DataStatusCodeProperty(ComboBox comboBox)
            : base(comboBox)
        {
        }

        /// <summary>
        /// Reads the dictionary of the current tool language on each call, so the names follow a
        /// language change.
        /// </summary>
        protected override Dictionary<DataStatusCode, DocCode<DataStatusCode>> GetDocCodeDictionary()
        {
            return CodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode).DataStatusCodeDictionary;
        }
    }

    [Fact]
    public void DataStatusCodeNamesFollowTheToolLanguage()
    {
        Record record = new Record();
        // With no language set, the names are the Japanese ones.
        Assert.Equal("不明", record.DataStatusCodeName);
        Assert.Equal("不", record.DataStatusCodeShortName);

        TestHelper.InLanguage(LanguageCode.en, () =>
        {
            Assert.Equal("Unknown", record.DataStatusCodeName);
            Assert.Equal("UNK", record.DataStatusCodeShortName);
        });
    }

    [Fact]
    public void CodePropertyListsTheCodeNamesAndSelectsByCode()
    {
        ComboBox comboBox = new ComboBox();
        DataStatusCodeProperty property = new DataStatusCodeProperty(comboBox);
        // The ComboBox shows each DocCode through its ToString, which is the code name.
        Assert.Equal(new[] { "不明" }, comboBox.Items.Cast<object>().Select(item => item.ToString()));

        property.Code = DataStatusCode.UNKNOWN;
        // Same, not Equal: the selected item is the very DocCode object held in the list.
        Assert.Same(comboBox.Items[0], comboBox.SelectedItem);
        Assert.Equal(DataStatusCode.UNKNOWN, property.Code);
    }
}
