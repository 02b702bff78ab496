/*
 * Wraps a spreadsheet file in an ExcelApp object and, when that object fails to initialise, starts
 * the file itself as an external process instead. Open creates the ExcelApp. The Sync methods
 * forward cell and sheet requests only while that object exists. Close releases the object or
 * shuts the process down, and records in a flag that CloseStatus reads once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
namespace Report
{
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
	/// <summary>
	/// Returns true only for a character that is not a digit, not an ASCII letter and not backspace
	/// (0x08). For example, '-' gives true, while '7', 'q' and backspace give false.
	/// </summary>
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
				// A process that is already running is kept, so a second Open does not start
				// another one.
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
	public bool SyncLoaded()
	{
		var	r = false;
		if(_pApp != null) {
			r=true;
		}
		return r;
	}
		public void SyncCellName(String v)
		{
		if(SyncLoaded() == true) {
			_pApp.SetCell (  v  );
		}
		}
		public string SyncGetCellAddress()
		{
		String	r	= "";
		if(SyncLoaded() == true) {
			r= _pApp.GetCellAddress();
		}
		return r;
		}
		public int SyncGetSheetIndex()
		{
		var	r	= 0;
		if(SyncLoaded() == true) {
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
				// Waits 100, 200 … 900 ms in turn, up to 4.5 s in all, before killing the process.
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
	/// <summary>
	/// Read-once flag: returns whether the last Close released an ExcelApp, then resets it.
	/// </summary>
	public bool CloseStatus()
	{
		var r = _pAppClose;_pAppClose = false;
		return r;
	}

}
}
