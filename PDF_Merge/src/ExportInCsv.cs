using System;
using System.Data;
using System.IO;
using log4net;

namespace PDF_Merge
{
    /// <summary>
    /// Writes a DataTable as CSV: a header row of column names, then one line per row. Returns
    /// false when the file could not be written.
    /// </summary>
    class ExportInCsv
    {
        static log4net.ILog m_objLogFile;
        public static bool CreateCSVfile(DataTable dtable, string strFilePath, bool append)
        {
            string MethodName = "CreateCSVfile";
            StreamWriter strmWriter = null;
            try
            {
                
                // The logger is bound only here, so an exception from GetLogger would leave the
                // catch logging through null.
                m_objLogFile = log4net.LogManager.GetLogger("ExportInCsv");
                string strTempLine = null;
                // With append true, a new header row is written after existing content every call.
                strmWriter = new StreamWriter(strFilePath,append);
                int icolumncount = dtable.Columns.Count;
                for (int i = 0; i < icolumncount; i++)
                {
                    strmWriter.Write(dtable.Columns[i]);
                    if (i < icolumncount - 1)
                    {
                        strmWriter.Write(",");
                    }
                }
                strmWriter.Write(strmWriter.NewLine);
                foreach (DataRow drow in dtable.Rows)
                {
                    for (int i = 0; i < icolumncount; i++)
                    {
                        // A DBNull cell is written as an empty field, leaving only the separator.
                        if (!Convert.IsDBNull(drow[i]))
                        {
                            strTempLine = drow[i].ToString();
                            // A value holding a comma, a quote or a line break is quoted, with its
                            // quotes doubled.
                            if (strTempLine.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                                strTempLine = "\"" + strTempLine.Replace("\"", "\"\"") + "\"";
                            strmWriter.Write(strTempLine);
                        }
                        if (i < icolumncount - 1)
                        {
                            strmWriter.Write(",");
                        }
                    }
                    strmWriter.Write(strmWriter.NewLine);
                }
                strmWriter.Close();
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + MethodName + ex);
                return false;
            }
            finally
            {
                // Closes the file when a row failed too, so it is not left locked.
                if (strmWriter != null)
                    strmWriter.Close();
            }
        }
    }
}
