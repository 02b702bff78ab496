using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using C1.Win.C1SuperTooltip;
using System.Runtime.InteropServices;

using Microsoft.VisualBasic;

namespace Report
{
    public class main
    {
        public const string _DEV_PDF_FNAME_COMBINE = "@.pdf";
        public const string _DEV_PDF_FNAME_DIR     = "[主キー].pdf";

        #region [DPI：DPI指定でスケールに合わせる為の処理 --- Version 1.0.0.0 (2018.02.23)]
        public float dpi                           = 96.0f;

        public float dpiX                          = 96.0f;
        public float dpiY                          = 96.0f;

        public float dpiXScale                     = 96.0f;
        public float dpiYScale                     = 96.0f;

        public bool _DEF_DATASORT_AUTO             = true;

        /// <summary>
        /// DPIスケールチェック
        /// </summary>
        public bool DPI()
        {
            if (dpi != dpiX || dpi != dpiY) return (true);
            return (false);
        }

        /// <summary>
        /// フォームDPI値の設定
        /// システムがフォームDPI設定と異なった場合の、座標スケール補正
        /// </summary>
        /// <param name="x">DPI-X</param>
        /// <param name="y">DPI-Y</param>
        public void SetDPI(float x,float y)
        {
            dpiX=x;
            dpiY=y;
            
            dpiXScale=dpiX/dpi;
            dpiYScale=dpiY/dpi;
        }

        /// <summary>
        /// ピクセル値X
        /// </summary>
        /// <param name="v">ピクセル値</param>
        /// <returns></returns>
        public int GetDPIXScale(int v)
        {
            if (DPI()) return ((int)Math.Floor(v*dpiXScale));
            return (v);
        }

        /// <summary>
        /// ピクセル値Y
        /// </summary>
        /// <param name="v">ピクセル値</param>
        /// <returns></returns>
        public int GetDPIYScale(int v)
        {
            if (DPI()) return ((int)Math.Floor(v*dpiYScale));
            return (v);
        }

        /// <summary>
        /// ピクチャボックス
        /// </summary>
        /// <param name="px"></param>
        /// <param name="o"></param>
        public void PictureBox(int px,System.Windows.Forms.PictureBox o)
        {
            if (DPI()) o.Size=new Size(GetDPIXScale(px),GetDPIYScale(px));
        }

        /// <summary>
        /// ラジオボタン
        /// </summary>
        /// <param name="px"></param>
        /// <param name="o"></param>
        public void RadioButton(int px,System.Windows.Forms.RadioButton o)
        {
            if (DPI()) o.Size=new Size(GetDPIXScale(px),GetDPIYScale(px));
        }
        #endregion

        #region [PC-Mapping ActiveX --- Version 1.0.0.0 (2018.02.23)]
        private LorralinPcmAx _oLorralinPcmAx=null;
        public LorralinPcmAx LorralinPcmAx()
        {
            return (_oLorralinPcmAx);
        }
        #endregion

        #region [ログファイル：デバック用ログファイル --- Version 1.0.0.0 (2018.02.23)]
        private mainLog _oLog=null;
        #endregion

        #region [設定ファイル：実行ファイル毎、ユーザフォルダの中に設定ファイルを作る。setting.xml --- Version 1.0.0.0 (2018.02.23)]
        private mainConfig _oConfig=null;
        #endregion

        #region [読み込みファイル：実行ファイルフォルダの中に読み込みファイルがある場合は、ユーザフォルダにある設定ファイルは無視する。setting.xml --- Version 1.0.0.0 (2018.02.23)]
        private main_config _oConfigSettings=null;
        #endregion

        #region [起動時設定：引数で指定された起動時設定 --- Version 1.0.0.0 (2018.02.23)]
        private main_config_args _oConfigArgs=null;
        #endregion

        #region [...]
        #region main
        private string _vExe       ="";
        private string _vExePath   ="";
        private string _vExeConfig ="";
        private string _vExeConfigPath="";

        private bool _vSysLog=false;
        private bool _vSysExcelImageInfo=false;

        private bool _vFunctionDatabase=false;
        private bool _vFunctionLorralinPcm=false;

        private bool _vDataType=false;
        private bool _vDlgType=true;

        private double _vExcelDefaultRowHeight=0;
        private int _vExcelConvertCellValue=0;
        private string _vSupportLink="";
        
        public main(string exe,string[] args)
        {
            _oLog=new mainLog();

            _vExe      =exe;
            _vExePath  =Path.GetDirectoryName(_vExe);
            _vExeConfig=_vExe;
            _vExeConfigPath=_vExePath;

            if (!File.Exists(_vExe+".current")) {
                _vExeConfigPath=System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)+"\\LORRALIN\\"+Path.GetFileNameWithoutExtension(_vExe);
                if (!Directory.Exists(_vExeConfigPath)) Directory.CreateDirectory(_vExeConfigPath);
                _vExeConfig=_vExeConfigPath+"\\"+Path.GetFileName(_vExe);
            }

            _oConfig=new mainConfig(this);

            _oConfigSettings=new main_config(this);
            _oConfigSettings.Read();

            if (GetSysLog()) _oLog.ModeWrite(GetExeConfig());

            _oConfigArgs=new main_config_args(this);
            _oConfigArgs.Args(args);

            if (GetOpenCSV_ImgN()<0) SetOpenCSV_ImgN(0);

            if (ExistsOpenCSV()&&ExistsOpenXLS()) ConfigRead();

            SaveType();

            //出力先ファイルが指定されていない場合には、ファイル名を補う
            string rn="@";
            if (Path.GetFileName(exe).ToLower()==("DekachoReport.exe").ToLower()) rn="出簡調";
            //出力先フォルダの指定がない場合には、同じフォルダに出力先を指定する
            //出簡調の動作に合わせて、出力先(DEF:***CONFIGPATH*/出力/@.xlsx）
            bool SaveDir=false;
            if (_vSaveDir=="") {
                SetSaveDir(GetExeConfigPath()+"\\出力");
                SaveDir=true;
            }
            if (_vSaveFile=="") SetSaveFile(GetExeConfigPath()+"\\出力\\"+rn+".xlsx");
            if (SaveDir) if (!Directory.Exists(_vSaveDir)) Directory.CreateDirectory(_vSaveDir);

