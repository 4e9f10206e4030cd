/*
 * Keeps a DataTable of PDF paths that backs the gv_Files grid on a Scan_Presenter form, with four
 * positional columns: path, size in KB, permissions and password. Folder and file imports run in
 * two steps. DisplayFoldersGridView or AddFilesToGrid reads the disk and returns a result object
 * without adding rows, then ApplyFolderLoadResult or ApplyFileLoadResult writes the rows and
 * rebinds the grid. A PDF counts as protected when Aspose.Pdf cannot open it without a password,
 * and only such rows get an editable password cell. The static AddedFile, AddedFolderMap and
 * Parentfolders collections are shared by every instance and are kept in step by the remove and
 * clear methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PDF_Merge
{
    class ScanPresenter
    {
        /// <summary>
        /// The owning form: its gv_Files grid shows the table, its ProtectedFiles list drives which
        /// password cells are editable, and getDatatable receives the table after each change.
        /// </summary>
        Scan_Presenter m_objScanPresenter;
        /// <summary>
        /// Bound as the grid's DataSource, so rows written here appear after the rebind that
        /// follows each apply step.
        /// </summary>
        DataTable m_objDataTable;
        /// <summary>
        /// Scratch reference reused for each column built by AddColumsInGridView.
        /// </summary>
        DataColumn m_objDataColumn;
        /// <summary>
        /// Mirror of the column 0 paths, used by checkFileAlreadyAdded; every add and remove path
        /// updates it alongside the table.
        /// </summary>
        List<string> f_lstFileName;
        MainForm _mainForm;
        private string m_folderPath;
        /// <summary>
        /// Static, so each new instance replaces the logger used by all instances.
        /// </summary>
        private static log4net.ILog m_objLogFile;

        /// <summary>
        /// Paths of every row present after a folder apply, each mapped to true; file-only and
        /// search imports do not add to it.
        /// </summary>
        public static Dictionary<string, Boolean> AddedFile = new Dictionary<string, bool>();
        /// <summary>
        /// Maps a file path to a display path that starts at the imported folder's own name; only
        /// folder imports fill it.
        /// </summary>
        public static Dictionary<string, string> AddedFolderMap = new Dictionary<string, string>();
        /// <summary>
        /// Root folders that contributed at least one new file; Remove_Selected_Files prunes
        /// entries whose files are all gone.
        /// </summary>
        public static List<string> Parentfolders = new List<string>();

        /// <summary>
        /// Outcome of a folder scan: FoundPdfFiles is true if any PDF was seen, HasFiles only if at
        /// least one was new, and HasDuplicate if any was already listed.
        /// </summary>
        internal sealed class FolderLoadResult
        {
            public bool HasDuplicate { get; set; }
            public bool HasFiles { get; set; }
            public bool FoundPdfFiles { get; set; }
            public bool ParentFolderAdded { get; set; }
            public string ParentFolderPath { get; set; }
            public List<string> ProtectedFiles { get; private set; }
            public List<PendingGridFile> FilesToAdd { get; private set; }

            public FolderLoadResult()
            {
                ProtectedFiles = new List<string>();
                FilesToAdd = new List<PendingGridFile>();
            }
        }

        /// <summary>
        /// Outcome of a file import; the same flags as the folder result, without parent-folder
        /// tracking.
        /// </summary>
        internal sealed class FileLoadResult
        {
            public bool HasDuplicate { get; set; }
            public bool HasFiles { get; set; }
            public List<string> ProtectedFiles { get; private set; }
            public List<PendingGridFile> FilesToAdd { get; private set; }

            public FileLoadResult()
            {
                ProtectedFiles = new List<string>();
                FilesToAdd = new List<PendingGridFile>();
            }
        }

        /// <summary>
        /// One row waiting to be written; AddedFolderDisplayPath is set only by the folder scan.
        /// </summary>
        internal sealed class PendingGridFile
        {
            public string FilePath { get; set; }
            public long SizeInKb { get; set; }
            public bool IsProtected { get; set; }
            public string AddedFolderDisplayPath { get; set; }
        }

        /// <summary>
        /// The table has no columns until AddColumsInGridView runs, so that call must come before
        /// any rows are added.
        /// </summary>
        public ScanPresenter(Scan_Presenter p_objScanPresenter)
        {
            m_objScanPresenter = null;   
            m_objDataTable = null;  
            m_objDataColumn = null;  
            f_lstFileName = null;

            m_objScanPresenter = p_objScanPresenter;
            m_objDataTable = new DataTable();
            m_objLogFile = log4net.LogManager.GetLogger("ScanPresenter");
            f_lstFileName = new List<string>();
        }

        /// <summary>
        /// Other methods address cells by position 0 to 3, so this column order must not change; a
        /// second call without clearing columns throws on the duplicate name and is only logged.
        /// </summary>
        public void AddColumsInGridView()
        {
            string m_strFuncName = "AddColumsInGridView";
            try
            {
                m_objDataColumn = new DataColumn("Selected File(s)", typeof(System.String));
                m_objDataTable.Columns.Add(m_objDataColumn);
                m_objDataColumn.ReadOnly = true;

                m_objDataColumn = new DataColumn("Size (KB)", typeof(System.Int32));
                m_objDataTable.Columns.Add(m_objDataColumn);
                m_objDataColumn.ReadOnly = true;

                m_objDataColumn = new DataColumn("Permissions", typeof(System.String));
                m_objDataTable.Columns.Add(m_objDataColumn);
                m_objDataColumn.ReadOnly = true;

                // Left writable at table level; ApplyPasswordColumnState decides per grid row
                // whether the cell can be edited.
                m_objDataColumn = new DataColumn("Password", typeof(System.String));
                m_objDataTable.Columns.Add(m_objDataColumn);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + m_strFuncName + ex);
            }
        }

        /// <summary>
        /// Scans the whole name list with exact, case-sensitive comparison; when the table is empty
        /// it returns false even if the list still holds names.
        /// </summary>
        public bool checkFileAlreadyAdded(string p_File)
        {
            bool flag = false;

            if (m_objDataTable.Rows.Count != 0)
            {
                foreach (string fileName in f_lstFileName)
                {
                    if (fileName == p_File)
                    {
                        flag = true;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// Returns early while the grid has fewer than four columns, for example before the first
        /// bind; the fixed widths total 450+80+95+135 = 760 pixels.
        /// </summary>
        public void SetColumnsWidth()
        {
            try
            {
                if (m_objScanPresenter.gv_Files.Columns.Count < 4)
                {
                    return;
                }

                m_objScanPresenter.gv_Files.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                DataGridViewColumnCollection cols = m_objScanPresenter.gv_Files.Columns;

                cols[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                cols[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                cols[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                cols[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                cols[0].Width = 450;
                cols[1].Width = 80;
                cols[2].Width = 95;
                cols[3].Width = 135;

                var gridView = m_objScanPresenter.gv_Files;

                // With sorting off the grid keeps table order, so a grid row index matches the
                // table row index that Remove_Selected_Files uses directly.
                gridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                gridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                gridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                gridView.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch { /* ignore any layout issues */ }
        }
        /// <summary>
        /// Walks the folder tree and collects new PDFs into the result without adding rows; an
        /// exception partway through is logged and the partly filled result is still returned.
        /// </summary>
        public FolderLoadResult DisplayFoldersGridView(string p_folderPath)
        {
            string m_strFuncName = "DisplayFoldersGridView";
            FolderLoadResult result = new FolderLoadResult();

            try
            {
                // After a remove or back action the name list is rebuilt from the rows still listed,
                // so the duplicate checks keep seeing them.
                if (Common.IsRemove || Common.IsBack)
                {
                    Common.IsRemove = false;
                    Common.IsBack = false;
                    f_lstFileName = m_objDataTable.Rows.Cast<DataRow>().Select(l_objRow => Convert.ToString(l_objRow[0])).ToList();
                }

                // The folder is recorded once and only when at least one new file is found, so a
                // folder whose PDFs are all duplicates leaves ParentFolderAdded false.
                bool parentPathTracked = false;

                foreach (string path in EnumeratePdfFiles(p_folderPath))
                {
                    result.FoundPdfFiles = true;

                    // Duplicates are counted and skipped but still set FoundPdfFiles above.
                    if (m_objDataTable.Rows.Count != 0 && checkFileAlreadyAdded(path))
                    {
                        result.HasDuplicate = true;
                        continue;
                    }

                    if (!parentPathTracked)
                    {
                        parentPathTracked = true;
                        result.ParentFolderAdded = true;
                        result.ParentFolderPath = p_folderPath;
                    }

                    // Opens every file with Aspose to test for a password, so the scan cost grows
                    // with the number and size of the PDFs.
                    bool isProtected = IsProtectedPdf(path);
                    // Size uses integer division, so 1500 bytes gives 1 KB and anything under 1024
                    // bytes gives 0; the display path for folder C:\Docs\Scans and file
                    // C:\Docs\Scans\A\x.pdf is \Scans plus \A\x.pdf, giving \Scans\A\x.pdf.
                    result.FilesToAdd.Add(new PendingGridFile
                    {
                        FilePath = path,
                        SizeInKb = (new System.IO.FileInfo(path)).Length / 1024,
                        IsProtected = isProtected,
                        AddedFolderDisplayPath = p_folderPath.Substring(p_folderPath.LastIndexOf(Path.DirectorySeparatorChar)) + path.Substring(p_folderPath.Length)
                    });

                    if (isProtected)
                    {
                        result.ProtectedFiles.Add(path);
                    }

                    result.HasFiles = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + m_strFuncName + ex);
            }

            return result;
        }

        /// <summary>
        /// Writes a folder scan into the table and the shared collections, then rebinds; a null
        /// result does nothing.
        /// </summary>
        public void ApplyFolderLoadResult(FolderLoadResult result)
        {
            string m_strFuncName = "ApplyFolderLoadResult";
            try
            {
                if (result == null)
                {
                    return;
                }

                if (result.ParentFolderAdded)
                {
                    Parentfolders.Add(result.ParentFolderPath);
                }

                foreach (PendingGridFile pdFileItem in result.FilesToAdd)
                {
                    System.Data.DataRow dr = m_objDataTable.NewRow();
                    dr[0] = pdFileItem.FilePath;
                    dr[1] = pdFileItem.SizeInKb;
                    // Permissions always starts as Common.Disabled for new rows.
                    dr[2] = Common.Disabled;
                    if (pdFileItem.IsProtected)
                    {
                        dr[3] = "Enter Password";
                    }

                    m_objDataTable.Rows.Add(dr);
                    f_lstFileName.Add(pdFileItem.FilePath);

                    // Dictionary.Add throws on an existing key, which would jump to the catch and
                    // leave the remaining rows unadded, so the key is checked first.
                    if (!AddedFolderMap.ContainsKey(pdFileItem.FilePath))
                    {
                        AddedFolderMap.Add(pdFileItem.FilePath, pdFileItem.AddedFolderDisplayPath);
                    }
                }

                // Merges protected paths into the form's list without repeating an entry.
                foreach (string protectedFile in result.ProtectedFiles)
                {
                    if (!m_objScanPresenter.ProtectedFiles.Contains(protectedFile))
                    {
                        m_objScanPresenter.ProtectedFiles.Add(protectedFile);
                    }
                }

                // Walks all rows, not only the new ones, so rows added by file or search imports
                // also enter AddedFile at this point.
                foreach (DataRow dtr in m_objDataTable.Rows)
                {
                    string path = Convert.ToString(dtr[0]);
                    if (!string.IsNullOrEmpty(path) && !AddedFile.ContainsKey(path))
                    {
                        AddedFile.Add(path, true);
                    }
                }

                // The bind must come before SetColumnsWidth and ApplyPasswordColumnState, since
                // both read the grid's columns and rows rather than the table.
                m_objScanPresenter.gv_Files.DataSource = m_objDataTable;
                m_objScanPresenter.getDatatable(m_objDataTable);
                m_objScanPresenter.gv_Files.Refresh();
                SetColumnsWidth();
                ApplyPasswordColumnState();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + m_strFuncName + ex);
            }
        }

        /// <summary>
        /// Paths that are null, empty or missing on disk are skipped silently; FullName turns
        /// relative paths into absolute ones before any comparison.
        /// </summary>
        public FileLoadResult AddFilesToGrid(IEnumerable<string> filePaths)
        {
            string m_strFuncName = "AddFilesToGrid";
            FileLoadResult result = new FileLoadResult();

            try
            {
                // Rebuilt before the null check, so even a null call clears the remove and back
                // flags.
                if (Common.IsRemove || Common.IsBack)
                {
                    Common.IsRemove = false;
                    Common.IsBack = false;
                    f_lstFileName = m_objDataTable.Rows.Cast<DataRow>().Select(l_objRow => Convert.ToString(l_objRow[0])).ToList();
                }

                if (filePaths == null)
                {
                    return result;
                }

                // Case-insensitive, so a.pdf and A.PDF in the same call count as one file and the
                // second sets HasDuplicate; comparison against earlier rows stays case-sensitive.
                HashSet<string> batchFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string filePath in filePaths)
                {
                    if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                    {
                        continue;
                    }

                    FileInfo fileInfo = new FileInfo(filePath);
                    // If the file is already listed, the short-circuit skips batchFiles.Add, so it
                    // is not recorded in the batch.
                    if (checkFileAlreadyAdded(fileInfo.FullName) || !batchFiles.Add(fileInfo.FullName))
                    {
                        result.HasDuplicate = true;
                        continue;
                    }

                    bool isProtected = IsProtectedPdf(fileInfo.FullName);
                    result.FilesToAdd.Add(new PendingGridFile
                    {
                        FilePath = fileInfo.FullName,
                        SizeInKb = fileInfo.Length / 1024,
                        IsProtected = isProtected
                    });

                    if (isProtected)
                    {
                        result.ProtectedFiles.Add(fileInfo.FullName);
                    }

                    result.HasFiles = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + m_strFuncName + ex);
            }

            return result;
        }

        /// <summary>
        /// Same row writing and rebinding as the folder apply, but AddedFile, AddedFolderMap and
        /// Parentfolders are left untouched.
        /// </summary>
        public void ApplyFileLoadResult(FileLoadResult result)
        {
            string m_strFuncName = "ApplyFileLoadResult";
            try
            {
                if (result == null)
                {
                    return;
                }

                foreach (PendingGridFile pdFileItem in result.FilesToAdd)
                {
                    DataRow dr = m_objDataTable.NewRow();
                    dr[0] = pdFileItem.FilePath;
                    dr[1] = pdFileItem.SizeInKb;
                    dr[2] = Common.Disabled;
                    if (pdFileItem.IsProtected)
                    {
                        dr[3] = "Enter Password";
                    }

                    m_objDataTable.Rows.Add(dr);
                    f_lstFileName.Add(pdFileItem.FilePath);
                }

                foreach (string protectedFile in result.ProtectedFiles)
                {
                    if (!m_objScanPresenter.ProtectedFiles.Contains(protectedFile))
                    {
                        m_objScanPresenter.ProtectedFiles.Add(protectedFile);
                    }
                }

                m_objScanPresenter.gv_Files.DataSource = m_objDataTable;
                m_objScanPresenter.getDatatable(m_objDataTable);
                m_objScanPresenter.gv_Files.Refresh();
                SetColumnsWidth();
                ApplyPasswordColumnState();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + m_strFuncName + ex);
            }
        }

        /// <summary>
        /// Depth-first walk with an explicit stack: each folder's PDFs are yielded before its
        /// subfolders, and the last subfolder listed is visited first. The paths are produced
        /// lazily while the caller iterates. The arrays are filled inside try blocks and yielded
        /// outside them because C# does not allow yield return in a try block that has a catch
        /// clause.
        /// </summary>
        private IEnumerable<string> EnumeratePdfFiles(string folderPath)
        {
            Stack<string> pendingFolders = new Stack<string>();
            pendingFolders.Push(folderPath);

            while (pendingFolders.Count > 0)
            {
                string currentFolder = pendingFolders.Pop();
                // Starts empty so a folder whose listing fails yields no files.
                string[] pdfPaths = new string[] { };
                try
                {
                    pdfPaths = Directory.GetFiles(currentFolder, "*.pdf", SearchOption.TopDirectoryOnly);
                }
                catch (Exception inner)
                {
                    // Skip inaccessible folders but keep processing other locations.
                    m_objLogFile.Error("Function Name EnumeratePdfFiles GetFiles " + inner);
                }

                foreach (string pdfPath in pdfPaths)
                {
                    yield return pdfPath;
                }

                string[] subFolders = new string[] { };
                try
                {
                    // Subfolders are listed even when the file listing failed, so deeper folders
                    // can still be reached.
                    subFolders = Directory.GetDirectories(currentFolder, "*", SearchOption.TopDirectoryOnly);
                }
                catch (Exception inner)
                {
                    // Skip inaccessible folders but keep processing other locations.
                    m_objLogFile.Error("Function Name EnumeratePdfFiles GetDirectories " + inner);
                }

                foreach (string subFolder in subFolders)
                {
                    pendingFolders.Push(subFolder);
                }
            }
        }
        /// <summary>
        /// Adds the rows of a search table whose Select All cell equals true; false or DBNull cells
        /// are skipped. The return value reports whether any checked file was already listed, not
        /// whether anything was added. Rows are written at once with no separate result step, and
        /// the folder-related shared collections are not updated.
        /// </summary>
        public bool AddSearchedFiles(DataTable dataTable)
        {
            bool flag = false;
            try
            {
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    return false;
                }

                foreach (DataRow row in dataTable.Rows)
                {
                    if (!row["Select All"].Equals(true))
                    {
                        continue;
                    }

                    string path = Convert.ToString(row["File Path"]);
                    if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
                    {
                        continue;
                    }

                    // A path repeated within the input table is caught here on its second
                    // occurrence, because the first occurrence has already updated the table and
                    // the name list.
                    if (checkFileAlreadyAdded(path))
                    {
                        flag = true;
                        continue;
                    }

                    FileInfo fileDetails = new System.IO.FileInfo(path);
                    DataRow dr = m_objDataTable.NewRow();
                    dr[0] = fileDetails.FullName;
                    dr[1] = fileDetails.Length / 1024;
                    dr[2] = Common.Disabled;

                    if (IsProtectedPdf(fileDetails.FullName))
                    {
                        dr[3] = "Enter Password";
                        if (!m_objScanPresenter.ProtectedFiles.Contains(fileDetails.FullName))
                        {
                            m_objScanPresenter.ProtectedFiles.Add(fileDetails.FullName);
                        }
                    }

                    m_objDataTable.Rows.Add(dr);
                    f_lstFileName.Add(fileDetails.FullName);
                }

                m_objScanPresenter.gv_Files.DataSource = m_objDataTable;
                m_objScanPresenter.getDatatable(m_objDataTable);
                m_objScanPresenter.gv_Files.Refresh();
                SetColumnsWidth();
                ApplyPasswordColumnState();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name AddSearchedFiles " + ex);
            }
            return flag;
        }

        /// <summary>
        /// Any exception from opening the document counts as protected, whatever its cause; the
        /// document is disposed in finally on the path that returns false.
        /// </summary>
        private bool IsProtectedPdf(string filePath)
        {
            Aspose.Pdf.Document document = null;
            try
            {
                document = new Aspose.Pdf.Document(filePath);
                return false;
            }
            catch (Exception)
            {
                return true;
            }
            finally
            {
                if (document != null)
                {
                    document.Dispose();
                }
            }
        }

        /// <summary>
        /// Makes the password cell editable only for paths in ProtectedFiles and fills an empty
        /// cell with a grey placeholder; rows with no path value are skipped.
        /// </summary>
        private void ApplyPasswordColumnState()
        {
            try
            {
                foreach (DataGridViewRow row in m_objScanPresenter.gv_Files.Rows)
                {
                    if (row.Cells[0].Value == null)
                    {
                        continue;
                    }

                    string filePath = row.Cells[0].Value.ToString();
                    bool isProtected = m_objScanPresenter.ProtectedFiles.Contains(filePath);

                    row.Cells[3].ReadOnly = !isProtected;
                    // The colour is set only when the placeholder is written, so a password
                    // already typed keeps its own style.
                    if (isProtected && (row.Cells[3].Value == null || string.IsNullOrEmpty(row.Cells[3].Value.ToString())))
                    {
                        row.Cells[3].Value = "Enter Password";
                        row.Cells[3].Style.ForeColor = System.Drawing.Color.DimGray;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name ApplyPasswordColumnState " + ex);
            }
        }

        /// <summary>
        /// Removes table rows by index, then removes the same paths from the name list,
        /// ProtectedFiles, AddedFile and AddedFolderMap.
        /// </summary>
        public void Remove_Selected_Files(List<int> rowIndexes)
        {
            string m_strFuncName = "btn_Remove_Click";
            try
            {
                if (rowIndexes == null || rowIndexes.Count == 0 || m_objDataTable == null)
                {
                    return;
                }

                List<string> removedFiles = new List<string>();

                // Distinct, highest-first order keeps lower indexes valid while rows are removed;
                // for input 1, 3, 1 it removes row 3 and then row 1, and skips out-of-range
                // indexes.
                foreach (int index in rowIndexes.Distinct().OrderByDescending(index => index))
                {
                    if (index < 0 || index >= m_objDataTable.Rows.Count)
                    {
                        continue;
                    }

                    string removedFile = Convert.ToString(m_objDataTable.Rows[index][0]);
                    if (!string.IsNullOrEmpty(removedFile))
                    {
                        removedFiles.Add(removedFile);
                    }

                    m_objDataTable.Rows.RemoveAt(index);
                }

                foreach (string removedFile in removedFiles)
                {
                    // List.Remove drops only the first matching entry.
                    f_lstFileName.Remove(removedFile);
                    m_objScanPresenter.ProtectedFiles.Remove(removedFile);
                    AddedFile.Remove(removedFile);
                    AddedFolderMap.Remove(removedFile);
                }

                if (m_objDataTable.Rows.Count == 0)
                {
                    Parentfolders.Clear();
                }
                else
                {
                    // Iterates backwards so RemoveAt does not shift folders not yet checked. A
                    // folder is kept while any AddedFolderMap path starts with it plus a
                    // separator, compared case-insensitively; for example C:\Docs stays while
                    // C:\Docs\a.pdf is still mapped.
                    for (int folderIndex = Parentfolders.Count - 1; folderIndex >= 0; folderIndex--)
                    {
                        string parentFolder = Parentfolders[folderIndex];
                        bool exists = AddedFolderMap.Keys.Any(filePath => filePath.StartsWith(parentFolder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase));
                        if (!exists)
                        {
                            Parentfolders.RemoveAt(folderIndex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + m_strFuncName + ex);
            }
        }

        /// <summary>
        /// Empties the table and every shared collection, then rebuilds the columns and rebinds the
        /// grid.
        /// </summary>
        public void ClearAllFiles()
        {
            string m_strFuncName = "ClearAllFiles";
            try
            {
                if (m_objDataTable == null)
                {
                    return;
                }

                m_objDataTable.Clear();
                // Columns are cleared so the following AddColumsInGridView call does not fail on
                // duplicate column names.
                m_objDataTable.Columns.Clear();
                m_objDataTable.Constraints.Clear();

                f_lstFileName.Clear();
                m_objScanPresenter.ProtectedFiles.Clear();
                AddedFile.Clear();
                AddedFolderMap.Clear();
                Parentfolders.Clear();

                AddColumsInGridView();
                // SetColumnsWidth is not called here, so widths and sort settings are reapplied
                // only on the next add.
                m_objScanPresenter.gv_Files.DataSource = m_objDataTable;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function Name" + m_strFuncName + ex);
            }
        }
    }
}
