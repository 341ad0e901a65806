/*
 * Derives a machine identifier from WMI processor and operating-system data, then checks a license
 * file against a value computed from that identifier. subGetAuthId must run before subAuth,
 * because subAuth reads gstrAuthid through funGetLisenceId. subAuth DES-decrypts AuthKeyS.dat
 * under the application data folder and decodes it as UTF-16 text. It sets gblnAuthFlag to true
 * only when that text equals the derived license ID. Exceptions in these steps go to
 * csGlobalUty.subCmnErrMsgProc instead of propagating.
 */
using System;
using System.Text;
using System.Management;
using System.IO;
using System.Security.Cryptography;


namespace VelraNo
{
    class csGlobalAuth
    {
        const string mcMODULE_NAME = "csGlobalAuth";

        /// <summary>
        /// Set only by subGetAuthId; stays null until that method completes.
        /// </summary>
        public static string gstrAuthid;

        /// <summary>
        /// False when the key file is missing or its content differs; an exception inside subAuth
        /// leaves the previous value untouched.
        /// </summary>
        public static bool gblnAuthFlag;


        public static void subGetAuthId()
        {
            try
            {
                //プロセッサーID
                string strId = "";
                string strwo = "";

                ManagementClass c = new ManagementClass("Win32_Processor");


                ManagementObjectCollection moc = c.GetInstances();
                foreach (ManagementObject o in moc)
                {
                    strwo = o["ProcessorId"].ToString();
                    // With several processor instances only the last one's value survives;
                    // Substring throws when the ID has fewer than 13 characters.
                    strId = strwo.Substring(13);
                }

                ManagementClass cs = new ManagementClass("Win32_OperatingSystem");
                ManagementObjectCollection mocs = cs.GetInstances();
                foreach (ManagementObject o in mocs)
                {
                    string InstallDate = o["InstallDate"].ToString();
                    string[] Idates = InstallDate.Split('.');
                    // InstallDate is a CIM datetime (yyyyMMddHHmmss.ffffff+zzz), so index 8 onward
                    // of the part before the dot keeps HHmmss, e.g. "20200115093045" gives
                    // "093045".
                    strwo = Idates[0].Substring(8);

                }

                int j=0;
                // Each pair of decimal digits becomes one uppercase hex number appended to the
                // processor tail, and an odd trailing digit is dropped: "093045" gives 09→"9",
                // 30→"1E", 45→"2D", appending "91E2D".
                for (int i = 0; i < strwo.Length; i += 2)
                {
                    int ichk = i + 2;
                    if (ichk <= strwo.Length)
                    {
                        j = int.Parse(strwo.Substring(i, 2));
                        strId += j.ToString("X");
                    }
                }

                gstrAuthid = strId;

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subGetAuthId", ex.Message.ToString());
            }
        }

        public static  void subAuth()
        {
            try
            {
                string strFilePath = "";

                if ( csGlobalUty.gstrAppDataPath.EndsWith("\\"))
                {
                    strFilePath=csGlobalUty.gstrAppDataPath + "Common\\AuthKeyS.dat";
                }
                else
                    strFilePath = csGlobalUty.gstrAppDataPath + "\\Common\\AuthKeyS.dat";

                //読み込みファイルチェック
                if (File.Exists(strFilePath) == false)
                {
                    gblnAuthFlag = false;
                    return;
                }


                //AuthKeyFileを取得して、内容をチェックする
                FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);


                byte[] fBy = new byte[fs.Length];
                fs.Read(fBy, 0, fBy.Length);
                fs.Close();


                byte[] bPass = Encoding.ASCII.GetBytes("KEY_HERE");
                // The same bytes serve as key and IV; a decryption failure throws and is caught
                // below, leaving gblnAuthFlag unchanged.
                byte[] dePass = DecryptByDES(fBy, bPass);

                // The decrypted bytes must hold UTF-16 little-endian text for the comparison to
                // succeed.
                string chkId = Encoding.Unicode.GetString(dePass);

                string lisenceId = funGetLisenceId(gstrAuthid);


                if (chkId != lisenceId)
                {
                    gblnAuthFlag = false;
                    return;
                }

                gblnAuthFlag = true;
    
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "subAuth", ex.Message.ToString());
            }

        }




        // 暗号化メソッド
        public static byte[] EncryptByDES(byte[] str, byte[] encryptionKey)
        {
            // DES requires an 8-byte key, and the same array is also used as the IV, so
            // EncryptByDES and DecryptByDES round-trip only with an identical key.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            des.Key = encryptionKey; // 共通鍵を指定
            des.IV = encryptionKey; // 初期化ベクトルを指定

            ICryptoTransform encryptor = des.CreateEncryptor();
            byte[] encrypted = encryptor.TransformFinalBlock(str, 0, str.Length);
            encryptor.Dispose();

            return encrypted;
        }

        // 復号メソッド
        public static byte[] DecryptByDES(byte[] encrypted, byte[] decryptionKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = decryptionKey; // 共通鍵を指定
            des.IV = decryptionKey; // 初期化ベクトルを指定

            ICryptoTransform decryptor = des.CreateDecryptor();
            byte[] str = decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
            decryptor.Dispose();

            return str;
        }




        public static string funGetLisenceId(string gstrAuthId)
        {
            try
            {

                // A null id, non-hex characters or more than 16 hex digits throw here, and the
                // catch then returns the input unchanged.
                long lngAuthId = long.Parse(gstrAuthId, System.Globalization.NumberStyles.HexNumber);

                long lngRtn = lngAuthId + 505059;

                // The offset value's decimal digits are reversed, e.g. 1000000 + 505059 = 1505059
                // becomes "9505051".
                string strRtn = ReverseFast(lngRtn.ToString());

                String strId = "";
                int j = 0;
                // Same pairing as in subGetAuthId: "9505051" gives 95→"5F", 05→"5", 05→"5", and
                // the trailing 1 is dropped, yielding "5F55".
                for (int i = 0; i < strRtn.Length; i += 2)
                {
                    int ichk = i + 2;
                    if (ichk <= strRtn.Length)
                    {
                        j = int.Parse(strRtn.Substring(i, 2));
                        strId += j.ToString("X");
                    }
                }

                return strId;

            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "funGetLisenceId", gstrAuthId + ex.Message.ToString());

                return gstrAuthId;
            }

        }


        public static string ReverseFast(string str)
        {
            try
            {
                StringBuilder sb = new StringBuilder(str.Length);
                // Setting Length makes every index valid so characters can be written by position;
                // the loop reverses UTF-16 code units one by one.
                sb.Length = str.Length;

                for (int i = 0; i < str.Length; i++)
                    sb[i] = str[str.Length - i - 1];

                return sb.ToString();
            }
            catch (Exception ex)
            {
                csGlobalUty.subCmnErrMsgProc(mcMODULE_NAME, "ReverseFast", ex.Message.ToString());

                return str;
            }
        }
    }
}
