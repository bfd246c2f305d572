/*
 * Holds one static method, AddData, which takes no input and has an empty body.
 */
namespace ProductManagerRENROVAN
{
    class AddLibraryData
    {
        
        public static void AddData()
        {
               
        }
    }
}
