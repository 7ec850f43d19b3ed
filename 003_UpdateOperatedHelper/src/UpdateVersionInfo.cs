/*
 * Reads the file version of a fixed executable in the application base directory and returns it
 * trimmed. It returns an empty string when that file is absent or when reading fails, for example
 * when the file has no version resource and FileVersion is null. Failures are logged.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace UpdateOperatedHelper
{
    public class UpdateVersionInfo
    {
        /// <summary>
        /// 获取主程序的版本号
        /// </summary>
        /// <returns></returns>
        public static string GetZKTimeNetVersion()
        {
            string exeVersion = string.Empty;
            try
            {
                string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZKTimeNet.exe");
                if (!System.IO.File.Exists(path))
                {
                    return exeVersion;
                }

                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(path);
                exeVersion = fileInfo.FileVersion.Trim();
            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
            }

            return exeVersion;
        }

    }
}
