using System;
using System.Collections.Generic;

namespace ServiceHelper
{
    public class UpdateInfo
    {
        #region 字段
        /// <summary>
        /// new DateTime() is DateTime.MinValue, and SetDate keeps it when given blank text.
        /// </summary>
        private DateTime date = new DateTime();
        private string forwardVersion = "0.0.0.0";
        private int forwardNum = 0;
        private string currentVersion = "0.0.0.0";
        private int currentNum = 0;
        private int versionLevel = 0;
        private string fromVersion = "0.0.0.0";
        private int fromNum = 0;
        private string toVersion = "0.0.0.0";
        private int toNum = 0;
        /// <summary>
        /// Keys use the default case-sensitive string comparer, so "EN" and "en" count as different
        /// languages.
        /// </summary>
        private Dictionary<string, object> remindStrings = new Dictionary<string, object>();
        private object defaultRemind = "";
        private Dictionary<string, object> versionDescriptions = new Dictionary<string, object>();
        private object defaultDescription = "";
        #endregion
      
        #region 构造
        public UpdateInfo()
        {
        }
        /// <summary>
        /// Neither constructor touches VersionLevel, FromVersion, FromNum, ToVersion, ToNum,
        /// RemindStrings or DefaultRemind; those keep their defaults until set separately. A null
        /// dictionary becomes an empty one and a null default description becomes "", so
        /// GetDescription can look up keys right after construction.
        /// </summary>
        public UpdateInfo(string _date, string _forwardVersion, string _forwardNum, string _currentVersion, string _currentNum, Dictionary<string, object> vDes, object defaultDes)
        {
            SetDate(_date);
            SetForwardVersion(_forwardVersion); 
            SetForwardNum(_forwardNum);
            SetCurrentVersion(_currentVersion);
            SetCurrentNum(_currentNum);
            this.versionDescriptions = vDes ?? new Dictionary<string, object>();
            this.defaultDescription = defaultDes ?? "";
        }
        /// <summary>
        /// Takes values that are already typed: the date and both numbers are stored as given,
        /// while the two version strings still go through their IsVersion checks.
        /// </summary>
        public UpdateInfo(DateTime _date, string _forwardVersion, int _forwardNum, string _currentVersion, int _currentNum, Dictionary<string, object> vDes, object defaultDes)
        {
            this.date = _date;
            SetForwardVersion(_forwardVersion); 
            this.forwardNum = _forwardNum;
            SetCurrentVersion(_currentVersion);
            this.currentNum = _currentNum;
            this.versionDescriptions = vDes ?? new Dictionary<string, object>();
            this.defaultDescription = defaultDes ?? "";
        }
        #endregion

