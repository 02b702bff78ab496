using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Report.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void J1_LicenceIsRefusedAndTheLogIsEncoded()
        {
            string lic = Path.Combine(Dir, "config", "MAPCOM", "Report");
            Directory.CreateDirectory(lic);
            // 実行場所の PcmAx.lic が共通領域へ写される
            string exeLic = Path.Combine(Path.GetDirectoryName(typeof(fMain).Assembly.Location), "PcmAx.lic");
            System.IO.File.WriteAllText(exeLic, "licence");
            var crypt = new mod_crypt();
            System.IO.File.WriteAllText(Path.Combine(lic, "PcmAx.lic.log.analysis"), crypt.Encode("Excel.Tool.Lorralin-", "解析"));

            int codes = 0;
            bool message = false;
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (f is fCode c)
                    {
                        codes++;
                        Get<TextBox>(c, "iCode").Text = "ABC-123";
                        Click(c, "btOK");
                    }
                    else if (f.GetType().Name.Contains("MessageBox"))
                    {
                        message = f.Text == "LORRALIN Excelツール";
                        f.Controls.OfType<Button>().First().PerformClick();
                    }
                    Assert.False(f is fMain);
                }
            };
            t.Start();
            Type program = typeof(fMain).Assembly.GetType("Report.Program");
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            t.Stop();
            System.IO.File.Delete(exeLic);

            Assert.True(codes >= 1);
            Assert.True(message);
            string log = System.IO.File.ReadAllText(Path.Combine(lic, "PcmAx.lic.log"));
            Assert.DoesNotContain("ライセンス", log);
            Assert.Contains("ライセンス認証がきません", crypt.Decode("Excel.Tool.Lorralin-", log));
            Assert.Equal("解析", System.IO.File.ReadAllText(Path.Combine(lic, "PcmAx.lic.log.analysis.txt")));
        }
    }
}
