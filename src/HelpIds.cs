/*
 * Numeric help topic IDs; Default and BrowserSearch share 1000, and the fields are mutable
 * statics.
 */
namespace Browser.Infrastructure
{
    public class HelpIds
    {

        #region Constants

        public static int Default = 1000;
        public static int BrowserSearch = 1000;
        public static int BrowserResults = 1001;

        #endregion
    }
}
