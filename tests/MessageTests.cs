/*
 * Checks that ToolMessageContainer answers in the tool's current language, which is Japanese
 * unless InLanguage switches it, and that every message code has text in each language. Also
 * checks how FormInputDataChecker chains its checks.
 */
using System;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Message;
using Gallerex.Sdk.Util;
using Xunit;

public class MessageTests
{
    [Fact]
    public void GetMessageFollowsTheToolLanguage()
    {
        ToolMessageContainer container = ToolMessageContainer.Instance;
        Assert.Equal("このツールはすでに起動しています。", container.GetMessage(ToolMessageCode.MSG_ERR_DUPLICATE_APP));
        TestHelper.InLanguage(LanguageCode.en, () =>
            Assert.Equal("This tool is already running.", container.GetMessage(ToolMessageCode.MSG_ERR_DUPLICATE_APP)));
    }

    [Fact]
    public void EveryMessageHasATextInEachLanguage()
    {
        // InLanguage puts Japanese back after each pass, even when an assertion inside fails.
        foreach (LanguageCode languageCode in Enum.GetValues(typeof(LanguageCode)))
        {
            TestHelper.InLanguage(languageCode, () =>
            {
                foreach (ToolMessageCode code in Enum.GetValues(typeof(ToolMessageCode)))
                {
                    Assert.NotEmpty(ToolMessageContainer.Instance.GetMessage(code));
                }
            });
        }
    }

    [Fact]
    public void ChainedChecksKeepTheFirstFailure()
    {
        DateTime min = new DateTime(2020, 1, 1);
        DateTime max = new DateTime(2020, 12, 31);

        // Each check takes the previous result. The name is given, so CheckString yields null;
        // then code 0 against 0 fails, and that message survives the out-of-range date.
        string msg = FormInputDataChecker.CheckString(null, "name", "名前");
        msg = FormInputDataChecker.CheckCode(msg, 0, 0, "種類");
        msg = FormInputDataChecker.CheckDateTime(msg, max.AddDays(1), min, max);
        Assert.Equal("種類を選択してください。", msg);

        Assert.Equal("名前を入力してください。", FormInputDataChecker.CheckString(null, "", "名前"));
        Assert.Equal(string.Format("{0}から{1}までの日時を入力してください。", min, max),
            FormInputDataChecker.CheckDateTime(null, min.AddSeconds(-1), min, max));

        msg = FormInputDataChecker.CheckString(null, "name", "名前");
        msg = FormInputDataChecker.CheckCode(msg, 1, 0, "種類");
        // The date equal to max passes, so the upper bound is inclusive.
        Assert.Null(FormInputDataChecker.CheckDateTime(msg, max, min, max));
    }
}
