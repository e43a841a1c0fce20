/*
 * Holds constants shared across the program: a backslash-delimited data subfolder path and an
 * options file name.
 */
namespace PROGRAM_CONSTANT {

    /// <summary>
    /// プログラム共通の定数
    /// </summary>
    public class CDefine {
        public const string DATA_FOLDER = "\\Galnono\\GPSData\\";
        public const string GPSDATAMGR_OPTION_FILENAME = "gpsdatamgr_options.xml";

        public CDefine() { }
    }
}
