/*
 * Exercises CheckCloudService against real processes: the helpers find every process with the
 * service's name and kill them, and each test ends them in finally so a process left by one test
 * cannot satisfy the next test's checks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CloudOfficeProtocal.Tests
{
    public class ServiceMonitorTests
    {
        private static Process[] Running()
        {
            return Process.GetProcessesByName("Office2ClouldService");
        }

        private static void EndAll()
        {
            foreach (var p in Running())
            {
                p.Kill();
                // Waits at most five seconds per process, so one that outlives Kill does not hang
                // the cleanup.
                p.WaitForExit(5000);
            }
        }

        [Fact]
        public void StartsTheServiceOnceFromTheGivenFolder()
        {
            try
            {
                ServiceMonitor.CheckCloudService(AppDomain.CurrentDomain.BaseDirectory);
                var first = Assert.Single(Running());
                ServiceMonitor.CheckCloudService(AppDomain.CurrentDomain.BaseDirectory);
                // A second call while the service runs must reuse it: the single process keeps the
                // same Id.
                Assert.Equal(first.Id, Assert.Single(Running()).Id);
            }
            finally
            {
                EndAll();
            }
        }

        [Fact]
        public void StartsTheServiceFromTheProgramsFolderWithoutAPath()
        {
            try
            {
                ServiceMonitor.CheckCloudService("");
                Assert.Single(Running());
            }
            finally
            {
                EndAll();
            }
        }

        [Fact]
        public void ShowsAMessageBoxWhenTheServiceCannotStart()
        {
            string caption = null;
            // The call below blocks while its dialog is open, so this timer polls every 200 ms for
            // an open form, records its caption and closes it to let the call return.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    caption = form.Text;
                    timer.Stop();
                    form.Close();
                    return;
                }
            };
            timer.Start();
            try
            {
                // A new random folder under the temp path does not exist, so the service cannot
                // start from it.
                ServiceMonitor.CheckCloudService(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
                Assert.Equal("和彩云Office插件", caption);
                Assert.Empty(Running());
            }
            finally
            {
                timer.Dispose();
                EndAll();
            }
        }
    }
}
