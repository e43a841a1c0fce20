/*
 * DATA_FOLDER has leading and trailing backslashes, so callers concatenate directly.
 */
namespace PROGRAM_CONSTANT
{
    public class CDefine
    {
        public const string DATA_FOLDER = @"\Fukuro\VideoTrack\";
        public const string OPTION_FILENAME = @"options.xml";
    }
}
