// Stand-in for PcmHelper.dll, the PC-Mapping licence helper, which is not on these machines.
// The licence server is not rebuilt: CheckLicenseKey always refuses (it never returns 1).
namespace PcmHelper
{
    public class PcmHelper7
    {
        /// <summary>ライセンス認証：1 のみ認証ＯＫ。このスタンドインは常に -2（不一致）を返す</summary>
        public int CheckLicenseKey(string key, string licenceFile, int flags)
        {
            return -2;
        }
    }
}
