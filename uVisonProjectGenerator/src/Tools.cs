using System;
using System.Linq;

namespace uVisonProjectGenerator
{
    public class Tools
    {
        /// <summary>
        /// Get the relative path of the give combined path (will become the relative
        /// path to the project file which is located in zip/build/&lt;os&gt;/&lt;project&gt;_&lt;asic&gt;) from the combined
        /// </summary>
        /// <param name="path">The combined path</param>
        /// <returns>The relative path</returns>
        public static string GetRelativePath(string path)
        {
            // Upper-casing first makes the marker searches case-insensitive, so the returned path
            // is always upper case.
            path = path.ToUpper();

            // Everything before the marker is swapped for two parent hops; a path without any
            // marker comes back unchanged apart from case.
            if (path.Contains((@"\Z-Wave\include").ToUpper()))
                path = @"..\.." + path.Substring(path.IndexOf((@"\Z-Wave\include").ToUpper()));

            if (path.ToUpper().Contains((@"\Z-Wave\IO_Defines").ToUpper()))
                path = @"..\.." + path.Substring(path.IndexOf((@"\Z-Wave\IO_Defines").ToUpper()));

            if (path.ToUpper().Contains((@"\Z-Wave\lib").ToUpper()))
                path = @"..\.." + path.Substring(path.IndexOf((@"\Z-Wave\lib").ToUpper()));

            return path;
        }
    }
}