            if (_vOpenDatabase == null)  _vOpenDatabase=new Hashtable();
            //使用可能な環境下であれば、PCmapping環境を読み込む
            if (GetFunctionLorralinPcm()) {
                _oLorralinPcmAx=new LorralinPcmAx(GetExeConfigPath());
                if (_oLorralinPcmAx!=null) {
                    if (!(_oLorralinPcmAx.Lic())) {
                        SysLog("PC-Mapping ActiveX は無効です（ *.pcm プロジェクトを読み込むことはできません）");
                    }
                }
            }
        }
        private string Fname(string v,string def)
        {
            string Def=def.Trim();
            if (v!=null) {
                bool flag=true;
                if (v.IndexOfAny(Path.GetInvalidFileNameChars())>=0) flag=false;
                if (flag) Def=v;
            }
            return (Def);
        }
        public void SaveType()
        {
            if (GetSaveType()==(int)Save_Type.Files)
                SetSave(GetSaveDir());
            else
                SetSave(GetSaveFile());
        }
        public void SysLog(string msg)
        {
            if (msg!=null) {
                if (msg.Trim()!="") {
                    if (msg.IndexOf('\n')>0) {
                        string[] lines=msg.Split(new char[]{'\n'});
                        for (int n=0;n<lines.Length;n++) {
                            if (lines[n].Trim()!="") _oLog.Msg(lines[n]);
                        }
                    } else {
                        _oLog.Msg(msg);
                    }
                    _oLog.Save();
                }
            }
        }
        //---------------------------------------------
        public bool GetSysLog()
        {
            return (_vSysLog);
        }
        public bool SetSysLog(bool v)
        {
            _vSysLog=v;
            return (_vSysLog);
        }
        public bool GetSysExcelImageInfo()
        {
            return (_vSysExcelImageInfo);
        }
        public bool SetSysExcelImageInfo(bool v)
        {
            _vSysExcelImageInfo=v;
            return (_vSysExcelImageInfo);
        }
        public bool GetFunctionDatabase()
        {
            return (_vFunctionDatabase);
        }
        public bool SetFunctionDatabase(bool v)
        {
            _vFunctionDatabase=v;
            return (_vFunctionDatabase);
        }
        public bool GetFunctionLorralinPcm()
        {
            return (_vFunctionLorralinPcm);
        }
        public bool SetFunctionLorralinPcm(bool v)
        {
            _vFunctionLorralinPcm=v;
            return (_vFunctionLorralinPcm);
        }
        public bool GetDataType()
        {
            return (_vDataType);
        }
        public bool SetDataType(bool v)
        {
            _vDataType=v;
            return (_vDataType);
        }
        public bool GetDlgType()
        {
            return (_vDlgType);
        }
        public bool SetDlgType(bool v)
        {
            _vDlgType=v;
            return (_vDlgType);
        }
        public double GetExcelDefaultRowHeight()
        {
            return (_vExcelDefaultRowHeight);
        }
        public double SetExcelDefaultRowHeight(double v)
        {
            _vExcelDefaultRowHeight=v;
            return (_vExcelDefaultRowHeight);
        }
        public int GetExcelConvertCellValue()
        {
            return (_vExcelConvertCellValue);
        }
        public int SetExcelConvertCellValue(int v)
        {
            _vExcelConvertCellValue=v;
            return (_vExcelConvertCellValue);
        }
        public string GetSupportLink()
        {
            return (_vSupportLink);
        }
        public string SetSupportLink(string v)
        {
            _vSupportLink=v;
            return (_vSupportLink);
        }
        public string GetExe()
        {
            return (_vExe);
        }
        public string GetExePath()
        {
            return (_vExePath);
        }
        public string GetExeConfig()
        {
            return (_vExeConfig);
        }
        public string GetExeConfigPath()
        {
            return (_vExeConfigPath);
        }
        private string _vOpenXLS="";
        private bool _vOpenXLS_CellStyle=true;
        private int _vOpenXLS_Sheet=1;
        private string[] _vOpenXLS_Sheets=null;
        //------------------------------
        private string _vOpenCSV="";
        private string _vOpenCSVDef="";
        private string _vOpenCSV_Code="Shift_JIS";
        private int _vOpenCSV_Format=0; //0:(default)(default.list),1:(default.csv),2:(default.list)
        private int _vOpenCSV_ImgN=0;
        private bool _vOpenCSV_ImgSrc=false;
        private bool _vOpenCSV_Sort=false;
        private bool _vOpenCSV_Rule=true;
        //------------------------------
        private Hashtable _vOpenDatabase=null;
        //-----------------------------
        private string _vOpenIMG="";
        //------------------------------
        private int _vSaveType=0;
        private string _vSaveDir="";
        private string _vSaveFile="";
        private int _vSaveFilePDF=0;
        private string _vSaveFilePDF_Fname="";
        private string _vSave="";
        private string _vSaveRangeA="A1";
        private string _vSaveRangeB="";

        public string GetOpenXLS()
        {
            return (_vOpenXLS);
        }
        public string SetOpenXLS(string v)
        {
            _vOpenXLS=v.Trim();
            return (_vOpenXLS);
        }
        public bool ExistsOpenXLS()
        {
            if (_vOpenXLS!="") if (File.Exists(_vOpenXLS)) return (true);
            return (false);
        }
        public bool GetOpenXLS_CellStyle()
        {
            return (_vOpenXLS_CellStyle);
        }
        public bool SetOpenXLS_CellStyle(bool v)
        {
            _vOpenXLS_CellStyle=v;
            return (_vOpenXLS_CellStyle);
        }
        public int GetOpenXLS_Sheet()
        {
            return (_vOpenXLS_Sheet);
        }
        public int SetOpenXLS_Sheet(int v)
        {
            _vOpenXLS_Sheet=v;
            return (_vOpenXLS_Sheet);
        }
        public string[] GetOpenXLS_Sheets()
        {
            return (_vOpenXLS_Sheets);
        }
        public string[] SetOpenXLS_Sheets(string[] v)
        {
            _vOpenXLS_Sheets=v;
            return (_vOpenXLS_Sheets);
        }

        public string GetOpenCSV()
        {
            return (_vOpenCSV);
        }
        public string SetOpenCSV(string v)
        {
            _vOpenCSV=v.Trim();
            return (SetOpenCSVDef(_vOpenCSV));
        }
        public bool ExistsOpenCSV()
        {
            if (_vOpenCSV!="") if (File.Exists(_vOpenCSV)) return (true);
            return (false);
        }
        public string GetOpenCSVDef()
        {
            return (_vOpenCSVDef);
        }
        private string SetOpenCSVDef(string v)
        {
            _vOpenCSVDef=v.Trim()+".def";
            return (_vOpenCSVDef);
        }
        public bool ExistsOpenCSVDef()
        {
            if (_vOpenCSVDef!="") if (File.Exists(_vOpenCSVDef)) return (true);
            return (false);
        }
        public string GetOpenCSV_Code()
        {
            return (_vOpenCSV_Code);
        }
        public string SetOpenCSV_Code(string v)
        {
            _vOpenCSV_Code=v.Trim();
            return (_vOpenCSV_Code);
        }
        public int GetOpenCSV_Format()
        {
            return (_vOpenCSV_Format);
        }
        public int SetOpenCSV_Format(int v)
        {
            _vOpenCSV_Format=v;
            if (v==0) _vOpenCSV_Rule=false;
            return (_vOpenCSV_Format);
        }
        public int GetOpenCSV_ImgN()
        {
            return (_vOpenCSV_ImgN);
        }
        public int SetOpenCSV_ImgN(int v)
        {
            _vOpenCSV_ImgN=v;
            return (_vOpenCSV_ImgN);
        }
        public bool GetOpenCSV_ImgSrc()
        {
            return (_vOpenCSV_ImgSrc);
        }
        public bool SetOpenCSV_ImgSrc(bool v)
        {
            _vOpenCSV_ImgSrc=v;
            return (_vOpenCSV_ImgSrc);
        }
        public bool GetOpenCSV_Sort()
        {
            return (_vOpenCSV_Sort);
        }
        public bool SetOpenCSV_Sort(bool v)
        {
            _vOpenCSV_Sort=v;
            return (_vOpenCSV_Sort);
        }
        public Hashtable GetOpenDatabase()
        {
            return (GetOpenDatabaseProc());
        }
        public void SetOpenDatabase(Hashtable v)
        {
            _vOpenDatabase=v;
        }
        private Hashtable GetOpenDatabaseProc()
        {
            if (_oLorralinPcmAx!=null&&_oLorralinPcmAx.Lic()) {
                _vOpenDatabase["_LorralinPcmAx"]=_oLorralinPcmAx;
            } else {
                _vOpenDatabase["_LorralinPcmAx"]=null;
            }
            return (_vOpenDatabase);
        }

