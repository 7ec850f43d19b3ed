/*
 * Holds the description of one file in an update: where to download it from, what to name it,
 * where to put it, its size, MD5 text, version, whether to decompress it, and whether it has been
 * downloaded. The string-taking constructor passes raw text through the Set methods. A value that
 * fails its check leaves the field default: "" for the version, 0 for the size. NewName derives
 * itself from FileName when blank. SetLocation rejects path text that DirectoryInfo cannot parse
 * by letting the exception escape.
 */
using System;
using System.IO;

namespace ServiceHelper
{
    public class FileInfo
    {
        #region 字段
        private string fileName = "";
        private long size = 0L;
        private string downPath = "";
        private string newName = "";
        private string verNew = "";
        private string md5 = "";
        private bool decompress = false;
        /// <summary>
        /// Unlike the other string fields this starts as null, so Location stays null on an
        /// instance built with the parameterless constructor until SetLocation or the setter runs.
        /// </summary>
        private string location;
        public bool DownloadFinished { get; set; }
        private string rename = string.Empty;
        #endregion
        #region 构造
        public FileInfo()
        {
        }
        /// <summary>
        /// MD5 is assigned as given and may be null, whereas FileName, DownPath and NewName turn
        /// null into "", and Rename turns null into empty. An exception from SetLocation aborts
        /// construction.
        /// </summary>
        public FileInfo(string _fileName, string _downPath, string _newName, string _verNew, string _size, string _md5, string _decompress, string _location, string _raname = "")
        {
            FileName = _fileName;
            DownPath = _downPath; 
            NewName = _newName;
            MD5 = _md5;
            SetDecompress(_decompress);
            SetLocation(_location);
            SetSize(_size);
            SetVerNew(_verNew);
            Rename = _raname;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                value = value ?? "";
                fileName = value;
            }
        }
        /// <summary>
        /// 下载路径
        /// </summary>
        public string DownPath
        {
            get
            {
                return downPath;
            }
            set
            {
                value = value ?? "";
                downPath = value;
            }
        }
        /// <summary>
        /// 更新的新文件名
        /// </summary>
        public string NewName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(newName))
                {
                    // Takes the part of FileName after the last '/': "bin/app.dll" gives index 3
                    // and "app.dll". With no '/' the index is -1 and Substring(0) returns the
                    // whole FileName. The result is stored, so a later change to FileName does not
                    // change NewName unless NewName is set blank again.
                    var index = FileName.LastIndexOf('/');
                    newName = FileName.Substring(index + 1);
                }
                return newName;
            }
            set
            {
                value = value ?? "";
                newName = value;
            }
        }
        /// <summary>
        /// 文件版本
        /// </summary>
        public string VerNew
        {
            get
            {
                return verNew;
            }
            set
            {
                verNew = value;
            }
        }
        /// <summary>
        /// 设置文件版本
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public string SetVerNew(string _value)
        {           
            // Text rejected by the IsVersion extension leaves the previous version in place, "" on
            // a new object. The VerNew setter skips this check.
            if (_value.IsVersion()) verNew = _value;

            return verNew;
        }
        /// <summary>
        /// 文件大小
        /// </summary>
        public long Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }
        /// <summary>
        /// 设置文件大小
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public long SetSize(string _value)
        {        
            // Blank text keeps the current size, 0 on a new object. Any other text stores whatever
            // ToLong returns.
            if (!string.IsNullOrWhiteSpace(_value)) Size = _value.ToLong();

            return Size;
        }
        /// <summary>
        /// 文件MD5码
        /// </summary>
        public string MD5
        {
            get
            {
                return md5;
            }
            set
            {
                md5 = value;
            }
        }
        /// <summary>
        /// 下载的是否需要解压缩
        /// </summary>
        public bool Decompress
        {
            get
            {
                return decompress;
            }
            set
            {
                decompress = value;
            }
        }
        /// <summary>
        /// 设置下载的是否需要解压缩
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public bool SetDecompress(string _value)
        {
            // Unlike the other Set methods there is no blank check here, so every call overwrites
            // Decompress with whatever ToBool(false) yields for the text.
            Decompress = _value.ToBool(false);
            return Decompress;
        }
        /// <summary>
        /// 更新的目标路径
        /// </summary>
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
        /// <summary>
        /// 设置更新的目标路径
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public string SetLocation(string _value)
        {
            try
            {
                // A blank path becomes a single backslash before it is validated.
                _value = string.IsNullOrWhiteSpace(_value) ? "\\" : _value;  
                DirectoryInfo di = new DirectoryInfo(_value);//抛出异常，说明路径格式非法

                // Reached only when the DirectoryInfo constructor did not throw. On an exception
                // Location keeps its previous value and the exception reaches the caller.
                Location = _value;
            }
            catch
            {
                throw;
            }
            return Location;
        }
        /// <summary>
        /// 设置此文件下载好后需要先改名
        /// </summary>
        public string Rename
        {
            get
            {
                return rename;
            }
            set
            {
                rename = value ?? string.Empty;
            }
        }
        #endregion
    }
}
