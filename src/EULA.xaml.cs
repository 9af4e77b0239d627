/*
 * Shows a license agreement window and decides where the application goes next. The constructor
 * fills the eulaText control with the English terms and then the Traditional Chinese terms, puts a
 * clickable link inside each language's open source section, and labels the two buttons from a
 * Language object. Accepting stores a flag under a per-user registry key. It then opens either an
 * update window or the main window, depending on the tool version the server reports, and hides
 * this window. Declining releases the mutex handle held by Win32Calls, if there is one, and closes
 * the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using System.Diagnostics;


using Microsoft.Win32;
using MahApps.Metro.Controls;
using System.Security.Principal;
using Win32_Calls;

namespace FitnessWPF
{
    /// <summary>
    /// EULA.xaml 的互動邏輯
    /// </summary>
    public partial class EULA : MetroWindow
    {
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER where AgreeButton_Click records acceptance. Because it is
        /// public and static, it can be read without an EULA instance.
        /// </summary>
        public static string RegistryLocation = @"Software\Galvonia\MP710_PC_TOOL";

        /// <summary>
        /// Supplies the captions for the agree and disagree buttons. The agreement body is fixed
        /// text and does not use it.
        /// </summary>
        Language language = new Language();

        /// <summary>
        /// Builds the whole agreement text at once, so the window is complete before it is shown.
        /// No other method in the class touches eulaText.
        /// </summary>
        public EULA()
        {
            // Must run before anything else here, because it creates the XAML-defined controls
            // (eulaText, AgreeButton, DisagreeButton). Those fields are null until it has run.
            InitializeComponent();

            /////////////////////////////////////////////////////////
            /// English
            /////////////////////////////////////////////////////////
            Hyperlink hyperlink_1 = new Hyperlink() { NavigateUri = new Uri(@"http://www.gnu.org/licenses/gpl.html") };
            hyperlink_1.RequestNavigate += Hyperlink_RequestNavigate;
            hyperlink_1.Inlines.Add(@"http://www.gnu.org/licenses/gpl.html");

            Hyperlink hyperlink_2 = new Hyperlink() { NavigateUri = new Uri(@"http://www.gnu.org/copyleft/lesser.html") };
            hyperlink_2.RequestNavigate += Hyperlink_RequestNavigate;
            hyperlink_2.Inlines.Add(@"http://www.gnu.org/copyleft/lesser.html");

            Hyperlink hyperlink_3 = new Hyperlink() { NavigateUri = new Uri(@"http://www.codeproject.com/info/cpol10.aspx") };
            hyperlink_3.RequestNavigate += Hyperlink_RequestNavigate;
            hyperlink_3.Inlines.Add(@"http://www.codeproject.com/info/cpol10.aspx");

            // Each Hyperlink gets its target as NavigateUri and the same address as its visible
            // text. Its RequestNavigate is routed to Hyperlink_RequestNavigate because in a plain
            // window WPF does not open the target itself, so without the handler a click would do
            // nothing.
            Hyperlink hyperlink_4 = new Hyperlink() { NavigateUri = new Uri(@"http://www.product-legal.example/Legal/?no=10") };
            hyperlink_4.RequestNavigate += Hyperlink_RequestNavigate;
            hyperlink_4.Inlines.Add(@"http://www.product-legal.example/Legal/?no=10");

            /////////////////////////////////////////////////////////
            /// Chinese
            /////////////////////////////////////////////////////////
            Hyperlink hyperlink_1_cht = new Hyperlink() { NavigateUri = new Uri(@"http://www.gnu.org/licenses/gpl.html") };
            hyperlink_1_cht.RequestNavigate += Hyperlink_RequestNavigate;
            hyperlink_1_cht.Inlines.Add(@"http://www.gnu.org/licenses/gpl.html");

            Hyperlink hyperlink_2_cht = new Hyperlink() { NavigateUri = new Uri(@"http://www.gnu.org/copyleft/lesser.html") };
            hyperlink_2_cht.RequestNavigate += Hyperlink_RequestNavigate;
            hyperlink_2_cht.Inlines.Add(@"http://www.gnu.org/copyleft/lesser.html");

            Hyperlink hyperlink_3_cht = new Hyperlink() { NavigateUri = new Uri(@"http://www.codeproject.com/info/cpol10.aspx") };
            hyperlink_3_cht.RequestNavigate += Hyperlink_RequestNavigate;
            hyperlink_3_cht.Inlines.Add(@"http://www.codeproject.com/info/cpol10.aspx");

            // This is a separate object for the Chinese section. A Hyperlink is an inline element
            // that can have only one parent, so the English object cannot be added a second time.
            Hyperlink hyperlink_4_cht = new Hyperlink() { NavigateUri = new Uri(@"http://www.product-legal.example/Legal/?no=10") };
            hyperlink_4_cht.RequestNavigate += Hyperlink_RequestNavigate;
            hyperlink_4_cht.Inlines.Add(@"http://www.product-legal.example/Legal/?no=10");

            // The agreement is built by appending Inlines in call order, so the order of these Add
            // calls is the order on screen. Plain strings become text runs, and their embedded
            // newline characters supply the line and paragraph breaks.
            eulaText.Inlines.Add("End-User License Agreement (EULA)");
            eulaText.Inlines.Add("\n\nSoftware license terms");

            eulaText.Inlines.Add("\n\nGenerally\nGalvonia Information, Inc. (\"Galvonia\") is willing to grant the following license to install or use the software and/or firmware (\"Licensed Software\") pursuant to this End-User LicenseAgreement (\"Agreement\"), whether provided separately or associated with a Galvonia product (\"Product\"), to the original purchaser of the Product upon or with which the Licensed Software was installed or associated as of the time of purchase (\"Customer\") only if Customer accepts all of the terms and conditions of this Agreement. PLEASE READ THESE TERMS CAREFULLY. USING THE SOFTWARE WILL CONSTITUTE CUSTOMER'S ACCEPTANCE OF THE TERMS AND CONDITIONS OF THIS AGREEMENT. IF YOU DO NOT AGREE TO THE TERMS AND CONDITIONS OF THIS AGREEMENT, DO NOT INSTALL OR USE THE LICENSED SOFTWARE.");

            eulaText.Inlines.Add("\n\nLicense Grant.\nGalvonia grants to Customer a personal, non-exclusive, non-transferable, non-distributable, non-assignable, non-sublicensable license to install and use the Licensed Software on the Product in accordance with the terms and conditions of this Agreement.");

            eulaText.Inlines.Add("\n\nIntellectual Property Right.\nAs between Galvonia and Customer, the copyright and all other intellectual property rights in the Licensed Software are the property of Galvonia or its supplier(s) or licensor(s). Any rights not expressly granted in this License are reserved to Galvonia.");

            eulaText.Inlines.Add("\n\nLicense Limitations.\nCustomer may not, and may not authorize or permit any third party to: (a) use the Licensed Software for any purpose other than in connection with the Product or in a manner inconsistent with the design or documentations of the Licensed Software; (b) license, distribute, lease, rent, lend, transfer, assign or otherwise dispose of the Licensed Software or use the Licensed Software in any commercial hosted or service bureau environment; (c) reverse engineer, decompile, disassemble or attempt to discover the source code for or any trade secrets related to the Licensed Software, except and only to the extent that such activity is expressly permitted by applicable law notwithstanding this limitation; (d) adapt, modify, alter, translate or create any derivative works of the Licensed Software; (e) remove, alter or obscure any copyright notice or other proprietary rights notice on the Licensed Software or Product; or (f) circumvent or attempt to circumvent any methods employed by Galvonia to control access to the components, features or functions of the Product or Licensed Software.");

            eulaText.Inlines.Add("\n\nCopying.\nCustomer may not copy the Licensed Software except that one copy of any separate software component of the Licensed Software may be made to the extent that such copying is necessary for Customer's own backup purposes.");

            eulaText.Inlines.Add("\n\nOpen Source.\nThe Licensed Software may contain open source components licensed to Galvonia pursuant to the license terms specified as below,\n");
            // Each bullet item ends with a newline so the next one starts on its own line. The
            // leading newline on the first item leaves a blank line after the introductory
            // sentence. Both the English and the Chinese lists name the same six licenses.
            eulaText.Inlines.Add("\n• GNU General Public License (GPL);\n");
            eulaText.Inlines.Add("• GNU Lesser General Public License (LGPL);\n");
            eulaText.Inlines.Add("• Apache License;\n");
            eulaText.Inlines.Add("• MIT License;\n");
            eulaText.Inlines.Add("• Berkeley Standard Distribution (BSD), the terms of which are currently available at;\n");
            eulaText.Inlines.Add("   and/or\n");
            eulaText.Inlines.Add("• Code Project Open License (CPOL).\n\n");
            eulaText.Inlines.Add("Customer may visit ");
            // The link sits between two text runs so it reads as part of the sentence that points
            // the customer to the open source details.
            eulaText.Inlines.Add(hyperlink_4);
            eulaText.Inlines.Add(" to learn specifics of the open source components contained in the Licensed Software and the respective license terms thereof (“Open Source License”). In the event that this Agreement conflicts with the requirements of the above one or more Open Source License with respect to the use of the corresponding open source components, Customer agrees to be bound by such one or more  +Open Source License.");

            eulaText.Inlines.Add("\n\nDisclaimer.\nGALVONIA MAKES NO WARRANTY AND REPRESENTATIONS ABOUT THE SUITABILITY, RELIABILITY, AVAILABILITY, TIMELINESS, LACK OF VIRUSES OR OTHER HARMFUL COMPONENTS AND ACCURACY OF THE INFORMATION, LICENSED SOFTWARE, PRODUCTS, SERVICES AND RELATED GRAPHICS CONTAINED WITHIN THE LICENSED SOFTWARE FOR ANY PURPOSE. ALL SUCH INFORMATION, LICENSED SOFTWARE, PRODUCTS, SERVICES AND RELATED GRAPHICS ARE PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND. GALVONIA HEREBY DISCLAIMS ALL WARRANTIES AND CONDITIONS WITH REGARD TO THIS INFORMATION, LICENSED SOFTWARE, PRODUCTS, SERVICES AND RELATED GRAPHICS, INCLUDING ALL IMPLIED WARRANTIES AND CONDITIONS OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE, WORKMANLIKE EFFORT, TITLE, AND NON-INFRINGEMENT. IN NO EVENT SHALL GALVONIA BE LIABLE FOR ANY DIRECT, INDIRECT, PUNITIVE, INCIDENTAL, SPECIAL, CONSEQUENTIAL DAMAGES OR ANY DAMAGES WHATSOEVER INCLUDING, WITHOUT LIMITATION, DAMAGES FOR LOSS OF USE, DATA OR PROFITS, ARISING OUT OF OR IN ANY WAY CONNECTION WITH THE USE, PERFORMANCE OR ACCURACY OF THE LICENSED SOFTWARE OR WITH THE DELAY OR INABILITY TO USE THE LICENSED SOFTWARE, OR THE PRODUCT WITH WHICH THE LICENSED SOFTWARE IS ASSOCIATED, WHETHER BASED ON CONTRACT, TORT, NEGLIGENCE, STRICT LIABILITY OR OTHERWISE, EVEN IF GALVONIA HAS BEEN ADVISED OF THE POSSIBILITY OF SUCH DAMAGES.");

            eulaText.Inlines.Add("\n\nLimitation of Liability.\nIN ANY CASE, GALVONIA 'S LIABILITY ARISING OUT OF OR IN CONNECTION WITH THIS AGREEMENT WILL BE LIMITED TO THE TOTAL AMOUNT ACTUALLY AND ORIGINALLY PAID AT RETAIL BY CUSTOMER FOR THE PRODUCT. The foregoing Disclaimer and Limitation of Liability will apply to the maximum extent permitted by applicable law. Some jurisdictions do not allow the exclusion or limitation of incidental or consequential damages, so the exclusions and limitations set forth above may not apply.");

            eulaText.Inlines.Add("\n\nTermination.\nGalvonia may, in addition to any other remedies available to Galvonia, terminate this Agreement immediately if Customer breaches any of its obligations under this Agreement.");

            eulaText.Inlines.Add("\n\nMiscellaneous.\n(a) This Agreement constitutes the entire agreement between Galvonia and Customer concerning the subject matter hereof, and it may only be modified by a written amendment signed by an authorized executive of Galvonia. (b) Except to the extent applicable law, if any, provides otherwise, this Agreement will be governed by the law of the Republic of China, excluding its conflict of law provisions. (c) If any part of this Agreement is held invalid or unenforceable, and the remaining portions will remain in full force and effect. (d) A waiver by either party of any term or condition of this Agreement or any breach thereof, in any one instance, will not waive such term or condition or any subsequent breach thereof. (e) Galvonia may assign its rights under this Agreement without condition. (f) This Agreement will be binding upon and will inure to the benefit of the parties, their successors and permitted assigns.");

            // The Chinese version is appended after the English one in the same control, so both
            // are always shown. Nothing in the class picks one language for the body.
            eulaText.Inlines.Add("\n\n使用者授權合約(EULA)");

            eulaText.Inlines.Add("\n\n軟體授權條款");
            eulaText.Inlines.Add("\n\n一般規定\n凡由恆遠科技股份有限公司（以下簡稱「恆遠」）提供、或因原始購買恆遠產品（以下簡稱「產品」）時其上已安裝或另行提供之軟體及/或韌體（以下簡稱「授權軟體」），恆遠願依據本使用者授權合約（以下簡稱「本合約」）授予前述被提供人以及原始購買人（以下統稱「用戶」）下列權利，惟用戶須接受本合約全部條款。請詳閱下列條款。授權軟體一經安裝或使用，即代表用戶接受本合約之條款。如不同意本合約條款，請勿安裝或使用授權軟體。");

            eulaText.Inlines.Add("\n\n有限軟體授權\n恆遠授予用戶非專屬、不可移轉、不可散布、不可讓與以及不可再授權之個人權利，用戶得依本合約安裝及使用授權軟體。");

            eulaText.Inlines.Add("\n\n智慧財產權\n於恆遠與用戶之間，授權軟體之版權及所有其他智慧財產權，均為恆遠或其授權人之財產。恆遠保留本合約未明示授予之一切權利。");

            eulaText.Inlines.Add("\n\n授權限制\n用戶不得或授權或允許任何第三方： (a)將授權軟體用於與產品無關之用途；(b)授權、散佈、出租、租用、移轉、讓與或出售授權軟體，或在任何商業或服務環境中使用授權軟體；(c)進行還原工程、解譯，或嘗試擷取原始碼或與授權軟體相關的任何營業祕密，除非 (且只限於) 此類活動為相關法律所明確允許而不受此限制；(d)改寫、修改、變更、翻譯或製作授權軟體之任何衍生產品；(e)移除、變更或遮蔽本產品上的任何版權聲明或其他所有權聲明；或(f)規避或試圖規避恆遠為控制存取產品或授權軟體之元件、特色或功能所採取的任何方法或措施。");

            eulaText.Inlines.Add("\n\n複製\n用戶不得複製授權軟體，但為自行備份之需，得複製授權軟體之任何獨立軟體元件，惟複製以一件為限。");

            eulaText.Inlines.Add("\n\n開放原始碼軟體\n授權軟體可能包含依以下授權條款授權予恆遠之開放原始碼元件（以下稱「開放原始碼元件」：\n");
            eulaText.Inlines.Add("\n• GNU General Public License (GPL);\n");
            eulaText.Inlines.Add("• GNU Lesser General Public License (LGPL);\n");
            eulaText.Inlines.Add("• Apache License;\n");
            eulaText.Inlines.Add("• MIT License;\n");
            eulaText.Inlines.Add("• Berkeley Standard Distribution (BSD);\n");
            eulaText.Inlines.Add("   及/或\n");
            eulaText.Inlines.Add("• Code Project Open License (CPOL).\n\n");
            eulaText.Inlines.Add("授權軟體使用前述開放原始碼元件的具體狀況，以及各該開放原始碼元件的授權條款（以下稱「開放原始碼授權條款」），請參見 ");
            // Uses the Chinese-section link object, since the English one already has a parent
            // earlier in the text.
            eulaText.Inlines.Add(hyperlink_4_cht);
            eulaText.Inlines.Add(" 。若用戶因使用以上開放原始碼所需而使本合約與一或多個開放原始碼授權條款產生衝突時，該開放原始碼授權條款將優先適用，且於此情形下，用戶同意就該開放原始碼元件及/或授權軟體之使用受該開放原始碼授權條款所規範。");

            eulaText.Inlines.Add("\n\n免責聲明\n恆遠就授權軟體、產品、服務以及授權軟體中含有之相關圖形的適用性、可靠度、可取得性、時效性、無病毒或其他有害內容、以及資訊之正確性等，均不為任何保證或陳述。所有此等資訊、授權軟體、產品、服務以及相關圖形均為「現況」提供且不包含任何形式之保證。恆遠在此排除所有與此資訊、授權軟體、產品、服務及相關圖形等等有關之所有明示或默示之保證與條件，包括適銷性、適用於特定目的、具純熟專門技術、所有權以及不侵犯他人權利等等。在任何情況下，恆遠對於因授權軟體之使用、效能或正確性，以及延遲或無法使用授權軟體所直接或間接導致之直接、間接、懲罰性、附帶、特殊、衍生損害、無法使用、資料遺失或利益損失或任何其他損害，即使知道發生該等損失的可能性，恆遠均不負任何責任。");

            eulaText.Inlines.Add("\n\n責任限制\n不論任何情形，恆遠對客戶之賠償責任以用戶最初購買產品所實際支付之總額為上限。前述免責聲明以及責任限制係以法律所允許的最大範圍加以適用。某些管轄地不允許附帶或衍生損害之排除或限制，因此前述之排除及限制可能不予適用。");

            eulaText.Inlines.Add("\n\n終止\n用戶如違反本合約賦予之任何義務，恆遠除採取其他救濟措施外，得立即終止本合約。");

            eulaText.Inlines.Add("\n\n其他規定\n(a)本合約構成恆遠與用戶間針對合約標的事項達成之完整合意，一切修改皆須以書面為之，並經恆遠授權主管簽署。(b)除相關法律另有明定外，本合約受中華民國法律規範，並排除其涉外民事法律適用法之適用。(c)若本合約條款任何部分經認定無效或無法執行，其餘部分仍具有完整效力。(d)任一方放棄本合約任何條款之違約請求權，或違反任何條款，不得視為日後亦放棄該等權利或違反該等條款。(e)恆遠得無條件轉讓本合約規定之權利。(f)本授約對於雙方繼受人及受讓人均具有約束力，並應符合其利益。");

            // Only the button captions come from Language. They can be set here because
            // InitializeComponent has already created both buttons.
            AgreeButton.Content = language.str_agree;
            DisagreeButton.Content = language.str_disagree;
        }

        /////////////////////////////////////////////////////////////
        /// Respond to some important event
        /////////////////////////////////////////////////////////////
        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Passes the link's address as a string to Process.Start so an outside program opens
            // it. The application itself does not navigate.
            Process.Start(e.Uri.ToString());
        }

        private void AgreeButton_Click(object sender, RoutedEventArgs e)
        {
            // CreateSubKey opens the key if it already exists and creates it otherwise. Accepting
            // again just overwrites the same value.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryLocation);
            // Passing an int makes SetValue write a DWORD value named License, set to 1.
            rk.SetValue("License", 1);

            // The update window opens only when the server returns a non-empty version string that
            // differs from currentVersion. The test is plain string inequality, not an ordering.
            // For example, current A with server B opens UpdateWindow, and so would a server
            // version older than A. Server A, or an empty string, falls through to MainWindow.
            if (Update.currentVersion != Update.readServerToolVersion() && Update.readServerToolVersion() != "")
            {
                // Both possible next windows receive this EULA instance in their constructor.
                UpdateWindow windows = new UpdateWindow(this);
                windows.Show();
            }
            else
            {
                MainWindow windows = new MainWindow(this);
                windows.Show();
            }
            // The window is hidden rather than closed, so it and the reference just handed to the
            // next window stay alive while that window is open.
            this.Visibility = Visibility.Hidden;
        }

        private void DisagreeButton_Click(object sender, RoutedEventArgs e)
        {
            // Win32Calls.Mutex holds a raw handle, and IntPtr.Zero means nothing was stored.
            if (Win32_Calls.Win32Calls.Mutex != IntPtr.Zero) // release mutex if it has been created
            {
                Win32_Calls.Win32Calls.ReleaseMutex(Win32_Calls.Win32Calls.Mutex);
            }
            // Closing without writing the License value means declining leaves no record of
            // acceptance under RegistryLocation.
            Close();
        }

    }
}
