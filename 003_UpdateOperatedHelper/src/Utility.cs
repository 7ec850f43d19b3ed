/*
 * Reads and consumes the external parameter file, then filters its lines down to known version
 * names. ReadTxt resolves the path with CheckFileExists and reads trimmed UTF-8 lines. It then
 * calls DelTxt, which appends the lines with a timestamp to the record file named by
 * NewParamFileName, trims that record once it grows large, and deletes the parameter file.
 * GetAllVerList matches the lines against the version table from EnumUtily. CheckListStrHasData
 * decides when a list counts as empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UpdateOperatedHelper
{
    public class Utility
    {
        public static List<string> ReadTxt(string filePath)
        {
            try
            {
                filePath = CheckFileExists(filePath);
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    return null;
                }

                List<string> listStr = new List<string>();
                string line;
                using (StreamReader fileReader = new StreamReader(filePath, Encoding.UTF8))
                {
                    while ((line = fileReader.ReadLine()) != null)
                    {
                        listStr.Add(line.ToString().Trim());
                    }
                }

                // A list without usable data becomes null here, which DelTxt records as No Data!
                // and callers treat as nothing to run. The step that follows always targets
                // ExternalParametersFileName, not filePath.
                listStr = CheckListStr(listStr);

                // 删除，释放资源
                DelTxt(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CommonConstString.ExternalParametersFileName), listStr);

                return listStr;
            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
                return null;
            }
        }

        public static bool DelTxt(string filePath, List<string> strList)
        {
            try
            {
                // The parameter file is resolved before anything is written; if it is missing,
                // nothing is recorded and false is returned.
                string existingPath = CheckFileExists(filePath);
                if (string.IsNullOrWhiteSpace(existingPath))
                {
                    LogHelpers.Exception("No has Txt File in " + filePath);
                    return false;
                }
                filePath = existingPath;

                if (!CheckListStrHasData(strList))
                {
                   strList = new List<string> { "No Data!" };
                }

                // Each block starts with a 27-character timestamp and a header line. Item lines
                // are indented by the same number of spaces plus two tabs.
                string time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fffffff");
                string spaceTime = string.Empty;
                for (int i = 0; i < time.Length; i++)
                {
                    spaceTime += " ";
                }
                spaceTime += "\t";
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(string.Format("{0}\t{1}", time, "The Specific Parameters:"));

                foreach (string str in strList)
                {
                    stringBuilder.AppendLine(spaceTime + "\t" + str);
                }

                string destFileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CommonConstString.NewParamFileName);
                // 以读写方式创建打开文件流,文件不存在将创建新文件
                using (FileStream fs = new FileStream(destFileName, FileMode.OpenOrCreate, FileAccess.Write))
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    // 将定位设置到文件末尾
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    // 写入日志文本
                    sw.WriteLine(stringBuilder.ToString());
                    // WriteLine on text that already ends in a newline, plus this extra break,
                    // leaves blank lines between blocks, and the trimming below relies on them.
                    sw.Write("\r\n");
                    sw.Flush();
                }

                // 按行读取并且删除 BAS 文件
                if (System.IO.File.Exists(destFileName))
                {
                    List<string> list = System.IO.File.ReadAllLines(destFileName, Encoding.UTF8).ToList<string>();
                    // Once the record reaches 8000 lines, the oldest 500 are dropped. Lines up to
                    // the next block boundary within the following 50 are dropped as well, so the
                    // file restarts on a whole block.
                    if (list != null && list.Count >= 8000)
                    {
                        list.RemoveRange(0, 500);

                        int minNum = 0;
                        bool flag = false;
                        for (int i = 0; i < 50; i++)
                        {
                            if (string.IsNullOrWhiteSpace(list[i]))
                            {
                                minNum = i;
                                flag = true;
                                continue;
                            }

                            if (flag && i > 0)
                            {
                                minNum++;
                                break;
                            }
                        }
                        list.RemoveRange(0, minNum);

                        System.IO.File.WriteAllLines(destFileName, list.ToArray(), Encoding.UTF8);
                    }
                }

                // Deleting the parameter file makes each run consume it, while the record file
                // keeps a copy.
                System.IO.File.Delete(filePath);

                return true;
            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns filePath if it exists, else filePath plus suffix if that exists, else an empty
        /// string. A path ending in ExternalParameters therefore finds ExternalParameters.txt.
        /// </summary>
        public static string CheckFileExists(string filePath, string suffix = CommonConstString.txtSuffix)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return string.Empty;
            }

            if (File.Exists(filePath))
            {
                return filePath;
            }

            if (!string.IsNullOrWhiteSpace(suffix) && File.Exists(filePath + suffix))
            {
                return filePath + suffix;
            }

            return string.Empty;
        }

        public static List<string> CheckListStr(List<string> list)
        {
            if (!CheckListStrHasData(list))
            {
                list = null;
            }

            return list;
        }

        /// <summary>
        /// A single blank line counts as no data, but two blank lines count as data.
        /// </summary>
        public static bool CheckListStrHasData(List<string> list)
        {
            if (list == null || list.Count < 1 || (list.Count == 1 && string.IsNullOrWhiteSpace(list[0])))
            {
                return false;
            }

            return true;
        }

        public static List<string> GetAllVerList(List<string> list)
        {
            // Null is returned for input without data, an empty version table or an exception; an
            // empty list is returned when no line matches.
            List<string> resultList = null;
            try
            {
                if (!CheckListStrHasData(list))
                {
                    return resultList;
                }

                Dictionary<string, VersionEnum> dicVer = EnumUtily.GetAllVerList();
                if (dicVer != null && dicVer.Count > 0)
                {
                    resultList = new List<string>();
                    // A first line equal to AllVersion, compared case-sensitively, selects every
                    // known version, and the other lines are ignored.
                    if (list.Count > 0 && !string.IsNullOrWhiteSpace(list[0]) && list[0] == CommonConstString.AllVersion)
                    {
                        foreach (var item in dicVer.Keys)
                        {
                            resultList.Add(item);
                        }
                    }
                    else
                    {
                        // Otherwise only lines that exactly match a version key are kept, in file
                        // order, duplicates included.
                        foreach (var itemStr in list)
                        {
                            if (dicVer.ContainsKey(itemStr))
                            {
                                resultList.Add(itemStr);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
            }

            return resultList;
        }
    }
}
