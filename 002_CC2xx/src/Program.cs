/*
 * Reads the first command-line argument as a job name and passes the whole argument array to the
 * matching processor, returning that processor's result as the exit code. Each processor is
 * created in a using block, so it is disposed as soon as its Exec returns. Main itself returns -3
 * when the activation check fails, and -2 when there are no arguments or the name is not
 * recognised.
 */
namespace CC2xx
{
    class Program
    {
        static int Main(string[] args)
        {
            //　※※※　アクティベートチェック　※※※　
            //　真の場合にメソッドが正常処理のため、まずは無条件で「真」固定とする
            if (!ActivateCheck(args))
            {
                // 異常
                return 
                    -3;
            }

            // This check runs before args[0] is read, so a null or empty array gives -2 instead of
            // an exception.
            if (args == null || args.Length == 0)
            {
                // 処理対象データなし
                return -2;
            }

            int retCode = 0;

            // Matching is exact and case-sensitive on the whole string, and several names share
            // one branch.
            switch (args[0])
            {
                // 特定健診（実績報告）
                case "特定健診":
                case "特定健診_実績報告":
                    // 特定健診
                    using (VALSANO.Kensin kensin = new VALSANO.Kensin())
                    {
                        // The full array, with the job name still in args[0], is handed on
                        // unchanged.
                        retCode = kensin.Exec(args);
                    }
                    break;

                    // 特定健診（決済）
                case "特定健診_決済":
                    using (KK.KensinKessai kensin = new KK.KensinKessai())
                    {
                        retCode = kensin.Exec(args);
                    }
                    break;

                    // 特定保健指導（実績報告）
                case "特定保健指導":
                case "特定保健指導_実績報告":

                    using (SS.Raldanix raldanix = new SS.Raldanix())
                    {
                        retCode = raldanix.Exec(args);
                    }
                    break;

                    // 特定保健指導（決済）
                case "特定保健指導_決済":
                    // 執行
                    using (SK.RaldanixKessai raldanix = new SK.RaldanixKessai())
                    {
                        retCode = raldanix.Exec(args);
                    }
                    break;

                case "特定健診_アーカイブ":
                case "特定保健指導_アーカイブ":
                // All three archive names reach the same processor, and the name is still in
                // args[0] when it arrives.
                case "実績報告_アーカイブ":
                    // 執行
                    using (DA.DataArchive dataArchive = new DA.DataArchive())
                    {
                        retCode = dataArchive.Exec(args);
                    }
                    break;


                // Unknown names return at once with the same -2 as empty input, and no processor
                // is created.
                default:
                    // 未定義の code（処理対象データなし）
                    return -2;
            }
            // Exec's value passes through unchanged, so a processor returning -2 or -3 looks the
            // same as the codes set here.
            return retCode;
        }

        /// <summary>
        /// 事業実施者チェック
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private static bool ActivateCheck(string[] args) {
            return true;
        }
    }
}