        public bool OpenProcCSV()
        {
            bool result=false;
            string ext=Path.GetExtension(GetOpenCSV()).ToLower();
            if (ext==".csv") result=true;
            return (result);
        }
        public bool OpenProcDatabaseSQL()
        {
            bool result=false;
            string ext=Path.GetExtension(GetOpenCSV()).ToLower();
            if (ext==".sql") result=true;
            return (result);
        }
        public bool OpenProcDatabaseAccessMDB()
        {
            bool result=false;
            string ext=Path.GetExtension(GetOpenCSV()).ToLower();
            if (ext==".mdb") result=true;
            return (result);
        }
        public bool OpenProcDatabaseAccessACCDB()
        {
            bool result=false;
            string ext=Path.GetExtension(GetOpenCSV()).ToLower();
            if (ext==".accdb") result=true;
            return (result);
        }
        public bool OpenProcLorralinPcm()
        {
            bool result=false;
            string ext=Path.GetExtension(GetOpenCSV()).ToLower();
            if (ext==".pcm") result=true;
            return (result);
        }
        public string GetOpenIMG()
        {
            return (_vOpenIMG);
        }
        public string SetOpenIMG(string v)
        {
            _vOpenIMG=v.Trim();
            return (_vOpenIMG);
        }
        public bool ExistsOpenIMG()
        {
            if (_vOpenIMG!="") if (Directory.Exists(_vOpenIMG)) return (true);
            return (false);
        }
        public bool ExistsOpenIMGInit()
        {
            bool flag=false;
            if (GetOpenCSV_ImgN()>0) {
                flag=ExistsOpenIMG();
            } else {
                if (_vOpenIMG=="") {
                    flag=true;
                } else if (Directory.Exists(_vOpenIMG)) {
                    flag=true;
                } else {
                    flag=false;
                }
            }
            return (flag);
        }
        public int GetSaveType()
        {
            return (_vSaveType);
        }
        public int SetSaveType(int v)
        {
            _vSaveType=v;
            return (_vSaveType);
        }
        public string GetSaveDir()
        {
            return (_vSaveDir);
        }
        public string SetSaveDir(string v)
        {
            _vSaveDir=v.Trim();
            return (_vSaveDir);
        }
        public string GetSaveFile()
        {
            return (_vSaveFile);
        }
        public string SetSaveFile(string v)
        {
            _vSaveFile=v.Trim();
            return (_vSaveFile);
        }
        public bool ExistsSaveDir()
        {
            bool flag=false;
            string result="";
            if (GetSaveType()==(int)Save_Type.Files)
                result=GetSaveDir();
            else
                result=Path.GetDirectoryName(GetSaveFile());
            result=result.Trim();
            if (result!="") if (Directory.Exists(result)) flag=true;
            return (flag);
        }
        public int GetSaveFilePDF()
        {
            return (_vSaveFilePDF);
        }
        public int SetSaveFilePDF(int v)
        {
            _vSaveFilePDF=v;
            return (_vSaveFilePDF);
        }
        public string GetSaveFilePDF_Fname()
        {
            return (_vSaveFilePDF_Fname);
        }
        public string SetSaveFilePDF_Fname(string v)
        {
            //ファイル名として使えない時は、[@.pdf]を使う
            _vSaveFilePDF_Fname=Fname(v,_DEV_PDF_FNAME_COMBINE);
            return (_vSaveFilePDF_Fname);
        }
        public string GetSave()
        {
            return (_vSave);
        }
        public string SetSave(string v)
        {
            _vSave=v.Trim();
            return (_vSave);
        }
        public string GetSaveRangeA()
        {
            return (_vSaveRangeA);
        }
        public string SetSaveRangeA(string v)
        {
            _vSaveRangeA=v.Trim();
            return (_vSaveRangeA);
        }
        public string GetSaveRangeB()
        {
            return (_vSaveRangeB);
        }
        public string SetSaveRangeB(string v)
        {
            _vSaveRangeB=v.Trim();
            return (_vSaveRangeB);
        }
        #endregion

        #region proc
        private string _vProc="";
        private string _vProcDataSetLog="";
        private List<int> _vProcDataRows=null;

        AppDomain _vProcMakeExtensionDomain=null;
        Interface.Excel _vProcMakeExtensionLoad=null;

        public void ProcSet_Open()
        {
            _vProc="Open";
        }
        public bool ProcModeOpen()
        {
            if (_vProc=="Open") return (true);
            return (false);
        }
        public void ProcSet_OpenExcel()
        {
            _vProc="OpenExcel";
        }
        public bool ProcModeOpenExcel()
        {
            if (_vProc=="OpenExcel") return (true);
            return (false);
        }
        public void ProcSet_Make()
        {
            _vProc="Make";
        }
        public bool ProcModeMake()
        {
            if (_vProc=="Make") return (true);
            return (false);
        }
        public void ProcSet_CellName()
        {
            if (_vProc=="") _vProc="CellName";
        }
        public bool ProcModeCellName()
        {
            if (_vProc=="CellName") return (true);
            return (false);
        }
        public void ProcSet_CellFromExcel()
        {
            _vProc="CellFromExcel";
        }
        public bool ProcModeCellFromExcel()
        {
            if (_vProc=="CellFromExcel") return (true);
            return (false);
        }

        public void Proc(bool sw)
        {
            ProcDataRows();
            if (!sw) _vProc="";
        }

        public void ProcDataRows()
        {
            _vProcDataRows=null;
        }
        public void ProcDataRows(int n)
        {
            if (_vProcDataRows==null) _vProcDataRows=new List<int>();
            _vProcDataRows.Add(n);
        }
        public bool ProcDataRowsExists()
        {
            bool flag=false;
            if (_vProcDataRows!=null) if (_vProcDataRows.Count>0) flag=true;
            return (flag);
        }
        public bool ProcDataRowsExists(int n)
        {
            bool flag=false;
            if (_vProcDataRows!=null) if (_vProcDataRows.Contains(n)) flag=true;
            return (flag);
        }
        public int ProcDataRowsCount()
        {
            int n=0;
            if (_vProcDataRows!=null) n=_vProcDataRows.Count;
            return (n);
        }
        public List<int> ProcDataRowsGet()
        {
            return (_vProcDataRows);
        }
        #endregion

        #region ConfigArgs
        public bool ConfigArgsRead()
        {
            return (_oConfigArgs.GetConfigRead());
        }

        public bool ConfigArgsReadInit()
        {
            return (_oConfigArgs.GetConfigReadInit());
        }

