namespace UpdateOperatedHelper
{
    /// <summary>
    /// Shared file names and suffixes used by the parameter and log code.
    /// </summary>
    public class CommonConstString
    {
        /// <summary>
        /// .txt
        /// </summary>
        public const string txtSuffix = ".txt";

        /// <summary>
        /// .exe
        /// </summary>
        public const string extSuffix = ".exe";

        /// <summary>
        /// ExternalParameters.txt
        /// </summary>
        public const string ExternalParametersFileName = "ExternalParameters.txt";

        /// <summary>
        /// 参数记录文件名
        /// </summary>
        public const string NewParamFileName = "ZKEPNC.bas";

        /// <summary>
        /// When the first parameter line equals this exactly (case-sensitive), every known version
        /// is selected.
        /// </summary>
        public const string AllVersion = "ALLVer";
    }
}
