using System.Data;
using PcmAxLib;

namespace Interface
{
    /**
     * マップコン操作インターフェース
     */
    public interface LorralinPcm
    {
        #region 基本
        /// <summary>
        /// プロジェクトの設定
        /// </summary>
        /// <param name="AxProject"></param>
        void Project(PcmAutoProject AxProject);

        /// <summary>
        /// データベースタイプ一覧
        /// </summary>
        /// <returns></returns>
        DataTable DatabaseType();

        /// <summary>
        /// システムから -> プロジェクト へ テーブルデータ取得
        /// </summary>
        string[] DatabaseRead();

        #endregion

        #region 廃棄
        /// <summary>
        /// 廃棄
        /// </summary>
        void Dispose();

        #endregion
    }
}
