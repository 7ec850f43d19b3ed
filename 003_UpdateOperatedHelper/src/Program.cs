/*
 * Entry point. With no arguments, or a blank first one, it runs the versions listed in the
 * parameter file; otherwise it passes the arguments on as a command. Unhandled errors are logged.
 */
using System;

namespace UpdateOperatedHelper
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                if (null == args || args.Length < 1 || string.IsNullOrWhiteSpace(args[0]))
                {
                    ExternalExecutionUtily.ExternalExecutionParameters();
                    return;
                }

                ExecuteUpdaterUtity.SpecificExecutionMethod(args);

            }
            catch (Exception err)
            {
                LogHelpers.Exception(err.Message);
            }
        }
    }
}
