using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using Report;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Report.Tests
{
    /// <summary>
    /// fMain を Program.Main と同じく作り（ライセンス確認の後から）、その画面の処理で動かす
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected readonly string Dir;
        protected fMain Form;

        protected FormTest()
        {
            Dir = Path.Combine(Path.GetTempPath(), "report-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
        }

        public virtual void Dispose()
        {
            if (Form != null)
            {
                Form.Close();
                Form.Dispose();
                Sleep(100);
            }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        protected string File(string name) => Path.Combine(Dir, name);

        protected string Csv(string name, string text, Encoding encoding = null)
        {
            string f = File(name);
            System.IO.File.WriteAllText(f, text, encoding ?? Encoding.UTF8);
            return f;
        }

        /// <summary>テンプレート：シート名と A1 からの値</summary>
        protected string Template(string name, params string[][] sheets)
        {
            string f = File(name);
            using (var p = new ExcelPackage())
            {
                for (int i = 0; i < sheets.Length; i++)
                {
                    var s = p.Workbook.Worksheets.Add(sheets[i][0]);
                    for (int c = 1; c < sheets[i].Length; c++)
                    {
                        string[] kv = sheets[i][c].Split('=');
                        s.Cells[kv[0]].Value = kv[1];
                    }
                }
                p.SaveAs(new FileInfo(f));
            }
            return f;
        }

        protected static ExcelPackage Book(string f) => new ExcelPackage(new FileInfo(f));

        /// <summary>起動オプションを付けて fMain を表示し、データ設定ダイアログが出れば 開く を押す</summary>
        protected fMain Start(params string[] args) => Start(true, args);

        protected fMain Start(bool dialog, params string[] args)
        {
            Form = new fMain("LORRALIN Excelツール", args);
            if (dialog) OnDialog<fMainDialog_Open>(d => Click(d, "btOpen"));
            Form.Show();
            WaitIdle();
            return Form;
        }

        /// <summary>表示されるダイアログ（モーダル）を操作する</summary>
        protected static void OnDialog<T>(Action<T> act) where T : Form
        {
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            int n = 0;
            t.Tick += (s, e) =>
            {
                T d = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (d != null || ++n > 400)
                {
                    t.Stop();
                    t.Dispose();
                    if (d != null) act(d);
                }
            };
            t.Start();
        }

        /// <summary>型名で表示中のフォーム（Mono の内部ダイアログなど）を見つけ、そのボタンを押す</summary>
        protected static void OnForm(string typeName, string button)
        {
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            int n = 0;
            t.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (d != null || ++n > 400)
                {
                    t.Stop();
                    t.Dispose();
                    if (d != null) Buttons(d).First(b => b.Text == button).PerformClick();
                }
            };
            t.Start();
        }

        static System.Collections.Generic.IEnumerable<Button> Buttons(Control c) =>
            c.Controls.OfType<Button>().Concat(c.Controls.Cast<Control>().SelectMany(Buttons));

        /// <summary>メッセージボックスのボタンを押す</summary>
        protected static void OnMessageBox(string button)
        {
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            int n = 0;
            t.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                if (d != null || ++n > 400)
                {
                    t.Stop();
                    t.Dispose();
                    d?.Controls.OfType<Button>().First(b => b.Text.Contains(button)).PerformClick();
                }
            };
            t.Start();
        }

        protected static void Pump(Func<bool> until, int ms = 60000)
        {
            var w = System.Diagnostics.Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                if (until()) return;
                Thread.Sleep(20);
            } while (w.ElapsedMilliseconds < ms);
            Assert.True(until(), "timed out");
        }

        protected static void Sleep(int ms)
        {
            var w = System.Diagnostics.Stopwatch.StartNew();
            while (w.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>バックグラウンド処理の終了まで待つ</summary>
        protected void WaitIdle()
        {
            var worker = Get<System.ComponentModel.BackgroundWorker>(Form, "backgroundWorker");
            Sleep(300);
            Pump(() => !worker.IsBusy && Application.OpenForms.Count == 1);
            Sleep(200);
        }

        protected string Status => Get<ToolStripStatusLabel>(Form, "iStatusMsg").Text;

        protected static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        protected static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        protected static void Click(object o, string button) => Get<Button>(o, button).PerformClick();

        /// <summary>ID,名前 の2行のデータと、A1=[ID] B2=[名前] のテンプレートで起動し、セルを登録する</summary>
        protected string StartTwoRows(params string[] options)
        {
            string csv = Csv("data.csv", "ID,名前\n1,山田\n2,佐藤\n");
            string xls = Template("temp.xlsx", new[] { "S1", "A1=[ID]", "B2=[名前]" });
            string save = Directory.CreateDirectory(File("out")).FullName;
            Start(new[] { "-FileXLS", xls, "-FileCSV", csv, "-FileCSVCodeUTF8", "-SaveDir", save, "-SaveFile", Path.Combine(save, "all.xlsx") }.Concat(options).ToArray());
            Assign(0, "A1");
            Assign(1, "B2");
            return save;
        }

        /// <summary>表示中のヒント（C1SuperTooltip）のリンク</summary>
        protected System.Collections.Generic.List<LinkLabel> HintLinks(Form owner = null)
        {
            var tip = Get<C1.Win.C1SuperTooltip.C1SuperTooltip>(owner ?? Form, "c1SuperTooltip1");
            Form popup = Get<Form>(tip, "_popup");
            var links = new System.Collections.Generic.List<LinkLabel>();
            if (popup != null)
            {
                foreach (Control line in popup.Controls[0].Controls)
                    links.AddRange(line.Controls.OfType<LinkLabel>());
            }
            return links;
        }

        protected string HintText(Form owner = null) => string.Join("", HintLinks(owner).Select(l => l.Text));

        protected void ClickHint(string href)
        {
            foreach (LinkLabel l in HintLinks())
                foreach (LinkLabel.Link k in l.Links)
                    if ((string)k.LinkData == href)
                    {
                        Call(l, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(k));
                        return;
                    }
            throw new InvalidOperationException("no link " + href + " in " + HintText());
        }

        /// <summary>列を選び、セル名を入れて 追加</summary>
        protected void Assign(int col, string cell)
        {
            Call(Form, "iData_ColumnHeader", col);
            Get<TextBox>(Form, "iExcelCell").Text = cell;
            Call(Form, "iExcelCellAdd_Click", null, EventArgs.Empty);
        }

        /// <summary>シート設定：シート名（ファイル名）とページ番号 {n}/{m} のセル</summary>
        protected void SheetSettings(string name, string pageCell)
        {
            OnDialog<fMainDialog_DataStyle>(d =>
            {
                Get<TextBox>(d, "iSheetName").Text = name;
                Get<CheckBox>(d, "iSheetPage").Checked = true;
                Get<TextBox>(d, "iSheetPageCell").Text = pageCell;
                Get<TextBox>(d, "iSheetPageFormat").Text = "{n}/{m}";
                Click(d, "btSave");
            });
            Call(Form, "iExcelSheetStyle_Click", null, EventArgs.Empty);
        }

        /// <summary>生成（確認メッセージに はい）</summary>
        protected void Make()
        {
            OnMessageBox("Yes");
            Call(Form, "iMake_Click", null, EventArgs.Empty);
            WaitIdle();
        }
    }
}
