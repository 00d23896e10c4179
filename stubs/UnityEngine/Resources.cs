// Stand-in for Unity's Resources: reads the name and tag of a placeholder prefab, in Unity's
// text form, from Resources/ beside the build.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The prefab at Resources/path.prefab, or null where there is none.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            GameObject prefab = Host.Prefab(Path.GetFileName(path));
            foreach (string line in File.ReadAllLines(file))
            {
                string[] field = line.Trim().Split(": ", 2);
                if (field[0] == "m_Name")
                {
                    prefab.name = field[1];
                }
                else if (field[0] == "m_TagString")
                {
                    prefab.tag = field[1];
                }
            }
            return prefab;
        }
    }
}
