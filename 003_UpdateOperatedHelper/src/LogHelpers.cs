/*
 * Appends timestamped lines to daily, size-capped text log files under a log folder in the
 * application base directory, with one subfolder per message category. WriteMessage first calls
 * CheckLogsFile, which makes sure the folder exists. Through CheckLogsFileSize it also sets the
 * static counter num, which picks between files of the same day. WriteMessage then takes the
 * shared lock again and appends to the file that GetLogsFile names from that counter. The public
 * Exception overloads write the calling method's signature before the message, and the string
 * overload also writes the call stack. All state is static and shared by every category.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace UpdateOperatedHelper
{
    public class LogHelpers
    {
        private const char splitChar = '_';

        private const string fileExtension = ".txt";

        /// <summary>
        /// Head room in bytes: a file rolls over once its size plus 3072 reaches fileSize, so it
        /// stops being chosen about 3 KB before 8 MB.
        /// </summary>
        private const int minNum = 1024 * 3;

        /// <summary>
        /// 1024 * 1024 * 8
        /// </summary>
        private const int fileSize = 8388608;

        /// <summary>
        /// 精确到天
        /// dd
        /// </summary>
        private const string fileForDateTimeFormat = "dd";

        /// <summary>
        /// 一个数
        /// </summary>
        private static int num = 0;

        /// <summary>
        /// 对象锁
        /// </summary>
        private static object objLock = new object();

        /// <summary>
        /// Root folder for all categories. CheckLogsFile keeps it ending in a backslash and falls
        /// back to a PushLog folder if it is ever blank.
        /// </summary>
        private static string logsDirectory = AppDomain.CurrentDomain.BaseDirectory + @"UpdateOperatedLog\";

        private const string ExceptionMsg = @"ExceptionMsg\";

        private static DateTime LogDay;

        public LogHelpers()
        {
            LogDay = DateTime.Now;
        }

        /// <summary>
        /// 判断是否变更时间。
        /// 如果变更为false
        /// 否则为true
        /// </summary>
        /// <returns></returns>
        private static bool CheckDay()
        {
            // Returns true only when today's year, month and day equal LogDay. On a new day num is
            // reset to 0, so the first file of that day has no numeric suffix.
            DateTime dt = DateTime.Now;

            if (dt.Year == LogDay.Year && dt.Month == LogDay.Month && dt.Day == LogDay.Day)
            {
                return true;
            }

            num = 0;
            return false;
        }

        /// <summary>
        /// 日志文件检查判断
        /// </summary>
        /// <param name="msgType"></param>
        protected static void CheckLogsFile(string msgType)
        {
            msgType += msgType.EndsWith(@"\") ? "" : @"\";

            bool lockTaken = false;
            try
            {
                // This overload sets lockTaken only when the lock is actually held, so the finally
                // block never releases a lock it did not take.
                Monitor.Enter(objLock, ref lockTaken);

                if (string.IsNullOrWhiteSpace(logsDirectory))
                {
                    logsDirectory = AppDomain.CurrentDomain.BaseDirectory + @"PushLog\";
                }
                logsDirectory += logsDirectory.EndsWith(@"\") ? string.Empty : @"\";

                LogDay = DateTime.Now;

                // A fresh folder has no files yet, so the counter starts at 0 and the size check
                // is skipped.
                if (!Directory.Exists(logsDirectory + msgType))
                {
                    Directory.CreateDirectory(logsDirectory + msgType);
                    num = 0;
                }

                else if (CheckDay())
                {
                    CheckLogsFileSize(msgType);
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// 检查日志文件的大小,超过则创建一个新文件
        /// </summary>
        /// <param name="msgType"></param>
        private static void CheckLogsFileSize(string msgType)
        {
            num = 0;

            // 筛选当前可写的文件
            string[] files = Directory.GetFiles(logsDirectory + msgType, DateTime.Now.ToString(fileForDateTimeFormat) + "*" + fileExtension);

            // Files are matched by day of month only, e.g. 07*.txt on the 7th, so files left from
            // the same day of an earlier month also match.
            if (files != null && files.Length > 0)
            {
                string fName = files[files.Length - 1]; // 当前正在排队的文件

                FileInfo fInfo = new FileInfo(fName);

                // 不是当天的文件就删除
                if (fInfo.LastWriteTime.Year != LogDay.Year || fInfo.LastWriteTime.Month != LogDay.Month || fInfo.LastWriteTime.Day != LogDay.Day)
                {
                    // A match whose last write is not on LogDay's date is removed. Its name is
                    // still parsed below, but since the file is gone it cannot trigger a rollover.
                    File.Delete(fName);
                }

                fName = Path.GetFileNameWithoutExtension(fName);
                if (files.Length > 1 && fName.Split(splitChar) != null && fName.Split(splitChar).Length > 1)
                {
                    string[] aap = fName.Split(splitChar);
                    // The text after the last underscore is the sequence number, so 07_2 gives 2.
                    // A non-numeric suffix makes Convert throw, and the catch in WriteMessage then
                    // drops the message.
                    num = Convert.ToInt32(aap[aap.Length - 1]);
                }

                FileInfo fileInfo = new FileInfo(logsDirectory + msgType + fName + fileExtension);
                // Example: 8,386,000 bytes plus 3072 is 8,389,072, which reaches 8,388,608. num
                // goes up by one, and the next write starts 07_3.txt.
                if (fileInfo.Exists && fileInfo.Length + minNum >= fileSize)
                {
                    // 新建文件
                    num++;
                }
            }
        }

        /// <summary>
        /// 当前要写的日志文件
        /// </summary>
        /// <param name="msgType"></param>
        /// <param name="checkExist"></param>
        /// <returns></returns>
        private static string GetLogsFile(string msgType, bool checkExist = false)
        {
            // Builds folder plus category plus day of month, adding _num when num is not 0. On the
            // 7th with num 2, the path ends in ExceptionMsg\07_2.txt.
            string fileName = logsDirectory + msgType + DateTime.Now.ToString(fileForDateTimeFormat);

            fileName += num == 0 ? "" : splitChar.ToString() + num;
            fileName += fileExtension;

            if (checkExist && !File.Exists(fileName))
            {
                File.Create(fileName).Close();
            }
            return fileName;
        }

        private static string GetMethodName()
        {
            string methodName = string.Empty;

            System.Diagnostics.StackTrace traceInfo = new System.Diagnostics.StackTrace(true);//true为读取文件信息
            if (traceInfo == null || traceInfo.GetFrames() == null || traceInfo.GetFrames().Length < 2)
            {
                return methodName;
            }

            // C#跟踪调试（不知道当前方法的名称、行号、文件名）【获取当前行信息】
            System.Reflection.MethodBase methodBase = traceInfo.GetFrame(2).GetMethod();
            // Frame 0 is this method and frame 1 is the Exception overload, so frame 2 is the code
            // that called Exception. The result reads Type|Method(System.String msg), followed by
            // the line number, which is 0 when no line info is available.
            methodName = methodBase.DeclaringType.FullName + "|";//输出当前类的完整名称
            methodName += methodBase.Name + "(";//输出当前调用者的名称

            //获取当前方法的参数信息
            System.Reflection.ParameterInfo[] parameters = methodBase.GetParameters();
            if (parameters != null && parameters.Length > 0)
            {
                foreach (System.Reflection.ParameterInfo parameter in parameters)
                {
                    methodName += parameter.ParameterType + " " + parameter.Name + ",";
                }
                methodName = methodName.Remove(methodName.Length - 1);
            }
            methodName += ")     行号：" + traceInfo.GetFrame(2).GetFileLineNumber();
            return methodName;
        }

        /// <summary>
        /// 异常日志
        /// </summary>
        /// <param name="args">所有异常信息</param>
        public static void Exception(string[] args)
        {
            WriteMessage(ExceptionMsg, GetMethodName(), false);

            // Messages are written only when args holds at least one entry and is not a single
            // blank string. Otherwise a placeholder line followed by a blank line is written.
            if (args != null && args.Length >= 1 && (args.Length != 1 || !string.IsNullOrWhiteSpace(args[0])))
            {
                foreach (string sMsg in args)
                {
                    WriteMessage(ExceptionMsg, sMsg, false);
                }

            }
            else
            {
                WriteMessage(ExceptionMsg, "The args is null", true);
            }
        }

        /// <summary>
        /// 异常日志
        /// </summary>
        /// <param name="msg">异常信息</param>
        public static void Exception(string msg)
        {
            WriteMessage(ExceptionMsg, GetMethodName(), false);

            // Unlike the array overload, the message gets a trailing blank line and is followed by
            // the full call stack.
            WriteMessage(ExceptionMsg, msg, true);

            // 输出异常堆栈
            CallStack();
        }

        /// <summary>
        /// 日志写文件
        /// </summary>
        /// <param name="msgType">日志分类名称 如/Exception/、/raw/</param>
        /// <param name="msg">日志信息</param>
        /// <param name="isLast">标明是否包含尾部</param>
        protected static void WriteMessage(string msgType, string msg, bool isLast = false)
        {
            // Every exception, including those from CheckLogsFile, is swallowed, so logging never
            // throws into the catch blocks that call it.
            try
            {
                // 检查日志目录及文件是否存在，添加时间格式
                CheckLogsFile(msgType);

                bool lockTaken = false;

                try
                {
                    Monitor.Enter(objLock, ref lockTaken);

                    StringBuilder sContent = new StringBuilder();

                    // 增加时间记录
                    sContent.Append(string.Format("{0}\t{1}", DateTime.Now.ToString(@"HH:mm:ss.fffffff"), msg));

                    // 以读写方式创建打开文件流,文件不存在将创建新文件
                    using (FileStream fs = new FileStream(GetLogsFile(msgType), FileMode.OpenOrCreate, FileAccess.Write))
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        // 将定位设置到文件末尾
                        sw.BaseStream.Seek(0, SeekOrigin.End);

                        // 写入日志文本
                        sw.WriteLine(sContent.ToString());

                        // 加入尾部
                        if (isLast)
                        {
                            // The extra line break leaves a blank line that closes off the entry.
                            sw.Write("\r\n");
                        }

                        sw.Flush();
                    }

                    // 释放内存
                    sContent = null;
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(objLock);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 正常输出当前异常栈，开发人员追bug用，需要异常时调用此方法
        /// 如果写异常时使用Exception方法就可以。
        /// </summary>
        private static void CallStack()
        {
            try
            {
                StringBuilder strMess = new StringBuilder();
                strMess.Append("-------------------");
                strMess.AppendFormat("Call stack =>\r\n");
                System.Diagnostics.StackTrace ss = new System.Diagnostics.StackTrace();
                for (int i = 0; i < ss.FrameCount; i++)
                {
                    strMess.AppendFormat("MethodName: {0};\r\n", ss.GetFrame(i).GetMethod());
                }
                strMess.Append("-------------------");
                strMess.Append("-------------------");
                strMess.Append("-------------------");
                strMess.Append("-------------------");
                strMess.Append("\r\n");
                strMess.Append("\r\n");

                WriteMessage(ExceptionMsg, strMess.ToString(), false);
            }
            catch
            {
            }
        }
    }
}
