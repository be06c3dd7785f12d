/*
 * Builds the form as Main does and shows it, so that Load starts the engine. The tests then drive
 * it through its buttons and key handling, reading the text boxes by control name. The expected
 * analysis, tokenizing and noun results depend on MeCab output for one fixed sentence.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TofuTester.Tests
{
	/// <summary>
	/// Mainと同じく作ったフォームを、ボタンとキーで動かすテスト
	/// </summary>
	public class FormTofuTesterTests
	{
		/// <summary>
		/// The expected outputs assume this sentence splits into eight words, three of them nouns.
		/// </summary>
		private const string Sentence = "日本語の文章を解析します。";

		/// <summary>
		/// フォームを作って表示する（Loadでエンジンが起動する）
		/// </summary>
		private static FormTofuTester Start() {
			FormTofuTester form = new FormTofuTester();
			// Load only runs when the form is first shown, so without this call there is no
			// startup message and no engine.
			form.Show();
			return form;
		}

		/// <summary>
		/// 入力文章を入れて、ボタンを押した後の出力結果
		/// </summary>
		private static string Click(FormTofuTester form, string button, string input) {
			// Controls finds direct children by their Name, and a wrong name gives null and then a
			// NullReferenceException.
			form.Controls["textBoxInput"].Text = input;
			((Button)form.Controls[button]).PerformClick();
			return form.Controls["textBoxResult"].Text;
		}

		[Fact]
		public void LoadStartsEngine() {
			using (FormTofuTester form = Start()) {
				Assert.Equal("形態素解析エンジンTofu起動OK", form.Controls["textBoxResult"].Text);
				Assert.Equal("0", form.Controls["textBoxElapsedTime"].Text);
			}
		}

		[Fact]
		public void ClearEmptiesInputResultAndTime() {
			using (FormTofuTester form = Start()) {
				Click(form, "buttonClear", Sentence);
				Assert.Equal("", form.Controls["textBoxInput"].Text);
				Assert.Equal("", form.Controls["textBoxResult"].Text);
				Assert.Equal("", form.Controls["textBoxElapsedTime"].Text);
			}
		}

		[Fact]
		public void LargerAndSmallerSetResultFont() {
			using (FormTofuTester form = Start()) {
				((Button)form.Controls["buttonLarger"]).PerformClick();
				Assert.Equal(14F, form.Controls["textBoxResult"].Font.SizeInPoints);
				((Button)form.Controls["buttonSmaller"]).PerformClick();
				Assert.Equal(9.75F, form.Controls["textBoxResult"].Font.SizeInPoints);
			}
		}

		[Fact]
		public void CtrlASelectsAllOfInputAndResult() {
			// OnKeyPress is protected, so reflection calls it to raise KeyPress without a real
			// keyboard.
			MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			using (FormTofuTester form = Start()) {
				foreach (string name in new[] { "textBoxInput", "textBoxResult" }) {
					TextBox box = (TextBox)form.Controls[name];
					box.Select(0, 0);
					onKeyPress.Invoke(box, new object[] { new KeyPressEventArgs('a') });
					Assert.Equal(0, box.SelectionLength);
					// Ctrl+A arrives as character 0x1. A plain 'a' must leave the selection empty,
					// while 0x1 must select the whole text.
					onKeyPress.Invoke(box, new object[] { new KeyPressEventArgs((char)0x1) });
					Assert.Equal(box.Text, box.SelectedText);
				}
			}
		}

		[Fact]
		public void EndClosesWindow() {
			// There is no using block here, because clicking End is expected to dispose the form
			// by itself.
			FormTofuTester form = Start();
			((Button)form.Controls["buttonEnd"]).PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void AnalyzeShowsMeCabLines() {
			using (FormTofuTester form = Start()) {
				// The trailing "\r\n" leaves an empty last element, so FindLast skips empty lines
				// to reach EOS.
				string[] lines = Click(form, "buttonAnalyze", Sentence).Split(new[] { "\r\n" }, StringSplitOptions.None);
				Assert.StartsWith("日本語\t名詞,一般,", lines[0]);
				Assert.Equal("EOS", Array.FindLast(lines, line => line != ""));
			}
		}

		[Fact]
		public void TokenizeSplitsWords() {
			using (FormTofuTester form = Start()) {
				Assert.Equal("日本語 | の | 文章 | を | 解析 | し | ます | 。", Click(form, "buttonTokenize", Sentence));
			}
		}

		[Fact]
		public void NounSelectsNounsOneALine() {
			using (FormTofuTester form = Start()) {
				Assert.Equal("日本語\r\n文章\r\n解析", Click(form, "buttonNoun", Sentence));
			}
		}

		[Fact]
		public void TokenizeOfEmptyInputIsEmpty() {
			using (FormTofuTester form = Start()) {
				// Empty input must give empty output and still show a whole number of elapsed
				// time.
				Assert.Equal("", Click(form, "buttonTokenize", ""));
				int elapsed;
				Assert.True(int.TryParse(form.Controls["textBoxElapsedTime"].Text, out elapsed));
			}
		}
	}
}