        public void ConfigArgsSave(bool sw)
        {
            SaveType();

            _oConfigArgs.Save(sw);
        }

        public void ShortcutCreate(string fname)
        {
            try {
                try {
                    string ext=Path.GetExtension(fname).ToLower();
                    if (ext!=".lnk") fname+=".lnk";
                } catch (Exception) {
                }

                string args=_oConfigArgs.Create(_vExeConfigPath+"\\"+Path.GetFileName(fname+".config"));
                var type=Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")); // Windows Script Host Shell Object
                var shell=Activator.CreateInstance(type);
                var sc=shell.GetType().InvokeMember("CreateShortcut",BindingFlags.InvokeMethod,null,shell,new object[]{fname});
                sc.GetType().InvokeMember("TargetPath",BindingFlags.SetProperty,null,sc,new object[]{GetExe()});
                sc.GetType().InvokeMember("Arguments",BindingFlags.SetProperty,null,sc,new object[]{args});  
                sc.GetType().InvokeMember("IconLocation",BindingFlags.SetProperty,null,sc,new object[]{GetExe()+",0"});  
                sc.GetType().InvokeMember("Save",BindingFlags.InvokeMethod,null,sc,null);  
                Marshal.FinalReleaseComObject(sc);
                Marshal.FinalReleaseComObject(shell);
            } catch (Exception) {
            }
        }
        #endregion

        #region Config - Read
        public bool ConfigRead()
        {
            bool flag=_oConfig.Read(GetOpenXLS(),GetOpenCSV_Format(),_d);
            //Read内で実施したので、セットするだけで良い
            int n=0;
            if (_oConfig.Sheet(out n)) SetOpenXLS_Sheet(n);
            string r="";
            if (_oConfig.SheetPrintAreaRangeA(out r)) SetSaveRangeA(r);
            if (_oConfig.SheetPrintAreaRangeB(out r)) SetSaveRangeB(r);
            return (flag);
        }

        public string ConfigFname()
        {
            return (_oConfig.FName());
        }
        public Hashtable ConfigGet()
        {
            return (_oConfig.Get());
        }
        public string ConfigGetTypeSrc(string name)
        {
            return (_oConfig.GetTypeSrc(name));
        }
        public Hashtable ConfigGetStyle(int key,string name,string type)
        {
            return (_oConfig.GetStyle(key,name,type));
        }
        public string ConfigGetStyleCellName(string name,bool def,out Color status)
        {
            string result=_oConfig.GetStyleCellName(name,def);
            status=ConfigGetStyleCellStatus(result);
            return (result);
        }
        public string ConfigGetStyleCellType(string name,string type)
        {
            string result=_oConfig.GetStyleCellType(name);
            if (result=="") result=type;
            return (result);
        }
        public Color ConfigGetStyleCellStatus(string cell_name)
        {
            Color color=Color.White;
            int n=_oConfig.GetStyleCellStatus(cell_name);
            if (n==-1) color=Color.Red;
            else if (n== 1) color=Color.YellowGreen;
            else if (n== 2) color=Color.PaleVioletRed;
            return (color);
        }
        public bool ConfigGetSheetPage(out string PageCell,out string PageFormat)
        {
            PageCell="";
            PageFormat="";
            //..........
            bool flag=false;
            bool Page=false;
            //..........
            if (_oConfig.SheetPage(out Page)) {
                if (Page) {
                    flag=true;
                    if (!_oConfig.SheetPageCell(out PageCell)) flag=false;
                    if (!_oConfig.SheetPageFormat(out PageFormat)) flag=false;
                }
            }
            if (!Page) {
                PageCell="";
                PageFormat="";
            }
            return (flag);
        }
        public List<int> ConfigGetSheetPrintPDF()
        {
            return (_oConfig.GetSheetPrintPDF());
        }
        public List<string> ConfigGetSheetPrintPDF_NameNone()
        {
            return (_oConfig.GetSheetPrintPDF_NameNone());
        }
        //----------------------
        public void ConfigSetSheet(int n)
        {
            //Excelの場合は1スタートで計算しています
            SetOpenXLS_Sheet(n);
            _oConfig.Sheet(n);
            _oConfig.SettingsWriteSave();
        }
        public void ConfigSetSheetPrintArea(string a,string b)
        {
            _oConfig.SheetPrintAreaRangeA(a);
            _oConfig.SheetPrintAreaRangeB(b);
            _oConfig.SettingsWriteSave();
        }
        public void ConfigSetSheetPrintPDF(string[] sheets)
        {
            //0スタート
            //1スタート
            //番号と名前をまとめて指定
            SetOpenXLS_Sheets(sheets);
            string kazu="";
            string name="";
            string none="";
            List<string> ex=_oConfig.GetSheetPrintPDF_NameNone();
            List<int> exx=new List<int>();
            //最初に設定ファイルからの記録
            for (int n=0;n<ex.Count;n++) {
                bool flag=false;
                for (int nx=0;nx<sheets.Length;nx++) {
                    if (ex[n]==sheets[nx]) {
                        flag=true;
                        exx.Add(nx);
                        break;
                    }
                }
                if (flag) {
                    if (none!="") none += "/";
                    none+=ex[n];
                }
            }
            //
            bool sw=false;
            int nm=GetOpenXLS_Sheet();
            if (sheets!=null) {
                for (int n=0;n<sheets.Length;n++) {
                    bool flag=true;
                    for (int nx=0;nx<exx.Count;nx++) {
                        if (exx[nx]==n) {
                            flag=false;
                            break;
                        }
                    }
                    if (flag) {
                        if (kazu!="") {
                            kazu += ",";
                            name += "/";
                        }
                        kazu+=(n+1).ToString();
                        name+=sheets[n];
                        if (nm==n+1) sw=true;
                    }
                }
            }
            if (!sw) {
                if (nm>0&&nm<=sheets.Length) {
                    if (kazu!="") {
                        kazu += ",";
                        name += "/";
                    }
                    kazu +=GetOpenXLS_Sheet().ToString();
                    name +=sheets[nm-1];
                }
            }
            if (_oConfig.SheetPrintPDF(kazu,name,none)) _oConfig.SettingsWriteSave();
        }
        public void ConfigSetSheetPage(Hashtable vStyle)
        {
            _oConfig.SheetPage(vStyle);
            _oConfig.SettingsWriteSave();
        }
        public void ConfigSetStyle(string cell)
        {
            ConfigSetStyle(cell,null);
        }
        public void ConfigSetStyle(string cell,Hashtable vStyle)
        {
            if (_d_Col!=null) {
                if (vStyle!=null) {
                    if (vStyle.Contains("cell_type")) _d_Col.Tag=(string)vStyle["cell_type"];
                }
                string col_n=_d_Col.Index.ToString();
                string col_name=_d_Col.Name.Trim();
                string col_tag=_d_Col.Tag.ToString();
                _oConfig.Style(col_n,col_name,col_tag,cell,vStyle);
                //Tip
                if (cell=="") cell="[未設定]";
                _d_Col.ToolTipText=cell;
            }
        }
        public string ConfigSetStyleCellName(string name,string v)
        {
            return (_oConfig.StyleCellName(name,v));
        }
        public void ConfigSetStyleDataImgSrc(string name,string uid,string fname)
        {
            _oConfig.StyleDataImgSrc(name,uid,fname);
        }

