using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using KC;
using XC;


namespace KA
{
	/// <summary>
	/// 国保総合システム共通 生成プログラム
	/// </summary>
	public class KensinArchive:System.IDisposable
	{
		#region メンバ変数の宣言

		private XXCommon XXComn;						// C#（XC）ロジック層共通処理クラス
		private KensinCommon KensinComn;				// 総合管理共通処理クラス

		private List<string> hFileNameList;				// Hファイルの一覧
		private List<string> cFileNameList;				// Cファイルの一覧

		private string 提出年月日;						// 審査側での受領した年月日（システム日）

		#endregion

		#region コンストラクタ・デストラクタ処理

		/// <summary>
		/// コンストラクタ処理
		/// </summary>
		public KensinArchive()
		{
			// 部品クラスInstance化
			XXComn = new XXCommon();
			KensinComn = new KensinCommon();
		}

		/// <summary>
		/// デストラクタ処理
		/// </summary>
		~KensinArchive()
		{
			Dispose();
		}

		/// <summary>
		/// Disposeでメモリを解放
		/// </summary>
		public void Dispose()
		{
            XXComn.Dispose();
            KensinComn.Dispose();
		}

		#endregion

		/// <summary>
		/// 国保総合システム共通 生成プログラム 初期処理
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		public int Exec(string[] args)
		{
			int ret = 0;
			string strRet = "";

			// 提出年月日取得
			DateTime dt = System.DateTime.Now;
			提出年月日 = dt.ToString("yyyyMMdd");

			strRet = XXComn.Init(args);
			if (string.IsNullOrEmpty(strRet) != true)
			{
				// リターンを異常で返す
				ret = -1;
				this.errorMessageWrite(strRet);
			}

            // ret only records failure; both Init calls still run either way.
            strRet = KensinComn.Init(args, XXComn);
			if (string.IsNullOrEmpty(strRet) != true)
			{
				// リターンを異常で返す
				ret = -1;
				this.errorMessageWrite(strRet);
			}

			if (ret != 0)
			{
				return (ret);
			}

			// ファイル一覧取得
			getFileNameList();

			// 正規アーカイブ用のフォルダにHファイルとCファイルをコピーしていく
			setNormalArchiveFolder();

			return (ret);
		}
		
		/// <summary>
		/// 正規アーカイブ用のフォルダにHファイルとCファイルをコピーしていく
		/// </summary>
		private void setNormalArchiveFolder()
		{
			//コピー先ファイルの通番
			int fileCnt = 0;

			// Each h file is processed only when a c file with the same name after the first
			// character exists. That remainder must be at least 18 characters, since the serial
			// number is characters 0–9 and the timestamp is characters 10–17.
			for (int cnt = 0; cnt < hFileNameList.Count; cnt++)
			{
				//ファイル一覧の大文字を消す（ＳＣＨＥＭＡ内のファイル名の大文字はＣ側では駄目らしい）
				string val = hFileNameList[cnt].Remove(0, 1);

				//cファイルが存在する場合
				if (cFileNameList.Contains("c" + val))
				{
					//連番
					string renban = val.Substring(0, 10);

					//受領タイムスタンプ
					string juryouTimeStamp = val.Substring(10, 8);

					//見読証番号定義（とりあえず99999999で埋める）
					string mideshoNo = "99999999";

					//顧客情報（名称エリア）
					string directoryName = renban + "_" + mideshoNo + "_" + juryouTimeStamp + "0_1";

					//見読証番号（９９９９９９９９）のフォルダが存在する場合（月別で見る場合はある）
					if (Directory.Exists(XXComn.Xml_DataFolderPath + directoryName))
					{
						// The running number continues from the files already in DATA. For
						// example, 3 existing files give 4, written as 000004.
						DirectoryInfo diDATA = new DirectoryInfo(XXComn.Xml_DataFolderPath + directoryName + @"\DATA");

						//DATAフォルダ配下にあるファイル数
						fileCnt = diDATA.GetFiles().Count() + 1;
					}
					else
					{
						//見読証番号（９９９９９９９９）のフォルダが存在しない場合
						Directory.CreateDirectory(XXComn.Xml_DataFolderPath + directoryName + @"\DATA");
						// CLAIMS is created together with DATA, so the h and c copies of a pair
						// always share one running number.
						Directory.CreateDirectory(XXComn.Xml_DataFolderPath + directoryName + @"\CLAIMS");

						fileCnt = 1;
					}

					//hファイルコピー
					string file = XXComn.Xml_DataFolderPath + @"\h" + val;
					// The target name is h, then the serial number, the timestamp, "0" and the
					// six-digit running number. File.Copy without overwrite throws if that name
					// already exists.
					File.Copy(file, (XXComn.Xml_DataFolderPath + directoryName + @"\DATA\h" + renban + juryouTimeStamp + "0" + fileCnt.ToString("000000") + ".xml"));

					//cファイルコピー
					string file2 = XXComn.Xml_DataFolderPath + @"\c" + val;
					// The c copy uses the same name pattern and number as its h copy, so the pair
					// can be matched again later.
					File.Copy(file2, (XXComn.Xml_DataFolderPath + directoryName + @"\CLAIMS\c" + renban + juryouTimeStamp + "0" + fileCnt.ToString("000000") + ".xml"));
				}
			}
		}

		/// <summary>
		/// Hファイル、Cファイルの一覧取得
		/// </summary>
		private void getFileNameList()
		{
			hFileNameList = new List<string>();
			cFileNameList = new List<string>();

			// Only the top level of the data folder is read. StartsWith is case-sensitive, so
			// names starting with H or C are ignored.
			DirectoryInfo di = new DirectoryInfo(XXComn.Xml_DataFolderPath);
			FileInfo[] files = di.GetFiles();
			foreach (FileInfo fo in files)
			{
				//ファイル名がｈで始まるファイルの場合
				if (fo.Name.StartsWith("h") == true)
				{
					hFileNameList.Add(fo.Name);
				}
					//ファイル名がｃで始まるファイルの場合
				else if (fo.Name.StartsWith("c") == true)
				{
					cFileNameList.Add(fo.Name);
				}
			}
		}

		/// <summary>
		/// エラーメッセージ書き込み
		/// </summary>
		/// <param name="errMsg">エラーメッセージ</param>
		private void errorMessageWrite(string errMsg)
		{
		}
	}
}
