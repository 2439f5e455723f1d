/*
 * Starts the Office2ClouldService.exe process when no process of that name is running, using the
 * given folder or else the application base directory, and shows any launch failure in a message
 * box instead of throwing.
 */
using System;
using System.Windows.Forms;

namespace CloudOfficeProtocal
{
    public class ServiceMonitor
    {
        /// <summary>
        /// 如果云服务进程没有启动，则启动 Office2ClouldService.exe
        /// </summary>
        public static void CheckCloudService(string path)
        {
            string exePath = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                var procs = System.Diagnostics.Process.GetProcessesByName("Office2ClouldService");
                if (procs.Length == 0)
                {
                    if (!String.IsNullOrEmpty(path))
                    {
                        // A trailing slash is added before Combine; a null or empty path keeps the
                        // base directory.
                        exePath = path + "/";
                    }

                    exePath = System.IO.Path.Combine(exePath, "Office2ClouldService.exe");

                    var p = new System.Diagnostics.Process();
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = exePath;
                    p.Start();
                    // Blocks the calling thread for 3 seconds after launch; this is skipped when
                    // the process was already running.
                    System.Threading.Thread.Sleep(3000);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("打开和彩云插件失败， " + ex.Message, "和彩云Office插件");
            }
        }
    }
}
