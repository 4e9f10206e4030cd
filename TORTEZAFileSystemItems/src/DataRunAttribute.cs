/*
 * Holds one data run's offsets and lengths in clusters, an Operation value saying whether its
 * offset is added to or subtracted from the previous run's, and a nested list of further runs of
 * the same type. Each instance takes its Index from a static counter shared by the whole class
 * when it is constructed. PreviousIndex and NextIndex are plain settable values that nothing here
 * fills, so callers who link runs by index must set them.
 */
using System;
using System.Collections.Generic;

namespace TORTEZA.FileSystemItems
{
    public class DataRunAttribute
    {

        #region private variables
        /// <summary>
        /// Shared by every instance and starting at 1, so the first run built gets Index 1, the
        /// second 2, and so on; nothing in the class resets it, so indices keep rising for the life
        /// of the process.
        /// </summary>
        private static long Iterator = 1;
        private long index;
        private long previousIndex;
        private long nextIndex;
        private long logicalVCNOffsetInCluster;
        private long vCNOffset;
        private long logicalClusterLength;
        private long clusterLength;
        private List<DataRunAttribute> dataRuns;
        private Operation offsetRealtiveToPreviousOperation;
        #endregion

        #region properties
        public long Index
        {
            get { return index; }
            set { index = value; }
        }
        public long PreviousIndex
        {
            get { return previousIndex; }
            set { previousIndex = value; }
        }
        public long NextIndex
        {
            get { return nextIndex; }
            set { nextIndex = value; }
        }
        public long LogicalVCNOffsetInCluster
        {
            get { return logicalVCNOffsetInCluster; }
            set { logicalVCNOffsetInCluster = value; }
        }
        public long VCNOffset
        {
            get { return vCNOffset; }
            set { vCNOffset = value; }
        }
        public long LogicalClusterLength
        {
            get { return logicalClusterLength; }
            set { logicalClusterLength = value; }
        }
        public long ClusterLength
        {
            get { return clusterLength; }
            set { clusterLength = value; }
        }
        public List<DataRunAttribute> DataRuns
        {
            get { return dataRuns; }
            set { dataRuns = value; }
        }
        public Operation OffsetRealtiveToPreviousOperation
        {
            get { return offsetRealtiveToPreviousOperation; }
            set { offsetRealtiveToPreviousOperation = value; }
        }
        #endregion
        public DataRunAttribute()
        { //default constructor.
            // Post-increment stores the current counter value and then advances it, so no two
            // instances built here share an Index.
            this.index = Iterator++;//every instance of this class
            //will get the unique for each instance
        }

        public enum Operation
        {
            realtiveAdd,
            relativeMinus
            // represent the operation that should be performed 
            //with the cluster offset

        }
    }

}
