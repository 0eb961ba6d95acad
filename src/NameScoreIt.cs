/*
 * Declares two int-backed enums, each with explicit values 0 to 3, and a struct pairing a word
 * string with an integer field and a float weight.
 */
namespace MELDAVEL
{
    public enum WUGE_JIXIONG : int
    {

        WUGE_JI = 0,
        WUGE_BANJI = 1,
        WUGE_XIONG = 2,
        WUGE_UNKNOWN = 3
    }
    public enum NAN_NV_TYPE : int
    {
        NAN_TYPE = 0,
        NV_TYPE = 1,
        BOTH_TYPE = 2,
        NO_CHECK = 3
    }

    public struct SHLSegWord
    {
        public string s_szWord;
        public int s_dwPOS;
        public float s_fWeight;
    }
}
