using System;
using XC;
using SC;

namespace SA {
	public class RaldanixArchive : IDisposable {
		XXCommon XXComn;
		RaldanixCommon RaldanixComn;

		public RaldanixArchive() {
			XXComn = new XXCommon();
			RaldanixComn = new RaldanixCommon();
		}

		~RaldanixArchive() {
			Dispose();
		}

		public void Dispose() {
			XXComn.Dispose();
			RaldanixComn.Dispose();

		}

		/// <summary>
		/// 서비스 프로그램 사동용 외부인터페이스
		/// </summary>
		/// <param name="args"> 파라미터 </param>
		/// <returns> 0:성공, -1:실패 </returns>
		public int Exec(string[] args) {
			int rtn = 0;
			string rtnMsg = "";

			/// 0-1.인터페이스 파라미터 수집
			rtnMsg = XXComn.Init(args);
			// A null or empty message means success; any text means failure.
			if (!string.IsNullOrEmpty(rtnMsg)) {
				rtn = -1;
				errorMessageWrite(rtnMsg);
			}
			/// 0-2.사동주요조건 수행전 각종 초기화작업 수행
			rtnMsg = RaldanixComn.Init(args, XXComn);
			// Checked even when the first step has failed; once either step returns a message, rtn
			// stays -1.
			if (!string.IsNullOrEmpty(rtnMsg)) {
				rtn = -1;
				errorMessageWrite(rtnMsg);
			}

			return rtn;
		}

		private void errorMessageWrite(string errMsg) {
		}




	}
}
