/*
 * Starts a single instance. A named mutex is requested without waiting, and a second copy returns
 * at once if another process holds it. The owner builds Form1 and runs a message loop with no main
 * form, so the app keeps running while the window is hidden and ends only through
 * Application.Exit. An exception escaping the loop is passed to Utils.WriteException, and the
 * identifier it returns is shown in an error box.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace TaskTimeTracker
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Mutex mutex;
            string mutexName = "TaskTimeTracker";
            //Mutexオブジェクトを作成する
            mutex = new Mutex(false, mutexName);

            bool hasHandle = false;
            try
            {
                try
                {
                    //ミューテックスの所有権を要求する
                    hasHandle = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    //別のアプリケーションがミューテックスを解放せず破棄した時
                    hasHandle = true;
                }
                // Another instance holds the mutex, so this one ends without starting.
                if (!hasHandle)
                {
                    return;
                }
                try
                {
                    // 起動可
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Form1 frmMain = new Form1();
                    Application.Run();
                }
                catch (Exception EX)
                {
                    string UID = Utils.WriteException(EX);
                    MessageBox.Show(
                        string.Format(
                            "未知の例外を検出しました。\n「{0}」\n" +
                            "再発する場合は、開発者に {1} を添えてご連絡ください。",
                            EX.Message, UID),
                            "TaskTimeTracker",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            finally
            {
                // The mutex is released only when this process owns it, because ReleaseMutex
                // throws for a thread that does not own it. Close runs in either case.
                if (hasHandle)
                {
                    mutex.ReleaseMutex();
                }
                mutex.Close();
            }
        }
    }
}
