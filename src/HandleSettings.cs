using mshtml_automation_demo;
using System.Windows.Forms;
using System.IO;

namespace mshtml_automation_demo
{
    public class HandleSettings
    {
        /// <summary>
        /// Strong-typed row that contains our settings.
        /// </summary>
        public Settings.MainRow xRow;
        public Settings xDS = new Settings();
        /// <summary>
        /// These values must stay the same as when the settings file was written, or the stored
        /// password cannot be decrypted.
        /// </summary>
        private string passPhrase="PASS_PHRASE_PLACEHOLDER";	// can be any string
        private string saltValue="SALT_VALUE_PLACEHOLDER";        // can be any string
        private string hashAlgorithm = "SHA1";             // can be "MD5"
        private int passwordIterations = 2;                // can be any number
        private string initVector  = "IV_PLACEHOLDER16"; // must be 16 bytes
        private int keySize = 256;                // can be 192 or 128
        public void LoadSettings()
        {
            // First check to see if our settings file exist and if not, we'll need to create it.
            // Since the first time we use this application it will fail to locate the settings file
            xDS = new Settings();
            if (new System.IO.FileInfo(Application.ExecutablePath + ".Settings").Exists)
            {

                // Read the XML file into the dataset structures and then call parsing routines
                xDS.ReadXml(Application.ExecutablePath + ".Settings", System.Data.XmlReadMode.IgnoreSchema);
                // With no Main rows, xRow is left as it was before the call.
                if (xDS.Main.Rows.Count > 0)
                {
                    xRow = xDS.Main[0];
                    if (!xRow.IsPWordNull())
                    {
                        // The row holds the password in plain text while loaded; SaveSettings
                        // encrypts it again with the same parameters.
                        xRow.PWord = EncryptionEngine.Decrypt(xRow.PWord, passPhrase, saltValue,
                            hashAlgorithm, passwordIterations, initVector, keySize);                        
                    }                    
                }
            }
            else
            {
                // Create our initial settings structure, save it to disk and then retry the load operation
                xRow = xDS.Main.NewMainRow();
                xDS.Main.AddMainRow(xRow);
                xDS.WriteXml(Application.ExecutablePath + ".Settings", System.Data.XmlWriteMode.IgnoreSchema);
                // The second call finds the file just written and reads the row back from it, so
                // the recursion stops there.
                xRow = null;
                LoadSettings();
            }
        }

        public void CopyListBoxes(ListBox fromBox, ListBox toBox)
        {
            // Cleared first so toBox ends as a copy of fromBox instead of growing.
            toBox.Items.Clear();
            if (fromBox.Items.Count > 0)
            {
                for (int i = 0; i < fromBox.Items.Count; i++)
                {
                    toBox.Items.Add(fromBox.Items[i]);
                }
            }
        }

        /// <summary>
        /// Needs xRow set, so LoadSettings must run first.
        /// </summary>
        public void SaveSettings()
        {
            string pWord = xRow.PWord;
            xRow.PWord = EncryptionEngine.Encrypt(pWord, passPhrase, saltValue,
                hashAlgorithm, passwordIterations, initVector, keySize);            
            xRow.AcceptChanges();
            xDS.WriteXml(Application.ExecutablePath + ".Settings", System.Data.XmlWriteMode.IgnoreSchema);
            // Only the file holds the password encrypted; the row keeps it plain for later reads and saves.
            xRow.PWord = pWord;
            // Restoring the plain password is not a user edit, so the row is marked unchanged
            // again.
            xRow.AcceptChanges();
        }
    }
}
