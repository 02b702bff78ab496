using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Report.Tests
{
    /// <summary>ジョブが拠る規則</summary>
    public class RuleTests : FormTest
    {
        [Fact]
        public void TypeFileAndDekachoColumns()
        {
            // .def：項目名,型,辞書,情報 の4行。UID は先頭、担当者などの移動項目は写真の後へ
            // 文字コードは既定の Shift_JIS
            var sjis = System.Text.Encoding.GetEncoding("Shift_JIS");
            string csv = Csv("data.csv", "UID,担当者,名前,数量\n7,鈴木,山田,3\n", sjis);
            Csv("data.csv.def", "UID,担当者,名前,数量\n長整数型,文字型,文字型,整数型\n,,,\n,,,\n", sjis);
            Start("-FileXLS", Template("temp.xlsx", new[] { "S1", "A1=x" }), "-FileCSV", csv, "-FileCSVFormatHeaderTypeSystem",
                "-FileCSVImgN", "2", "-DirIMG", Directory.CreateDirectory(File("img")).FullName, "-SaveTypeDir", "-SaveDir", Dir);
            var data = Get<DataGridView>(Form, "iData");
            Assert.Equal(new[] { "UID", "名前", "数量", "@_@写真データ1", "@_@写真データ2", "担当者" }, data.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Equal(new object[] { "7", "山田", "3", "[未設定]", "[未設定]", "鈴木" }, data.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            var header = Get<DataGridView>(Form, "iDataHeader");
            Assert.Equal("整数型", header.Rows[2].Cells[1].Value);
            Assert.Equal("写真型", header.Rows[3].Cells[1].Value);
        }

        [Fact]
        public void GroupItemGathersOnlyItsOwnCheckedItems()
        {
            // .def の情報「複数選択項目」：続く BOOL型 の項目のうち on の項目名をまとめる
            var sjis = System.Text.Encoding.GetEncoding("Shift_JIS");
            string csv = Csv("data.csv", "UID,@@色,赤,青,@@形,丸\n7,,1,1,,1\n", sjis);
            Csv("data.csv.def", "UID,@@色,赤,青,@@形,丸\n長整数型,文字型,BOOL型,BOOL型,文字型,BOOL型\n,,,,,\n,複数選択項目,,,複数選択項目,\n", sjis);
            Start("-FileXLS", Template("temp.xlsx", new[] { "S1", "A1=x" }), "-FileCSV", csv, "-FileCSVFormatHeaderTypeSystem", "-SaveTypeDir", "-SaveDir", Dir);
            var data = Get<DataGridView>(Form, "iData");
            Assert.Equal("赤\\n青", data.Rows[0].Cells["@@色"].Value);
            Assert.Equal("丸", data.Rows[0].Cells["@@形"].Value);
        }

        [Theory]
        [InlineData("", "A1=x", "データファイル[data.csv]読込エラー（ヘッダーがありません）")]
        [InlineData("ID\n", "A1=x", "データファイル[data.csv]読込エラー（データがありません）")]
        [InlineData("ID\n1\n", null, "テンプレートファイル[temp.xlsx]を開けません")]
        public void StatusBarErrors(string text, string cell, string status)
        {
            string xls = cell == null ? Csv("temp.xlsx", "not a book") : Template("temp.xlsx", new[] { "S1", cell });
            Start("-FileXLS", xls, "-FileCSV", Csv("data.csv", text), "-FileCSVCodeUTF8", "-SaveTypeDir", "-SaveDir", Dir);
            Assert.Equal(status, Status);
            Assert.False(Get<Button>(Form, "iMake").Enabled);
        }

        [Fact]
        public void RepeatedRangeNeedsBothEnds()
        {
            StartTwoRows("-SaveTypeFileSheet");
            Get<TextBox>(Form, "iExcelSheetPrintAreaRangeA").Text = "A1";
            Get<TextBox>(Form, "iExcelSheetPrintAreaRangeB").Text = "";
            Assert.False(Get<Button>(Form, "iMake").Enabled);
            Get<TextBox>(Form, "iExcelSheetPrintAreaRangeB").Text = "B2";
            Assert.True(Get<Button>(Form, "iMake").Enabled);
        }

        [Fact]
        public void DuplicateSheetNamesAndPageNumbersPerFile()
        {
            string csv = Csv("data.csv", "ID,名前\n1,山田\n2,山田\n3,佐藤\n");
            string save = Directory.CreateDirectory(File("out")).FullName;
            Start("-FileXLS", Template("temp.xlsx", new[] { "S1", "A1=[ID]" }), "-FileCSV", csv, "-FileCSVCodeUTF8", "-SaveTypeDir", "-SaveDir", save);
            Assign(0, "A1");
            SheetSettings("{名前}", "B1");
            Make();
            Assert.Equal(new[] { "佐藤.xlsx", "山田.xlsx", "山田_2.xlsx" }, Directory.GetFiles(save, "*.xlsx").Select(Path.GetFileName).OrderBy(x => x, StringComparer.Ordinal));
            using (var b = Book(Path.Combine(save, "山田_2.xlsx")))
            {
                Assert.Equal("2", b.Workbook.Worksheets[1].Cells["A1"].Text);
                Assert.Equal("2/3", b.Workbook.Worksheets[1].Cells["B1"].Text);
            }
        }
    }
}
