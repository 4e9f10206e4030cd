/*
 * Wraps one log4net logger named "SysLicensGeneration" behind static helpers for error, debug and
 * information messages. ConfigureLogFile loads log4net settings from the application's XML
 * configuration and is meant to run before the others, or messages have no configured appenders to
 * reach. Each helper catches its own exceptions, and LogError discards any of its own, so logging
 * never throws to callers.
 */
using System;
using System.Collections.Generic;
using System.Runtime;

namespace SysToken
{
   
    class ExceptionLogger
    {
        static private log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("SysLicensGeneration");
        public static void ConfigureLogFile()
        {
            try
            {
                log4net.Config.XmlConfigurator.Configure();
            }
            catch (Exception Ex)
            {
                // A configuration failure is reported through the same logger, which may still
                // have no appenders at this point.
                ExceptionLogger.LogError("ExceptionLogger", "ConfigureLogFile", Ex);
            }
        }
        public static void LogError(string P_ClassName, string P_MethodName, Exception P_ExObj)
        {
            try
            {
                // The blank error line separates consecutive entries in the log output.
                m_objLogFile.Error("");
                m_objLogFile.Error(P_ClassName + " -> " + P_MethodName + "() : " + P_ExObj.Message);
                m_objLogFile.Error("Stack Strace :: " + P_ExObj.StackTrace);
            }
            catch (Exception)
            {
                
            }
        }
        public static void LogDebug(string p_DebugInfo)
        {
            try
            {
                m_objLogFile.Debug("Debug -> " + p_DebugInfo);
            }
            catch (Exception Ex)
            {
                // Errors inside LogDebug go to LogError, which cannot throw back here.
                ExceptionLogger.LogError("ExceptionLogger", "LogDebug", Ex);
            }
        }
        public static void LogInformation(string p_Info)
        {
            try
            {
                m_objLogFile.Info("Information  :: " + p_Info);

            }
            catch (Exception Ex)
            {
                ExceptionLogger.LogError("ExceptionLogger", "LogInformation", Ex);
            }
        }
    }
}
