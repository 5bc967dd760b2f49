/*
 * Fills a read-only rich text box with a fixed readme in one of two languages and sets the window
 * title, all during construction. The constructor builds the designer controls, stores the
 * language number in LangNo, then calls InitMyComponent, which calls InitWord. InitWord sets the
 * title through TextFormatMgr and picks one of two builder methods by comparing LangNo with
 * LANG_JA. Each builder appends its text one display line at a time with AppendText, ending every
 * line with Environment.NewLine, then puts the caret back at position 0. Nothing clears the box
 * first, so the text must be built only once per form instance.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ONVIFConfigurationTool.Common;

namespace ONVIFConfigurationTool
{
    public partial class ReadmeForm : CommonForm
    {
        /// <summary>
        /// Language numbers to compare with the value passed to the constructor. Only LANG_JA is
        /// ever tested; LANG_EN names the default branch and the field's initial value, but no
        /// comparison uses it.
        /// </summary>
        private const int LANG_EN = 1;
        private const int LANG_JA = 2;
        /// <summary>
        /// Starts as LANG_EN, but the constructor assigns the caller's value before InitWord reads
        /// it, so this initializer has no effect on which text is built.
        /// </summary>
        private int LangNo = LANG_EN;

        /// <summary>
        /// gLangNo is stored as given, with no range check: 2 gives the Japanese text and any other
        /// value, including 0, 1 or a negative number, gives English. For example, passing 3 stores
        /// 3; InitWord then finds 3 != LANG_JA and runs CrerateReadme_En.
        /// </summary>
        public ReadmeForm(int gLangNo)
        {
            // Must run first, because it creates richTextBox_Readme; calling the builders before
            // it would hit a null control and throw NullReferenceException.
            InitializeComponent();

            // Assigned before InitMyComponent because InitWord reads LangNo to choose the
            // language; with these two lines swapped, InitWord would see the initial LANG_EN and
            // always build the English text.
            LangNo = gLangNo;
            InitMyComponent();
        }

        /// <summary>
        /// Runs the setup that must follow InitializeComponent and the LangNo assignment; it only
        /// delegates to InitWord, so further setup that depends on LangNo belongs here rather than
        /// before the assignment.
        /// </summary>
        private void InitMyComponent()
        {
            InitWord();
        }

        /// <summary>
        /// Sets the caption and the body in one pass. The body language depends only on LangNo,
        /// while the caption is whatever TextFormatMgr.GetWord returns; this form does not tie that
        /// lookup to LangNo, so the two are chosen independently.
        /// </summary>
        private void InitWord()
        {
            // Replaces the designer's fixed caption "Readme" with the word looked up for
            // WordId.Readme.
            Text = TextFormatMgr.GetWord(WordId.Readme);

            // Only an exact match with LANG_JA selects the Japanese text; every other number falls
            // to the else branch.
            if (LangNo == LANG_JA)
            {
                CrerateReadme_Ja();
            }
            else
            {
                CrerateReadme_En();
            }
        }

        /// <summary>
        /// Builds the Japanese readme: a banner, then nine numbered sections, in the same section
        /// order as CrerateReadme_En. Each AppendText call adds one display line, and since the
        /// designer leaves the control empty, the result is exactly these lines in order. Calling
        /// this method a second time on the same form would append a second copy, because nothing
        /// clears the control first.
        /// </summary>
        private void CrerateReadme_Ja()
        {
            // Banner rules are runs of '=' whose length is not tied to anything else; they differ
            // in length from the English banner.
            richTextBox_Readme.AppendText("==================================================================================" + System.Environment.NewLine);
            // Centering uses leading spaces only, so it holds only for the control's font and
            // width; changing the title text means adjusting the padding by hand.
            richTextBox_Readme.AppendText("                  ネットワークカメラ標準インターフェース設定ツール" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                            はじめにお読みください" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                  (c) Lorvolin garsaVik Sensing Solutions Co., Ltd. 2020" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("==================================================================================" + System.Environment.NewLine);
            // An empty string plus NewLine appends a bare line break, giving a blank line between
            // sections; other separator lines carry a few spaces instead, which display the same
            // way.
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("1 はじめに" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  ネットワークカメラ標準インターフェース設定ツール(以下本ソフトウェア)は、" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  ONVIF®に適合したパナソニックi-PROセンシングソリューションズ製ネットワークカメラ（以下、カメラ）の設定を" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  パーソナルコンピューター（以下、PC）からネットワークを経由して行うためのソフトウェアです。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  カメラの設定を確認・変更することで、状況確認やトラブルシューティングを行うことができます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("2 コンテンツに関して" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  以下のディレクトリー構造になっています。" + System.Environment.NewLine);
            // The directory tree is drawn with '|' and '--' characters and leading spaces; the
            // listed readme and licence file names carry a JPN suffix here and an ENG suffix in
            // the English builder.
            richTextBox_Readme.AppendText("      |" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      |-- NCSIConfigurationTool.exe" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      |-- Readme(JPN).txt" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      |-- EULA(JPN).pdf" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("3 対応機種について" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  本ソフトウェアはONVIFに適合した弊社製カメラのみを対応機種とします。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("4 必要なPCの環境" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  本ソフトウェアは以下のシステム環境を持つPCで使用できます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            // Requirement rows use bracketed labels padded with spaces, and the next two rows are
            // indented to sit under the first value. The padding counts characters, not pixels, so
            // the columns line up only as far as the control's font allows.
            richTextBox_Readme.AppendText("  [OS              ] Microsoft® Windows® 10 Professional 32ビット/64ビット 日本語版 *1" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                       Microsoft® Windows® 8.1 Professional 32ビット/64ビット 日本語版 *1" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                       Microsoft® Windows® 7 Professional 32ビット/64ビット 日本語版 *1" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [CPU            ] Intel® Pentium® 4 3.0 GHz以上推奨" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [メモリー         ] 1 GB以上" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [HDD容量      ] 本ソフトウェアのインストール用として2MBの容量が必要です。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [ディスプレイ    ] 1024 x 768以上の解像度 True Color（24ビット）以上の色数" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [インターフェース] 10/100 Mbpsのネットワークインターフェースカードが内蔵されていること。*2" + System.Environment.NewLine);
            // The runtime version is displayed text only; nothing in this form reads or checks the
            // installed framework.
            richTextBox_Readme.AppendText("  [その他          ] Microsoft® .NET Framework 4.6.1 が必要です。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            // The markers *1 and *2 in the rows above point to these footnotes; renumbering one
            // side means renumbering the other.
            richTextBox_Readme.AppendText("  *1: 本ソフトウェアは、Microsoft® Windows®7 のデフォルトのスタイルおよびフォントサイズでデザインされています。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      デフォルトのスタイル、フォントで使用されることを推奨します。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      スタイルまたはフォントサイズを変更する場合は、十分ご注意ください。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("     " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  *2: PC のネットワーク設定は、お客様のネットワーク環境にあわせて設定していただく必要があります。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("5 インストールについて" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  本ソフトウェアはインストールの必要はありません。" + System.Environment.NewLine);
            // The executable name is written here, at the usage step below, twice in the English
            // builder, and in both directory trees; renaming the program means updating every one
            // of these literals.
            richTextBox_Readme.AppendText("  PCにダウンロード後、「NCSIConfigurationTool.exe」をダブルクリックすることでお使いいただけます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  また、本ソフトウェアが不要になった場合は、ダウンロードしたファイルを削除してください。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            // Usage steps (1) to (4) run in order: start, pick a camera, pick a profile, then
            // change settings, and step (4) splits into cases a) and b).
            richTextBox_Readme.AppendText("6 使い方" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (1) 本ソフトウェアの起動" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      ・PCとカメラを同じネットワークに接続します。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      ・「NCSIConfigurationTool.exe」をダブルクリックし、本ソフトウェアを起動します。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("         本ソフトウェア起動時にネットワークに接続されたカメラが検出されリストに表示されます。" + System.Environment.NewLine);
            // Button captions are quoted in 「」 here and in square brackets in the English text;
            // they are fixed literals, so a caption change elsewhere in the program is not
            // reflected here.
            richTextBox_Readme.AppendText("         ※本ソフトウェア起動後に接続されたカメラは「検索」ボタンを押すことで検出されます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (2) カメラの選択" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      ・リストから設定を変更したいカメラを選択します。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        カメラと通信が行われ、設定等の情報が取得されます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        ※ユーザ認証が必要な場合はカメラを選択する前に認証情報を本ソフトウェアに入力してください。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (3) Profileの選択" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      ・設定を変更したいProfileを選択します。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        Profileに設定されているコンフィグレーションが表示されます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (4) 設定の変更" + System.Environment.NewLine);
            // Case a) covers reassigning configurations to a profile with the update button, and
            // case b) covers editing one configuration's contents and sending it; the English
            // builder keeps the same two cases as case 1 and case 2.
            richTextBox_Readme.AppendText("     a) Profileのコンフィグレーション選択を変更する場合" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        ・コンフィグレーションの選択を変更し、「更新」ボタンを押します。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("          カメラと通信が行われ、選択されたコンフィグレーションがProfileに設定されます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("     b) コンフィグレーションの設定内容を編集する場合" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        ・コンフィグレーション選択の横にある「編集」ボタンを押します。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("          コンフィグレーション編集用の画面が起動されます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        ・コンフィグレーション編集画面で各種設定内容を変更し、「送信」ボタンを押します。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("          カメラと通信が行われ、コンフィグレーションの設定内容が変更されます。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("    " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("7 注意事項" + System.Environment.NewLine);
            // The camera limit of 64 is plain text; this form neither reads nor enforces any
            // camera count.
            richTextBox_Readme.AppendText("  本ソフトウェアは64台以下のカメラとの接続を対象にしています。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("8 ネットワークに関するお願い" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  本商品はネットワークへ接続して使用するため、以下のような被害を受けることが考えられます。" + System.Environment.NewLine);
            // Circled digits mark the three risks here, while the English builder numbers them (1)
            // to (3).
            richTextBox_Readme.AppendText("  ① 本商品を経由した情報の漏えいや流出" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  ② 悪意を持った第三者による本商品の不正操作" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  ③ 悪意を持った第三者による本商品の妨害や停止" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  このような被害を防ぐため、お客様の責任の下、下記のような対策も含め、ネットワークセキュリティ対策を十分に" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  行ってください。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  ファイアウォールなどを使用し、安全性の確保されたネットワーク上で本商品を使用する。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  コンピューターが接続されているシステムで本商品を使用する場合、コンピューターウイルスや不正プログラムの" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  感染に対するチェックや駆除が定期的にされていることを確認する。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  不正な攻撃から守るため、ＰＣのユーザー名とパスワードを設定し、ログインできるユーザーを制限する。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  又、一定時間、操作を行わない場合、ロック画面に移行する設定を行う。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  画像データ、認証情報（ユーザー名、パスワード）、アラームメール、FTPサーバー情報などをネットワーク上に" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  漏えいさせないため、それらの情報を格納しているサーバーや各種接続機器に対してユーザー認証でアクセスを" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  制限するなどの対策を実施する。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("9 商標および登録商標について" + System.Environment.NewLine);
            // Each trademark notice is a single display line here, while the English builder
            // splits each notice over two lines with a blank line between notices.
            richTextBox_Readme.AppendText("  Microsoft、Windowsは、米国Microsoft Corporationの米国、日本およびその他の国における登録商標または商標です。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  Intel、Pentiumは、米国およびその他の国におけるIntel Corporationまたはその子会社の登録商標または商標です。" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  ONVIFはOnvif,Inc.の商標です。" + System.Environment.NewLine);

            // AppendText leaves the caret after the last character, so the final step moves it
            // back to the first character once all lines are in place.
            richTextBox_Readme.SelectionStart = 0;
        }

        /// <summary>
        /// Builds the English readme with the same nine sections and the same
        /// one-AppendText-per-line pattern as CrerateReadme_Ja, so a change to one usually needs a
        /// matching change in the other. The wording is not line-for-line: the footnotes, usage
        /// steps and security section are split across a different number of lines, so the two
        /// methods do not have matching line counts.
        /// </summary>
        private void CrerateReadme_En()
        {
            richTextBox_Readme.AppendText("====================================================================================" + System.Environment.NewLine);
            // As in the Japanese banner, centering comes only from leading spaces, so a different
            // title length needs the padding recounted.
            richTextBox_Readme.AppendText("               Network Camera Standard interface configuration Tool" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                                Read Me First" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("               (c) Lorvolin garsaVik Sensing Solutions Co., Ltd. 2020" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("====================================================================================" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("1. Introduction" + System.Environment.NewLine);
            // Some lines end with a space before NewLine; it has no visible effect because the
            // line break follows at once.
            richTextBox_Readme.AppendText("  Network Camera Standard interface configuration Tool is the software that is designed to configure " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  the settings of network cameras which are compliant with ONVIF® using a PC via a network. " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  You can confirm and improve the condition by confirming/changing the settings of cameras." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("2. Contents" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  This software contains the followings:" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      |" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      |-- NCSIConfigurationTool.exe" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      |-- Readme(ENG).txt" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      |-- EULA(ENG).pdf" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("3. Supported devices" + System.Environment.NewLine);
            // Lines like this one are wider than the 665-pixel box; with word wrapping left at the
            // RichTextBox default of on and only a vertical scroll bar, they wrap rather than
            // scroll sideways.
            richTextBox_Readme.AppendText("  This software supports only the ONVIF compliant cameras manufactured by Lorvolin garsaVik Sensing Solutions Co., Ltd." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("4. System requirements for a PC" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  It is recommended to install this software on a PC that meets the following system requirements." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            // Labels are padded with spaces toward the width of the longest one, [Network
            // interface]; as with the Japanese rows, the alignment depends on the font's glyph
            // widths.
            richTextBox_Readme.AppendText("  [OS               ] Microsoft® Windows® 10 Professional 32-bit/64-bit *1" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                        Microsoft® Windows® 8.1 Professional 32-bit/64-bit *1" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                        Microsoft® Windows® 7 Professional 32-bit/64-bit *1" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [CPU             ] Intel® Pentium® 4 3.0 GHz or faster" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [Memory         ] 1 GB or more" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [HDD             ] 2 MB of disk space is necessary for installation of this software" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [Monitor         ] 1024 x 768 pixels or more, 24-bit True color or better" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  [Network interface] 10/100 Mbps Network interface card must be installed *2" + System.Environment.NewLine);
            // Displayed text only, like its Japanese counterpart; no version check happens here.
            richTextBox_Readme.AppendText("  [Others           ] Microsoft® .NET Framework 4.6.1 is required to run this software." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            // Here each footnote marker sits on its own line with its text below, whereas the
            // Japanese builder puts the text on the marker's line.
            richTextBox_Readme.AppendText("  *1:" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  This software is designed based on the default style or the font size of Microsoft® Windows® 7." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  It is not recommended to change the display style or the font size from the default." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  The GUI of this software may not function as designed if one changed the display style or" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  the font size from the recommended default settings." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  *2:" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  The network settings on the PC must meet those of the network environment where the PC is connected." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("5. Installation" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  This software needs no installation." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  Download the software on a PC and uncompress the package." + System.Environment.NewLine);
            // The backslash escapes put literal double quotes around the file name in the
            // displayed text.
            richTextBox_Readme.AppendText("  Double-click on \"NCSIConfigurationTool.exe\" to execute the program." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  If this software becomes useless, then please delete downloaded files and download the original package again." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("    " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("6. Usage" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (1) Start the software" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      Connect PC and cameras on the same network." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      Double-click on \"NCSIConfigurationTool.exe\" to start the program." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        This software automatically searches cameras on the same network and displays discovered cameras" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        on the device list panel.   " + System.Environment.NewLine);
            // Notes marked with an asterisk correspond to the ※ notes in the Japanese usage steps.
            richTextBox_Readme.AppendText("      * If you want to search the cameras that are connected to the same network after starting this software," + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        please click on [Search] button on the GUI." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (2) Select the camera" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      Select the camera from the device list to configure settings." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        If the camera is selected, this software communicates to the selected camera and get the information of" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        settings and so on." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      * If the camera needs user authentication, please input the required information before selecting the camera." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (3) Select the media profile" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      Select the media profile that you want to configure settings.        " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("        This software displays the media profile configuration data when the user selects the media profile. " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (4) Configure settings" + System.Environment.NewLine);
            // Case 1 uses the [Update] button to change which configurations a profile holds; case
            // 2 uses [Edit] and then [Send] to change one configuration's contents.
            richTextBox_Readme.AppendText("      case 1: Changing media profile configuration" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("              Click the [Update] button after changing the media profile configuration." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                After the [Update] button is clicked, this software communicates to the camera and updates" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                the selected configurations to the media profile." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("              " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("      case 2: Edit configuration settings" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("              Click [Edit] button that relates to the configuration." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                The software will display the configuration edit window." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("              Click [Send] button after changing the settings on the configuration edit window." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                After the [Send] button is clicked, this software communicates to the camera and changes" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("                the configuration settings." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("              " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("7. Caution" + System.Environment.NewLine);
            // As in the Japanese text, this limit is only stated, not checked by this form.
            richTextBox_Readme.AppendText("  This software can support maximum 64 cameras." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("8. Network Security" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  As you will use this product connected to a network, your attention is called to the following security risks." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (1) Leakage or theft of information through this product" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (2) Use of this product for illegal operations by persons with malicious intent" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  (3) Interference with or stoppage of this product by persons with malicious intent" + System.Environment.NewLine);
            // The three precautions below are paragraphs broken into fixed display lines; editing
            // a sentence means rebalancing the breaks by hand, since each line is its own
            // AppendText call.
            richTextBox_Readme.AppendText("  It is your responsibility to take precautions such as those described below to protect yourself against the above" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  network security risks." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  Use this product in a network secured by a firewall, etc." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  If this product is connected to a network that includes PCs, make sure that the system is not infected by" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  computer viruses or other malicious entities (using a regularly upgraded anti-virus program, anti-spyware" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  program, etc.)." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  Protect your network against unauthorized access by restricting users to those who log in with an authorized" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  user name and password on your PC.  And in case you do not operate for a certain time, perform the setting that " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  makes a move to  a locked screen." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  Apply measures such as user authentication to protect your network against leakage or theft of information," + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  including image data, authentication information (user names and passwords), alarm mail information, FTP" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  server information." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("9. Trademarks and registered trademarks" + System.Environment.NewLine);
            // Each notice is broken over two display lines, with a line of spaces between notices.
            richTextBox_Readme.AppendText("  Microsoft and Windows are registered trademarks or trademarks of Microsoft Corporation" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  in the United States and other countries." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  Intel and Pentium are trademarks or registered trademarks of Intel Corporation or its subsidiaries" + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  in the United States and other countries." + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  " + System.Environment.NewLine);
            richTextBox_Readme.AppendText("  ONVIF is a trademark of Onvif,Inc." + System.Environment.NewLine);

            // Moves the caret back to the first character after the appends have left it at the
            // end, matching the last step of the Japanese builder.
            richTextBox_Readme.SelectionStart = 0;
        }
    }
}
