using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;

namespace Report.Tests
{
    /// <summary>データベース、PC-Mapping、拡張DLL</summary>
    public class SourceTests : FormTest
    {
        /// <summary>プログラム設定（Report.exe.config）と、-Config で開くデータ設定</summary>
        string Settings(string function, string data, params string[] more)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Dir, "config", "LORRALIN", "Report")).FullName;
            System.IO.File.WriteAllText(Path.Combine(dir, "Report.exe.config"),
                "<configuration><appSettings><add key=\"" + function + "\" value=\"1\"/></appSettings></configuration>");
            string config = File("data.config");
            System.IO.File.WriteAllText(config, "<configuration><appSettings>" +
                string.Concat(new[] { "FileXLS", Template("temp.xlsx", new[] { "S1", "A1=x" }), "FileCSV", data, "SaveType", "0", "SaveDir", Dir }.Concat(more)
                    .Select((v, i) => new { v, i }).GroupBy(x => x.i / 2).Select(g => "<add key=\"" + g.First().v + "\" value=\"" + g.Last().v + "\"/>")) +
                "</appSettings></configuration>");
            return config;
        }

        [Fact]
        public void J16_DatabaseSourceReportsConnectionError()
        {
            string mdb = Csv("data.mdb", "");
            Start(false, "-Config", Settings("FunctionDatabase", mdb, "Database", "access.mdb"));
            Assert.Equal("データベース：接続エラー", Status);
            Assert.Empty(Get<DataGridView>(Form, "iData").Columns);
        }

        [Fact]
        public void J17_PcMappingProjectStaysBehindTheLicence()
        {
            string pcm = Csv("data.pcm", "");
            Start(false, "-Config", Settings("FunctionLorralinPcm", pcm, "LorralinPcmLayer", "道路"));
            Assert.False(Get<main>(Form, "_o").LorralinPcmAx().Lic());
            Assert.Equal("PC-Mapping プロジェクト：プロジェクトが開けません", Status);
        }

        [Fact]
        public void J18_ExtensionValuesReachTheOutput()
        {
            // Report.exe.current：設定と拡張DLLを実行場所に置く
            string bin = Path.GetDirectoryName(typeof(fMain).Assembly.Location);
            string current = Path.Combine(bin, "Report.exe.current");
            string dll = Path.Combine(bin, "report.interface.excel.data.dll");
            System.IO.File.WriteAllText(current, "");
            try
            {
                var options = new CompilerParameters(new[] { "System.dll", "System.Data.dll", "System.Xml.dll", Path.Combine(bin, "Interface.dll") }, dll);
                var result = new CSharpCodeProvider().CompileAssemblyFromSource(options, @"
                    using System; using System.Collections; using System.Collections.Generic; using System.Data;
                    public class Ext : MarshalByRefObject, Interface.Excel {
                        public void Env(Hashtable v, DataTable d) { }
                        public int PageData() { return 3; }
                        public bool PageDataCellOffset(string cell, int page, int n, out int row, out int col) { row = 0; col = 0; return false; }
                        public List<Hashtable> Data(int page, int n, int row, int col) { return null; }
                        public Hashtable DataConvert(string cell, string v, Hashtable style, int page, int n, int row, int col) {
                            Hashtable h = new Hashtable(); h[""value""] = ""<"" + v + "">""; h[""style""] = style; return h; }
                        public void Dispose() { }
                    }");
                Assert.Empty(result.Errors);
                string save = StartTwoRows("-SaveTypeDir");
                SheetSettings("", "C1");
                Make();
                using (var b = Book(Path.Combine(save, "2.xlsx")))
                {
                    Assert.Equal("<佐藤>", b.Workbook.Worksheets[1].Cells["B2"].Text);
                    // 3行で1ページ：2行目も 1/1 ページ
                    Assert.Equal("1/1", b.Workbook.Worksheets[1].Cells["C1"].Text);
                }
            }
            finally
            {
                Form?.Close();
                System.IO.File.Delete(current);
                System.IO.File.Delete(dll);
                foreach (string f in Directory.GetFiles(bin, "Report.exe.*config").Concat(Directory.GetFiles(bin, "temp*")))
                    if (!f.EndsWith("Report.exe.config")) System.IO.File.Delete(f);
            }
        }
    }
}
