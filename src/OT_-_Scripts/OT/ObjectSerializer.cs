using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AlveTo.Game
{
    public static class ObjectSerializer<T>
    {
        public static void Serialize(T obj, string path)
        {
            Stream stream = File.Open(path, FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, obj);
            stream.Close();

        }

        public static T Deserialize(string path)
        {
            T obj;
            Stream stream = File.Open(path, FileMode.Open);
            BinaryFormatter formatter = new BinaryFormatter();
            obj = (T)formatter.Deserialize(stream);
            stream.Close();
            return obj;
        }
    }
}
