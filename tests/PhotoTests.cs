using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Report.Tests
{
    public class PhotoTests : FormTest
    {
        [Fact]
        public void J12_ChosenPhotoGoesIntoTheOutput()
        {
            string img = Directory.CreateDirectory(File("img\\10")).Parent.FullName;
            using (var b = new Bitmap(10, 10)) b.Save(Path.Combine(img, "10", "@_@写真データ_01.JPG"), System.Drawing.Imaging.ImageFormat.Jpeg);
            using (var b = new Bitmap(20, 30)) b.Save(Path.Combine(img, "10", "other.png"), System.Drawing.Imaging.ImageFormat.Png);
            string csv = Csv("data.csv", "UID,名前\n10,山田\n");
            Csv("data.csv.def", "UID,名前\n長整数型,文字型\n,\n,\n");
            string xls = Template("temp.xlsx", new[] { "S1", "A1=x" });
            string save = Directory.CreateDirectory(File("out")).FullName;
            Start("-FileXLS", xls, "-FileCSV", csv, "-FileCSVFormatHeaderTypeSystem", "-FileCSVCodeUTF8", "-FileCSVImgN", "1", "-FileCSVImgSrc", "-DirIMG", img, "-SaveTypeDir", "-SaveDir", save);
            var data = Get<DataGridView>(Form, "iData");
            Assert.Equal("山田", data.Rows[0].Cells["名前"].Value);
            int photo = data.Columns["@_@写真データ1"].Index;
            Assert.EndsWith("@_@写真データ_01.JPG", (string)data.Rows[0].Cells[photo].Value);

            OnDialog<fMainDialog_DataImg>(d =>
            {
                Get<ListBox>(d, "iList").SelectedItem = "other.png";
                Click(d, "btOK");
            });
            Call(Form, "iData_Cell", null, new DataGridViewCellEventArgs(photo, 0));

            // 写真の書式：縦横比が一致しないときの検証バルーン
            string balloon = null;
            OnDialog<fMainDialog_DataStyle>(d =>
            {
                Get<CheckBox>(d, "iImageSizeA").Checked = true;
                Get<TextBox>(d, "iImageSizePixelW").Text = "10";
                Get<TextBox>(d, "iImageSizePixelH").Text = "20";
                Call(d, "validation", Get<TextBox>(d, "iImageSizePixelW"), EventArgs.Empty);
                balloon = HintText(d);
                Click(d, "btCancel");
            });
            Call(Form, "iData_ColumnHeader", photo);
            Call(Form, "iExcelCellStyle_Click", null, EventArgs.Empty);
            Assert.Contains("縦横比が一致していません", balloon);
            Assign(photo, "A3");
            // データをもう一度開いても、テンプレートの設定（セル・選んだ写真）は残る
            OnDialog<fMainDialog_Open>(d => Click(d, "btOpen"));
            Call(Form, "fMain_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.O));
            WaitIdle();
            Assert.Equal("A3", data.Columns[photo].ToolTipText);
            Assert.EndsWith("other.png", (string)data.Rows[0].Cells[photo].Value);
            Make();
            using (var b = Book(Path.Combine(save, "10.xlsx")))
            {
                var pic = Assert.IsType<OfficeOpenXml.Drawing.ExcelPicture>(b.Workbook.Worksheets[1].Drawings.Single());
                Assert.Equal(30, pic.Image.Height);
            }
        }

        [Fact]
        public void PhotoFitsItsOwnMergedCell()
        {
            // A3:B4 の前に、アドレスの文字列が "A3" を含む結合セル A30:B40 がある
            string img = Directory.CreateDirectory(File("img\\10")).Parent.FullName;
            using (var b = new Bitmap(20, 30)) b.Save(Path.Combine(img, "10", "@_@写真データ_01.JPG"), System.Drawing.Imaging.ImageFormat.Jpeg);
            Csv("data.csv.def", "UID,名前\n長整数型,文字型\n,\n,\n");
            string xls = File("temp.xlsx");
            using (var p = new OfficeOpenXml.ExcelPackage())
            {
                var s = p.Workbook.Worksheets.Add("S1");
                s.Cells["A30:B40"].Merge = true;
                s.Cells["A3:B4"].Merge = true;
                p.SaveAs(new FileInfo(xls));
            }
            string save = Directory.CreateDirectory(File("out")).FullName;
            Start("-FileXLS", xls, "-FileCSV", Csv("data.csv", "UID,名前\n10,山田\n"), "-FileCSVFormatHeaderTypeSystem", "-FileCSVCodeUTF8",
                "-FileCSVImgN", "1", "-DirIMG", img, "-SaveTypeDir", "-SaveDir", save);
            int photo = Get<DataGridView>(Form, "iData").Columns["@_@写真データ1"].Index;
            Assign(photo, "A3");
            OnDialog<fMainDialog_DataStyle>(d =>
            {
                Get<CheckBox>(d, "iImageSizeC").Checked = true;
                Click(d, "btSave");
            });
            Call(Form, "iData_ColumnHeader", photo);
            Call(Form, "iExcelCellStyle_Click", null, EventArgs.Empty);
            Make();
            using (var b = Book(Path.Combine(save, "10.xlsx")))
            {
                var pic = (OfficeOpenXml.Drawing.ExcelPicture)b.Workbook.Worksheets[1].Drawings.Single();
                Assert.InRange(pic.To.Row, 3, 4);
            }
        }
    }
}
