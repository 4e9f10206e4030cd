/*
 * Holds process-wide static state: fixed strings for window titles, version, confirmation prompts
 * and the status text shown for each processed file, plus flags and options that other code sets
 * and reads at run time. Every field is static and public or internal, so a change made by one
 * form is seen by every other at once. The three methods work on the appSettings section of the
 * running executable's configuration file. One protects it on disk, one unprotects it in memory
 * and caches its key/value pairs, and GetSettingValue runs both in that order before reading a key
 * from the cache.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace PDF_Merge
{
    internal class Common
    {
        public static string COMPANY = "PrinoVex";
        public static string ProductName = "PDF Unlocker";
        public static string INITIAL_ACTION = "PDF Merge";
        public static string APPTITLE = "PDF Unlocker v6.0";
        public static string AppName = "PrinoVex PDF Unlocker";
        public static string AboutUS = "PDF Unlocker";
        public static string APPVERSION = "v6.0.0.0";
        public static string Camcel_Previous = "Are you sure you want to cancel the current operation and exit PrinoVex PDF Unlocker? Click Yes to exit or No to continue.";
        public static string Reportclose = "Are you sure you want to cancel the PDF Unlocker report generation?";
        public static string website = "http://www.prinovexgroup.example/pdf-unlocker.html";
        /// <summary>
        /// Status values written against each file; both failure values begin with "Failed".
        /// </summary>
        public static string Completed = "Completed";
        public static string Inprogress = "InProgress";
        public static string Enabled = "Enabled";
        public static string Disabled = "Disabled";
        public static string NotCompleted = "Failed";
        public static string WrongPasswordFailed = "Failed - Wrong Password";
        public static string Stop = "Are you sure you want to stop the PDF unlocking process?";
        public static string StopSuccess = "The PDF unlocking process has been stopped successfully.";
        public static string AttachmentExtract = "The PDF files have been unlocked successfully.";
        public static string EmptyFolder = "No PDF files were found in the selected folder.";
        /// <summary>
        /// Every flag below starts false and is set or cleared by other code; nothing in this class
        /// reads them.
        /// </summary>
        public static bool skip = default(bool);
        public static bool stop = default(bool);
        public static bool IsDemo = default(bool);
        public static bool merge = default(bool);
        public static bool IsDublicate = default(bool);
        public static bool IsRemove = default(bool);
        public static bool IsBack = default(bool);
        public static bool IsEmpty = default(bool);
        public static bool IsMergeIntoExisting = false;
        public static bool IsSplitMergedBySize = false;
        public static bool FileType = false;
        public static string IncludeExclude = string.Empty;
        public static decimal AttachmentSize = default(decimal);
        public static string isMBKB = string.Empty;
        public static bool isCreateSingleFolder = false;
        public static bool isInlineImages = false;
        public static bool isAttachmnet = false;
        public static bool isImageSinglePDF = false;
        public static bool isImageIndivisaulPDF = false;
        public static bool isSaveImageToPDF = false;
        internal static bool isNext = false;
        internal static bool isExtract = false;
        internal static bool isIncludeExclude = false;
        internal static bool isAttachmentUpTo = false;
        internal static bool print = false;
        internal static bool keeppassword = false;
        internal static bool RemoveAllbtnClicked = false;
        internal static bool IsRemovebtnClicked = false;
        internal static bool FilesGripKeyUp = false;
        internal static bool ProcessWithItextSharp = false;
        /// <summary>
        /// Cache of appSettings pairs, replaced by each successful decryptConfigSection call and
        /// read by GetSettingValue, so it stays empty until that method has run once.
        /// </summary>
        public static System.Configuration.KeyValueConfigurationCollection m_keyValueCollection = new System.Configuration.KeyValueConfigurationCollection();
        /// <summary>
        /// Encrypts the named section with the Windows DPAPI provider and writes the whole file
        /// back, unless it is already protected. Returns false on any exception, including a name
        /// GetSection does not find, since section is then null.
        /// </summary>
        public static bool encryptConfigSection(string p_strSectName)
        {
            try
            {
                System.Configuration.Configuration objConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
                System.Configuration.ConfigurationSection section = objConfig.GetSection(p_strSectName);

                if (section.SectionInformation.IsProtected == false)
                {
                    section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                    // ForceSave makes Save write the section even if no other value changed, so
                    // the protected form reaches disk.
                    section.SectionInformation.ForceSave = true;
                    objConfig.Save(System.Configuration.ConfigurationSaveMode.Full);
                }
            }
            catch (Exception)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Unprotects the section only in a freshly opened in-memory object and never saves it, so
        /// the file on disk stays encrypted.
        /// </summary>
        public static bool decryptConfigSection(string p_strSectName)
        {
            try
            {
                System.Configuration.Configuration objConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
                System.Configuration.ConfigurationSection section = objConfig.GetSection(p_strSectName);

                if (section.SectionInformation.IsProtected)
                {
                    section.SectionInformation.UnprotectSection();
                }

                // Always caches appSettings, whatever section name was passed.
                m_keyValueCollection = objConfig.AppSettings.Settings;

            }
            catch (Exception)
            {
                return (false);
            }

            return (true);
        }


        /// <summary>
        /// Returns null when the cache is empty, when keyName is absent (the indexer gives null, so
        /// .Value throws and is caught) or when any step fails. Example: with appSettings holding
        /// "Mode" = "1", the call protects the file, caches the readable pairs and returns "1".
        /// </summary>
        public static string GetSettingValue(string keyName)
        {
            string retunVal = null;
            try
            {
                // Order matters: encrypting first saves the section protected, then decrypting
                // loads readable pairs into m_keyValueCollection. Results are unchecked, so a
                // failed decrypt leaves the earlier cache in place.
                encryptConfigSection("appSettings");
                decryptConfigSection("appSettings");
                System.Configuration.Configuration objConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
                System.Configuration.ConfigurationSection section = objConfig.GetSection("appSettings");

                if (m_keyValueCollection.Count != 0)
                {
                    // Unprotecting this separate copy does not affect retunVal, which comes only
                    // from the cache.
                    if (section.SectionInformation.IsProtected)
                    {
                        section.SectionInformation.UnprotectSection();
                    }
                    retunVal = m_keyValueCollection[keyName].Value;
                }                
            }
            catch (Exception)
            {

            }
            return retunVal;
        }
        
    }

}
