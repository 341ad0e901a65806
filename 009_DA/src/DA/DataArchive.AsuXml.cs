/*
 * Fills a fixed XML template with three columns of annual summary figures and saves it as one file
 * per age-range and gender group. The method loads the template, then finds each target element in
 * turn, first under a section element and then under its child. For each element it sets the
 * thisYear, lastYear and changes attributes from AsuData[0], AsuData[1] and AsuData[2]. It reads
 * 報告年度, AsuData, NS and ASUTemplateFileName from the rest of the partial class, so these must be
 * set before it runs. The file name is built from the first record's age bounds and gender, so a
 * second run for the same group replaces the earlier file.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

//====================================================================================
namespace DA
//====================================================================================
{
    public partial class DataArchive : IDisposable
    {
        //------------------------------------------------------------
        private void xmlMakeAsuData(string RootFolderName)
        //------------------------------------------------------------
        {
            // Each call loads a new copy of the template, so values written in one run never carry
            // over into the next. The path is a plain concatenation, so DefsSysFolderPath must end
            // with a separator. XDocument.Load throws if the file is missing or is not well-formed
            // XML.
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(XXComn.DefsSysFolderPath + ASUTemplateFileName);
            // annualSummary

             var teData =
              from p in doc.Elements(NS + "annualSummary")
              select p;
            // doc.Elements returns only the document's root element, so annualSummary must be the
            // root. The later sections use doc.Root.Elements and so must be its direct children.
            // Single throws InvalidOperationException when a query matches no element or more than
            // one. A template whose element names lack the NS namespace therefore fails here
            // rather than producing a partly filled file.
            teData.Single().Attribute("fiscalYear").Value = 報告年度;
            // reportType is "Total" only when both age bounds in the first record are null or
            // empty. If either bound is set, it is "Separated". For example, a lower bound of "40"
            // with an empty upper bound gives "Separated". The save step at the end repeats this
            // test to choose the file name, so the two checks must stay in step.
            if (string.IsNullOrEmpty(AsuData[0].年齢範囲下限) && string.IsNullOrEmpty(AsuData[0].年齢範囲上限))
                teData.Single().Attribute("reportType").Value = "Total";
            else
                teData.Single().Attribute("reportType").Value = "Separated";
          
            // target
            teData =
            from p in doc.Root.Elements(NS + "target")
                  select p;
            // The age bounds and gender are copied even when they are empty strings, so a "Total"
            // report keeps these attributes present but blank. The XAttribute.Value setter throws
            // ArgumentNullException on null, so a null field stops the run here. The same applies
            // to every assignment below.
            teData.Single().Attribute("ageFrom").Value = AsuData[0].年齢範囲下限;
            teData.Single().Attribute("ageTo").Value = AsuData[0].年齢範囲上限;
            teData.Single().Attribute("administrativeGenderCode").Value = AsuData[0].性別;

            
			// total
			var teSubData =
              from p in doc.Root.Elements(NS + "total")
              select p;

			// These queries are deferred, so each Single() call walks the document again. The
			// template needs exactly one total element holding exactly one totalSubject. A
			// duplicated total makes Single throw even though each copy has only one child.
			teData =
			from p in teSubData.Elements(NS + "totalSubject")
				  select p;
            // Index 0 feeds thisYear, 1 feeds lastYear and 2 feeds changes in every block below.
            // AsuData must therefore hold at least three records. If an attribute is missing from
            // the template element, Attribute returns null and the assignment throws
            // NullReferenceException.
            teData.Single().Attribute("thisYear").Value = AsuData[0].全体.特定健康診査対象者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].全体.特定健康診査対象者数;
            // The changes column is copied from the third record as given. Nothing here subtracts
            // lastYear from thisYear, so that record must already hold the differences in their
            // final text form.
            teData.Single().Attribute("changes").Value = AsuData[2].全体.特定健康診査対象者数;

            teData =
              from p in teSubData.Elements(NS + "totalDependents")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].全体.特定健康診査の対象となる被扶養者の数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].全体.特定健康診査の対象となる被扶養者の数;
            teData.Single().Attribute("changes").Value = AsuData[2].全体.特定健康診査の対象となる被扶養者の数;

            teData =
              from p in teSubData.Elements(NS + "dependentsCheckupCardDistributed")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].全体.被扶養者中受診券を配布した者の数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].全体.被扶養者中受診券を配布した者の数;
            teData.Single().Attribute("changes").Value = AsuData[2].全体.被扶養者中受診券を配布した者の数;

            teData =
              from p in teSubData.Elements(NS + "subjectVisited")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].全体.特定健康診査受診者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].全体.特定健康診査受診者数;
            teData.Single().Attribute("changes").Value = AsuData[2].全体.特定健康診査受診者数;

            teData =
              from p in teSubData.Elements(NS + "consultationRate")
                  select p;
            // Rates are written as the strings already stored. No rounding, percent sign or
            // formatting is applied here, so the output shows whatever form the caller produced.
            teData.Single().Attribute("thisYear").Value = AsuData[0].全体.健診受診率;
            teData.Single().Attribute("lastYear").Value = AsuData[1].全体.健診受診率;
            teData.Single().Attribute("changes").Value = AsuData[2].全体.健診受診率;

            teData =
              from p in teSubData.Elements(NS + "subjectToBeAssessed")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].全体.評価対象者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].全体.評価対象者数;
            teData.Single().Attribute("changes").Value = AsuData[2].全体.評価対象者数;

			// metabolicSyndrome
			var metSyn =
              from p in doc.Root.Elements(NS + "metabolicSyndrome")
              select p;

			// The metabolic syndrome section follows the same pattern. A count element and its
			// rate element alternate, and each is filled from the matching pair of count and rate
			// fields in 内臓脂肪症候群.
			teData =
			from p in metSyn.Elements(NS + "highRiskGroup")
				  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群.該当者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群.該当者数;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群.該当者数;

            teData =
            from p in metSyn.Elements(NS + "highRiskGroupRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群.該当者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群.該当者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群.該当者割合;

            teData =
            from p in metSyn.Elements(NS + "middleRiskGroup")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群.予備群者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群.予備群者数;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群.予備群者数;

            teData =
            from p in metSyn.Elements(NS + "middleRiskGroupRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群.予備群者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群.予備群者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群.予備群者割合;

			// medication
			var medTaB =
              from p in doc.Root.Elements(NS + "medication")
              select p;

			// The medication section holds three count and rate pairs, one for each 服薬中の者 field
			// pair. The element names are matched exactly as written, so renaming an element in
			// the template requires the same change here.
			teData =
			from p in medTaB.Elements(NS + "hypertension")
				  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].服薬中の者.高血圧症薬剤服用者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].服薬中の者.高血圧症薬剤服用者数;
            teData.Single().Attribute("changes").Value = AsuData[2].服薬中の者.高血圧症薬剤服用者数;

            teData =
            from p in medTaB.Elements(NS + "hypertensionRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].服薬中の者.高血圧症薬剤服用者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].服薬中の者.高血圧症薬剤服用者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].服薬中の者.高血圧症薬剤服用者割合;

            teData =
            from p in medTaB.Elements(NS + "cholesterol")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].服薬中の者.脂質異常症薬剤服用者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].服薬中の者.脂質異常症薬剤服用者数;
            teData.Single().Attribute("changes").Value = AsuData[2].服薬中の者.脂質異常症薬剤服用者数;

            teData =
            from p in medTaB.Elements(NS + "cholesterolRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].服薬中の者.脂質異常症薬剤服用者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].服薬中の者.脂質異常症薬剤服用者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].服薬中の者.脂質異常症薬剤服用者割合;

            teData =
            from p in medTaB.Elements(NS + "insulin")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].服薬中の者.糖尿病薬剤服用者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].服薬中の者.糖尿病薬剤服用者数;
            teData.Single().Attribute("changes").Value = AsuData[2].服薬中の者.糖尿病薬剤服用者数;

            teData =
            from p in medTaB.Elements(NS + "insulinRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].服薬中の者.糖尿病薬剤服用者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].服薬中の者.糖尿病薬剤服用者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].服薬中の者.糖尿病薬剤服用者割合;

            // reductionRateOfHighRiskGroup
            var rROHRG =
              from p in doc.Root.Elements(NS + "reductionRateOfHighRiskGroup")
              select p;

			// subjectLastYear also appears under reductionRateOfGuidanceGroup. Because the query
			// starts from rROHRG, only the child of this section matches, and the two never clash.
			teData =
			from p in rROHRG.Elements(NS + "subjectLastYear")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群該当者減少率.昨年度該当者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群該当者減少率.昨年度該当者数;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群該当者減少率.昨年度該当者数;

            teData =
            from p in rROHRG.Elements(NS + "movedToMiddleRiskGroup")
                  select p;
            // This element and the next carry the count and rate of last year's cases now in the
            // middle-risk group, both taken from 内臓脂肪症候群該当者減少率.
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群該当者減少率.今年度予備群数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群該当者減少率.今年度予備群数;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群該当者減少率.今年度予備群数;

            teData =
            from p in rROHRG.Elements(NS + "movedToMiddleRiskGroupRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群該当者減少率.今年度予備群割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群該当者減少率.今年度予備群割合;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群該当者減少率.今年度予備群割合;

            teData =
            from p in rROHRG.Elements(NS + "movedToNoRiskGroup")
                  select p;
            // 非該当移行者数 and 非該当移行者割合 hold the movedToNoRiskGroup count and rate for
            // this section.
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群該当者減少率.非該当移行者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群該当者減少率.非該当移行者数;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群該当者減少率.非該当移行者数;

            teData =
            from p in rROHRG.Elements(NS + "movedToNoRiskGroupRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群該当者減少率.非該当移行者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群該当者減少率.非該当移行者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群該当者減少率.非該当移行者割合;

            teData =
            from p in rROHRG.Elements(NS + "reductionRate")
                select p;
            // reductionRate is another name shared with the guidance section. The parent query
            // keeps this block tied to 内臓脂肪症候群該当者減少率.減少率.
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群該当者減少率.減少率;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群該当者減少率.減少率;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群該当者減少率.減少率;
            // reductionRateOfMiddleRiskGroup
            var rROMRG =
              from p in doc.Root.Elements(NS + "reductionRateOfMiddleRiskGroup")
              select p;

			// The middle-risk section fills only three elements: the group size last year, plus a
			// count and rate of those moved to no risk. It has no middle-risk pair and no
			// reductionRate element.
			teData =
			from p in rROMRG.Elements(NS + "middleRiskGroupLastYear")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群予備群減少率.昨年度予備群数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群予備群減少率.昨年度予備群数;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群予備群減少率.昨年度予備群数;
            // movedToNoRiskGroup also appears under the high-risk section. Scoping the query to
            // rROMRG means this block writes only the middle-risk copy.
            teData =
            from p in rROMRG.Elements(NS + "movedToNoRiskGroup")
                  select p;
            // 非該当移行者数 and 非該当移行者割合 hold the movedToNoRiskGroup count and rate for
            // the middle-risk section.
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群予備群減少率.非該当移行者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群予備群減少率.非該当移行者数;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群予備群減少率.非該当移行者数;

            teData =
            from p in rROMRG.Elements(NS + "movedToNoRiskGroupRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].内臓脂肪症候群予備群減少率.非該当移行者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].内臓脂肪症候群予備群減少率.非該当移行者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].内臓脂肪症候群予備群減少率.非該当移行者割合;

            // reductionRateOfGuidanceGroup
            var rROGG =
              from p in doc.Root.Elements(NS + "reductionRateOfGuidanceGroup")
              select p;

			// The guidance reduction section has two parallel trios, each a count last year, a
			// count no longer targeted and a rate. The first trio covers all people targeted for
			// guidance and the second covers those who used guidance.
			teData =
			from p in rROGG.Elements(NS + "subjectLastYear")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導対象者減少率.昨年度対象者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導対象者減少率.昨年度対象者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導対象者減少率.昨年度対象者数;

            teData =
            from p in rROGG.Elements(NS + "movedToNoGuidanceGroup")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導対象者減少率.昨年度対象者中今年度非対象者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導対象者減少率.昨年度対象者中今年度非対象者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導対象者減少率.昨年度対象者中今年度非対象者数;

            teData =
            from p in rROGG.Elements(NS + "reductionRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導対象者減少率.対象者減少率;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導対象者減少率.対象者減少率;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導対象者減少率.対象者減少率;

            teData =
            from p in rROGG.Elements(NS + "userLastYear")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導対象者減少率.昨年度利用者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導対象者減少率.昨年度利用者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導対象者減少率.昨年度利用者数;

            teData =
            from p in rROGG.Elements(NS + "movedToNoGuidanceUser")
                select p;
            // Both this count and the rate below come from 保健指導対象者減少率, the same record group as
            // the subject trio above.
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導対象者減少率.昨年度利用者中今年度非対象者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導対象者減少率.昨年度利用者中今年度非対象者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導対象者減少率.昨年度利用者中今年度非対象者数;

            teData =
            from p in rROGG.Elements(NS + "reductionRateOfUser")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導対象者減少率.保健指導による対象者減少率;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導対象者減少率.保健指導による対象者減少率;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導対象者減少率.保健指導による対象者減少率;

            // healthGuidance
            var hG =
              from p in doc.Root.Elements(NS + "healthGuidance")
              select p;

            // activeSupport sits one level deeper, under healthGuidance. Its queries chain through
            // hG, so a duplicated healthGuidance element or a duplicated activeSupport element
            // makes every Single below throw.
            var ActSupp =
              from p in hG.Elements(NS + "activeSupport")
              select p;

			// subject, subjectRate, user, userRate, userCompleted and userRateCompleted repeat
			// under motivationalSupport, and subject and the completed pair repeat under subTotal.
			// The chained parent query picks the right copy.
			teData =
			from p in ActSupp.Elements(NS + "subject")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.積極的支援対象者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.積極的支援対象者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.積極的支援対象者数;

            teData =
            from p in ActSupp.Elements(NS + "subjectRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.積極的支援対象者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.積極的支援対象者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.積極的支援対象者割合;

            teData =
            from p in ActSupp.Elements(NS + "subjectExcluded")
                select p;
            // subjectExcluded has no rate partner, so the active-support block fills seven
            // elements: three count and rate pairs and this single count.
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.積極的支援服薬除外者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.積極的支援服薬除外者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.積極的支援服薬除外者数;

            teData =
            from p in ActSupp.Elements(NS + "user")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.積極的支援利用者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.積極的支援利用者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.積極的支援利用者数;

            teData =
            from p in ActSupp.Elements(NS + "userRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.積極的支援利用者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.積極的支援利用者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.積極的支援利用者割合;

            teData =
            from p in ActSupp.Elements(NS + "userCompleted")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.積極的支援終了者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.積極的支援終了者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.積極的支援終了者数;

            teData =
            from p in ActSupp.Elements(NS + "userRateCompleted")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.積極的支援終了者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.積極的支援終了者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.積極的支援終了者割合;

            var MSupp =
              from p in hG.Elements(NS + "motivationalSupport")
              select p;

			// The motivational support block fills the same seven element names as the active
			// support block. It reads the 動機付け支援 fields of 保健指導 in place of the 積極的支援 ones.
			teData =
			from p in MSupp.Elements(NS + "subject")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.動機付け支援対象者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.動機付け支援対象者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.動機付け支援対象者数;

            teData =
            from p in MSupp.Elements(NS + "subjectRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.動機付け支援対象者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.動機付け支援対象者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.動機付け支援対象者割合;

            teData =
            from p in MSupp.Elements(NS + "subjectExcluded")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.動機付け支援服薬除外者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.動機付け支援服薬除外者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.動機付け支援服薬除外者数;
            
            teData =
            from p in MSupp.Elements(NS + "user")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.動機付け支援利用者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.動機付け支援利用者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.動機付け支援利用者数;
            
            teData =
            from p in MSupp.Elements(NS + "userRate")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.動機付け支援利用者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.動機付け支援利用者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.動機付け支援利用者割合;
            
            teData =
            from p in MSupp.Elements(NS + "userCompleted")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.動機付け支援終了者数;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.動機付け支援終了者数;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.動機付け支援終了者数;
            
            teData =
            from p in MSupp.Elements(NS + "userRateCompleted")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.動機付け支援終了者割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.動機付け支援終了者割合;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.動機付け支援終了者割合;

            // The subtotal copies the stored 対象者小計, 終了者小計 and 終了者小計割合 values. It does not add the
            // active and motivational figures itself, so any consistency between them depends on
            // the caller's data.
            var SubT =
              from p in hG.Elements(NS + "subTotal")
              select p;

			teData =
			from p in SubT.Elements(NS + "subject")
                  select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.対象者小計;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.対象者小計;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.対象者小計;

            teData =
            from p in SubT.Elements(NS + "userCompleted")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.終了者小計;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.終了者小計;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.終了者小計;

            teData =
            from p in SubT.Elements(NS + "userRateCompleted")
                select p;
            teData.Single().Attribute("thisYear").Value = AsuData[0].保健指導.終了者小計割合;
            teData.Single().Attribute("lastYear").Value = AsuData[1].保健指導.終了者小計割合;
            teData.Single().Attribute("changes").Value = AsuData[2].保健指導.終了者小計割合;
            

            // Save XML
            string dataID;
            // The file name follows the same age-bound test as reportType. A "Total" report is
            // keyed by gender alone, and a "Separated" report by both bounds and gender.
            if (string.IsNullOrEmpty(AsuData[0].年齢範囲下限) && string.IsNullOrEmpty(AsuData[0].年齢範囲上限))
            {
                // With no age bounds and no gender, the name uses "all". With no age bounds and a
                // gender value, the gender text alone becomes the key.
                if (string.IsNullOrEmpty(AsuData[0].性別)) dataID = "all"; else dataID = AsuData[0].性別;
            }
            else
            {
                // The bounds and gender are joined with underscores even when one of them is
                // empty. For example, lower "40", upper "74" and empty gender give "40_74_", and
                // lower "40" with an empty upper bound and empty gender gives "40__".
                dataID = AsuData[0].年齢範囲下限 + "_" + AsuData[0].年齢範囲上限 + "_" + AsuData[0].性別;
            }
            // No separator is added between Xml_DataFolderPath and RootFolderName, so the folder
            // path must end with one. The SUMMARY folder must already exist, because
            // XDocument.Save does not create directories. An existing file with the same dataID is
            // overwritten.
            doc.Save(XXComn.Xml_DataFolderPath + RootFolderName + @"\SUMMARY\asu08_V08_" + dataID + ".xml");
        }
    }
}
