// Replacement for ComponentOne's C1.Win.C1SuperTooltip, which no registry serves.
// Only the members that Report's fMain and fMainDialog_DataStyle use. It really shows the hint: a popup
// at the given point of the control with the message's text (<div>, <br>, <hr> as line breaks,
// <img src='res://name'> as the image of that name in Images), each <a href="x">text</a> a link
// that raises LinkClicked with HRef "x".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
    public enum BackgroundGradient
    {
        None
    }

    public class ImageEntry
    {
        public ImageEntry(string name, Image image)
        {
            Name = name;
            Image = image;
        }

        public string Name { get; set; }
        public Image Image { get; set; }
    }

    public class C1SuperLabelLinkClickedEventArgs : EventArgs
    {
        public C1SuperLabelLinkClickedEventArgs(string href)
        {
            HRef = href;
        }

        public string HRef { get; }
    }

    public delegate void C1SuperLabelLinkClickedEventHandler(object sender, C1SuperLabelLinkClickedEventArgs e);

    public class C1SuperLabel : Label
    {
    }

    public class C1SuperTooltip : Component
    {
        private static readonly Regex _tags = new Regex("<(/?)(\\w+)([^>]*)>");
        private static readonly Regex _attr = new Regex("(href|src)\\s*=\\s*[\"']([^\"']*)[\"']");
        private Form _popup;

        public C1SuperTooltip(IContainer container)
        {
            container?.Add(this);
        }

        public event C1SuperLabelLinkClickedEventHandler LinkClicked;

        public List<ImageEntry> Images { get; } = new List<ImageEntry>();
        public BackgroundGradient BackgroundGradient { get; set; }
        public Font Font { get; set; } = SystemFonts.DefaultFont;
        public bool HitTestVisible { get; set; }
        public bool IsBalloon { get; set; }
        public RightToLeft RightToLeft { get; set; }
        public bool RoundedCorners { get; set; }
        public bool ShowAlways { get; set; }

        public void Show(string text, Control control)
        {
            Show(text, control, new Point(0, control.Height));
        }

        public void Show(string text, Control control, Point point)
        {
            Hide();
            var lines = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(4) };
            FlowLayoutPanel line = null;
            LinkLabel label = null;
            string href = null;
            int pos = 0;
            foreach (Match m in _tags.Matches(text + "<br>"))
            {
                string part = text.Length > pos ? text.Substring(pos, Math.Min(m.Index, text.Length) - pos) : "";
                pos = m.Index + m.Length;
                if (part != "")
                {
                    line = line ?? AddLine(lines);
                    if (label == null)
                    {
                        label = new LinkLabel { AutoSize = true, Font = Font, Margin = Padding.Empty, Text = "" };
                        label.LinkClicked += (s, e) => LinkClicked?.Invoke(this, new C1SuperLabelLinkClickedEventArgs((string)e.Link.LinkData));
                        line.Controls.Add(label);
                    }
                    int start = label.Text.Length;
                    label.Text += part.Replace("\r\n", "\n");
                    if (href != null)
                    {
                        label.Links.Add(start, part.Length, href);
                    }
                }
                string tag = m.Groups[2].Value.ToLower();
                Match attr = _attr.Match(m.Groups[3].Value);
                if (tag == "a")
                {
                    href = m.Groups[1].Value == "/" ? null : attr.Groups[2].Value;
                }
                else if (tag == "img")
                {
                    ImageEntry entry = Images.Find(i => "res://" + i.Name == attr.Groups[2].Value);
                    line = line ?? AddLine(lines);
                    line.Controls.Add(new PictureBox { Image = entry?.Image, SizeMode = PictureBoxSizeMode.AutoSize, Margin = Padding.Empty });
                    label = null;
                }
                else if (tag == "br" || tag == "hr" || (tag == "div" && m.Groups[1].Value == "/"))
                {
                    line = null;
                    label = null;
                }
            }
            _popup = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                BackColor = SystemColors.Info,
                Location = control.PointToScreen(point),
            };
            foreach (Control c in lines.Controls)
            {
                foreach (Control l in c.Controls)
                {
                    l.BackColor = SystemColors.Info;
                    if (l is LinkLabel link)
                    {
                        // a LinkLabel starts with one link over all its text: keep only the <a> ones
                        foreach (LinkLabel.Link k in link.Links.Cast<LinkLabel.Link>().Where(k => k.LinkData == null).ToList())
                        {
                            link.Links.Remove(k);
                        }
                    }
                }
            }
            _popup.Controls.Add(lines);
            _popup.Show(control.FindForm());
        }

        private static FlowLayoutPanel AddLine(FlowLayoutPanel lines)
        {
            var line = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            lines.Controls.Add(line);
            return line;
        }

        public void Hide()
        {
            if (_popup != null)
            {
                _popup.Close();
                _popup.Dispose();
                _popup = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Hide();
            }
            base.Dispose(disposing);
        }
    }
}
