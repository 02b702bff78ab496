/*
 * Lists the help-hint stages and the output modes, and keeps the current hint stage in a HelpItem
 * that starts at none; setHelpItem overwrites it and getHelpItem returns whatever was last set.
 */
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using Interface;
using Microsoft.WindowsAPICodePack.Dialogs;
using Report;
using System.Windows.Forms;
using Report.Properties;

namespace Report {
    internal enum  HelpItems{
        /// <summary>
        /// Default stage meaning no hint is shown; HelpItem stays here until setHelpItem is called.
        /// </summary>
        none,
        excelOpen
        ,elementChoice
        ,cellAddressSet
        ,cellAddressSetInput
        ,cellAddressUnSet
        ,generate
    }

    /// <summary>
    /// 出力方法（fMainDialog_Open 出力方法の並び）
    /// </summary>
    internal enum Save_Type{
        Files       // 別々のファイルに出力
        ,Sheets     // １ファイルでシートに分けて出力
        ,Excel      // １ファイルで１シートに範囲を指定して繰り返し出力（印刷範囲）
    }

    /// <summary>
    /// 設定ヒントの表示中の段階
    /// </summary>
    internal class HelpItem{
        private HelpItems _item = HelpItems.none;

        public void setHelpItem(HelpItems item){
            _item = item;
        }
        public HelpItems getHelpItem(){
            return _item;
        }
    }

}
