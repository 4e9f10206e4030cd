/*
 * Holds one license's details as a mutable value type, in which each public property reads and
 * writes exactly one private field. No property validates, converts or derives anything, so
 * callers fill and read it one field at a time.
 */
using log4net;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Xml.Serialization;
 
namespace SysLicensGeneration
{
    /// <summary>
    /// Being a struct, assignment and parameter passing copy it, so setting a property on a copy
    /// leaves the original unchanged; a default instance has null strings, DateTime.MinValue dates
    /// and zero RemainingDays.
    /// </summary>
    public struct LicenseInfo
    {
        #region "Variable members"
        private string f_strProductName;
        private string f_strMachineID;
        private string f_strVersion;
        private DateTime f_InstalledDate;
        private DateTime f_ExpirayDate;
        private string f_DemoPeriod;
        private string f_strProductVersion;
        private string f_BlnBusinessLicense;
        private string f_LicenseGUID;
        private int f_dtRemainingDays;

        #endregion
        #region "Property members"
        /// <summary>
        /// Backed by f_BlnBusinessLicense, and any string is accepted.
        /// </summary>
        public string LicenseType
        {
            get { return f_BlnBusinessLicense; }
            set { f_BlnBusinessLicense = value; }
        }
        public string ProductVersion
        {
            get { return f_strProductVersion; }
            set { f_strProductVersion = value; }
        }
        public string Version
        {
            get { return f_strVersion; }
            set { f_strVersion = value; }
        }
        /// <summary>
        /// Kept as free text, with no numeric parse or range check.
        /// </summary>
        public string DemoPeriod
        {
            get { return f_DemoPeriod; }
            set { f_DemoPeriod = value; }
        }
        public DateTime InstalledDate
        {
            get { return f_InstalledDate; }
            set { f_InstalledDate = value; }
        }
        public DateTime ExpiryDate
        {
            get { return f_ExpirayDate; }
            set { f_ExpirayDate = value; }
        }
        /// <summary>
        /// Stored as given and not computed here, so nothing keeps it in step with InstalledDate or
        /// ExpiryDate.
        /// </summary>
        public int RemainingDays
        {
            get { return f_dtRemainingDays; }
            set { f_dtRemainingDays = value; }
        }
        public string machineID
        {
            get { return f_strMachineID; }
            set { f_strMachineID = value; }
        }
        public string productName
        {
            get { return f_strProductName; }
            set { f_strProductName = value; }
        }
        /// <summary>
        /// No GUID format check is applied to the stored string.
        /// </summary>
        public string LicenseGuid
        {
            get { return f_LicenseGUID; }
            set { f_LicenseGUID = value; }
        }
 #endregion
    }
}
