using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Report.Tests
{
    public class JobTests : FormTest
    {
        [Fact]
        public void J2_DataSettingsAreTakenAndSaved()
        {
            StartTwoRows("-SaveTypeDir");
            string other = Directory.CreateDirectory(File("other")).FullName;
            OnDialog<fMainDialog_Open>(d =>
            {
                Get<TextBox>(d, "iSave").Text = other;
                OnForm("DialogForm", "OK");
                Click(d, "iSaveDlg");
                Get<CheckBox>(d, "iSettings").Checked = true;
                Click(d, "btOpen");
            });
            Call(Form, "fMain_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.O));
            WaitIdle();
            Assert.Equal(other, Get<main>(Form, "_o").GetSaveDir());
            string config = Path.Combine(Dir, "config", "LORRALIN", "Report", "Report.exe.args.config");
            Assert.Contains(other, System.IO.File.ReadAllText(config));
        }

        [Fact]
        public void J13_ShortcutSettingsOpenTheDataDirectly()
        {
            StartTwoRows("-SaveTypeDir");
            Get<main>(Form, "_o").ShortcutCreate(File("帳票.lnk"));
            string config = Path.Combine(Dir, "config", "LORRALIN", "Report", "帳票.lnk.config");
            Assert.Contains("data.csv", System.IO.File.ReadAllText(config));
            Form.Close();

            Start(false, "-Config", config);
            Assert.Equal(2, Get<DataGridView>(Form, "iData").Rows.Count);
            Assert.Equal("A1", Get<DataGridView>(Form, "iData").Columns[0].ToolTipText);

            // 設定を書けないときの引数でも、同じデータと形式を読み直す
            var o = Get<main>(Form, "_o");
            o.SetOpenCSV_Format(1);
            o.SetOpenDatabase(new System.Collections.Hashtable { ["LorralinPcmLayer"] = "道路" });
            string args = Get<main_config_args>(o, "_oConfigArgs").Create("");
            var again = new main(typeof(fMain).Assembly.Location,
                System.Text.RegularExpressions.Regex.Matches(args, "\"[^\"]*\"|\\S+").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value.Trim('"')).ToArray());
            Assert.Equal(1, again.GetOpenCSV_Format());
            Assert.Equal(o.GetOpenCSV(), again.GetOpenCSV());
        }

        [Fact]
        public void J4_CellsAreKeptInTheTemplateSettingsAndOverlapsAreRed()
        {
            StartTwoRows("-SaveTypeDir");
            var data = Get<DataGridView>(Form, "iData");
            Assert.Contains("B2", System.IO.File.ReadAllText(File("temp.config")));
            Assert.True(Get<Button>(Form, "iMake").Enabled);

            Assign(1, "A1");
            Assert.Equal(System.Drawing.Color.PaleVioletRed, data.Columns[1].DefaultCellStyle.BackColor);
            Assert.Equal(System.Drawing.Color.PaleVioletRed, data.Columns[0].DefaultCellStyle.BackColor);
            Assign(1, "1A");
            Assert.Equal(System.Drawing.Color.Red, data.Columns[1].DefaultCellStyle.BackColor);
            Assert.Equal(System.Drawing.Color.YellowGreen, data.Columns[0].DefaultCellStyle.BackColor);

            var typed = new KeyPressEventArgs('!');
            Call(Form, "iExcelCell_KeyPress", null, typed);
            Assert.True(typed.Handled);
            typed = new KeyPressEventArgs('b');
            Call(Form, "iExcelCell_KeyPress", null, typed);
            Assert.False(typed.Handled);

            Call(Form, "iData_ColumnHeader", 1);
            Call(Form, "iExcelCellDel_Click", null, EventArgs.Empty);
            Assert.Equal("[未設定]", data.Columns[1].ToolTipText);
        }

        [Fact]
        public void J5_J6_CellsAreFoundInTheTemplateAndItsSheetsReadAgain()
        {
            string csv = Csv("data.csv", "ID,名前\n1,山田\n");
            string xls = Template("temp.xlsx", new[] { "S1", "C3=[名前]", "D4=[ID]" });
            Start("-FileXLS", xls, "-FileCSV", csv, "-FileCSVCodeUTF8", "-SaveTypeDir", "-SaveDir", Dir);
            OnMessageBox("Yes");
            Call(Form, "iExcelSheetCellFromExcel_Click", null, EventArgs.Empty);
            WaitIdle();
            var data = Get<DataGridView>(Form, "iData");
            Assert.Equal("D4", data.Columns[0].ToolTipText);
            Assert.Equal("C3", data.Columns[1].ToolTipText);

            Template("temp.xlsx", new[] { "S1", "C3=[名前]" }, new[] { "S2", "A1=x" });
            Call(Form, "iExcel_Read_Click", null, EventArgs.Empty);
            WaitIdle();
            Assert.Equal(2, Get<ComboBox>(Form, "iExcelSheet").Items.Count);
        }

        [Fact]
        public void J7_CellStyleIsAppliedToTheOutput()
        {
            string save = StartTwoRows("-SaveTypeDir");
            OnDialog<fMainDialog_DataStyle>(d =>
            {
                Get<RadioButton>(d, "iFont_Bold").Checked = true;
                Click(d, "btSave");
            });
            Call(Form, "iData_CellSettings", null, new DataGridViewCellEventArgs(1, 0));
            WaitIdle();
            Make();
            using (var b = Book(Path.Combine(save, "1.xlsx")))
            {
                Assert.True(b.Workbook.Worksheets[1].Cells["B2"].Style.Font.Bold);
                Assert.False(b.Workbook.Worksheets[1].Cells["A1"].Style.Font.Bold);
            }

            // 書式コピー → 書式ペースト
            Call(Form, "iData_ColumnHeader", 1);
            Call(Form, "iExcelCellStyleCopy_Click", null, EventArgs.Empty);
            Call(Form, "iData_ColumnHeader", 0);
            Call(Form, "iExcelCellStylePaste_Click", null, EventArgs.Empty);
            Make();
            using (var b = Book(Path.Combine(save, "1.xlsx")))
            {
                Assert.True(b.Workbook.Worksheets[1].Cells["A1"].Style.Font.Bold);
            }

            // R:G:B 形式で保存された塗りつぶし色も読み込む
            string config = File("temp.config");
            System.IO.File.WriteAllText(config, System.IO.File.ReadAllText(config).Replace("\"cell_style_font_fill_ID\" value=\"\"", "\"cell_style_font_fill_ID\" value=\"255:0:0\""));
            OnDialog<fMainDialog_Open>(d => Click(d, "btOpen"));
            Call(Form, "fMain_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.O));
            WaitIdle();
            System.Drawing.Color fill = System.Drawing.Color.Empty;
            OnDialog<fMainDialog_DataStyle>(d =>
            {
                fill = Get<PictureBox>(d, "iFont_Fill_Color").BackColor;
                Click(d, "btCancel");
            });
            Call(Form, "iData_CellSettings", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), fill.ToArgb());
        }

        [Fact]
        public void J8_J9_SheetNamesFromAColumnAndPageNumbers()
        {
            string save = StartTwoRows("-SaveTypeFile");
            SheetSettings("No{ID}", "C1");
            WaitIdle();
            Make();
            using (var b = Book(Path.Combine(save, "all.xlsx")))
            {
                var sheets = b.Workbook.Worksheets.Select(w => w.Name).ToList();
                Assert.Contains("No1", sheets);
                Assert.Contains("No2", sheets);
                Assert.Equal("2/2", b.Workbook.Worksheets["No2"].Cells["C1"].Text);
                Assert.Equal("佐藤", b.Workbook.Worksheets["No2"].Cells["B2"].Text);
            }

            // テンプレートが無くなっていれば、生成は止まらずにそのエラーを示す
            System.IO.File.Delete(File("temp.xlsx"));
            Exception error = null;
            Get<System.ComponentModel.BackgroundWorker>(Form, "backgroundWorker").RunWorkerCompleted += (s, e) => error = e.Error;
            Make();
            Assert.Null(error);
            Assert.Equal("テンプレートファイル[temp.xlsx]を開けません", Status);
        }

        [Fact]
        public void J9_RangeRepeatedPerRowWithPageBreaks()
        {
            string save = StartTwoRows("-SaveTypeFileSheet");
            Get<TextBox>(Form, "iExcelSheetPrintAreaRangeA").Text = "A1";
            Get<TextBox>(Form, "iExcelSheetPrintAreaRangeB").Text = "B3";
            Assert.True(Get<Button>(Form, "iMake").Enabled);
            Make();
            using (var b = Book(Path.Combine(save, "all.xlsx")))
            {
                var s = b.Workbook.Worksheets[1];
                Assert.Equal("山田", s.Cells["B2"].Text);
                Assert.Equal("佐藤", s.Cells["B5"].Text);
                Assert.True(s.Row(3).PageBreak);
            }
        }

        [Fact]
        public void J9_OnlySelectedRowsAreMade()
        {
            string save = StartTwoRows("-SaveTypeDir");
            Get<DataGridView>(Form, "iData").Rows[1].Selected = true;
            Make();
            string made = Assert.Single(Directory.GetFiles(save, "*.xlsx"));
            using (var b = Book(made))
            {
                Assert.Equal("佐藤", b.Workbook.Worksheets[1].Cells["B2"].Text);
            }
        }

        [Fact]
        public void J15_ViewsKeysSortAndRibbons()
        {
            string save = StartTwoRows("-SaveTypeDir", "-FileCSVSort");
            Call(Form, "fMain_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.H));
            var header = Get<DataGridView>(Form, "iDataHeader");
            Assert.True(header.Visible);
            Assert.Equal("B2", header.Rows[1].Cells[2].Value);
            Call(Form, "fMain_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.D));
            var data = Get<DataGridView>(Form, "iData");
            Assert.True(data.Visible);

            Call(Form, "SettingDetail_Click", Get<ToolStripLabel>(Form, "settingDetail"), EventArgs.Empty);
            Assert.True(Get<Panel>(Form, "ribbon_settingDetail").Visible);
            Assert.False(Get<Panel>(Form, "ribbon_setting").Visible);

            // ソート有効：列ヘッダーのクリックで並べ替え、その順に生成する
            Assert.Equal(DataGridViewColumnSortMode.Automatic, data.Columns[1].SortMode);
            data.Sort(data.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
            Make();
            using (var b = Book(Path.Combine(save, "1.xlsx")))
            {
                Assert.Equal("佐藤", b.Workbook.Worksheets[1].Cells["B2"].Text);
            }
        }

        [Fact]
        public void J14_HintLinks()
        {
            StartTwoRows("-SaveTypeDir");
            Call(Form, "settingHint_Click", null, EventArgs.Empty);
            Assert.Contains("テンプレートを表示しないで", HintText());
            ClickHint("input");
            Assert.Contains("データビュー表示", HintText());
            ClickHint("dataHeaderView");
            Assert.True(Get<DataGridView>(Form, "iDataHeader").Visible);
            ClickHint("dataView");
            Assert.True(Get<DataGridView>(Form, "iData").Visible);
            ClickHint("make");
            Assert.Contains("出力設定に応じてファイルを生成します", HintText());
            ClickHint("end");
            Assert.Empty(HintLinks());
            Assert.Equal("設定ヒント", Get<ToolStripButton>(Form, "settingHint").Text);
        }

        [Fact]
        public void J9_CancelStopsTheMaking()
        {
            string csv = Csv("data.csv", "ID\n" + string.Join("\n", Enumerable.Range(1, 300)) + "\n");
            string xls = Template("temp.xlsx", new[] { "S1", "A1=[ID]" });
            string save = Directory.CreateDirectory(File("out")).FullName;
            Start("-FileXLS", xls, "-FileCSV", csv, "-FileCSVCodeUTF8", "-SaveTypeDir", "-SaveDir", save);
            Assign(0, "A1");
            OnMessageBox("Yes");
            Call(Form, "iMake_Click", null, EventArgs.Empty);
            Pump(() => Directory.GetFiles(save, "*.xlsx").Length > 0);
            Assert.Equal("中止(Ctrl+R)", Get<Button>(Form, "iMake").Text);
            Call(Form, "iMake_Click", null, EventArgs.Empty);
            WaitIdle();
            Assert.InRange(Directory.GetFiles(save, "*.xlsx").Length, 1, 299);
            Assert.Equal("生成(Ctrl+R)", Get<Button>(Form, "iMake").Text);
        }
    }
}
