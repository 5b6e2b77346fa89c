/*
 * DeepCopy, an extension on any object, clones it by serializing it with BinaryFormatter into
 * memory and reading it back, so the caller must cast the result.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZENSARA
{
    static class DeepCopyUtils
    {
        public static object DeepCopy(this object target)
        {
            object result;
            BinaryFormatter b = new BinaryFormatter();
            MemoryStream mem = new MemoryStream();

            try
            {
                b.Serialize(mem, target);
                // Rewind before reading the stream back.
                mem.Position = 0;
                result = b.Deserialize(mem);
            }
            finally
            {
                mem.Close();
            }

            return result;

        }
    }
}
