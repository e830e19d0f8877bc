/*
 * Bundles a file name, an integer handle and a language string as plain get/set properties so they
 * travel together as one object; no value is checked.
 */
using System.Windows.Forms;

namespace TH1000_V1._0
{
    public class StartSkypeArguments
    {
        private string fileName;
        private int handle;
        private string language;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public int Handle
        {
            get { return handle; }
            set { handle = value; }
        }

        public string Language
        {
            get { return language; }
            set { language = value; }
        }
    }
}
