/*
 * Modal dialog that lets the user pick between the easy and the manual connection mode and set a
 * checkbox, exchanging both through IsManual and IsCheck. The caller sets them before showing the
 * dialog, Window_Loaded copies them into the controls and reports the screen to SendDataToGA, and
 * only OK copies the controls back. Checked handlers keep the description text and focusability in
 * step with the selected radio button, so only the checked one is a tab stop. PreviewKeyDown
 * handlers replace default arrow-key navigation: arrows flip between the two radios and between
 * the two buttons.
 */
using PELNETO.Model;
using PELNETO.ViewModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;

namespace PELNETO.View
{
	/// <summary>
	/// WindowModeSelect.xaml の相互作用ロジック
	/// </summary>
	public partial class WindowModeSelect : Window
	{
		/// <summary>
		/// マニュアル登録処理かどうか
		/// </summary>
		public bool IsManual { get; set; }

		/// <summary>
		/// チェックボックスにチェックが入っているかどうか
		/// </summary>
		public bool IsCheck { get; set; }

		// 送信データ処理クラスのインスタンス生成
		private SendDataToGA senddata = SendDataToGA.GetInstance();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WindowModeSelect()
		{
			InitializeComponent();
			FlowDirection = MppApi.LanguageFlowDirection();
		}

		#region イベントメソッド 

		/// <summary>
		/// Windowロード時のイベント
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			Title = Properties.Resources.LZD_APPLICATION_NAME ?? "";

			// Setting IsChecked here raises the matching Checked handler, which fills the
			// description text and sets focusability.
			radioButton_Easy.IsChecked = !IsManual;
			radioButton_Manual.IsChecked = IsManual;
			checkBox_SelectMode.IsChecked = IsCheck;

			// Reported once per load with the screen constant; operation counts are added
			// separately by the Click handlers.
			senddata.SendDataToGA4_screen(senddata.SCREEN_CONMETHODSELECTION);
		}

		/// <summary>
		/// OKボタンクリック時のイベント
		/// </summary>
		private void Btn_OK_Click(object sender, RoutedEventArgs e)
		{
			// Comparing with true maps an unset (null) IsChecked to false; Cancel leaves both
			// properties as the caller set them.
			IsManual = radioButton_Manual.IsChecked == true;
			IsCheck = checkBox_SelectMode.IsChecked == true;
			DialogResult = true;
			Close();
		}

		/// <summary>
		/// キャンセルボタンクリック時のイベント
		/// </summary>
		private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
			Close();
		}

		/// <summary>
		/// ラジオボタンのチェック時のイベント：かんたん接続
		/// </summary>
		private void RadioButton_Easy_Checked(object sender, RoutedEventArgs e)
		{
			textBlock_Description.Text = Properties.Resources.LZD_CAP_EASY_CNCT_SELECT_MODE;
			radioButton_Easy.Focusable = true;
			radioButton_Manual.Focusable = false;
		}

		/// <summary>
		/// ラジオボタンのクリック時のイベント：かんたん接続
		/// </summary>
		private void RadioButton_Easy_Click(object sender, RoutedEventArgs e)
		{
			// Arrow-key switching in the PreviewKeyDown handlers sets IsChecked directly and
			// raises no Click, so it does not add to this count.
			senddata.IncrementTotalOperateNumber();

			// 他のコントロールにフォーカスがあった時にフォーカスだけラジオボタンに持っていくとイベントが発火しない問題を回避する処理
			radioButton_Easy.Focus();
		}

		/// <summary>
		/// ラジオボタンのチェック時のイベント：標準設定
		/// </summary>
		private void RadioButton_Manual_Checked(object sender, RoutedEventArgs e)
		{
			textBlock_Description.Text = Properties.Resources.LZD_CAP_STANDARD_CNCT_SELECT_MODE;
			radioButton_Easy.Focusable = false;
			radioButton_Manual.Focusable = true;
		}

		/// <summary>
		/// ラジオボタンのクリック時のイベント：標準設定
		/// </summary>
		private void RadioButton_Manual_Click(object sender, RoutedEventArgs e)
		{
			senddata.IncrementTotalOperateNumber();

			// 他のコントロールにフォーカスがあった時にフォーカスだけラジオボタンに持っていくとイベントが発火しない問題を回避する処理
			radioButton_Manual.Focus();
		}

		/// <summary>
		/// ラジオボタンのプレビューキーダウンイベント：かんたん接続
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioButton_Easy_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Handled is set first and cleared again for non-arrow keys, so only the four arrows
			// are consumed while Tab, Space and the rest keep their default behavior. Any arrow,
			// Up or Left included, moves to the other radio button, since there are just two.
			e.Handled = true;
			if (e.Key == Key.Up || e.Key == Key.Left || e.Key == Key.Down || e.Key == Key.Right)
			{
				// 上下左右が押されたらラジオボタンを反転し、フォーカスを持っていく。
				radioButton_Easy.IsChecked = false;
				radioButton_Manual.IsChecked = true;
				radioButton_Easy.Focusable = false;
				radioButton_Manual.Focusable = true;
				radioButton_Manual.Focus();
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// ラジオボタンのプレビューキーダウンイベント：標準設定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioButton_Manual_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			e.Handled = true;
			if (e.Key == Key.Up || e.Key == Key.Left || e.Key == Key.Down || e.Key == Key.Right)
			{
				// 上下左右が押されたらラジオボタンを反転し、フォーカスを持っていく。
				radioButton_Easy.IsChecked = true;
				radioButton_Manual.IsChecked = false;
				radioButton_Easy.Focusable = true;
				radioButton_Manual.Focusable = false;
				radioButton_Easy.Focus();
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// OKボタンのプレビューキーダウンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Btn_OK_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Arrows only move focus to Cancel without pressing anything; other keys such as Enter
			// reach the button normally.
			e.Handled = true;
			if (e.Key == Key.Up || e.Key == Key.Left || e.Key == Key.Down || e.Key == Key.Right)
			{
				// 上下左右が押されたらキャンセルボタンにフォーカスを持っていく。
				btn_Cancel.Focus();
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// キャンセルボタンのプレビューキーダウンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Btn_Cancel_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			e.Handled = true;
			if (e.Key == Key.Up || e.Key == Key.Left || e.Key == Key.Down || e.Key == Key.Right)
			{
				// 上下左右が押されたらOKボタンにフォーカスを持っていく。
				btn_OK.Focus();
			}
			else
			{
				e.Handled = false;
			}
		}

		#endregion

	}
}
