/*
 * Launches an external program from its own folder with optional arguments, an exit callback and a
 * bounded wait, after checking that the file exists. Validation errors are thrown directly, while
 * any failure during setup or start is rethrown wrapped in a new exception that keeps the original
 * as its inner exception.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace CloudOfficeProtocal
{
    class Util
    {
        /// <summary>
        /// 直接调用系统启动其他进程
        /// </summary>
        /// <param name="filePath">需要启动进程的路径</param>
        /// <param name="argument">参数</param>
        /// <param name="pExited">委托方法</param>
        /// <param name="waitTime">等待退出时间(毫秒)</param>
        public static void Execute(string filePath, string argument, EventHandler pExited = null, int waitTime = 0, int isVisible = 0)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new Exception("filePath is empty");
            }

            if (!File.Exists(filePath))
            {
                throw new Exception(filePath + " is not exist");
            }

            string dir = Path.GetDirectoryName(filePath);
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = filePath;
                proc.StartInfo.WorkingDirectory = dir;
                proc.StartInfo.Arguments = argument;
                proc.StartInfo.ErrorDialog = false;
                // Only an isVisible value of 1 shows a window through the shell; any other value,
                // including the default 0, runs hidden without the shell.
                if (isVisible == 1)
                {
                    proc.StartInfo.CreateNoWindow = false;
                    proc.StartInfo.UseShellExecute = true;
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                }
                else
                {
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }

                proc.StartInfo.RedirectStandardOutput = false;
                proc.StartInfo.RedirectStandardInput = false;
                proc.StartInfo.RedirectStandardError = false;
                // Exited is raised only when this is enabled, so it follows whether a handler was
                // given.
                proc.EnableRaisingEvents = pExited != null;
                if (pExited != null)
                {
                    proc.Exited += pExited;
                }
                proc.Start();
                if (waitTime > 0)
                {
                    // Waits at most waitTime milliseconds and returns even if the process is still
                    // running; zero or a negative value does not wait at all.
                    proc.WaitForExit(waitTime);
                }
            }
            catch (Exception sysexp)
            {
                throw new Exception("系统错误：", sysexp);
            }
        }
    }
}
