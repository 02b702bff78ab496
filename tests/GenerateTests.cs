using System.IO;
using System.Linq;
using Xunit;

namespace Report.Tests
{
    public class GenerateTests : FormTest
    {
        [Fact]
        public void J3_J9_StartOptionsLoadDataAndMakeOneBookPerRow()
        {
            string csv = Csv("data.csv", "ID,名前\n1,山田\n2,佐藤\n");
            string xls = Template("temp.xlsx", new[] { "S1", "A1=[ID]", "B2=[名前]" });
            string save = Directory.CreateDirectory(File("out")).FullName;
            Start("-FileXLS", xls, "-FileCSV", csv, "-FileCSVCodeUTF8", "-SaveTypeDir", "-SaveDir", save);

            var data = Get<System.Windows.Forms.DataGridView>(Form, "iData");
            Assert.Equal(2, data.Rows.Count);
            Assert.Equal("佐藤", data.Rows[1].Cells["名前"].Value);

            Assign(0, "A1");
            Assign(1, "B2");
            Make();
            Assert.Equal(new[] { "1.xlsx", "2.xlsx" }, Directory.GetFiles(save, "*.xlsx").Select(Path.GetFileName).OrderBy(x => x));
            using (var b = Book(Path.Combine(save, "2.xlsx")))
            {
                Assert.Equal("佐藤", b.Workbook.Worksheets[1].Cells["B2"].Text);
                Assert.Equal("2", b.Workbook.Worksheets[1].Cells["A1"].Text);
            }
        }
    }
}
