using System;
using System.IO;
namespace Report
{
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
