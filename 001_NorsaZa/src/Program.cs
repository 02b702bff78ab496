/*
 * Starts the Excel tool only after a license gate. Main decides where the license file lives,
 * derives the window title from the executable's file name, and takes a named mutex so only one
 * instance runs. For the default title it reads or prompts for a serial key and hands it to
 * PcmHelper7.CheckLicenseKey. Reg and RegRe get the key from the current user's registry or from
 * the fCode dialog, and Lic clears the stored key whenever the check fails, so the next attempt
 * prompts again. Each step adds detail lines through LicLogMsg to the shared _vLogMsg, and
 * LicLogWrite saves them, encoded, with the final status message beside the license file.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.IO;
using System.Reflection;
using Microsoft.Win32;

using PcmHelper;
using PcmAxLib;

using C1.Win.C1SuperTooltip;

namespace Report
{
    /// <summary>
    /// All members are static and share the two fields below; Main drives every other method.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Caption for the error box LicLog shows; Main sets it once the title is known and clears
        /// it before the main form runs.
        /// </summary>
        private static string _vTitle = "";
        /// <summary>
        /// Detail lines gathered by LicLogMsg during one start and appended to every entry
        /// LicLogWrite saves; emptied before fMain runs so they are not carried further.
        /// </summary>
        private static string _vLogMsg = "";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int iYEAR = 2018;

            string vTitle = "LORRALIN Excelツール";

            /*****************************************************************
             * ＜＜＜＜＜＜ AX ＞＞＞＞＞＞ START
             * LORRALIN   共通領域に [PcmAx.lic]を保存
             * それ以外 実行場所に [PcmAx.lic]を保存
             * ライセンスのアプリケーション名は、環境変数 user等への仕様で、日本語名が×。半角英数で。
             *****************************************************************/
            string vLicAppName = "Excel.Tool.Lorralin-";

            // Full path of the running assembly; its folder is where the license file, the
            // companion files and the .current marker are looked for.
            string exepath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string exepathMain = System.IO.Path.GetDirectoryName(exepath);
            // Defaults to the executable's folder and stays there only when the marker checked
            // next exists.
            string exepathLic = exepathMain;        // [PcmAx.lic]保存場所

            // A file named after the executable plus .current, such as ExcelTool.exe.current,
            // keeps the license beside the executable. Without it, a per-executable folder under
            // the roaming application data folder is used, named from the file name without
            // extension (ExcelTool for ExcelTool.exe).
            if (!System.IO.File.Exists(exepath + ".current"))
            {
                exepathLic = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\MAPCOM\" + System.IO.Path.GetFileNameWithoutExtension(exepath);
                if (!System.IO.Directory.Exists(exepathLic))
                {
                    System.IO.Directory.CreateDirectory(exepathLic);
                }
                string licfile = "PcmAx.lic";
                string licFile_f = exepathMain + "\\" + licfile;
                string licFile_t = exepathLic + "\\" + licfile;
                // The license copy is overwritten on each start so the per-user folder follows the
                // file beside the executable; copy failures are ignored, and any older copy stays.
                if (System.IO.File.Exists(licFile_f))
                {
                    try
                    {
                        System.IO.File.Copy(licFile_f, licFile_t,true);
                    }
                    catch (Exception ex2)
                    {
                    }
                }
                else
                {
                    // With no license beside the executable, the per-user copy is removed, so Lic
                    // later finds no file and returns -1.
                    if (System.IO.File.Exists(licFile_t))
                    {
                        try
                        {
                            System.IO.File.Delete(licFile_t);
                        }
                        catch (Exception ex2) { }
                    }
                }
                string configfile = System.IO.Path.GetFileName(exepath) + ".config";
                string configFile_f = exepathMain + "\\" + configfile;
                string configFile_t = exepathLic + "\\" + configfile;
                if (System.IO.File.Exists(configFile_f))
                {
                    // The config file is copied only when the target is absent, so a per-user copy
                    // that is already there is kept unchanged.
                    if (!System.IO.File.Exists(configFile_t))
                    {
                        try
                        {
                            System.IO.File.Copy(configFile_f, configFile_t);
                        }
                        catch (Exception ex2)
                        {
                        }
                    }
                }
            }
            /*****************************************************************
             * ＜＜＜＜＜＜ AX ＞＞＞＞＞＞ END
             *****************************************************************/

            string[] vChkFile = { "DekachoReport.exe", "ExcelReport.exe", "Report.exe", "ExcelTool.exe" };
            string vDekachoExe = "Dekacho.exe";
            string vDekachoLic = "Dekacho.lic";

            // ライセンスのチェック(Start)
            bool blnChkLic = false;
            bool blnMsgLic = true;

            // Names are compared in lower case, so ExcelReport.EXE matches the second entry.
            string exeName = System.IO.Path.GetFileName(exepath).ToLower();

            // Example: dekachoreport.exe matches index 0 and switches the title; report.exe
            // matches index 2 and keeps the default title; a name with no match leaves blnChkLic
            // false.
            for (int i = 0; i < vChkFile.Length; i++)
            {
                if (exeName == vChkFile[i].ToLower())
                {
                    if (exeName.ToLower() == vChkFile[0].ToLower())
                    {
                        vTitle = "出簡調 Excelツール";
                    }
                    blnChkLic = true;
                    break;
                }
            }

            _vTitle = vTitle;

            // For the first-entry title the check also needs the companion executable and its
            // license file in the same folder; if either one is missing, the check fails and the
            // message box at the end is shown.
            if (vTitle == "出簡調 Excelツール")
            {
                if (blnChkLic)
                {
                    blnChkLic = false;
                    if (File.Exists(exepathMain + "\\" + vDekachoExe) &&
                        File.Exists(exepathMain + "\\" + vDekachoLic))
                    { blnChkLic = true; }
                }
            }

            // With the default title the check goes ahead whatever the executable name is.
            if (vTitle == "LORRALIN Excelツール") { blnChkLic = true; }

            string sLic = "";

            if (blnChkLic)
            {
                bool MultiUserLic = false;
                if (args.Length == 1)
                {
                    if (args[0].ToLower() == "-lic")
                    {
                        MultiUserLic = true;
                    }
                }

                if (vTitle == "出簡調 Excelツール")
                {
                    blnChkLic = true;   // 出簡調では、独自認証は、していないためＯＫ
                }
                if (vTitle == "LORRALIN Excelツール")
                {
                    blnChkLic = true;   // 認証する

                    // Read mode: decodes an existing PcmAx.lic.log.analysis file into a .txt file
                    // beside it before any license work starts.
                    LicLogRead(exepathLic, vLicAppName);
                }

                if (blnChkLic)
                {
                    // The fixed mutex name is shared by every title and executable name, so any
                    // two instances in the same session exclude each other.
                    string _mutexname = "Lorralin.Report";
                    System.Threading.Mutex _myMutex
                        = new System.Threading.Mutex(false, _mutexname);
                    bool _hasLock = false;

                    try
                    {
                        //ミューテックスの所有権を要求する
                        try
                        {
                            // A zero timeout tries once without waiting. If another instance holds
                            // the mutex, nothing below runs, blnChkLic stays true, and this
                            // instance exits without a message.
                            _hasLock = _myMutex.WaitOne(0, false);
                        }
                        catch (System.Threading.AbandonedMutexException)
                        {
                            // An abandoned mutex means a previous owner ended without releasing
                            // it; the wait still grants ownership, so this instance proceeds.
                            _hasLock = true;
                        }

                        if (_hasLock)
                        {
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);

                            if (vTitle == "LORRALIN Excelツール")
                            {
                                // From here the default title passes only if the license check
                                // below returns 1; the other title skips this block and runs fMain
                                // directly.
                                blnChkLic = false;

                                try
                                {
                                    PcmHelper7 cPcmHelper = new PcmHelper7();

                                    if (cPcmHelper != null)
                                    {
                                        string code = "";
                                        MultiUserLic = false;

                                        int iChkLic = 0;
                                        // The first attempt uses the stored key and prompts only
                                        // when none is stored. If it fails, RegRe always prompts:
                                        // a confirmed key is checked again, while cancelling
                                        // leaves MultiUserLic false and leads to the error branch.
                                        // Example: a rejected stored key gives -2 from Lic, which
                                        // also clears that key, and then the dialog reopens.
                                        if (Reg(vTitle , out code))
                                        {
                                            iChkLic = Lic(cPcmHelper, exepathLic, vLicAppName, code);
                                            if (iChkLic == 1)
                                            { MultiUserLic = true; }
                                        }
                                        if (!MultiUserLic)
                                        {
                                            if (RegRe(vTitle, out code))
                                            {
                                                MultiUserLic = true;
                                                iChkLic = Lic(cPcmHelper, exepathLic, vLicAppName,code);
                                            }
                                        }

                                        if (MultiUserLic)
                                        {
                                            if (iChkLic == 1)
                                            {
                                                blnChkLic = true;
                                                // The result of the ActiveX probe below is only
                                                // added to the log text; blnChkLic is already true
                                                // and does not change.
                                                sLic = "ライセンスファイル[" + exepathLic + "\\PcmAx.lic]：ライセンス認証しました。";
                                                sLic += "PC-Mapping ActiveX=";
                                                // ActiveXを使用
                                                PcmAxHelper ptpProject = null;
                                                PcmAutoProject objProject = null;
                                                try
                                                {
                                                    ptpProject = new PcmAxHelper();
                                                    ptpProject.LicPath = exepathLic + "\\PcmAx.lic";
                                                    ptpProject.InifileFile = exepathLic + "\\PcmAx.ini";

                                                    // The license key is the application prefix plus the
                                                    // serial key, the same string Lic passes to
                                                    // CheckLicenseKey.
                                                    ptpProject.SetLicenseKey(vLicAppName + code);

                                                    objProject = ptpProject.CreateProject();
                                                    if (ptpProject != null && objProject != null)
                                                    {
                                                        sLic += "【有効】";
                                                    }
                                                    else
                                                    {
                                                        sLic += "【無効】（[PcmAx.ocx]はレジストリ登録されていますが、プロジェクトを生成できません。付与ライセンスを確認して下さい。）";
                                                    }
                                                }
                                                catch (Exception ex2)
                                                {
                                                    // Any exception while creating the helper or the
                                                    // project is reported as the control not being
                                                    // registered.
                                                    sLic += "【無効】（[PcmAx.ocx]がレジストリ登録されていません。）";
                                                }
                                                ptpProject = null;
                                                objProject = null;
                                            }
                                            else
                                            {
                                                // Maps Lic's codes: 0 means CheckLicenseKey threw,
                                                // -1 means no license file, and -2 means the helper
                                                // returned something other than 1.
                                                if (iChkLic == 0)
                                                { sLic = "[PcmHelper.dll]のバージョンが古いため更新して下さい。"; }
                                                else if (iChkLic == -1)
                                                { sLic = "ライセンスファイル[" + exepathLic + "\\PcmAx.lic]：存在しないか読み込めません。"; }
                                                else if (iChkLic == -2)
                                                { sLic = "ライセンスファイル[" + exepathLic + "\\PcmAx.lic]：ライセンス認証がきません（シリアルキー、または、ライセンスフラグが一致しません）。"; }
                                            }
                                        }
                                        else
                                        {
                                            sLic = "ライセンス処理：エラー";
                                            blnChkLic = false;
                                            blnMsgLic = true;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception in this block, including one from constructing
                                    // PcmHelper7, ends with blnChkLic false and this message.
                                    sLic = "[PcmHelper.dll]がレジストリ登録されていません。";
                                }
                            }

                            if (sLic != "")
                            {
                                LicLogWrite(exepathLic, vLicAppName, sLic);
                            }
                            // Cleared after writing so the final block does not save the same
                            // message a second time.
                            sLic = "";

                            if (blnChkLic)
                            {
                                _vTitle = "";
                                _vLogMsg = "";
                                Application.Run(new fMain(vTitle,args));
                            }
                        }
                    }
                    finally
                    {
                        // Only the owning instance releases the mutex; Close runs in every case to
                        // free the handle.
                        if (_hasLock)
                        {
                            _myMutex.ReleaseMutex();
                        }
                        _myMutex.Close();
                    }
                }
            }

            // Reached with blnChkLic false after any failed check; blnMsgLic is true on every
            // path, so the message box is always shown here.
            if (!blnChkLic)
            {
                if (blnMsgLic)
                {
                    System.Windows.Forms.MessageBox.Show("ライセンスを確認して下さい", vTitle,MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                if (sLic != "")
                {
                    LicLogWrite(exepathLic, vLicAppName, sLic);
                }
            }

        }

        /// <summary>
        /// Calls Reg with auth false, so the dialog appears only when the ProductCode value is
        /// missing.
        /// </summary>
        private static bool Reg(string vTitle, out string code)
        {
            return Reg(vTitle, false, out code);
        }
        /// <summary>
        /// Forces the dialog even when a key is stored; Main uses it after the first check fails.
        /// </summary>
        private static bool RegRe(string vTitle, out string code)
        {
            return Reg(vTitle, true, out code);
        }
        /// <summary>
        /// Returns true with the key in code when a non-blank key is read or the dialog is
        /// confirmed. The key is stored as ASCII bytes under ProductCode, so characters outside
        /// ASCII are saved as question marks. Cancelling overwrites the value with an empty array,
        /// and a later read then finds a blank key and returns false without prompting. Exceptions,
        /// such as a value that is not a byte array, are swallowed and give false unless _ret was
        /// already set.
        /// </summary>
        private static bool Reg(string vTitle, bool auth, out string code)
        {
            bool _ret = false;
            code = "";
            Microsoft.Win32.RegistryKey _regkey = null;

            try
            {
                _regkey = RegKey();
                object _o = _regkey.GetValue("ProductCode");
                if (_o == null || auth)
                {
                    using (fCode frm = new fCode(vTitle))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            code = frm.GetCode();
                            _regkey.SetValue("ProductCode", System.Text.Encoding.ASCII.GetBytes(code));
                            _ret = true;
                            LicLogMsg("シリアルキー：登録：[" + code + "]");
                        }
                        else
                        {
                            code = "";
                            _regkey.SetValue("ProductCode", System.Text.Encoding.ASCII.GetBytes(code));
                            _ret = false;
                            LicLogMsg("シリアルキー：登録：キャンセル（シリアルキークリア）");
                        }
                    }
                }
                else
                {
                    code = System.Text.Encoding.ASCII.GetString((byte[])_o);
                    _ret = true;
                    if (code.Trim() == "")
                    {
                        _ret = false;
                        LicLogMsg("シリアルキー：読取：シリアルキーがありません");
                    }
                    else
                    {
                        LicLogMsg("シリアルキー：読取：[" + code + "]");
                    }
                }
            }
            catch (Exception ex)
            {
            }
            if (_regkey != null)
            {
                _regkey.Close();
            }

            return _ret;
        }
        /// <summary>
        /// Opens the per-user key, creating it if needed; callers close it.
        /// </summary>
        private static Microsoft.Win32.RegistryKey RegKey()
        {
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\LORRALIN\ExcelReport");
        }
        /// <summary>
        /// Returns 1 when CheckLicenseKey accepts the key against the license file, -1 when the
        /// file is missing, -2 for any other helper result, and 0 when the helper throws. Every
        /// result other than 1 empties the stored ProductCode, so the next Reg call finds a blank
        /// key.
        /// </summary>
        private static int Lic(PcmHelper7 cPcmHelper, string exepath, string execode, string code)
        {
            int iChkLic = -1;

            string licfile = exepath + "\\PcmAx.lic";
            if (System.IO.File.Exists(licfile))
            {
                try
                {
                    // The checked key is execode followed by the serial key, that is, the
                    // application prefix plus the code read from the registry or the dialog.
                    iChkLic = cPcmHelper.CheckLicenseKey(execode + code, licfile, 0xA0000 | 0x200000 | 0x10);
                    if (iChkLic == 1)
                    {
                        LicLogMsg("ライセンスチェック：認証ＯＫ");
                        iChkLic = 1;
                    }
                    else
                    {
                        LicLogMsg("ライセンスチェック：認証ＮＧ（" + iChkLic.ToString() + ")");
                        iChkLic = -2;
                    }
                }
                catch (Exception ex)
                {
                    LicLogMsg("ライセンスチェック：認証ＮＧ（エラー）");
                    iChkLic = 0;
                }
            }

            if (iChkLic != 1)
            {
                Microsoft.Win32.RegistryKey _regkey = null;
                try
                {
                    _regkey = RegKey();
                    _regkey.SetValue("ProductCode", System.Text.Encoding.ASCII.GetBytes(""));
                    LicLogMsg("ライセンスチェック：認証ＮＧ：シリアルキークリア");
                }
                catch (Exception ex)
                {
                    LicLogMsg("ライセンスチェック：認証ＮＧ：シリアルキークリア：エラー");
                }
                if (_regkey != null)
                {
                    _regkey.Close();
                }
            }

            return iChkLic;
        }

        /// <summary>
        /// Passing null as the message selects read mode in LicLog.
        /// </summary>
        private static string LicLogRead(string exepath, string execode)
        {
            return LicLog(exepath, execode, null);
        }
        private static void LicLogWrite(string exepath, string execode, string msg)
        {
            LicLog(exepath, execode, msg);
        }
        /// <summary>
        /// With a message, overwrites PcmAx.lic.log in exepath with one entry encoded with execode
        /// as the key: a timestamp, '&gt;', the message and any gathered detail lines. With null,
        /// reads PcmAx.lic.log.analysis if present, decodes non-blank content with the same key and
        /// writes the result to PcmAx.lic.log.analysis.txt. Returns the encoded entry, the text
        /// read, or an empty string when there is no analysis file. Errors are shown in a message
        /// box captioned with _vTitle and are not rethrown.
        /// </summary>
        private static string LicLog(string exepath, string execode,string msg)
        {
            string rtn = "";

            try
            {
                if (!Directory.Exists(exepath))
                {
                    Directory.CreateDirectory(exepath);
                }

                mod_crypt cc = new mod_crypt();

                string fileName = exepath + "\\PcmAx.lic.log";
                if (msg != null)
                {
                    rtn = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + ">" + msg;
                    if (_vLogMsg != "")
                    {
                        rtn += _vLogMsg;
                    }
                    rtn = cc.Encode(execode, rtn);
                    // The false argument truncates the file, so each write replaces the previous
                    // entry instead of appending to it.
                    using (StreamWriter sr = new StreamWriter(fileName, false))
                    {
                        sr.Write(rtn);
                    }
                }
                else
                {
                    fileName += ".analysis";
                    if (System.IO.File.Exists(fileName))
                    {
                        using (StreamReader r = new StreamReader(fileName))
                        {
                            rtn = r.ReadToEnd();
                        }
                        if (rtn.Trim() != "")
                        {
                            rtn = cc.Decode(execode, rtn);
                        }

                        using (StreamWriter sr = new StreamWriter(fileName+".txt", false))
                        {
                            sr.Write(rtn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, _vTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return rtn;
        }
        /// <summary>
        /// The first call adds a header line; each call then appends one line ending in CRLF.
        /// </summary>
        private static void LicLogMsg(string msg)
        {

            if (_vLogMsg == "")
            {
                _vLogMsg += "\r\n";
                _vLogMsg += "詳細情報：\r\n";
            }
            _vLogMsg+= msg + "\r\n";
        }
    }
}
