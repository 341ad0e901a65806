/*
 * Drives the VelraNo main menu inside the test process on its own STA thread, where a WinForms
 * timer feeds queued steps one at a time. Then and Until append steps to a linked list, and Answer
 * is an Until that waits for a message box, checks its text and clicks a button. Run points
 * XDG_CONFIG_HOME at a fresh folder and the working directory at the VelraNo bin folder. It pumps
 * steps until the list is empty or a step throws, then restores both settings and rethrows a
 * failure or a timeout. Get and Call reach private fields and event handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Classes in this collection never run in parallel, since Run changes process-wide state: the
    /// working directory and an environment variable.
    /// </summary>
    [CollectionDefinition("VelraNo", DisableParallelization = true)]
    public class VelraNoCollection { }

    /// <summary>
    /// VelraNo のメインメニューをこのプロセスで起動し（新しい ApplicationData、カレントは VelraNo の出力フォルダ）、
    /// UI スレッドのタイマーで手順を一つずつ進める。手順が false を返す間は待つ。モーダル画面の中でもタイマーは回る。
    /// </summary>
    public sealed class Ui
    {
        public static readonly string Bin = Path.Combine(Batch.Root, "004_VelraNo", "bin");
        /// <summary>
        /// Each Ui gets a new, uniquely named temp folder, created when the object is constructed.
        /// </summary>
        public readonly string AppData = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "velrano_" + Guid.NewGuid().ToString("N"))).FullName;
        public string Defs => Path.Combine(AppData, "VelraNoDefs");
        /// <summary>
        /// Texts of error message boxes that the timer closed by itself; tests assert this is empty
        /// or holds exactly the expected entries.
        /// </summary>
        public readonly List<string> Errors = new List<string>();
        public VelraNo.frmMainMenu Menu;
        /// <summary>
        /// Pending steps; a step that returns false is put back at the front and retried on a later
        /// tick.
        /// </summary>
        private readonly LinkedList<Func<bool>> steps = new LinkedList<Func<bool>>();

        /// <summary>
        /// Wraps an action as a step that completes on its first run.
        /// </summary>
        public Ui Then(Action step) { steps.AddLast(() => { step(); return true; }); return this; }
        public Ui Until(Func<bool> done) { steps.AddLast(done); return this; }

        /// <summary>メッセージボックスが出るのを待ち、本文を渡してボタンを押す。</summary>
        public Ui Answer(Action<string> check, string button = "OK")
        {
            return Until(() =>
            {
                // Error boxes are skipped here because the timer records and closes them itself.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.EndsWith("MessageBoxForm") && !IsError(f));
                if (box == null) return false;
                // If check throws, that exception ends the run as the failure, and the box is
                // closed together with the other modal forms.
                check(Text(box));
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return true;
            });
        }

        /// <summary>
        /// Reads the box's private msgbox_text field; if the type has no such field, GetField
        /// returns null and the call throws NullReferenceException.
        /// </summary>
        static string Text(Form box) => (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        static bool IsError(Form box) => Text(box).StartsWith("エラーが発生しました。");

        /// <summary>
        /// Walks up the base types because DeclaredOnly lookups see only the fields of that exact
        /// type; throws MissingFieldException when no type in the chain declares the field.
        /// </summary>
        public static T Get<T>(object form, string field)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, field);
        }

        /// <summary>
        /// Invokes the nearest declared handler with the form as sender and empty EventArgs; for an
        /// unknown name the loop walks past object to null and throws NullReferenceException.
        /// </summary>
        public static void Call(object form, string handler)
        {
            Type t = form.GetType();
            while (t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null) t = t.BaseType;
            t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>メニューを起動して手順を最後まで流す（既定 120 秒で打ち切り）。</summary>
        public void Run(int timeoutSeconds = 120)
        {
            // These locals are shared by the timer callback and the posted steps, all on the UI
            // thread. posted marks a step that is queued but not yet started; running counts the
            // steps executing now, which passes 1 while a modal form opened by one step runs
            // another.
            Exception failure = null;
            bool posted = false;
            int running = 0;
            var openForms = new List<string>();
            // Saved so the config folder and working directory can be restored after the thread
            // ends or times out.
            string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string oldDir = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(AppData);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            Directory.SetCurrentDirectory(Bin);
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // 予期しないエラー表示は記録して閉じる
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.EndsWith("MessageBoxForm") && IsError(f)).ToList())
                    {
                        Errors.Add(Text(box));
                        box.Controls.OfType<Button>().First().PerformClick();
                    }
                    // Kept for the timeout message: each open form's type name, plus the text of
                    // any message box.
                    openForms = Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.GetType().Name.EndsWith("MessageBoxForm") ? " " + Text(f) : "")).ToList();
                    if (failure != null || steps.Count == 0)
                    {
                        // モーダル画面を閉じ、手順が抜けてから（入れ子のメッセージループの外で）終える。
                        // 入れ子のループの中で Application.Exit すると、Mono では終了の通知がそのループに食われて止まる
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                        if (posted || running > 0) return;
                        timer.Stop();
                        // Exit is posted through the menu's queue, not called from inside the
                        // timer callback.
                        Menu.BeginInvoke((Action)(() => Application.Exit()));
                        return;
                    }
                    // 前の手順が終わるまで待つ。ただしモーダル画面を開いたまま止まっている間は次へ進む
                    if (posted || (running > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal))) return;
                    // 手順はメッセージキューから実行する（モーダル画面を開く手順の間もタイマーが回る）
                    Func<bool> step = steps.First.Value;
                    steps.RemoveFirst();
                    posted = true;
                    Menu.BeginInvoke((Action)(() =>
                    {
                        posted = false;
                        running++;
                        try
                        {
                            if (!step()) steps.AddFirst(step);
                        }
                        catch (Exception ex) { failure = ex is TargetInvocationException ? ex.InnerException : ex; }
                        finally { running--; }
                    }));
                };
                // The menu is created on this thread so it owns the message loop; the timer starts
                // only once the menu is shown, so Menu is set before any tick calls BeginInvoke.
                Menu = new VelraNo.frmMainMenu();
                Menu.Shown += (s, e) => timer.Start();
                Application.Run(Menu);
            });
            // WinForms forms and the message loop need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits up to timeoutSeconds: 120 by default, and 300 in the conversion tests.
            bool ended = thread.Join(TimeSpan.FromSeconds(timeoutSeconds));
            Directory.SetCurrentDirectory(oldDir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            if (!ended) thread.IsBackground = true;   // 止まったままでもテストのプロセスは終われる（打ち切ったときだけ背景にする）
            // The message gives the number of steps left, then the recorded errors and the forms
            // last seen open, and wraps any step failure as the inner exception.
            if (!ended) throw new TimeoutException("VelraNo の手順が終わらない（残り " + steps.Count + "）: " + string.Join(" / ", Errors.Concat(openForms)), failure);
            if (failure != null) throw new Exception("手順で失敗", failure);
        }
    }
}
