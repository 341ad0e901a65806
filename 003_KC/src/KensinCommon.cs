using System;
using XC;

namespace KC
{
	/// <summary>
	/// 検針共通
	/// </summary>
	public class KensinCommon : IDisposable
	{
		/// <summary>
		/// インスタンス初期化
		/// </summary>
		public KensinCommon() { }


		/// <summary>
		/// インスタンス削除
		/// </summary>
		~KensinCommon()
		{
			// The finalizer shares Dispose's cleanup path.
			Dispose();
		}


		/// <summary>
		/// インスタンス解除
		/// </summary>
		public void Dispose()
		{
		}


		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="args">引数</param>
		/// <param name="XXComn">汎用共通クラス</param>
		/// <returns>エラー文字列 ( "" は成功)</returns>
		public string Init(string[] args, XC.XXCommon XXComn)
		{
			// Empty text signals success to callers.
			string retStr = "";

			// A failed settings read returns the fixed error text; callers treat any non-empty
			// result as failure.
			if (!KC_SettingRead())
			{
				return "KC_Setting処理時エラー。";
			}
			return retStr;
		}


		/// <summary>
		/// KC_Settingファイル読込
		/// </summary>
		/// <returns>処理結果正常の場合は 真 / 異常の場合は 偽</returns>
		public bool KC_SettingRead()
		{
			return true;
		}
	}
}
