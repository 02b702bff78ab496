/*
 * Wraps a COM automation helper, created from a fixed class ID, to load project files and list
 * their layers with arc, node, polygon and point counts. It also reads a layer's attribute
 * database, first as a field table and then as row-by-row string arrays. A second mode, entered
 * through Dll, loads an external assembly into a separate AppDomain and keeps the first instance
 * that casts to LorralinPcm. It hands that instance the loaded project, and from then on
 * DatabaseType and DatabaseRead delegate to it. Lic gates the COM path, and OpenLayers must run
 * before DatabaseType(name, type), which sets the cursor DatabaseRead advances; errors are
 * appended to a log that Logs returns and clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;

using Interface;

namespace Report
{
    public partial class LorralinPcmAx
    {
        /// <summary>
        /// _Logs starts null and gains one LorralinPcmAx.name|message line per entry; string
        /// concatenation treats the null start as empty.
        /// </summary>
        private string? _Logs;

        /// <summary>
        /// _AxDll is the separate AppDomain and _AxDllLoad the instance created in it. A non-null
        /// _AxDllLoad is what DllStatus reports and what switches DatabaseType, DatabaseRead and
        /// Close to the delegated path.
        /// </summary>
        private AppDomain? _AxDll;
        private LorralinPcm? _AxDllLoad;
        /// <summary>
        /// _AxHelper doubles as the licence flag read by Lic, and _AxProject is the loaded project.
        /// _AxDatabase, _AxDatabaseHeader and _AxDatabaseReadN form the read cursor that
        /// DatabaseType sets up and DatabaseRead advances.
        /// </summary>
        private PcmAxLib.PcmAxHelper? _AxHelper;
        private PcmAxLib.PcmAutoProject? _AxProject;
        private PcmAxLib.PcmAutoPcmDb? _AxDatabase;
        private DataTable? _AxDatabaseHeader;
        private int _AxDatabaseReadN;
        /// <summary>
        /// Six parallel lists, one entry per non-null layer in project order. OpenLayers fills them
        /// and Open resets them to null, and DatabaseType finds a layer by its position in _vLayer.
        /// </summary>
        private List<string>? _vLayer;
        private List<string>? _vLayerType;
        private List<int>? _vLayerArc;
        private List<int>? _vLayerNode;
        private List<int>? _vLayerPolygon;
        private List<int>? _vLayerPoint;

        /// <summary>
        /// Creates the helper from its class ID, points it at PcmAx.lic and PcmAx.ini inside the
        /// given folder, and creates a project. The folder is joined with a backslash, so a
        /// trailing backslash in path gives a doubled one. A null project nulls the helper so Lic
        /// reports false. Exceptions are swallowed: if creation fails the helper stays null, but if
        /// a later step throws the helper stays set without a project, and Open then creates one.
        /// </summary>
        public LorralinPcmAx(string path)
        {
            _Logs = null;

            _AxDll = null;
            _AxDllLoad = null;
            _AxHelper = null;
            _AxProject = null;
            _AxDatabase = null;
            _AxDatabaseHeader = null;
            _AxDatabaseReadN = 0;
            _vLayer = null;
            _vLayerType = null;
            _vLayerArc = null;
            _vLayerNode = null;
            _vLayerPolygon = null;
            _vLayerPoint = null;

            try
            {
                _AxHelper = (PcmAxLib.PcmAxHelper?)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("3D6E9D24-E1CD-4542-80CF-54C98586889D")));
                _AxHelper!.LicPath = path + "\\PcmAx.lic";
                _AxHelper!.InifileFile = path + "\\PcmAx.ini";
                _AxProject = _AxHelper!.CreateProject();
                if (_AxProject == null) {
                    _AxHelper = null;
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Returns the accumulated log and resets it to empty. The first call before any entry
        /// therefore returns null, and later calls return "" when nothing new was logged.
        /// </summary>
        public string? Logs()
        {
            string? logs = _Logs;
            _Logs = "";
            return logs;
        }

        private void Logs(string name, Exception e)
        {
            Logs(name, e.Message);
        }

        /// <summary>
        /// Carriage returns and line feeds in msg are removed so each entry is one line. For
        /// example, name Open and message a\nb append LorralinPcmAx.Open|ab followed by a newline.
        /// </summary>
        private void Logs(string name, string msg)
        {
            _Logs += $"LorralinPcmAx.{name}|{msg.Replace("\r", "").Replace("\n", "")}\n";
        }

        /// <summary>
        /// The licence check only asks whether the helper object exists; the constructor and
        /// Release are the places that null it.
        /// </summary>
        public bool Lic()
        {
            bool action = false;
            if (_AxHelper != null)
            {
                action = true;
            }
            return action;
        }

        /// <summary>
        /// Does nothing and returns false when Lic fails. Otherwise Close runs first: it either
        /// disposes a previously loaded instance and unloads its domain, or drops the current
        /// project and database cursor. The domain is then created if absent.
        /// </summary>
        public bool Dll(string dll, string fname)
        {
            bool action = false;
            if (Lic())
            {
                Close();
                if (_AxDll == null)
                {
                    _AxDll = AppDomain.CreateDomain("ReportLorralinPcmAx");
                }
                if (File.Exists(dll))
                {
                    try
                    {
                        // The assembly is loaded here only to enumerate its types. Each
                        // non-interface type is then instantiated inside the separate domain by
                        // assembly and type name, and the unwrapped proxy is cast to LorralinPcm.
                        Assembly asm = Assembly.LoadFile (dll);
                        foreach (Type type in asm.GetTypes())
                        {
                            if (type.IsInterface)
                            {
                                continue;
                            }
                            string asmname = type.Assembly.FullName!;
                            string fullname = type.FullName!;
                            string logstr = "";
                            logstr = $"アセンブリ名[{asmname}],完全修飾名[{fullname}]";
                            // A type that cannot be instantiated is logged and the loop moves on
                            // to the next. The first instance that casts ends the search, so type
                            // order in the assembly decides which implementation is used.
                            try
                            {
                                if (logstr != "")
                                {
                                    Logs($"Dll[{dll}]", $"{logstr} CreateInstance");
                                }
                                ObjectHandle wInterface = _AxDll!.CreateInstance(type.Assembly.FullName!, type.FullName!);
                                if (wInterface != null)
                                {
                                    if (logstr != "")
                                    {
                                        Logs($"Dll[{dll}]", $"{logstr} CreateInstance:OK ... CreateType");
                                    }
                                    _AxDllLoad = wInterface.Unwrap() as LorralinPcm;
                                    if (logstr != "")
                                    {
                                        if (_AxDllLoad != null)
                                        {
                                            Logs($"Dll[{dll}]", $"{logstr} CreateInstance:OK ... AsType:OK");
                                        }
                                        else
                                        {
                                            Logs($"Dll[{dll}]", $"{logstr} CreateInstance:OK ... AsType:NG");
                                        }
                                    }
                                }
                                else
                                {
                                    if (logstr != "")
                                    {
                                        Logs($"Dll[{dll}]", $"{logstr} CreateInstance:NG");
                                    }
                                }
                                if (_AxDllLoad != null)
                                {
                                    break;
                                }
                            }
                            catch (Exception e)
                            {
                                Logs($"Dll[{dll}]", e);
                            }
                        }
                        if (_AxDllLoad == null)
                        {
                            Logs($"Dll[{dll}]", "ロードできません");
                        }
                        else
                        {
                            Logs($"Dll[{dll}]", "ロード完了");
                            // fInit false skips the Close inside Open, which would otherwise
                            // dispose the instance just loaded and unload its domain. The project
                            // is loaded through the COM helper and then passed to the instance.
                            action = Open(fname, false);
                            if (action)
                            {
                                _AxDllLoad.Project(_AxProject);
                                Logs($"Dll[{dll}]", $"プロジェクト[{fname}]設定完了");
                            }
                            else
                            {
                                // When the project does not load, the instance stays set, so
                                // DllStatus still reports true and the delegating methods keep
                                // using it.
                                Logs($"Dll[{dll}]", $"プロジェクト[{fname}]を開けません");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logs($"Dll[{dll}]", e);
                    }
                }
                else
                {
                    Logs($"Dll[{dll}]", "存在しません");
                }
                // A successful load discards the step-by-step log built above, so only failed
                // loads leave entries for the caller to read.
                if (action)
                {
                    Logs();
                }
            }
            return action;
        }

        /// <summary>
        /// True while a loaded instance is held; Close in that mode clears it, as does Release.
        /// </summary>
        public bool DllStatus()
        {
            bool action = false;
            if (_AxDllLoad != null)
            {
                action = true;
            }
            return action;
        }

        /// <summary>
        /// Public entry point. It runs Close first, which leaves plugin mode if an instance was
        /// loaded, and then loads the project.
        /// </summary>
        public bool Open(string fname)
        {
            return Open(fname, true);
        }

        /// <summary>
        /// Discards the cached layer lists and the database cursor on every call, even when Lic
        /// fails, so OpenLayers must run again before DatabaseType. The project object is reused
        /// when present and created through the helper otherwise. Its Load result is returned, and
        /// a false result is logged.
        /// </summary>
        private bool Open(string fname, bool fInit)
        {
            _vLayer = null;
            _vLayerType = null;
            _vLayerArc = null;
            _vLayerNode = null;
            _vLayerPolygon = null;
            _vLayerPoint = null;

            _AxDatabase = null;
            _AxDatabaseHeader = null;
            _AxDatabaseReadN = 0;

            bool action = false;
            if (Lic())
            {
                if (fInit)
                {
                    Close();
                }
                if (_AxProject == null)
                {
                    _AxProject = _AxHelper!.CreateProject();
                }
                action = _AxProject!.Load(fname);

                if (!action)
                {
                    Logs("Open", $"プロジェクト[{fname}]を開けません");
                }
            }

            return action;
        }

        /// <summary>
        /// Rebuilds the six lists, reusing the same list objects once they exist. A Hashtable
        /// returned by an earlier call therefore sees the new contents rather than a snapshot.
        /// Returns null, with the lists left empty, when Lic fails or no project is loaded.
        /// </summary>
        public Hashtable? OpenLayers()
        {
            Hashtable? data = null;
            if (_vLayer == null)
            {
                _vLayer = new List<string>();
                _vLayerType = new List<string>();
                _vLayerArc = new List<int>();
                _vLayerNode = new List<int>();
                _vLayerPolygon = new List<int>();
                _vLayerPoint = new List<int>();
            }
            else
            {
                _vLayer.Clear();
                _vLayerType.Clear();
                _vLayerArc.Clear();
                _vLayerNode.Clear();
                _vLayerPolygon.Clear();
                _vLayerPoint.Clear();
            }

            if (Lic())
            {
                if (_AxProject != null)
                {
                    int n1 = _AxProject!.GetNumOfLayer();
                    for (int index = 0; index < n1; index++)
                    {
                        // Layers are fetched with GetLayer(index, true), and a null layer is
                        // skipped, so list positions then differ from project indexes. Counts are
                        // taken with argument false, and every type entry is PCM.
                        PcmAxLib.PcmAutoPcmLayer? layer = _AxProject!.GetLayer(index, true);
                        if (layer != null)
                        {
                            _vLayer.Add(layer.Title);
                            _vLayerType.Add("PCM");
                            _vLayerArc.Add(layer.GetNumOfArc(false));
                            _vLayerNode.Add(layer.GetNumOfNode(false));
                            _vLayerPolygon.Add(layer.GetNumOfPol(false));
                            _vLayerPoint.Add(layer.GetNumOfPnt(false));
                        }
                    }

                    // Each of the six keys maps to one parallel list, so entry i across all of
                    // them describes the same layer.
                    data = new Hashtable();
                    data["name"] = _vLayer;
                    data["type"] = _vLayerType;
                    data["arc"] = _vLayerArc;
                    data["node"] = _vLayerNode;
                    data["polygon"] = _vLayerPolygon;
                    data["point"] = _vLayerPoint;
                }
            }
            return data;
        }

        /// <summary>
        /// Passes an empty name and type. Outside plugin mode an empty type selects no database, so
        /// this form yields a table only through a loaded instance.
        /// </summary>
        public DataTable? DatabaseType()
        {
            return DatabaseType("", "");
        }

        /// <summary>
        /// With a loaded instance the call is delegated and name and type are ignored. Otherwise
        /// the cursor is reset first, so a failed lookup also ends any read in progress. A table is
        /// built only when OpenLayers has run, name equals a layer title exactly, and type is arc,
        /// node, polygon or point in any case.
        /// </summary>
        public DataTable? DatabaseType(string name, string type)
        {
            DataTable? action = null;
            if (DllStatus())
            {
                action = _AxDllLoad!.DatabaseType();
            }
            else
            {
                _AxDatabase = null;
                _AxDatabaseHeader = null;
                _AxDatabaseReadN = 0;

                if (Lic())
                {
                    if (_AxProject != null)
                    {
                        if (_vLayer != null)
                        {
                            // n is the first position in _vLayer whose title equals name, used
                            // directly as the layer index. dbn is the selector passed to GetDb;
                            // for example, type Polygon lowers to polygon and gives 3. If either
                            // stays -1, the rest is skipped.
                            int n = -1;
                            int dbn = -1;
                            for (int index = 0; index < _vLayer.Count; index++)
                            {
                                if (_vLayer[index] == name)
                                {
                                    n = index;
                                    break;
                                }
                            }
                            type = type.ToLower();
                            if (type == "arc")
                            {
                                dbn = 1;
                            }
                            else if (type == "node")
                            {
                                dbn = 2;
                            }
                            else if (type == "polygon")
                            {
                                dbn = 3;
                            }
                            else if (type == "point")
                            {
                                dbn = 4;
                            }

                            if (n >= 0 && dbn >= 0)
                            {
                                int n1 = _AxProject!.GetNumOfLayer();
                                // The cached position is checked against the project's current
                                // layer count before GetLayer is called with it.
                                if (n < n1)
                                {
                                    PcmAxLib.PcmAutoPcmLayer? layer = _AxProject!.GetLayer(n, true);
                                    if (layer != null)
                                    {
                                        _AxDatabase = layer.GetDb(dbn);
                                        if( _AxDatabase != null)
                                        {
                                            // The table gets one row per field: the field name
                                            // from the database indexer and a label chosen from
                                            // the field-type code. Codes without a branch, such as
                                            // 7 or 10, get an empty label.
                                            _AxDatabaseHeader = new DataTable();
                                            _AxDatabaseHeader.Columns.Add("フィールド名");
                                            _AxDatabaseHeader.Columns.Add("フィールド型");

                                            // A field count that is not a boxed int becomes -1.
                                            // Because action is assigned only inside the loop, a
                                            // database with no fields returns null even though
                                            // _AxDatabase and the empty header table stay set.
                                            int n2 = _AxDatabase.GetNumOfField() as int? ?? -1;
                                            for (int wfn = 0; wfn < n2; wfn++)
                                            {
                                                int fieldtype = _AxDatabase.get_FieldType(wfn);
                                                string typestr = "";
                                                if (fieldtype == 0)
                                                {
                                                    typestr = "文字型";
                                                }
                                                else if( fieldtype == 1)
                                                {
                                                    typestr = "整数型";
                                                }
                                                else if( fieldtype == 2)
                                                {
                                                    typestr = "整数型(先行ゼロ型) ";
                                                }
                                                else if( fieldtype == 3)
                                                {
                                                    typestr = "長整数型";
                                                }
                                                else if( fieldtype == 4)
                                                {
                                                    typestr = "実数型";
                                                }
                                                else if( fieldtype == 5)
                                                {
                                                    typestr = "BOOL型";
                                                }
                                                else if( fieldtype == 6)
                                                {
                                                    typestr = "度分秒型";
                                                }
                                                else if( fieldtype == 8)
                                                {
                                                    typestr = "DECIMAL型";
                                                }
                                                else if( fieldtype == 9)
                                                {
                                                    typestr = "数値型";
                                                }
                                                else if (fieldtype == 11)
                                                {
                                                    typestr = "フォント型";
                                                }
                                                else if (fieldtype == 12)
                                                {
                                                    typestr = "カラー型";
                                                }
                                                else if (fieldtype == 13)
                                                {
                                                    typestr = "文字サイズ型";
                                                }
                                                else if (fieldtype == 14)
                                                {
                                                    typestr = "マスク型";
                                                }
                                                else if (fieldtype == 15)
                                                {
                                                    typestr = "文字整列型";
                                                }
                                                else if (fieldtype == 16)
                                                {
                                                    typestr = "回転角度型";
                                                }
                                                else if (fieldtype == 17)
                                                {
                                                    typestr = "サークル表示型";
                                                }
                                                else if (fieldtype == 18)
                                                {
                                                    typestr = "アーク矢印型";
                                                }
                                                else if (fieldtype == 22)
                                                {
                                                    typestr = "文字ボックス型";
                                                }
                                                else if (fieldtype == 23)
                                                {
                                                    typestr = "日付時刻型";
                                                }
                                                else if( fieldtype == 24)
                                                {
                                                    typestr = "縮尺制御型";
                                                }
                                                else if (fieldtype == 25)
                                                {
                                                    typestr = "注記属性型";
                                                }
                                                else if (fieldtype == 26)
                                                {
                                                    typestr = "チャート型";
                                                }
                                                else if (fieldtype == 27)
                                                {
                                                    typestr = "注記属性B型";
                                                }
                                                else if (fieldtype == 30)
                                                {
                                                    typestr = "BLOB型";
                                                }
                                                else if (fieldtype == 31)
                                                {
                                                    typestr = "データベース型";
                                                }
                                                else if (fieldtype == 32)
                                                {
                                                    typestr = "列挙型";
                                                }
                                                // Each row also sets action, so the returned table
                                                // is the same object as _AxDatabaseHeader. Its row
                                                // count fixes the length of every DatabaseRead
                                                // result.
                                                _AxDatabaseHeader.Rows.Add(new object[] { _AxDatabase[wfn], typestr});
                                                action = _AxDatabaseHeader;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return action;
        }

        /// <summary>
        /// Delegates when an instance is loaded. Otherwise each call returns one record as strings,
        /// one per header row, read with GetCell(record, field, true), and advances the cursor.
        /// Null means there is no cursor or the end has been passed.
        /// </summary>
        public string[]? DatabaseRead()
        {
            string[]? action = null;
            if (DllStatus())
            {
                action = _AxDllLoad!.DatabaseRead();
            }
            else
            {
                if (_AxDatabase != null && _AxDatabaseHeader != null)
                {
                    // The cursor runs while it is at most the record count, so a count of 3 yields
                    // records 0, 1, 2 and 3 over four calls and null on the fifth. A count that is
                    // not a boxed int becomes -1 and yields null at once.
                    int wrn = _AxDatabase.GetNumOfRec() as int? ?? -1;
                    if (_AxDatabaseReadN < wrn + 1)
                    {
                        action = new string[_AxDatabaseHeader.Rows.Count];
                        for (int wfn = 0; wfn < _AxDatabaseHeader.Rows.Count; wfn++)
                        {
                            action[wfn] = _AxDatabase.GetCell(_AxDatabaseReadN, wfn, true);
                        }
                        _AxDatabaseReadN++;
                    }
                }
            }
            return action;
        }

        /// <summary>
        /// In plugin mode it disposes the instance and unloads its domain, leaving the project and
        /// cursor as they are. Otherwise it drops the project and database references and resets
        /// the cursor. In both modes the helper and the cached layer lists are kept.
        /// </summary>
        public void Close()
        {
            if (DllStatus())
            {
                _AxDllLoad!.Dispose();
                _AxDllLoad = null;
                if (_AxDll != null)
                {
                    AppDomain.Unload(_AxDll);
                    _AxDll = null;
                }
            }
            else
            {
                if (_AxProject != null)
                {
                    _AxProject = null;
                }
                if (_AxDatabase != null)
                {
                    _AxDatabase = null;
                }
                _AxDatabaseHeader = null;
                _AxDatabaseReadN = 0;
            }
        }

        /// <summary>
        /// Close plus dropping the helper. Afterwards Lic is false, so the methods it gates return
        /// false or null until a new object is constructed.
        /// </summary>
        public void Release()
        {
            Close();

            _AxDatabase = null;
            _AxProject = null;
            _AxHelper = null;
        }
    }
}
