/*
 * Builds text about the running program from the executing assembly's metadata: a header line of
 * title, version and a fixed "(Release)" tag, and the folder the assembly was loaded from. The
 * title falls back to the assembly's file name when there is no title attribute or its title is
 * empty.
 */
using System;
using System.Reflection;

namespace TelvaNixKit
{
    internal static partial class Program
    {
        #region Атрибуты сборки

        static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a URI, and only its last segment is kept here, so a CodeBase ending
                // in /TelvaNixKit.exe gives TelvaNixKit.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }



        static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }




        internal static string AssemblyHeader
        {
            get
            {
                return string.Format("{0} {1} {2}", AssemblyTitle, AssemblyVersion, "(Release)");
            }
        }

        /// <summary>
        /// Полный адрес к сборке.
        /// http://stackoverflow.com/questions/2124038/where-is-the-systems-folder
        /// </summary>
        internal static string AssemblyFolder
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;

                UriBuilder uri = new UriBuilder(codeBase);
                // Unescaping turns %20 and similar escapes in the URI path back into the
                // characters of the file-system path before the directory part is taken.
                string path = Uri.UnescapeDataString(uri.Path);
                return System.IO.Path.GetDirectoryName(path);
            }
        }

        #endregion
    }
}
