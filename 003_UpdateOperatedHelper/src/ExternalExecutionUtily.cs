/*
 * Runs the updater from a parameter file when no command-line arguments are given.
 * GetExternalExecutionParameters resolves ExternalParameters.txt in the application base directory
 * and reads it through Utility.ReadTxt, which also appends the lines to the parameter record file
 * and deletes the parameter file. It then keeps only lines naming known versions. Each remaining
 * version is passed to SpecificExecutionMethod as an UpdaterBefore command.
 */
using System;
using System.Collections.Generic;

namespace UpdateOperatedHelper
{
    public class ExternalExecutionUtily
    {
        public static void ExternalExecutionParameters()
        {
            try
            {
                List<string> listStr = GetExternalExecutionParameters();
                if (!Utility.CheckListStrHasData(listStr))
                {
                    return;
                }

                // One array is reused: only args[1] changes per version, and
                // SpecificExecutionMethod reads it before the next pass.
                string[] args = new string[2];
                args[0] = "UpdaterBefore";

                foreach (var element in listStr)
                {
                    args[1] = element;
                    ExecuteUpdaterUtity.SpecificExecutionMethod(args);
                }
            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
            }
        }

        private static List<string> GetExternalExecutionParameters()
        {
            try
            {
                string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CommonConstString.ExternalParametersFileName);
                filePath = Utility.CheckFileExists(filePath);
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    // Null here, or from any failure below, makes the caller return without
                    // running anything.
                    return null;
                }

                List<string> list = Utility.ReadTxt(filePath);
                if (!Utility.CheckListStrHasData(list))
                {
                    return null;
                }

                return Utility.GetAllVerList(list);
            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
                return null;
            }
        }
    }
}
