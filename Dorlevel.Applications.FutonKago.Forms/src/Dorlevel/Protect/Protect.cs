/*
 * Checks for a protection key through native calls in G_ProchB.dll and reports the outcome to the
 * caller as a bool. The public ProtectCheck moves the current directory to the executable's folder
 * and runs ProtectKeywordSet. That method fills the parameter blocks from Setting, registers the
 * application version and loops over the private ProtectCheck. The private ProtectCheck runs up to
 * three native checks, each answering through a temporary .rec file read back into the static
 * _errNumber, then validates kisuu.cfg. The final code is written to a dated record file, which
 * the public method reads back and deletes before restoring the directory; ProtectLogout reuses
 * _netcode, so it belongs after a check.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace Dorlevel.Protect
{
    /// <summary>
    /// プロテクトキーの設定
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// These values feed ProtectKeywordSet: SENTI_MODE and the STR_ values go into the
        /// SENTIWORD block, the NETCODE_ values into _netcode, APPLICATION_VERSION into
        /// SetAppVersionCode, and AppTitle is the caption of every message box shown.
        /// </summary>
        public const int SENTI_MODE = 1;
        public const int STR_ADDRESS1 = 48;
        public const int STR_MEMDATA1 = 0xA904;
        public const int NETCODE_SEEDCODE = 0x28F0;
        public const int NETCODE_PROGNUMBER = 36;
        public const int NETCODE_P1 = 0x6024;
        public const int NETCODE_P2 = 0x4A7B;
        public const int NETCODE_P3 = 0xC381;
        public const int NETCODE_P4 = 0xA5C3;
        public const string AppTitle = "FTK";
        public const int NETCODE_EDDITION_ADDRES = 0;
        public const ushort APPLICATION_VERSION = 3;
    }

    public class Protect
    {
        #region
        private const int PTYPE_NONE = -1;
        private const int PTYPE_HARD = 0;
        private const int PTYPE_TIME = 1;
        private const int PTYPE_INET = 2;

        /// <summary>
        /// PCK_SuccessLogin (100) is the value that, stored in slot 6 of the daily record file,
        /// makes the public ProtectCheck return true.
        /// </summary>
        private const int PCK_SuccessLogin = 100;
        private const int PCK_ConnectionFault = 1;
        private const int PCK_FullLicense = 2;
        private const int PCK_NotUserRegistration = 3;
        private const int PCK_UnCorrectPassword = 4;
        private const int PCK_NotContract = 5;
        private const int PCK_UnknownError = 51;

        private const int PCK_Expiration = 6;
        private const int PCK_IllegalDLLVersion = 7;
        private const int PCK_IllegalContractCode = 8;
        private const int PCK_IllegalGoodsNo = 9;
        private const int PCK_MistakeString = 50;

        private const string DAY_NULL = "62409588";
        #endregion

        #region
        /// <summary>
        /// The three parameter structs only group arguments: their fields are passed one by one to
        /// the native calls, so SndData must hold 10 bytes when SentinelCheck reads it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SENTIWORD
        {
            public ushort DevCode;
            public int Address;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] SndData;
            public uint MemData;
            public uint StrAddress;
            public ushort StrMemData;
            public int SentiMode;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct NetHASPWORD
        {
            public int Pass1;
            public int Pass2;
            public int SeedCode;
            public int ProgNumber;
            public int p1;
            public int p2;
            public int p3;
            public int p4;
            public int EdditionAddres;

        }

        [StructLayout(LayoutKind.Sequential)]
        private struct TimeHASPWORD
        {
            public int Pass1;
            public int Pass2;
            public int SeedCode;
            public int ProgNumber;
            public int p1;
            public int p2;
            public int p3;
            public int p4;
            public int Address;
            public int ReturnData;
            public int EdditionAddres;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct BTWORD
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] SerialCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] ComCode;
        }
        #endregion

        #region
        #region NetCODE
        /// <summary>
        /// The native call writes the key serial as Unicode text into the StringBuilder it is
        /// given.
        /// </summary>
        [DllImport("G_ProchB.dll", EntryPoint = "GetKeySerialCodeW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern void GetKeySerialCodeW([MarshalAs(UnmanagedType.LPWStr)] StringBuilder code);
        #endregion

        [DllImport("G_ProchB.dll", EntryPoint = "SetAppVersionCode", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void SetAppVersionCode(UInt16 ver);

        [DllImport("G_ProchB.dll", EntryPoint = "ProtectConfig", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void ProtectConfig(out int Dat1, out int Dat2, out int Dat3, out int Dat4, out int Dat5, out int Dat6);

        [DllImport("G_ProchB.dll", EntryPoint = "SentinelCheck", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void SentinelCheck(UInt16 DevCode, int Address, [MarshalAs(UnmanagedType.LPArray)] byte[] SndData, UInt32 MemData, UInt32 StrAddress, UInt16 StrMemData, int SentiMode);

        [DllImport("G_ProchB.dll", EntryPoint = "TimeHASPCheck", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void TimeHASPCheck(int Pass1, int Pass2, int SeedCode, int Pa1, int Pa2, int Pa3, int Pa4, int Address, int ReturnData, int EdditionAddres);

        [DllImport("G_ProchB.dll", EntryPoint = "NetHASPCheck", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void NetHASPCheck(int Pass1, int Pass2, int SeedCode, int ProgNum, int p1, int p2, int p3, int p4, int EdditionAddres);

        [DllImport("G_ProchB.dll", EntryPoint = "NetHASPLogout", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern void NetHASPLogout(int Pass1, int Pass2, int SeedCode, int ProgNum);

        [DllImport("G_ProchB.dll", EntryPoint = "GetEditionalKey", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt16 GetEditionalKey();

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern int MessageBox(IntPtr hWnd, String text, String caption, uint type);
        [DllImport("kernel32", SetLastError = true)]
        public static extern bool SetCurrentDirectory(string name);
        #endregion

        /// <summary>
        /// Result code of the latest check, shared by all instances; 0 and 100 are treated as
        /// success, 61166 is the default failure code set before and during each check.
        /// </summary>
        static long _errNumber;
        #region
        private NetHASPWORD _netcode;
        /// <summary>
        /// Builds the key parameters, runs the checks and records the final code in
        /// tmp&lt;date&gt;.rec for the public ProtectCheck to read. It returns the last check
        /// result, or 0 at once when a check returns 0, in which case no record is written.
        /// </summary>
        private int ProtectKeywordSet(IntPtr hWnd)
        {
            SENTIWORD senticode;
            senticode.DevCode = 14573;
            senticode.SentiMode = Setting.SENTI_MODE;
            senticode.Address = 0;
            senticode.MemData = 0;
            senticode.StrAddress = Setting.STR_ADDRESS1;
            senticode.StrMemData = Setting.STR_MEMDATA1;
            senticode.SndData = new byte[10];

            TimeHASPWORD timecode;
            timecode.Pass1 = 0;
            timecode.Pass2 = 0;
            timecode.SeedCode = 0;
            timecode.ProgNumber = 0;
            timecode.p1 = 0;
            timecode.p2 = 0;
            timecode.p3 = 0;
            timecode.p4 = 0;
            timecode.Address = 0;
            timecode.ReturnData = 0;
            timecode.EdditionAddres = 0;

            _netcode.Pass1 = 0;
            _netcode.Pass2 = 0;
            _netcode.SeedCode = Setting.NETCODE_SEEDCODE;
            _netcode.ProgNumber = Setting.NETCODE_PROGNUMBER;
            _netcode.p1 = Setting.NETCODE_P1;
            _netcode.p2 = Setting.NETCODE_P2;
            _netcode.p3 = Setting.NETCODE_P3;
            _netcode.p4 = Setting.NETCODE_P4;
            _netcode.EdditionAddres = Setting.NETCODE_EDDITION_ADDRES;
            SetAppVersionCode(Setting.APPLICATION_VERSION);

            DateTime dtm = DateTime.Now;
            // Alignment widths pad with spaces, not zeros, so a single-digit month or day becomes
            // a space in the file name; the public ProtectCheck builds the name the same way.
            string path = string.Format("tmp{0,4:d}{1,2:d}{2,2:d}.rec", dtm.Year, dtm.Month, dtm.Day);
            // Removing an old record ensures the one read later comes from this run.
            if (File.Exists(path)) File.Delete(path);
            int check;
            bool loginSucceeded = false;

            // A result of 2 repeats the check until _errNumber reaches PCK_SuccessLogin; any other
            // nonzero result leaves the loop with the login unconfirmed.
            for (; ; )
            {
                check = ProtectCheck(_netcode, timecode, senticode, hWnd);
                if (check == 0) return 0;
                if (2 != check) break;
                if (_errNumber == PCK_SuccessLogin)
                {
                    loginSucceeded = true;
                    break;
                }
            }
            if (!loginSucceeded)
            {
                // Code 60950 shows the expiry message, then, being nonzero, the missing-key
                // message below as well, with the code printed in hex as "ee16".
                if (_errNumber == 60950L)
                {
                    const string msg1 = "プログラムの使用期限を過ぎました。継続して使用することができません。\n詳細についてはサンプル工房（株）にお問い合わせください。";
                    MessageBox(hWnd, msg1, Setting.AppTitle, 48);
                }
                if (_errNumber != 0)
                {
                    string msg1 = string.Format("プロテクトキーがありません。プロテクトキーをセットしてもう一度やり直してください。\n（ コード {0,4:x} )", _errNumber);
                    MessageBox(hWnd, msg1, Setting.AppTitle, 48);
                    // A code of 100 here would read as success in the record, so it is replaced by
                    // the failure code.
                    if (_errNumber == PCK_SuccessLogin)
                    {
                        _errNumber = 61166;
                    }
                }
                else _errNumber = PCK_SuccessLogin;
            }
            // Ten random ints with the result code in slot 6; each is written as 4 bytes, so the
            // file is 40 bytes and the code sits at bytes 24 to 27.
            long[] dataData = new long[10];
            Random randBuff = new Random();
            for (int i = 0; i < 10; i++) dataData[i] = randBuff.Next(Int32.MaxValue);
            dataData[6] = _errNumber;
            BinaryWriter writer = new BinaryWriter(new FileStream(path, FileMode.Create));
            foreach (long num in dataData)
            {
                int num2 = (int)num;
                writer.Write(num2);
            }
            writer.Close();
            // The record is written on every path that reaches this point, whether or not the
            // login was confirmed.
            return check;
        }
        #endregion
        #region
        /// <summary>
        /// Runs the enabled key checks once per ptype pass and leaves its verdict in _errNumber.
        /// Each native check answers by writing a temp file, which is read as 40 ASCII chars,
        /// decoded as a little-endian 32-bit value and deleted so a later pass cannot reread it.
        /// </summary>
        private int ProtectCheck(NetHASPWORD netcode, TimeHASPWORD timecode, SENTIWORD senticode, IntPtr hWnd)
        {
            int kflgHard, kflgTime, kflgInet, kflgNew, kflgOld, ptype;
            ProtectConfig(out kflgHard, out kflgTime, out kflgInet, out kflgNew, out kflgOld, out ptype);

            long typ = 0;
            // Starting from the failure code means a pass in which no check writes its file ends
            // as a failure.
            _errNumber = 61166;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                do
                {
                    // Only the low two bits are kept; a mode of 0 skips SentinelCheck.
                    senticode.SentiMode = senticode.SentiMode & 3;

                    // typ stays 0 in this method, so each check depends only on its flag from
                    // ProtectConfig.
                    if (kflgOld != 0 && (typ == 0 && senticode.SentiMode != 0))
                    {
                        SentinelCheck(senticode.DevCode, senticode.Address, senticode.SndData, senticode.MemData, senticode.StrAddress, senticode.StrMemData, senticode.SentiMode);
                        if (File.Exists("temp8.rec"))
                        {
                            StreamReader sreader = new StreamReader("temp8.rec", Encoding.ASCII);
                            char[] dataData = new char[40];
                            sreader.Read(dataData, 0, 40);
                            sreader.Close();
                            sreader.Dispose();
                            File.Delete("temp8.rec");
                            // Chars 28 to 31 combine low byte first, e.g. 0x10, 0x27, 0, 0 gives
                            // 0x2710 = 10000.
                            _errNumber = (uint)(dataData[28] + dataData[29] * 256 + dataData[30] * 65536 + dataData[31] * 16777216);
                            // Zero means the key passed; ProtectKeywordSet later records that zero
                            // as success.
                            if (_errNumber == 0) return 1;
                        }
                    }
                    if (kflgNew != 0 && (typ == 1 || typ == 0))
                    {
                        TimeHASPCheck(timecode.Pass1, timecode.Pass2, timecode.SeedCode, timecode.p1, timecode.p2, timecode.p3, timecode.p4, timecode.Address, timecode.ReturnData, timecode.EdditionAddres);
                        if (File.Exists("temp6.rec"))
                        {
                            StreamReader sreader = new StreamReader("temp6.rec", Encoding.ASCII);
                            char[] dataData = new char[40];
                            sreader.Read(dataData, 0, 40);
                            sreader.Close();
                            sreader.Dispose();
                            File.Delete("temp6.rec");
                            // This answer sits at chars 15 to 18 of temp6.rec.
                            _errNumber = (uint)(dataData[15] + dataData[16] * 256 + dataData[17] * 65536 + dataData[18] * 16777216);
                            if (_errNumber == 0) return 1;
                        }
                    }
                    // Code 60950 ends the checks before the network check runs.
                    if (_errNumber == 60950L) return 1;

                    if (kflgInet != 0 && typ == 0)
                    {
                        NetHASPCheck(netcode.Pass1, netcode.Pass2, netcode.SeedCode, netcode.ProgNumber, netcode.p1, netcode.p2, netcode.p3, netcode.p4, netcode.EdditionAddres);
                        if (File.Exists("temp4.rec"))
                        {
                            StreamReader sreader = new StreamReader("temp4.rec", Encoding.ASCII);
                            char[] dataData = new char[40];
                            sreader.Read(dataData, 0, 40);
                            sreader.Close();
                            sreader.Dispose();
                            File.Delete("temp4.rec");
                            // If temp4.rec is missing, _errNumber keeps its earlier value for the
                            // test below.
                            _errNumber = (uint)(dataData[12] + dataData[13] * 256 + dataData[14] * 65536 + dataData[15] * 16777216);
                        }
                        if (_errNumber == 0) return 1;
                    }
                    uint kisuu = 0;
                    if (File.Exists("kisuu.cfg"))
                    {
                        StreamReader sreader = new StreamReader("kisuu.cfg", Encoding.ASCII);
                        char[] kisuuData = new char[4];
                        sreader.Read(kisuuData, 0, 4);
                        sreader.Close();
                        sreader.Dispose();
                        File.Delete("kisuu.cfg");
                        // The four chars of kisuu.cfg combine low byte first; the file is deleted
                        // after reading, and a missing file sets the failure code instead.
                        kisuu = (uint)(kisuuData[0] + kisuuData[1] * 256 + kisuuData[2] * 65536 + kisuuData[3] * 16777216);
                    }
                    else
                    {
                        _errNumber = 61166;
                    }
                    // The value must have no bit of 32788, every bit of 28074 and at least one bit
                    // of 4673: 28074 alone fails the last test, while 28075 passes all three.
                    if ((kisuu & 32788) != 0)
                        _errNumber = 61166;

                    if ((kisuu & 28074) != 28074)
                        _errNumber = 61166;

                    if ((kisuu & 4673) == 0)
                        _errNumber = 61166;
                    if (_errNumber == 61166)
                        return 1;
                    // ptype counts passes, so a value of 1 or less gives a single pass.
                    ptype -= 1;
                } while (ptype > 0);
                // Every exit returns 1; callers learn the outcome only from _errNumber.
                return 1;

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }



        #endregion
        #region
        /// <summary>
        /// Points both the .NET and the Win32 current directory at the executable's folder so the
        /// relative file names used by the checks resolve there, and returns the previous directory
        /// for ExittingProc.
        /// </summary>
        private static string SetCurrentToModulePath()
        {
            string pathBuf = Directory.GetCurrentDirectory();
            string appPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            System.IO.Directory.SetCurrentDirectory(appPath);
            SetCurrentDirectory(appPath);
            return pathBuf;
        }

        /// <summary>
        /// Removes any leftover kisuu.cfg and restores the directory saved by
        /// SetCurrentToModulePath.
        /// </summary>
        private static void ExittingProc(string pathBuf)
        {
            if (File.Exists("kisuu.cfg")) File.Delete("kisuu.cfg");
            Environment.CurrentDirectory = pathBuf;
        }
        #endregion

        #region
        /// <summary>
        /// Returns true only when the record file written by ProtectKeywordSet holds
        /// PCK_SuccessLogin in slot 6; the file is deleted after reading. The current directory is
        /// restored on each normal return.
        /// </summary>
        public bool ProtectCheck(IntPtr hWnd)
        {
            DateTime dtm = DateTime.Now;
            bool flag = false;

            string pathBuf = SetCurrentToModulePath();

            if (ProtectKeywordSet(hWnd) != 0)
            {
                string path = string.Format("tmp{0,4:d}{1,2:d}{2,2:d}.rec", dtm.Year, dtm.Month, dtm.Day);
                if (File.Exists(path))
                {
                    StreamReader sreader = new StreamReader(path, Encoding.ASCII);
                    char[] dataData = new char[40];
                    sreader.Read(dataData, 0, 40);
                    sreader.Close();
                    sreader.Dispose();
                    File.Delete(path);
                    // Chars 24 to 27 are slot 6, combined low byte first, so 100 is stored as 100,
                    // 0, 0, 0.
                    if (dataData[24] + dataData[25] * 256 + dataData[26] * 65536 + dataData[27] * 16777216 == PCK_SuccessLogin)
                        flag = true;
                }
            }
            ExittingProc(pathBuf);
            return flag;
        }

        /// <summary>
        /// Uses the _netcode values set by ProtectKeywordSet, so it should follow a ProtectCheck;
        /// it always returns 0.
        /// </summary>
        public int ProtectLogout()
        {
            NetHASPLogout(_netcode.Pass1, _netcode.Pass2, _netcode.SeedCode, _netcode.ProgNumber);
            return (0);
        }

        public StringBuilder GetKeySerialCode()
        {
            StringBuilder buf1 = new StringBuilder();
            GetKeySerialCodeW(buf1);
            return buf1;
        }
        #endregion
    }
}
