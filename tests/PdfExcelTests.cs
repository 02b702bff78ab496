using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Report.Tests
{
    public class PdfExcelTests : FormTest
    {
        static string PdfText(string pdf)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        static int Pages(string pdf)
        {
            using (var r = new iTextSharp.text.pdf.PdfReader(pdf)) return r.NumberOfPages;
        }

        [Theory]
        [InlineData("-SaveFilePdf", "", true)]
        [InlineData("-SaveFilePdfCombine", "@.pdf", true)]
        [InlineData("-SaveFilePdfCombineClean", "全体.pdf", false)]
        public void J10_PdfPerBookJoinedIntoOne(string option, string joined, bool parts)
        {
            string save = StartTwoRows("-SaveTypeDir", option, "-SaveFilePdfFname", joined);
            Make();
            Assert.Equal(parts, System.IO.File.Exists(Path.Combine(save, "1.pdf")));
            if (parts)
            {
                Assert.Contains("山田", PdfText(Path.Combine(save, "1.pdf")));
                Assert.Contains("佐藤", PdfText(Path.Combine(save, "2.pdf")));
            }
            if (joined == "")
            {
                // 読めない PDF が混じれば統合しない
                Assert.False(new PDF().Combine(new System.Collections.Generic.List<string> { Path.Combine(save, "1.pdf"), Csv("bad.pdf", "not a pdf") }, File("both.pdf")));
                Assert.False(System.IO.File.Exists(File("both.pdf")));
            }
            else
            {
                Assert.Equal(2, Pages(Path.Combine(save, joined)));
                Assert.Contains("佐藤", PdfText(Path.Combine(save, joined)));
                Assert.Equal(parts ? 3 : 1, Directory.GetFiles(save, "*.pdf").Length);
            }
        }

        [Fact]
        public void ExcelAppExportsTheGivenSheetAndOpensOnlyWhatExists()
        {
            string xls = Template("two.xlsx", new[] { "S1", "A1=一枚目" }, new[] { "S2", "A1=二枚目" });
            var app = new ExcelApp();
            try
            {
                Assert.True(app.ConvertPDF_Open(xls));
                Assert.True(app.ConvertPDF_Save(2, File("two.pdf")));
                Assert.Contains("二枚目", PdfText(File("two.pdf")));
                Assert.DoesNotContain("一枚目", PdfText(File("two.pdf")));
                app.ConvertPDF_Close();
                Assert.False(app.ConvertPDF_Open(File("none.xlsx")));
            }
            finally
            {
                app.Release();
            }
        }

        [Fact]
        public void J11_TemplateShownInExcel()
        {
            StartTwoRows("-SaveTypeDir");
            Call(Form, "iExcel_Click", null, EventArgs.Empty);
            var app = Get<Microsoft.Office.Interop.Excel.Application>(Get<ExcelApp>(Get<mainExcel>(Form, "_oExcel"), "_pApp"), "_oApp");
            app.ActiveSheet.get_Range("C3").Select();

            Call(Form, "iData_ColumnHeader", 1);
            Assert.Contains("[C3]", HintText());
            ClickHint("tempCellAdd");
            Assert.Equal("C3", Get<TextBox>(Form, "iExcelCell").Text);
            Call(Form, "iData_ColumnHeader", 1);
            ClickHint("close");
            Assert.Empty(HintLinks());
            Call(Form, "lExcelCellNameCopy_Click", null, EventArgs.Empty);
            Assert.Equal("[名前]", app.ActiveCell.Value);

            Template("temp.xlsx", new[] { "S1", "C3=[名前]" }, new[] { "S2", "A1=x" });
            Get<Microsoft.Office.Interop.Excel.Workbook>(Get<ExcelApp>(Get<mainExcel>(Form, "_oExcel"), "_pApp"), "_oAppBook").Close();
            Sleep(2000);
            WaitIdle();
            Assert.Equal(2, Get<ComboBox>(Form, "iExcelSheet").Items.Count);
        }
    }
}