        public bool ConfigWriter()
        {
            return (_oConfig.ConfigOpenWriter());
        }
        public void ConfigWriterSave()
        {
            _oConfig.ConfigSaveClose();
        }
        public void ConfigWriterClose()
        {
            _oConfig.ConfigClose();
        }
        public bool ConfigCopy()
        {
            bool result=false;
            if (GetOpenXLS_CellStyle()) {
                DataGridViewColumn c=DataGetSelect();
                if (c!=null) result=_oConfig.Copy(c.Name);
            }
            return (result);
        }
        public bool ConfigCopyStatus()
        {
            bool result=false;
            if (GetOpenXLS_CellStyle()) {
                DataGridViewColumn c=DataGetSelect();
                if (c!=null) result=ConfigCopyStatus(c.Name);
            }
            return (result);
        }
        public bool ConfigCopyStatus(string name)
        {
            bool result=false;
            if (GetOpenXLS_CellStyle()) {
                if (name!=null) result=_oConfig.CopyStatus(name);
            }
            return (result);
        }
        public bool ConfigCopyExists()
        {
            bool result=false;
            if (GetOpenXLS_CellStyle()) result = _oConfig.CopyExists();
            return (result);
        }
        public bool ConfigPaste()
        {
            bool result=false;
            if (GetOpenXLS_CellStyle()) {
                DataGridViewColumn c=DataGetSelect();
                if (c!=null) result=_oConfig.Paste(c.Name);
            }
            return (result);
        }
        #endregion

        #region Data

        private int _vData_NCol=0;
        private int _vData_NColUID=0;
        private int _vData_NColUSER=0;
        private int _vData_NColPOSITION_TYPE=0;
        private int _vData_NColPOSITION_X=0;
        private int _vData_NColPOSITION_Y=0;
        private int _vData_NColDATETIME=0;
        private int _vData_NColImg=0;
        private List<int> _vData_NColMove=new List<int>();
        private List<int> _vData_NColRemove=new List<int>();

        private DataTable _d=null;
        private DataTable _d_Header=null;
        private DataGridViewColumn _d_Col=null;
        private DataGridViewRow _d_Row=null;

        public void DataInit()
        {
            _d=null;
            _d_Header=null;
            _d_Col=null;
            _d_Row=null;
        }

        private void DataCreate()
        {
            DataInit();
            //.................
            _d=new DataTable();
            //[項目名][型][セル名]
            _d_Header=new DataTable();
        }
        private bool DataCreate(string[] fields)
        {
            bool flag=false;

            if (fields!=null) {
                if (fields.Length>0) {
                    flag=true;
                    //.................
                    DataCreate();
                    //.................
                    _d_Header.Columns.Add("項目名");
                    _d_Header.Columns.Add("型");      
                    _d_Header.Columns.Add("セル名");   
                    //.................
                    _vData_NCol=fields.Length;
                    _vData_NColUID=-1;
                    _vData_NColUSER=-1;
                    _vData_NColPOSITION_TYPE=-1;
                    _vData_NColPOSITION_X=-1;
                    _vData_NColPOSITION_Y=-1;
                    _vData_NColDATETIME=-1;
                    _vData_NColMove.Clear();
                    _vData_NColRemove.Clear();
                    //
                    for (int n=0;n<_vData_NCol;n++) {
                        string nn=fields[n].ToLower();
                        if (_vOpenCSV_Rule) {
                            if (nn==("UID").ToLower()) {
                                //出簡調：UIDを最初>>担当者，座標系，X座標，Y座標，更新日時，[写真1～写真N]
                                _vData_NColUID=n;
                                if (!(DataSetCol("UID"))) {
                                    _vProcDataSetLog="[UID]が存在しない";
                                    flag=false;
                                }
                            } else if (nn==("担当者").ToLower()) {
                                _vData_NColUSER=n;
                            } else if (nn==("座標系").ToLower()) {
                                _vData_NColPOSITION_TYPE=n;
                            } else if (nn==("X座標").ToLower()) {
                                _vData_NColPOSITION_X=n;
                            } else if (nn==("Y座標").ToLower()) {
                                _vData_NColPOSITION_Y=n;
                            } else if (nn==("更新日時").ToLower()) {
                                _vData_NColDATETIME=n;
                            }
                        }
                    }
                    //出簡調：移動項目
                    if (_vOpenCSV_Rule) {
                        if (_vData_NColUSER>=0) _vData_NColMove.Add(_vData_NColUSER);
                        if (_vData_NColPOSITION_TYPE>=0) _vData_NColMove.Add(_vData_NColPOSITION_TYPE);
                        if (_vData_NColPOSITION_X>=0) _vData_NColMove.Add(_vData_NColPOSITION_X);
                        if (_vData_NColPOSITION_Y>=0) _vData_NColMove.Add(_vData_NColPOSITION_Y);
                        if (_vData_NColDATETIME>=0) _vData_NColMove.Add(_vData_NColDATETIME);
                    }
                    //
                    for (int n=0;n<_vData_NCol;n++) {
                        if (_vData_NColUID==n)  {
                            continue;
                        } else {
                            bool moved=false;
                            for (int nx=0;nx<_vData_NColMove.Count;nx++) {
                                if (_vData_NColMove[nx]==n) {
                                    moved=true;
                                    break;
                                }
                            }
                            if (moved) continue;
                        }
                        //-------------
                        if (!(DataSetCol(fields[n].Trim()))) {
                            flag=false;
                            break;
                        }
                    }
                    //画像数分の列を作る
                    _vData_NColImg=GetOpenCSV_ImgN();
                    for (int n=0;n<_vData_NColImg;n++) {
                        DataSetColImg(n+1);
                    }
                    //おまとめ処理（担当者，座標系，X座標，Y座標，更新日時）
                    if (_vOpenCSV_Rule) {
                        if (_vData_NColUSER>=0) DataSetCol("担当者");
                        if (_vData_NColPOSITION_TYPE>=0) DataSetCol("座標系");
                        if (_vData_NColPOSITION_X>=0) DataSetCol("X座標");
                        if (_vData_NColPOSITION_Y>=0) DataSetCol("Y座標");
                        if (_vData_NColDATETIME>=0) DataSetCol("更新日時");
                    }
                }
            }

            return (flag);
        }

        public void DataCreate(DataGridViewColumn c,DataGridViewRow r)
        {
            _d_Col=c;
            _d_Row=r;
        }

        public bool DataExists()
        {
            bool flag=false;
            if (_d_Col!=null) flag=true;
            DataCreate(null,null);
            return (flag);
        }

        public DataTable DataGet()
        {
            return(_d);
        }

        public DataTable DataGetHeader()
        {
            return(_d_Header);
        }

        public DataGridViewColumn DataGetSelect()
        {
            DataGridViewColumn result=null;
            if (_d_Col!=null) result=_d_Col;
            return (result);
        }
        //----------------------

