using System;
using System.Windows.Forms;

namespace TofuTester
{
	/// <summary>
	/// 形態素解析エンジンTofuテスタの起動
	/// </summary>
	static class Program
	{
		/// <summary>
		/// アプリケーションのメインエントリポイント
		/// </summary>
		[STAThread]
		static void Main() {
			// Runs the message loop here; Main returns once this form closes.
			Application.Run(new FormTofuTester());
		}
	}
}
