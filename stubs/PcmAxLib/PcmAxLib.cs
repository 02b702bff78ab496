// Stand-in for PcmAxLib, the PC-Mapping ActiveX engine (PcmAx.ocx), which is not on these machines.
// It holds only the members that Report (LorralinPcmAx, Program) and Interface (InterLorralin) name.
// There is no engine here: PcmAxHelper.CreateProject() gives no project, as the real one does without a licence.
namespace PcmAxLib
{
    public class PcmAxHelper
    {
        public string LicPath { get; set; }
        public string InifileFile { get; set; }
        public void SetLicenseKey(string key)
        {
        }

        public PcmAutoProject CreateProject()
        {
            return null;
        }
    }

    public interface PcmAutoProject
    {
        bool Load(string fname);
        int GetNumOfLayer();
        PcmAutoPcmLayer GetLayer(int index, bool load);
    }

    public interface PcmAutoPcmLayer
    {
        string Title { get; }
        int GetNumOfArc(bool selected);
        int GetNumOfNode(bool selected);
        int GetNumOfPol(bool selected);
        int GetNumOfPnt(bool selected);
        PcmAutoPcmDb GetDb(int type);
    }

    public interface PcmAutoPcmDb
    {
        string this[int field] { get; }
        int GetNumOfField();
        int get_FieldType(int field);
        int GetNumOfRec();
        string GetCell(int rec, int field, bool text);
    }
}