        public bool DataSet(string[] title,Type[] type)
        {
            string[] ss=new string[title.Length];
            string[] ss1=new string[title.Length];
            string[] ss2=new string[title.Length];
            for (int n=0;n<title.Length;n++) {
                //VBA::vbBoolean    vbInteger   vbDate
                //VBA::vbByte       vbLong      vbString
                //VBA::vbCurrency   VbSingle
                //VBA::VbDouble
                ss[n]=_oConfig.TypeCreate(type[n]);
                ss1[n]="";
                ss2[n]="";
            }
            return (DataSet(title,ss,ss1,ss2,false));
        }

        public bool DataSet(string[] title,string[] type)
        {
            string[] ss1=new string[title.Length];
            string[] ss2=new string[title.Length];
            for (int n=0;n<title.Length;n++) {
                ss1[n]="";
                ss2[n]="";
            }
            return (DataSet(title,type,ss1,ss2,false));
        }

        public bool DataSet(string[] title,string[] type,string[] type_relation,string[] type_info)
        {
            return (DataSet(title,type,type_relation,type_info,true));
        }

        public bool DataSet(string[] title,string[] type,string[] type_relation,string[] type_info,bool rule)
        {
            bool flag=false;
            _vProcDataSetLog="";
            _vOpenCSV_Rule=rule;

            if (title!=null&&type!=null&&type_relation!=null&&type_info!=null) {
                int nCol=title.Length;
                if (nCol > 0) {
                    if (nCol==type.Length&&nCol==type_relation.Length&&nCol==type_info.Length) {
                        if (GetOpenCSV_Format()!=1&&GetOpenCSV_Format()!=2) SetOpenCSV_Format(1);

                        flag=DataCreate(title);

                        if (flag) {
                            mainConfig c2=new mainConfig();

                            int n=0;
                            if (_vData_NColUID>=0) n++;
                            int nc=n;

                            List<string> moveCaptions=new List<string>();
                            for (int nr=0;nr<_vData_NColMove.Count;nr++) {
                                moveCaptions.Add("");
                            }

                            for (int nx=0;nx<_vData_NCol;nx++) {
                                if (_vOpenCSV_Rule) {
                                    //--------------------------
                                    //システム上処理に誤認が起こる項目の変更（__[無効管理番号] など）
                                    //--------------------------
                                    if (title[nx].IndexOf("@@@")==0||title[nx].IndexOf("@@")==0) {
                                        bool flg=true;
                                        if (nx+1<type.Length) {
                                            if (type_info[nx]=="複数選択項目"&&type[nx+1]=="BOOL型") {
                                                type_info[nx]+="."+"複数選択項目";
                                                flg=false;
                                            }
                                        }
                                        if (flg) type_info[nx]=type_info[nx]+".タイトル";
                                    }
                                    if (title[nx]=="担当者"||title[nx]=="座標系"||title[nx]=="X座標"||title[nx]=="Y座標"||title[nx]=="更新日時") {
                                        type_info[nx]=("view").ToUpper();
                                    }
                                }

                                string sx=type[nx];
                                //--------------------------
                                if (type_relation[nx].Trim()=="") {
                                    type_info[nx]=type_info[nx];
                                } else {
                                    type[nx]=type_relation[nx]+".辞書";
                                }
                                //--------------------------
                                bool flgx=false;
                                int nd=nc;

                                if (_vData_NColUID>=0) {
                                    if (_vData_NColUID==nx) {
                                        nd=0;
                                        nc--;
                                        flgx=true;
                                        sx=type[nx]="長整数型";
                                    }
                                }

                                int ncd=-1;
                                for (int nr=0;nr<_vData_NColMove.Count;nr++) {
                                    int xx=_vData_NColMove[nr];
                                    if (xx>=0) {
                                        if (xx==nx) {
                                            nc--;
                                            ncd=nr;
                                            break;
                                        }
                                    }
                                }

                                string c="";
                                if (nx<type.Length) {
                                    c=(c2.TypeCreate(type[nx].Trim().ToLower(),type_info[nx].Trim().ToLower()));
                                } else {
                                    c=_oConfig.TypeDefault();
                                }
                                if (type_info[nx]=="複数選択項目PHOTO")
                                    c="写真型";
                                //--------------------------
                                _d.Columns[nd].Caption=c;
                                _d.Columns[nd].DataType=_oConfig.TypeOf(sx,GetDataType());
                                //--------------------------
                                _d_Header.Rows[nd][1]=c;
                                //--------------------------
                                if (flgx) {
                                    //iD
                                } else if (ncd!=-1) {
                                    moveCaptions[ncd]=c;
                                } else if (GetOpenCSV_Format()==1) {
                                    if (c2.TypeSys(c)) _vData_NColRemove.Add(nx);
                                }
                                //--------------------------
                                nc++;
                            }

                            int nxc=0;
                            if (_vData_NColUID>=0) nxc--;

                            for (int nr=0;nr<_vData_NColRemove.Count;nr++) {
                                int xx=_vData_NColRemove[nr]-nxc;
                                for (int nx=0;nx<_vData_NColMove.Count;nx++) {
                                    if (_vData_NColMove[nx]<=xx) {
                                        xx-=(_vData_NColMove.Count+1);
                                        break;
                                    }
                                }
                                bool flgx=true;
                                if (_vData_NColUID>=0) {
                                    if (_vData_NColUID==_vData_NColRemove[nr]) flgx=false;
                                }
                                if (flgx) {
                                    _d.Columns.RemoveAt(xx);
                                    _d_Header.Rows.RemoveAt(xx);
                                    nxc++;
                                }
                            }

                            int n1=_vData_NCol-_vData_NColMove.Count-_vData_NColRemove.Count;
                            int n2=n1+_vData_NColImg;

                            //出簡調：[写真1-N]
                            for (int nx=n1;nx<n2;nx++) {
                                _d.Columns[nx].Caption="写真型";
                                _d_Header.Rows[nx][1]="写真型";
                            }
                            //移動項目設定
                            for (int nr=0;nr<_vData_NColMove.Count;nr++) {
                                int xx=_vData_NColMove[nr];
                                if (xx>=0) {
                                    _d.Columns[n2].Caption=moveCaptions[nr];
                                    _d_Header.Rows[n2][1]=moveCaptions[nr];
                                    n2++;
                                }
                            }
                        }
                    }
                }
            }

            if (!flag) SetOpenCSV_Format(0);

            return (flag);
        }

        public bool DataSet(string[] fields,int rowNo)
        {
            bool flag=true;
            bool flgx=true;

            if (GetOpenCSV_Format()==0) { //default.list
                if (rowNo==1) {
                    //-------------
                    //最初にすべてを判断・作成する
                    //-------------
                    flag=DataCreate(fields);
                    flgx=false;
                }
            } else if (GetOpenCSV_Format()==1||GetOpenCSV_Format()==2) {       // csv table
                if (_d!=null) {
                    if (rowNo==1) flgx=false;
                }
            } else {
                if (_d!=null) flag=false;
            }

            if (flag&flgx) flag=DataSetProc(fields,rowNo);

            return (flag);
        }

