namespace ProductManagerRENROVAN
{
    public static partial class GlobalVariables { }
    public static partial class Class_Helper { }
    public static partial class Class_processing_support_cache { }
    public static partial class Dictionary { }
}
namespace ProductManagerRENROVAN.Properties
{
    internal sealed partial class Settings { }
}