        #region 属性 
        /// <summary>
        /// 更新日期
        /// </summary>
        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }
        /// <summary>
        /// 设置更新日期
        /// </summary>
        /// <param name="_date"></param>
        /// <returns></returns>
        public DateTime SetDate(string _date)
        {
            // Blank text keeps the current date; any other text is replaced by what
            // ToDateTime(null) returns, with no further check.
            if (!string.IsNullOrWhiteSpace(_date)) date = _date.ToDateTime(null);

            return date;
        }
        /// <summary>
        /// 前推的版本号
        /// </summary>
        public string ForwardVersion
        {
            get
            {
                return forwardVersion;
            }
            set
            {
                forwardVersion = value;
            }
        }
        /// <summary>
        /// 设置前推的版本号
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public string SetForwardVersion(string _value)
        {
            if (_value.IsVersion()) forwardVersion = _value;

            return forwardVersion;
        }
        /// <summary>
        /// 前推版本的编号
        /// </summary>
        public int ForwardNum
        {
            get
            {
                return forwardNum;
            }
            set
            {
                forwardNum = value;
            }
        }
        /// <summary>
        /// 设置前推版本的编号
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public int SetForwardNum(string _value)
        {
            // Blank text keeps the current number; any other text stores what ToInt returns, with
            // no range check. The other number Set methods below do the same.
            if (!string.IsNullOrWhiteSpace(_value)) forwardNum = _value.ToInt();

            return forwardNum;
        }
        /// <summary>
        /// 当前版本
        /// </summary>
        public string CurrentVersion
        {
            get
            {
                return currentVersion;
            }
            set
            {
                currentVersion = value;
            }
        }
        /// <summary>
        /// 设置当前版本
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public string SetCurrentVersion(string _value)
        {
            if (_value.IsVersion()) currentVersion = _value;

            return currentVersion;
        }
        /// <summary>
        /// 当前版本编号
        /// </summary>
        public int CurrentNum
        {
            get
            {
                return currentNum;
            }
            set
            {
                currentNum = value;
            }
        }
        /// <summary>
        /// 设置当前版本编号
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public int SetCurrentNum(string _value)
        {
            if (!string.IsNullOrWhiteSpace(_value)) currentNum = _value.ToInt();

            return currentNum;
        }
        /// <summary>
        /// 版本级别
        /// </summary>
        public int VersionLevel
        {
            get
            {
                return versionLevel;
            }
            set
            {
                versionLevel = value;
            }
        }
        /// <summary>
        /// 设置版本级别
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public int SetVersionLevel(string _value)
        {
            if (!string.IsNullOrWhiteSpace(_value)) versionLevel = _value.ToInt();

            return versionLevel;
        }
        /// <summary>
        /// 起始版本号
        /// </summary>
        public string FromVersion
        {
            get
            {
                return fromVersion;
            }
            set
            {
                fromVersion = value;
            }
        }
        /// <summary>
        /// 设置起始版本号
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public string SetFromVersion(string _value)
        {
            if (_value.IsVersion()) fromVersion = _value;

            return fromVersion;
        }
        /// <summary>
        /// 起始版本编号
        /// </summary>
        public int FromNum
        {
            get
            {
                return fromNum;
            }
            set
            {
                fromNum = value;
            }
        }
        /// <summary>
        /// 设置起始版本编号
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public int SetFromNum(string _value)
        {
            if (!string.IsNullOrWhiteSpace(_value)) fromNum = _value.ToInt();

            return fromNum;
        }
        /// <summary>
        /// 到达版本号
        /// </summary>
        public string ToVersion
        {
            get
            {
                return toVersion;
            }
            set
            {
                toVersion = value;
            }
        }
        /// <summary>
        /// 设置到达版本号
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public string SetToVersion(string _value)
        {
            if (_value.IsVersion()) toVersion = _value;

            return toVersion;
        }
        /// <summary>
        /// 到达版本编号
        /// </summary>
        public int ToNum
        {
            get
            {
                return toNum;
            }
            set
            {
                toNum = value;
            }
        }
        /// <summary>
        /// 设置到达版本编号
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public int SetToNum(string _value)
        {
            if (!string.IsNullOrWhiteSpace(_value)) toNum = _value.ToInt();

            return toNum;
        }
        /// <summary>
        /// 所有存储的提示信息
        /// </summary>
        public Dictionary<string, object> RemindStrings
        {
            get
            {
                return remindStrings;
            }
            set
            {
                // Accepts null, unlike the constructors, which substitute an empty dictionary.
                // GetRemind with a non-blank key then needs a dictionary assigned first.
                remindStrings = value;
            }
        }
        /// <summary>
        /// 默认提醒
        /// </summary>
        public object DefaultRemind
        {
            get
            {
                return defaultRemind;
            }
            set
            {
                defaultRemind = value;
            }
        }
        /// <summary>
        /// 获取提示信息
        /// </summary>
        /// <param name="lan">语言关键字</param>
        /// <returns></returns>
        public object GetRemind(string lan = "")
        {
            // A blank or null key skips the lookup, which also keeps a null key away from
            // ContainsKey, which throws ArgumentNullException for null.
            if (string.IsNullOrWhiteSpace(lan)) return DefaultRemind;

            // With remindStrings {"en": "Restart required"}, GetRemind("en") returns that entry
            // and GetRemind("fr") falls through to DefaultRemind. The stored object is returned as
            // it is, not converted to text.
            if (remindStrings.ContainsKey(lan)) return remindStrings[lan];

            return DefaultRemind;
        }

        /// <summary>
        /// 所有存储的版本描述信息
        /// </summary>
        public Dictionary<string, object> VersionDescriptions
        {
            get
            {
                return versionDescriptions;
            }
            set
            {
                versionDescriptions = value;
            }
        }
        /// <summary>
        /// 默认版本描述
        /// </summary>
        public object DefaultDescription
        {
            get
            {
                return defaultDescription;
            }
            set
            {
                defaultDescription = value;
            }
        }
        /// <summary>
        /// 获取版本描述信息
        /// </summary>
        /// <param name="lan">语言关键字</param>
        /// <returns></returns>
        public object GetDescription(string lan = "")
        {
            // Same lookup as GetRemind, against versionDescriptions and DefaultDescription: a
            // blank key or a missing key returns the default.
            if (string.IsNullOrWhiteSpace(lan)) return DefaultDescription;

            if (versionDescriptions.ContainsKey(lan)) return versionDescriptions[lan];

            return DefaultDescription;
        }
        #endregion
    }
}
