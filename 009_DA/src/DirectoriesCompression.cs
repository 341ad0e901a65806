/*
 * Packs each direct, non-System subfolder of a source directory into its own zip file in an output
 * directory, with at most iThread workers running at once. CompressionThread first lists the
 * subfolders and deletes the files already in the output directory. It then fills a fixed array of
 * thread slots with DirectoryCompression workers, refills slots as threads end, and finally waits
 * for the rest. Between polls it sleeps and calls Application.DoEvents, so a Windows Forms caller
 * keeps handling messages, while progress goes to threadInfo.Result and the optional callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

/// <summary>
/// Holds status text; DirectoriesCompression writes each start and end message into Result.
/// </summary>
public class ThreadInfo
{
    public string Value;
    public string Result;
    public ThreadInfo(string str)
    {
        Value = str;
    }
}
class DirectoriesCompression
{
    private String dirPath;
    private String zipPath;
    /// <summary>
    /// Filled by DirectorySearch with the full paths of the subfolders to pack, one worker per
    /// path.
    /// </summary>
    private List<string> listTargetDirPath = new List<string>();
    private List<string> listOutZipPath = new List<string>();
    /// <summary>
    /// Maximum number of workers running at once, and also the size of the slot array.
    /// </summary>
    private int iThread = 10;
    private CallBack callback = null;
    public volatile ThreadInfo threadInfo;
    /// <summary>
    /// Volatile because workers read it through CancelCallback while another thread may set it.
    /// </summary>
    public volatile bool canceled;

    public DirectoriesCompression(String targetPath, String makePath)
    {
        dirPath = targetPath;
        zipPath = makePath;
        iThread = 10;
        callback = null;
        threadInfo = new ThreadInfo("");
        canceled = false;
    }
    public DirectoriesCompression(String targetPath, String makePath, int threadMax)
    {
        dirPath = targetPath;
        zipPath = makePath;
        iThread = threadMax;
        callback = null;
        threadInfo = new ThreadInfo("");
        canceled = false;
    }
    public DirectoriesCompression(String targetPath, String makePath, int threadMax, CallBack resultCallback)
    {
        dirPath = targetPath;
        zipPath = makePath;
        iThread = threadMax;
        callback = resultCallback;
        threadInfo = new ThreadInfo("");
        canceled = false;
    }
    /// <summary>
    /// Replaces the source and output paths, then runs the same pass as the parameterless overload.
    /// </summary>
    public int CompressionThread(String targetPath, String makePath)
    {
        dirPath = targetPath;
        zipPath = makePath;

        return CompressionThread();
    }
    /// <summary>
    /// Returns 0 when every worker has ended, 1 when the source or output directory does not exist,
    /// and -1 on an exception. The early returns of 1 leave error at 0, so the finally block does
    /// no cleanup for them.
    /// </summary>
    public int CompressionThread()
    {
        int error = 0;
        try
        {
            // Reset so that a pass after an earlier Cancel call lets workers run.
            canceled = false;
            // 圧縮のディレクトリパスを取得
            if (DirectorySearch() != 0)
            {
                return 1;
            }
            // 圧縮先を空にする
            if (zipPathFileAllDelete() != 0)
            {
                return 1;
            }
            threadInfo.Result = string.Format("スレッド数:{0:D2}", iThread);
            Thread[] threads = new Thread[iThread];
            int indexDir = 0;
            // Example with 25 subfolders and iThread 10: the first pass starts 10 workers, the
            // wait loop frees finished slots, and the next pass fills only the freed slots until
            // index 25 is reached.
            for (; indexDir < listTargetDirPath.Count; )
            {
                for (int index = 0; index < iThread; index++)
                {
                    if (indexDir < listTargetDirPath.Count)
                    {
                        if (threads[index] == null)
                        {
                            string myThreadTargetDir = listTargetDirPath.ElementAt(indexDir++);
                            DirectoryCompression comp = new DirectoryCompression(myThreadTargetDir, zipPath, CancelCallback);
                            threads[index] = new Thread(comp.Compression);
                            // Foreground threads keep the process alive until each worker ends.
                            threads[index].IsBackground = false;
                            threads[index].Name = string.Format("ID:{0:D2} ", index) + myThreadTargetDir;
                            threads[index].Start();
                            threadInfo.Result = string.Format("スレッドID:{0:D2}開始({1})", index, threads[index].Name);
                            if (callback != null)
                                callback(threads[index]);
                            // 終わっていれば新たにスレッドを入れる
                        }
                    }
                    Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                }
                // Polls every slot until at least one worker has ended; one sweep can free several
                // slots because the flag is only tested after the sweep completes.
                bool isEnd = true;

                while (isEnd)
                {
                    for (int index = 0; index < iThread; index++)
                    {
                        if (threads[index] != null)
                        {
                            if (threads[index].IsAlive == false)
                            {
                                //スレッドの終了を待つ
                                threads[index].Join();
                                threadInfo.Result = string.Format("スレッドID:{0:D2} 終了({1})", index, threads[index].Name);
                                if (callback != null)
                                    callback(threads[index]);
                                // A null slot is free for the next worker.
                                threads[index] = null;
                                isEnd = false;
                            }
                        }
                        Thread.Sleep(10);
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            // Every subfolder has been started; loop until all slots are null, so the method
            // returns only after every worker ends.
            bool tglEnd = true;
            while (tglEnd)
            {
                tglEnd = false;
                for (int index = 0; index < iThread; index++)
                {
                    if (threads[index] != null)
                    {
                        tglEnd = true;
                        if (threads[index].IsAlive == false)
                        {
                            threads[index].Join();
                            threadInfo.Result = string.Format("スレッドID:{0:D2}  終了({1})", index, threads[index].Name);
                            if (callback != null)
                                callback(threads[index]);
                            threads[index] = null;
                        }
                    }
                    Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }
        catch (Exception ex)
        {
            string err = ex.ToString();
            error = -1;
        }
        finally
        {
            // On an exception, canceled makes workers that have not yet checked it skip their
            // work, and the paths in listOutZipPath are deleted.
            if (error != 0)
            {
                canceled = true;
                zipFileDelete();
            }
        }
        return error;
    }
    /// <summary>
    /// Deletes each path in listOutZipPath; the first failure stops the loop and returns -1.
    /// </summary>
    public int zipFileDelete()
    {
        int error = 0;
        try
        {
            foreach (string delFile in listOutZipPath)
            {
                File.Delete(delFile);
            }
        }
        catch (Exception ex)
        {
            error = -1;
        }
        return error;
    }
    /// <summary>
    /// Lists only direct children and skips those with the System attribute. Returns 1 when dirPath
    /// does not exist and -1 on an exception.
    /// </summary>
    private int DirectorySearch()
    {
        int error = 0;
        try
        {
            listTargetDirPath.Clear();
            if (Directory.Exists(dirPath) == true)
            {
                DirectoryInfo di = new DirectoryInfo(dirPath);
                foreach (DirectoryInfo di2 in di.GetDirectories())
                {
                    FileAttributes attributes = File.GetAttributes(di2.FullName);
                    if ((FileAttributes.System & attributes) == FileAttributes.System)
                    {
                        // クリア！
                    }
                    else
                    {
                        // The list is cleared at the start of each search, so only folders found
                        // in this run are packed.
                        if (Directory.Exists(di2.FullName) == true)
                            listTargetDirPath.Add(di2.FullName);
                    }
                }
            }
            else
            {
                error = 1;
            }
        }
        catch (Exception ex)
        {
            error = -1;
        }
        return error;
    }
    private int zipPathFileAllDelete()
    {
        int error = 0;
        try
        {
            // Only files directly in zipPath are deleted; subfolders stay.
            if (Directory.Exists(zipPath) == true)
            {
                DirectoryInfo zipp = new DirectoryInfo(zipPath);
                foreach (FileInfo f in zipp.GetFiles())
                {
                    FileInfo target = new FileInfo(zipPath);
                    string yen = "\\";
                    // A root such as C:\ has no parent and already ends in a separator, so none is
                    // added.
                    if (zipp.Parent == null) yen = yen.Replace("\\", "");
                    string outZip = zipPath + (yen + f.Name);

                    File.Delete(outZip);
                }
            }
            else
            {
                error = 1;
            }
        }
        catch (Exception ex)
        {
            error = -1;
        }
        return error;
    }
    public void Cancel()
    {
        canceled = true;
    }
    /// <summary>
    /// Passed to each worker, which calls it to learn whether a cancel was requested.
    /// </summary>
    public void CancelCallback(out bool com)
    {
        com = canceled;
    }
}
