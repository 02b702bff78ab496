/*
 * Reads and writes key/value pairs in the appSettings section of a standalone .config file, opened
 * through ConfigurationManager's exe file mapping. Every public Read or Write call opens the file
 * into the shared _oConfig field, does one lookup or update, then drops the object with Close, so
 * each call parses the file again. Write opens in writer mode, which first writes an empty
 * appSettings skeleton when the file is missing or fails to open, then saves only modified
 * sections. Reader can serve several lookups between one OpenReader and a Close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;

namespace Interface
{
    /**
     * App.Configの設定初期化クラス
     * 
     * 汎用化するのであれば、初期化のファイル名
     * .Exeで動作できるようにするためは、設定ファイルを別で作成読込しておく術と
     * App.Configの環境設定方法がある
     */
    [Serializable]
	public class Config
    {
        /// <summary>
        /// Holds the open configuration between Open and Close; while it is null, Exists returns
        /// false, Reader returns "", and Writer and Save do nothing.
        /// </summary>
        private System.Configuration.Configuration _oConfig;
        private string _vFName = "";

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="fname">設定ファイル名(拡張子のない名前)</param>
        public Config(string fname)
        {
            // For example, Config("app") targets "app.config", which resolves against the
            // process's current directory when relative.
            _vFName = fname + ".config";
        }

        #region IO

        /// <summary>
        /// 初期化ファイルを開く
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool Open(string fname, bool fwrite)
        {
            //  成功失敗
            bool b = false;

            //  初期化ファイル
            if (fname != "")
            { 
                //    初期化ファイルが存在しないなら新規作成
                if (fwrite == true) 
                { 
                    //    エラー有無
                    bool f = true;
                    //    初期化ファイルあり
                    if (File.Exists(fname))
                    {
                        //    開く
                        try
                        {
                            // 指定した実行可能ファイルに対して、設定ファイルを開いてConfigurationオブジェクトを返す
                            ConfigurationManager.OpenMappedExeConfiguration(
                                new ExeConfigurationFileMap { ExeConfigFilename = fname }, ConfigurationUserLevel.None);

                            // Getting here means the existing file opened, so the skeleton write
                            // below is skipped; the returned object is discarded because the file
                            // is reopened afterwards.
                            f = false;
                        }
                        catch ( Exception )
                        {
                        }
                    }
                    //    初期化ファイルなしの場合
                    if (f == true && fname != "")
                    {
                        // The StreamWriter is not in append mode, so a file that exists but failed
                        // to open is replaced by the skeleton and its old content is lost.
                        using (StreamWriter sw = new StreamWriter(fname))
                        {
                            sw.Write(
                            "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n"
                           + "<configuration>\r\n"
                           + "<appSettings>\r\n"
                           + "</appSettings>\r\n"
                           + "</configuration>\r\n"

                           );
                        }
                    }
                }
                //    初期化ファイル
                if (File.Exists(fname))
                {
                    //    開く
                    try
                    {
                        // 指定した実行可能ファイルに対して、設定ファイルを開いてConfigurationオブジェクトを返す
                        ExeConfigurationFileMap fm = new ExeConfigurationFileMap();

                        fm.ExeConfigFilename = fname;

                        // ConfigurationUserLevel.None treats the mapped file as the
                        // application-level configuration, not a per-user one.
                        _oConfig = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fm, ConfigurationUserLevel.None);

                        // Exceptions are swallowed, so false is the only signal of failure, and on
                        // failure _oConfig keeps whatever value it had before.
                        b = true;
                    }
                    catch ( Exception )
                    {
                    }
                }
            }
            // An empty file name returns false without touching the disk.
            return (b);
        }

        /// <summary>
        /// 初期化ファイルを開く (リード)
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool OpenReader()
        {
            // Reader mode never creates the file, so a missing file makes Read return "".
            return Open(_vFName,false);
        }

        /// <summary>
        /// 初期化ファイルを開く (ライタ)
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool OpenWriter()
        {
            return Open(_vFName, true);
        }

        #endregion

        #region 設定項目

        /// <summary>
        /// 設定キーが存在するかを検査する
        /// </summary>
        /// <param name="key">キー (Config キーを参照する)</param>
        /// <returns>true:存在 false:なし</returns>
        private bool Exists(string key)
        {
            bool b = false; 
            if (_oConfig != null)
            {
                // The Settings indexer yields null for an absent key, which is what this test
                // depends on.
                if (_oConfig.AppSettings.Settings[key] != null)
                {
                    b = true;
                }
            }
            return (b);
        }

        #endregion

        #region 読込み
        /// <summary>
        /// キーを指定して読取る
        /// </summary>
        /// <param name="key">キー (Config キーを参照する)</param>
        /// <returns>取得した値</returns>
        public string Read(string key)
        {
            // "" is returned both for an absent key and for a failed open, so callers cannot tell
            // these apart from a stored empty value.
            string v = "";
            //  リードモードで開く
            if (OpenReader() == true)
            {
                v = Reader(key);
                //  クローズ
                Close();
            }
            return v;
        }

        /// <summary>
        /// キーを指定して読取る
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>取得した値</returns>
        public string Reader(string key)
        {
            // Needs a prior OpenReader or OpenWriter; otherwise Exists sees a null _oConfig and
            // the result is "".
            string v = "";
            //  キーが存在するか
            if (Exists(key) == true)
            {
                try
                {
                    v = _oConfig.AppSettings.Settings[key].Value;
                }
                catch (System.Exception) { }
            }
            return (v);
        }

        #endregion

        #region 書込み
        /// <summary>
        /// キーを指定して書き込む
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="v">値</param>
        public void Write(string key, string v)
        {
            //  ライトモードで開く
            if (OpenWriter() == true)
            {
                // If OpenWriter fails, nothing is written and no error is reported.
                Writer( key,v);
                //  セーブ クローズ
                SaveClose();
            }
        }

        /// <summary>
        /// キーを指定して書き込む
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="v">値</param>
        private void Writer(string key, string v)
        {
            if (_oConfig != null)
            {
                // A null value leaves the key unchanged or absent, while an empty string is stored
                // as is.
                if (v != null)
                {
                    // キーの更新
                    if (Exists(key) == true)
                    {
                        _oConfig.AppSettings.Settings[key].Value = v;
                    }
                    else
                    {
                        _oConfig.AppSettings.Settings.Add(key, v);
                    }
                }
            }
        }

        /// <summary>
        /// キーを指定して削除する
        /// </summary>
        /// <param name="key">キー</param>
        private void Remover(string key)
        {
            //  キーが存在するか
            if (Exists(key) == true)
            {
                // This changes only the in-memory object; it reaches the file only through Save.
                _oConfig.AppSettings.Settings.Remove(key);
            }
        }

        /// <summary>
        /// 変更を保存する
        /// </summary>
        private void Save()
        {
            // Modified mode writes back only the sections that changed in memory.
            if (_oConfig != null)
            {      
                // 変更を保存
                _oConfig.Save(System.Configuration.ConfigurationSaveMode.Modified);
            }
        }

        /// <summary>
        /// 書込み後、保存	再読込する必要が発生する
        /// </summary>
        public void SaveClose()
        {
            // Save must come before Close, because Close clears _oConfig and Save does nothing
            // once it is null.
            Save();
            Close();
        }

        #endregion

        #region クローズ
        /// <summary>
        /// 閉じる
        /// </summary>
        public void Close()
        {
            // Unsaved changes are discarded, and Reader returns "" until the file is opened again.
            _oConfig = null; 
        }

        #endregion
    }
}
