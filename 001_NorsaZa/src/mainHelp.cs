using System;
using System.Diagnostics;
using System.IO;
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
}
