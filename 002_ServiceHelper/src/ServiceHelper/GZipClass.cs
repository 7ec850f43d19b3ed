/*
 * Packs and unpacks archives with SharpZipLib. FileToTgzStream wraps one file as a tar entry
 * inside an in-memory gzip stream, and TgzStreamToFile extracts such data into a folder.
 * ZipDecompress reads a zip file entry by entry and copies the rest to disk. It skips entries
 * whose file name ends with a filtered suffix and entries whose path resolves outside the target.
 * Its two-argument overload filters ".db" files. The methods share no state.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;

namespace ServiceHelper
{
    public class GZipClass
    {
        /// <summary>
        /// 把文件转换为TGZ格式
        /// </summary>
        /// <param name="fileName">待打包文件的文件名(包含全路径)</param>
        /// <param name="output">返回，打包后的内存数据包</param>
        /// <returns></returns>
        public static int FileToTgzStream(string fileName, out Stream output)
        {
            // output is created before any check, so on the -1 results (null name or no such file)
            // the caller still gets an empty stream.
            output = new MemoryStream();
            if (fileName == null) return -1;
            if (!File.Exists(fileName)) return -1;
            TarEntry tarEntry = TarEntry.CreateEntryFromFile(fileName);
            GZipOutputStream gzoStream = new GZipOutputStream(output);
            gzoStream.SetLevel(9);
            // Because the gzip stream does not own output, closing it writes the gzip trailer but
            // leaves the MemoryStream open for the caller.
            gzoStream.IsStreamOwner = false;

            TarOutputStream tarOutputStream = new TarOutputStream(gzoStream);
            tarOutputStream.PutNextEntry(tarEntry);
            using (FileStream fileStream = File.OpenRead(fileName))
            {
                fileStream.CopyTo(tarOutputStream);
            }
            tarOutputStream.CloseEntry();
            // Disposing the tar stream finishes the archive and closes the gzip layer beneath it,
            // flushing all compressed bytes into output. The position is then rewound so reading
            // starts at the first byte.
            tarOutputStream.Dispose();
            output.Position = 0;
            return 0;
        }

        /// <summary>
        /// 解压文字到
        /// </summary>
        /// <param name="input"></param>
        /// <param name="destDirectory"></param>
        public static void TgzStreamToFile(Stream input, string destDirectory)
        {
            // input must hold gzip-compressed tar data, such as FileToTgzStream produces. Every
            // entry is extracted under destDirectory.
            GZipInputStream gzi = new GZipInputStream(input);
            TarArchive tarArchive = TarArchive.CreateInputTarArchive(gzi);
            tarArchive.ExtractContents(destDirectory);
            tarArchive.Close();
            gzi.Close();
        }

        #region 文件压缩和解压

        /// <summary>
        /// 文件解压
        /// </summary>
        /// <param name="zipfilename">源压缩文件路径</param>
        /// <param name="filepath">解压后的文件存放位置</param>
        /// <returns></returns>
        public static bool ZipDecompress(string zipfilename, string filepath, string[] filterEnd = null)
        {
            // Returns false without touching disk for a blank archive name, a null target or a
            // missing file.
            if (string.IsNullOrWhiteSpace(zipfilename) || filepath == null)
            {
                return false;
            }
            if (!File.Exists(zipfilename))
            {
                return false;
            }
            System.IO.FileStream FileStreamin = System.IO.File.OpenRead(zipfilename);
            var ms = FileStreamin.Length;
            ICSharpCode.SharpZipLib.Zip.ZipInputStream ZipStreamIn = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(FileStreamin);
            ICSharpCode.SharpZipLib.Zip.ZipEntry ThisEntry;   //声明压缩实体
            string Directory;
            string Last;

            bool flag;
            try
            {
                
                Directory = string.Empty;
                Last = string.Empty;
                // baseFolder is the absolute target, used to test where each entry would land. For
                // example, an empty filepath becomes the current directory.
                string baseFolder = System.IO.Path.GetFullPath(filepath.Length == 0 ? "." + System.IO.Path.DirectorySeparatorChar : filepath);
                while ((ThisEntry = ZipStreamIn.GetNextEntry()) != null)
                {
                    Directory = System.IO.Path.GetDirectoryName(ThisEntry.Name);
                    Last = System.IO.Path.GetFileName(ThisEntry.Name);
                    // The suffix match is case-sensitive and blank filters are ignored. With {
                    // ".db" }, "data/app.db" is skipped while "app.DB" is written.
                    if (filterEnd != null && filterEnd.Length > 0)
                    {
                        bool ie = false;
                        foreach (var s in filterEnd)
                        {
                            if (string.IsNullOrWhiteSpace(s)) continue;
                            if (Last.EndsWith(s))
                            {
                                ie = true;
                                break;
                            }
                        }
                        if (ie) continue;
                    }
                    // Entry names are appended to filepath as text. An entry such as "../x" that
                    // resolves outside baseFolder is dropped rather than written.
                    if (!IsInsideFolder(baseFolder, filepath + ThisEntry.Name)) continue;
                    // The entry's folder is created first. Directory entries have an empty file
                    // name, so they stop after this step.
                    System.IO.Directory.CreateDirectory(filepath + Directory);
                    //创建压缩文件实体
                    if (Last != string.Empty)
                    {
                        string FileNamepath = filepath + ThisEntry.Name;
                        using (System.IO.FileStream StreamWriter = System.IO.File.Create(FileNamepath))
                        {
                            int size = 0;
                            byte[] data = new byte[1024 * 2];
                            while (true)
                            {
                                // Read returns 0 at the end of the current entry, not the whole
                                // archive, so this loop copies exactly one file.
                                size = ZipStreamIn.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    StreamWriter.Write(data, 0, size);
                                }
                                else
                                    break;
                            }
                        }
                    }
                }
                ZipStreamIn.Close();
                FileStreamin.Close();
                flag = true;
            }
            catch
            {
                // Any failure, such as a corrupt archive or an unwritable path, closes both
                // streams and reports false. Files already written stay on disk.
                ZipStreamIn.Close();
                FileStreamin.Close();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 文件解压
        /// </summary>
        /// <param name="zipfilename">源压缩文件路径</param>
        /// <param name="filepath">解压后的文件存放位置</param>
        /// <returns></returns>
        public static bool ZipDecompress(string zipfilename, string filepath)
        {
            return ZipDecompress(zipfilename, filepath, new string[] { ".db"});
        }

        /// <summary>
        /// Returns true when path, made absolute, begins with baseFolder, ignoring case. An empty
        /// path is read as the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string fullPath = System.IO.Path.GetFullPath(path.Length == 0 ? "." + System.IO.Path.DirectorySeparatorChar : path);
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
