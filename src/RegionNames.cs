/*
 * Name keys for Prism shell regions; each value equals its field name.
 */
namespace Browser.Infrastructure
{
    public class RegionNames
    {

        #region Regions used for shell building

        public static string ToolBarRegion = "ToolBarRegion";
        public static string SearchRegion = "SearchRegion";
        
        #endregion
    }
}
