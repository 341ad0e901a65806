// Stand-in for J#'s java.io (vjslib), which can't be had: only the members that
// DirectoryCompression calls, working on a System.IO.FileStream.
using System.IO;

namespace java.io
{
    public class FileOutputStream
    {
        internal readonly FileStream stream;

        public FileOutputStream(string name)
        {
            stream = new FileStream(name, FileMode.Create, FileAccess.ReadWrite);
        }

        public void close()
        {
            stream.Dispose();
        }
    }

    public class FileInputStream
    {
        private readonly FileStream stream;

        public FileInputStream(string name)
        {
            stream = new FileStream(name, FileMode.Open, FileAccess.Read);
        }

        /// <summary>読み込んだバイト数、終端では -1</summary>
        public int read(sbyte[] b, int off, int len)
        {
            int n = stream.Read((byte[])(object)b, off, len);
            return n == 0 && len > 0 ? -1 : n;
        }

        public void close()
        {
            stream.Dispose();
        }
    }
}
