namespace Gallerex.Sdk.Message
{
    /// <summary>
    /// Keys of the tool_message resource, which holds a Japanese and an English text for each.
    /// </summary>
    public enum ToolMessageCode
    {
        DB_CONNECTION_MISSING_FIELD,
        MSG_SELECT_EXPORT_DIR,
        REVERSE_ENGINEERING_MISSING_FIELD,
        TITLE_UPDATE_DB,
        CONFIRM_UPDATE_DB,
        MSG_ERR_DUPLICATE_APP,
        MSG_ERR_STRING,
        MSG_ERR_PARAM,
        MSG_ERR_FORM_DATE_TIME_OUT_OF_RANGE,
    }
}
