/*
 * Writes one folder, with its files and non-System subfolders, into a single zip file named after
 * the folder, using Java-style zip streams. Compression checks the cancel callback once, builds
 * the output file name, and hands the open ZipOutputStream to CompressionSub, which adds files and
 * recurses. Failures are not thrown; they set the public error field to -1.
 */
using java.util.zip;
using java.io;
using System;
using System.IO;

class DirectoryCompression
{
    private String dirPath;
    private String zipPath;
    public int error;
    ExampleCallback _callback = null;
    
    public DirectoryCompression(String targetPath, String makePath, ExampleCallback callbackDelegate)
    {
        dirPath = targetPath;
        zipPath = makePath;
        _callback = callbackDelegate;
        error = 0;
    }
    public void Compression(String targetPath, String makePath)
    {
        dirPath = targetPath;
        zipPath = makePath;
        Compression();
    }
    public void Compression()
    {
        try
        {
            bool canceled;
            if (_callback != null)
            {
                _callback(out canceled);
                if (canceled == true) return;
            }
            DirectoryInfo zipp = new DirectoryInfo(zipPath);
            string fullDir = System.IO.Path.GetFullPath(dirPath);
            // Trailing separators are removed except on a root, so the folder name and the prefix
            // length used in CompressionSub come out right. Example: C:\data\A\ becomes C:\data\A,
            // giving D:\out\A.zip when zipPath is D:\out.
            if (fullDir.Length > System.IO.Path.GetPathRoot(fullDir).Length)
                fullDir = fullDir.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            dirPath = fullDir;
            FileInfo target = new FileInfo(dirPath);
            string yen = "\\";
            if (zipp.Parent == null) yen = yen.Replace("\\", "");
            string outZip = zipPath + (yen + target.Name) + ".zip";
            FileOutputStream fos = new FileOutputStream(outZip);
            ZipOutputStream zos = new ZipOutputStream(fos);
            CompressionSub(zos,dirPath, dirPath);
            zos.close();
            fos.close();
        }
        catch (Exception ex)
        {
            error = -1;
        }
    }
    /// <summary>
    /// dirPath stays the top folder through the recursion while currentPath walks down. Each call
    /// has its own catch, so a failure in one subfolder sets error and ends only that call.
    /// </summary>
    public void CompressionSub(ZipOutputStream zos ,String dirPath, String currentPath)
    {
        try
        {
            DirectoryInfo di = new DirectoryInfo(currentPath);
            FileInfo targetP = new FileInfo(dirPath);
            foreach (FileInfo f in di.GetFiles())
            {
                String outPath = f.DirectoryName + "\\" + f.Name;
                if (System.IO.File.Exists(outPath) == true)
                {
                    String targetPathName = outPath;
                    // Example: with dirPath C:\data\A, the path C:\data\A\sub\x.txt loses its
                    // first 10 characters, then becomes sub/x.txt and finally A/sub/x.txt.
                    targetPathName = targetPathName.Remove(0, dirPath.Length + 1);
                    targetPathName = targetPathName.Replace("\\", "/");
                    targetPathName = targetP.Name + "/" + targetPathName;
                    ZipEntry chunk = new ZipEntry(targetPathName);
                    chunk.setMethod(ZipEntry.DEFLATED);
                    zos.putNextEntry(chunk);
                    FileInputStream fis = new FileInputStream(outPath);
                    sbyte[] buffer = new sbyte[32768];
                    int len;
                    // read returns -1 at the end of the stream, which ends the copy.
                    while ((len = fis.read(buffer, 0, buffer.Length)) > 0)
                    {
                        zos.write(buffer, 0, len);
                    }
                    fis.close();
                    zos.closeEntry();
                }
            }
            // Subfolders are handled after the folder's own files; a System-attribute folder is
            // skipped together with its contents.
            foreach (DirectoryInfo di2 in di.GetDirectories())
            {
                FileAttributes attributes = System.IO.File.GetAttributes(di2.FullName);
                if ((FileAttributes.System & attributes) == FileAttributes.System)
                {
                    // クリア！
                }
                else
                {
                    if (Directory.Exists(di2.FullName) == true)
                    {
                        CompressionSub(zos, dirPath, di2.FullName);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            error = -1;
        }
    }
}
