/*
 * Holds file-system helpers: switching the working folder to the startup folder and back, building
 * random upper-case alphanumeric names and unused file names, creating folders, writing exception
 * logs and parsing size strings such as "2K". MoveToAppPath returns the previous folder so the
 * caller can restore it with MoveToCurrentPath. CreateDirectory and WriteException both follow
 * this pairing, so their relative paths resolve against the startup folder. The unique-name
 * helpers draw names from CreateRundomString and retry until no file with that name exists.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TaskTimeTracker
{
    static class Utils
    {

        // 起動場所に移動し、元のディレクトリを返す
        public static string MoveToAppPath()
        {
            // The caller owns the returned folder and must pass it to MoveToCurrentPath, or later
            // relative paths stay resolved against the startup folder.
            string NowDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Application.StartupPath);

            return NowDir;
        }

        // 指定したパスへ移動
        public static void MoveToCurrentPath(string path)
        {
            Directory.SetCurrentDirectory(path);
        }

        /// <summary>
        /// The 36 characters a random name may use.
        /// </summary>
        private const string RandomCharToken = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        // 英数大文字のユニークな文字列を作る
        public static string CreateRundomString(int chars) 
        {
            // Seeds from a new GUID, so two calls in the same clock tick still differ.
            return CreateRundomString(chars, Guid.NewGuid().GetHashCode());
        }
        public static string CreateRundomString(int chars, int seed)
        {
            int RundomCharCount = RandomCharToken.Length;
            // With a given seed the output is repeatable: the same seed and length always give the
            // same string, and a length of zero gives an empty one.
            Random rnd = new Random(seed);
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < chars; i++)
            {
                result.Append(RandomCharToken.Substring(rnd.Next(RundomCharCount), 1));
            }
            return result.ToString();
        }

        // 指定したパス内のUnique名のファイルパスを返す
        public static string CreateUniqueFileName(string path, string ext)
        {
            // Defaults to 16 characters, which leaves 36^16 possible names.
            return CreateUniqueFileName(path, ext, 16);
        }
        public static string CreateUniqueFileName(string path, string ext, int length)
        {
            string filename = null;
            do
            {
                // The path is joined with a backslash, and the existence check repeats until an
                // unused name comes up; example: path "logs", ext "txt" gives something like
                // "logs\K3Q...Z.txt".
                filename = string.Format("{0}\\{1}.{2}", path, Utils.CreateRundomString(length), ext);
            } while (File.Exists(filename));
            return filename;
        }
        // Unique名のファイル名称のみを返す
        public static string CreateUniqueFileName(string ext)
        {
            // The integer 16 makes this resolve to the (string, int) overload, not to the
            // path-and-extension one.
            return Utils.CreateUniqueFileName(ext, 16);
        }
        public static string CreateUniqueFileName(string ext, int length)
        {
            string filename = null;
            do
            {
                filename = string.Format("{0}.{1}", Utils.CreateRundomString(length), ext);
            } while (File.Exists(filename));
            return filename;
        }

        // ディレクトリ作成
        // creating a directory
        public static bool CreateDirectory(string dirName)
        {
            bool res = true;
            // A relative dirName is resolved against the startup folder, and the previous working
            // folder is restored before returning.
            string FirstDirPath = Utils.MoveToAppPath();

            // An existing folder counts as success; false comes only from a file with that name or
            // a failed create.
            if (!Directory.Exists(dirName))
            {
                if (File.Exists(dirName))
                {
                    res = false;
                }
                else
                {
                    // create a directory
                    // ディレクトリ作成
                    try
                    {
                        Directory.CreateDirectory(dirName);
                    }
                    catch (Exception)
                    {
                        res = false;
                    }

                }
            }

            Utils.MoveToCurrentPath(FirstDirPath);

            return res;
        }


        /// <summary>
        /// 例外をログファイルへ書き込み.
        /// "Exception_[日付14桁].log"
        /// このプログラムファイルと同じディレクトリにログファイル作成
        /// </summary>
        /// <param name="e">System.Exception</param>
        /// <returns>ファイル名</returns>
        public static string WriteException(System.Exception e)
        {
            // The name carries the time to the second, for example "Exception_20xxMMddHHmmss.log",
            // and is written relative to the startup folder.
            string OutpuStringtName = string.Format("Exception_{0}.log", DateTime.Now.ToString("yyyyMMddHHmmss"));
            StringBuilder OutPutText = new StringBuilder();

            OutPutText.AppendLine(string.Format("DateTime: {0}", DateTime.Now.ToString()));
            OutPutText.AppendLine(string.Format("Exception: {0}", e.GetType().ToString()));
            OutPutText.AppendLine(string.Format("Message: {0}", e.Message));
            OutPutText.AppendLine(string.Format("HelpLink: {0}", e.HelpLink));
            OutPutText.AppendLine(string.Format("Source: {0}", e.Source));
            OutPutText.AppendLine(string.Format("TargetSite: {0}", e.TargetSite));
            OutPutText.AppendLine("StackTrace ------------");
            OutPutText.AppendLine(Regex.Replace(e.StackTrace, @"\w\:.*\\([\w\d\.]+)", "$1")); // ファイル名部分を抜き出す
            OutPutText.AppendLine("-----------------------");
            OutPutText.AppendLine();

            // write file
            // 実行場所にファイル出力
            string PrePath = null;
            try
            {
                // Writes into the startup folder; any failure is swallowed and the name is still
                // returned. The file is closed and the folder restored either way.
                PrePath = MoveToAppPath();
                using (StreamWriter OutExFile = new StreamWriter(OutpuStringtName))
                {
                    OutExFile.Write(OutPutText.ToString());
                    OutExFile.Close();
                }
            }
            catch (System.Exception)
            {

            }
            finally
            {
                // PrePath stays null if MoveToAppPath itself threw, so there is no folder to
                // restore then.
                if (PrePath != null)
                {
                    MoveToCurrentPath(PrePath);
                }
            }

            return OutpuStringtName;
        }

        // ファイルサイズの文字列を変換。(K,Mはバイナリ変換)
        // 変換できない場合は Exceptionを返す。
        public static decimal ByteStringToDecimal(string byteString)
        {

            decimal retVal = new Decimal();
            try
            {
                // 数字のみはそのまま変換して返す
                if (Regex.IsMatch(byteString, @"^\d+$"))
                {
                    retVal = (Decimal)long.Parse(byteString);
                }
                else
                {
                    // KMなら 変換してから返す
                    Match m = Regex.Match(byteString, @"^(\d+)(K|M|G)", RegexOptions.IgnoreCase);
                    Decimal DecByteSign = new Decimal(0);
                    if (m.Groups[2].Value.ToUpper().Equals("K"))
                    {
                        DecByteSign = new Decimal(1024);
                    }
                    else if (m.Groups[2].Value.ToUpper().Equals("M"))
                    {
                        // Example: "2K" gives 2048 and "3M" gives 3145728; 1024^3 still fits in an
                        // int.
                        DecByteSign = new Decimal(1024 * 1024);
                    }
                    else if (m.Groups[2].Value.ToUpper().Equals("G"))
                    {
                        DecByteSign = new Decimal(1024 * 1024 * 1024);
                    }
                    else
                    {
                        DecByteSign = new Decimal(0);
                    }
                    // When nothing matched, group 1 is empty and decimal.Parse throws
                    // FormatException, which passes through uncaught.
                    retVal = DecByteSign * decimal.Parse(m.Groups[1].Value);
                }

            }
            catch (OverflowException ofe)
            {
                // Only overflow is rethrown, with its own message and the original as the inner
                // exception.
                throw new System.OverflowException("指定したサイズは、大きすぎる為演算できません。", ofe);
            }

            return retVal;
        }


    }
}
