/*
 * Buffers timestamped messages in memory and appends them to "<name>.log" when Save is called,
 * then clears the buffer. SaveMsg records a message and writes it out at once.
 */
using System;
using System.IO;

namespace Interface
{
    /**
     * Log File
     * 
     * 汎用化するのであれば、初期化のファイル名は拡張子そのもが望ましい
     */
    [Serializable]
	public class Log
    {
        private string _vFName = "";
        private string _vMsg   = "";

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="fname">出力ファイル名(拡張子のない名前)</param>
        public Log(string fname)
        {
            _vFName = fname + ".log";   //  拡張子
        }

        #region 一時保存

        /// <summary>
        /// ログメッセージ収集
        /// </summary>
        /// <param name="msg"></param>
        public void Msg(string msg)
        {
            // Local time, ending in '>', prefixes each entry; CR and LF are removed from msg so
            // each call yields exactly one CRLF-terminated line.
            string d = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss>");
            _vMsg += d + msg.Replace("\r", "").Replace("\n", "") + "\r\n";
        }

        #endregion

        #region 書込み

        /// <summary>
        /// ログメッセージ出力
        /// </summary>
        public void Save()
        {
            if (_vMsg != "")
            {
                // Append mode keeps earlier entries and creates the file if it is missing.
                using (StreamWriter s = new StreamWriter(_vFName, true))
                {
                    s.Write(_vMsg);
                }
            }
            // The buffer is cleared even when nothing was written.
            _vMsg = "";
        }

        /// <summary>
        /// ログメッセージ出力
        /// </summary>
        public void SaveMsg(string msg)
        {
            Msg(msg);
            Save();
        }

        #endregion
    }
}
