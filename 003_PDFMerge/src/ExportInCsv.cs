using System;
using System.Data;
using System.IO;
using log4net;

namespace PDF_Merge
{
    /// <summary>
    /// Writes a DataTable as CSV: a header row of column names, then one line per row.
    /// </summary>
    class ExportInCsv
    {
        static log4net.ILog m_objLogFile;
        public static void CreateCSVfile(DataTable dtable, string strFilePath, bool append)
        {
            string MethodName = "CreateCSVfile";
            try
            {
                
                // The logger is bound only here, so an exception from GetLogger would leave the
                // catch logging through null.
                m_objLogFile = log4net.LogManager.GetLogger("ExportInCsv");
                string strTempLine = null;
                // With append true, a new header row is written after existing content every call.
                StreamWriter strmWriter = new StreamWriter(strFilePath,append);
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
                            // Commas inside values are replaced with underscores rather than
                            // quoted, so "a,b" becomes "a_b"; quotes and newlines pass through
                            // unchanged.
                            strTempLine = strTempLine.Replace(",", "_");
                            strmWriter.Write(strTempLine);
                        }
                        if (i < icolumncount - 1)
                        {
                            strmWriter.Write(",");
                        }
                    }
                    strmWriter.Write(strmWriter.NewLine);
                }
                // The writer is closed only on success; if an exception is thrown first, the file
                // handle stays open until finalization.
                strmWriter.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + MethodName + ex);
            }
        }
    }
}
