using System;
using System.IO;
using System.Reflection;
using System.Resources;

namespace JalteTia.Utilitarios.GoldParser.commons
{

    /// <summary>
    /// Utillity class dealing with resources.
    /// </summary>
    public sealed class ResourceUtil
    {
        private ResourceUtil() { }

        /// <summary>
        /// This method reads a string from a file and adds it to a
        /// assembly as a resource.
        /// </summary>
        public static void AddFileAsStringResource(String resourceFile, String resourceName, String inputFile)
        {
            // Creates or overwrites resourceFile, which will hold only this one string resource.
            ResourceWriter writer = new ResourceWriter(resourceFile);
            StreamReader reader = new StreamReader(inputFile);
            String str = reader.ReadToEnd();
            // The input file is read fully and closed before the resource is added.
            reader.Close();
            writer.AddResource(resourceName, str);
            // ResourceWriter puts the resources on disk only when it is closed.
            writer.Close();
        }


        /// <summary>
        /// Returns a string resource from a .Net assembly.
        /// </summary>
        public static String GetStringResource(Assembly assembly,
            String baseName, String resourceName)
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(baseName, assembly);

            // ResourceManager.GetObject returns null for an unknown name, so the result is then
            // null. A resource of another type throws InvalidCastException.
            return (String)rm.GetObject(resourceName);
        }

        /// <summary>
        /// Returns a binary resource from a .Net assembly.
        /// </summary>
        public static byte[] GetByteArrayResource(Assembly assembly,
            String baseName, String resourceName)
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(baseName, assembly);

            // Null for an unknown name. A resource that is not a byte array throws
            // InvalidCastException.
            return (byte[])rm.GetObject(resourceName);
        }
    }
}