        public bool DataSetProc(string[] fields,int rowNo)
        {
            bool flag=true;
            try {                    
                bool use=_oConfig.ConfigOpenReader();
                //
                int nx=_vData_NCol-_vData_NColRemove.Count;
                if (_vData_NColUID>=0) nx--;      //出簡調：UIDは除く
                //--
                int n=nx+_vData_NColImg;
                if (_vOpenCSV_Rule)  n++;         //出簡調：ツール種別を先頭にもってくる為
                //
                if (n>0) {
                    string s="";
                    string[] ss=new string[n];
                    //--
                    int n1=0;
                    if (_vData_NColUID>=0&&_vData_NColUID<fields.Length) { //出簡調：UIDが先頭にあれば[UIDを][配列の先頭に持ってくる]
                        ss[n1]=fields[_vData_NColUID];
                        n1++;
                    }
                    //出簡調：移動対象項目(初期化)
                    List<string> moveValues=new List<string>();
                    for (int n0=0;n0<_vData_NColMove.Count;n0++) {
                        moveValues.Add("");
                    }
                    //--
                    int n2=n1;
                    //--
                    for (int nx0=0;nx0<_vData_NCol;nx0++,n2++) {
                        if (_vData_NColUID>=0) {
                            if (_vData_NColUID==nx0) {      //IDは続けない
                                if (nx0<fields.Length) s=fields[nx0];
                                n2--;
                                continue;
                            }
                        }
                        //
                        //出簡調：移動対象項目
                        int xx=-1;
                        for (int nr=0;nr<_vData_NColMove.Count;nr++) {
                            int xx1=_vData_NColMove[nr];
                            if (xx1>=0) {
                                if (xx1==nx0) {
                                    n2--;
                                    xx=nr;
                                }
                            }
                        }
                        //
                        if (_vData_NColRemove.Count>0) {
                            if (_vData_NColRemove.Contains(nx0)) {
                                n2--;
                                continue;
                            }
                        }
                        //---------------------
                        string sv="";
                        if (nx0<fields.Length) sv=fields[nx0];
                        //---------------------
                        //出簡調：移動対象項目
                        if (xx!=-1) {
                            moveValues[xx]=sv;
                        } else {
                            //---------------------
                            //Boolは設定ファイルの指定通りに設定する
                            if (_oConfig.TypeFormatBool((string)_d_Header.Rows[n2][1])) {   // BOOL型
                                if (sv.Trim().ToLower()==("on").ToLower()||sv.Trim().ToLower()==("1").ToLower()) {
                                    for (int nx10=n2;nx10!=0;nx10--) {
                                        if (_oConfig.TypeSysGroup((string)_d_Header.Rows[nx10][1])) {   // 複数選択項目
                                            //--------------------- s+Name：Name
                                            string s1=(string)_d_Header.Rows[n2][0];
                                            if (s1.IndexOf("@")==0) s1=s1.Substring(1);
                                            string s2=ss[nx10];
                                            if (s2!="") s2 += "\\n";
                                            s2+=s1;
                                            ss[nx10]=s2;
                                            break;
                                        }
                                    }
                                }
                            }
                            //----------------------------
                            ss[n2]=sv;
                        }
                    }
                    nx-=_vData_NColMove.Count;
                    if (_vOpenCSV_Rule) nx++;       //出簡調：ツール名の位置を左端に移行したので、Imgの開始位置をずらす
                    //--
                    for (int nx0=0;nx0< _vData_NColImg;nx0++) {
                        string s0="[未設定]";
                        bool flgx0=false;
                        if (_vOpenCSV_Rule) {   //出簡調：画像対象項目
                            if (s!="") flgx0=true;
                        } else {
                            flgx0 = true;
                        }
                        if (flgx0) {
                            string dir=GetOpenIMG()+"\\"+s;
                            if (Directory.Exists(dir)) {
                                string s1=dir+"\\@_@写真データ_"+(nx0+1).ToString("00")+".JPG";
                                string s2=dir+"\\@_@写真データ_"+(nx0+1).ToString("00")+".PNG";
                                if (File.Exists(s1)) s0=s1;
                                else if (File.Exists(s2)) s0=s2;
                            }
                            //------------
                            //画像ファイル指定
                            if (use) if (GetOpenCSV_ImgSrc()) {
                                string src=_oConfig.StyleDataImgSrc("@_@写真データ"+(nx0+1).ToString(),s);
                                if (src.Trim()!="") {
                                    string ss1=GetOpenIMG()+src;
                                    if (File.Exists(ss1)) {
                                        s0=ss1;
                                    } else {
                                        if (File.Exists(src)) s0=src;
                                    }
                                }
                            }
                        }
                        ss[nx+nx0]=s0;
                    }
                    nx+=_vData_NColImg;
                    //出簡調：移動対象項目
                    for (int n0=0;n0<_vData_NColMove.Count;n0++) {
                        ss[nx+n0]=moveValues[n0];
                    }
                    //--
                    _d.Rows.Add(ss);
                    //--------------------
                }
                if (use) _oConfig.ConfigClose();
            } catch (Exception e) {
                _oConfig.ConfigClose();
                SysLog("[データ読込]["+rowNo.ToString()+"行目]"+e.Message.Replace("\r","").Replace("\n",""));
            }
            return (flag);
        }
        private bool DataSetCol(string v)
        {
            return (DataSetCol(v,0));
        }
        private bool DataSetCol(string v,int n)
        {
            bool flag=false;
            if (_d!=null) {
                string name=v;
                if (n!=0) name=v+"（"+n.ToString()+"）";
                try {
                    DataColumn c=new DataColumn(name);
                    c.Caption=_oConfig.TypeDefault();
                    _d.Columns.Add(c);
                    _d_Header.Rows.Add(new string[]{name,_oConfig.TypeDefault(),""});
                    flag=true;
                } catch (Exception) {
                    n++;
                    if (n==51) {
                        _vProcDataSetLog="列名重複";
                    } else {
                        if (DataSetCol(v,n)) flag=true;
                    }
                }
            }
            return (flag);
        }
        public string DataSetLog()
        {
            return (_vProcDataSetLog);
        }
        private bool DataSetColImg(int n)
        {
            return (DataSetCol("@_@写真データ"+n.ToString()));
        }
        //---------------------
        public bool ProcMakeExtension()
        {
            bool flag=false;

            ProcMakeExtensionRelease();
            if (_vProcMakeExtensionDomain==null) _vProcMakeExtensionDomain=AppDomain.CreateDomain("ReportExcel");

            string debug="";

            string _name = "report.interface.excel." + System.IO.Path.GetFileNameWithoutExtension(GetOpenCSV()) + ".dll";
            string result=GetExeConfigPath()+"\\"+_name;
            if (File.Exists(result)) {
                try {
                    var asm=System.Reflection.Assembly.LoadFile(result);
                    foreach (Type t in asm.GetTypes()) {
                        if (t.IsInterface) continue;
                        string asm_fullname=t.Assembly.FullName;
                        string type_fullname=t.FullName;
                        string type_fullname_d="アセンブリ名["+asm_fullname+"],完全修飾名["+type_fullname+"]";
                        try {
                            if (type_fullname_d!="") debug += type_fullname_d + " CreateInstance"+"\n";
                            var objectHandle=Activator.CreateInstance(_vProcMakeExtensionDomain,t.Assembly.FullName,t.FullName);
                            if (objectHandle!=null) {
                                if (type_fullname_d!="") debug += type_fullname_d+" CreateInstance:OK"+" ... CreateType"+"\n";
                                _vProcMakeExtensionLoad=objectHandle.Unwrap() as Interface.Excel;
                                if (type_fullname_d!="") {
                                    if (_vProcMakeExtensionLoad!=null)
                                    //  OK
                                        debug += type_fullname_d+" CreateInstance:OK"+" ... AsType:OK"+"\n";
                                    else
                                    //  NG
                                        debug += type_fullname_d+" CreateInstance:OK"+" ... AsType:NG"+"\n";
                                }
                            } else {
                                if (type_fullname_d!="") debug += type_fullname_d + " CreateInstance:NG"+"\n";
                            }
                            if (_vProcMakeExtensionLoad!=null) break;
                        } catch (Exception e1) {
                            debug+=e1.Message.Replace("\r","").Replace("\n","")+"\n";
                        }
                    }
                    if (_vProcMakeExtensionLoad==null)
                        debug+="ロードできません\n";
                    else
                        flag=true;
                } catch (Exception e) {
                    debug+=e.Message.Replace("\r","").Replace("\n","")+"\n";
                }
            }

            if (!flag)
                if (File.Exists(result))
                    SysLog("ProcMakeExtensionDll["+result+"]"+debug);

            return (flag);
        }

