
/*
 * Declares an empty class whose only member is a parameterless constructor that does nothing.
 */
namespace Dorlevel.Applications.FutonKago.Forms
{
    public class DataManager
    {
        public DataManager()
        {
        }
    }
}
