/*
 * Checks that requests and responses survive a round trip through ToString and FromString, and how
 * the parsers treat JSON that lacks a command or is cut short.
 */
using Newtonsoft.Json;
using Xunit;

namespace CloudOfficeProtocal.Tests
{
    public class CommandTests
    {
        [Fact]
        public void ParseCommandReadsTheCommandName()
        {
            var request = new UploadFileRequest { FullFileName = "a.docx", TargetFolder = "/docs" };
            Assert.Equal("reqUploadFile", BaseCommand.ParseCommand(request.ToString()));
            // Valid JSON with no Command field yields an empty name, whereas text that is not JSON
            // throws.
            Assert.Equal("", BaseCommand.ParseCommand("{\"Success\":\"true\"}"));
            Assert.ThrowsAny<JsonReaderException>(() => BaseCommand.ParseCommand("not json"));
        }

        [Fact]
        public void UploadFileRequestRoundTrips()
        {
            var sent = new UploadFileRequest { FullFileName = @"C:\docs\a.docx", TargetFolder = "/cloud/docs" };
            var read = UploadFileRequest.FromString(sent.ToString());
            // Only the two paths are set above, so the command name comes from the type itself
            // rather than from the caller.
            Assert.Equal("reqUploadFile", read.Command);
            Assert.Equal(@"C:\docs\a.docx", read.FullFileName);
            Assert.Equal("/cloud/docs", read.TargetFolder);
            // Truncated JSON makes FromString return null instead of throwing, unlike
            // ParseCommand.
            Assert.Null(UploadFileRequest.FromString("{\"FullFileName\":"));
        }

        [Fact]
        public void UploadFileResponseRoundTrips()
        {
            var sent = new UploadFileResponse { Success = "true", Message = "uploaded" };
            var read = UploadFileResponse.FromString(sent.ToString());
            Assert.Equal("respUploadFile", read.Command);
            Assert.Equal("true", read.Success);
            Assert.Equal("uploaded", read.Message);
            Assert.Null(UploadFileResponse.FromString("{\"Success\":"));
        }
    }
}
