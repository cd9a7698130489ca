/*
 * Plain data holder for a frequency, a directory name and two string arrays, LstFiles and
 * MapFiles; each property reads and writes its backing field with no checks, so null or empty
 * values are kept as given.
 */
namespace uVisonProjectGenerator
{
    public class FileList
    {
        private string _frequency;
        private string _dirName;
        private string[] _lstFiles;
        private string[] _mapFiles;

        public FileList() {}
        /// <summary>
        /// Assigns all four values through the properties; the parameterless constructor leaves
        /// every field null.
        /// </summary>
        public FileList(string frequency, string dirName, string[] lstFiles, string[] mapFiles )
        {
            Frequency = frequency;
            DirName = dirName;
            LstFiles = lstFiles;
            MapFiles = mapFiles;
        }

        public string Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        public string DirName
        {
            get { return _dirName; }
            set { _dirName = value; }
        }
        public string[] LstFiles
        {
            get { return _lstFiles; }
            set { _lstFiles = value; }
        }
        public string[] MapFiles
        {
            get { return _mapFiles; }
            set { _mapFiles = value; }
        }
    }
}
