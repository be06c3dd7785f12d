/*
 * A Windows Forms window that sends the text in its input box to a TofuMAClass engine and shows
 * what comes back. The engine is created in the Load handler, so the three action buttons depend
 * on Load having run first. Each action handler reads the input and times the engine call with
 * Environment.TickCount. It then reshapes the returned string with one of three Replace helpers
 * and writes the result and the elapsed milliseconds to read-only boxes. The other handlers clear
 * the boxes, exit, set the result font size, and select all text on Ctrl+A.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TOFULib;

namespace TofuTester
{
    public class FormTofuTester : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonEnd;
        private System.Windows.Forms.TextBox textBoxInput;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Button buttonTokenize;
        private System.Windows.Forms.Button buttonAnalyze;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.TextBox textBoxResult;
        private System.Windows.Forms.Label labelElapsedTime;
        private System.Windows.Forms.TextBox textBoxElapsedTime;
        private System.Windows.Forms.Button buttonNoun;
        private System.Windows.Forms.Button buttonLarger;
        private System.Windows.Forms.Button buttonSmaller;
        /// <summary>
        /// Null until FormTofuTester_Load runs; after that one instance is shared by the tokenize,
        /// analyze and noun handlers.
        /// </summary>
        private TofuMAClass tofu;

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		//--------------------------------------------------------
		// フォーム
		//--------------------------------------------------------
		/// <summary>
		/// 入出力クリアボタンのクリックイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント</param>
		private void buttonClear_Click(object sender, System.EventArgs e) {
			textBoxInput.Clear(); 			//入力文章、出力結果、所要時間をクリアー
			textBoxResult.Clear();
            textBoxElapsedTime.Clear();
		}
		
		/// <summary>
		/// 終了ボタンのクリックイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント</param>
		private void buttonEnd_Click(object sender, System.EventArgs e) {
			Application.Exit(); 			// アプリケーションの終了
		}
		
		/// <summary>
		/// メインフォームロードイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント</param>
		private void FormTofuTester_Load(object sender, System.EventArgs e) {
 			// 変数宣言・初期化
 			tofu = new TofuMAClass(); 							//形態素解析エンジンのインスタンス
			textBoxResult.Text = "形態素解析エンジンTofu起動OK"; 	//初期化メッセージ表示
			textBoxElapsedTime.Text = "0"; 						//時間
		}
		
		/// <summary>
		/// 分かち書きボタンのクリックイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント</param>
		private void buttonTokenize_Click(object sender, System.EventArgs e) {
 			// 変数宣言・初期化
 			int     startms = 0; 					//プログラム開始時時間
 			int     stopms = 0;						//プログラム停止時時間
 			string strInput = textBoxInput.Text; 	//入力文章
			
			// If this branch is skipped, both tick values stay 0 and the elapsed box shows "0".
			if (strInput != null) {
				// TickCount is read right before and after the engine call plus reformatting, so
				// the shown time includes the Replace pass and the assignment to the box.
				startms = System.Environment.TickCount; 							//プログラム開始時間
 				// maintSpace widens each space in the engine's output, so "a b c" is shown as "a |
 				// b | c".
 				textBoxResult.Text 
 					= maintSpace(tofu.tokenize( strInput ));			//出力結果
				stopms = System.Environment.TickCount; 							//プログラム終了時間
			} else {
				textBoxResult.Clear();
			}
			// Milliseconds are the difference of two TickCount reads, for example start 1000 and
			// stop 1015 gives "15".
			textBoxElapsedTime.Text 
				= (stopms - startms).ToString(); 					//処理所要時間
		}
		
		/// <summary>
		/// 形態素解析ボタンのクリックイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント</param>
		private void buttonAnalyze_Click(object sender, System.EventArgs e) {
 			// 変数宣言・初期化
 			int     startms = 0; 					//プログラム開始時時間
 			int     stopms = 0;						//プログラム停止時時間
 			string strInput = textBoxInput.Text; 	//入力文章
			
			if (strInput != null) {
				startms = System.Environment.TickCount; 							//プログラム開始時間
 				// maintCR turns each "\n" into "\r\n" so the multiline box breaks lines, for
 				// example "a\nb" becomes "a\r\nb".
 				textBoxResult.Text 
 					= maintCR(tofu.analyze(strInput));				//出力結果
				stopms = System.Environment.TickCount; 							//プログラム終了時間
			} else {
				textBoxResult.Clear();
			}
			textBoxElapsedTime.Text 
				= (stopms - startms).ToString(); 					//処理所要時間
		}

		/// <summary>
		/// 名詞抜き出しボタンのクリックイベント
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント</param>
		private void buttonNoun_Click(object sender, System.EventArgs e) {
 			// 変数宣言・初期化
 			int     startms = 0; 					//プログラム開始時時間
 			int     stopms = 0;						//プログラム停止時時間
 			string strInput = textBoxInput.Text; 	//入力文章
			
			if (strInput != null) {
				startms = System.Environment.TickCount; 							//プログラム開始時間
 				// maintSpaceCR puts each space-separated item on its own line, so "x y" becomes
 				// "x\r\ny".
 				textBoxResult.Text 
 					= maintSpaceCR(tofu.selectNoun(strInput));			//出力結果
				stopms = System.Environment.TickCount; 							//プログラム終了時間
			} else {
				textBoxResult.Clear();
			}
			textBoxElapsedTime.Text 
				= (stopms - startms).ToString(); 					//処理所要時間
		}

		//--------------------------------------------------------
		// メソッド（自クラスで使用する関数）
		//--------------------------------------------------------
		/// <summary>
		/// 改行コードを"\n"から"\r\n"に変換
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>変換後の文字列</returns>
		private string maintCR(string str) {
			// null is passed through unchanged; each of the three helpers follows the same
			// pattern.
			if (str == null) {
				return null;
			}else {
				return str.Replace("\n", "\r\n");
			}
		}
		
		/// <summary>
		/// 単語間のスペースを" | "に変換
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>変換後の文字列</returns>
		private string maintSpace(string str) {
			if (str == null) {
				return null;
			}else {
				return str.Replace(" ", " | ");
			}
		}
		
		/// <summary>
		/// スペースを"\r\n"に変換
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>変換後の文字列</returns>
		private string maintSpaceCR(string str) {
			if (str == null) {
				return null;
			}else {
				return str.Replace(" ", "\r\n");
			}
		}

		/// <summary>
		/// In KeyPress, Ctrl+A arrives as character code 1, which is what both input and result
		/// handlers test for.
		/// </summary>
		private void textBoxResult_KeyPress(object sender, KeyPressEventArgs e) {
			if ( e.KeyChar == 0x1) {
				textBoxResult.SelectAll(); //Ctl+Aで全選択
			}
		}

		private void textBoxInput_KeyPress(object sender, KeyPressEventArgs e) {
			if ( e.KeyChar == 0x1) {
				textBoxInput.SelectAll(); //Ctl+Aで全選択
			}
		}

		private void buttonLarger_Click(object sender, System.EventArgs e) {
            // Both size buttons set a fixed size rather than stepping it, so pressing "＋" twice
            // still gives 14 pt. The same family, style, unit and charset byte are used as in
            // InitializeComponent.
            textBoxResult.Font = new Font("MS UI Gothic",  14, FontStyle.Regular, GraphicsUnit.Point, 128);
		}

		private void buttonSmaller_Click(object sender, System.EventArgs e) {
            // 9.75 pt matches the size the designer gives both text boxes, so this restores the
            // starting look.
            textBoxResult.Font = new Font("MS UI Gothic",  9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
		}

        /// <summary>
        /// Creates and places every control, attaches every event handler including Load, and loads
        /// the form icon from resources. SuspendLayout and ResumeLayout batch the layout work until
        /// all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTofuTester));
			this.buttonEnd = new System.Windows.Forms.Button();
			this.textBoxInput = new System.Windows.Forms.TextBox();
			this.labelInput = new System.Windows.Forms.Label();
			this.buttonTokenize = new System.Windows.Forms.Button();
			this.buttonAnalyze = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();
			this.labelResult = new System.Windows.Forms.Label();
			this.textBoxResult = new System.Windows.Forms.TextBox();
			this.labelElapsedTime = new System.Windows.Forms.Label();
			this.textBoxElapsedTime = new System.Windows.Forms.TextBox();
			this.buttonNoun = new System.Windows.Forms.Button();
			this.buttonLarger = new System.Windows.Forms.Button();
			this.buttonSmaller = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonEnd
			// 
			this.buttonEnd.Location = new System.Drawing.Point(316, 439);
			this.buttonEnd.Name = "buttonEnd";
			this.buttonEnd.Size = new System.Drawing.Size(75, 27);
			this.buttonEnd.TabIndex = 0;
			this.buttonEnd.Text = "終了";
			this.buttonEnd.UseVisualStyleBackColor = true;
			this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click);
			// 
			// textBoxInput
			// 
			this.textBoxInput.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxInput.Location = new System.Drawing.Point(28, 31);
			this.textBoxInput.Multiline = true;
			this.textBoxInput.Name = "textBoxInput";
			this.textBoxInput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxInput.Size = new System.Drawing.Size(363, 136);
			this.textBoxInput.TabIndex = 1;
			this.textBoxInput.Text = "英語等の欧米の文章は、単語と単語の間にスペースがあるため、比較的簡単に品詞の特定ができますが、日本語のように区切りの無い文章は、形態素の辞書を用いて、確率的に解析する必要があります。";
			this.textBoxInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxInput_KeyPress);
			// 
			// labelInput
			// 
			this.labelInput.AutoSize = true;
			this.labelInput.Location = new System.Drawing.Point(26, 16);
			this.labelInput.Name = "labelInput";
			this.labelInput.Size = new System.Drawing.Size(53, 12);
			this.labelInput.TabIndex = 2;
			this.labelInput.Text = "入力文章";
			// 
			// buttonTokenize
			// 
			this.buttonTokenize.Location = new System.Drawing.Point(113, 439);
			this.buttonTokenize.Name = "buttonTokenize";
			this.buttonTokenize.Size = new System.Drawing.Size(85, 27);
			this.buttonTokenize.TabIndex = 3;
			this.buttonTokenize.Text = "分かち書き";
			this.buttonTokenize.UseVisualStyleBackColor = true;
			this.buttonTokenize.Click += new System.EventHandler(this.buttonTokenize_Click);
			// 
			// buttonAnalyze
			// 
			this.buttonAnalyze.Location = new System.Drawing.Point(28, 439);
			this.buttonAnalyze.Name = "buttonAnalyze";
			this.buttonAnalyze.Size = new System.Drawing.Size(79, 27);
			this.buttonAnalyze.TabIndex = 4;
			this.buttonAnalyze.Text = "形態素解析";
			this.buttonAnalyze.UseVisualStyleBackColor = true;
			this.buttonAnalyze.Click += new System.EventHandler(this.buttonAnalyze_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(316, 399);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(75, 27);
			this.buttonClear.TabIndex = 5;
			this.buttonClear.Text = "入出力クリア";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// labelResult
			// 
			this.labelResult.AutoSize = true;
			this.labelResult.Location = new System.Drawing.Point(26, 182);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(53, 12);
			this.labelResult.TabIndex = 6;
			this.labelResult.Text = "出力結果";
			// 
			// textBoxResult
			// 
			this.textBoxResult.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxResult.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxResult.ForeColor = System.Drawing.Color.Blue;
			this.textBoxResult.Location = new System.Drawing.Point(28, 197);
			this.textBoxResult.Multiline = true;
			this.textBoxResult.Name = "textBoxResult";
			this.textBoxResult.ReadOnly = true;
			this.textBoxResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxResult.Size = new System.Drawing.Size(363, 190);
			this.textBoxResult.TabIndex = 7;
			this.textBoxResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxResult_KeyPress);
			// 
			// labelElapsedTime
			// 
			this.labelElapsedTime.AutoSize = true;
			this.labelElapsedTime.Location = new System.Drawing.Point(26, 406);
			this.labelElapsedTime.Name = "labelElapsedTime";
			this.labelElapsedTime.Size = new System.Drawing.Size(81, 12);
			this.labelElapsedTime.TabIndex = 8;
			this.labelElapsedTime.Text = "所要時間 (mS)";
			// 
			// textBoxElapsedTime
			// 
			this.textBoxElapsedTime.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxElapsedTime.ForeColor = System.Drawing.Color.Blue;
			this.textBoxElapsedTime.Location = new System.Drawing.Point(115, 403);
			this.textBoxElapsedTime.Name = "textBoxElapsedTime";
			this.textBoxElapsedTime.ReadOnly = true;
			this.textBoxElapsedTime.Size = new System.Drawing.Size(114, 19);
			this.textBoxElapsedTime.TabIndex = 9;
			this.textBoxElapsedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// buttonNoun
			// 
			this.buttonNoun.Location = new System.Drawing.Point(204, 439);
			this.buttonNoun.Name = "buttonNoun";
			this.buttonNoun.Size = new System.Drawing.Size(81, 27);
			this.buttonNoun.TabIndex = 10;
			this.buttonNoun.Text = "名詞抜き出し";
			this.buttonNoun.UseVisualStyleBackColor = true;
			this.buttonNoun.Click += new System.EventHandler(this.buttonNoun_Click);
			// 
			// buttonLarger
			// 
			this.buttonLarger.Location = new System.Drawing.Point(235, 399);
			this.buttonLarger.Name = "buttonLarger";
			this.buttonLarger.Size = new System.Drawing.Size(23, 27);
			this.buttonLarger.TabIndex = 11;
			this.buttonLarger.Text = "＋";
			this.buttonLarger.UseVisualStyleBackColor = true;
			this.buttonLarger.Click += new System.EventHandler(this.buttonLarger_Click);
			// 
			// buttonSmaller
			// 
			this.buttonSmaller.Location = new System.Drawing.Point(261, 399);
			this.buttonSmaller.Name = "buttonSmaller";
			this.buttonSmaller.Size = new System.Drawing.Size(23, 27);
			this.buttonSmaller.TabIndex = 12;
			this.buttonSmaller.Text = "－";
			this.buttonSmaller.UseVisualStyleBackColor = true;
			this.buttonSmaller.Click += new System.EventHandler(this.buttonSmaller_Click);
			// 
			// FormTofuTester
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.NavajoWhite;
			this.ClientSize = new System.Drawing.Size(420, 491);
			this.Controls.Add(this.buttonSmaller);
			this.Controls.Add(this.buttonLarger);
			this.Controls.Add(this.buttonNoun);
			this.Controls.Add(this.textBoxElapsedTime);
			this.Controls.Add(this.labelElapsedTime);
			this.Controls.Add(this.textBoxResult);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.buttonAnalyze);
			this.Controls.Add(this.buttonTokenize);
			this.Controls.Add(this.labelInput);
			this.Controls.Add(this.textBoxInput);
			this.Controls.Add(this.buttonEnd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormTofuTester";
			this.Text = "形態素解析エンジンTofuテスタ";
			this.Load += new System.EventHandler(this.FormTofuTester_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		/// <summary>
		/// Only builds the controls; the engine is created later when Load fires.
		/// </summary>
		public FormTofuTester()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
    }
}
