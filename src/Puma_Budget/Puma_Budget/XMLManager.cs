/*
 * Writes UserDB to, and reads it back from, an XML file through XmlSerializer, using a fixed path
 * relative to the working directory.
 */
using System.IO;
using System.Xml.Serialization;

namespace Puma_Budget
{
    class XMLManager
    {
        public static XMLManager ins;
        private static string filename;
        public UserDataBase UserDB;

        private void Awake()
        {
            ins = this;
        }

        public void SaveUserData()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(UserDataBase));
            // FileMode.Create truncates any existing file, so each save replaces the previous one.
            FileStream stream = new FileStream("resources\\Saved.xml", FileMode.Create);
            serializer.Serialize(stream, this.UserDB);
            stream.Close();
        }

        public void LoadUserData()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(UserDataBase));
            // FileMode.Open throws if the file does not exist.
            FileStream stream = new FileStream("resources\\Saved.xml", FileMode.Open);
            // If the root is not a UserDataBase, "as" yields null instead of throwing, and UserDB
            // becomes null.
            UserDB = serializer.Deserialize(stream) as UserDataBase;
            stream.Close();
        }

        public static string FileName
        {
            get { return filename; }
            set { filename = value; }
        }
    }
}
