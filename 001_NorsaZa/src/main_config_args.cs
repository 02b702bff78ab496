/*
 * Fills the report settings held by a main object from command-line switches or from a key/value
 * config file, and writes those settings back out. Args walks the arguments once. Each recognised
 * switch either applies a setting at once or marks the next argument as its value. -Config loads a
 * file whose path Fname then remembers. When no switch was recognised, Args falls back to a
 * default file named after the executable. Save and Create go the other way: they turn the current
 * settings into a config file and into the switch line that points to it.
 */
using System;
using System.Collections;
using System.IO;
namespace Report
{
public class main_config_args {
	public bool GetConfigRead() {
		return _vConfigRead;
	}
	/// <summary>
	/// Returns false whenever a file was loaded through -Config, so only switches or the default
	/// file count here. Otherwise it gives the same answer as GetConfigRead.
	/// </summary>
	public bool GetConfigReadInit() {
		if(_vConfigReadSave != "") {
			return false;
		}
		return _vConfigRead;
	}
	private main _o = null;
	/// <summary>
	/// Becomes true when any switch is recognised or a config file is read; Save also sets it to
	/// its argument.
	/// </summary>
	private bool _vConfigRead = false;
	/// <summary>
	/// Path of the file loaded via -Config; an empty value means Fname uses the default path.
	/// </summary>
	private string _vConfigReadSave = "";
	public main_config_args() {
	}
	public main_config_args(main o) {
		_o = o;
	}
	public void Args(String[] args) {
			// One pending flag for each switch that takes a value. At most one is true at a time,
			// and it names what the next argument is.
			bool	ArgsConfig		= false;
			bool	ArgsXLS			= false;
			bool	ArgsCSV			= false;
			bool	ArgsIMG			= false;
			bool	ArgsDirIMG			= false;
			bool	ArgsPdfFname			= false;
			bool	ArgsSDIR		= false;
			bool	ArgsSFILE		= false;
			
		foreach(String Arg1 in args)
		{
			// Switches match case-insensitively, but the value branches below use the original
			// Arg1, so paths keep their case.
			var Arg = Arg1.ToLower();
			//
			if(Arg == (	("-Config")					).ToLower()	) {
				// Every switch clears all pending flags before setting its own. So '-FileXLS
				// -SaveDir out' makes 'out' the save directory and leaves the workbook path unset.
				// Any argument equal to a switch name is taken as a switch, never as a value.
				ArgsConfig	= true;ArgsXLS	= false; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDirIMG		= false;ArgsPdfFname	= false; 
				ArgsSDIR	= false;ArgsSFILE	= false; continue;
			}
			if(Arg == (	("-FileXLS")				).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= true; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDirIMG		= false;ArgsPdfFname	= false; 
				ArgsSDIR	= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-FileXLSCellStyle")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				// Switches without a value apply their setting at once and leave no flag pending.
				_o.SetOpenXLS_CellStyle(true);
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileXLSCellStyleDisabled")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenXLS_CellStyle(false);
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSV")				).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= false; 
				ArgsCSV		= true;ArgsIMG	= false; 
				ArgsDirIMG		= false;ArgsPdfFname	= false; 
				ArgsSDIR	= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-FileCSVCodeUTF8")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Code	( "utf-8" );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVFormatHeaderType")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				// The three header-format switches map to codes 0, 1 and 2, the same codes Read
				// takes from FileCSVFormat and Create writes back.
				_o.SetOpenCSV_Format( 0 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVFormatHeaderTypeSystem")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Format( 1 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVFormatHeader")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Format( 2 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVImgN")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= true; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-FileCSVImgSrc")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_ImgSrc(true);
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-FileCSVSort")				).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetOpenCSV_Sort(true);
				_vConfigRead	= true;
				continue;
			}
			
			if(Arg == (	("-DirIMG")					).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= false; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDirIMG		= true;ArgsPdfFname	= false; 
				ArgsSDIR	= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			
			if(Arg == (	("-SaveTypeDir")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				// Save types 0 to 2 are the same codes the SaveType key holds in the config file.
				_o.SetSaveType(0 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveTypeFile")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveType(1 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveTypeFileSheet")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveType(2 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveDir")					).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= false; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDirIMG		= false;ArgsPdfFname	= false; 
				ArgsSDIR	= true;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-SaveFile")					).ToLower()	) {
				ArgsConfig	= false;ArgsXLS	= false; 
				ArgsCSV		= false;ArgsIMG	= false; 
				ArgsDirIMG		= false;ArgsPdfFname	= false; 
				ArgsSDIR	= false;ArgsSFILE	= true; 
				_vConfigRead	= true;continue;
			}
			if(Arg == (	("-SaveFilePdf")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				// Pdf modes 1 to 3 map here. Mode 0 has no switch and can only be set through a
				// config file with SaveFilePdf 0.
				_o.SetSaveFilePDF( 1 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveFilePdfCombine")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveFilePDF (2 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveFilePdfCombineClean")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= false; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_o.SetSaveFilePDF (3 );
				_vConfigRead	= true;
				continue;
			}
			if(Arg == (	("-SaveFilePdfFname")					).ToLower()	) {
				ArgsConfig		= false;ArgsXLS	= false; 
				ArgsCSV			= false;ArgsIMG	= false; 
				ArgsDirIMG			= false;ArgsPdfFname	= true; 
				ArgsSDIR		= false;ArgsSFILE	= false; 
				_vConfigRead	= true;continue;
			}
			
			//
			if(ArgsConfig) {
				// Reached only by an argument that matched no switch; the one pending flag, if
				// any, consumes it, and otherwise it is ignored. A config file is applied where
				// -Config appears, so switches before it may be overwritten by the file and
				// switches after it override the file.
				if(this.Read(Arg1) == true) {
					_vConfigRead = true;
					// Only a successful read records the path, so Fname and Save then target this
					// file and GetConfigReadInit turns false.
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
				// A value that int.Parse rejects is dropped and the earlier line count stays.
				try {
					_o.SetOpenCSV_ImgN(  int.Parse( Arg1 )  );
				}catch(System.Exception) {
				}
				ArgsIMG = false;
			}
			if(ArgsDirIMG) {
				_o.SetOpenIMG(Arg1);
				ArgsDirIMG = false;
			}
			if(ArgsPdfFname) {
				_o.SetSaveFilePDF_Fname(Arg1);
				ArgsPdfFname = false;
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
		// The default file is tried only when no switch was recognised and no -Config file was
		// read. If it cannot be opened, the flag stays false.
		if(_vConfigRead == false) {
			_vConfigRead = false;
			if(this.Read(this.Fname()) == true) {
				_vConfigRead = true;
			}
		}
	}
	/// <summary>
	/// Gives the -Config path once one was loaded, else the executable config name plus
	/// '.args.config'. Save and the default read both use it, so Save writes back to the file that
	/// was loaded.
	/// </summary>
	private String Fname()
	{
		String Path = _o.GetExeConfig() + ".args.config";
		if(_vConfigReadSave != "") {
			Path = _vConfigReadSave;
		}
		return Path;
	}
	/// <summary>
	/// Returns false and changes nothing when ConfigOpenReader fails. Otherwise it applies every
	/// key in turn and returns true.
	/// </summary>
	private bool Read(String fname)
	{
		bool	r1 = false;
		var conf = new mainConfig();
		if(conf.ConfigOpenReader( fname ) == true) {
			// Path keys are applied whatever ConfigReader returns, so a file lacking them replaces
			// the earlier paths with that result.
			_o.SetOpenXLS( conf.ConfigReader( ("FileXLS"        ) ) );
			// Flag keys count only the exact text '1' as true; '0', 'yes' or any other value sets
			// false.
			if(conf.ConfigReader( ("FileXLSCellStyle"        ) ) == "1" ) {
				_o.SetOpenXLS_CellStyle( true );
			} else {
				_o.SetOpenXLS_CellStyle( false );
			}
			
			_o.SetOpenCSV( conf.ConfigReader( ("FileCSV"        ) ) );
			// Only '1' switches the CSV code to utf-8; any other value leaves the current code as
			// it was.
			if(conf.ConfigReader( ("FileCSVCodeUTF8"        ) ) == "1" ) {
				_o.SetOpenCSV_Code (  "utf-8"  );
			}
			// Coded keys accept only their listed values; an unknown value such as '5' keeps the
			// previous setting.
			if(conf.ConfigReader( ("FileCSVFormat"        ) ) == "0" ) {
				_o.SetOpenCSV_Format (  0  );
			}else if(conf.ConfigReader( ("FileCSVFormat"        ) ) == "1" ) {
				_o.SetOpenCSV_Format (  1  );
			}else if(conf.ConfigReader( ("FileCSVFormat"        ) ) == "2" ) {
				_o.SetOpenCSV_Format (  2  );
			}
			// An empty or non-numeric FileCSVImgN makes int.Parse throw. The exception is
			// swallowed, so the earlier count is kept.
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
			
			// Database keys are passed on as one table of strings, which Create reads back through
			// DatabaseInfo.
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
	/// <summary>
	/// Deletes the file at Fname, ignoring a failed delete, then recreates it only when sw is true.
	/// The flag follows sw, so after Save(false) GetConfigRead reports false.
	/// </summary>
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
	/// <summary>
	/// Produces two forms of the same settings: a switch line and a config file. When the file
	/// opens for writing, the returned text is replaced by a single -Config switch naming it.
	/// Otherwise the full switch line built first is returned.
	/// </summary>
	public string Create(string fname)
	{
		var dbinfo = (_o.GetOpenDatabase() );
		String	dbname			= DatabaseInfo( dbinfo , "Database");
		String	dbhost			= DatabaseInfo( dbinfo , "DatabaseHost");
		String	dbport			= DatabaseInfo( dbinfo , "DatabasePort");
		String	dbauth			= DatabaseInfo( dbinfo , "DatabaseAuth");
		String	dbauthuser		= DatabaseInfo( dbinfo , "DatabaseAuthUser");
		String	dbauthpasswd	= DatabaseInfo( dbinfo , "DatabaseAuthPasswd");
		String	dbdatasource	= DatabaseInfo( dbinfo , "DatabaseDataSource");
		String	dbquery			= DatabaseInfo( dbinfo , "DatabaseQuery");
		String	mapcompcmdll	= DatabaseInfo( dbinfo , "LorralinPcmDLL");
		String	mapcompcmlayer	= DatabaseInfo( dbinfo , "LorralinPcmLayer");
		String	mapcompcmlayertype	= DatabaseInfo( dbinfo , "LorralinPcmLayerType");
		var args	= "";
		
		//Excel
		if(_o.GetOpenXLS() != ("")	) {args += " -FileXLS \""	+ _o.GetOpenXLS() + "\"";}
		//XLSファイルを読み込むLibrariesの切替え
		if(_o.GetOpenXLS_CellStyle() == true	) {	args += " -FileXLSCellStyle";	}
		// Exactly one of the two style switches is always emitted, so a later Args run sets the
		// style explicitly either way.
		if(_o.GetOpenXLS_CellStyle() != true	) {	args += " -FileXLSCellStyleDisabled";	}

		//CSV
		if(_o.GetOpenCSV() != ("")	) {args += " -FileCSV \""	+ _o.GetOpenCSV() + "\"";}
		//CSV UTF_8
		if(_o.GetOpenCSV_Code() == ("utf-8")	) {	args += " -FileCSVCodeUTF8";	}
		//CSVフォーマット
		if(_o.GetOpenCSV_Format() == 0	) {	args += " -FileCSVFormatHeaderType";	}
		else if(_o.GetOpenCSV_Format() == 1	) {	args += " -FileCSVFormatHeaderTypeSystem";	}
		else if(_o.GetOpenCSV_Format() == 2	) {	args += " -FileCSVFormatHeader";	}
		//CSV読み込み行管理
		if(_o.GetOpenCSV_ImgN() > 0	) {args += " -FileCSVImgN "			+ _o.GetOpenCSV_ImgN();}
		// The line-count switch above appears only for counts greater than 0, yet the file written
		// below always stores the count, so a count of 0 survives only in the file.
		if(_o.GetOpenCSV_ImgSrc() == true	) {	args += " -FileCSVImgSrc";	}
		if(_o.GetOpenCSV_Sort() == true	) {	args += " -FileCSVSort";	}
		
		//lorralin データベース参照
		if(dbname != ""		) {args += " -Database "	+ dbname;}
		if(dbhost != ""		) {args += " -DatabaseHost "	+ dbhost;}
		if(dbport != ""		) {args += " -DatabasePort "	+ dbport;}
		if(dbauth != ""		) {args += " -DatabaseAuth "	+ dbauth;}
		if(dbauthuser != ""	) {args += " -DatabaseAuthUser "	+ dbauthuser;}
		if(dbauthpasswd != ""	) {args += " -DatabaseAuthPasswd "	+ dbauthpasswd;}
		if(dbdatasource != ""	) {args += " -DatabaseDataSource \""	+ dbdatasource	+ "\"";}
		if(dbquery != ""		) {args += " -DatabaseQuery \""	+ dbquery+ "\"";}
		// LorralinPcmDLL is a flag: it becomes a bare switch only when its stored value is exactly
		// '1'.
		if(mapcompcmdll == "1"		) {	args += " -LorralinPcmDLL";	}
		if(mapcompcmlayer != ""	) {args += " -LorralinPcmLayer \""	+ mapcompcmlayer+ "\"";}
		if(mapcompcmlayertype != ""	) {args += " -LorralinPcmLayerType \""	+ mapcompcmlayertype+ "\"";}
		//
		if(_o.GetOpenIMG() != ("")	) {args += " -DirIMG \""	+ _o.GetOpenIMG()+ "\"";}
		//出力タイプ
		if(_o.GetSaveType() == 0		) {	args += " -SaveTypeDir";	}
		else if(_o.GetSaveType() == 1		) {	args += " -SaveTypeFile";	}
		else if(_o.GetSaveType() == 2		) {	args += " -SaveTypeFileSheet";	}
		//出力先
		if(_o.GetSaveDir() != ("")		) {args += " -SaveDir \""	+ _o.GetSaveDir()+ "\"";}
		// Paths are wrapped in double quotes so that a path containing spaces stays a single
		// argument.
		if(_o.GetSaveFile() != ("")		) {args += " -SaveFile \""	+ _o.GetSaveFile()+ "\"";}
		// Pdf mode 0 gives no switch, so in the switch form the receiving Args keeps its own mode;
		// the file form writes '0' explicitly.
		if(_o.GetSaveFilePDF() == 1		) {	args += " -SaveFilePdf";	
		}else if(_o.GetSaveFilePDF() == 2		) {	args += " -SaveFilePdfCombine";	
		}else if(_o.GetSaveFilePDF() == 3		) {	args += " -SaveFilePdfCombineClean";	}
		if(_o.GetSaveFilePDF_Fname() != ("")	) {args += " -SaveFilePdfFname \""	+ _o.GetSaveFilePDF_Fname()+ "\"";}
		//
		var conf = new mainConfig();
		if(conf.ConfigOpenWriter(fname) == true) {
			conf.ConfigWriter("FileXLS", _o.GetOpenXLS());
			//XLSファイルを読み込むLibrariesの切替え
			if(_o.GetOpenXLS_CellStyle() == true	) {	conf.ConfigWriter("FileXLSCellStyle", "1");	}
			if(_o.GetOpenXLS_CellStyle() != true	) {	conf.ConfigWriter("FileXLSCellStyle", "0");	}
			
			conf.ConfigWriter("FileCSV", _o.GetOpenCSV());
			//CSV UTF_8
			if(_o.GetOpenCSV_Code() == ("utf-8")	) {	
				conf.ConfigWriter("FileCSVCodeUTF8", "1");	
			}else {
				conf.ConfigWriter("FileCSVCodeUTF8", "0");	
			}
			//CSVフォーマット
			if(_o.GetOpenCSV_Format() == 0) {	
				// An out-of-range format code writes no FileCSVFormat key at all.
				conf.ConfigWriter("FileCSVFormat", "0");	
			}else if(_o.GetOpenCSV_Format() == 1) {	
				conf.ConfigWriter("FileCSVFormat", "1");	
			}else if(_o.GetOpenCSV_Format() == 2) {	
				conf.ConfigWriter("FileCSVFormat", "2");
			}
			//CSV読み込み行管理
			conf.ConfigWriter("FileCSVImgN"	, "" + _o.GetOpenCSV_ImgN() );
			if(_o.GetOpenCSV_ImgSrc() == true) {	
				conf.ConfigWriter("FileCSVImgSrc", "1");	
			} else {	
				conf.ConfigWriter("FileCSVImgSrc", "0");	
			}
			if(_o.GetOpenCSV_Sort() == true) {	
				conf.ConfigWriter("FileCSVSort", "1");	
			} else {	
				conf.ConfigWriter("FileCSVSort", "0");	
			}
			
			//lorralin データベース参照
			conf.ConfigWriter("Database"             , dbname);
			conf.ConfigWriter("DatabaseHost"         , dbhost);
			conf.ConfigWriter("DatabasePort"         , dbport);
			conf.ConfigWriter("DatabaseAuth"         , dbauth);
			conf.ConfigWriter("DatabaseAuthUser"     , dbauthuser);
			conf.ConfigWriter("DatabaseAuthPasswd"   , dbauthpasswd);
			conf.ConfigWriter("DatabaseDataSource"   , dbdatasource);
			conf.ConfigWriter("DatabaseQuery"        , dbquery);
			conf.ConfigWriter("LorralinPcmDLL"         , mapcompcmdll);
			conf.ConfigWriter("LorralinPcmLayer"       , mapcompcmlayer);
			conf.ConfigWriter("LorralinPcmLayerType"   , mapcompcmlayertype);
			//
			conf.ConfigWriter("DirIMG", _o.GetOpenIMG());
			//出力タイプ
			if(_o.GetSaveType() == 0		) {	
					conf.ConfigWriter("SaveType", "0");	
			}else if(_o.GetSaveType() == 1) {	
					conf.ConfigWriter("SaveType", "1");	
			}else if(_o.GetSaveType() == 2) {	
					conf.ConfigWriter("SaveType", "2");	
			}
			//出力先
			conf.ConfigWriter("SaveDir"  , _o.GetSaveDir()  );
			conf.ConfigWriter("SaveFile" , _o.GetSaveFile() );
			if(_o.GetSaveFilePDF() == 0				) {	
				conf.ConfigWriter("SaveFilePdf", "0");	
			}else if(_o.GetSaveFilePDF() == 1		) {	
				conf.ConfigWriter("SaveFilePdf", "1");	
			}else if(_o.GetSaveFilePDF() == 2		) {	
				conf.ConfigWriter("SaveFilePdf", "2");	
			}else if(_o.GetSaveFilePDF() == 3		) {	
				conf.ConfigWriter("SaveFilePdf", "3");	
			}
			conf.ConfigWriter("SaveFilePdfFname"  , _o.GetSaveFilePDF_Fname());
			//
			conf.ConfigSaveClose();
			// Once the file is saved, the long switch line is discarded and only a quoted pointer
			// to the file is returned.
			args	= " -Config \""	+ fname+ "\"";
		}
		return args;
	}
	/// <summary>
	/// Returns an empty string for a null table or a missing key, which Create treats as a reason
	/// to leave that switch out.
	/// </summary>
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
