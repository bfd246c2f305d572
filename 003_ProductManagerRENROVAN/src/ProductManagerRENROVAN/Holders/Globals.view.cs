using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    public static partial class Globals
    {
        // SKUs that have a thumb.jpg; refilled by each run of FormBrowseProductThumbnails
        public static List<string> ThumbsToShow;
        // library-page sub-folder of a product folder (ld.onc|ld.ori|ld.hnc|ld.htm, dazl-NN.*);
        // read by OffLineMode, FormBrowseProductThumbnails, LoadRenrovanLibraryPageData
        public const string PageSubfolder = "ld";
        // product-page sub-folder with its separator (pd.xnc|pd.xml, renrovan-NN.*); read by OffLineMode
        public const string DataSubfolder = "pd\\";
        // the same product-page sub-folder without separator; read by FormBrowseProductThumbnails
        public const string progName = "pd";
    }
}
