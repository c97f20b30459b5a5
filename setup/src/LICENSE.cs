/*
 * Builds and checks 36-character license keys for the installer. GenerateLicenseKey packs a
 * machine identifier, the product version, an expiry date, user and tag limits, per-service
 * feature flags, a print-option digit and a license-type digit into fixed positions, each encoded
 * in its own numeric base, then scrambles them with EncryptKey. AcceptLicenseKeyInput reverses
 * this through DecryptKey: it checks the version, calls ValidateKey for machine match, expiry and
 * license type, then records on/off service states through Common and Product. ValidateKey stores
 * the accepted key and limits in the registry, AES-encrypted by Encrypt. DecryptKey's
 * "print_option" branch sets the shared printOption field as a side effect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using FenvoLia;
using Microsoft.Win32;

namespace setup
{
    /// <summary>
    /// All state is static and shared by every caller, so values such as INSTALLALLOWED and
    /// printOption persist between calls within the process.
    /// </summary>
    static class License
    {
        // Collection to store serial number details
        private static ZalviDex objSrNum = new ZalviDex();
        /// <summary>
        /// Filled by getUniqueID from objSrNum; only its "SrNum" entry is read.
        /// </summary>
        private static Dictionary<string, string> SERIAL_INFO = new Dictionary<string, string>();

        // variables
        private static string PRIMARY_SERIAL_NUMBER = "";
        private static string SECONDARY_SERIAL_NUMBER = "";
        private static string UUID = "";

        /// <summary>
        /// Set only by AcceptLicenseKeyInput, from ValidateKey's result, and only when the key's
        /// version matches Common.PRODUCTVERSION; otherwise it keeps its previous value.
        /// </summary>
        public static bool INSTALLALLOWED = false;

        /// <summary>
        /// Format of the expiry date written into the SysConfig registry value and shown in the
        /// demo-license dialog.
        /// </summary>
        public static string dateFormat = "dd-MM-yyyy";

        /// <summary>
        /// Expiry date layout at generation time; the six digits are read as a number and then
        /// base-34 encoded.
        /// </summary>
        public static string keyDateFormat = "ddMMyy";

        /// <summary>
        /// Password from which Encrypt and Decrypt derive the AES key and IV; both must use the
        /// same value to round-trip.
        /// </summary>
        public static string EncryptionKey = "<ENCRYPTION_KEY>";

        /// <summary>
        /// Invariant culture, so that date parsing does not depend on the machine's regional
        /// settings.
        /// </summary>
        static System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Holds the raw character at key position 34, or "8" when that character is "0"; it is
        /// written by DecryptKey(..., "print_option") and read by ValidateKey when storing the
        /// registry value.
        /// </summary>
        public static string printOption;
        /// <summary>
        /// Decoding counterpart of keyDateFormat, used by DecryptKey for the "period" field.
        /// </summary>
        static string dateFormatLicense = "ddMMyy";

        /// <summary>
        /// Certificate file whose first certificate's public key EncryptUsingCertificate uses.
        /// </summary>
        public static string CERT_FILE_PATH = Properties.Settings.Default.CertFilePath;
        public static string PRIVATE_KEY_PATH = Common.IAWEBSERVERPATH + @"\rsa.key";

        //handle century issue
        static DateTime FixCenturyIfNeeded(DateTime dt)
        {
            // When a two-digit year was parsed into the 1900s, the date moves to the same day and
            // month in the 2000s. For example, if "ddMMyy" yields 1951, the result is the same
            // date in 2051. Any other year is returned unchanged.
            string year = dt.ToString("yyyy", provider);

            if (year.StartsWith("19"))
            {
                string fixedDateString = dt.ToString("ddMM", provider) + "20" + year.Substring(2);
                return DateTime.ParseExact(fixedDateString, "ddMMyyyy", provider);
            }
            return dt;
        }

        //Method to generate license key
        public static string GenerateLicenseKey()
        {
            try
            {
                // The "svc" section of setup.ini supplies one feature flag per entry; entries are
                // expected in "number=name" form.
                IniFile setupFile = new IniFile(Common.CURRENTDIR + @"\setup.ini");

                // 1.  Get machine unique key
                string accountNumber = getUniqueID();
                // Positions 0–11 of the plain key hold the machine identifier, which DecryptKey's
                // "sysconfig" branch reads back as the first 12 characters.
                string plainKey = accountNumber;

                // 2.  Get product version

                Int64 productVersion = Common.DEMO_LICENSE_PERIOD;
                string featureList = "1";

                // 3.  Get version info

                string version = Common.PRODUCTVERSION;
                // Strip out build number.
                version = version.Substring(0, 10);
                Int64 pVersion = Int64.Parse(version.Replace(".", ""));
                // Any seven-digit number is below 36^5, so the base-36 form fits in the five
                // characters at positions 12–16; leading zeros pad it to exactly five.
                string encodedVersion = ConvertDecimalToBase(pVersion, 36);

                // Prepad 0 until length = 5

                while (encodedVersion.Length < 5) encodedVersion = "0" + encodedVersion;


                // Append version to plainKey

                plainKey = plainKey + encodedVersion;

                // 4. Fetch period

                DateTime currentDate = DateTime.Today;
                // The demo period is added to today's date. Its "ddMMyy" digits are then read as
                // one number; for example 05-03-25 gives "050325", which is 50325.
                DateTime expiryDate = currentDate.AddDays(productVersion);
                string expiryDateString = expiryDate.ToString(keyDateFormat);
                Int64 period = Int64.Parse(expiryDateString);

                // 311299 is the largest ddMMyy value and is below 34^4, so the period always fits
                // in the four characters at positions 17–20 after zero padding.
                string encodedPeriod = ConvertDecimalToBase(period, 34);

                while (encodedPeriod.Length < 4)
                {
                    encodedPeriod = "0" + encodedPeriod;
                }

                plainKey = plainKey + encodedPeriod;

                // 5.  Users

                string encodedUsers = ConvertDecimalToBase(5, 35);

                while (encodedUsers.Length < 2)
                {
                    encodedUsers = "0" + encodedUsers;
                }

                plainKey = plainKey + encodedUsers;

                // 6. Tags

                int encodedTagsCount = ConvertTagsCountToString(Common.DEMO_LICENSE_TAGS);
                // The tag limit is stored as "2" plus two log2 digits. For example, 1024 tags
                // gives 210, which is "6C" in base 33 (6×33+12). This fills positions 23–24; the
                // user count 5 before it becomes "05" at 21–22.
                string encodedTags = ConvertDecimalToBase(encodedTagsCount, 33);

                while (encodedTags.Length < 2)
                {
                    encodedTags = "0" + encodedTags;
                }

                
                plainKey = plainKey + encodedTags;

                // 7.  Feature list.

                List<KeyValuePair<string, string>> myList = new List<KeyValuePair<string, string>>();

                // The flag for each "svc" entry is "0" when the name after '=' is in svcList and
                // "1" otherwise. An entry without '=' gets an empty name and therefore "1". Flags
                // keep ini order, so flag i matches entry number i+1.
                List<string> services = setupFile.ListEntries("svc");
                HashSet<string> svcList = new HashSet<string>(StringComparer.OrdinalIgnoreCase) //case-insensitive
                {
                    "ia_tia_sql_connector", 
                    "ia_oracle_connector", 
                    "ia_belmetor", 
                    "ia_iadb_sql_connector",
                    "ia_s7_connector",
                    "ia_event_connector",
                    "ia_micrologix_connector",
                    "ia_scadavantage_connector",
                    "ia_mysql_connector",
                    "jalvino_user_management_service",
                    "ia_grouping_connector"
                };
                char[] charSeparators = { '=' };

                for (int i = 0; i < services.Count; i++)
                {
                    string[] ix = services[i].Split(charSeparators);
                    string sr_name = ix.Length>1?ix[1]:"";

                    string value = svcList.Contains(sr_name) ? "0" : "1";

                    myList.Add(new KeyValuePair<string, string>((i + 1).ToString(), value));
                }

                // Append the feature flags
                foreach (KeyValuePair<string, string> kVT in myList)
                {
                    featureList = featureList + kVT.Value;
                }

                // The string is padded to 31 bits: zeros are prepended until length 30, then a
                // single "1". With three flags "101", "1101" becomes "1", 26 zeros, "1101".
                // DecryptKey drops the top bit, and GetServiceStatus takes only the last svcCount
                // bits. This layout allows at most 30 services.
                while (featureList.Length < "1111111111111111111111111111111".Length)
                {
                    if (featureList.Length == "1111111111111111111111111111111".Length - 1)
                        featureList = "1" + featureList;
                    else
                        featureList = "0" + featureList;
                }
                
                // Convert feature list to base36
                Int64 myval = Convert.ToInt64(featureList, 2);
                // A 31-bit value is below 36^6, so it fits in the six characters at positions
                // 25–30 after padding.
                featureList = ConvertDecimalToBase(myval, 36);

                while (featureList.Length < 6)
                {
                    featureList = "0" + featureList;
                }
                plainKey = plainKey + featureList;

                // Zeros fill positions up to 33, so the print-option character always lands at
                // index 34 when the fields before it total 31 characters.
                while (plainKey.Length < 34)
                    plainKey = plainKey + "0";
                
                // The branding flag selects a 4-bit print-option mask. "1110" is 14, which base 36
                // writes as "E"; "1001" gives "9" and "1111" gives "F". Any other brand gets the
                // same mask as the first branch.
                if (BrandingReferences.PRODUCTNAME_FLAG == "Jalvino")
                {
                    //print feature enable for local gui trend
                    Int64 local_gui_trend = Convert.ToInt64("1110", 2);
                    string encodedlgt = ConvertDecimalToBase(local_gui_trend, 36);
                    plainKey = plainKey + encodedlgt;
                }
                else if(BrandingReferences.PRODUCTNAME_FLAG == "Obviro")
                {
                    //print feature enable for local gui trend
                    Int64 local_gui_trend = Convert.ToInt64("1001", 2);
                    string encodedlgt = ConvertDecimalToBase(local_gui_trend, 36);
                    plainKey = plainKey + encodedlgt;
                }
                // print feature enable for smart
                else if (BrandingReferences.PRODUCTNAME_FLAG == "Smart")
                {
                    Int64 local_gui_trend = Convert.ToInt64("1111", 2);
                    string encodedlgt = ConvertDecimalToBase(local_gui_trend, 36);
                    plainKey = plainKey + encodedlgt;
                }
                else
                {
                    Int64 local_gui_trend = Convert.ToInt64("1110", 2);
                    string encodedlgt = ConvertDecimalToBase(local_gui_trend, 36);
                    plainKey = plainKey + encodedlgt;
                }
                
                
                // Index 35 holds the license type; "2" is handled by ValidateKey as a demo
                // license.
                plainKey = plainKey + "2"; ;

                string cipherKey = EncryptKey(plainKey);

                return cipherKey;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returned on any failure in key generation. AcceptLicenseKeyInput rejects this
                // exact string outright.
                string cipherKey = "XXXXXX-XXXXXX-XXXXXX-XXXXXX-XXXXXX-XXXXXX";
                return cipherKey;
            }
        }

        //method to encrypt license key
        public static string EncryptKey(string plainKey)
        {
            // The key must be exactly 36 characters from A–Z and 0–9. SwapCharsByPosition indexes
            // 36 positions, the hyphen split needs 36 characters, and SwapCharsByChars leaves any
            // other character as '\0'.
            string cryptoKey = plainKey;

            // 1. Swap chars by position

            cryptoKey = SwapCharsByPosition(plainKey);

            // 2. Swap char set

            cryptoKey = SwapCharsByChars(cryptoKey);


            // 3. Split the resulting string into 6-char stings separated by hyphen

            cryptoKey = cryptoKey.Substring(0, 6) + "-" + cryptoKey.Substring(6, 6) + "-" + cryptoKey.Substring(12, 6) + "-" + cryptoKey.Substring(18, 6) + "-" + cryptoKey.Substring(24, 6) + "-" + cryptoKey.Substring(30, 6);

            return cryptoKey;
        }

        public static string EncryptUsingCertificate(string data)
        {
            try
            {
                byte[] bytesToBeEncrypted = Encoding.UTF8.GetBytes(data);
                var x509Certificates = new X509Certificate2Collection();

                x509Certificates.Import(CERT_FILE_PATH);
                
                X509Certificate2 c = x509Certificates[0];

                string encrypted_data = "";
                // The first certificate's public RSA key encrypts with PKCS#1 v1.5 padding. The
                // input must therefore be shorter than the key size minus 11 bytes (245 bytes for
                // a 2048-bit key). Any failure, including a missing file, returns "".
                using (RSA rsa = (RSA)c.PublicKey.Key)
                {
                    // Encryption
                    byte[] encryptedBytes = rsa.Encrypt(bytesToBeEncrypted, RSAEncryptionPadding.Pkcs1);
                    encrypted_data = Convert.ToBase64String(encryptedBytes);

                }
                return encrypted_data;
            }
            catch (Exception)
            {
                return "";
            }
        }

        //method to check whether license key is valid or not entered by user
        public static bool AcceptLicenseKeyInput(string strLicenseKey)
        {
            // This is the placeholder GenerateLicenseKey returns on error, so it is never accepted
            // as a key.
            if (strLicenseKey.Equals("XXXXXX-XXXXXX-XXXXXX-XXXXXX-XXXXXX-XXXXXX"))
                return false;

            try
            {
                List<string> list = new List<string>();
                KeyValuePair<string, string> kVPair = new KeyValuePair<string, string>();
                
                char[] charSeparators = { '=' };
                IniFile objSetupIni = new IniFile(Common.CURRENTDIR + @"\setup.ini");
                int[] serviceStatus = null;

                // DecryptKey rebuilds the version as "d.dd.dd.dd", which must equal
                // Common.PRODUCTVERSION as a whole string for validation to proceed.
                string version = DecryptKey(strLicenseKey, "version");

                if (Common.PRODUCTVERSION.Equals(version))
                {
                    if (ValidateKey(strLicenseKey))
                        INSTALLALLOWED = true;
                    else
                        INSTALLALLOWED = false;
                }
                else
                {
                    string dialogText = "License key you have entered is associated with version v" + version + ".";
                    dialogText += "\nHowever the setup has version v" + Common.PRODUCTVERSION;
                    dialogText += "\nPlease contact vendor to get matching license key.";

                    try
                    {
                        CustomDialog dialog = new CustomDialog();
                        dialog.labelDialogText.Text = dialogText;
                        dialog.buttonCancel.Visible = false;
                        dialog.action = "validate_license";
                        dialog.pictureBoxInfo.BringToFront();
                        Common.WriteToLog("License key does not match with setup version.");
                        dialog.ShowDialog();
                    }
                    catch
                    {

                    }
                }
                
                // When installation is not allowed, serviceStatus is still null. The Length check
                // after this block then throws, and the catch returns false before any service
                // details are written.
                if (INSTALLALLOWED)
                {
                    list = objSetupIni.ListEntries("svc");
                    // Gives one 0/1 value per "svc" entry, taken from the low bits of the key's
                    // feature field. More than 30 entries makes GetServiceStatus throw.
                    serviceStatus = GetServiceStatus(strLicenseKey, list.Count);

                    list = objSetupIni.ListEntries("svc");

                    if (list.Count == serviceStatus.Length)
                    {
                        foreach (KeyValuePair<string, string> kV in Common.ServiceList("dynamic"))
                        {
                            string status = "ON";
                            kVPair = new KeyValuePair<string, string>();
                            foreach (string service in list)
                            {
                                // Each "svc" entry is "number=name". The number is 1-based and
                                // selects serviceStatus[number-1]; the name is matched against the
                                // keys of Common.ServiceList("dynamic").
                                int index = int.Parse(service.Split(charSeparators)[0]);
                                string shortName = service.Split(charSeparators)[1];

                                if (shortName == kV.Key)
                                {
                                    // A 0 flag turns the service OFF. A dynamic service with no
                                    // matching "svc" entry stays ON.
                                    if (serviceStatus[index - 1] == 0)
                                        status = "OFF";

                                    break;
                                }
                            }
                            string value = kV.Value + ":" + status;
                            kVPair = new KeyValuePair<string, string>(kV.Key, value);
                            Common.DYNAMIC_SERVICE_DETAILS.Add(kVPair);
                        }

                    }
                }
                
                // If the key carries no service flags, every dynamic service is recorded as ON.
                if ((serviceStatus).Length == 0)
                {
                    foreach (KeyValuePair<string, string> kV in Common.ServiceList("dynamic"))
                    {
                        string value = kV.Value + ":ON";
                        kVPair = new KeyValuePair<string, string>(kV.Key, value);
                        Common.DYNAMIC_SERVICE_DETAILS.Add(kVPair);
                    }
                }

                // Static services are always recorded ON, whatever flags the key carries.
                foreach (KeyValuePair<string, string> kV in Common.ServiceList("static"))
                {
                    string value = kV.Value + ":ON";
                    kVPair = new KeyValuePair<string, string>(kV.Key, value);
                    Common.STATIC_SERVICE_DETAILS.Add(kVPair);
                }

                // Dependency services come from the "dependency_svc" section and are recorded ON
                // by name; the parsed index is not used for them.
                list = objSetupIni.ListEntries("dependency_svc");
                kVPair = new KeyValuePair<string, string>();
                foreach (string service in list)
                {
                    int index = int.Parse(service.Split(charSeparators)[0]);
                    string shortName = service.Split(charSeparators)[1];
                    string value = shortName + ":ON";
                    kVPair = new KeyValuePair<string, string>(shortName, value);
                    Common.DEPENDENCY_SERVICE_DETAILS.Add(kVPair);
                }

                // The three detail lists are appended to shared Common collections and then
                // written under separate registry paths for dynamic, static and dependency
                // services.
                Product objProduct = new Product();
                objProduct.UpdateServiceStatus(Common.REGISTRYKEYPATH + @"\SVC\dynamic", Common.DYNAMIC_SERVICE_DETAILS);
                objProduct.UpdateServiceStatus(Common.REGISTRYKEYPATH + @"\SVC\static", Common.STATIC_SERVICE_DETAILS);
                objProduct.UpdateServiceStatus(Common.REGISTRYKEYPATH + @"\DSVC", Common.DEPENDENCY_SERVICE_DETAILS);

                return INSTALLALLOWED;
            }
            catch (Exception)
            {
                return false;
            }
        }


        //for converting tags count to its encoded form
        static int ConvertTagsCountToString(Int64 tagsCount)
        {
            // The loop counts how many halvings reach 1, which is floor(log2) of the count. 1024
            // gives 10 and 1000 gives 9. The input must be at least 1 for the loop to end. The
            // count is padded to two digits and prefixed with "2", so 1024 gives 210.
            int count = 0;
            while (tagsCount != 1)
            {
                tagsCount /= 2;
                count++;
            }
            string base10 = count.ToString();
            while (base10.Length < 2)
            {
                base10 = "0" + base10;
            }

            // The leading "2" keeps the zero-padded digits in the integer. ValidateKey reads them
            // back with Substring(1, 2).
            base10 = "2" + base10;
            return int.Parse(base10);
        }

        //method to validate the manually entered key by user from app
        static bool ValidateKey(string szKey)
        {
            bool returnValue = false;

            try
            {
                if (szKey.Equals(getUniqueID()) || szKey.Equals(getSecondarySerialNumber()))
                {
                    MessageBox.Show("Invalid License Key.");
                }

                // The first 12 decoded characters must equal either the primary or the secondary
                // machine identifier, so a key only validates on the machine it was generated for.
                string sysConfigKey = DecryptKey(szKey, "sysconfig");

                if (sysConfigKey.Equals(getUniqueID()) || sysConfigKey.Equals(getSecondarySerialNumber()))
                {
                    returnValue = true;

                    DateTime dt;
                    
                    //check whether entered license is expired or not
                    string szDate = DecryptKey(szKey, "period");
                    // DecryptKey normally returns "ddMMyyyy". If it could not parse the date, it
                    // returns the raw six digits, which are parsed here and century-fixed. A value
                    // that still fails to parse throws and the outer catch returns false.
                    if (szDate.Length == 8)
                        dt = DateTime.ParseExact(szDate, "ddMMyyyy", provider);
                    else
                        dt = DateTime.ParseExact(szDate, "ddMMyy", provider);

                    DateTime dtOriginal = dt;

                    if (szDate.Length == 6)
                        dt = FixCenturyIfNeeded(dt);
                    
                    string szDate1 = dt.ToString(dateFormat);
                    // Formatting and reparsing the current time drops the time of day, so the
                    // comparison is date against date.
                    DateTime dtNow = DateTime.ParseExact(DateTime.Now.ToString(dateFormat), dateFormat, provider);

                    // The key counts as expired only after its expiry day; on the expiry day
                    // itself it still passes.
                    if (dtNow > dt)
                    {
                        string dialogText = "License key you have entered is expired.\n";
                        dialogText += "Please contact support team for revised license key.";

                        try
                        {
                            CustomDialog dialog = new CustomDialog();
                            dialog.labelDialogText.Text = dialogText;
                            dialog.buttonCancel.Visible = false;
                            dialog.action = "validate_license";
                            dialog.pictureBoxInfo.BringToFront();
                            dialog.ShowDialog();

                            Common.WriteToLog(dialogText);
                            returnValue = false;
                        }
                        catch
                        {

                        }

                        return returnValue;
                    }
                        
                    // License type comes from index 35 and is also stored in Common.LICENSE_TYPE.
                    // "0" is a trial and "2" a demo; any other value adds no dialog and keeps the
                    // true result set above.
                    string license_type = DecryptKey(szKey, "license_type");

                    Common.LICENSE_TYPE = license_type;

                    if (license_type == "0")
                    {
                        string dialogText1 = "You have entered trial license key.";
                        dialogText1 += "\nThe product will stop working once trial period is expired.";
                        dialogText1 += "\nPlease contact vendor if you want to buy full license.";

                        try
                        {
                            CustomDialog dialog = new CustomDialog();
                            dialog.labelDialogText.Text = dialogText1;
                            dialog.buttonCancel.Visible = false;
                            dialog.action = "validate_license";
                            dialog.pictureBoxInfo.BringToFront();
                            dialog.ShowDialog();
                            returnValue = true;
                        }
                        catch
                        {

                        }
                        
                    }
                    //demo license_type
                    if (license_type == "2")
                    {
                        string dialogText1 = "The demo license key for the product you are installing is set to expire on " + szDate1 + ". ";
                        dialogText1 += "Once the trial period ends, the product will no longer be operational. ";
                        dialogText1 += "If you're interested in continued usage, please contact our sales team ";
                        if(BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE.Equals("Jalvino Analytics") || BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE.Equals("JalvinoAnalytics"))
                            dialogText1 += "at sales@vendor.example ";

                        dialogText1 += "to explore options for purchasing an extended license.";

                        // A registry value "installed" equal to "1" means the machine has already
                        // used a demo key. The demo is then refused before the normal demo notice
                        // is shown.
                        string installed = Common.GetRegistryValue(@"SOFTWARE\IA\Installer", "installed");
                        //if already used then show a dialog
                        if (installed.Equals("1"))
                        {
                            string dilog = "You have already used demo license on your system. ";
                            dilog += "Please contact our sales team ";
                            if (BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE.Equals("Jalvino Analytics") || BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE.Equals("JalvinoAnalytics"))
                                dilog += "at sales@vendor.example ";

                            dilog += "to explore options for purchasing an extended license.";
                            try
                            {
                                CustomDialog dialog = new CustomDialog();
                                dialog.labelDialogText.Text = dilog;
                                dialog.buttonCancel.Visible = false;
                                dialog.action = "validate_license";
                                dialog.pictureBoxInfo.BringToFront();
                                dialog.ShowDialog();
                                Common.WriteToLog(dilog);
                                returnValue = false;
                            }
                            catch
                            {

                            }
                            return returnValue;
                        }

                        try
                        {
                            CustomDialog dialog = new CustomDialog();
                            dialog.labelDialogText.Text = dialogText1;
                            dialog.buttonCancel.Visible = false;
                            dialog.action = "validate_license";
                            dialog.pictureBoxInfo.BringToFront();
                            dialog.ShowDialog();
                            returnValue = true;
                        }
                        catch
                        {

                        }
                    }

                    // Registry values are written only for accepted keys. The stored values are
                    // prefixed with the machine identifier, and SysConfig also carries the expiry
                    // date in dd-MM-yyyy form.
                    if (returnValue)
                    {
                        // Store the license key in the registry

                        string sysConfig = sysConfigKey + szDate1;
                        // The decoded user count is decimal text, so the generator's value 5 gives
                        // the identifier followed by "5".
                        string maxConcUsers = sysConfigKey + DecryptKey(szKey, "users");


                        string encodedTagCount = DecryptKey(szKey, "tags");

                        // Sets printOption
                        DecryptKey(szKey, "print_option");

                        // Characters 1–2 of the decoded tag field are the exponent, so "210" gives
                        // 2^10 = 1024 tags.
                        double tagsCount = Math.Pow(2, int.Parse(encodedTagCount.Substring(1, 2)));
                        string maxTags = sysConfigKey + tagsCount.ToString();

                        // Store encrypted license key in registry
                        Common.SetRegistryValue(Common.REGISTRYKEYPATH + @"\ExDT", "Key", Encrypt(szKey), RegistryValueKind.ExpandString);

                        // Store sys config in registry
                        Common.SetRegistryValue(Common.REGISTRYKEYPATH + @"\ExDT", "SysConfig", Encrypt(sysConfig), RegistryValueKind.ExpandString);

                        // Store max concurrent users in registry
                        Common.SetRegistryValue(Common.REGISTRYKEYPATH + @"\ExDT", "MaxConcUser", maxConcUsers, RegistryValueKind.ExpandString);

                        // Store max tags limit in registry
                        Common.SetRegistryValue(Common.REGISTRYKEYPATH + @"\ExDT", "MaxTagsLim", Encrypt(maxTags), RegistryValueKind.ExpandString);

                        // Store print option in registry
                        Common.SetRegistryValue(Common.REGISTRYKEYPATH + @"\ExDT", "printOption", Encrypt(printOption), RegistryValueKind.ExpandString);
                    }
                }
                else
                {
                    MessageBox.Show("Invalid System Configuration.");
                }
            }
            catch (Exception)
            {
                return false;
            }

            return returnValue;
        }

        //method to decrypt key using key
        public static string DecryptKey(string cipherKey, string requiredVal)
        {
            string value = "";
            // Hyphens are removed so that only the 36 key characters go through the reverse
            // substitution and permutation. Substitution is undone before the position swap, the
            // opposite order to EncryptKey.
            string key = cipherKey.Replace("-", String.Join("", new String[] { }));

            // 1. Reverse swap char set

            key = ReverseSwapCharsByChars(key);

            // 2. Reverse swap chars by position

            key = ReverseSwapCharsByPosition(key);

            // Field positions in the decoded key are: 0–11 machine identifier, 12–16 version,
            // 17–20 expiry, 21–22 users, 23–24 tags, 25–30 features, 34 print option, and 35
            // onward license type.
            if (requiredVal == "license_type")
            {
                value = key.Substring(35);
            }
            else if (requiredVal == "sysconfig")
            {
                value = key.Substring(0, 12);
            }
            else if (requiredVal == "version")
            {
                // The decimal version needs at least seven digits for the Substring calls, which
                // holds when its first digit is non-zero.
                string verKey = ConvertBaseToDecimal(key.Substring(12, 5), 36).ToString();
                string version = verKey.Substring(0, 1);
                version += "." + verKey.Substring(1, 2);
                version += "." + verKey.Substring(3, 2);
                version += "." + verKey.Substring(5, 2);
                value = version;
            }
            else if (requiredVal == "period")
            {
                // The base-34 value is zero-padded back to six digits, so 50325 becomes "050325".
                // It is then returned as "ddMMyyyy", with 19xx years moved to 20xx. If parsing
                // fails, the six-digit string is returned unchanged.
                string cyakplusMonth = key.Substring(17, 4);
                value = ConvertBaseToDecimal(cyakplusMonth, 34).ToString();

                while (value.Length < 6)
                {
                    value = "0" + value;
                }
                string dateValue = value;
                try
                {
                    DateTime dt = DateTime.ParseExact(dateValue, dateFormatLicense, provider);

                    string year = dt.ToString("yyyy", provider);
                    if (year.StartsWith("19"))
                    {
                        string fixedDateString = dt.ToString("ddMM", provider) + "20" + year.Substring(2);
                        value = DateTime.ParseExact(fixedDateString, "ddMMyyyy", provider).ToString("ddMMyyyy", provider);
                    }
                    else
                    {
                        value = dt.ToString("ddMMyyyy", provider);

                    }
                    
                }
                catch
                {

                }
            }
            else if (requiredVal == "users")
            {
                // Users (base 35) and tags (base 33) are returned as decimal text. A character too
                // large for its base makes ConvertBaseToDecimal return -1, which is returned as
                // "-1".
                value = ConvertBaseToDecimal(key.Substring(21, 2), 35).ToString();
            }
            else if (requiredVal == "tags")
            {
                value = ConvertBaseToDecimal(key.Substring(23, 2), 33).ToString();
            }
            else if (requiredVal == "features")
            {
                // The six base-36 characters decode to the 31-bit flag string. Dropping the top
                // padding bit leaves 30 bits, and their low end holds one flag per service.
                int val = ConvertBaseToDecimal(key.Substring(25, 6), 36);
                value = ConvertDecimalToBase(val, 2).Substring(1);
            }
            else if (requiredVal == "print_option")
            {
                // "0" is treated as "8", which becomes "1000" after the binary conversion. For
                // example, "E" becomes 14, then "1110". The returned value is the 4-bit mask,
                // while printOption keeps the single character.
                printOption = key.Substring(34, 1);

                if (printOption == "0")
                {
                    printOption = "8";
                }
                    
                int val = ConvertBaseToDecimal(printOption, 36);
                value = ConvertDecimalToBase(val, 2).PadLeft(4, '0');
            }
            else
            {
                value = "";
            }

            return value;
        }

        //method to decrypt using Advanced Encryption Standard (AES) symmetric encryption algorithm.
        public static string Decrypt(string cipherText)
        {
            byte[] cipherBytes;
            // Spaces are turned back into '+' so that Base64 text in which '+' became a space
            // still decodes.
            cipherText = cipherText.Replace(" ", "+");

            try
            {
                cipherBytes = Convert.FromBase64String(cipherText);
                using (Aes encryptor = Aes.Create())
                {
                    // The AES key (32 bytes) and IV (16 bytes) come from PBKDF2 over EncryptionKey
                    // with a fixed salt. Encrypt derives the same pair, so the two functions
                    // round-trip.
                    Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(EncryptionKey, Encoding.ASCII.GetBytes("<SALT_PLACEHOLDER>"));
                    encryptor.Key = pdb.GetBytes(32);
                    encryptor.IV = pdb.GetBytes(16);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                        {
                            cs.Write(cipherBytes, 0, cipherBytes.Length);
                            cs.Close();
                        }
                        // The plaintext is read as UTF-16, matching the Encoding.Unicode bytes
                        // that Encrypt writes.
                        cipherText = Encoding.Unicode.GetString(ms.ToArray());

                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
            return cipherText;
        }

        //method to encrypt using Advanced Encryption Standard (AES) symmetric encryption algorithm.
        public static string Encrypt(string clearText)
        {
            byte[] clearBytes;

            try
            {
                // The text is encrypted as UTF-16 bytes and returned as Base64, which is the form
                // stored in the registry values.
                clearBytes = Encoding.Unicode.GetBytes(clearText);
                using (Aes encryptor = Aes.Create())
                {
                    Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(EncryptionKey, Encoding.ASCII.GetBytes("<SALT_PLACEHOLDER>"));
                    encryptor.Key = pdb.GetBytes(32);
                    encryptor.IV = pdb.GetBytes(16);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            cs.Write(clearBytes, 0, clearBytes.Length);
                            cs.Close();
                        }
                        clearText = Convert.ToBase64String(ms.ToArray());
                    }
                }
                return clearText;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Method to get Primary Unique ID
        private static string getUniqueID()
        {
            try
            {
                // The "SrNum" value is used only when it is exactly 12 characters long. Otherwise
                // the identifier built from drive and CPU data is used instead.
                SERIAL_INFO = objSrNum.GetSerialNumber();
                if (SERIAL_INFO.ContainsKey("SrNum"))
                {
                    if (SERIAL_INFO["SrNum"].Length > 0)
                    {
                        PRIMARY_SERIAL_NUMBER = SERIAL_INFO["SrNum"];
                    }
                }
                if (PRIMARY_SERIAL_NUMBER.Length == 0 || PRIMARY_SERIAL_NUMBER.Length != 12)
                {
                    PRIMARY_SERIAL_NUMBER = getSecondarySerialNumber();
                }

                return PRIMARY_SERIAL_NUMBER;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Method to get secondary serial number
        public static string getSecondarySerialNumber()
        {
            string brdSrNum = "";
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            // Take the first ready drive
            foreach (DriveInfo drive in allDrives)
            {
                if (drive.IsReady == true)
                {
                    // The first ready drive's root, such as "C:\", is trimmed to its letter "C"
                    // for the WMI device ID "C:".
                    brdSrNum = drive.RootDirectory.ToString();
                    break;
                }
            }

            if (brdSrNum.EndsWith(":\\"))
            {
                // Keep only the drive letter
                brdSrNum = brdSrNum.Substring(0, brdSrNum.Length - 2);
            }

            string volSrNum = getVolumeSerial(brdSrNum);

            string cpuSrNum = getCPUID();

            // The identifier is built from two pieces each of the CPU ID and the volume serial.
            // With a 16-character processor ID and an 8-character volume serial, the pieces are
            // 3+3+3+3 = 12 characters.
            string serialNumber = cpuSrNum.Substring(13) + volSrNum.Substring(0, 3) + cpuSrNum.Substring(4, 3) + volSrNum.Substring(5);

            return serialNumber;
        }

        // Method to get volume serial number
        static string getVolumeSerial(string drive)
        {
            try
            {
                // WMI returns the drive's volume serial number as text. A drive that cannot be
                // queried throws to the caller.
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + drive + ":\"");
                disk.Get();
                string volumeSerial = disk["VolumeSerialNumber"].ToString();
                disk.Dispose();

                return volumeSerial;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Method to get CPU ID
        static string getCPUID()
        {
            try
            {
                string CPUId = "";
                ManagementClass managClass = new ManagementClass("win32_processor");
                ManagementObjectCollection managCollec = managClass.GetInstances();

                // Only the first processor instance is read, so multi-socket machines still give
                // one ID.
                foreach (ManagementObject managObj in managCollec)
                {
                    if (CPUId == "")
                    {
                        // Get only the first CPU s ID
                        CPUId = managObj.Properties["processorID"].Value.ToString();
                        break;
                    }
                }

                return CPUId;
            }
            catch (Exception)
            {
                throw;
            }
        }

        //method to get service status 
        public static int[] GetServiceStatus(string szKey, int svcCount)
        {
            // The decoded flag string has 30 characters. Its last svcCount characters are kept, so
            // svcCount must be at most 30 or Substring throws.
            string szStatus = DecryptKey(szKey, "features");

            int remainingLen = szStatus.Length - svcCount;

            szStatus = szStatus.Substring(remainingLen);

            char[] characters = szStatus.ToCharArray();


            // Each '0'/'1' character becomes the integer 0 or 1. Index i corresponds to the "svc"
            // entry numbered i+1.
            return Array.ConvertAll(characters, c => (int)Char.GetNumericValue(c));
        }

        static int val(char c)
        {
            // Digits map to 0–9 and uppercase letters to 10 onward, so 'A' is 10 and 'Z' is 35.
            if (c >= '0' && c <= '9') return (int)c - '0';

            return (int)c - 'A' + 10;
        }

        static int ConvertBaseToDecimal(string str, int b_ase)
        {
            int len = str.Length;
            int power = 1;
            int num = 0;
            int i;

            // Digits are read from the right, and the place value is multiplied by the base each
            // step. For example, "6C" in base 33 is 12 + 6×33 = 210. Any digit that is not below
            // the base returns -1.
            for (i = len - 1; i >= 0; i--)
            {
       
                // A digit in str is not smaller than b
                // (the base),
                if (val(str[i]) >= b_ase)
                {
                    Console.WriteLine("Invalid Number");
                    return -1;
                }
 
                num += val(str[i]) * power;
                power = power * b_ase;
            }

            return num;
        }

        static char reVal(Int64 num)
        {
            // The inverse of val: values 0–9 become digits and 10 onward become uppercase letters,
            // so 14 becomes 'E'.
            if (num >= 0 && num <= 9)
                return (char)(num + '0');
            else
                return (char)(num - 10 + 'A');
        }

        // Method to convert decimal to another base value (e.g. binary, hexadecimal, etc.)
        public static string ConvertDecimalToBase(Int64 input, Int64 toBase)
        {
            string base64 = "";

            // Remainders come out least-significant first and are reversed afterwards. An input of
            // 0 or below gives an empty string, which the callers' zero padding turns into all
            // zeros.
            while (input > 0)
            {
                base64 += reVal(input % toBase);
                input /= toBase;
            }

            char[] nums = base64.ToCharArray();
            Array.Reverse(nums);

            return new string(nums);
        }

        // Method to reverse swap chars in string by chars
        public static string ReverseSwapCharsByChars(string cipherKey)
        {
            char[] returnString = new char[cipherKey.Length];
            char[] strInput = cipherKey.ToCharArray();
            // Each character of A–Z and 0–9 appears exactly once in swapList, so this lookup
            // exactly undoes SwapCharsByChars. Letters map to letters and digits to digits.
            char[] charList = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            char[] swapList = new char[] { 'B', 'P', 'E', 'G', 'K', 'N', 'A', 'Q', 'T', 'X', 'U', 'R', 'C', 'S', 'F', 'J', 'Y', 'O', 'D', 'L', 'W', 'Z', 'H', 'V', 'M', 'I', '5', '7', '6', '8', '9', '0', '1', '4', '2', '3' };

            for (int i = 0; i < strInput.Length; i++)
            {
                for (int j = 0; j < swapList.Length; j++)
                {
                    if (strInput[i] == swapList[j])
                    {
                        returnString[i] = charList[j];
                        break;
                    }
                }
            }


            return new string(returnString);
        }


        // Method to swap chars in string by chars
        public static string SwapCharsByChars(string plainKey)
        {
            char[] returnString = new char[plainKey.Length];
            char[] strInput = plainKey.ToCharArray();
            char[] charList = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            char[] swapList = new char[] { 'B', 'P', 'E', 'G', 'K', 'N', 'A', 'Q', 'T', 'X', 'U', 'R', 'C', 'S', 'F', 'J', 'Y', 'O', 'D', 'L', 'W', 'Z', 'H', 'V', 'M', 'I', '5', '7', '6', '8', '9', '0', '1', '4', '2', '3' };

            for (int i = 0; i < strInput.Length; i++)
            {
                for (int j = 0; j < charList.Length; j++)
                {
                    if (strInput[i] == charList[j])
                    {
                        returnString[i] = swapList[j];
                        break;
                    }
                }
            }


            return new string(returnString);
        }

        // Method to reverse swap chars in string by position
        public static string ReverseSwapCharsByPosition(string cipherKey)
        {
            // Each index 0–35 appears exactly once in this table. Writing input[i] to positions[i]
            // undoes SwapCharsByPosition, which reads input[positions[i]] into slot i. The input
            // must be exactly 36 characters.
            int[] positions = { 5, 11, 33, 29, 6, 0, 13, 16, 20, 18, 1, 32, 14, 21, 10, 26, 17, 2, 30, 22, 28, 7, 25, 3, 15, 24, 8, 31, 23, 27, 4, 19, 35, 12, 9, 34 };
            char[] inputArray = cipherKey.ToCharArray();
            char[] outputArray = new char[cipherKey.Length];

            for (int i = 0; i < outputArray.Length; i++)
            {
                outputArray[positions[i]] = inputArray[i];
            }

            return string.Concat(outputArray);
        }

        // Method to swap chars in string by position
        public static string SwapCharsByPosition(string plainKey)
        {
            int[] positions = { 5, 11, 33, 29, 6, 0, 13, 16, 20, 18, 1, 32, 14, 21, 10, 26, 17, 2, 30, 22, 28, 7, 25, 3, 15, 24, 8, 31, 23, 27, 4, 19, 35, 12, 9, 34 };
            char[] inputArray = plainKey.ToCharArray();
            char[] outputArray = new char[plainKey.Length];

            // Slot i of the output takes the character at positions[i]. The same table is applied
            // in reverse by ReverseSwapCharsByPosition.
            for (int i = 0; i < positions.Length; i++)
            {
                outputArray[i] = inputArray[positions[i]];
            }

            return string.Concat(outputArray);
        }

    }
}
