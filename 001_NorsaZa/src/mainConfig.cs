/*
 * Keeps the report settings for one data file in an XML application configuration file beside it,
 * and converts between that file's flat appSettings entries and in-memory hashtables. Sheet-level
 * entries and one style table per data column share the _vSettings table, and each style entry is
 * stored in the file under its config name plus "_" plus the column name. File access follows an
 * open, read or write, then save and close order through _oConfig, which is null between those
 * steps. Type strings with optional prefixes decide which style keys a column has. The Style*
 * getters parse one style table, handed to a constructor, into font, colour, alignment, number and
 * image options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Report
{
    /// <summary>
    /// Holds the settings of one data file, or the single style table passed to the Hashtable
    /// constructor, together with the helpers that read, write, copy and interpret them.
    /// </summary>
    public class mainConfig
    {
        #region "定数"
        /// <summary>
        /// Default for the SheetPageFormat setting, seeded by _Keys when no value is stored; it
        /// contains the {n} and {m} placeholders.
        /// </summary>
        public const string _DEF_CSV_SHEET_PAGE_FORMAT = "{n}／{m} ページ";

        /// <summary>
        /// Header of the key column; _Keys wraps it in braces to form the default sheet name
        /// "{UID}".
        /// </summary>
        public const string _DEV_CSV_HEADER_KEY = "UID";
        public const string _DEV_CSV_HEADER_SYSTEM_USER = "担当者";
        public const string _DEV_CSV_HEADER_SYSTEM_POSITION_TYPE = "座標系";
        public const string _DEV_CSV_HEADER_SYSTEM_POSITION_X = "X座標";
        public const string _DEV_CSV_HEADER_SYSTEM_POSITION_Y = "Y座標";
        public const string _DEV_CSV_HEADER_SYSTEM_DATETIME = "更新日時";

        /// <summary>
        /// Column-name prefix that Read treats as an image column, giving that column the image
        /// type whatever else its name holds.
        /// </summary>
        public const string _DEF_CSV_HEADER_IMG = "@_@写真データ";

        /// <summary>
        /// Pseudo type accepted by every TypeFormat* predicate, so _KeysStyle given it returns
        /// every style key of every type.
        /// </summary>
        private const string _DEF_CSV_HEADER_TYPE_ALL = ".all.";
        /// <summary>
        /// Prefixes that TypeCreate puts in front of a base type name; "system." and "view." are
        /// recognised only at the start of a type (TypeSys, TypeSysView), the other three anywhere
        /// in it.
        /// </summary>
        public const string _DEF_CSV_HEADER_TYPE_SYS = "system.";
        public const string _DEF_CSV_HEADER_TYPE_SYS_VIEW = "view.";
        public const string _DEF_CSV_HEADER_TYPE_SYS_RELATION = "relation.";
        public const string _DEF_CSV_HEADER_TYPE_SYS_TITLE = "title.";
        public const string _DEF_CSV_HEADER_TYPE_SYS_GROUP = "group.";

        /// <summary>
        /// Base type names stored as a column's "type"; Type(string) accepts exactly these plus the
        /// private pseudo type, compared case-insensitively after TypeC.
        /// </summary>
        public const string _DEF_CSV_HEADER_TYPE_STRING = "文字型";
        public const string _DEF_CSV_HEADER_TYPE_BOOL = "BOOL型";
        public const string _DEF_CSV_HEADER_TYPE_INT = "整数型";
        public const string _DEF_CSV_HEADER_TYPE_LONG = "長整数型";
        public const string _DEF_CSV_HEADER_TYPE_DOUBLE = "実数型";
        public const string _DEF_CSV_HEADER_TYPE_DATETIME = "日付時刻型";
        public const string _DEF_CSV_HEADER_TYPE_DATE = "日付型";
        public const string _DEF_CSV_HEADER_TYPE_TIME = "時刻型";
        public const string _DEF_CSV_HEADER_TYPE_COLOR = "カラー型";
        public const string _DEF_CSV_HEADER_TYPE_IMG = "写真型";

        /// <summary>
        /// Markers that TypeCreate looks for in its type_info argument: the first two at its start,
        /// the others after a dot.
        /// </summary>
        public const string _DEF_CSV_INFO_TYPE_SYS = "system";
        public const string _DEF_CSV_INFO_TYPE_SYS_VIEW = "view";
        public const string _DEF_CSV_INFO_TYPE_SYS_RELATION = "辞書";
        public const string _DEF_CSV_INFO_TYPE_SYS_TITLE = "タイトル";
        public const string _DEF_CSV_INFO_TYPE_SYS_GROUP = "複数選択項目";
        public const string _DEF_CSV_INFO_TYPE_SYS_GROUP_PHOTO = "複数選択項目PHOTO";

        /// <summary>
        /// Display text for a column with no cell; GetStyleCell returns it in place of an empty
        /// name, and GetStyleCellStatus treats it like an empty cell.
        /// </summary>
        public const string _DEF_CELL_NONE = "[未設定]";

        /// <summary>
        /// Key under which SettingsStyle stores "1" when any non-identifying style value is set and
        /// "0" otherwise; GetStyleStatus, and through it Copy and Paste, test it.
        /// </summary>
        private const string _DEF_SETTINGS_STYLE_STATUS_VNAME = "_STATUS";

        #endregion

        #region "変数"
        /// <summary>
        /// Path of the data file last given to Read; FName derives the config path from it.
        /// </summary>
        private string _fname = null;
        /// <summary>
        /// Shared in-memory settings: sheet-level string entries such as "Sheet", plus one
        /// Hashtable per data column keyed by column name, so code that walks it must check each
        /// value's type.
        /// </summary>
        private Hashtable _vSettings = null;
        /// <summary>
        /// One column's style table supplied through the constructor; every Style* getter reads
        /// from it, and reading a missing key stores "" back into it.
        /// </summary>
        private Hashtable _vSettingsStyle = null;
        /// <summary>
        /// Style values taken by Copy and applied by Paste; null until the first successful Copy.
        /// </summary>
        private Hashtable _vCopy = null;

        /// <summary>
        /// The configuration currently open, or null; set by ConfigOpen and cleared by ConfigClose.
        /// While it is null the Config* readers return an empty string and the writers do nothing.
        /// </summary>
        private Configuration _oConfig = null;

        /// <summary>
        /// Owner object; StyleDataImgSrc uses it to get the image root path through GetOpenIMG.
        /// </summary>
        private main _o = null;

        #endregion

        #region "外部関数"
        /// <summary>
        /// Starts with an empty settings table and no owner object.
        /// </summary>
        public mainConfig()
        {
            _vSettings = new Hashtable();
        }

        /// <summary>
        /// Same as the parameterless constructor but keeps the owner object that StyleDataImgSrc
        /// needs when it is given a file name.
        /// </summary>
        public mainConfig(main o)
        {
            _vSettings = new Hashtable();
            _o = o;
        }

        /// <summary>
        /// Wraps a single style table for the Style* getters; _vSettings stays null on an instance
        /// built this way.
        /// </summary>
        public mainConfig(Hashtable style)
        {
            _vSettingsStyle = style;
        }
        #endregion

        #region "共通関数"
        /// <summary>
        /// Builds the config path from _fname by swapping its extension for ".config":
        /// "C:\data\r1.csv" gives "C:\data\r1.config". Returns an empty string when _fname is
        /// empty, has no file-name part, or a Path call throws.
        /// </summary>
        public string FName()
        {
            string txt = "";
            if (_fname != "")
            {
                try
                {
                    string cname = Path.GetFileNameWithoutExtension(_fname);
                    if (cname != "")
                    {
                        // The separator is written as a backslash, so the result is a Windows
                        // path.
                        txt = Path.GetDirectoryName(_fname) + @"\" + cname + ".config";
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return txt;
        }

        /// <summary>
        /// Copies the default sheet-level values from _Keys into style for every key it lacks,
        /// leaving existing entries untouched; an empty table gets, for example, Sheet "1",
        /// SheetPage "0" and SheetPrintAreaRangeA "A1".
        /// </summary>
        public void Keys(Hashtable style)
        {
            List<string> cname = null;
            List<string> vname = null;
            List<string> value = null;
            _Keys(null, out cname, out vname, out value);

            // A null argument is replaced by a local table, so in that case the defaults do not
            // reach the caller.
            if (style == null)
            {
                style = new Hashtable();
            }
            for (int i = 0; i < cname.Count; i++)
            {
                if (!style.Contains(vname[i]))
                {
                    style[vname[i]] = value[i];
                }
            }
        }

        /// <summary>
        /// Overload returning the three parallel lists without seeding any table.
        /// </summary>
        private void _Keys(out List<string> cname, out List<string> vname, out List<string> value)
        {
            _Keys(null, out cname, out vname, out value);
        }

        /// <summary>
        /// Defines every sheet-level setting as three parallel lists: cname is the appSettings key
        /// in the file, vname the key in the in-memory table and value the default. Index i of each
        /// list describes the same setting, so a new setting has to be added to all three together
        /// and at the same position. When style is given, any vname it lacks is set to its default.
        /// </summary>
        private void _Keys(Hashtable style, out List<string> cname, out List<string> vname, out List<string> value)
        {
            cname = new List<string>();
            vname = new List<string>();
            value = new List<string>();

            cname.Add("sheet");
            vname.Add("Sheet");
            value.Add("1");

            cname.Add("sheet_name");
            vname.Add("SheetName");
            // The default sheet name is the key column header in braces, "{UID}".
            value.Add("{" + _DEV_CSV_HEADER_KEY + "}");

            cname.Add("sheet_print_area_range_a");
            vname.Add("SheetPrintAreaRangeA");
            value.Add("A1");

            cname.Add("sheet_print_area_range_b");
            vname.Add("SheetPrintAreaRangeB");
            value.Add("");

            cname.Add("sheet_print_pdf");
            vname.Add("SheetPrintPDF");
            value.Add("");

            cname.Add("sheet_print_pdf_name");
            vname.Add("SheetPrintPDF_Name");
            value.Add("");

            cname.Add("sheet_print_pdf_name_none");
            vname.Add("SheetPrintPDF_NameNone");
            value.Add("");

            // Stored as "0" or "1" text; SheetPage(out bool) reads it with ParseBool, which
            // recognises only those two values.
            cname.Add("sheet_page");
            vname.Add("SheetPage");
            value.Add("0");

            cname.Add("sheet_page_cell");
            vname.Add("SheetPageCell");
            value.Add("");

            cname.Add("sheet_page_format");
            vname.Add("SheetPageFormat");
            value.Add(_DEF_CSV_SHEET_PAGE_FORMAT);

            if (style != null)
            {
                for (int i = 0; i < vname.Count; i++)
                {
                    if (!style.Contains(vname[i]))
                    {
                        style[vname[i]] = value[i];
                    }
                }
            }
        }

        /// <summary>
        /// Gives style an empty-string entry for every style key it lacks, skipping the identifying
        /// keys key, CellName and CellType so these are neither created nor overwritten. Uses the
        /// full key list of the pseudo type, so keys of all types are added.
        /// </summary>
        public void KeysStyle(Hashtable style)
        {
            List<string> cname = null;
            List<string> vname = null;
            _KeysStyle(null, out cname, out vname);

            // As in Keys, a null argument fills only a local table.
            if (style == null)
            {
                style = new Hashtable();
            }

            for (int i = 0; i < cname.Count; i++)
            {
                if ((vname[i] == "key") || (vname[i] == "CellName") || (vname[i] == "CellType"))
                {
                    continue;
                }

                if (!style.Contains(vname[i]))
                {
                    style[vname[i]] = "";
                }
            }
        }

        /// <summary>
        /// Fills missing style keys of style with "" over the full key list and discards the lists.
        /// </summary>
        private void _KeysStyle(Hashtable style)
        {
            List<string> cname = null;
            List<string> vname = null;
            _KeysStyle(style, out cname, out vname);
        }

        /// <summary>
        /// Uses the pseudo type, so the lists hold every style key whatever a column's real type.
        /// </summary>
        private void _KeysStyle(out List<string> cname, out List<string> vname)
        {
            _KeysStyle(null, _DEF_CSV_HEADER_TYPE_ALL, out cname, out vname);
        }

        /// <summary>
        /// Also uses the pseudo type; SettingsStyle calls this overload, so it always handles the
        /// full key list.
        /// </summary>
        private void _KeysStyle(Hashtable style, out List<string> cname, out List<string> vname)
        {
            _KeysStyle(style, _DEF_CSV_HEADER_TYPE_ALL, out cname, out vname);
        }

        /// <summary>
        /// Builds parallel lists of style keys for a column type: cname is the file key before
        /// SettingsStyle appends "_" and the column name, and vname the in-memory key. The three
        /// identifying keys come first; the rest depend on the type predicates. For "整数型" the font,
        /// position, format-type, number-format and protection keys apply, but not the
        /// decimal-digit, select, text, image or colour keys. When style is given, every missing
        /// vname is set to "".
        /// </summary>
        private void _KeysStyle(Hashtable style, string type, out List<string> cname, out List<string> vname)
        {
            // Prefix shared by the file key of every formatting setting.
            const string style_ = "cell_style_";

            cname = new List<string>();
            vname = new List<string>();

            cname.Add("cell_key");
            vname.Add("key");

            cname.Add("cell_name");
            vname.Add("CellName");

            cname.Add("cell_type");
            vname.Add("CellType");

            // Font, alignment, format-type and protection keys apply to every base type except
            // colour and image.
            if (TypeFormat(type))
            {
                cname.Add(style_ + "font_name");
                vname.Add("FontName");

                cname.Add(style_ + "font_size");
                vname.Add("FontSize");

                cname.Add(style_ + "font_bold");
                vname.Add("FontBold");

                cname.Add(style_ + "font_italic");
                vname.Add("FontItalic");

                cname.Add(style_ + "font_strike");
                vname.Add("FontStrike");

                cname.Add(style_ + "font_underline");
                vname.Add("FontUnderLine");

                cname.Add(style_ + "font_superscript");
                vname.Add("FontSuperscript");

                cname.Add(style_ + "font_subscript");
                vname.Add("FontSubscript");

                cname.Add(style_ + "font_fill");
                vname.Add("FontFill");

                cname.Add(style_ + "font_color");
                vname.Add("FontColor");

                cname.Add(style_ + "position_vertical_alignment");
                vname.Add("PositionVerticalAlignment");

                cname.Add(style_ + "position_horizontal_alignment");
                vname.Add("PositionHorizontalAlignment");

                cname.Add(style_ + "position_wrapText");
                vname.Add("PositionWrapText");

                cname.Add(style_ + "position_indent");
                vname.Add("PositionIndent");

                cname.Add(style_ + "format_type");
                vname.Add("FormatType");

                // Number-format keys are offered for string, numeric and date/time types but not
                // for BOOL.
                if (TypeFormatNumber(type))
                {
                    cname.Add(style_ + "number_format");
                    vname.Add("NumberFormat");

                    cname.Add(style_ + "number_format_list");
                    vname.Add("NumberFormatList");

                    cname.Add(style_ + "number_format_delimiter");
                    vname.Add("NumberFormatDelimiter");

                    // Decimal digits apply only to the string and real types and the pseudo type.
                    if (TypeFormatNumberDecimalDigit(type))
                    {
                        cname.Add(style_ + "number_format_decimal_digit");
                        vname.Add("NumberFormatDecimalDigit");
                    }
                }

                cname.Add(style_ + "protection_locked");
                vname.Add("ProtectionLocked");

                cname.Add(style_ + "protection_hidden");
                vname.Add("ProtectionHidden");

                // On/off texts apply to string and BOOL types; the text-conversion keys nested
                // below apply to string only.
                if (TypeFormatStringBool(type))
                {
                    cname.Add(style_ + "select_on");
                    vname.Add("SelectOn");

                    cname.Add(style_ + "select_off");
                    vname.Add("SelectOff");

                    if (TypeFormatString(type))
                    {
                        cname.Add(style_ + "text_cnv_comma");
                        vname.Add("TextCnvTypeComma");

                        // The file key is used exactly as written, trailing spaces included;
                        // altering it changes which appSettings entry is read and written.
                        cname.Add(style_ + "text_cnv_lf   ");
                        vname.Add("TextCnvTypeLF");

                        cname.Add(style_ + "text_cnv");
                        vname.Add("TextCnv");
                    }
                }
            }

            // Image placement keys apply to the image type and the pseudo type only.
            if (TypeFormatImg(type))
            {
                cname.Add(style_ + "image_size_a");
                vname.Add("ImageSizeA");

                cname.Add(style_ + "image_size_w");
                vname.Add("ImageSizeW");

                cname.Add(style_ + "image_size_h");
                vname.Add("ImageSizeH");

                cname.Add(style_ + "image_padding");
                vname.Add("ImagePadding");

                cname.Add(style_ + "image_resize");
                vname.Add("ImageResize");

                cname.Add(style_ + "image_edit_as");
                vname.Add("ImageEditAs");

                cname.Add(style_ + "image_print");
                vname.Add("ImagePrint");

                cname.Add(style_ + "image_lock");
                vname.Add("ImageLock");
            }

            // A single colour-mode key for the colour type; StyleColorFill and StyleColorFont
            // compare its value with "fill" and "font".
            if (TypeFormatColor(type))
            {
                cname.Add(style_ + "color");
                vname.Add("Color");
            }

            // Only missing keys are filled, so values already present in style survive.
            if (style != null)
            {
                for (int i = 0; i < vname.Count; i++)
                {
                    if (!style.Contains(vname[i]))
                    {
                        style[vname[i]] = "";
                    }
                }
            }
        }

        /// <summary>
        /// Names of the identifying keys that are not style values; they are left out when copying
        /// styles in SettingsStyleCopy and when SettingsStyle decides the _STATUS flag.
        /// </summary>
        private List<string> _KeysStyleSystem()
        {
            List<string> vname = new List<string>();

            vname.Add("key");
            vname.Add("CellName");
            vname.Add("CellType");

            return vname;
        }

        /// <summary>
        /// Returns the same three names as _KeysStyleSystem.
        /// </summary>
        private List<string> _KeysStyleSystemExists()
        {
            List<string> vname = _KeysStyleSystem();

            return vname;
        }


        #endregion

        #region "config・参照・書き込み関数"
        /// <summary>
        /// Opens fname as the current configuration. For writing, the file is first probed by
        /// opening it; if it is absent or cannot be opened as a configuration, it is overwritten
        /// with an empty configuration skeleton so that the following open succeeds. Returns true
        /// only when _oConfig was assigned; an empty name, a missing file in read mode or a failing
        /// open return false and leave _oConfig as it was.
        /// </summary>
        private bool ConfigOpen(string fname, bool fwrite)
        {
            bool fopen = false;
            if (fname != "")
            {
                if (fwrite)
                {
                    bool init = true;
                    if (File.Exists(fname))
                    {
                        try
                        {
                            // The result of this probe is discarded; only whether it throws
                            // matters.
                            ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();
                            configFileMap.ExeConfigFilename = fname;
                            ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
                            init = false;
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    if (init)
                    {
                        if (fname != "")
                        {
                            // StreamWriter replaces any existing content, so a config file that
                            // failed the probe loses its old entries here.
                            using (StreamWriter sw = new StreamWriter(fname))
                            {
                                sw.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n" +
                                         "<configuration>\r\n" +
                                         "<appSettings>\r\n" +
                                         "</appSettings>\r\n" +
                                         "</configuration>\r\n");
                            }
                        }
                    }
                }

                if (File.Exists(fname))
                {
                    try
                    {
                        ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();
                        configFileMap.ExeConfigFilename = fname;
                        _oConfig = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
                        fopen = true;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return fopen;
        }

        /// <summary>
        /// The overloads without an argument take the path from FName(), that is, from the data
        /// file last passed to Read.
        /// </summary>
        public bool ConfigOpenReader()
        {
            return ConfigOpen(FName(), false);
        }

        public bool ConfigOpenReader(string fname)
        {
            return ConfigOpen(fname, false);
        }


        public bool ConfigOpenWriter()
        {
            return ConfigOpen(FName(), true);
        }

        public bool ConfigOpenWriter(string fname)
        {
            return ConfigOpen(fname, true);
        }

        /// <summary>
        /// False while no configuration is open, so readers and writers fall back quietly instead
        /// of throwing.
        /// </summary>
        private bool ConfigExists(string key)
        {
            bool exists = false;
            if (_oConfig != null)
            {
                if (_oConfig.AppSettings.Settings[key] != null)
                {
                    exists = true;
                }
            }

            return exists;
        }

        /// <summary>
        /// Returns the stored text for key, or an empty string when no configuration is open or the
        /// key is absent; callers cannot tell a stored empty value from a missing one.
        /// </summary>
        public string ConfigReader(string key)
        {
            string value = "";
            if (ConfigExists(key))
            {
                try
                {
                    value = _oConfig.AppSettings.Settings[key].Value;
                }
                catch (Exception ex)
                {
                }
            }

            return value;
        }


        /// <summary>
        /// Writes a key as given, with no column suffix and no in-memory update.
        /// </summary>
        public void ConfigWriter(string key, string v)
        {
            ConfigWriter(null, key, v);
        }

        /// <summary>
        /// Sets or adds an appSettings entry in the open configuration only; nothing reaches disk
        /// until ConfigSave. With a column name, the value is first mirrored under the plain key
        /// into that column's table in _vSettings when the table exists, then the file key becomes
        /// key + "_" + name, so "cell_name" for column "A" is stored as "cell_name_A". A null value
        /// or a closed configuration makes the call do nothing.
        /// </summary>
        private void ConfigWriter(string name, string key, string v)
        {
            if (_oConfig != null)
            {
                if (v != null)
                {
                    if (name != null)
                    {
                        // 「画面表示設定保存領域」に書き込み
                        if (_vSettings != null)
                        {
                            Hashtable subsetting = (Hashtable)_vSettings[name];
                            if (subsetting != null)
                            {
                                subsetting[key] = v;
                                _vSettings[name] = subsetting;
                            }
                        }

                        key = key + "_" + name;
                    }

                    // ストレージ内設定保存領域に書き込み
                    if (ConfigExists(key))
                    {
                        _oConfig.AppSettings.Settings[key].Value = v;
                    }
                    else
                    {
                        _oConfig.AppSettings.Settings.Add(key, v);
                    }
                }
            }
        }

        /// <summary>
        /// Removes key from the open configuration; nothing happens when it is absent or no
        /// configuration is open.
        /// </summary>
        private void ConfigRemover(string key)
        {
            if (ConfigExists(key))
            {
                _oConfig.AppSettings.Settings.Remove(key);
            }
        }


        /// <summary>
        /// Saves only the entries changed since opening. On any exception it shows a modal error
        /// dialog naming the config file's folder as not writable, whatever the exception was, and
        /// returns false.
        /// </summary>
        private bool ConfigSave()
        {
            bool save = false;
            if (_oConfig != null)
            {
                try
                {
                    _oConfig.Save(ConfigurationSaveMode.Modified);
                    save = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Path.GetDirectoryName(_oConfig.FilePath) + "\r\n"
                                    + "の書き込み権限がありません"
                                    , "設定を保存できません"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);
                }
            }

            return save;
        }

        /// <summary>
        /// Saves and then closes even when saving failed, so the configuration is released either
        /// way; the result reports only the save.
        /// </summary>
        public bool ConfigSaveClose()
        {
            bool save = ConfigSave();
            ConfigClose();

            return save;
        }

        /// <summary>
        /// Only drops the reference, after which every Config* accessor treats the configuration as
        /// closed.
        /// </summary>
        public void ConfigClose()
        {
            _oConfig = null;
        }

        /// <summary>
        /// One-shot read: opens the data file's config, reads key and closes it, which replaces and
        /// then clears any configuration already held in _oConfig.
        /// </summary>
        public string ConfigRead(string key)
        {
            string value = "";

            if (ConfigOpenReader())
            {

                value = ConfigReader(key);

                ConfigClose();
            }

            return value;
        }

        /// <summary>
        /// One-shot write through FName(): opens or creates the file, writes the key as given,
        /// saves and closes; nothing is written if opening fails.
        /// </summary>
        public void ConfigWrite(string key, string v)
        {
            if (ConfigOpenWriter())
            {
                ConfigWriter(key, v);

                ConfigSaveClose();
            }
        }


        /// <summary>
        /// Copies every entry of from into to, overwriting matching keys; either argument being
        /// null means nothing is copied.
        /// </summary>
        public void ConfigCopy(Hashtable to, Hashtable from)
        {
            ConfigCopy(to, from, null);
        }
        /// <summary>
        /// Keys are gathered first and copied in a second loop so that to may be the same table as
        /// from without changing it during enumeration. A null or empty keys list means all
        /// entries; otherwise only listed keys are copied, so keys {"CellName"} copies just that
        /// one. Values are copied by reference, so a nested table would be shared.
        /// </summary>
        private void ConfigCopy(Hashtable to, Hashtable from, List<string> keys)
        {
            if ((to != null) && (from != null))
            {
                List<string> vname = new List<string>();
                foreach (string _key in from.Keys)
                {
                    if (keys != null)
                    {
                        if (keys.Count > 0)
                        {
                            if (!(keys.Contains(_key)))
                            {
                                continue;
                            }
                        }
                    }

                    vname.Add(_key);
                }

                for (int i = 0; i < vname.Count; i++)
                {
                    to[vname[i]] = from[vname[i]];
                }
            }
        }

        /// <summary>
        /// Takes the whole style table of column name into _vCopy, identifying entries and status
        /// included, but only when its _STATUS flag is "1"; otherwise returns false and leaves any
        /// earlier copy in place. An existing copy is cleared and refilled rather than replaced.
        /// </summary>
        public bool Copy(string name)
        {
            bool copy = false;
            if (CopyStatus(name))
            {
                if (_vCopy == null)
                {
                    _vCopy = new Hashtable();
                }
                else
                {
                    _vCopy.Clear();
                }

                ConfigCopy(_vCopy, (Hashtable)_vSettings[name]);

                copy = true;
            }
            return copy;
        }

        public bool CopyStatus(string name)
        {
            return GetStyleStatus(name);
        }

        /// <summary>
        /// True once any Copy has succeeded; Paste does not reset it.
        /// </summary>
        public bool CopyExists()
        {
            bool exists = false;
            if (_vCopy != null)
            {
                exists = true;
            }

            return exists;
        }

        /// <summary>
        /// Applies the copied style to column name: only style values come from _vCopy (not key,
        /// CellName, CellType, name or type), then the column is written to the config file and its
        /// status recomputed. SettingsStyle acts only on a table carrying a non-empty "name", so a
        /// table created here gets nothing written and Paste returns false. Otherwise it returns
        /// true when the column ends up with any style value set.
        /// </summary>
        public bool Paste(string name)
        {
            bool paste = false;
            if (_vSettings != null)
            {
                if (!_vSettings.Contains(name))
                {
                    _vSettings[name] = new Hashtable();
                }

                SettingsStyleCopy(name, _vCopy);
                SettingsStyleWriteSave(name, _DEF_CSV_HEADER_TYPE_ALL);
                if (CopyStatus(name))
                {
                    paste = true;
                }
            }

            return paste;
        }

        /// <summary>
        /// Loads all settings for data file fname: records it for FName, starts a fresh _vSettings,
        /// reads the sheet-level entries and then one style table per column of d, keyed by column
        /// name. When the config file cannot be opened it returns false with _vSettings empty and
        /// creates no file. The configuration is closed again before returning.
        /// </summary>
        public bool Read(string fname, int format, DataTable d)
        {
            bool read = false;
            _fname = fname;

            if (_vSettings != null)
            {
                _vSettings.Clear();
            }
            _vSettings = new Hashtable();

            if (ConfigOpenReader())
            {
                read = true;

                SettingsRead();

                if (d != null)
                {
                    bool _pipe = false;
                    foreach (DataColumn column in d.Columns)
                    {
                        string cname = column.ColumnName;
                        // For format 1 or 2 the lowercased column caption is kept as the type.
                        string type = column.Caption.ToLower();

                        if ((format == 1) || (format == 2))
                        {
                            // バージョン1.x以下
                        }
                        else
                        {
                            // Otherwise the type comes from the column name, and _pipe carries
                            // state from one column to the next in table order. Names "@@@G",
                            // "@a", "@b", "@@H", "@c" give string, BOOL, BOOL, string, string: the
                            // marker columns themselves stay string, and an image column also ends
                            // the run.
                            if (cname.IndexOf(_DEF_CSV_HEADER_IMG) == 0)
                            {
                                type = _DEF_CSV_HEADER_TYPE_IMG;
                                _pipe = false;
                            }
                            else
                            {
                                type = TypeDefault();

                                // "@@@"始まりはすべてを次の"@@"が検出されるまで"BOOL型"とする
                                if (cname.IndexOf("@@@") == 0)
                                {
                                    _pipe = true;
                                }
                                else if (cname.IndexOf("@@") == 0)
                                {
                                    _pipe = false;
                                }
                                else if (cname.IndexOf("@") == 0)
                                {
                                    if (_pipe)
                                    {
                                        type = _DEF_CSV_HEADER_TYPE_BOOL;
                                    }
                                }
                            }
                        }

                        // Every column's table is read afresh from the file; settings of columns
                        // not in d are not loaded.
                        _vSettings[cname] = SettingsStyleRead(cname, type);
                    }
                }

                ConfigClose();
            }

            return read;
        }

        private Hashtable Settings(Hashtable v, bool fwrite)
        {
            return Settings(v, null, fwrite);
        }
        /// <summary>
        /// Moves the sheet-level settings between table v and the open configuration, limited to
        /// the in-memory key v_name when it is given. On write, missing or empty values are first
        /// replaced by their defaults and then stored under the file key; on read, the stored text
        /// is loaded and an empty result becomes the default, so a file without "sheet" yields
        /// Sheet "1". Returns v itself, or null for a null v.
        /// </summary>
        private Hashtable Settings(Hashtable v, string v_name, bool fwrite)
        {
            Hashtable hashtable = v;

            if (v != null)
            {
                List<string> cname = new List<string>();
                List<string> vname = new List<string>();
                List<string> value = new List<string>();
                _Keys(out cname, out vname, out value);

                for (int i = 0; i < cname.Count; i++)
                {
                    if (v_name != null)
                    {
                        if (vname[i] != v_name)
                        {
                            continue;
                        }
                    }

                    if (fwrite)
                    {
                        Parse(v, vname[i], value[i]);
                        ConfigWriter(cname[i], (string)v[vname[i]]);
                    }
                    else
                    {
                        v[vname[i]] = ConfigReader(cname[i]);
                        Parse(v, vname[i], value[i]);
                    }
                }
            }

            return hashtable;
        }

        /// <summary>
        /// Reads into _vSettings and needs a configuration that is already open, as in Read.
        /// </summary>
        public Hashtable SettingsRead()
        {
            return SettingsRead(_vSettings);
        }
        public Hashtable SettingsRead(Hashtable v)
        {
            return Settings(v, false);
        }

        /// <summary>
        /// Writes the sheet-level settings to the open configuration without saving it.
        /// </summary>
        public Hashtable SettingsWrite()
        {
            return SettingsWrite(_vSettings);
        }
        public Hashtable SettingsWrite(Hashtable v)
        {
            return Settings(v, true);
        }

        /// <summary>
        /// Opens a writer for the data file's config, writes the sheet-level settings and saves;
        /// returns null when the file could not be opened.
        /// </summary>
        public Hashtable SettingsWriteSave()
        {
            Hashtable hashtable = null;
            if (ConfigOpenWriter())
            {
                hashtable = SettingsWrite(_vSettings);

                ConfigSaveClose();
            }

            return hashtable;
        }

        /// <summary>
        /// Merges from into _vSettings, optionally limited to the listed keys, following
        /// ConfigCopy's rules.
        /// </summary>
        private void SettingsCopy(Hashtable from)
        {
            ConfigCopy(_vSettings, from, null);
        }
        private void SettingsCopy(Hashtable from, List<string> keys)
        {
            ConfigCopy(_vSettings, from, keys);
        }


        private Hashtable SettingsStyle(Hashtable v, string type, bool fwrite)
        {
            return SettingsStyle(v, null, type, fwrite);
        }
        /// <summary>
        /// Moves one column's style between table v and the open configuration. v must carry the
        /// column name under "name"; otherwise nothing happens. Missing style keys are first added
        /// as "", then each value is written under its file key + "_" + name or read from that key,
        /// limited to the in-memory key v_name when given. Finally _STATUS becomes "1" if any
        /// non-identifying style value is non-empty and "0" otherwise.
        /// </summary>
        private Hashtable SettingsStyle(Hashtable v, string v_name, string type, bool fwrite)
        {
            Hashtable hashtable = v;

            if (v != null)
            {
                string name = (string)v["name"];
                if ((name != null) && (name != ""))
                {
                    List<string> cname = null;
                    List<string> vname = null;
                    List<string> systems = _KeysStyleSystemExists();

                    // The full key list is used here, so every style key of every type is read or
                    // written, whatever the column's type.
                    _KeysStyle(v, out cname, out vname);

                    // すでにスタイル設定があるかのフラグ
                    bool settingsTypeFlag = false;

                    for (int i = 0; i < cname.Count; i++)
                    {
                        if (v_name != null)
                        {
                            if (vname[i] != v_name)
                            {
                                continue;
                            }
                        }

                        // The named ConfigWriter also mirrors each value into _vSettings[name]
                        // when that table exists.
                        if (fwrite)
                        {
                            ConfigWriter(name, cname[i], (string)v[vname[i]]);
                        }
                        else
                        {
                            v[vname[i]] = ConfigReader(cname[i] + "_" + name);
                        }

                        if (v.Contains(vname[i]))
                        {
                            if (!(systems.Contains(vname[i])))
                            {
                                // Identifying keys do not count, so a column that only has a cell
                                // assigned keeps status "0".
                                if ((string)v[vname[i]] != "")
                                {
                                    settingsTypeFlag = true;
                                }
                            }
                        }
                    }

                    if (settingsTypeFlag)
                    {
                        v[_DEF_SETTINGS_STYLE_STATUS_VNAME] = "1";
                    }
                    else
                    {
                        v[_DEF_SETTINGS_STYLE_STATUS_VNAME] = "0";
                    }
                }
            }

            return hashtable;
        }

        /// <summary>
        /// Builds a fresh table for column name with its type and fills it from the open
        /// configuration; a column with nothing stored gets "" for every style key and status "0".
        /// </summary>
        public Hashtable SettingsStyleRead(string name, string type)
        {
            Hashtable v = new Hashtable();
            v["name"] = name;
            v["type"] = type;

            return SettingsStyle(v, type, false);
        }

        /// <summary>
        /// Writes the table of column name held in _vSettings to the open configuration; returns
        /// null, writing nothing, when the column has no table.
        /// </summary>
        public Hashtable SettingsStyleWrite(string name, string type)
        {
            return SettingsStyle((Hashtable)_vSettings[name], type, true);
        }

        /// <summary>
        /// Open, write, save and close around SettingsStyleWrite; returns null when the file could
        /// not be opened.
        /// </summary>
        public Hashtable SettingsStyleWriteSave(string name, string type)
        {
            Hashtable hashtable = null;
            if (ConfigOpenWriter())
            {
                hashtable = SettingsStyleWrite(name, type);

                ConfigSaveClose();
            }

            return hashtable;
        }

        /// <summary>
        /// Copies only style values, every key of the full list except key, CellName and CellType,
        /// from from into the column's table: FontName and Color are taken, CellName is not.
        /// </summary>
        private void SettingsStyleCopy(string name, Hashtable from)
        {
            List<string> cname = null;
            List<string> vname = null;
            _KeysStyle(null, out cname, out vname);

            List<string> systems = _KeysStyleSystem();
            List<string> changes = new List<string>();
            for (int i = 0; i < vname.Count; i++)
            {
                if (systems.Contains(vname[i]))
                {
                    continue;
                }

                changes.Add(vname[i]);
            }

            SettingsStyleCopy(name, from, changes);
        }

        /// <summary>
        /// Creates the column's table when it is absent; with keys null every entry of from is
        /// copied, identifying entries included.
        /// </summary>
        private void SettingsStyleCopy(string name, Hashtable from, List<string> keys)
        {
            if (!_vSettings.Contains(name))
            {
                _vSettings[name] = new Hashtable();
            }

            ConfigCopy((Hashtable)_vSettings[name], from, keys);
        }

        #endregion

        #region "設定参照関数"
        /// <summary>
        /// Returns the live table, so changes made by the caller act directly on the settings that
        /// are saved later.
        /// </summary>
        public Hashtable Get()
        {
            return _vSettings;
        }

        /// <summary>
        /// Returns the type recorded under "type_src" by GetStyleCell only when it differs from the
        /// current "type", and "" otherwise; a column never passed through GetStyleCell also gives
        /// "".
        /// </summary>
        public string GetTypeSrc(string name)
        {
            string type = "";
            if (_vSettings != null)
            {
                if ((name != null) && (name != ""))
                {
                    Hashtable style = (Hashtable)_vSettings[name];
                    if (style != null)
                    {
                        if (style.Contains("type_src"))
                        {
                            if ((string)style["type"] != (string)style["type_src"])
                            {
                                type = (string)style["type_src"];
                            }
                        }
                    }
                }
            }
            return type;
        }

        /// <summary>
        /// Returns the column's stored table itself, or a new table when it is absent or name is
        /// empty, after setting "key", "name" and "type" on it. key is zero-based and stored
        /// one-based as text, so 0 becomes "1". A type that Type(string) rejects, such as "", is
        /// replaced by the default string type. A new table is not added to _vSettings.
        /// </summary>
        public Hashtable GetStyle(int key, string name, string type)
        {
            Hashtable style = null;
            if (_vSettings != null)
            {
                if ((name != null) && (name != ""))
                {
                    style = (Hashtable)_vSettings[name];
                }
            }

            if (style == null)
            {
                style = new Hashtable();
            }

            style["key"] = (key + 1).ToString();
            style["name"] = name;
            if (Type(type))
            {
                style["type"] = type;
            }
            else
            {
                style["type"] = TypeDefault();
            }

            return style;
        }

        public bool GetStyleStatus(string name)
        {
            return GetStyleStatus(_vSettings, name);
        }
        /// <summary>
        /// True only when v holds a table for name whose _STATUS is "1"; a missing column, or a
        /// table that never went through SettingsStyle, gives false.
        /// </summary>
        public bool GetStyleStatus(Hashtable v, string name)
        {
            bool status = false;
            if (v != null)
            {
                if (v.Contains(name))
                {
                    if ((string)((Hashtable)v[name])[_DEF_SETTINGS_STYLE_STATUS_VNAME] == "1")
                    {
                        status = true;
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Reads the assigned cell and type of column name, trimmed. cell_name falls back to
        /// _DEF_CELL_NONE when the column or its CellName is missing or empty. With cell_def the
        /// returned type is the column's own "type" instead of the stored CellType. Returns true
        /// when the column has a table, and in that case also copies "type" to "type_src".
        /// </summary>
        public bool GetStyleCell(string name, out string cell_name, bool cell_def, out string cell_type)
        {
            bool read = false;
            cell_name = _DEF_CELL_NONE;
            cell_type = "";
            Hashtable style = null;
            if (_vSettings != null)
            {
                if ((name != null) && (name != ""))
                {
                    style = (Hashtable)_vSettings[name];
                    if (style != null)
                    {
                        read = true;

                        string _cell_name = (string)style["CellName"];
                        if (_cell_name != null)
                        {
                            cell_name = _cell_name.Trim();
                        }

                        string _cell_type = (string)style["CellType"];
                        if (_cell_type != null)
                        {
                            cell_type = _cell_type.Trim();
                        }

                        //_settingsの見えない文字での比較を行わないための処理
                        style["type_src"] = style["type"];
                        if (cell_def)
                        {
                            string _cell_typeTmp = (string)style["type"];
                            if (_cell_typeTmp != null)
                            {
                                cell_type = _cell_typeTmp.Trim();
                            }
                        }
                    }
                }
            }

            if (cell_name == "")
            {
                cell_name = _DEF_CELL_NONE;
            }

            return read;
        }

        /// <summary>
        /// Returns only the cell name part of GetStyleCell, with the same fallback to
        /// _DEF_CELL_NONE.
        /// </summary>
        public string GetStyleCellName(string name, bool def)
        {
            string cell_name = "";
            string cell_type = "";
            GetStyleCell(name, out cell_name, def, out cell_type);

            return cell_name;
        }

        /// <summary>
        /// Returns the stored CellType, trimmed, or "" when the column or entry is missing.
        /// </summary>
        public string GetStyleCellType(string name)
        {
            string cell_name = "";
            string cell_type = "";
            GetStyleCell(name, out cell_name, false, out cell_type);

            return cell_type;
        }

        /// <summary>
        /// Classifies a cell reference in A1 form: 0 for empty or _DEF_CELL_NONE, -1 when
        /// malformed, 1 when valid and 2 when valid but assigned to more than one column. A
        /// reference must be one or more letters, then one or more digits forming a row above zero:
        /// "AB12" gives 1, while "1A", "A1B", "AB" and "A0" give -1. Leading and trailing spaces
        /// are ignored.
        /// </summary>
        public int GetStyleCellStatus(string cell_name)
        {
            int result = 0;

            cell_name = cell_name.Trim();
            if ((cell_name == "") || (cell_name == _DEF_CELL_NONE))
            {
                return result;
            }

            bool valid = true;
            string _cell_name = "";
            string _cell_number = "";

            int rno = 0;
            bool num = false;
            foreach (char chr in cell_name)
            {
                // The first character must be a letter.
                if (rno == 0)
                {
                    if (Regex.IsMatch(chr.ToString(), "[a-zA-Z]"))
                    {
                        _cell_name += chr;
                    }
                    else
                    {
                        valid = false;
                    }
                }
                else
                {
                    // After the first character, letters are allowed only until a digit has
                    // appeared.
                    if (Regex.IsMatch(chr.ToString(), "[a-zA-Z]"))
                    {
                        if (num)
                        {
                            valid = false;
                        }
                        else
                        {
                            _cell_name += chr;
                        }
                    }
                    else
                    {
                        if (Regex.IsMatch(chr.ToString(), "[0-9]"))
                        {
                            num = true;
                            _cell_number += chr;
                        }
                        else
                        {
                            valid = false;
                        }
                    }
                }
                if (!valid)
                {
                    break;
                }

                rno++;
            }
            if (valid)
            {
                valid = false;
                if ((_cell_name != "") && (_cell_number != ""))
                {
                    try
                    {
                        // A row number too large for int makes int.Parse throw, which is caught
                        // and leaves the reference invalid.
                        int _cell_number_int = int.Parse(_cell_number);
                        if (_cell_number_int > 0)
                        {
                            valid = true;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            if (valid)
            {
                result = 1;

                // The comparison ignores case, so "a1" and "A1" count as the same cell.
                if (GetCellOverlap(cell_name))
                {
                    result = 2;
                }
            }
            else
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Counts column tables in _vSettings whose CellName equals cell ignoring case and returns
        /// true as soon as two are found; non-table entries such as the sheet settings are skipped.
        /// </summary>
        public bool GetCellOverlap(string cell)
        {
            bool overlap = false;
            Hashtable settings = Get();
            if (settings != null)
            {
                int ci = 0;
                foreach (object okey in settings.Keys)
                {
                    object obj = settings[okey];
                    if (obj is Hashtable)
                    {
                        Hashtable style = (Hashtable)settings[okey];
                        if (style != null)
                        {
                            string _cell_name = (string)style["CellName"];
                            if (_cell_name.ToLower() == cell.ToLower())
                            {
                                ci++;
                                if (ci > 1)
                                {
                                    overlap = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return overlap;
        }

        /// <summary>
        /// Reads the "SheetPrintPDF" entry of _vSettings.
        /// </summary>
        public List<int> GetSheetPrintPDF()
        {
            return GetSheetPrintPDF((string)_vSettings["SheetPrintPDF"]);
        }
        /// <summary>
        /// Parses a comma-separated list of numbers, keeping non-negative ones in their given
        /// order, duplicates included, and skipping pieces that do not parse: "0,2,x,-1" gives [0,
        /// 2]. int.Parse allows surrounding spaces, so "1, 3" gives [1, 3]. Null gives an empty
        /// list.
        /// </summary>
        public List<int> GetSheetPrintPDF(string v)
        {
            List<int> settings = new List<int>();

            if (v != null)
            {
                string[] _v = v.Split(',');
                for (int i = 0; i < _v.Length; i++)
                {
                    try
                    {
                        int _i = int.Parse(_v[i]);
                        if (_i >= 0)
                        {
                            settings.Add(_i);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return settings;
        }

        public List<string> GetSheetPrintPDF_NameNone()
        {
            return GetSheetPrintPDF_NameNone((string)_vSettings["SheetPrintPDF_NameNone"]);
        }
        /// <summary>
        /// Splits on '/', keeping every piece including empty ones: "a//b" gives ["a", "", "b"] and
        /// "" gives [""]; only null gives an empty list.
        /// </summary>
        public List<string> GetSheetPrintPDF_NameNone(string v)
        {
            List<string> settings = new List<string>();

            if (v != null)
            {
                string[] _v = v.Split('/');
                for (int i = 0; i < _v.Length; i++)
                {
                    settings.Add(_v[i]);
                }
            }

            return settings;
        }


        /// <summary>
        /// True when type, after TypeC removes the known prefixes, equals one of the base type
        /// names or the pseudo type, ignoring case; null and "" give false. "system.整数型" is
        /// accepted.
        /// </summary>
        public bool Type(string type)
        {
            bool match = false;
            if ((type != null) && (type != ""))
            {
                type = TypeC(type).ToLower();
                if ((type == _DEF_CSV_HEADER_TYPE_ALL.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_INT.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_LONG.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_DOUBLE.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_STRING.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_BOOL.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_DATETIME.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_DATE.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_TIME.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_COLOR.ToLower())
                    || (type == _DEF_CSV_HEADER_TYPE_IMG.ToLower()))
                {
                    match = true;
                }
            }

            return match;
        }

        /// <summary>
        /// Compares type, after TypeC, with text_type ignoring case; a null type gives false.
        /// </summary>
        public bool Type(string type, string text_type)
        {
            bool match = false;
            if (type != null)
            {
                type = TypeC(type);
                if (type.ToLower() == text_type.ToLower())
                {
                    match = true;
                }
            }

            return match;
        }

        /// <summary>
        /// Removes "system.", "relation.", "title." and the dot-prefixed relation marker wherever
        /// they occur; "view." and "group." stay. String.Replace here is case-sensitive, so only
        /// the lowercase forms are removed.
        /// </summary>
        public string TypeC(string type)
        {
            type = type.Replace(_DEF_CSV_HEADER_TYPE_SYS.ToLower(), "");
            type = type.Replace(_DEF_CSV_HEADER_TYPE_SYS_RELATION.ToLower(), "");
            type = type.Replace(_DEF_CSV_HEADER_TYPE_SYS_TITLE.ToLower(), "");
            type = type.Replace("." + _DEF_CSV_INFO_TYPE_SYS_RELATION.ToLower(), "");

            return type;
        }

        /// <summary>
        /// Maps a column type to the CLR type of its data: string, int, long or double. When match
        /// is false, or for any other type such as BOOL or the date types, string is returned.
        /// </summary>
        public Type TypeOf(string type, bool match)
        {
            Type typeOf = typeof(string);
            if (match)
            {
                if (Type(type, _DEF_CSV_HEADER_TYPE_STRING))
                {
                    typeOf = typeof(string);
                }
                else if (Type(type, _DEF_CSV_HEADER_TYPE_INT))
                {
                    typeOf = typeof(int);
                }
                else if (Type(type, _DEF_CSV_HEADER_TYPE_LONG))
                {
                    typeOf = typeof(long);
                }
                else if (Type(type, _DEF_CSV_HEADER_TYPE_DOUBLE))
                {
                    typeOf = typeof(double);
                }
            }

            return typeOf;
        }

        /// <summary>
        /// Type given to columns without a known type, in Read, GetStyle and TypeCreate.
        /// </summary>
        public string TypeDefault()
        {
            return _DEF_CSV_HEADER_TYPE_STRING;
        }

        /// <summary>
        /// "system." and "view." count only at the start of the lowercased type.
        /// </summary>
        public bool TypeSys(string type)
        {
            bool sty = false;
            if (type.ToLower().IndexOf(_DEF_CSV_HEADER_TYPE_SYS.ToLower()) == 0)
            {
                sty = true;
            }

            return sty;
        }

        public bool TypeSysView(string type)
        {
            bool sty = false;
            if (type.ToLower().IndexOf(_DEF_CSV_HEADER_TYPE_SYS_VIEW.ToLower()) == 0)
            {
                sty = true;
            }

            return sty;
        }

        /// <summary>
        /// Unlike TypeSys and TypeSysView, this and the next two match the marker anywhere in the
        /// type.
        /// </summary>
        public bool TypeSysRelation(string type)
        {
            bool sty = false;
            if (type.ToLower().IndexOf(_DEF_CSV_HEADER_TYPE_SYS_RELATION.ToLower()) >= 0)
            {
                sty = true;
            }

            return sty;
        }

        public bool TypeSysTitle(string type)
        {
            bool sty = false;
            if (type.ToLower().IndexOf(_DEF_CSV_HEADER_TYPE_SYS_TITLE.ToLower()) >= 0)
            {
                sty = true;
            }

            return sty;
        }

        public bool TypeSysGroup(string type)
        {
            bool sty = false;
            if (type.ToLower().IndexOf(_DEF_CSV_HEADER_TYPE_SYS_GROUP.ToLower()) >= 0)
            {
                sty = true;
            }

            return sty;
        }

        /// <summary>
        /// Type groups that decide which style keys _KeysStyle offers; each accepts the pseudo type
        /// plus its listed base types after TypeC. This one accepts every base type except colour
        /// and image.
        /// </summary>
        public bool TypeFormat(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_STRING))
                || (Type(type, _DEF_CSV_HEADER_TYPE_BOOL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_INT))
                || (Type(type, _DEF_CSV_HEADER_TYPE_LONG))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DOUBLE))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DATETIME))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DATE))
                || (Type(type, _DEF_CSV_HEADER_TYPE_TIME)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// String and BOOL only.
        /// </summary>
        public bool TypeFormatStringBool(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_STRING))
                || (Type(type, _DEF_CSV_HEADER_TYPE_BOOL)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// String only, besides the pseudo type.
        /// </summary>
        public bool TypeFormatString(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_STRING)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        public bool TypeFormatBool(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_BOOL)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// Every base type except BOOL, colour and image.
        /// </summary>
        public bool TypeFormatNumber(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_STRING))
                || (Type(type, _DEF_CSV_HEADER_TYPE_INT))
                || (Type(type, _DEF_CSV_HEADER_TYPE_LONG))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DOUBLE))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DATETIME))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DATE))
                || (Type(type, _DEF_CSV_HEADER_TYPE_TIME)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// String, integer, long and real.
        /// </summary>
        public bool TypeFormatNumberDecimal(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_STRING))
                || (Type(type, _DEF_CSV_HEADER_TYPE_INT))
                || (Type(type, _DEF_CSV_HEADER_TYPE_LONG))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DOUBLE)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// String and real only.
        /// </summary>
        public bool TypeFormatNumberDecimalDigit(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_STRING))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DOUBLE)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// String, date-time and date.
        /// </summary>
        public bool TypeFormatNumberDateTime(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_STRING))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DATETIME))
                || (Type(type, _DEF_CSV_HEADER_TYPE_DATE)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// String and time.
        /// </summary>
        public bool TypeFormatNumberTime(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_STRING))
                || (Type(type, _DEF_CSV_HEADER_TYPE_TIME)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// Image only, besides the pseudo type.
        /// </summary>
        public bool TypeFormatImg(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_IMG)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// Colour only, besides the pseudo type.
        /// </summary>
        public bool TypeFormatColor(string type)
        {
            bool formatFlag = false;
            if ((Type(type, _DEF_CSV_HEADER_TYPE_ALL))
                || (Type(type, _DEF_CSV_HEADER_TYPE_COLOR)))
            {
                formatFlag = true;
            }

            return formatFlag;
        }

        /// <summary>
        /// Puts prefixes in front of type according to markers found in type_info, read lowercased.
        /// The checks run title, group, relation, view, system, each prefix going in front of the
        /// previous result, so the outcome reads system., view., relation., group., title. and then
        /// the base type. Example: type "整数型" with type_info "view.辞書" becomes "relation.整数型" and
        /// then "view.relation.整数型".
        /// </summary>
        public string TypeCreate(string type, string type_info)
        {
            string type_create = type;
            type_info = type_info.ToLower();

            if (type_info.IndexOf(".タイトル") >= 0)
            {
                type_create = _DEF_CSV_HEADER_TYPE_SYS_TITLE + type_create;
            }
            // The PHOTO group marker contains this text, so it also gets the group prefix.
            if (type_info.IndexOf(".複数選択項目") >= 0)
            {
                type_create = _DEF_CSV_HEADER_TYPE_SYS_GROUP + type_create;
            }
            if (type_info.IndexOf(".辞書") >= 0)
            {
                type_create = _DEF_CSV_HEADER_TYPE_SYS_RELATION + type_create;
            }
            if (type_info.IndexOf(_DEF_CSV_INFO_TYPE_SYS_VIEW.ToLower()) == 0)
            {
                type_create = _DEF_CSV_HEADER_TYPE_SYS_VIEW + type_create;
            }

            if (type_info.IndexOf(_DEF_CSV_INFO_TYPE_SYS.ToLower()) == 0)
            {
                type_create = _DEF_CSV_HEADER_TYPE_SYS + type_create;
            }

            return type_create;
        }

        /// <summary>
        /// Maps a CLR type to a base type name: string and char to string, bool to BOOL, Int16,
        /// Int32, byte and sbyte to integer, Int64 to long, float, double and decimal to real,
        /// DateTime and DateTimeOffset to date-time and TimeSpan to time; unsigned types, any other
        /// type and null give the default string type.
        /// </summary>
        public string TypeCreate(Type type)
        {
            string type_create = TypeDefault();

            if (type != null)
            {
                if ((type.Equals(typeof(string))) || (type.Equals(typeof(char))))
                {
                    type_create = mainConfig._DEF_CSV_HEADER_TYPE_STRING;
                }
                else if (type.Equals(typeof(bool)))
                {
                    type_create = mainConfig._DEF_CSV_HEADER_TYPE_BOOL;
                }
                else if ((type.Equals(typeof(Int16))) || (type.Equals(typeof(Int32))) || (type.Equals(typeof(byte))) || (type.Equals(typeof(sbyte))))
                {
                    type_create = mainConfig._DEF_CSV_HEADER_TYPE_INT;
                }
                else if (type.Equals(typeof(Int64)))
                {
                    type_create = mainConfig._DEF_CSV_HEADER_TYPE_LONG;
                }
                else if ((type.Equals(typeof(float))) || (type.Equals(typeof(double))) || (type.Equals(typeof(decimal))))
                {
                    type_create = mainConfig._DEF_CSV_HEADER_TYPE_DOUBLE;
                }
                else if ((type.Equals(typeof(DateTime))) || (type.Equals(typeof(DateTimeOffset))))
                {
                    type_create = mainConfig._DEF_CSV_HEADER_TYPE_DATETIME;
                }
                else if (type.Equals(typeof(TimeSpan)))
                {
                    type_create = mainConfig._DEF_CSV_HEADER_TYPE_TIME;
                }
            }

            return type_create;
        }

        /// <summary>
        /// Builds a display label from a stored type: "system." and "view." prefixes are removed
        /// and a suffix is added, relation, title and group prefixes become bracketed suffixes, and
        /// the result is uppercased. Working lowercased lets the lowercase prefixes match whatever
        /// case the input has, and the final ToUpper restores "BOOL": "title.BOOL型" becomes
        /// "BOOL型[タイトル]". A null type gives "".
        /// </summary>
        public string TypeView(string type)
        {
            string type_view = type;
            if (type == null)
            {
                type_view = "";
            }
            else
            {
                type_view = type_view.ToLower();

                if (TypeSys(type_view))
                {
                    type_view = type_view.Substring(_DEF_CSV_HEADER_TYPE_SYS.Length) + "（システム）";
                }

                if (TypeSysView(type_view))
                {
                    type_view = type_view.Substring(_DEF_CSV_HEADER_TYPE_SYS_VIEW.Length) + "（システム）";
                }

                if (TypeSysRelation(type_view))
                {
                    type_view = type_view.Replace(_DEF_CSV_HEADER_TYPE_SYS_RELATION, "") + "[辞書]";
                }

                if (TypeSysTitle(type_view))
                {
                    type_view = type_view.Replace(_DEF_CSV_HEADER_TYPE_SYS_TITLE, "") + "[タイトル]";
                }

                if (TypeSysGroup(type_view))
                {
                    type_view = type_view.Replace(_DEF_CSV_HEADER_TYPE_SYS_GROUP, "") + "[複数選択項目]";
                }

                type_view = type_view.ToUpper();
            }

            return type_view;
        }

        /// <summary>
        /// Reports whether name holds non-empty text, storing "" for a missing entry.
        /// </summary>
        private bool Parse(Hashtable style, string name)
        {
            string val = "";
            return Parse(style, name, out val);
        }
        /// <summary>
        /// Sets style[name] to the default value when it is missing or empty; returns true when a
        /// non-empty value was already there.
        /// </summary>
        private bool Parse(Hashtable style, string name, string value)
        {
            bool parse = false;
            if (style != null)
            {
                string val = "";
                parse = Parse(style, name, out val);
                if (!parse)
                {
                    style[name] = value;
                }
            }

            return parse;
        }

        /// <summary>
        /// Core test behind every Parse* method: a missing (null) entry is stored back as "" and
        /// false returned, an empty string gives false, and a non-empty string is returned with
        /// true. A null table gives false with value "". Reading a key therefore adds it to the
        /// table.
        /// </summary>
        private bool Parse(Hashtable style, string name, out string value)
        {
            bool parse = false;
            value = "";
            if (style != null)
            {
                if (style[name] == null)
                {
                    style[name] = "";
                }
                else
                {
                    if ((string)style[name] != "")
                    {
                        value = (string)style[name];
                        parse = true;
                    }
                }
            }

            return parse;
        }

        private bool ParseString(Hashtable style, string name, out string value)
        {
            bool parse = false;
            value = "";
            string value_ = "";
            if (Parse(style, name, out value_))
            {
                value = value_;
                parse = true;
            }

            return parse;
        }

        /// <summary>
        /// Returns false with 0 when the entry is empty or not an integer, such as "12a" or "1.5".
        /// </summary>
        private bool ParseInt(Hashtable style, string name, out int value)
        {
            bool parse = false;
            value = 0;
            string value_ = "";
            if (Parse(style, name, out value_))
            {
                try
                {
                    value = int.Parse(value_);
                    parse = true;
                }
                catch (Exception ex)
                {
                }
            }

            return parse;
        }

        /// <summary>
        /// float.Parse uses the current culture, so the decimal separator follows the machine's
        /// settings.
        /// </summary>
        private bool ParseFloat(Hashtable style, string name, out float value)
        {
            bool parse = false;
            value = 0;
            string value_ = "";
            if (Parse(style, name, out value_))
            {
                try
                {
                    value = float.Parse(value_);
                    parse = true;
                }
                catch (Exception ex)
                {
                }
            }

            return parse;
        }

        /// <summary>
        /// Only "0" and "1" are recognised; "true" or "yes" give false with value false.
        /// </summary>
        private bool ParseBool(Hashtable style, string name, out bool value)
        {
            bool parse = false;
            value = false;
            string value_ = "";
            if (Parse(style, name, out value_))
            {
                try
                {
                    if ((string)style[name] == "0")
                    {
                        value = false;
                        parse = true;
                    }
                    else if ((string)style[name] == "1")
                    {
                        value = true;
                        parse = true;
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return parse;
        }

        /// <summary>
        /// Returns true whenever the entry is non-empty, even when the text does not parse and
        /// value stays Color.Empty.
        /// </summary>
        private bool ParseColor(Hashtable style, string name, out System.Drawing.Color value)
        {
            bool parse = false;
            value = System.Drawing.Color.Empty;
            string value_ = "";
            if (Parse(style, name, out value_))
            {
                value = ParseColor(value_);
                parse = true;
            }

            return parse;
        }

        /// <summary>
        /// Accepts "r:g:b" in decimal or a hexadecimal RGB string. Three colon-separated decimals
        /// are each turned into two hex digits and joined, then the text is parsed as one hex
        /// number: "255:128:0" becomes "FF8000", which FromArgb(int) reads as alpha 0, red 255,
        /// green 128, blue 0. Text that fits neither form gives Color.Empty.
        /// </summary>
        private System.Drawing.Color ParseColor(string value)
        {
            System.Drawing.Color color = System.Drawing.Color.Empty;

            if (value != null)
            {
                try
                {
                    string[] _value = value.Split(':');
                    // Any other number of parts leaves value unchanged for the hex parse below.
                    if (_value.Length == 3)
                    {
                        int r = int.Parse(_value[0]);
                        string sr = r.ToString("X2");
                        int s = int.Parse(_value[1]);
                        string ss = s.ToString("X2");
                        int t = int.Parse(_value[2]);
                        string st = t.ToString("X2");

                        value = sr + ss + st;
                    }
                }
                catch (Exception ex)
                {
                }

                try
                {
                    color = System.Drawing.Color.FromArgb(int.Parse(value, System.Globalization.NumberStyles.HexNumber));
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // Reached only for null, for which ParseColorNum also returns Color.Empty.
                color = ParseColorNum(value);
            }

            return color;
        }

        /// <summary>
        /// Reads "r:g:b", spaces allowed around parts, into a colour with alpha 0; parts beyond the
        /// third are ignored, and a component that is not a number or lies outside 0–255 makes
        /// FromArgb throw, giving Color.Empty.
        /// </summary>
        private System.Drawing.Color ParseColorNum(string value)
        {
            System.Drawing.Color color = System.Drawing.Color.Empty;

            if (value != null)
            {
                string[] _value = value.Split(':');
                if (_value.Length >= 3)
                {
                    try
                    {
                        color = System.Drawing.Color.FromArgb(0, int.Parse(_value[0].Trim()), int.Parse(_value[1].Trim()), int.Parse(_value[2].Trim()));
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return color;
        }

        /// <summary>
        /// Sheet number from the settings; anything below 1, including an empty or unparsable
        /// entry, gives 1 with false.
        /// </summary>
        public bool Sheet(out int value)
        {
            bool parse = ParseInt(_vSettings, "Sheet", out value);
            if (value < 1)
            {
                value = 1;
                parse = false;
            }

            return parse;
        }

        public bool SheetPrintAreaRangeA(out string value)
        {
            return ParseString(_vSettings, "SheetPrintAreaRangeA", out value);
        }

        public bool SheetPrintAreaRangeB(out string value)
        {
            return ParseString(_vSettings, "SheetPrintAreaRangeB", out value);
        }

        public bool SheetPage(out bool value)
        {
            return ParseBool(_vSettings, "SheetPage", out value);
        }

        public bool SheetPageCell(out string value)
        {
            return ParseString(_vSettings, "SheetPageCell", out value);
        }

        public bool SheetPageFormat(out string value)
        {
            return ParseString(_vSettings, "SheetPageFormat", out value);
        }


        /// <summary>
        /// These setters change _vSettings only; SettingsWriteSave writes them to the file.
        /// </summary>
        public void Sheet(int value)
        {
            _vSettings["Sheet"] = value.ToString();
        }

        public void SheetPrintAreaRangeA(string value)
        {
            _vSettings["SheetPrintAreaRangeA"] = value;
        }

        public void SheetPrintAreaRangeB(string value)
        {
            _vSettings["SheetPrintAreaRangeB"] = value;
        }

        /// <summary>
        /// Stores the three PDF settings and returns true when any differs from the stored text;
        /// null and "" count as different.
        /// </summary>
        public bool SheetPrintPDF(string i, string v, string v_none)
        {
            bool sheetPrint = false;

            if ((string)_vSettings["SheetPrintPDF"] != i)
            {
                sheetPrint = true;
            }
            _vSettings["SheetPrintPDF"] = i;

            if ((string)_vSettings["SheetPrintPDF_Name"] != v)
            {
                sheetPrint = true;
            }
            _vSettings["SheetPrintPDF_Name"] = v;

            if ((string)_vSettings["SheetPrintPDF_NameNone"] != v_none)
            {
                sheetPrint = true;
            }
            _vSettings["SheetPrintPDF_NameNone"] = v_none;

            return sheetPrint;
        }

        /// <summary>
        /// Copies only the three page-number entries from v into the sheet-level settings and
        /// ignores the rest of v.
        /// </summary>
        public void SheetPage(Hashtable v)
        {
            SettingsCopy(v, new List<string>() { "SheetPage", "SheetPageCell", "SheetPageFormat" });
        }

        /// <summary>
        /// Stores a column's style and saves it: v, or a new table, gets key, name and type, plus
        /// CellName and CellType when name is non-empty, then every entry of v is merged into
        /// _vSettings[name] and written. Because the merge copies all entries, the CellName and
        /// CellType from v overwrite the stored ones.
        /// </summary>
        public void Style(string key, string name, string type, string cell, Hashtable v)
        {
            if (v == null)
            {
                v = new Hashtable();
            }
            v["key"] = key;
            v["name"] = name;
            v["type"] = type;

            if ((name != null) && (name != ""))
            {
                v["CellName"] = cell;
                v["CellType"] = type;
            }
            SettingsStyleCopy(name, v, null);
            // Opens, writes and saves the data file's config; if it cannot be opened the change
            // stays in memory only.
            SettingsStyleWriteSave(name, type);
        }

        /// <summary>
        /// Assigns cell to column name, or clears it when cell is empty, and returns the cell or
        /// _DEF_CELL_NONE. Only name and CellName are merged into the column table. The file entry
        /// is written only when a configuration is already open and is not saved here, so a writer
        /// has to be opened before and saved afterwards for it to persist.
        /// </summary>
        public string StyleCellName(string name, string cell)
        {
            string cell_name = mainConfig._DEF_CELL_NONE;
            Hashtable v = new Hashtable();
            v["name"] = name;
            v["CellName"] = "";
            if ((name != null) && (name != ""))
            {
                if ((cell != null) && (cell != ""))
                {
                    v["CellName"] = cell;
                    cell_name = cell;
                }
            }
            SettingsStyleCopy(name, v, new List<string> { "name", "CellName" });
            // Stored under "cell_name_" + name, the same file key that SettingsStyle uses for
            // CellName.
            ConfigWriter(name, "cell_name", (string)v["CellName"]);

            return cell_name;
        }

        /// <summary>
        /// The Style* getters read the constructor's table using the in-memory keys of _KeysStyle;
        /// each returns false when its entry is missing, empty or unparsable.
        /// </summary>
        public bool StyleFontName(out string value)
        {
            return ParseString(_vSettingsStyle, "FontName", out value);
        }

        public bool StyleFontSize(out float value)
        {
            return ParseFloat(_vSettingsStyle, "FontSize", out value);
        }

        public bool StyleFontBold(out bool value)
        {
            return ParseBool(_vSettingsStyle, "FontBold", out value);
        }

        public bool StyleFontItalic(out bool value)
        {
            return ParseBool(_vSettingsStyle, "FontItalic", out value);
        }

        public bool StyleFontStrike(out bool value)
        {
            return ParseBool(_vSettingsStyle, "FontStrike", out value);
        }

        public bool StyleFontUnderLine(out string value)
        {
            return ParseString(_vSettingsStyle, "FontUnderLine", out value);
        }
        /// <summary>
        /// The underline helpers compare the stored text exactly with one option name each; a
        /// missing or different value gives false.
        /// </summary>
        public bool StyleFontUnderLine_Single()
        {
            string _value = "";
            bool match = StyleFontUnderLine(out _value);
            if (_value == "下線")
            {
                match = true;
            }
            else
            {
                match = false;
            }

            return match;
        }
        public bool StyleFontUnderLine_Double()
        {
            string _value = "";
            bool match = StyleFontUnderLine(out _value);
            if (_value == "二重下線")
            {
                match = true;
            }
            else
            {
                match = false;
            }

            return match;
        }
        public bool StyleFontUnderLine_SingleAccounting()
        {
            string _value = "";
            bool match = StyleFontUnderLine(out _value);
            if (_value == "下線（会計）")
            {
                match = true;
            }
            else
            {
                match = false;
            }

            return match;
        }
        public bool StyleFontUnderLine_DoubleAccounting()
        {
            string _value = "";
            bool match = StyleFontUnderLine(out _value);
            if (_value == "二重下線（会計）")
            {
                match = true;
            }
            else
            {
                match = false;
            }

            return match;
        }

        public bool StyleFontSuperscript(out bool value)
        {
            return ParseBool(_vSettingsStyle, "FontSuperscript", out value);
        }

        public bool StyleFontSubscript(out bool value)
        {
            return ParseBool(_vSettingsStyle, "FontSubscript", out value);
        }

        public bool StyleFontFill(out System.Drawing.Color value)
        {
            return ParseColor(_vSettingsStyle, "FontFill", out value);
        }

        public bool StyleFontColor(out System.Drawing.Color value)
        {
            return ParseColor(_vSettingsStyle, "FontColor", out value);
        }


        public bool StylePositionVerticalAlignment(out string value)
        {
            return ParseString(_vSettingsStyle, "PositionVerticalAlignment", out value);
        }
        /// <summary>
        /// The alignment helpers compare lowercased text, so "Top" and "top" both match.
        /// </summary>
        public bool StylePositionVerticalAlignment_Top()
        {
            string _value = "";
            bool _valid = StylePositionVerticalAlignment(out _value);
            if (_value.ToLower() == "top")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StylePositionVerticalAlignment_Center()
        {
            string _value = "";
            bool _valid = StylePositionVerticalAlignment(out _value);
            if (_value.ToLower() == "center")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StylePositionVerticalAlignment_Bottom()
        {
            string _value = "";
            bool _valid = StylePositionVerticalAlignment(out _value);
            if (_value.ToLower() == "bottom")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StylePositionVerticalAlignment_Distributed()
        {
            string _value = "";
            bool _valid = StylePositionVerticalAlignment(out _value);
            if (_value.ToLower() == "distributed")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }

        public bool StylePositionHorizontalAlignment(out string value)
        {
            return ParseString(_vSettingsStyle, "PositionHorizontalAlignment", out value);
        }
        public bool StylePositionHorizontalAlignment_Left()
        {
            string _value = "";
            bool _valid = StylePositionHorizontalAlignment(out _value);
            if (_value.ToLower() == "left")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StylePositionHorizontalAlignment_Center()
        {
            string _value = "";
            bool _valid = StylePositionHorizontalAlignment(out _value);
            if (_value.ToLower() == "center")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StylePositionHorizontalAlignment_Right()
        {
            string _value = "";
            bool _valid = StylePositionHorizontalAlignment(out _value);
            if (_value.ToLower() == "right")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StylePositionHorizontalAlignment_Distributed()
        {
            string _value = "";
            bool _valid = StylePositionHorizontalAlignment(out _value);
            if (_value.ToLower() == "distributed")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }

        /// <summary>
        /// "PositionShrinkToFit" is not among the keys _KeysStyle lists, so SettingsStyle neither
        /// reads nor writes it; this getter sees only what the table already holds.
        /// </summary>
        public bool StylePositionShrinkToFit(out bool value)
        {
            return ParseBool(_vSettingsStyle, "PositionShrinkToFit", out value);
        }

        public bool StylePositionWrapText(out bool value)
        {
            return ParseBool(_vSettingsStyle, "PositionWrapText", out value);
        }

        /// <summary>
        /// The indent must lie in 0–250; values outside give 0 and false.
        /// </summary>
        public bool StylePositionIndent(out int value)
        {
            bool parse = ParseInt(_vSettingsStyle, "PositionIndent", out value);
            if ((value < 0) || (value > 250))
            {
                value = 0;
                parse = false;
            }

            return parse;
        }


        public bool StyleProtectionLocked(out bool value)
        {
            return ParseBool(_vSettingsStyle, "ProtectionLocked", out value);
        }

        public bool StyleProtectionHidden(out bool value)
        {
            return ParseBool(_vSettingsStyle, "ProtectionHidden", out value);
        }


        public bool StyleFormatType(out string value)
        {
            return ParseString(_vSettingsStyle, "FormatType", out value);
        }
        /// <summary>
        /// The format-type helpers compare the stored text exactly; an empty or missing value
        /// matches none of them.
        /// </summary>
        public bool StyleFormatTypeDefault()
        {
            string _value = "";
            bool _valid = StyleFormatType(out _value);
            if (_value == "標準")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StyleFormatTypeString()
        {
            string _value = "";
            bool _valid = StyleFormatType(out _value);
            if (_value == "文字列")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        /// <summary>
        /// Four option names count as date or time formats here.
        /// </summary>
        public bool StyleFormatTypeStringDateTime()
        {
            string _value = "";
            bool _valid = StyleFormatType(out _value);
            if ((_value == "日付") || (_value == "時刻") || (_value == "ユーザー定義(日付)") || (_value == "ユーザー定義(時刻)"))
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StyleFormatTypeStringNumber()
        {
            string _value = "";
            bool _valid = StyleFormatType(out _value);
            if ((_value == "ユーザー定義(数値)"))
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StyleFormatTypeBool()
        {
            string _value = "";
            bool _valid = StyleFormatType(out _value);
            if (_value == "BOOL")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }


        public bool StyleNumberFormat(out string value)
        {
            return ParseString(_vSettingsStyle, "NumberFormat", out value);
        }

        /// <summary>
        /// A negative list index gives 0 and false.
        /// </summary>
        public bool StyleNumberFormatList(out int value)
        {
            bool parse = ParseInt(_vSettingsStyle, "NumberFormatList", out value);
            if (value < 0)
            {
                value = 0;
                parse = false;
            }

            return parse;
        }

        public bool StyleNumberFormatDelimiter(out bool value)
        {
            return ParseBool(_vSettingsStyle, "NumberFormatDelimiter", out value);
        }

        /// <summary>
        /// The digit count must lie in 0–30; values outside give 0 and false.
        /// </summary>
        public bool StyleNumberFormatDecimalDigit(out int value)
        {
            bool parse = ParseInt(_vSettingsStyle, "NumberFormatDecimalDigit", out value);
            if ((value < 0) || (value > 30))
            {
                value = 0;
                parse = false;
            }

            return parse;
        }



        /// <summary>
        /// Conversion flags are "0"/"1" text read through ParseBool.
        /// </summary>
        public bool StyleTextCnvTypeComma(out bool value)
        {
            return ParseBool(_vSettingsStyle, "TextCnvTypeComma", out value);
        }

        public bool StyleTextCnvTypeLF(out bool value)
        {
            return ParseBool(_vSettingsStyle, "TextCnvTypeLF", out value);
        }

        public bool StyleTextCnv(out string value)
        {
            return ParseString(_vSettingsStyle, "TextCnv", out value);
        }


        /// <summary>
        /// On and off display texts are returned as stored, without trimming.
        /// </summary>
        public bool StyleSelectOn(out string value)
        {
            return ParseString(_vSettingsStyle, "SelectOn", out value);
        }

        public bool StyleSelectOff(out string value)
        {
            return ParseString(_vSettingsStyle, "SelectOff", out value);
        }


        public bool StyleColor(out string value)
        {
            return ParseString(_vSettingsStyle, "Color", out value);
        }

        /// <summary>
        /// Tests whether the colour mode is "fill", ignoring case, and separately parses v with
        /// ParseColor; value is set even when the mode does not match.
        /// </summary>
        public bool StyleColorFill(string v, out System.Drawing.Color value)
        {
            string _value = "";
            bool _valid = StyleColor(out _value);
            if (_value.ToLower() == "fill")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            value = ParseColor(v);
            return _valid;
        }

        public bool StyleColorFont(string v, out System.Drawing.Color value)
        {
            string _value = "";
            bool _valid = StyleColor(out _value);
            if (_value.ToLower() == "font")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            value = ParseColor(v);
            return _valid;
        }

        public bool StyleImageSizeA(out string value)
        {
            return ParseString(_vSettingsStyle, "ImageSizeA", out value);
        }
        /// <summary>
        /// The size-mode helpers compare lowercased text.
        /// </summary>
        public bool StyleImageSizeA_C()
        {
            string _value = "";
            bool _valid = StyleImageSizeA(out _value);
            if (_value.ToLower() == "c")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StyleImageSizeA_A()
        {
            string _value = "";
            bool _valid = StyleImageSizeA(out _value);
            if (_value.ToLower() == "a")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StyleImageSizeA_AW()
        {
            string _value = "";
            bool _valid = StyleImageSizeA(out _value);
            if (_value.ToLower() == "aw")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StyleImageSizeA_AH()
        {
            string _value = "";
            bool _valid = StyleImageSizeA(out _value);
            if (_value.ToLower() == "ah")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }

        /// <summary>
        /// Negative widths, heights and padding give 0 and false.
        /// </summary>
        public bool StyleImageSizeW(out int value)
        {
            bool parse = ParseInt(_vSettingsStyle, "ImageSizeW", out value);
            if (value < 0)
            {
                value = 0;
                parse = false;
            }

            return parse;
        }

        public bool StyleImageSizeH(out int value)
        {
            bool parse = ParseInt(_vSettingsStyle, "ImageSizeH", out value);
            if (value < 0)
            {
                value = 0;
                parse = false;
            }

            return parse;
        }


        public bool StyleImagePadding(out int value)
        {
            bool parse = ParseInt(_vSettingsStyle, "ImagePadding", out value);
            if (value < 0)
            {
                value = 0;
                parse = false;
            }

            return parse;
        }

        public bool StyleImageResize(out bool value)
        {
            return ParseBool(_vSettingsStyle, "ImageResize", out value);
        }

        public bool StyleImageEditAs(out string value)
        {
            return ParseString(_vSettingsStyle, "ImageEditAs", out value);
        }
        /// <summary>
        /// The placement helpers compare lowercased text, so "OneCell" matches "onecell".
        /// </summary>
        public bool StyleImageEditAs_OneCell()
        {
            string _value = "";
            bool _valid = StyleImageEditAs(out _value);
            if (_value.ToLower() == "onecell")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StyleImageEditAs_TwoCell()
        {
            string _value = "";
            bool _valid = StyleImageEditAs(out _value);
            if (_value.ToLower() == "twocell")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }
        public bool StyleImageEditAs_Absolute()
        {
            string _value = "";
            bool _valid = StyleImageEditAs(out _value);
            if (_value.ToLower() == "absolute")
            {
                _valid = true;
            }
            else
            {
                _valid = false;
            }

            return _valid;
        }

        public bool StyleImagePrint(out bool value)
        {
            return ParseBool(_vSettingsStyle, "ImagePrint", out value);
        }

        public bool StyleImageLock(out bool value)
        {
            return ParseBool(_vSettingsStyle, "ImageLock", out value);
        }


        public string StyleDataImgSrc(string name, string uid)
        {
            return StyleDataImgSrc(name, uid, null);
        }
        /// <summary>
        /// Reads or stores an image path for column name and record uid under the file key
        /// "cell_data_img_src_" + name + "_" + uid. Without fname the text is read from the
        /// configuration already open. With fname, a missing file stores ""; an existing file whose
        /// first folder below the image root equals uid is stored relative, starting with "\", and
        /// other files keep their full path. The store goes through ConfigWrite, which opens its
        /// own writer and closes it, so _oConfig is null afterwards.
        /// </summary>
        public string StyleDataImgSrc(string name, string uid, string fname)
        {
            string cname = "cell_data_img_src_" + name + "_" + uid;
            if (fname == null)
            {
                fname = ConfigReader(cname);
            }
            else
            {
                if (File.Exists(fname))
                {
                    StringBuilder sb = new StringBuilder();
                    // The depth of the image root gives the index of the folder just below it: for
                    // root "C:\img" (two parts) and "C:\img\U1\a.jpg", index 2 is "U1", so with
                    // uid "U1" the result is "\U1\a.jpg".
                    string[] sd = _o.GetOpenIMG().Split('\\');
                    int _i = sd.Length;
                    string[] vs = fname.Split('\\');
                    string _up = _i < vs.Length ? vs[_i] : "";
                    if (uid == _up)
                    {
                        for (int i = _i; i < vs.Length; i++)
                        {
                            if (sb.Length == 0)
                            {
                                sb.Append(@"\");
                            }
                            sb.Append(vs[i] + @"\");
                        }
                        // Drops the backslash added after the last part.
                        sb.Remove(sb.Length - 1, 1);

                        fname = sb.ToString();
                    }
                }
                else
                {
                    fname = "";
                }
                ConfigWrite(cname, fname);
            }

            return fname;
        }

        /// <summary>
        /// Returns the style table's "type", or "" when there is no table or no entry.
        /// </summary>
        public string StyleType()
        {
            string type = "";
            if (_vSettingsStyle != null)
            {
                if (_vSettingsStyle.Contains("type"))
                {
                    type = (string)_vSettingsStyle["type"];
                }
            }

            return type;
        }
        /// <summary>
        /// These tests compare "type" exactly with the base names, so a prefixed type such as
        /// "system.日付型" matches none of them.
        /// </summary>
        public bool StyleTypeConvertDateTime()
        {
            bool date = false;
            string type = StyleType();
            if ((type == _DEF_CSV_HEADER_TYPE_DATETIME) || (type == _DEF_CSV_HEADER_TYPE_DATE) || (type == _DEF_CSV_HEADER_TYPE_TIME))
            {
                date = true;
            }

            return date;
        }
        /// <summary>
        /// Integer and long count as whole-number types here.
        /// </summary>
        public bool StyleTypeConvertNumber()
        {
            bool number = false;
            string type = StyleType();
            if ((type == _DEF_CSV_HEADER_TYPE_INT) || (type == _DEF_CSV_HEADER_TYPE_LONG))
            {
                number = true;
            }

            return number;
        }
        /// <summary>
        /// Only the real type counts as decimal.
        /// </summary>
        public bool StyleTypeConvertNumberDecimal()
        {
            bool number = false;
            string type = StyleType();
            if (type == _DEF_CSV_HEADER_TYPE_DOUBLE)
            {
                number = true;
            }

            return number;
        }
        #endregion
    }
}
