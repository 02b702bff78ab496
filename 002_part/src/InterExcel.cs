using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Interface
{
    /**
     * エクセルのデータ解析書込みインターフェース
     */
    public interface Excel
    {
        #region 基本
        /// <summary>
        /// 各種設定
        /// </summary>
        /// <param name="v">パラメータ</param>
        /// <param name="d">出力ファンクションリスト _{funtion}_{name}</param>
        void Env(
            Hashtable v,
            DataTable d
            );

        /// <summary>
        /// ページバイナリ件数取得
        /// </summary>
        /// <returns>物理ページ数(バイナリデータ数)</returns>
        int PageData();

        /// <summary>
        /// バイナリのアドレスを考慮したセルの位置取得
        /// </summary>
        /// <param name="cell">セル名(A,B,.....,AA,.....,IV,....) / (A1,B2,....)</param>
        /// <param name="page">先頭からのページ数(0～)</param>
        /// <param name="n">バイナリ数(0～n)</param>
        /// <param name="row">行を返す</param>
        /// <param name="col">列を返す</param>
        /// <returns>
        /// true  成功
        /// false 失敗
        /// </returns>
        bool PageDataCellOffset(
            string cell,
            int page,
            int n,
            out int row,
            out int col
            );

        /// <summary>
        /// ページの全種情報ハッシュを集めたリストを作成
        /// </summary>
        /// <param name="page">バイナリの先頭から指定するページ</param>
        /// <param name="n">バイナリ位置</param>
        /// <param name="row">行ズレ</param>
        /// <param name="col">列ズレ</param>
        /// <returns></returns>
        List< Hashtable> Data(
            int page,
            int n,
            int row,
            int col
            );

        /// <summary>
        /// 解析データを変換
        /// {cell:"A1",v:"B"}の基本配置データに変換
        /// </summary>
        /// <param name="cell">セルレーンジ</param>
        /// <param name="v">変換する値</param>
        /// <param name="style">セルスタイル</param>
        /// <param name="page">バイナリ物理ページの指定</param>
        /// <param name="n">バイナリなので件数nを省く</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns></returns>
        Hashtable DataConvert(
            string cell,
            string v,
            Hashtable style,
            int page,
            int n,
            int row,
            int col
            );

        #endregion

        #region 廃棄
        /// <summary>
        /// 廃棄
        /// </summary>
        void Dispose();

        #endregion
    }
}
