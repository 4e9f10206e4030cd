/*
 * Wraps one shared log4net logger named "PDF_Merge", fetched in the static constructor before any
 * method runs. configrationFile loads log4net's settings from the application configuration and
 * should be called before logging, since log4net writes nowhere until configured. LogDebug and
 * LogInformation send their own failures to LogError, which ends the chain by ignoring its errors.
 */
using log4net;
using log4net.Config;
using System;


namespace PDF_Merge
{
    /// <summary>
    /// Static log4net wrapper. Each helper writes at its own level, and all methods swallow their
    /// own failures so logging never throws into callers.
    /// </summary>
    class ExceptionLogger
    {
        private static log4net.ILog m_objLogFile;
        public static void configrationFile()
        {
            try
            {
                XmlConfigurator.Configure();
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "ConfigureLogFile", ex);
            }
        }
        public static void LogError(string p_className, string p_MethodNane, System.Exception p_ExObj)
        {
            try
            {
                // Three entries per error: an empty separator, then class->method(): message, then
                // the stack trace.
                m_objLogFile.Error("");
                m_objLogFile.Error(p_className + "->" + p_MethodNane + "(): " + p_ExObj.Message);
                m_objLogFile.Error("Stac Strace::" + p_ExObj.StackTrace);
            }
            catch (Exception)
            {
            }
        }

        public static void LogDebug(String p_DebugInfo)
        {
            try
            {
                m_objLogFile.Debug("Debug -> " + p_DebugInfo);
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogDebug", ex);
            }
        }

        public static void LogInformation(String p_Info)
        {
            try
            {
                m_objLogFile.Info("Information  :: " + p_Info);
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogInformation", ex);
            }
        }

        static ExceptionLogger()
        {
            m_objLogFile = log4net.LogManager.GetLogger("PDF_Merge");
        }
    }
}
