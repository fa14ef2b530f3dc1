// Stand-in for the maker's base library (Dorlevel.Extensions, Dorlevel.EOS): deep copy.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dorlevel.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>Deep copy through a BinaryFormatter round trip (the type must be [Serializable]).</summary>
        public static object DeepCopy(this object source)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }
    }
}

namespace Dorlevel.EOS
{
    // The calculator imports this namespace but uses nothing from it.
    internal static class Placeholder { }
}
