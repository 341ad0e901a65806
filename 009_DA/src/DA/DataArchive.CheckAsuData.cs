/*
 * Derives year-over-year change figures for statistics held in AsuData, which is indexed by
 * DataYearType into a current-year entry (当年度), a previous-year entry (前年度) and a change entry
 * (増減数). For most count fields it subtracts the previous-year value from the current-year value
 * and writes the plain decimal text into 増減数. For rate fields it first rewrites each year's own
 * text in place, rounded half away from zero to one decimal and formatted "#0.0". It then writes
 * the rounded difference of those rewritten values into 増減数. Every step is guarded by
 * XXComn.IsDecimal. A field whose text it rejects in either year leaves the matching 増減数 field as
 * it was before the call.
 */
using System;

namespace DA
{
    public partial class DataArchive : IDisposable
    {
        /// <summary>
        /// Works only by side effect on AsuData and returns nothing. Blocks run top to bottom
        /// through the sections 全体, 内臓脂肪症候群, 服薬中の者, 内臓脂肪症候群該当者減少率, 内臓脂肪症候群予備群減少率, 保健指導対象者減少率 and
        /// 保健指導. No block reads a field other than its own, so blocks for different fields can be
        /// moved. Within one rate field, the two in-place rewrites must stay ahead of its
        /// difference block. AsuData must yield an object for 当年度, 前年度 and 増減数, with each of these
        /// sections set, because nothing here checks for null.
        /// </summary>
        private void checkAsuData()
        {
            // Scratch value shared by every block. Each block assigns it before reading it, so no
            // value carries over from one field to the next.
            decimal wsga;
            // Count pattern: the change is computed only when both years pass XXComn.IsDecimal. If
            // only one passes, 増減数.全体.特定健康診査対象者数 is not written and keeps whatever text it already
            // held.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].全体.特定健康診査対象者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].全体.特定健康診査対象者数))
            {
                // The change is current minus previous, so a fall comes out negative. For example,
                // 1200 this year and 1250 last year give -50.
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].全体.特定健康診査対象者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].全体.特定健康診査対象者数);
                // decimal.ToString() with no format string writes the value with the scale it
                // carries and no group separators, so -50 is stored as "-50". Any decimal
                // separator comes from the current culture.
                AsuData[DataYearType.増減数].全体.特定健康診査対象者数 = wsga.ToString();
            }
            // Same count pattern for the dependants counted for the check-up. This field's year
            // values are left exactly as loaded; only 増減数 is written.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].全体.特定健康診査の対象となる被扶養者の数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].全体.特定健康診査の対象となる被扶養者の数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].全体.特定健康診査の対象となる被扶養者の数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].全体.特定健康診査の対象となる被扶養者の数);
                AsuData[DataYearType.増減数].全体.特定健康診査の対象となる被扶養者の数 = wsga.ToString();
            }
            // Count of dependants who were given a voucher. It is handled like the counts above
            // and writes only into 増減数.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].全体.被扶養者中受診券を配布した者の数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].全体.被扶養者中受診券を配布した者の数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].全体.被扶養者中受診券を配布した者の数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].全体.被扶養者中受診券を配布した者の数);
                AsuData[DataYearType.増減数].全体.被扶養者中受診券を配布した者の数 = wsga.ToString();
            }
            // Examinee count difference. Its rate, 健診受診率, is processed next and independently, so
            // a count that fails XXComn.IsDecimal does not stop the rate from being rounded.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].全体.特定健康診査受診者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].全体.特定健康診査受診者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].全体.特定健康診査受診者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].全体.特定健康診査受診者数);
                AsuData[DataYearType.増減数].全体.特定健康診査受診者数 = wsga.ToString();
            }
            // Rate pattern, step one: the current-year rate is rewritten in place. This has its
            // own guard, so it runs even when the previous-year value fails XXComn.IsDecimal and
            // no difference can be produced.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].全体.健診受診率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].全体.健診受診率);
                // MidpointRounding.AwayFromZero rounds a trailing 5 outward, so 45.25 becomes 45.3
                // and -0.25 becomes -0.3. The default banker's rounding would give 45.2 and -0.2,
                // so changing the mode changes the displayed figures.
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                // The "#0.0" format prints at least one integer digit and exactly one decimal. For
                // example, 45 becomes "45.0" and 0.3 becomes "0.3" rather than ".3". The separator
                // follows the current culture.
                AsuData[DataYearType.当年度].全体.健診受診率 = wsga.ToString("#0.0");
            }
            // Step two rounds the previous-year rate the same way. Both rewrites must come before
            // the difference block, because that block reads the rewritten text back through
            // XXComn.DecimalConv.
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].全体.健診受診率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].全体.健診受診率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].全体.健診受診率 = wsga.ToString("#0.0");
            }
            // Step three takes the change from the rounded figures, so it matches what the two
            // year cells show. For example, 45.25 and 40.14 become 45.3 and 40.1, which gives 5.2.
            // Subtracting the raw values would give 5.11, shown as 5.1.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].全体.健診受診率)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].全体.健診受診率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].全体.健診受診率) - XXComn.DecimalConv(AsuData[DataYearType.前年度].全体.健診受診率);
                // Two one-decimal values normally differ by a one-decimal value, so this round
                // usually changes nothing. It still limits the result to one decimal whatever
                // XXComn.DecimalConv returns.
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                // A fall keeps its sign in the text. For example, 40.1 minus 40.6 is written as
                // "-0.5".
                AsuData[DataYearType.増減数].全体.健診受診率 = wsga.ToString("#0.0");
            }
            // 評価対象者数 is a count, so it gets a difference only, with no rounding, and its year
            // values stay as loaded.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].全体.評価対象者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].全体.評価対象者数))
            {
                wsga =XXComn.DecimalConv( AsuData[DataYearType.当年度].全体.評価対象者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].全体.評価対象者数);
                AsuData[DataYearType.増減数].全体.評価対象者数 = wsga.ToString();
            }
            // 内臓脂肪症候群 section: the 該当者数 count, then its 該当者割合 rate, then the 予備群者数 count, then its
            // 予備群者割合 rate. Each count is followed by the three-step rate handling of its own rate.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群.該当者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群.該当者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群.該当者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群.該当者数);
                AsuData[DataYearType.増減数].内臓脂肪症候群.該当者数 = wsga.ToString();
            }
            // Same three-step rate handling as 健診受診率. This block and the next overwrite the year
            // texts, so after the call a rate loaded as "12" reads "12.0".
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群.該当者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群.該当者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].内臓脂肪症候群.該当者割合 = wsga.ToString("#0.0");
            }
            // Previous-year 該当者割合 rewrite. It runs even if the current year failed the check
            // above.
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群.該当者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群.該当者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].内臓脂肪症候群.該当者割合 = wsga.ToString("#0.0");
            }
            // Change in 該当者割合 from the two rewritten values. For example, 15.6 minus 16.1 is
            // written as "-0.5".
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群.該当者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群.該当者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群.該当者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群.該当者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].内臓脂肪症候群.該当者割合 = wsga.ToString("#0.0");
            }
            // 予備群者数 is a count, subtracted as loaded and written with plain ToString().
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群.予備群者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群.予備群者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群.予備群者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群.予備群者数);
                AsuData[DataYearType.増減数].内臓脂肪症候群.予備群者数 = wsga.ToString();
            }
            // Both year rewrites of 予備群者割合 happen here and in the next block, before the
            // difference reads them.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群.予備群者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群.予備群者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].内臓脂肪症候群.予備群者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群.予備群者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群.予備群者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].内臓脂肪症候群.予備群者割合 = wsga.ToString("#0.0");
            }
            // A year that failed XXComn.IsDecimal above was not rewritten, so it fails again here
            // and 増減数 is left untouched.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群.予備群者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群.予備群者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群.予備群者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群.予備群者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].内臓脂肪症候群.予備群者割合 = wsga.ToString("#0.0");
            }
            // 服薬中の者 section: three medication groups, 高血圧症, 脂質異常症 and 糖尿病, each as a count
            // followed by its rate, with the same two patterns as above.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.高血圧症薬剤服用者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.高血圧症薬剤服用者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.高血圧症薬剤服用者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.高血圧症薬剤服用者数);
                AsuData[DataYearType.増減数].服薬中の者.高血圧症薬剤服用者数 = wsga.ToString();
            }
            // Current-year 高血圧症 rate rewrite. A value already at one decimal comes back the same
            // apart from formatting, so "8.0" stays "8.0" and "8" becomes "8.0".
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.高血圧症薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.高血圧症薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].服薬中の者.高血圧症薬剤服用者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.高血圧症薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.高血圧症薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].服薬中の者.高血圧症薬剤服用者割合 = wsga.ToString("#0.0");
            }
            // Change in the 高血圧症 rate, computed from the two rewritten year texts.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.高血圧症薬剤服用者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.高血圧症薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.高血圧症薬剤服用者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.高血圧症薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].服薬中の者.高血圧症薬剤服用者割合 = wsga.ToString("#0.0");
            }
            // 脂質異常症 user count: difference only, with the year values untouched.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.脂質異常症薬剤服用者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.脂質異常症薬剤服用者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.脂質異常症薬剤服用者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.脂質異常症薬剤服用者数);
                AsuData[DataYearType.増減数].服薬中の者.脂質異常症薬剤服用者数 = wsga.ToString();
            }
            // 脂質異常症 rate, step one of three. The previous-year rewrite and the difference follow
            // in that order.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.脂質異常症薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.脂質異常症薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].服薬中の者.脂質異常症薬剤服用者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.脂質異常症薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.脂質異常症薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].服薬中の者.脂質異常症薬剤服用者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.脂質異常症薬剤服用者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.脂質異常症薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.脂質異常症薬剤服用者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.脂質異常症薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].服薬中の者.脂質異常症薬剤服用者割合 = wsga.ToString("#0.0");
            }
            // 糖尿病 user count: the same plain difference as the other medication counts.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.糖尿病薬剤服用者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.糖尿病薬剤服用者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.糖尿病薬剤服用者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.糖尿病薬剤服用者数);
                AsuData[DataYearType.増減数].服薬中の者.糖尿病薬剤服用者数 = wsga.ToString();
            }
            // 糖尿病 rate rewrites for the current year and then the previous year, ahead of the
            // difference block.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.糖尿病薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.糖尿病薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].服薬中の者.糖尿病薬剤服用者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.糖尿病薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.糖尿病薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].服薬中の者.糖尿病薬剤服用者割合 = wsga.ToString("#0.0");
            }
            // Last block of 服薬中の者: the 糖尿病 rate change, written with "#0.0".
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].服薬中の者.糖尿病薬剤服用者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].服薬中の者.糖尿病薬剤服用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].服薬中の者.糖尿病薬剤服用者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].服薬中の者.糖尿病薬剤服用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].服薬中の者.糖尿病薬剤服用者割合 = wsga.ToString("#0.0");
            }
            // 内臓脂肪症候群該当者減少率 section. 昨年度該当者数 and 今年度予備群数 are counts with plain differences.
            // 今年度予備群割合, 非該当移行者割合 and 減少率 get the full rate handling. 非該当移行者数 sits between them
            // with its own handling.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.昨年度該当者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.昨年度該当者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.昨年度該当者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.昨年度該当者数);
                AsuData[DataYearType.増減数].内臓脂肪症候群該当者減少率.昨年度該当者数 = wsga.ToString();
            }
            // 今年度予備群数 count difference, with no rounding.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.今年度予備群数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.今年度予備群数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.今年度予備群数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.今年度予備群数);
                AsuData[DataYearType.増減数].内臓脂肪症候群該当者減少率.今年度予備群数 = wsga.ToString();
            }
            // 今年度予備群割合 is rewritten for each year that passes XXComn.IsDecimal, independently of
            // the other year.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.今年度予備群割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.今年度予備群割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.今年度予備群割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.今年度予備群割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.今年度予備群割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.今年度予備群割合 = wsga.ToString("#0.0");
            }
            // Change in 今年度予備群割合 from the rewritten values, rounded and formatted like the other
            // rate changes.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.今年度予備群割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.今年度予備群割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.今年度予備群割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.今年度予備群割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].内臓脂肪症候群該当者減少率.今年度予備群割合 = wsga.ToString("#0.0");
            }
            // 非該当移行者数 is rounded to one decimal but written with ToString() and no format
            // string. Example: a change of 3.25 stores "3.3", and a whole-number change keeps the
            // scale its inputs had. The year values of 非該当移行者数 are not rewritten here, so
            // they keep their loaded text.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.非該当移行者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.非該当移行者数))
            {
                // Here the raw year values are subtracted before any rounding. For example, 10.26
                // and 5.2 give 5.06, which rounds to 5.1.
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.非該当移行者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.非該当移行者数);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].内臓脂肪症候群該当者減少率.非該当移行者数 = wsga.ToString();
            }
            // 非該当移行者割合 is treated as a rate. Both years are rounded in place to one decimal
            // before their difference is taken.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.非該当移行者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.非該当移行者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.非該当移行者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.非該当移行者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.非該当移行者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.非該当移行者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.非該当移行者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.非該当移行者割合))
            {
                // With both years rewritten, the change is computed from one-decimal values. For
                // example, 20.0 minus 18.5 gives "1.5".
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.非該当移行者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.非該当移行者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].内臓脂肪症候群該当者減少率.非該当移行者割合 = wsga.ToString("#0.0");
            }
            // 減少率 gets the same three-step treatment. A negative rate such as -3.45 rounds to -3.5
            // under AwayFromZero.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.減少率 = wsga.ToString("#0.0");
            }
            // Previous-year 減少率 rewrite. It must precede the difference block so that the change
            // matches the shown figures.
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.減少率 = wsga.ToString("#0.0");
            }
            // Change in 減少率, the last field of the 内臓脂肪症候群該当者減少率 section.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.減少率)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群該当者減少率.減少率) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群該当者減少率.減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].内臓脂肪症候群該当者減少率.減少率 = wsga.ToString("#0.0");
            }
            // The first two fields of this section, 昨年度予備群数 and 非該当移行者数, get only raw
            // differences. 非該当移行者割合 gets the full rate treatment.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.昨年度予備群数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.昨年度予備群数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.昨年度予備群数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.昨年度予備群数);
                AsuData[DataYearType.増減数].内臓脂肪症候群予備群減少率.昨年度予備群数 = wsga.ToString();
            }
            // 非該当移行者数's year values are not rounded or reformatted. Only the 増減数 entry is
            // written, with plain ToString().
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.非該当移行者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.非該当移行者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.非該当移行者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.非該当移行者数);
                AsuData[DataYearType.増減数].内臓脂肪症候群予備群減少率.非該当移行者数 = wsga.ToString();
            }
            // 非該当移行者割合 is rounded in place for both years before the difference below reads
            // the rounded values.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.非該当移行者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.非該当移行者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.非該当移行者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.非該当移行者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.非該当移行者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.非該当移行者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.非該当移行者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.非該当移行者割合))
            {
                // Change in the 予備群減少率 section's 非該当移行者割合, computed from the two rewritten values
                // and formatted with "#0.0".
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].内臓脂肪症候群予備群減少率.非該当移行者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].内臓脂肪症候群予備群減少率.非該当移行者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].内臓脂肪症候群予備群減少率.非該当移行者割合 = wsga.ToString("#0.0");
            }
            // 保健指導対象者減少率 section: two counts, the 対象者減少率 rate, 昨年度利用者数, another count, and the
            // rate 保健指導による対象者減少率.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度対象者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度対象者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度対象者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度対象者数);
                AsuData[DataYearType.増減数].保健指導対象者減少率.昨年度対象者数 = wsga.ToString();
            }
            // 昨年度対象者中今年度非対象者数 is a count: plain difference, with the year values left as loaded.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度対象者中今年度非対象者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度対象者中今年度非対象者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度対象者中今年度非対象者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度対象者中今年度非対象者数);
                AsuData[DataYearType.増減数].保健指導対象者減少率.昨年度対象者中今年度非対象者数 = wsga.ToString();
            }
            // 対象者減少率 rate rewrite for the current year, then the previous year, then the change.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.対象者減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.対象者減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導対象者減少率.対象者減少率 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.対象者減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.対象者減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導対象者減少率.対象者減少率 = wsga.ToString("#0.0");
            }
            // Change in 対象者減少率. For example, 22.0 minus 19.5 is written as "2.5".
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.対象者減少率)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.対象者減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.対象者減少率) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.対象者減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導対象者減少率.対象者減少率 = wsga.ToString("#0.0");
            }
            // Although its name ends in 数, 昨年度利用者数 goes through the rate handling. Both year texts
            // are rewritten with one decimal, so a loaded "37" becomes "37.0". Its change is also
            // written with "#0.0". Anything reading these cells after the call sees that text
            // form.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度利用者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度利用者数);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度利用者数 = wsga.ToString("#0.0");
            }
            // Previous-year 昨年度利用者数 rewrite, needed before the difference block below.
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度利用者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度利用者数);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度利用者数 = wsga.ToString("#0.0");
            }
            // Change of 昨年度利用者数 from the rewritten values. For example, 37.0 minus 40.0 is written
            // as "-3.0".
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度利用者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度利用者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度利用者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度利用者数);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導対象者減少率.昨年度利用者数 = wsga.ToString("#0.0");
            }
            // 昨年度利用者中今年度非対象者数 is back to the plain count pattern: difference only, no rounding.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度利用者中今年度非対象者数)
               && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度利用者中今年度非対象者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.昨年度利用者中今年度非対象者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.昨年度利用者中今年度非対象者数);
                AsuData[DataYearType.増減数].保健指導対象者減少率.昨年度利用者中今年度非対象者数 = wsga.ToString();
            }
            // 保健指導による対象者減少率 gets the full rate treatment, starting with the current-year rewrite.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.保健指導による対象者減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.保健指導による対象者減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導対象者減少率.保健指導による対象者減少率 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.保健指導による対象者減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.保健指導による対象者減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導対象者減少率.保健指導による対象者減少率 = wsga.ToString("#0.0");
            }
            // Change in 保健指導による対象者減少率, the last field of this section.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導対象者減少率.保健指導による対象者減少率)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導対象者減少率.保健指導による対象者減少率))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導対象者減少率.保健指導による対象者減少率) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導対象者減少率.保健指導による対象者減少率);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導対象者減少率.保健指導による対象者減少率 = wsga.ToString("#0.0");
            }
            // 保健指導 section. For 積極的支援 and then 動機付け支援 it handles a target count and rate, a
            // medication-exclusion count, a user count and rate, and a completion count and rate.
            // It ends with the subtotals.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援対象者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援対象者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援対象者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援対象者数);
                AsuData[DataYearType.増減数].保健指導.積極的支援対象者数 = wsga.ToString();
            }
            // 積極的支援対象者割合 rewrite, step one of the rate pattern.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援対象者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援対象者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導.積極的支援対象者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援対象者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援対象者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導.積極的支援対象者割合 = wsga.ToString("#0.0");
            }
            // Change in 積極的支援対象者割合 from the rounded year values.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援対象者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援対象者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援対象者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援対象者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導.積極的支援対象者割合 = wsga.ToString("#0.0");
            }
            // 積極的支援服薬除外者数 has no rate field here, so only its change is computed.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援服薬除外者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援服薬除外者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援服薬除外者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援服薬除外者数);
                AsuData[DataYearType.増減数].保健指導.積極的支援服薬除外者数 = wsga.ToString();
            }
            // 積極的支援利用者数 count difference.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援利用者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援利用者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援利用者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援利用者数);
                AsuData[DataYearType.増減数].保健指導.積極的支援利用者数 = wsga.ToString();
            }
            // 積極的支援利用者割合 rewrites for each year, followed by the difference.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援利用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援利用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導.積極的支援利用者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援利用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援利用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導.積極的支援利用者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援利用者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援利用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援利用者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援利用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導.積極的支援利用者割合 = wsga.ToString("#0.0");
            }
            // 積極的支援終了者数 count difference, with plain ToString() output.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援終了者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援終了者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援終了者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援終了者数);
                AsuData[DataYearType.増減数].保健指導.積極的支援終了者数 = wsga.ToString();
            }
            // 積極的支援終了者割合 rate handling, the same three steps in the same order.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援終了者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援終了者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導.積極的支援終了者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援終了者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援終了者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導.積極的支援終了者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.積極的支援終了者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.積極的支援終了者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.積極的支援終了者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.積極的支援終了者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導.積極的支援終了者割合 = wsga.ToString("#0.0");
            }
            // 動機付け支援 starts here and mirrors the 積極的支援 blocks field for field.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援対象者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援対象者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援対象者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援対象者数);
                AsuData[DataYearType.増減数].保健指導.動機付け支援対象者数 = wsga.ToString();
            }
            // 動機付け支援対象者割合 rate rewrite. For example, 9.95 becomes "10.0" because of AwayFromZero.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援対象者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援対象者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導.動機付け支援対象者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援対象者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援対象者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導.動機付け支援対象者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援対象者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援対象者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援対象者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援対象者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導.動機付け支援対象者割合 = wsga.ToString("#0.0");
            }
            // 動機付け支援服薬除外者数 count: change only, with no matching rate.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援服薬除外者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援服薬除外者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援服薬除外者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援服薬除外者数);
                AsuData[DataYearType.増減数].保健指導.動機付け支援服薬除外者数 = wsga.ToString();
            }
            // 動機付け支援利用者数 count difference.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援利用者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援利用者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援利用者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援利用者数);
                AsuData[DataYearType.増減数].保健指導.動機付け支援利用者数 = wsga.ToString();
            }
            // 動機付け支援利用者割合 rate handling begins with the current year.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援利用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援利用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導.動機付け支援利用者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援利用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援利用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導.動機付け支援利用者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援利用者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援利用者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援利用者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援利用者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導.動機付け支援利用者割合 = wsga.ToString("#0.0");
            }
            // 動機付け支援終了者数 count difference.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援終了者数)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援終了者数))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援終了者数) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援終了者数);
                AsuData[DataYearType.増減数].保健指導.動機付け支援終了者数 = wsga.ToString();
            }
            // 動機付け支援終了者割合 rate rewrites, then the change.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援終了者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援終了者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導.動機付け支援終了者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援終了者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援終了者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導.動機付け支援終了者割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.動機付け支援終了者割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.動機付け支援終了者割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.動機付け支援終了者割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.動機付け支援終了者割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導.動機付け支援終了者割合 = wsga.ToString("#0.0");
            }
            // 対象者小計 is taken from the loaded text and is not recomputed from the counts above, so
            // its change reflects only the stored subtotals.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.対象者小計)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.対象者小計))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.対象者小計) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.対象者小計);
                AsuData[DataYearType.増減数].保健指導.対象者小計 = wsga.ToString();
            }
            // 終了者小計 likewise subtracts the stored subtotals. It is the only subtotal with a
            // matching rate, handled next.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.終了者小計)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.終了者小計))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.終了者小計) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.終了者小計);
                AsuData[DataYearType.増減数].保健指導.終了者小計 = wsga.ToString();
            }
            // 終了者小計割合 is the last rate rewrite. After the call, each rate field here that passed
            // XXComn.IsDecimal in a year holds "#0.0" text for that year.
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.終了者小計割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.終了者小計割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.当年度].保健指導.終了者小計割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.終了者小計割合))
            {
                wsga = XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.終了者小計割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.前年度].保健指導.終了者小計割合 = wsga.ToString("#0.0");
            }
            if (XXComn.IsDecimal(AsuData[DataYearType.当年度].保健指導.終了者小計割合)
                && XXComn.IsDecimal(AsuData[DataYearType.前年度].保健指導.終了者小計割合))
            {
                // Final change: 終了者小計割合, current minus previous, from the rewritten one-decimal
                // values.
                wsga = XXComn.DecimalConv(AsuData[DataYearType.当年度].保健指導.終了者小計割合) - XXComn.DecimalConv(AsuData[DataYearType.前年度].保健指導.終了者小計割合);
                wsga = Math.Round(wsga, 1, MidpointRounding.AwayFromZero);
                AsuData[DataYearType.増減数].保健指導.終了者小計割合 = wsga.ToString("#0.0");
            }
        }
    }
}
