/*
 * Builds and reads license keys. A current key is Leading_Text followed by hex DES ciphertext of
 * the expiry date, user count, encrypted installation code and account id, joined by
 * Field_Separator. A key without that prefix is read in the older Base64 form, which holds only a
 * date. The constructor decrypts the installation code into an InstallationCode. Parse_LicenseKey
 * turns every failure into a registration with DateTime.MinValue and -1 users.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace MeltaRex.Licensing.KeyGenerator.Domain
{
    public struct PelsaRio_Registration
    {
       
        /// <summary>
        /// If a field contains this text, every later field shifts when Parse_LicenseKey splits the
        /// key.
        /// </summary>
        internal static string Field_Separator { get { return "_[]_"; } }
        internal static string Leading_Text { get { return "PELSARIO"; } }
        
        private DateTime _careOrTrialExpiryDate;
        private int _Number_Users;
        private string _pulseAccountId;
        private string _installationCodeString;
        private InstallationCode _installationCode;

        private const int NUM_BUILT_IN_USERS = 1;

        public DateTime ICareOrTrialExpiryDate { get { return _careOrTrialExpiryDate; } }
        public int Number_Users { get { return _Number_Users; } }
        public int Number_Users_ExceptBuiltIn { get { return _Number_Users - NUM_BUILT_IN_USERS; } }
        public string PulseAccountId { get { return _pulseAccountId; } }
        public InstallationCode InstallationCode { get { return _installationCode; } }

        /// <summary>
        /// Number_Users is written back as it is held; for a registration from Parse_LicenseKey,
        /// that is the stored count plus one.
        /// </summary>
        public string CalculateNewLicenseKey()
        {
            return PelsaRio_Registration.CalculateNewLicenseKey(this.ICareOrTrialExpiryDate, this.Number_Users, this.InstallationCodeString, this._pulseAccountId);
        }


        public static PelsaRio_Registration Parse_LicenseKey(string licenseKey)
        {
            try
            {
                if (licenseKey == null || licenseKey == string.Empty)
                {
                    return new PelsaRio_Registration(DateTime.MinValue, -1, string.Empty, string.Empty);
                }


                string s;
                string datefmtString;


                // The prefix marks a current key; the hex after it uses only 0-9 and A-F, so
                // removing every occurrence of the prefix strips just the leading one.
                if (licenseKey.IndexOf(PelsaRio_Registration.Leading_Text) == 0)
                {
                    // The single M and d also accept the two-digit month and day that
                    // CalculateNewLicenseKey writes.
                    datefmtString = "yyyy-M-d";
                    s = DesSecurity.DecryptString(licenseKey.Replace(PelsaRio_Registration.Leading_Text, string.Empty));
                }
                else
                {
                    // This format matches the text written by Calculate_LicenseKey_Old;
                    // Decrypt_Raw throws on bad input, which the outer catch turns into the error
                    // registration.
                    datefmtString = "d/M/yyyy";
                    s = DesSecurity.Decrypt_Raw(licenseKey);
                }

                if (s == string.Empty) { return new PelsaRio_Registration(DateTime.MinValue, -1, string.Empty, string.Empty); }

                //Split up the license key
                string[] sArr = s.Split(new string[] { PelsaRio_Registration.Field_Separator }, StringSplitOptions.None);

                DateTime careOrTrialExpiryDate = DateTime.MinValue;
                // A missing or unparseable count stays -1 and becomes 0 after the increment below,
                // which adds one to every stored count, so 4 in the key gives 5.
                int numberUsers = -1;
                string installationCode = string.Empty;
                string pulseAccountId = string.Empty;

                // An unparseable date is logged and leaves MinValue rather than failing the parse;
                // the culture with an empty name is the invariant culture.
                if (sArr.Length > 0) { if (sArr[0] != string.Empty) { try { careOrTrialExpiryDate = DateTime.ParseExact(sArr[0], datefmtString, new CultureInfo(string.Empty, false)); } catch (Exception ex) { Debug.WriteLine(string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace)); } } }
                if (sArr.Length > 1) { if (sArr[1] != string.Empty) { try { numberUsers = Convert.ToInt32(sArr[1]); } catch (Exception ex) { Debug.WriteLine(string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace)); } } }
                // Old-format keys hold only the date, so they end with no installation code, no
                // account id and a count of 0.
                if (sArr.Length > 2) { installationCode = sArr[2]; }
                if (sArr.Length > 3) { pulseAccountId = sArr[3]; }

                
                //Fix NumberUsers On deserialising the license key.
                numberUsers++;
                                
                // return the license key object
                return new PelsaRio_Registration(careOrTrialExpiryDate, numberUsers, installationCode, pulseAccountId); 
            }
            catch (Exception )
            {
                // if there are any errors, return result code -1 to indicate an error
                return new PelsaRio_Registration(DateTime.MinValue, -1, string.Empty, string.Empty);
            }
        }

        public string InstallationCodeString { get { return _installationCodeString; } }

        /// <summary>
        /// An empty or undecryptable code gives a null InstallationCode, because DecryptString then
        /// yields an empty string that splits into one field; a third field that is not a boolean
        /// throws from here.
        /// </summary>
        internal PelsaRio_Registration(DateTime careOrTrialExpiryDate, int numberUsers, string installationCodeString, string pulseAccountId)
        {
            _careOrTrialExpiryDate = careOrTrialExpiryDate;
            _Number_Users = numberUsers;
            _installationCodeString = installationCodeString;
            _installationCode = DecrpytInstallationCode(installationCodeString);
            _pulseAccountId = pulseAccountId;
        }


        public static string CreateEncryptedInstallationCode(string serverName, string dbName, bool isTrial)
        {
            // Server and database are trimmed, uppercased and tab-separated, with the flag written
            // as True or False; a tab inside either name makes the decrypted code fail the
            // three-field check.
            string installationCode = serverName.ToUpper().Trim() + "\t" + dbName.ToUpper().Trim() + "\t" + isTrial.ToString();
            return DesSecurity.EncryptString(installationCode);
        }
        internal static InstallationCode DecrpytInstallationCode(string encryptedInstallationCode)
        {
            string decryptedCode = DesSecurity.DecryptString(encryptedInstallationCode);
            string[] codeSplit = decryptedCode.Split('\t');

            if (codeSplit.Length != 3)
            {
                return null;
            }

            InstallationCode code = new InstallationCode();
            code.ServerName = codeSplit[0].ToUpper();
            code.DatabaseName = codeSplit[1].ToUpper();
            code.IsTrial = Convert.ToBoolean(codeSplit[2]);

            return code;
        }

        /// <summary>
        /// numberUsers is stored as given, so Parse_LicenseKey reports one more; passing 4 reads
        /// back as 5.
        /// </summary>
        public static string CalculateNewLicenseKey(DateTime expiryDate, int numberUsers, string installationCode, string pulseAccountId) 
        {
            
            //Save The Supplied Values
            string str = string.Format("{0}{1}{2}{3}{4}{5}{6}", expiryDate.ToString("yyyy-MM-dd"), Field_Separator, numberUsers, Field_Separator, installationCode, Field_Separator, pulseAccountId);
            return string.Format("{0}{1}", Leading_Text, DesSecurity.EncryptString(str));
        }

        /// <summary>
        /// Produces the prefix-less Base64 form that Parse_LicenseKey reads with the d/M/yyyy
        /// format.
        /// </summary>
        internal static string Calculate_LicenseKey_Old(DateTime expiryDate)
        {
            return DesSecurity.Encrypt_Raw(expiryDate.ToString("dd/MM/yyyy"));
        }
    }

}
