/*
 * Saves a RecordDocument to a temp file and loads it back. The ids and names, including non-ASCII
 * text, must come back, and the loaded document must start out unmodified. Setting a record's
 * status then marks the document modified. A file that is not a document loads as null instead of
 * throwing.
 */
using System.IO;
using System.Linq;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Xunit;

public class DocumentTests
{
    [Fact]
    public void SavedDocumentLoadsBackUnmodifiedAndTracksChanges()
    {
        string path = Path.GetTempFileName();
        RecordDocument document = new RecordDocument();
        document.Records.Add(new Record { id = 1, Name = "赤" });
        document.Records.Add(new Record { id = 2, Name = "blue" });

        Assert.True(document.Save<RecordDocument>(path));
        RecordDocument loaded = DocTool.Load<RecordDocument>(path);

        Assert.Equal(new[] { 1, 2 }, loaded.Records.Select(record => record.Id));
        Assert.Equal(new[] { "赤", "blue" }, loaded.Records.Select(record => record.Name));
        Assert.False(loaded.Modified);
        // UNKNOWN is already the status a new Record has, so this checks that setting the value
        // marks the document, even when nothing changes.
        loaded.Records[1].DataStatusCode = DataStatusCode.UNKNOWN;
        Assert.True(loaded.Modified);
    }

    [Fact]
    public void LoadOfAFileThatIsNotTheDocumentGivesNull()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "not xml");
        // Unparsable content gives null rather than an exception.
        Assert.Null(DocTool.Load<RecordDocument>(path));
    }
}
