/*
 * Dispatches a command made of a verb and a version. The verb is matched case-insensitively
 * against UpdaterBefore and UpdaterAfter. The version is lowercased, resolved to a VersionEnum and
 * switched on. Any other verb is passed over, and errors are logged instead of thrown.
 */
using System;

namespace UpdateOperatedHelper
{
    public class ExecuteUpdaterUtity
    {
        public static void SpecificExecutionMethod(string[] args)
        {
            try
            {
                string exeVersion = string.Empty;
                // A missing or blank second argument leaves the version empty, which
                // GetVersionEnum resolves to UnKnow.
                if (args.Length >= 2)
                {
                    exeVersion = string.IsNullOrWhiteSpace(args[1]) ? "" : args[1].ToLowerInvariant();
                }

                // An empty args array fails on args[0], and the catch below logs it.
                if (args[0].ToLowerInvariant() == "UpdaterBefore".ToLowerInvariant())
                {
                    ExecuteUpdaterMethod(exeVersion);
                }
                else if (args[0].ToLowerInvariant() == "UpdaterAfter".ToLowerInvariant())
                {
                    ExecuteUpdaterMethod(exeVersion);
                }
            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
            }
        }

        private static void ExecuteUpdaterMethod(string exeVersion)
        {
            try
            {
                VersionEnum currentEnum = EnumUtily.GetVersionEnum(exeVersion);

                switch (currentEnum)
                {
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
            }
        }
    }
}
