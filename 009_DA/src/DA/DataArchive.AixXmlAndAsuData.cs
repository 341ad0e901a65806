/*
 * Fills a header XML document from a template, and loads summary figures from CSV rows into a
 * three-element AsuData array, with both methods working from fields of the DataArchive partial
 * class. xmlMakeAixData loads the template and writes attributes on seven single elements under
 * the root, taking values from instance fields and AixData. It then saves the result as
 * aix08_V08.xml under XXComn.Xml_DataFolderPath. setAsuDataRec first rebuilds AsuData with every
 * string blank, then walks HoukokuSyuukeiDef and CsvSrcReaderBuf in step, copying each mapped CSV
 * cell into the field its XmlItemCode names. Both methods expect their source fields to be set
 * before they run.
 */
namespace DA
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using XC;

    public partial class DataArchive : IDisposable
    {
        /// <summary>
        /// Loads the template again on every call and edits only attribute values, so the element
        /// layout of the output always comes from the template file. 交換種別コード, 提出年月日, 実施区分コード,
        /// アーカイブ識別番号, アーカイブ数 and AixData must be set before the call. A null value, or a null
        /// AixData, fails partway through, and nothing is saved.
        /// </summary>
        private void xmlMakeAixData(string RootFolderName)
		{
            // The path is a plain string join with no separator added, so XXComn.DefsSysFolderPath
            // must end with one. XDocument.Load throws if the file is missing or is not
            // well-formed XML.
            XDocument xmlDoc = XDocument.Load(XXComn.DefsSysFolderPath + AIXTemplateFileName);
            // The query is deferred and runs again on each Single call. Single throws
            // InvalidOperationException when the template has no such element or has more than
            // one. Attribute returns null when the attribute is absent, so setting Value then
            // throws NullReferenceException.
            IEnumerable<XElement> source = from e in xmlDoc.Root.Elements(NS + "interactionType")
                                select e;
            source.Single<XElement>().Attribute("code").Value = this.交換種別コード;
            source = from e in xmlDoc.Root.Elements(NS + "creationTime")
                                select e;
            source.Single<XElement>().Attribute("value").Value = this.提出年月日;
            // Elements on the sequence of sender elements flattens their id children into one
            // sequence. A template with two sender elements, or two ids under one sender,
            // therefore makes Single throw.
            source = from e in xmlDoc.Root.Elements(NS + "sender").Elements<XElement>(NS + "id")
                                select e;
            source.Single<XElement>().Attribute("extension").Value = this.AixData.提出元機関番号;
            // The same deferred query is enumerated a second time here. It finds the same id
            // element, because setting attribute values does not change which elements match.
            source.Single<XElement>().Attribute("root").Value = this.getSenderOID();
            source = from e in xmlDoc.Root.Elements(NS + "receiver").Elements<XElement>(NS + "id")
                                select e;
            // The receiver id is filled the same way as the sender id: extension from AixData and
            // root from getReceiverOID.
            source.Single<XElement>().Attribute("extension").Value = this.AixData.提出先機関番号;
            source.Single<XElement>().Attribute("root").Value = this.getReceiverOID();
            source = from e in xmlDoc.Root.Elements(NS + "serviceEventType")
                                select e;
            source.Single<XElement>().Attribute("code").Value = this.実施区分コード;
            source = from e in xmlDoc.Root.Elements(NS + "totalRecordCount")
                                select e;
			// value always carries this volume's own file count, converted with ToString.
			source.Single<XElement>().Attribute("value").Value = this.AixData.ファイル数.ToString();
            // total falls back to the same count when 総ファイル数 is null or empty. For example, with
            // ファイル数 3 and 総ファイル数 "", both value and total become "3". With 総ファイル数 "5", value stays
            // "3" and total becomes "5".
            source.Single<XElement>().Attribute("total").Value = string.IsNullOrEmpty(this.総ファイル数) ? this.AixData.ファイル数.ToString() : this.総ファイル数;
            source = from e in xmlDoc.Root.Elements(NS + "volume")
                                select e;
            // Both volume attributes are copied as strings with no check that number lies within
            // total.
            source.Single<XElement>().Attribute("number").Value = this.アーカイブ識別番号;
            source.Single<XElement>().Attribute("total").Value = this.アーカイブ数;
			// XDocument.Save creates the file or overwrites an existing one. It throws if the
			// folder named RootFolderName does not already exist under XXComn.Xml_DataFolderPath.
			// The output file name is fixed, whatever the template is called.
			xmlDoc.Save(XXComn.Xml_DataFolderPath + RootFolderName + @"\" + "aix08_V08.xml");
        }

        /// <summary>
        /// Reads HoukokuSyuukeiDef and CsvSrcReaderBuf and leaves the result only in AsuData.
        /// CsvSrcReaderBuf must hold at least HoukokuSyuukeiDef.Count rows. Each row must also be
        /// long enough for every ColNo that its definitions use.
        /// </summary>
        private void setAsuDataRec()
        {
            // A new array on each call discards figures from any earlier call, so only the current
            // CSV buffer contributes.
            this.AsuData = new AsuDataRec[3];
            int num4 = 0;
            while (num4 < 3)
            {
                this.AsuData[num4] = new AsuDataRec();
                // Every string starts as empty rather than null, so a field that no definition
                // maps still reads as "" to whatever consumes AsuData.
                this.AsuData[num4].年齢範囲下限 = "";
                this.AsuData[num4].年齢範囲上限 = "";
                this.AsuData[num4].性別 = "";
                // Each element gets its own sub-record instances. Writing into AsuData[0]
                // therefore never shows up in AsuData[1] or AsuData[2].
                this.AsuData[num4].全体 = new AsuTotalDataRec();
                this.AsuData[num4].全体.特定健康診査対象者数 = "";
                this.AsuData[num4].全体.特定健康診査の対象となる被扶養者の数 = "";
                this.AsuData[num4].全体.被扶養者中受診券を配布した者の数 = "";
                this.AsuData[num4].全体.特定健康診査受診者数 = "";
                this.AsuData[num4].全体.健診受診率 = "";
                this.AsuData[num4].全体.評価対象者数 = "";
                this.AsuData[num4].内臓脂肪症候群 = new AsuMetabolicDataRec();
                this.AsuData[num4].内臓脂肪症候群.該当者数 = "";
                this.AsuData[num4].内臓脂肪症候群.該当者割合 = "";
                this.AsuData[num4].内臓脂肪症候群.予備群者数 = "";
                this.AsuData[num4].内臓脂肪症候群.予備群者割合 = "";
                this.AsuData[num4].服薬中の者 = new AsuMedicationDataRec();
                this.AsuData[num4].服薬中の者.高血圧症薬剤服用者数 = "";
                this.AsuData[num4].服薬中の者.高血圧症薬剤服用者割合 = "";
                this.AsuData[num4].服薬中の者.脂質異常症薬剤服用者数 = "";
                this.AsuData[num4].服薬中の者.脂質異常症薬剤服用者割合 = "";
                this.AsuData[num4].服薬中の者.糖尿病薬剤服用者数 = "";
                this.AsuData[num4].服薬中の者.糖尿病薬剤服用者割合 = "";
                this.AsuData[num4].内臓脂肪症候群該当者減少率 = new AsuReductionRateHighRiskDataRec();
                this.AsuData[num4].内臓脂肪症候群該当者減少率.昨年度該当者数 = "";
                this.AsuData[num4].内臓脂肪症候群該当者減少率.今年度予備群数 = "";
                this.AsuData[num4].内臓脂肪症候群該当者減少率.今年度予備群割合 = "";
                this.AsuData[num4].内臓脂肪症候群該当者減少率.非該当移行者数 = "";
                this.AsuData[num4].内臓脂肪症候群該当者減少率.非該当移行者割合 = "";
                this.AsuData[num4].内臓脂肪症候群該当者減少率.減少率 = "";
                this.AsuData[num4].内臓脂肪症候群予備群減少率 = new AsuReductionRateMiddleRiskDataRec();
                this.AsuData[num4].内臓脂肪症候群予備群減少率.昨年度予備群数 = "";
                this.AsuData[num4].内臓脂肪症候群予備群減少率.非該当移行者数 = "";
                this.AsuData[num4].内臓脂肪症候群予備群減少率.非該当移行者割合 = "";
                this.AsuData[num4].保健指導対象者減少率 = new AsuReductionRateGuidanceDataRec();
                this.AsuData[num4].保健指導対象者減少率.昨年度対象者数 = "";
                this.AsuData[num4].保健指導対象者減少率.昨年度対象者中今年度非対象者数 = "";
                this.AsuData[num4].保健指導対象者減少率.対象者減少率 = "";
                this.AsuData[num4].保健指導対象者減少率.昨年度利用者数 = "";
                this.AsuData[num4].保健指導対象者減少率.昨年度利用者中今年度非対象者数 = "";
                this.AsuData[num4].保健指導対象者減少率.保健指導による対象者減少率 = "";
                this.AsuData[num4].保健指導 = new AsuHealthGuidanceDataRec();
                this.AsuData[num4].保健指導.積極的支援対象者数 = "";
                this.AsuData[num4].保健指導.積極的支援対象者割合 = "";
                this.AsuData[num4].保健指導.積極的支援服薬除外者数 = "";
                this.AsuData[num4].保健指導.積極的支援利用者数 = "";
                this.AsuData[num4].保健指導.積極的支援利用者割合 = "";
                this.AsuData[num4].保健指導.積極的支援終了者数 = "";
                this.AsuData[num4].保健指導.積極的支援終了者割合 = "";
                this.AsuData[num4].保健指導.動機付け支援対象者数 = "";
                this.AsuData[num4].保健指導.動機付け支援対象者割合 = "";
                this.AsuData[num4].保健指導.動機付け支援服薬除外者数 = "";
                this.AsuData[num4].保健指導.動機付け支援利用者数 = "";
                this.AsuData[num4].保健指導.動機付け支援利用者割合 = "";
                this.AsuData[num4].保健指導.動機付け支援終了者数 = "";
                this.AsuData[num4].保健指導.動機付け支援終了者割合 = "";
                this.AsuData[num4].保健指導.対象者小計 = "";
                this.AsuData[num4].保健指導.終了者小計 = "";
                this.AsuData[num4].保健指導.終了者小計割合 = "";
                num4++;
            }
            // Definition group i is paired with CSV row i by position, so reordering either list
            // moves values to different rows.
            for (int i = 0; i < this.HoukokuSyuukeiDef.Count; i++)
            {
                // Items within a group run in list order. If two items carry the same XmlItemCode,
                // the later one overwrites the earlier, and a later group overwrites an earlier
                // one the same way.
                for (int j = 0; j < this.HoukokuSyuukeiDef[i].Item.Count; j++)
                {
                    // ColNo is one-based. For example, ColNo 1 reads element 0 and ColNo 12 reads
                    // element 11. A ColNo of 0, or one past the row length, throws an index
                    // exception. The cell text is taken as it stands, with no trimming or parsing.
                    string str = this.CsvSrcReaderBuf[i][this.HoukokuSyuukeiDef[i].Item[j].ColNo - 1];
                    // Matching is exact, case by case on the whole label text. An XmlItemCode that
                    // matches no case falls through without effect, and the target field keeps the
                    // "" set above.
                    switch (this.HoukokuSyuukeiDef[i].Item[j].XmlItemCode)
                    {
                        // The three header fields have no year suffix and are written only to
                        // AsuData[0]. AsuData[1] keeps them blank.
                        case "年齢範囲下限":
                            this.AsuData[0].年齢範囲下限 = str;
                            break;

                        case "年齢範囲上限":
                            this.AsuData[0].年齢範囲上限 = str;
                            break;

                        case "性別":
                            this.AsuData[0].性別 = str;
                            break;

                        // Each case whose label ends in _今年度 writes into AsuData[0]. Its
                        // sub-record is chosen by the leading part of the label.
                        case "特定健康診査対象者数_今年度":
                            this.AsuData[0].全体.特定健康診査対象者数 = str;
                            break;

                        case "特定健康診査の対象となる被扶養者の数_今年度":
                            this.AsuData[0].全体.特定健康診査の対象となる被扶養者の数 = str;
                            break;

                        case "2のうち、特定健康診査受診券を配布した者の数_今年度":
                            this.AsuData[0].全体.被扶養者中受診券を配布した者の数 = str;
                            break;

                        case "特定健康診査受診者数_今年度":
                            this.AsuData[0].全体.特定健康診査受診者数 = str;
                            break;

                        // 健診受診率 is copied from the CSV. It is not computed from 特定健康診査受診者数 and
                        // 特定健康診査対象者数.
                        case "健診受診率_今年度":
                            this.AsuData[0].全体.健診受診率 = str;
                            break;

                        case "評価対象者数_今年度":
                            this.AsuData[0].全体.評価対象者数 = str;
                            break;

                        case "内臓脂肪症候群該当者数_今年度":
                            this.AsuData[0].内臓脂肪症候群.該当者数 = str;
                            break;

                        case "内臓脂肪症候群該当者割合_今年度":
                            this.AsuData[0].内臓脂肪症候群.該当者割合 = str;
                            break;

                        case "内臓脂肪症候群予備群者数_今年度":
                            this.AsuData[0].内臓脂肪症候群.予備群者数 = str;
                            break;

                        case "内臓脂肪症候群予備群者割合_今年度":
                            this.AsuData[0].内臓脂肪症候群.予備群者割合 = str;
                            break;

                        // The three drug groups each have a count and a ratio, and each is copied
                        // independently, so a CSV can fill one without the other.
                        case "高血圧症の治療に係る薬剤を服用している者の数_今年度":
                            this.AsuData[0].服薬中の者.高血圧症薬剤服用者数 = str;
                            break;

                        case "高血圧症の治療に係る薬剤を服用している者の割合_今年度":
                            this.AsuData[0].服薬中の者.高血圧症薬剤服用者割合 = str;
                            break;

                        case "脂質異常症の治療に係る薬剤を服用している者の数_今年度":
                            this.AsuData[0].服薬中の者.脂質異常症薬剤服用者数 = str;
                            break;

                        case "脂質異常症の治療に係る薬剤を服用している者の割合_今年度":
                            this.AsuData[0].服薬中の者.脂質異常症薬剤服用者割合 = str;
                            break;

                        case "糖尿病の治療に係る薬剤を服用している者の数_今年度":
                            this.AsuData[0].服薬中の者.糖尿病薬剤服用者数 = str;
                            break;

                        case "糖尿病の治療に係る薬剤を服用している者の割合_今年度":
                            this.AsuData[0].服薬中の者.糖尿病薬剤服用者割合 = str;
                            break;

                        case "昨年度の内臓脂肪症候群該当者の数_今年度":
                            this.AsuData[0].内臓脂肪症候群該当者減少率.昨年度該当者数 = str;
                            break;

                        // A leading number such as 17 is just part of the literal label text. It
                        // is never parsed or used as an index.
                        case "17のうち、今年度の内臓脂肪症候群予備群の数_今年度":
                            this.AsuData[0].内臓脂肪症候群該当者減少率.今年度予備群数 = str;
                            break;

                        case "17のうち、今年度の内臓脂肪症候群予備群の割合_今年度":
                            this.AsuData[0].内臓脂肪症候群該当者減少率.今年度予備群割合 = str;
                            break;

                        // The count and the ratio of people who left both 該当者 and 予備群 are stored
                        // in 非該当移行者数 and 非該当移行者割合 as they stand.
                        case "17のうち、今年度の内臓脂肪症候群該当者・予備群ではなくなった者の数_今年度":
                            this.AsuData[0].内臓脂肪症候群該当者減少率.非該当移行者数 = str;
                            break;

                        case "17のうち、今年度の内臓脂肪症候群該当者・予備群ではなくなった者の割合_今年度":
                            this.AsuData[0].内臓脂肪症候群該当者減少率.非該当移行者割合 = str;
                            break;

                        // 減少率 comes straight from the CSV. It is not derived from 昨年度該当者数 and
                        // 非該当移行者数, so the stored figures need not agree with each other.
                        case "内臓脂肪症候群該当者の減少率_今年度":
                            this.AsuData[0].内臓脂肪症候群該当者減少率.減少率 = str;
                            break;

                        case "昨年度の内臓脂肪症候群予備群の数_今年度":
                            this.AsuData[0].内臓脂肪症候群予備群減少率.昨年度予備群数 = str;
                            break;

                        // The matching pair for 予備群 goes into the same two fields of
                        // 内臓脂肪症候群予備群減少率.
                        case "23のうち、今年度の内臓脂肪症候群該当者・予備群ではなくなった者の数_今年度":
                            this.AsuData[0].内臓脂肪症候群予備群減少率.非該当移行者数 = str;
                            break;

                        case "23のうち、今年度の内臓脂肪症候群該当者・予備群ではなくなった者の割合_今年度":
                            this.AsuData[0].内臓脂肪症候群予備群減少率.非該当移行者割合 = str;
                            break;

                        // 保健指導対象者減少率 collects two pairs, one for last year's 対象者 and one for last
                        // year's 利用者, each followed by its own rate copied as text.
                        case "昨年度の特定保健指導の対象者数_今年度":
                            this.AsuData[0].保健指導対象者減少率.昨年度対象者数 = str;
                            break;

                        case "26のうち、今年度は特定保健指導対象ではなくなった者の数_今年度":
                            this.AsuData[0].保健指導対象者減少率.昨年度対象者中今年度非対象者数 = str;
                            break;

                        // 対象者減少率 is taken from the CSV rather than computed from 昨年度対象者数 and
                        // 昨年度対象者中今年度非対象者数.
                        case "特定保健指導対象者の減少率_今年度":
                            this.AsuData[0].保健指導対象者減少率.対象者減少率 = str;
                            break;

                        case "昨年度の特定保健指導の利用者数_今年度":
                            this.AsuData[0].保健指導対象者減少率.昨年度利用者数 = str;
                            break;

                        case "29のうち、今年度は特定保健指導の対象ではなくなった者の数_今年度":
                            this.AsuData[0].保健指導対象者減少率.昨年度利用者中今年度非対象者数 = str;
                            break;

                        case "特定保健指導による特定保健指導対象者の減少率_今年度":
                            this.AsuData[0].保健指導対象者減少率.保健指導による対象者減少率 = str;
                            break;

                        // 積極的支援 and 動機付け支援 each fill six fields. Those are 対象者, 服薬除外者, 利用者 and 終了者
                        // figures with ratios, all kept as strings.
                        case "特定保健指導(積極的支援)の対象者数_今年度":
                            this.AsuData[0].保健指導.積極的支援対象者数 = str;
                            break;

                        case "特定保健指導(積極的支援)の対象者の割合_今年度":
                            this.AsuData[0].保健指導.積極的支援対象者割合 = str;
                            break;

                        case "服薬中のため特定保健指導(積極的支援)の対象者から除外した者の数_今年度":
                            this.AsuData[0].保健指導.積極的支援服薬除外者数 = str;
                            break;

                        case "特定保健指導(積極的支援)の利用者数_今年度":
                            this.AsuData[0].保健指導.積極的支援利用者数 = str;
                            break;

                        case "特定保健指導(積極的支援)の利用者の割合_今年度":
                            this.AsuData[0].保健指導.積極的支援利用者割合 = str;
                            break;

                        case "特定保健指導(積極的支援)の終了者数_今年度":
                            this.AsuData[0].保健指導.積極的支援終了者数 = str;
                            break;

                        case "特定保健指導(積極的支援)の終了者の割合_今年度":
                            this.AsuData[0].保健指導.積極的支援終了者割合 = str;
                            break;

                        case "特定保健指導(動機付け支援)の対象者数_今年度":
                            this.AsuData[0].保健指導.動機付け支援対象者数 = str;
                            break;

                        case "特定保健指導(動機付け支援)の対象者の割合_今年度":
                            this.AsuData[0].保健指導.動機付け支援対象者割合 = str;
                            break;

                        case "服薬中のため特定保健指導(動機付け支援)の対象者から除外した者の数_今年度":
                            this.AsuData[0].保健指導.動機付け支援服薬除外者数 = str;
                            break;

                        case "特定保健指導(動機付け支援)の利用者数_今年度":
                            this.AsuData[0].保健指導.動機付け支援利用者数 = str;
                            break;

                        case "特定保健指導(動機付け支援)の利用者の割合_今年度":
                            this.AsuData[0].保健指導.動機付け支援利用者割合 = str;
                            break;

                        case "特定保健指導(動機付け支援)の終了者数_今年度":
                            this.AsuData[0].保健指導.動機付け支援終了者数 = str;
                            break;

                        case "特定保健指導(動機付け支援)の終了者の割合_今年度":
                            this.AsuData[0].保健指導.動機付け支援終了者割合 = str;
                            break;

                        // 対象者小計 receives the CSV value directly. No sum of the 積極的支援 and 動機付け支援
                        // counts is computed here.
                        case "特定保健指導の対象者数_今年度":
                            this.AsuData[0].保健指導.対象者小計 = str;
                            break;

                        case "特定保健指導の終了者数_今年度":
                            this.AsuData[0].保健指導.終了者小計 = str;
                            break;

                        case "特定保健指導の終了者の割合_今年度":
                            this.AsuData[0].保健指導.終了者小計割合 = str;
                            break;

                        // Each case whose label ends in _昨年度 writes into AsuData[1], mirroring the
                        // _今年度 block field for field. AsuData[2] is not written by this switch and
                        // keeps its empty strings.
                        case "特定健康診査対象者数_昨年度":
                            this.AsuData[1].全体.特定健康診査対象者数 = str;
                            break;

                        case "特定健康診査の対象となる被扶養者の数_昨年度":
                            this.AsuData[1].全体.特定健康診査の対象となる被扶養者の数 = str;
                            break;

                        case "2のうち、特定健康診査受診券を配布した者の数_昨年度":
                            this.AsuData[1].全体.被扶養者中受診券を配布した者の数 = str;
                            break;

                        case "特定健康診査受診者数_昨年度":
                            this.AsuData[1].全体.特定健康診査受診者数 = str;
                            break;

                        case "健診受診率_昨年度":
                            this.AsuData[1].全体.健診受診率 = str;
                            break;

                        case "評価対象者数_昨年度":
                            this.AsuData[1].全体.評価対象者数 = str;
                            break;

                        case "内臓脂肪症候群該当者数_昨年度":
                            this.AsuData[1].内臓脂肪症候群.該当者数 = str;
                            break;

                        case "内臓脂肪症候群該当者割合_昨年度":
                            this.AsuData[1].内臓脂肪症候群.該当者割合 = str;
                            break;

                        case "内臓脂肪症候群予備群者数_昨年度":
                            this.AsuData[1].内臓脂肪症候群.予備群者数 = str;
                            break;

                        case "内臓脂肪症候群予備群者割合_昨年度":
                            this.AsuData[1].内臓脂肪症候群.予備群者割合 = str;
                            break;

                        case "高血圧症の治療に係る薬剤を服用している者の数_昨年度":
                            this.AsuData[1].服薬中の者.高血圧症薬剤服用者数 = str;
                            break;

                        case "高血圧症の治療に係る薬剤を服用している者の割合_昨年度":
                            this.AsuData[1].服薬中の者.高血圧症薬剤服用者割合 = str;
                            break;

                        case "脂質異常症の治療に係る薬剤を服用している者の数_昨年度":
                            this.AsuData[1].服薬中の者.脂質異常症薬剤服用者数 = str;
                            break;

                        case "脂質異常症の治療に係る薬剤を服用している者の割合_昨年度":
                            this.AsuData[1].服薬中の者.脂質異常症薬剤服用者割合 = str;
                            break;

                        case "糖尿病の治療に係る薬剤を服用している者の数_昨年度":
                            this.AsuData[1].服薬中の者.糖尿病薬剤服用者数 = str;
                            break;

                        case "糖尿病の治療に係る薬剤を服用している者の割合_昨年度":
                            this.AsuData[1].服薬中の者.糖尿病薬剤服用者割合 = str;
                            break;

                        case "昨年度の内臓脂肪症候群該当者の数_昨年度":
                            this.AsuData[1].内臓脂肪症候群該当者減少率.昨年度該当者数 = str;
                            break;

                        case "17のうち、今年度の内臓脂肪症候群予備群の数_昨年度":
                            this.AsuData[1].内臓脂肪症候群該当者減少率.今年度予備群数 = str;
                            break;

                        case "17のうち、今年度の内臓脂肪症候群予備群の割合_昨年度":
                            this.AsuData[1].内臓脂肪症候群該当者減少率.今年度予備群割合 = str;
                            break;

                        // As in the _今年度 block, the 17のうち counts and ratios go into 内臓脂肪症候群該当者減少率,
                        // while the 23のうち pair below goes into 内臓脂肪症候群予備群減少率.
                        case "17のうち、今年度の内臓脂肪症候群該当者・予備群ではなくなった者の数_昨年度":
                            this.AsuData[1].内臓脂肪症候群該当者減少率.非該当移行者数 = str;
                            break;

                        case "17のうち、今年度の内臓脂肪症候群該当者・予備群ではなくなった者の割合_昨年度":
                            this.AsuData[1].内臓脂肪症候群該当者減少率.非該当移行者割合 = str;
                            break;

                        case "内臓脂肪症候群該当者の減少率_昨年度":
                            this.AsuData[1].内臓脂肪症候群該当者減少率.減少率 = str;
                            break;

                        case "昨年度の内臓脂肪症候群予備群の数_昨年度":
                            this.AsuData[1].内臓脂肪症候群予備群減少率.昨年度予備群数 = str;
                            break;

                        case "23のうち、今年度の内臓脂肪症候群該当者・予備群ではなくなった者の数_昨年度":
                            this.AsuData[1].内臓脂肪症候群予備群減少率.非該当移行者数 = str;
                            break;

                        case "23のうち、今年度の内臓脂肪症候群該当者・予備群ではなくなった者の割合_昨年度":
                            this.AsuData[1].内臓脂肪症候群予備群減少率.非該当移行者割合 = str;
                            break;

                        case "昨年度の特定保健指導の対象者数_昨年度":
                            this.AsuData[1].保健指導対象者減少率.昨年度対象者数 = str;
                            break;

                        // Only a definition whose XmlItemCode matches this label character for
                        // character reaches this field.
                        case "26のうち、今年度は特定保健指導対象でなくなった者の数_昨年度":
                            this.AsuData[1].保健指導対象者減少率.昨年度対象者中今年度非対象者数 = str;
                            break;

                        case "特定保健指導対象者の減少率_昨年度":
                            this.AsuData[1].保健指導対象者減少率.対象者減少率 = str;
                            break;

                        case "昨年度の特定保健指導の利用者数_昨年度":
                            this.AsuData[1].保健指導対象者減少率.昨年度利用者数 = str;
                            break;

                        case "29のうち、今年度は特定保健指導の対象ではなくなった者の数_昨年度":
                            this.AsuData[1].保健指導対象者減少率.昨年度利用者中今年度非対象者数 = str;
                            break;

                        case "特定保健指導による特定保健指導対象者の減少率_昨年度":
                            this.AsuData[1].保健指導対象者減少率.保健指導による対象者減少率 = str;
                            break;

                        // The 昨年度 guidance figures mirror the _今年度 cases above. Each one is copied
                        // as cell text into AsuData[1].保健指導.
                        case "特定保健指導(積極的支援)の対象者数_昨年度":
                            this.AsuData[1].保健指導.積極的支援対象者数 = str;
                            break;

                        case "特定保健指導(積極的支援)の対象者の割合_昨年度":
                            this.AsuData[1].保健指導.積極的支援対象者割合 = str;
                            break;

                        case "服薬中のため特定保健指導(積極的支援)の対象者から除外した者の数_昨年度":
                            this.AsuData[1].保健指導.積極的支援服薬除外者数 = str;
                            break;

                        case "特定保健指導(積極的支援)の利用者数_昨年度":
                            this.AsuData[1].保健指導.積極的支援利用者数 = str;
                            break;

                        case "特定保健指導(積極的支援)の利用者の割合_昨年度":
                            this.AsuData[1].保健指導.積極的支援利用者割合 = str;
                            break;

                        case "特定保健指導(積極的支援)の終了者数_昨年度":
                            this.AsuData[1].保健指導.積極的支援終了者数 = str;
                            break;

                        case "特定保健指導(積極的支援)の終了者の割合_昨年度":
                            this.AsuData[1].保健指導.積極的支援終了者割合 = str;
                            break;

                        case "特定保健指導(動機付け支援)の対象者数_昨年度":
                            this.AsuData[1].保健指導.動機付け支援対象者数 = str;
                            break;

                        case "特定保健指導(動機付け支援)の対象者の割合_昨年度":
                            this.AsuData[1].保健指導.動機付け支援対象者割合 = str;
                            break;

                        case "服薬中のため特定保健指導(動機付け支援)の対象者から除外した者の数_昨年度":
                            this.AsuData[1].保健指導.動機付け支援服薬除外者数 = str;
                            break;

                        case "特定保健指導(動機付け支援)の利用者数_昨年度":
                            this.AsuData[1].保健指導.動機付け支援利用者数 = str;
                            break;

                        case "特定保健指導(動機付け支援)の利用者の割合_昨年度":
                            this.AsuData[1].保健指導.動機付け支援利用者割合 = str;
                            break;

                        case "特定保健指導(動機付け支援)の終了者数_昨年度":
                            this.AsuData[1].保健指導.動機付け支援終了者数 = str;
                            break;

                        case "特定保健指導(動機付け支援)の終了者の割合_昨年度":
                            this.AsuData[1].保健指導.動機付け支援終了者割合 = str;
                            break;

                        // As for the current year, the subtotal fields of AsuData[1] hold CSV
                        // values as they stand and are not recomputed from the per-support counts.
                        case "特定保健指導の対象者数_昨年度":
                            this.AsuData[1].保健指導.対象者小計 = str;
                            break;

                        case "特定保健指導の終了者数_昨年度":
                            this.AsuData[1].保健指導.終了者小計 = str;
                            break;

                        case "特定保健指導の終了者の割合_昨年度":
                            this.AsuData[1].保健指導.終了者小計割合 = str;
                            break;
                    }
                }
            }
        }
    }
}
