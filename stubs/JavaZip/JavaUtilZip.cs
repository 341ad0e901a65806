// Stand-in for J#'s java.util.zip (vjslib), which can't be had: only the members that
// DirectoryCompression calls; the zip work is done by System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace java.util.zip
{
    public class ZipEntry
    {
        public const int DEFLATED = 8;

        internal readonly string name;

        public ZipEntry(string name)
        {
            this.name = name;
        }

        /// <summary>呼出し側は DEFLATED だけを指定する（エントリは常に圧縮して書く）</summary>
        public void setMethod(int method)
        {
        }
    }

    public class ZipOutputStream
    {
        private readonly ZipArchive archive;
        private Stream entryStream;

        public ZipOutputStream(java.io.FileOutputStream output)
        {
            archive = new ZipArchive(output.stream, ZipArchiveMode.Create, true);
        }

        public void putNextEntry(ZipEntry entry)
        {
            closeEntry();
            entryStream = archive.CreateEntry(entry.name, CompressionLevel.Optimal).Open();
        }

        public void write(sbyte[] b, int off, int len)
        {
            // Writing before any putNextEntry, or after closeEntry, fails here with a
            // NullReferenceException, unlike java.util.zip, which throws a ZipException because
            // there is no current entry.
            entryStream.Write((byte[])(object)b, off, len);
        }

        public void closeEntry()
        {
            if (entryStream != null)
            {
                entryStream.Dispose();
                entryStream = null;
            }
        }

        /// <summary>中央ディレクトリを書き出す（ファイル自体は FileOutputStream.close で閉じる）</summary>
        public void close()
        {
            closeEntry();
            archive.Dispose();
        }
    }
}
