using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    public static class Global
    {
        // All tags, read from <app>\tags.txt by Tagging.ReadTags; listed by FormEditTagsAndCommentsProduct and FormSearchTags.
        public static List<string> TagList;
    }
}
