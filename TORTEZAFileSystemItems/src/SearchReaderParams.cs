/*
 * Holds one search request: the text to find, a From/To date range, a filter type and the folders
 * to search. With no constructor, the text and folder list start null and both dates start at
 * DateTime.MinValue. Nothing here checks that From comes before To.
 */
using System;
using System.Collections.Generic;

namespace TORTEZA.FileSystemItems
{
    /// <summary>
    /// Maintains the search parameters.
    /// </summary>
    public class SearchReaderParams
    {
        #region private variables
        private DateTime m_dtFrom;
        private DateTime m_dtTo;
        private string m_strTextToSearch;
        private SearchFilterType m_enmFilterType;
        /// <summary>
        /// Items are typed object, so callers must cast each one back to the folder type they
        /// stored.
        /// </summary>
        private List<Object> m_objFoldersToSearch;
        #endregion

        #region properties
        public string TextToSearch
        {
            get { return m_strTextToSearch; }
            set { m_strTextToSearch = value; }
        }
        public DateTime From
        {
            get { return m_dtFrom; }
            set { m_dtFrom = value; }
        }
        public DateTime To
        {
            get { return m_dtTo; }
            set { m_dtTo = value; }
        }
        public SearchFilterType FilterType
        {
            get { return m_enmFilterType; }
            set { m_enmFilterType = value; }
        }
        public List<object> FoldersToSearch
        {
            get { return m_objFoldersToSearch; }
            set { m_objFoldersToSearch = value; }
        }
        #endregion
    }
}
