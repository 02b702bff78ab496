using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
namespace Report
{
public class mainHelp
{
	private string		_v = "";
	private Process		_p = null;
	public mainHelp(String exe)
	{
		_v = exe.Replace(".exe" , ".pdf" );
		String dir = Path.GetDirectoryName(_v);
		String fname = Path.GetFileName(_v);
		if(fname == "DekachoReport.pdf") {
			//通常
            _v = dir + "\\..\\Dekacho2\\Documents\\出簡調Excelツール取扱説明書.pdf";
		}else {
			//汎用
			_v = dir + "\\LorralinExcelツール取扱説明書.pdf";
		}
	}
	public bool Exists()
	{
		var	r = false;
		var	pdf = _v;
		if(File.Exists(pdf) == true) {
			r = true;
		}
		return r;
	}
	public void Open(System.ComponentModel.ISynchronizeInvoke o)
	{
		if(_p == null) {
				var	pdf = _v;
				if(File.Exists(pdf) == true) {
					_p = new Process();
					_p.StartInfo.FileName = pdf;
					_p.SynchronizingObject = o;
					_p.Exited += Evt_Exited;
					_p.EnableRaisingEvents = true;
					if(_p.Start() == false) {
							Close();
					}
				}
		}
	}
	private void Evt_Exited(object sender , EventArgs e) 
	{
		if(_p != null) {
			try {
				_p.Dispose();
			}catch(Exception) {
			}
			_p = null;
		}
	}
	public void Close()
	{
		if(_p != null) {
			try {
		  	if(_p.HasExited == false) {
				_p.CloseMainWindow();
				for(var i=100;i<1000;i+=100){
					 if(_p.HasExited == false) {
						_p.WaitForExit(i);
					}
				}
				if(_p.HasExited == false) {
					_p.Kill();
				}
		  	}
			}catch(Exception) {
			}
			try {
				_p.Dispose();
			}catch(Exception) {
			}
			_p = null;
		}
	}

}
public class mainExcel
{
	private String 			_fname	= "";
	private int				_nSheet	= 0;
	private Process			_p 		= null;
	private ExcelApp		_pApp	= null;
	private bool			_pAppClose	= false;
	public mainExcel()
	{
	}
	public bool Cell_KeyPress(char c)
	{
		var	r = false;
		if(('0' <= c ) == false || (('9' >= c ) == false)) {	if((('a' <= c ) == false) || (('z' >= c ) == false)) {			if((('A' <= c ) == false) || (('Z' >= c ) == false)) {				if(c != 0x08) {
								r = true;
							}
						}
					}
				}
		return r;
	}
	public void Open(String fname , int nSheet , System.ComponentModel.ISynchronizeInvoke o)
	{
		_fname = fname;
		_nSheet = nSheet;
		_pAppClose	= false;
		if(_pApp != null) {
			_pApp.Release();
		}
		_pApp = new ExcelApp(  _fname , _nSheet  );
		if(_pApp.Init() == false) {
				_pApp = null;
				if(_p == null) {
					var	exc = _fname;
					if(File.Exists(exc) == true) {
						_p = new Process();
						_p.StartInfo.FileName = exc;
						_p.SynchronizingObject = o;
						_p.Exited += this.Evt_Exited;
						_p.EnableRaisingEvents = true;
						if(_p.Start() == false) {
								Close();
						}
					}
				}
		}
	}
	public bool Sync(ExcelApp.eClose Close)
	{
		var	r = false;
		if(_pApp != null) {
			_pAppClose	= false;
			_pApp.Close		+=  Close;
			r = true;
		}
		return r;
	}
	public bool SynclLoaded()
	{
		var	r = false;
		if(_pApp != null) {
			r=true;
		}
		return r;
	}
		public void SyncCellName(String v)
		{
		if(SynclLoaded() == true) {
			_pApp.SetCell (  v  );
		}
		}
		public string SyncGetCellAddress()
		{
		String	r	= "";
		if(SynclLoaded() == true) {
			r= _pApp.GetCellAddress();
		}
		return r;
		}
		public int SyncGetSheetIndex()
		{
		var	r	= 0;
		if(SynclLoaded() == true) {
			r= _pApp.GetSheetIndex();
		}
		return r;
		}
	public void  Evt_Exited(object sender , EventArgs e) 
	{
		if(_p != null) {
			try {
				_p.Dispose();
			}catch(Exception) {
			}
			_p = null;
		}
	}
	public bool Close()
	{
		var	r = false;
		_pAppClose	= false;
		if(_pApp != null) {
			_pAppClose	= true;
			_pApp.Release();
			_pApp = null;
			r = true;
		}
		if(_p != null) {
			try {
		  	if(_p.HasExited == false) {
				_p.CloseMainWindow();
				for(var i=100;i<1000;i+=100){
					 if(_p.HasExited == false) {
						_p.WaitForExit(i);
					}
				}
				if(_p.HasExited == false) {
					_p.Kill();
				}
		  	}
			}catch(Exception) {
			}
			try {
				_p.Dispose();
			}catch(Exception) {
			}
			_p = null;
		}
		return r;
	}
	public bool CloseStatus()
	{
		var r = _pAppClose;_pAppClose = false;
		return r;
	}

}
public class mainLog
{
	private String 			_fname	= "";
	private String 			_vMsg	= "";
	public mainLog()
	{
	}
	public void ModeWrite(String fname)
	{
		_fname	= fname;
	}
	public void Init()
	{
		_vMsg = "" ;
	}
	public void Msg(String msg)
	{
		var time = System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss>" );
		_vMsg = _vMsg + time + msg + "\r\n";
	}
	public String Name(String dir , String name) 
	{
		String	r	= name;
		var invalidPathChars = System.IO.Path.GetInvalidFileNameChars( );
		for(int i = 0; i < invalidPathChars.Length; i++) { r = r.Replace( invalidPathChars[i].ToString() , "" ); }
		if(r != name ) {
			var pending	= _vMsg;
			_vMsg	= "ファイル名[" + name + "]に使用できない文字列が含まれるため[" + r + "]へ変更しました。";
			Save(  dir + "\\" + r + ".fname" );
			_vMsg	= pending;
		}

		name	= r;
		return name;
	}
	public void Save()
	{
		if(_fname != ("" )	) {
			 using(StreamWriter sw = new StreamWriter(_fname + ".log" , true )) {
				sw.Write(  _vMsg  );//ここに変更履歴を残す
			}
		}
		Init();
	}
	public void Save(String fname)
	{
		if(fname != ("" )	) {
			try {
				if(File.Exists(fname + ".log") == true) {
					File.Delete(fname + ".log");
				}
			}catch(Exception) {
			}
			if(_vMsg != ("" )	) {
				 using(StreamWriter sw = new StreamWriter(fname + ".log" , false )) {
					sw.Write(  _vMsg  );//ここに変更履歴を残す
				}
			}
		}
		Init();
	}

}
}
