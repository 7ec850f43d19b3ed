/*
 * Groups one update version: its UpdateInfo, the list of FileInfo entries to fetch, an enabled
 * flag, restart settings, progress flags for download and decompression, and optional before and
 * after operations described by UpdateMustOperated. The string constructor converts raw text
 * through the Set methods, while the bool constructor stores values directly. ToString(order)
 * builds a label from the current version and number in UpdateInfo.
 */
using System.Collections.Generic;

namespace ServiceHelper
{
    public class VersionInfo
    {
        public bool DisabledVersion { get; set; }
        /// <summary>
        /// 解压缩
        /// </summary>
        public bool DecompressFinished { get; set; }
        /// <summary>
        /// 是否完成下载
        /// </summary>
        public bool DownFinished { get; set; }

        private bool enabled = false;
        /// <summary>
        /// Null after the parameterless constructor. ToString reads UpdateInfo.CurrentVersion, so
        /// UpdateInfo must be set before ToString is called.
        /// </summary>
        private UpdateInfo updateInfo = null;
        /// <summary>
        /// 升级列表
        /// </summary>
        private List<FileInfo> fileList = new List<FileInfo>(); 
        private bool needRestart = false;
        private string restartPath = "";
        private string restartApp = "";

        public string RegistryFlag { get; set; }

        #region 构造
        public VersionInfo()
        {
        }
        /// <summary>
        /// The update info and file list are stored by reference as given, null included. Blank
        /// enable or restart text leaves that flag false, and a null restart path or app becomes
        /// "".
        /// </summary>
        public VersionInfo(string _enable, UpdateInfo _updateinfo, List<FileInfo> _list, string _needRestart, string _restartPath, string _restartApp)
        {
            SetEnabled(_enable);
            updateInfo = _updateinfo;   
            fileList = _list;
            SetNeedRestart(_needRestart);
            SetRestartPath(_restartPath);
            SetRestartApp(_restartApp);
        }
        public VersionInfo(bool _enable, UpdateInfo _updateinfo, List<FileInfo> _list, bool _needRestart, string _restartPath, string _restartApp)
        {
            enabled = _enable;
            updateInfo = _updateinfo;  
            fileList = _list;
            needRestart = _needRestart;
            SetRestartPath(_restartPath);
            SetRestartApp(_restartApp);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 是否为需要下载的版本
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
        /// <summary>
        /// 设置是否为需要下载的版本
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public bool SetEnabled(string _value)
        {
            // Blank text keeps the current flag; any other text is decided by ToBool(false).
            // SetNeedRestart follows the same rule.
            if (!string.IsNullOrWhiteSpace(_value)) enabled = _value.ToBool(false);

            return enabled;
        }
        /// <summary>
        /// 升级信息
        /// </summary>
        public UpdateInfo UpdateInfo
        {
            get
            {
                return updateInfo;
            }
            set
            {
                updateInfo = value;
            }
        }
        /// <summary>
        /// 升级列表
        /// </summary>
        public List<FileInfo> FileList
        {
            get
            {
                return fileList;
            }
            set
            {
                fileList = value;
            }
        }
        /// <summary>
        /// 是否需要重启
        /// </summary>
        public bool NeedRestart
        {
            get
            {
                return needRestart;
            }
            set
            {
                needRestart = value;
            }
        }
        /// <summary>
        /// 设置是否需要重启
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public bool SetNeedRestart(string _value)
        {
            if (!string.IsNullOrWhiteSpace(_value)) needRestart = _value.ToBool(false);

            return needRestart;
        }
        /// <summary>
        /// 重启目录
        /// </summary>
        public string RestartPath
        {
            get
            {
                return restartPath;
            }
            set
            {
                value = value ?? "";
                restartPath = value;
            }
        }
        /// <summary>
        /// 设置重启目录
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public string SetRestartPath(string _value)
        {
            // Goes through the property setter, so null becomes "" before it is returned.
            RestartPath = _value;
            return restartPath;
        }
        /// <summary>
        /// 重启的应用
        /// </summary>
        public string RestartApp
        {
            get
            {
                return restartApp;
            }
            set
            {
                value = value ?? "";
                restartApp = value;
            }
        }
        /// <summary>
        /// 设置重启的应用
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public string SetRestartApp(string _value)
        {
            RestartApp = _value;
            return restartApp;
        }

        /// <summary>
        /// Both are null unless assigned; nothing in this class creates them.
        /// </summary>
        public UpdateMustOperated UpdaterBefore { get; set; }
        public UpdateMustOperated UpdaterAfter { get; set; }

        #endregion

        public string ToString(string order = "")
        {
            order = order ?? "";
            return $"{this.UpdateInfo.CurrentVersion}{((order.ToInt() > 0) ? $"({order}-{this.UpdateInfo.CurrentNum})" : "")}";

        }
    }

    public class UpdateMustOperated
    {
        private bool _execute = false;
        /// <summary>
        /// 是否有需要执行的操作
        /// </summary>
        public bool Execute { get { return _execute; } set { _execute = value; } }
        private string _path = string.Empty;
        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get { return _path; } set { _path = value; } }
        private bool _taskExecuted = false;
        /// <summary>
        /// 任务是否已执行
        /// </summary>
        public bool TaskExecuted { get { return _taskExecuted; } set { _taskExecuted = value; } }
        /// <summary>
        /// 是否正在执行任务
        /// </summary>
        public bool IsExecutingTask { get { if (Execute && !TaskExecuted) return true; return false; } }
    }
}
