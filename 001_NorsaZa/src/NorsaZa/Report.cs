using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using Interface;
using Microsoft.WindowsAPICodePack.Dialogs;
using Report;
using System.Windows.Forms;
using Report.Properties;
using C1.Win.C1InputPanel;

namespace Report {
    internal enum  HelpItems{
        none,
        excelOpen
        ,elementChoice
        ,cellAddressSet
        ,cellAddressSetInput
        ,cellAddressUnSet
        ,generate
    }

}