        public void ProcMakeExtensionEnv(int vSaveRangeA_Row,int vSaveRangeA_Col,int vSaveRangeB_Row,int vSaveRangeB_Col)
        {
            if (_vProcMakeExtensionLoad!=null) {
                Hashtable h=new Hashtable();
                //--
                h["Exe"]=GetExe();
                h["ExePath"]=GetExePath();
                h["ExeConfig"]=GetExeConfig();
                h["ExeConfigPath"]=GetExeConfigPath();
                //--
                h["Data"]=GetOpenCSV();
                h["DataPath"]=Path.GetDirectoryName(GetOpenCSV());
                //--
                h["Save"]=GetSave();
                //--
                h["SaveType"]=GetSaveType().ToString();
                if (GetSaveType()==(int)Save_Type.Excel) {
                    h["SaveRangeA"]=GetSaveRangeA();
                    h["SaveRangeB"]=GetSaveRangeB();
                    h["SaveRangeA_Row"]=vSaveRangeA_Row.ToString();
                    h["SaveRangeA_Col"]=vSaveRangeA_Col.ToString();
                    h["SaveRangeB_Row"]=vSaveRangeB_Row.ToString();
                    h["SaveRangeB_Col"]=vSaveRangeB_Col.ToString();
                } else {
                    h["SaveRangeA"]="";
                    h["SaveRangeB"]="";
                    h["SaveRangeA_Row"]="";
                    h["SaveRangeA_Col"]="";
                    h["SaveRangeB_Row"]="";
                    h["SaveRangeB_Col"]="";
                }
                //--
                DataTable dt=DataGet().Copy();
                //--
                try {
                    _vProcMakeExtensionLoad.Env(h,dt);
                } catch (Exception e) {
                    SysLog("[Report.Interface.Excel.Env]が定義されていないか、エラーが発生しています["+e.Message.Replace("\r","").Replace("\n","")+"]");
                }
            }
        }

        public int ProcMakeExtensionPageData()
        {
            int count=0;
            if (_vProcMakeExtensionLoad!=null) {
                try {
                    count=_vProcMakeExtensionLoad.PageData();
                } catch (Exception e) {
                    SysLog("[Report.Interface.Excel.PageData]が定義されていないか、エラーが発生しています["+e.Message.Replace("\r","").Replace("\n","")+"]");
                }
            }
            return (count);
        }

        public bool ProcMakeExtensionPageDataCellOffset(string cell,int page,int n,out int row,out int col)
        {
            bool flag=false;
            row=0;
            col=0;
            if (_vProcMakeExtensionLoad!=null) {
                try {
                    flag=_vProcMakeExtensionLoad.PageDataCellOffset(cell,page,n,out row,out col);
                } catch (Exception e) {
                    SysLog("[Report.Interface.Excel.PageDataCellOffset]が定義されていないか、エラーが発生しています["+e.Message.Replace("\r","").Replace("\n","")+"]");
                }
            }
            return (flag);
        }

        public bool ProcMakeExtensionData(int page,int n,int row,int col,out List<string> o_cell,out List<string> o_name,out List<string> o_v,out List<Hashtable> o_style)
        {
            bool flag=false;
            o_cell=null;
            o_name=null;
            o_v=null;
            o_style=null;
            if (_vProcMakeExtensionLoad!=null) {
                try {
                    List<Hashtable> ht=_vProcMakeExtensionLoad.Data(page,n,row,col);
                    if (ht!=null) {
                        for (int htx=0;htx<ht.Count;htx++) {
                            Hashtable h=ht[htx];
                            if (h!=null) {
                                if (h.Contains("cell")||h.Contains("value")||h.Contains("style")) {
                                    if (o_cell==null) { o_cell=new List<string>(); o_name=new List<string>(); o_v=new List<string>(); o_style=new List<Hashtable>(); }
                                    try {
                                        string hc=(string)h["cell"],hv=(string)h["value"];
                                        Hashtable hs=(Hashtable)h["style"];
                                        o_cell.Add(hc);
                                        o_name.Add("Report.Interface.Excel.Data");
                                        o_v.Add(hv);
                                        o_style.Add(hs);
                                        flag=true;
                                    } catch (Exception) {
                                    }
                                }
                            }
                        }
                    }
                } catch (Exception e) {
                    SysLog("[Report.Interface.Excel.Data]が定義されていないか、エラーが発生しています["+e.Message.Replace("\r","").Replace("\n","")+"]");
                }
            }
            return (flag);
        }

        public bool ProcMakeExtensionDataConvert(string cell,string v,Hashtable style,int page,int n,int row,int col,out string o_v,out Hashtable o_style)
        {
            bool flag=false;
            o_v=v;
            o_style=style;
            if (_vProcMakeExtensionLoad!=null) {
                Hashtable ht=new Hashtable();
                foreach (string key in style.Keys) {
                    ht[key]=style[key];
                }
                try {
                    Hashtable h=_vProcMakeExtensionLoad.DataConvert(cell,v,ht,page,n,row,col);
                    if (h!=null) {
                        if (h.Contains("value")||h.Contains("style")) {
                            try {
                                o_v=(string)h["value"];
                                o_style=(Hashtable)h["style"];
                                flag=true;
                            } catch (Exception) {
                            }
                        }
                    }
                } catch (Exception e) {
                    SysLog("[Report.Interface.Excel.DataConvert]が定義されていないか、エラーが発生しています["+e.Message.Replace("\r","").Replace("\n","")+"]");
                }
            }
            return (flag);
        }

        public void ProcMakeExtensionRelease()
        {
            if (_vProcMakeExtensionDomain!=null) {
                try {
                    AppDomain.Unload(_vProcMakeExtensionDomain);
                } catch (Exception e) {
                    SysLog("拡張DLL開放エラーが発生しています["+e.Message.Replace("\r","").Replace("\n","")+"]");
                }  finally {
                    _vProcMakeExtensionLoad=null;
                    _vProcMakeExtensionDomain=null;
                }
            }
        }
        #endregion
        #endregion
    }
}
