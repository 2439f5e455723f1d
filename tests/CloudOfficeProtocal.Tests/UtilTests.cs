/*
 * Runs Util.Execute against a real shell and against bad paths.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace CloudOfficeProtocal.Tests
{
    public class UtilTests
    {
        [Fact]
        public void ExecuteRunsTheProgramAndRaisesExited()
        {
            string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var exited = new ManualResetEvent(false);
            // The shell writes ran to a new temp file; the test then waits up to ten seconds for
            // the exit callback before reading it, trimming echo's newline.
            Util.Execute("/bin/sh", "-c \"echo ran > '" + output + "'\"", (s, e) => exited.Set(), 10000);
            Assert.True(exited.WaitOne(10000));
            Assert.Equal("ran", File.ReadAllText(output).Trim());
            File.Delete(output);
        }

        [Fact]
        public void ExecuteRejectsAnEmptyOrMissingPath()
        {
            // Assert.Throws matches the exact type, so both failures must throw a plain Exception,
            // not a subclass.
            Assert.Equal("filePath is empty", Assert.Throws<Exception>(() => Util.Execute("", "")).Message);
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Assert.Equal(missing + " is not exist", Assert.Throws<Exception>(() => Util.Execute(missing, "")).Message);
        }
    }
}
