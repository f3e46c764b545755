/*
 * Input filter for name text boxes that keeps forbidden file-name characters out of typed, pasted
 * and otherwise changed text. The regex detects those characters, and an engine helper rewrites
 * the text.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PELNETO.Model;

namespace PELNETO.View
{
    /// <summary>
    /// 名称入力欄の入力補助。ファイル名で使用禁止の文字を入力・貼り付けさせない。
    /// </summary>
    public class TextEditSupport
    {
        /// <summary>
        /// Matches any string that contains at least one of / : * ? " \ &lt; &gt; |.
        /// </summary>
        private Regex Nodereg = new Regex(".*[/:*?\"\\\\<>|].*");    //不正文字列(ファイル名では使用禁止の文字列)

        public TextEditSupport()
        {
        }

        /// <summary>
        /// 文字入力。使用禁止の文字は入力しない。
        /// </summary>
        public void TextInput(object sender, TextCompositionEventArgs e)
        {
            if (Nodereg.IsMatch(e.Text))
            {
                // Handling the composition stops the typed character from being inserted.
                e.Handled = true;
            }
        }

        /// <summary>
        /// コマンド実行。貼り付けは使用禁止の文字を除いた文字列を貼り付ける。
        /// </summary>
        public void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null || e.Command != ApplicationCommands.Paste || !Clipboard.ContainsText())
            {
                return;
            }
            string strText = Clipboard.GetText();
            // Clipboard text without forbidden characters falls through to the normal paste.
            if (!Nodereg.IsMatch(strText))
            {
                return;
            }
            string strOutput = "";
            int nStart = 0;
            // The range passed to the helper covers the whole clipboard string.
            int nEnd = strText.Length;
            MppApi.MppApiTool_NormalizationNodeName(strText, ref strOutput, ref nStart, ref nEnd);
            textBox.SelectedText = strOutput;
            // Places the caret after the inserted text; marking the command handled suppresses the
            // default paste.
            textBox.Select(textBox.SelectionStart + strOutput.Length, 0);
            e.Handled = true;
        }

        /// <summary>
        /// 文字列変更。ドラッグ＆ドロップなどで入った使用禁止の文字を除き、選択位置を合わせる。
        /// </summary>
        public void TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            string strOutput = "";
            int nStart = textBox.SelectionStart;
            // The current selection is passed by ref so the helper can shift it along with the
            // rewritten text, and it is restored afterwards.
            int nEnd = textBox.SelectionStart + textBox.SelectionLength;
            MppApi.MppApiTool_NormalizationNodeName(textBox.Text, ref strOutput, ref nStart, ref nEnd);
            // 変更時のみ設定する (設定による再入時は変更なし)
            if (strOutput != textBox.Text)
            {
                textBox.Text = strOutput;
                textBox.Select(nStart, nEnd - nStart);
            }
        }
    }
}
