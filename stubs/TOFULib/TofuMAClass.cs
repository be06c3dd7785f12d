// 形態素解析エンジンTofu (TOFULib.TofuMAClass) の代役（スタブ）。
// Tofu本体は手に入らないため、解析はMeCab (libmecab.so.2、辞書 mecab-ipadic-utf8) に任せる。
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace TOFULib
{
	/// <summary>
	/// 形態素解析エンジン（解析はMeCabに任せる代役）
	/// </summary>
	public class TofuMAClass
	{
		[DllImport("libmecab.so.2")]
		private static extern IntPtr mecab_new2(string arg);

		[DllImport("libmecab.so.2")]
		private static extern IntPtr mecab_sparse_tostr(IntPtr mecab, byte[] str);

		private IntPtr tagger;		//MeCabのタガー

		/// <summary>
		/// MeCabのタガーを作る（辞書は/etc/mecabrcの指定による）
		/// </summary>
		public TofuMAClass() {
			tagger = mecab_new2("");
		}

		/// <summary>
		/// 形態素解析
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>1行1単語（表層形、タブ、品詞・活用・原形・読み）、最後にEOS、各行"\n"で終わる</returns>
		public string analyze(string str) {
			IntPtr result = mecab_sparse_tostr(tagger, Encoding.UTF8.GetBytes(str + "\0"));
			int length = 0;
			while (Marshal.ReadByte(result, length) != 0) {
				length++;
			}
			byte[] bytes = new byte[length];
			Marshal.Copy(result, bytes, 0, length); 	//結果はタガーのものなので写して読む
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// 分かち書き
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>単語をスペース1つで区切った文字列</returns>
		public string tokenize(string str) {
			return selectWords(str, null);
		}

		/// <summary>
		/// 名詞抜き出し
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>名詞をスペース1つで区切った文字列</returns>
		public string selectNoun(string str) {
			return selectWords(str, "名詞");
		}

		/// <summary>
		/// 品詞で単語を選び、スペース1つで区切って並べる
		/// </summary>
		/// <param name="str">文字列</param>
		/// <param name="partOfSpeech">品詞（nullならすべての単語）</param>
		/// <returns>選んだ単語をスペース1つで区切った文字列</returns>
		private string selectWords(string str, string partOfSpeech) {
			List<string> words = new List<string>();
			foreach (string line in analyze(str).Split('\n')) {
				string[] fields = line.Split('\t');		//表層形と、品詞などの素性
				if (fields.Length == 2
					&& (partOfSpeech == null || fields[1].Split(',')[0] == partOfSpeech)) {
					words.Add(fields[0]);
				}
			}
			return String.Join(" ", words);
		}
	}
}
