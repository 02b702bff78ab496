/*
 * Builds the ribbon-style toolbar panel for one of two screens of the main form. The constructor
 * works out DPI-scaled heights, then picks a builder by type. Each builder creates buttons, text
 * boxes and labels, groups them into GroupBoxes placed left to right with divider lines, and
 * stores the finished panel in the ribbon property. Sizes come from the scaling helpers on the
 * main object, and the gMenu control of the form sets the panel's left edge and width. Click
 * events go straight to methods on the form, and the panel is left hidden and is not added to any
 * parent here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Report {
	public class RibbonUI {
		/// <summary>
		/// Set once by the builder the constructor picks; it stays null when type is neither 1 nor
		/// 2.
		/// </summary>
		public Panel ribbon { get; set; }
        /// <summary>
        /// Supplies gMenu's bounds and every click handler wired in the builders.
        /// </summary>
        private fMain _m = null;
        /// <summary>
        /// Supplies the DPI scale and the GetDPIXScale and GetDPIYScale helpers used for nearly
        /// every size.
        /// </summary>
        private main _o = null;
        /// <summary>
        /// Background of the setting panel, the cell panel, and each group repainted by
        /// paintBorderLessGrp.
        /// </summary>
        private Color settingBackColor = Color.FromArgb(245, 245, 245);
        private Color footerColor = Color.FromArgb(220, 220, 220);

		/// <summary>
		/// Gap left between neighbouring groups, also added to each group's width as right padding.
		/// </summary>
		private int ctlDistance = 5;
		/// <summary>
		/// Top-left corner of the first control in each group; Point is a value type, so each
		/// control gets its own copy.
		/// </summary>
		private Point firstCompLocation = new Point(5, 5);

        /// <summary>
        /// The three layout fields must be set before the switch because both builders read them;
        /// any type other than 1 or 2 builds nothing.
        /// </summary>
        public RibbonUI(fMain m, main o,int type) {
            _m = m;
            _o = o;
			rbnHeight = _o.GetDPIYScale(80);
			// insetPoint is three times the scale after Convert.ToInt32 rounds it; a scale that
			// converts to 2 gives 6, so the panel is raised 6 pixels from the scaled offset of 26,
			// while a scale converting to 1 or less always raises it by a fixed 2.
			int insetPoint = Convert.ToInt32(_o.dpiYScale) * 3;
			rbnY = Convert.ToInt32(_o.dpiYScale) > 1 ? _o.GetDPIYScale(26) - insetPoint : _o.GetDPIYScale(26)-2;
			// Height kept free at the bottom of each group for its caption label.
			rbnElemFooterHeight = _o.GetDPIYScale(15);

			switch (type) {
				case 1:
					create_setting(); break;
				case 2:
					create_settingDetail(); break;
			}
        }

		#region setting画面UI生成
		/// <summary>
		/// Builds three groups for the setting screen (registration to generation, cell format, and
		/// registration helpers), each one to the right of the one before.
		/// </summary>
		private void create_setting() {
			// One ToolTip carries the hint texts of every control in this ribbon; its delays are
			// in milliseconds.
			ToolTip tt = new ToolTip();
			tt.InitialDelay = 500;
			tt.ReshowDelay = 1000;
			tt.AutoPopDelay = 10000;

			// The outer panel matches gMenu's left edge and width and is created hidden.
			Panel rbn = new Panel();
			rbn.Name = "ribbon_setting";
			rbn.Location = new Point(_m.gMenu.Location.X, rbnY);
			rbn.Size = new Size(_m.gMenu.Size.Width, rbnHeight);
			rbn.BackColor = settingBackColor;
			rbn.Visible = false;

			//template area
			Button btn1 = new Button();
			btn1.Image = Properties.Resources.iExtXLS;
			btn1.Name = "iExcel";
			btn1.TextImageRelation = TextImageRelation.ImageAboveText;
			btn1.Location = firstCompLocation;
			btn1.Size = new Size(_o.GetDPIXScale(70), _o.GetDPIYScale(55));
			btn1.Text = "テンプレート\r\n表示";
			btn1.Click += new EventHandler(_m.iExcel_Click);
			setButtonStyle(btn1);

			// Cell entry box: at most four characters, upper-cased and centered, enough for a
			// reference such as A1 or AB12.
			TextBox txt1 = new TextBox();
			txt1.AutoSize = false;
			txt1.BorderStyle = BorderStyle.None;
			txt1.CharacterCasing = CharacterCasing.Upper;
			txt1.Font = new Font("Yu Gothic UI",12F);
			txt1.TextAlign = HorizontalAlignment.Center;
			txt1.MaxLength = 4;
			txt1.Name = "iExcelCell";
			txt1.Size = new Size(_o.GetDPIXScale(35), _o.GetDPIYScale(25));
			// A Y of 27 minus half the height centers the box in the 55-pixel-high panel that
			// holds it; both buttons use the same rule, so all three share one center line.
			txt1.Location = new Point(5, 27 - txt1.Size.Height / 2);


			Button btn2 = new Button();
			btn2.Image = Properties.Resources.iExcelCellAdd;
			btn2.Name = "iExcelCellAdd";
			btn2.Size = new Size(_o.GetDPIXScale(23), _o.GetDPIYScale(22));
			btn2.Click += new EventHandler(_m.iExcelCellAdd_Click);
			// Each small button starts 5 pixels after the right edge of the control before it.
			btn2.Location = new Point(txt1.Location.X + txt1.Size.Width + 5, 27 - btn2.Size.Height / 2);
			setButtonStyle(btn2);

			Button btn3 = new Button();
			btn3.Image = Properties.Resources.iExcelCellDel;
			btn3.Name = "iExcelCellDel";
			btn3.Size = new Size(_o.GetDPIXScale(23), _o.GetDPIYScale(22));
			btn3.Click += new EventHandler(_m.iExcelCellDel_Click);
			btn3.Location = new Point(btn2.Location.X + btn2.Size.Width + 5, btn2.Location.Y);
			setButtonStyle(btn3);

			Panel pan1 = new Panel();
			pan1.Name = "iExcelCellPanel";
			pan1.BackColor = settingBackColor;
			// The cell panel sits directly against btn1's right edge, with no gap.
			pan1.Location = new Point(btn1.Location.X + btn1.Size.Width, 5);
			// Panel width is the last button's right edge plus 5; if scaling leaves sizes
			// unchanged, txt1 spans 5 to 40, btn2 starts at 45 and btn3 at 73, giving 73 + 23 + 5
			// = 101.
			pan1.Size = new Size(btn3.Location.X + btn3.Size.Width + 5, 55);
			pan1.Controls.Add(txt1);
			pan1.Controls.Add(btn2);
			pan1.Controls.Add(btn3);

			Button btn4 = new Button();
			btn4.Image = Properties.Resources.iMake;
			btn4.Name = "iMake";
			btn4.Click += new EventHandler(_m.iMake_Click);
			btn4.TextImageRelation = TextImageRelation.ImageAboveText;
			btn4.Location = new Point(pan1.Location.X + pan1.Size.Width, 5);
			btn4.Size = new Size(_o.GetDPIXScale(60), _o.GetDPIYScale(55));
			setButtonStyle(btn4);

			Point ribbon1_Point = new Point(5, 1);
			GroupBox ribbon1 = new GroupBox();
			ribbon1.Name = "ragistGenerate_grp";
			// Width is the first control's left margin, plus the three column widths, plus
			// ctlDistance; with unscaled sizes that is 5 + 70 + 101 + 60 + 5 = 241.
			ribbon1.Size = new Size(btn1.Location.X + btn1.Size.Width + pan1.Size.Width + btn4.Size.Width + ctlDistance, rbnHeight);
			ribbon1.Location = ribbon1_Point;
			// This handler replaces the default GroupBox drawing, so no frame is drawn around the
			// group.
			ribbon1.Paint += new PaintEventHandler(paintBorderLessGrp);

			Label lb1 = new Label();
			lb1.Text = "登録～生成";
			lb1.TextAlign = ContentAlignment.MiddleCenter;
			lb1.Font = new Font(lb1.Font.OriginalFontName, 7F);
			lb1.Size = new Size(ribbon1.Size.Width, rbnElemFooterHeight);
			// The caption ends 2 pixels above the group's bottom edge; unscaled, its top is 80 −
			// 15 − 2 = 63.
			lb1.Location = new Point(0, ribbon1.Size.Height - lb1.Size.Height - 2);

			ribbon1.Controls.Add(lb1);
			ribbon1.Controls.Add(btn1);
			ribbon1.Controls.Add(pan1);
			ribbon1.Controls.Add(btn4);

			//style area
			Button btn5 = new Button();
			btn5.Image = Properties.Resources.iExcelCellStyle;
			btn5.TextImageRelation = TextImageRelation.ImageAboveText;
			btn5.Name = "iExcelCellStyle";
			btn5.Size = new Size(_o.GetDPIXScale(65), _o.GetDPIYScale(55));
			btn5.Location = firstCompLocation;
			btn5.Text = "セル\r\n書式設定";
			btn5.Click += new EventHandler(_m.iExcelCellStyle_Click);
			setButtonStyle(btn5);

			Button btn6 = new Button();
			btn6.Image = Properties.Resources.iExcelCellStyleCopy_T;
			btn6.TextImageRelation = TextImageRelation.ImageBeforeText;
			btn6.Name = "iExcelCellStyleCopy";
			btn6.Size = new Size(_o.GetDPIXScale(90), _o.GetDPIYScale(25));
			btn6.Location = new Point(btn5.Location.X + btn5.Size.Width, btn5.Location.Y);
			btn6.Text = " 書式コピー";
			btn6.Click += new EventHandler(_m.iExcelCellStyleCopy_Click);
			setButtonStyle(btn6);

			Button btn7 = new Button();
			btn7.Image = Properties.Resources.iExcelCellStylePaste_T;
			btn7.TextImageRelation = TextImageRelation.ImageBeforeText;
			btn7.Name = "iExcelCellStylePaste";
			btn7.Size = new Size(_o.GetDPIXScale(90), _o.GetDPIYScale(25));
			// The paste button shares the copy button's column and is pushed down to sit just
			// above the caption strip; unscaled, its top is 80 − 15 − 25 − 5 = 35.
			btn7.Location = new Point(btn5.Location.X + btn5.Size.Width, rbnHeight - rbnElemFooterHeight - btn7.Size.Height - 5);
			btn7.Text = " 書式ペースト";
			btn7.Click += new EventHandler(_m.iExcelCellStylePaste_Click);
			setButtonStyle(btn7);

			// Each group starts ctlDistance past the right edge of the group before it, and its
			// divider, added at the end, sits 2 pixels past that edge inside the gap.
			Point ribbon2_Point = new Point(ribbon1.Location.X + ribbon1.Size.Width + ctlDistance, 1);
			GroupBox ribbon2 = new GroupBox();
			ribbon2.Font = new Font(ribbon2.Font.OriginalFontName, 7F);
			// Only btn6's width counts because btn7 is stacked in the same column.
			ribbon2.Size = new Size(btn5.Location.X + btn5.Size.Width + btn6.Size.Width + ctlDistance, rbnHeight);
			ribbon2.Location = ribbon2_Point;
			ribbon2.Paint += new PaintEventHandler(paintBorderLessGrp);

			Label lb2 = new Label();
			lb2.Text = "書式設定";
			lb2.TextAlign = ContentAlignment.MiddleCenter;
			lb2.Font = new Font(lb2.Font.OriginalFontName, 7F);
			lb2.Size = new Size(ribbon2.Size.Width, rbnElemFooterHeight);
			lb2.Location = new Point(0, ribbon2.Size.Height - lb2.Size.Height - 2);

			ribbon2.Controls.Add(lb2);
			ribbon2.Controls.Add(btn5);
			ribbon2.Controls.Add(btn6);
			ribbon2.Controls.Add(btn7);

			//copy&paste area
			Button btn8 = new Button();
			btn8.Image = Properties.Resources.lExcelCellNameCopy_T;
			btn8.TextImageRelation = TextImageRelation.ImageBeforeText;
			btn8.Text = "項目名設定";
			btn8.Name = "iExcelCellNameCopy";
			btn8.Size = new Size(_o.GetDPIXScale(90), _o.GetDPIYScale(28));
			btn8.Location = firstCompLocation;
			btn8.Click += new EventHandler(_m.lExcelCellNameCopy_Click);
			setButtonStyle(btn8);

			Label lb3 = new Label();
			lb3.Name = "lExcelCellName";
			lb3.TextAlign = ContentAlignment.MiddleCenter;
			lb3.Font = new Font(lb3.Font.OriginalFontName, 7F);
			lb3.Size = new Size(btn8.Size.Width, _o.GetDPIYScale(28));
			// lb3 sits under btn8 at the same X and width and is bottom-aligned by the same rule
			// as btn7, so btn9 can be placed from lb3's right edge.
			lb3.Location = new Point(btn8.Location.X, rbnHeight - rbnElemFooterHeight - btn8.Size.Height - 5);
			lb3.Text = "＝";

			Button btn9 = new Button();
			btn9.Image = Properties.Resources.iExcelSheetCellFromExcel;
			btn9.TextImageRelation = TextImageRelation.ImageAboveText;
			btn9.Name = "iExcelSheetCellFromExcel";
			btn9.Size = new Size(_o.GetDPIXScale(70), _o.GetDPIYScale(55));
			btn9.Location = new Point(lb3.Location.X + lb3.Size.Width, 5);
			btn9.Text = "セル\r\n自動設定";
			btn9.Click += new EventHandler(_m.iExcelSheetCellFromExcel_Click);
			setButtonStyle(btn9);

			Button btn10 = new Button();
			btn10.Image = Properties.Resources.iExtXLS_Read;
			btn10.Name = "iExcelLoad";
			btn10.TextImageRelation = TextImageRelation.ImageAboveText;
			btn10.Location = new Point(btn9.Location.X + btn9.Size.Width, btn9.Location.Y);
			btn10.Size = new Size(_o.GetDPIXScale(70), _o.GetDPIYScale(55));
			btn10.Text = "テンプレート\r\n再読込";
			btn10.Click += new EventHandler(_m.iExcel_Read_Click);
			setButtonStyle(btn10);

			Point ribbon3_Point = new Point(ribbon2.Location.X + ribbon2.Size.Width + ctlDistance, 1);
			GroupBox ribbon3 = new GroupBox();
			ribbon3.Font = new Font(ribbon2.Font.OriginalFontName, 7F);
			// btn8's column is counted once, since lb3 below it has the same width, followed by
			// btn9 and btn10.
			ribbon3.Size = new Size(btn8.Location.X + btn8.Size.Width + btn9.Size.Width + btn10.Size.Width + ctlDistance, rbnHeight);
			ribbon3.Location = ribbon3_Point;
			ribbon3.Paint += new PaintEventHandler(paintBorderLessGrp);

			Label lb4 = new Label();
			lb4.Text = "登録補助";
			lb4.TextAlign = ContentAlignment.MiddleCenter;
			lb4.Font = new Font(lb4.Font.OriginalFontName, 7F);
			lb4.Size = new Size(ribbon3.Size.Width, rbnElemFooterHeight);
			lb4.Location = new Point(0, ribbon3.Size.Height - lb4.Size.Height - 2);

			ribbon3.Controls.Add(lb4);
			ribbon3.Controls.Add(btn8);
			ribbon3.Controls.Add(lb3);
			ribbon3.Controls.Add(btn9);
			ribbon3.Controls.Add(btn10);


			// Some hint texts name keyboard shortcuts, but this class binds no keys.
			tt.SetToolTip(btn1, "テンプレートファイルを表示します。");
			tt.SetToolTip(txt1, "テンプレートファイルのセルを入力します。");
			tt.SetToolTip(btn2, "入力されたテンプレートファイルのセルを設定します。\r\n(Ctrl+I)");
			tt.SetToolTip(btn3, "設定されたテンプレートファイルのセルを解除します。\r\n(Ctrl+X)");

			tt.SetToolTip(btn4, "Excel及びPDFファイルを作成します。\r\n(Ctrl+R)");

			tt.SetToolTip(btn5, "テンプレートファイルのセル書式設定(セルをダブルクリックして表示)\r\n(Ctrl+P)");
			tt.SetToolTip(btn6, "テンプレートファイルのセル書式設定をコピー");
			tt.SetToolTip(btn7, "テンプレートファイルのセル書式設定を貼り付け");
			
			tt.SetToolTip(btn8, "テンプレートファイルのセルへ設定する項目名をコピー");
			tt.SetToolTip(lb3, "テンプレートファイルの選択しているセルへ設定する項目をセット");
			tt.SetToolTip(btn9, "テンプレートファイルの同じ属性名に一致するセルを自動で設定します。");
			tt.SetToolTip(btn10, "テンプレートファイルを再読込します。\r\nテンプレートファイルを編集した場合に使用します。");
			// Groups and dividers are added in left-to-right order, and each divider is placed
			// from the right edge of the group just added.
			rbn.Controls.Add(ribbon1);
			rbn.Controls.Add(generateSeparator("setting_ribbon_separator1", new Point(ribbon1.Location.X + ribbon1.Size.Width + 2, 5)));
			rbn.Controls.Add(ribbon2);
			rbn.Controls.Add(generateSeparator("setting_ribbon_separator2", new Point(ribbon2.Location.X + ribbon2.Size.Width + 2, 5)));
			rbn.Controls.Add(ribbon3);
			rbn.Controls.Add(generateSeparator("setting_ribbon_separator3", new Point(ribbon3.Location.X + ribbon3.Size.Width + 2, 5)));
			
			// The property is assigned only after the panel is fully filled.
			ribbon = rbn;
		}
		#endregion

		#region settingDetail画面UI生成
		/// <summary>
		/// Builds two groups for the detail screen: sheet output settings, and a single button for
		/// creating a shortcut file.
		/// </summary>
		private void create_settingDetail() {
			ToolTip tt = new ToolTip();
			tt.InitialDelay = 500;
			tt.ReshowDelay = 1000;
			tt.AutoPopDelay = 10000;

			Color backColor = Color.FromArgb(245, 245, 245);
			Color footerColor = Color.FromArgb(245, 245, 245);
			//Panel
			Panel rbn = new Panel();
			rbn.Name = "ribbon_settingDetail";
			rbn.Location = new Point(_m.gMenu.Location.X, rbnY);
			// The height is the scaled 80 used directly, the same value the constructor stores in
			// rbnHeight.
			rbn.Size = new Size(_m.gMenu.Size.Width, _o.GetDPIYScale(80));
			rbn.BackColor = backColor;
			rbn.Visible = false;

			//sheet area
			Button btn1 = new Button();
			btn1.Image = Properties.Resources.iExcelSheet_T;
			btn1.TextImageRelation = TextImageRelation.ImageBeforeText;
			btn1.Name = "lExcelSheet";
			btn1.Size = new Size(_o.GetDPIXScale(80), _o.GetDPIYScale(28));
			btn1.Text = " シート選択";
			btn1.Location = firstCompLocation;
			btn1.Click += new EventHandler(_m.lExcelSheet_Click);
			setButtonStyle(btn1);

			// DropDownList lets the user only pick listed items, not type; the box is not filled
			// and stays hidden here.
			ComboBox cmb1 = new ComboBox();
			cmb1.DropDownStyle = ComboBoxStyle.DropDownList;
			cmb1.FlatStyle = FlatStyle.System;
			cmb1.Font = new Font("Yu Gothic UI",8.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			cmb1.Name = "iExcelSheet";
			cmb1.Size = new Size(_o.GetDPIXScale(85),_o.GetDPIYScale(21));
			cmb1.Location = new Point(btn1.Location.X, btn1.Location.Y + btn1.Size.Height);
			cmb1.Visible = false;

			Button btn2 = new Button();
			btn2.Image = Properties.Resources.iExcelSheetStyle;
			btn2.TextImageRelation = TextImageRelation.ImageAboveText;
			btn2.Name = "iExcelSheetStyle";
			btn2.Size = new Size(_o.GetDPIXScale(80), _o.GetDPIYScale(55));
			btn2.Location = new Point(btn1.Location.X + btn1.Size.Width, btn1.Location.Y);
			btn2.Text = " シート設定";
			btn2.Click += new EventHandler(_m.iExcelSheetStyle_Click);
			setButtonStyle(btn2);

			Button btn3 = new Button();
			btn3.Image = Properties.Resources.iExcelSheetPrintArea_T;
			btn3.TextImageRelation = TextImageRelation.ImageBeforeText;
			btn3.Name = "lExcelSheetPrintAreaRange";
			btn3.Size = new Size(_o.GetDPIXScale(90), _o.GetDPIYScale(28));
			btn3.Location = new Point(btn2.Location.X + btn2.Size.Width, btn2.Location.Y);
			btn3.Text = " 印刷範囲";
			btn3.Click += new EventHandler(_m.lExcelSheetPrintAreaRange_Click);
			setButtonStyle(btn3);

			// Hidden panel under the print-area button that holds start and end cell boxes with a
			// colon label between them; its light gray shows as a frame around the borderless text
			// boxes.
			Panel pnl = new Panel();
			pnl.Name = "iExcelSheetPrintAreaRangePanel";
			pnl.BackColor = Color.LightGray;
			pnl.Size = new Size(_o.GetDPIXScale(100), _o.GetDPIYScale(24));
			pnl.Location = new Point(btn3.Location.X, btn3.Location.Y + btn3.Size.Height);
			pnl.Visible = false;

			TextBox txt1 = new TextBox();
			txt1.AutoSize = false;
			txt1.BorderStyle = BorderStyle.None;
			txt1.CharacterCasing = CharacterCasing.Upper;
			txt1.Font = new Font("Yu Gothic UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			// Both print-area boxes take at most four upper-cased characters, one cell reference
			// each.
			txt1.MaxLength = 4;
			txt1.Name = "iExcelSheetPrintAreaRangeA";
			txt1.Location = new Point(2, 2);
			txt1.Size = new Size(_o.GetDPIXScale(40), _o.GetDPIYScale(20));

			Label lb1 = new Label();
			lb1.Name = "_ExcelSheetPrintAreaRangeTo";
			lb1.TextAlign = ContentAlignment.MiddleCenter;
			lb1.Size = new Size(_o.GetDPIXScale(15), _o.GetDPIYScale(22));
			lb1.Text = ":";
			lb1.Location = new Point(txt1.Location.X + txt1.Size.Width , 2);

			TextBox txt2 = new TextBox();
			txt2.AutoSize = false;
			txt2.BorderStyle = BorderStyle.None;
			txt2.CharacterCasing = CharacterCasing.Upper;
			txt2.Font = new Font("Yu Gothic UI", 11.25F);
			txt2.MaxLength = 4;
			txt2.Name = "iExcelSheetPrintAreaRangeB";
			txt2.Size = new Size(_o.GetDPIXScale(40), _o.GetDPIYScale(20));
			txt2.Location = new Point(lb1.Location.X + lb1.Size.Width, 2);

			pnl.Controls.Add(txt1);
			pnl.Controls.Add(lb1);
			pnl.Controls.Add(txt2);

			Point ribbon1_Point = new Point(5, 1);
			GroupBox ribbon1 = new GroupBox();
			ribbon1.Font = new Font(ribbon1.Font.OriginalFontName, 7F);
			// The third column is measured by pnl rather than btn3 because the panel is wider (100
			// against 90 before scaling).
			ribbon1.Size = new Size(btn1.Location.X + btn1.Size.Width + btn2.Size.Width + pnl.Size.Width + ctlDistance, rbnHeight);
			ribbon1.Location = ribbon1_Point;
			ribbon1.Paint += new PaintEventHandler(paintBorderLessGrp);

			Label lb2 = new Label();
			lb2.Text = "テンプレート出力";
			lb2.TextAlign = ContentAlignment.MiddleCenter;
			lb2.Font = new Font(lb2.Font.OriginalFontName, 7F);
			lb2.Size = new Size(ribbon1.Size.Width, rbnElemFooterHeight);
			lb2.Location = new Point(0, ribbon1.Size.Height - lb2.Size.Height - 2);

			ribbon1.Controls.Add(lb2);
			ribbon1.Controls.Add(btn1);
			ribbon1.Controls.Add(cmb1);
			ribbon1.Controls.Add(btn2);
			ribbon1.Controls.Add(btn3);
			ribbon1.Controls.Add(pnl);

			//shortcut area
			Button btn4 = new Button();
			btn4.TextImageRelation = TextImageRelation.ImageAboveText;
			btn4.Location = firstCompLocation;
			btn4.Image = Properties.Resources.iShortcut;
			btn4.Name = "iShortcut";
			btn4.Size = new Size(_o.GetDPIXScale(80), _o.GetDPIYScale(55));
			btn4.Text = "ショートカット\r\nファイルを作成";
			btn4.Click += new EventHandler(_m.iShortcut_Click);
			setButtonStyle(btn4);

			Point ribbon2_Point = new Point(ribbon1.Location.X + ribbon1.Size.Width + ctlDistance, 1);
			GroupBox ribbon2 = new GroupBox();
			ribbon2.Font = new Font(ribbon1.Font.OriginalFontName, 7F);
			// A one-button group: its width is the button plus the left margin and ctlDistance.
			ribbon2.Size = new Size(btn4.Location.X + btn4.Size.Width + ctlDistance, rbnHeight);
			ribbon2.Location = ribbon2_Point;
			ribbon2.Paint += new PaintEventHandler(paintBorderLessGrp);

			Label lb3 = new Label();
			lb3.Text = "その他";
			lb3.TextAlign = ContentAlignment.MiddleCenter;
			lb3.Font = new Font(lb3.Font.OriginalFontName, 7F);
			lb3.Size = new Size(ribbon2.Size.Width, rbnElemFooterHeight);
			lb3.Location = new Point(0, ribbon2.Size.Height - lb3.Size.Height - 2);

			ribbon2.Controls.Add(lb3);
			ribbon2.Controls.Add(btn4);

			tt.SetToolTip(btn1, "設定するテンプレートファイルのシートを選択します。");
			tt.SetToolTip(btn2, "出力するテンプレートファイルのシートを設定します。");
			tt.SetToolTip(btn3, "出力するテンプレートファイルの範囲を印刷範囲で設定します。");
			tt.SetToolTip(txt1, "テンプレートファイルの印刷範囲セル名（開始）");
			tt.SetToolTip(txt2, "テンプレートファイルの印刷範囲セル名（終了）");
			tt.SetToolTip(btn4, "ショートカットファイルを作成します。\r\n(Ctrl+S)");

			// Same order as the setting ribbon: each group, then its divider.
			rbn.Controls.Add(ribbon1);
			rbn.Controls.Add(generateSeparator("settingDetail_ribbon_separator1",new Point(ribbon1.Location.X + ribbon1.Size.Width + 2, 5)));
			rbn.Controls.Add(ribbon2);
			rbn.Controls.Add(generateSeparator("settingDetail_ribbon_separator2",new Point(ribbon2.Location.X + ribbon2.Size.Width + 2, 5)));

			ribbon = rbn;
		}
		#endregion

		#region util
		/// <summary>
		/// Gives every button the same flat look: no border, a light background, darker gray while
		/// pressed, and a 7-point font in the family of its current font.
		/// </summary>
		private void setButtonStyle(Button btn) {
            Color backColor = Color.FromArgb(245, 245, 245);
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.BorderColor = Color.FromArgb(245, 245, 245);
            btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(145, 145, 145);
			btn.Font = new Font(btn.Font.OriginalFontName, 7F);
            btn.BackColor = backColor;
            btn.BringToFront();
		}

		/// <summary>
		/// Clears the whole group area to the ribbon background and draws only the group's Text at
		/// the top-left; no group's Text is set in this class, so the result is a plain background
		/// with no frame.
		/// </summary>
		private void paintBorderLessGrp(object sender, PaintEventArgs p) {
			GroupBox gb = (GroupBox)sender;
			p.Graphics.Clear(settingBackColor);
			p.Graphics.DrawString(gb.Text, gb.Font, Brushes.Black, 0, 0);
		}

		/// <summary>
		/// All three are set in the constructor before either builder runs.
		/// </summary>
		private int rbnElemFooterHeight;
		private int rbnHeight;
		private int rbnY;

		/// <summary>
		/// A one-pixel-wide, 75-high label with a 3D border serves as a vertical divider between
		/// groups.
		/// </summary>
		private Label generateSeparator(string ctrlName,Point location) {
			Label lb = new Label();
			lb.Name = ctrlName;
			lb.Size = new Size(_o.GetDPIXScale(1), _o.GetDPIYScale(75));
			lb.Location = location;
			lb.BorderStyle = BorderStyle.Fixed3D;
			return lb;
		}


		#endregion
	}
}
