/*
 * Models a folder found on a scanned volume and the identifier that locates it. SysFolder holds
 * names, path, timestamps, flags and a FolderID, and Clone builds a copy with its own FolderID and
 * PartitionId objects. FolderID pairs a PartitionId with a folder node number and joins them into
 * one underscore-separated string, which GetFolderObject parses back into an object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace TORTEZA.FileSystemItems
{
    [Serializable]
    public class SysFolder : ICloneable
    {
        private string m_strName;
        private string m_strShortName;
        private string m_strFolderPath;
        /// <summary>
        /// The parent is kept as a bare node number, not a FolderID, so it carries no partition or
        /// reader.
        /// </summary>
        private long m_intParentFolderID;
        private DateTime m_dtCreated;
        private DateTime m_dtModified;
        private DateTime m_dtLastAccess;
        private FolderID m_objFolderID;
        private bool m_blDeleted;
        private bool m_blContainItems;
        private SysFolderType m_enmFolderType;
        private int m_attributes;
        /// <summary>
        /// Path nodes keyed by node number. Clone does not copy this, so a clone's PathSequence
        /// stays null.
        /// </summary>
        private Dictionary<long, string> m_pathFolderNodeList;
        public bool ContainItems
        {
            get { return m_blContainItems; }
            set { m_blContainItems = value; }
        }
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public long ParentFolderID
        {
            get { return m_intParentFolderID; }
            set { m_intParentFolderID = value; }
        }
        public string ShortName
        {
            get { return m_strShortName; }
            set { m_strShortName = value; }
        }
        public string FolderPath
        {
            get { return m_strFolderPath; }
            set { m_strFolderPath = value; }
        }
        public DateTime Created
        {
            get { return m_dtCreated; }
            set { m_dtCreated = value; }
        }
        public DateTime Modified
        {
            get { return m_dtModified; }
            set { m_dtModified = value; }
        }
        public DateTime LastAccess
        {
            get { return m_dtLastAccess; }
            set { m_dtLastAccess = value; }
        }
        public FolderID FolderID
        {
            get { return m_objFolderID; }
            set { m_objFolderID = value; }
        }
        public bool Deleted
        {
            get { return m_blDeleted; }
            set { m_blDeleted = value; }
        }
        public SysFolderType FolderType
        {
            get { return m_enmFolderType; }
            set { m_enmFolderType = value; }
        }
        public int Attributes
        {
            get { return m_attributes; }
            set { m_attributes = value; }
        }
        public Dictionary<long, string> PathSequence
        {
            get { return m_pathFolderNodeList; }
            set { m_pathFolderNodeList = value; }
        }
        public object Clone()
        {
            SysFolder l_objClone = new SysFolder();
            l_objClone.Created = this.Created;
            l_objClone.Deleted = Deleted;
            l_objClone.m_blContainItems = ContainItems;
            l_objClone.Attributes = Attributes;
            // FolderID and its PartitionID must be non-null here, or these reads throw
            // NullReferenceException. The node number goes to text, is parsed back by the
            // constructor, then is set directly again. The PartitionId that the constructor builds
            // is replaced just below by a fresh one with both fields copied, so clone and original
            // share no FolderID or PartitionId.
            l_objClone.FolderID = new FolderID(FolderID.ReaderID, FolderID.PartitionID.PartitionIdOrOffset.ToString(), FolderID.FolderNodeNumber.ToString());
            l_objClone.FolderID.FolderNodeNumber = FolderID.FolderNodeNumber;
            l_objClone.FolderID.PartitionID = new PartitionId();
            l_objClone.FolderID.PartitionID.PartitionIdOrOffset = FolderID.PartitionID.PartitionIdOrOffset;
            l_objClone.FolderID.PartitionID.ReaderId = FolderID.PartitionID.ReaderId;
            l_objClone.FolderPath = this.FolderPath;
            l_objClone.FolderType = FolderType;
            l_objClone.LastAccess = this.LastAccess;
            l_objClone.Modified = this.Modified;
            l_objClone.Name = this.Name;
            l_objClone.ParentFolderID = ParentFolderID;
            l_objClone.ShortName = this.ShortName;
            return l_objClone;
        }
    }
    [Serializable]
    public class FolderID
    {
        private long m_lngFolderNodeNumber;
        private PartitionId m_objPartitionId;
        /// <summary>
        /// A fixed suffix "10" set by both constructors and appended last by GetUniqueFolderID;
        /// nothing here changes it.
        /// </summary>
        private string m_DocumentFodlertype_Id;
        /// <summary>
        /// Leaves PartitionID null, so ReaderID and GetUniqueFolderID throw until PartitionID is
        /// set.
        /// </summary>
        public FolderID()
        {
            m_DocumentFodlertype_Id = "10";
        }
        public FolderID(string pReaderId, string pPartitionId, string pFolderId)
        {
            m_DocumentFodlertype_Id = "10";
            this.PartitionID = new PartitionId(pReaderId, pPartitionId);
            // long.Parse throws on null, non-numeric or out-of-range text: "42" gives 42, but "4x"
            // throws FormatException.
            this.m_lngFolderNodeNumber = long.Parse(pFolderId);
        }
        public long FolderNodeNumber
        {
            get { return m_lngFolderNodeNumber; }
            set { m_lngFolderNodeNumber = value; }
        }
        public string ReaderID
        {
            get { return this.PartitionID.ReaderId; }
        }
        public PartitionId PartitionID
        {
            get { return m_objPartitionId; }
            set { m_objPartitionId = value; }
        }
        /// <summary>
        /// Joins the partition's unique id, the node number and the suffix with underscores, so for
        /// node 42 the result ends in "_42_10".
        /// </summary>
        public string GetUniqueFolderID()
        {
            StringBuilder l_str_folder_id = new StringBuilder(PartitionID.GetUniquePartitionId());
            l_str_folder_id.Append("_");
            l_str_folder_id.Append(this.m_lngFolderNodeNumber);
            l_str_folder_id.Append("_");
            l_str_folder_id.Append(this.m_DocumentFodlertype_Id);
            return l_str_folder_id.ToString();
        }
        /// <summary>
        /// Returns null for null or empty input, and for any text that does not split into exactly
        /// four parts. The parts are read as reader id, partition id and node number, and the
        /// fourth (the suffix) is ignored: "R1_0_42_10" gives reader "R1", partition "0", node 42.
        /// A non-numeric third part throws from long.Parse. A string from GetUniqueFolderID parses
        /// back only when the partition's unique id contributes exactly two parts.
        /// </summary>
        public static FolderID GetFolderObject(string p_str)
        {
            FolderID l_objFolderID = null;
            string[] l_strParts = null;
            char splitKey = '_';
            if (string.IsNullOrEmpty(p_str))
                return null;
            l_strParts = p_str.Split(splitKey);
            if (l_strParts.Length == 4)
            {
                l_objFolderID = new FolderID(l_strParts[0], l_strParts[1], l_strParts[2]);
            }
            return l_objFolderID;
        }
    }
}
