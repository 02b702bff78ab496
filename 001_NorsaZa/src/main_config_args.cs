using System;
using System.Collections;
using System.IO;
namespace Report
{
public class main_config_args {
	public bool GetConfigRead() {
		return _vConfigRead;
	}
	public bool GetConfigReadInit() {
		if(_vConfigReadSave != "") {
			return false;
		}
		return _vConfigRead;
	}
	private main _o = null;
	private bool _vConfigRead = false;
	private string _vConfigReadSave = "";
	public main_config_args() {
	}
	public main_config_args(main o) {
		_o = o;
	}
	public void Args(String[] args) {
			bool	ArgsConfig		= false;
			bool	ArgsXLS			= false;
			bool	ArgsCSV			= false;
			bool	ArgsIMG			= false;
			bool	ArgsDBA			= false;
			bool	ArgsDBH			= false;
			bool	ArgsSDIR		= false;
			bool	ArgsSFILE		= false;
			
		foreach(String Arg1 in args)
		{
			var Arg = Arg1.ToLower();
			//
			if(Arg == (	("-Config")					).ToLower()	) {
				ArgsConfig	= true;ArgsXLS	= false; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDBA		= false;ArgsDBH	= false; 
				ArgsSDIR	= false;ArgsSFILE	= false; continue;
			}
			if(Arg == (	("-FileXLS")				).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= true; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDBA		= false;ArgsDBH	= false; 
				ArgsSDIR	= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-FileXLSCellStyle")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenXLS_CellStyle(true);
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileXLSCellStyleDisabled")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenXLS_CellStyle(false);
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSV")				).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= false; 
				ArgsCSV		= true;ArgsIMG	= false; 
				ArgsDBA		= false;ArgsDBH	= false; 
				ArgsSDIR	= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-FileCSVCodeUTF8")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Code	( "utf-8" );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVFormatHeaderType")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Format( 0 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVFormatHeaderTypeSystem")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Format( 1 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVFormatHeader")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Format( 2 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVImgN")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= true; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-FileCSVImgSrc")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_ImgSrc(true);
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVSort")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Sort(true);
				_vConfigRead	= true;
				continue;
			}
			
			if(Arg == (	("-DirIMG")					).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= false; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDBA		= true;ArgsDBH	= false; 
				ArgsSDIR	= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			
			if(Arg == (	("-SaveTypeDir")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveType(0 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveTypeFile")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveType(1 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveTypeFileSheet")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveType(2 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveDir")					).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= false; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDBA		= false;ArgsDBH	= false; 
				ArgsSDIR	= true;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-SaveFile")					).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= false; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDBA		= false;ArgsDBH	= false; 
				ArgsSDIR	= false;ArgsSFILE	= true; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-SaveFilePdf")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveFilePDF( 1 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveFilePdfCombine")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveFilePDF (2 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveFilePdfCombineClean")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveFilePDF (3 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveFilePdfFname")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDBA			= false;ArgsDBH	= true; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			
			//
			if(ArgsConfig) {
				if(this.Read(Arg1) == true) {
					_vConfigRead = true;
					_vConfigReadSave = Arg1;
				}
				ArgsConfig = false;
			}
			if(ArgsXLS) {
				_o.SetOpenXLS(Arg1);
				ArgsXLS = false;
			}
			if(ArgsCSV) {
				_o.SetOpenCSV(Arg1);
				ArgsCSV = false;
			}
			if(ArgsIMG) {
				try {
					_o.SetOpenCSV_ImgN(  int.Parse( Arg1 )  );
				}catch(System.Exception) {
				}
				ArgsIMG = false;
			}
			if(ArgsDBA) {
				_o.SetOpenIMG(Arg1);
				ArgsDBA = false;
			}
			if(ArgsDBH) {
				_o.SetSaveFilePDF_Fname(Arg1);
				ArgsDBH = false;
			}
			if(ArgsSDIR) {
				_o.SetSaveDir(Arg1);
				ArgsSDIR = false;
			}
			if(ArgsSFILE) {
				_o.SetSaveFile(Arg1);
				ArgsSFILE = false;
			}
		}
		if(_vConfigRead == false) {
			_vConfigRead = false;
			if(this.Read(this.Fname()) == true) {
				_vConfigRead = true;
			}
		}
	}
	private String Fname()
	{
		String Path = _o.GetExeConfig() + ".args.config";
		if(_vConfigReadSave != "") {
			Path = _vConfigReadSave;
		}
		return Path;
	}
	private bool Read(String fname)
	{
		bool	r1 = false;
		var conf = new mainConfig();
		if(conf.ConfigOpenReader( fname ) == true) {
			_o.SetOpenXLS( conf.ConfigReader( ("FileXLS"        ) ) );
			if(conf.ConfigReader( ("FileXLSCellStyle"        ) ) == "1" ) {
				_o.SetOpenXLS_CellStyle( true );
			} else {
				_o.SetOpenXLS_CellStyle( false );
			}
			
			_o.SetOpenCSV( conf.ConfigReader( ("FileCSV"        ) ) );
			if(conf.ConfigReader( ("FileCSVCodeUTF8"        ) ) == "1" ) {
				_o.SetOpenCSV_Code (  "utf-8"  );
			}
			if(conf.ConfigReader( ("FileCSVFormat"        ) ) == "0" ) {
				_o.SetOpenCSV_Format (  0  );
			}else if(conf.ConfigReader( ("FileCSVFormat"        ) ) == "1" ) {
				_o.SetOpenCSV_Format (  1  );
			}else if(conf.ConfigReader( ("FileCSVFormat"        ) ) == "2" ) {
				_o.SetOpenCSV_Format (  2  );
			}
			try {_o.SetOpenCSV_ImgN( int.Parse( conf.ConfigReader( ("FileCSVImgN"        ) ) )  );
			}catch(System.Exception ) {}
			if(conf.ConfigReader( ("FileCSVImgSrc"        ) ) == "1" ) {
				_o.SetOpenCSV_ImgSrc(  true  );
			} else {
				_o.SetOpenCSV_ImgSrc(  false  );
			}
			if(conf.ConfigReader( ("FileCSVSort"        ) ) == "1" ) {
				_o.SetOpenCSV_Sort(  true  );
			} else {
				_o.SetOpenCSV_Sort(  false  );
			}
			
			var dbinfo = new Hashtable();
			dbinfo[  "Database"              ] = conf.ConfigReader(  "Database"              );
			dbinfo[  "DatabaseHost"          ] = conf.ConfigReader(  "DatabaseHost"          );
			dbinfo[  "DatabasePort"          ] = conf.ConfigReader(  "DatabasePort"          );
			dbinfo[  "DatabaseAuth"          ] = conf.ConfigReader(  "DatabaseAuth"          );
			dbinfo[  "DatabaseAuthUser"      ] = conf.ConfigReader(  "DatabaseAuthUser"      );
			dbinfo[  "DatabaseAuthPasswd"    ] = conf.ConfigReader(  "DatabaseAuthPasswd"    );
			dbinfo[  "DatabaseDataSource"    ] = conf.ConfigReader(  "DatabaseDataSource"    );
			dbinfo[  "DatabaseQuery"         ] = conf.ConfigReader(  "DatabaseQuery"         );
			dbinfo[  "LorralinPcmDLL"          ] = conf.ConfigReader(  "LorralinPcmDLL"          );
			dbinfo[  "LorralinPcmLayer"        ] = conf.ConfigReader(  "LorralinPcmLayer"        );
			dbinfo[  "LorralinPcmLayerType"    ] = conf.ConfigReader(  "LorralinPcmLayerType"    );
			_o.SetOpenDatabase( dbinfo );
			
			_o.SetOpenIMG( conf.ConfigReader( ("DirIMG"        ) ) );
			
			if(conf.ConfigReader( ("SaveType"        ) ) == "0" ) {
				_o.SetSaveType(  0  );
			}else if(conf.ConfigReader( ("SaveType"        ) ) == "1" ) {
				_o.SetSaveType(  1  );
			}else if(conf.ConfigReader( ("SaveType"        ) ) == "2" ) {
				_o.SetSaveType(  2  );
			}
			_o.SetSaveDir (  conf.ConfigReader(  "SaveDir" )  );
			_o.SetSaveFile(  conf.ConfigReader(  "SaveFile"  )  );
			if(conf.ConfigReader( ("SaveFilePdf"        ) ) == "0" ) {
				_o.SetSaveFilePDF (  0  );
			}else if(conf.ConfigReader( ("SaveFilePdf"        ) ) == "1" ) {
				_o.SetSaveFilePDF (  1  );
			}else if(conf.ConfigReader( ("SaveFilePdf"        ) ) == "2" ) {
				_o.SetSaveFilePDF (  2  );
			}else if(conf.ConfigReader( ("SaveFilePdf"        ) ) == "3" ) {
				_o.SetSaveFilePDF (  3  );
			}
			_o.SetSaveFilePDF_Fname( conf.ConfigReader( ("SaveFilePdfFname"        ) ) );
			r1 = true;
		}
		return r1;
	}
	public void Save(bool sw) {
		var Name = Fname();
		if(File.Exists(Name) == true) {
			try {
				File.Delete(Name);
			}catch(Exception) {
			}
		}
		if(sw == true) {
			Create(Name);
		}
		_vConfigRead = sw; 
	}
	public string Create(string fname)
	{
		var DBAinfo = (_o.GetOpenDatabase() );
		String	dbname			= DatabaseInfo( DBAinfo , "Database");
		String	dbhost			= DatabaseInfo( DBAinfo , "DatabaseHost");
		String	dbport			= DatabaseInfo( DBAinfo , "DatabasePort");
		String	dbauth			= DatabaseInfo( DBAinfo , "DatabaseAuth");
		String	dbauthuser		= DatabaseInfo( DBAinfo , "DatabaseAuthUser");
		String	dbauthpasswd	= DatabaseInfo( DBAinfo , "DatabaseAuthPasswd");
		String	dbdatasource	= DatabaseInfo( DBAinfo , "DatabaseDataSource");
		String	dbquery			= DatabaseInfo( DBAinfo , "DatabaseQuery");
		String	mapcompcmdll	= DatabaseInfo( DBAinfo , "LorralinPcmDLL");
		String	mapcompcmlayer	= DatabaseInfo( DBAinfo , "LorralinPcmLayer");
		String	mapcompcmlayertype	= DatabaseInfo( DBAinfo , "LorralinPcmLayerType");
		var fghf	= "";
		
		//Excel
		if(_o.GetOpenXLS() != ("")	) {fghf += " -FileXLS \""	+ _o.GetOpenXLS() + "\"";}
		//XLSファイルを読み込むLibrariesの切替え
		if(_o.GetOpenXLS_CellStyle() == true	) {	fghf += " -FileXLSCellStyle";	}
		if(_o.GetOpenXLS_CellStyle() != true	) {	fghf += " -FileXLSCellStyleDisabled";	}

		//CSV
		if(_o.GetOpenCSV() != ("")	) {fghf += " -FileCSV \""	+ _o.GetOpenCSV() + "\"";}
		//CSV UTF_8
		if(_o.GetOpenCSV_Code() == ("utf-8")	) {	fghf += " -FileCSVCodeUTF8";	}
		//CSVフォーマット
		if(_o.GetOpenCSV_Format() == 0	) {	fghf += " -FileCSVFormatHeaderType";	}
		else if(_o.GetOpenCSV_Format() == 1	) {	fghf += " -FileCSVFormatHeaderTypeSystem";	}
		else if(_o.GetOpenCSV_Format() == 2	) {	fghf += " -FileCSVFormatHeader";	}
		//CSV読み込み行管理
		if(_o.GetOpenCSV_ImgN() > 0	) {fghf += " -FileCSVImgN "			+ _o.GetOpenCSV_ImgN();}
		if(_o.GetOpenCSV_ImgSrc() == true	) {	fghf += " -FileCSVImgSrc";	}
		if(_o.GetOpenCSV_Sort() == true	) {	fghf += " -FileCSVSort";	}
		
		//lorralin データベース参照
		if(dbname != ""		) {fghf += " -Database "	+ dbname;}
		if(dbhost != ""		) {fghf += " -DatabaseHost "	+ dbhost;}
		if(dbport != ""		) {fghf += " -DatabasePort "	+ dbport;}
		if(dbauth != ""		) {fghf += " -DatabaseAuth "	+ dbauth;}
		if(dbauthuser != ""	) {fghf += " -DatabaseAuthUser "	+ dbauthuser;}
		if(dbauthpasswd != ""	) {fghf += " -DatabaseAuthPasswd "	+ dbauthpasswd;}
		if(dbdatasource != ""	) {fghf += " -DatabaseDataSource \""	+ dbdatasource	+ "\"";}
		if(dbquery != ""		) {fghf += " -DatabaseQuery \""	+ dbquery+ "\"";}
		if(mapcompcmdll == "1"		) {	fghf += " -LorralinPcmDLL";	}
		if(mapcompcmlayer != ""	) {fghf += " -LorralinPcmLayer \""	+ mapcompcmlayer+ "\"";}
		if(mapcompcmlayertype != ""	) {fghf += " -LorralinPcmLayerType \""	+ mapcompcmlayertype+ "\"";}
		//
		if(_o.GetOpenIMG() != ("")	) {fghf += " -DirIMG \""	+ _o.GetOpenIMG()+ "\"";}
		//出力タイプ
		if(_o.GetSaveType() == 0		) {	fghf += " -SaveTypeDir";	}
		else if(_o.GetSaveType() == 1		) {	fghf += " -SaveTypeFile";	}
		else if(_o.GetSaveType() == 2		) {	fghf += " -SaveTypeFileSheet";	}
		//出力先
		if(_o.GetSaveDir() != ("")		) {fghf += " -SaveDir \""	+ _o.GetSaveDir()+ "\"";}
		if(_o.GetSaveFile() != ("")		) {fghf += " -SaveFile \""	+ _o.GetSaveFile()+ "\"";}
		if(_o.GetSaveFilePDF() == 1		) {	fghf += " -SaveFilePdf";	
		}else if(_o.GetSaveFilePDF() == 2		) {	fghf += " -SaveFilePdfCombine";	
		}else if(_o.GetSaveFilePDF() == 3		) {	fghf += " -SaveFilePdfCombineClean";	}
		if(_o.GetSaveFilePDF_Fname() != ("")	) {fghf += " -SaveFilePdfFname \""	+ _o.GetSaveFilePDF_Fname()+ "\"";}
		//
		var wrts = new mainConfig();
		if(wrts.ConfigOpenWriter(fname) == true) {
			wrts.ConfigWriter("FileXLS", _o.GetOpenXLS());
			//XLSファイルを読み込むLibrariesの切替え
			if(_o.GetOpenXLS_CellStyle() == true	) {	wrts.ConfigWriter("FileXLSCellStyle", "1");	}
			if(_o.GetOpenXLS_CellStyle() != true	) {	wrts.ConfigWriter("FileXLSCellStyle", "0");	}
			
			wrts.ConfigWriter("FileCSV", _o.GetOpenCSV());
			//CSV UTF_8
			if(_o.GetOpenCSV_Code() == ("utf-8")	) {	
				wrts.ConfigWriter("FileCSVCodeUTF8", "1");	
			}else {
				wrts.ConfigWriter("FileCSVCodeUTF8", "0");	
			}
			//CSVフォーマット
			if(_o.GetOpenCSV_Format() == 0) {	
				wrts.ConfigWriter("FileCSVFormat", "0");	
			}else if(_o.GetOpenCSV_Format() == 1) {	
				wrts.ConfigWriter("FileCSVFormat", "1");	
			}else if(_o.GetOpenCSV_Format() == 2) {	
				wrts.ConfigWriter("FileCSVFormat", "2");
			}
			//CSV読み込み行管理
			wrts.ConfigWriter("FileCSVImgN"	, "" + _o.GetOpenCSV_ImgN() );
			if(_o.GetOpenCSV_ImgSrc() == true) {	
				wrts.ConfigWriter("FileCSVImgSrc", "1");	
			} else {	
				wrts.ConfigWriter("FileCSVImgSrc", "0");	
			}
			if(_o.GetOpenCSV_Sort() == true) {	
				wrts.ConfigWriter("FileCSVSort", "1");	
			} else {	
				wrts.ConfigWriter("FileCSVSort", "0");	
			}
			
			//lorralin データベース参照
			wrts.ConfigWriter("Database"             , dbname);
			wrts.ConfigWriter("DatabaseHost"         , dbhost);
			wrts.ConfigWriter("DatabasePort"         , dbport);
			wrts.ConfigWriter("DatabaseAuth"         , dbauth);
			wrts.ConfigWriter("DatabaseAuthUser"     , dbauthuser);
			wrts.ConfigWriter("DatabaseAuthPasswd"   , dbauthpasswd);
			wrts.ConfigWriter("DatabaseDataSource"   , dbdatasource);
			wrts.ConfigWriter("DatabaseQuery"        , dbquery);
			wrts.ConfigWriter("LorralinPcmDLL"         , mapcompcmdll);
			wrts.ConfigWriter("LorralinPcmLayer"       , mapcompcmlayer);
			wrts.ConfigWriter("LorralinPcmLayerType"   , mapcompcmlayertype);
			//
			wrts.ConfigWriter("DirIMG", _o.GetOpenIMG());
			//出力タイプ
			if(_o.GetSaveType() == 0		) {	
					wrts.ConfigWriter("SaveType", "0");	
			}else if(_o.GetSaveType() == 1) {	
					wrts.ConfigWriter("SaveType", "1");	
			}else if(_o.GetSaveType() == 2) {	
					wrts.ConfigWriter("SaveType", "2");	
			}
			//出力先
			wrts.ConfigWriter("SaveDir"  , _o.GetSaveDir()  );
			wrts.ConfigWriter("SaveFile" , _o.GetSaveFile() );
			if(_o.GetSaveFilePDF() == 0				) {	
				wrts.ConfigWriter("SaveFilePdf", "0");	
			}else if(_o.GetSaveFilePDF() == 1		) {	
				wrts.ConfigWriter("SaveFilePdf", "1");	
			}else if(_o.GetSaveFilePDF() == 2		) {	
				wrts.ConfigWriter("SaveFilePdf", "2");	
			}else if(_o.GetSaveFilePDF() == 3		) {	
				wrts.ConfigWriter("SaveFilePdf", "3");	
			}
			wrts.ConfigWriter("SaveFilePdfFname"  , _o.GetSaveFilePDF_Fname());
			//
			wrts.ConfigSaveClose();
			fghf	= " -Config \""	+ fname+ "\"";
		}
		return fghf;
	}
	public String DatabaseInfo(Hashtable info , String name) 
	{
		String	r	= "";
		if(info != null) {
			if(info.Contains(name) == true) {
				r = (String)info[name];
			}
		}
		return r;
	}

}
}
