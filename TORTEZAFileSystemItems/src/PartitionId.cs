/*
 * Names a partition by a reader ID string plus a long that holds either an ID or an offset. It
 * converts to and from the text form "readerId_number". GetUniquePartitionId writes that form, and
 * GetPartitionObject parses it back into a new object.
 */
#region using derective

using System;
using System.Text;

#endregion

namespace TORTEZA.FileSystemItems
{
    [SerializableAttribute()]
    public class PartitionId
    {
        #region private variables
        private long m_lngPartitionIdOrOffset;
        private string m_strReaderId;
        #endregion

        #region properties
        public long PartitionIdOrOffset
        {
            get { return m_lngPartitionIdOrOffset; }
            set { m_lngPartitionIdOrOffset = value; }
        }

        public string ReaderId
        {
            get { return m_strReaderId; }
            set { m_strReaderId = value; }
        }
        #endregion

        #region public functions
        public PartitionId()
        {
        }

        public PartitionId(string pReaderId, string pPartitionId)
        {
            m_strReaderId = pReaderId;
            // Int64.Parse throws FormatException for non-numeric text and OverflowException beyond
            // the long range; GetPartitionObject does not catch either.
            m_lngPartitionIdOrOffset = Int64.Parse(pPartitionId);
        }

        public static PartitionId GetPartitionObject(string p_strPartitionId)
        {
            PartitionId l_PartitionId = null;
            char l_chSeparator = '_';

            // "R1_4096" splits into "R1" and 4096; a reader ID that itself contains '_' yields
            // three or more parts and a null result, and a null argument throws on Contains.
            if (p_strPartitionId.Contains(l_chSeparator.ToString()))
            {
                string[] l_strParts = p_strPartitionId.Split(l_chSeparator);
                if (l_strParts.Length == 2)
                {
                    l_PartitionId = new PartitionId(l_strParts[0], l_strParts[1]);
                }
            }

            return l_PartitionId;
        }

        public string GetUniquePartitionId()
        {
            // A null reader ID is treated as empty, so the result then starts with "_", for
            // example "_4096".
            System.Text.StringBuilder strPartitionId = new System.Text.StringBuilder(m_strReaderId);
            strPartitionId.Append("_");
            strPartitionId.Append(m_lngPartitionIdOrOffset);
            return strPartitionId.ToString();
        }
        #endregion
    }
}
