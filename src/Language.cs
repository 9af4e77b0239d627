/*
 * Supplies the interface labels and warning messages in one language, chosen once from the
 * operating system's installed UI culture. The constructor switches on that culture's numeric
 * locale ID and assigns the matching translation to each public string field; an ID without its
 * own case gets English. Nothing is looked up afterwards: callers construct a Language and read
 * its fields directly, and the language stays fixed for the life of that instance.
 */
using System;
using System.Globalization;

namespace FitnessWPF
{ 
    /// <summary>
    /// Has no access modifier, so the class is internal to its assembly. Its language is settled in
    /// the constructor. A different language can only come from building a new instance, and that
    /// instance reads the same installed culture again.
    /// </summary>
    class Language
    {
        /// <summary>
        /// Fields prefixed str_ are labels and text fragments for the interface; the warning_
        /// fields further down are message texts. Each field starts as null until the constructor's
        /// switch assigns it, so a field that a case leaves out would reach readers as null.
        /// </summary>
        public String str_reset;
        public String str_Browse;
        public String str_Converter;
        public String str_fitnessData;
        public String str_video;
        public String str_videoSize;
        public String str_imageQuality;
        public String str_others;
        public String str_outputFolder;
        public String str_display;		
        /// <summary>
        /// The chart fields pair a style choice with the period choices daily, weekly, monthly and
        /// yearly.
        /// </summary>
        public String str_chartStyle;
		public String str_bar;
        public String str_line;
        public String str_daily;
        public String str_weekly;
        public String str_monthly;
        public String str_yearly;
        public String str_high;
        public String str_medium;
        public String str_low;
        public String str_agree;
        public String str_disagree;
        public String str_setting;
        public String str_about;
		public String str_addvideo;       	   
        public String str_name;
        public String str_status;
        public String str_stime ;
        public String str_etime;
        public String str_trim;
        public String str_stop;
        /// <summary>
        /// str_converted, str_converting and str_inqueue give three status words for an entry in
        /// the conversion queue: waiting, in progress and finished.
        /// </summary>
        public String str_converted;
        public String str_converting;
        public String str_inqueue;
        /// <summary>
        /// str_total and str_fileselected carry spaces at their edges. If a caller places a count
        /// between them, a count of 3 gives "Total 3 files selected, " in English. The trailing
        /// comma and space leave room for more text after it.
        /// </summary>
        public String str_total;
        public String str_fileselected;
        public String str_step;
        /// <summary>
        /// Each unit field sits beside its measure field. Checked case by case, str_distanceunit is
        /// "km" in every branch, so distances are always labelled in kilometres whatever the
        /// language.
        /// </summary>
        public String str_stepunit;
        public String str_distance;
        public String str_distanceunit;
        public String str_calories;
        public String str_caloriesunit;
        /// <summary>
        /// In the cases that spell it out, str_sporttimeunit describes an hours:minutes:seconds
        /// layout for the sport time value.
        /// </summary>
        public String str_sporttime;
        public String str_sporttimeunit;
        /// <summary>
        /// Most cases set "Avg " with a trailing space, so a number appended directly still reads
        /// with a gap.
        /// </summary>
        public String str_average;
        public String str_videoformat;
        public String str_help;
        public String str_sort;
        /// <summary>
        /// Texts for the option that copies converted videos from the output folder to the device,
        /// and for the folder choice that goes with it.
        /// </summary>
        public String str_syncfile;
        public String str_syncfolder;
        /// <summary>
        /// str_haslatestversion and str_checkupdate read as a two-part update prompt, and str_yes
        /// and str_no supply its answer texts.
        /// </summary>
        public String str_haslatestversion;
        public String str_checkupdate;
        public String str_yes;
        public String str_no;
        /// <summary>
        /// A title and three numbered steps, each step string carrying its own number and
        /// separator.
        /// </summary>
        public String str_helpGuildTitle;
        public String str_helpGuildStep1;
        public String str_helpGuildStep2;
        public String str_helpGuildStep3;
        /// <summary>
        /// Warning texts follow. Some of them are fragments that only make sense once joined to a
        /// file name.
        /// </summary>
        public String warning_connectdevice;
        public String warning_nodata;
        /// <summary>
        /// Begins with a space in each case, so it reads correctly after a file name. In English,
        /// "a.mp4" followed by this field gives "a.mp4 already exist(s), do you want to overwrite
        /// it?".
        /// </summary>
        public String warning_fileexist;
        /// <summary>
        /// This message says a changed setting applies after restart. Some translations embed "\n"
        /// to split it over two lines.
        /// </summary>
        public String warning_setting;				
        public String warning_removeafterstop;
        public String warning_convertafterstop;
        public String warning_novideoinqueue;
        public String warning_filenotexist;
        public String warning_nofolder;
        public String warning_selectdevfolder;
        /// <summary>
        /// Every case gives this disk-space warning in the same English wording, with the device
        /// model named inside the string. Changing that wording therefore means editing each
        /// branch.
        /// </summary>
        public String warning_diskfreespacefull;
		
        /// <summary>
        /// Picks the language by exact match on the locale ID. The result depends on the full
        /// language and region pair, not on the language alone. A regional variant of a listed
        /// language whose ID differs from the case labels receives the English default.
        /// </summary>
        public Language()
        {
            // InstalledUICulture is the UI culture the operating system was installed with, not
            // the thread's CurrentUICulture. Setting Thread.CurrentUICulture therefore does not
            // change which branch runs. A culture without a standard ID reports a value that no
            // case here matches, so it receives English.
            switch (CultureInfo.InstalledUICulture.LCID)
            {
                // Three stacked labels share one body, so all three IDs receive the same
                // Traditional Chinese texts. C# allows this only because the first two labels have
                // no statements of their own.
                case 1028 :
                case 3076 :
                case 5124 :
                    // Traditional Chinese
                    str_reset = "重置";
                    str_Browse = "瀏覽";
                    str_Converter = "轉檔";
                    str_fitnessData = "體適能資料";
                    str_video = "影片";                   
                    str_videoSize = "影片解析度";
                    str_imageQuality = "影片品質";
                    str_others = "其他";
                    str_outputFolder = "輸出資料夾";

                    str_display = "顯示";
                    str_chartStyle = "圖表樣式";
                    str_bar = "直條";
                    str_line = "線";
                    str_daily = "日";
                    str_weekly = "週";
                    str_monthly = "月";
                    str_yearly = "年";
                    str_high = "高";
                    str_medium = "中";
                    str_low = "低";
                    str_agree = "同意";
                    str_disagree = "不同意";
                    str_setting = "設定";
                    str_about = "關於";

                    str_addvideo = "新增影片";
                    str_name = "名稱";
                    str_status = "狀態";			 
                    str_stime = "起始時間";
                    str_etime = "結束時間";
                    // str_trim carries a parenthesised playback hint in most cases. It is much
                    // longer than the other labels, and its length varies widely between
                    // languages.
                    str_trim = "剪輯  ( 播放時調整起始結束時間 )";
                    str_stop = "停止";
                    str_converted = "轉檔完畢";
                    str_converting = "轉檔中";
                    str_inqueue = "序列中";
                    // The trailing space matches the other cases, so joining this to a count needs
                    // no extra separator.
                    str_total = "總共 ";
                    // Leading and trailing spaces keep the fragment apart from the count before it
                    // and any text after it.
                    str_fileselected = " 檔案選擇中, ";
                    str_step = "步數";
                    str_stepunit = "步";
                    str_distance = "距離";
                    str_distanceunit = "km";
                    str_calories = "卡路里";
                    str_caloriesunit = "大卡";
                    str_sporttime = "運動時間";
                    str_sporttimeunit = "時:分:秒";
                    str_average = "平均";
                    str_videoformat = "影片格式";

                    str_help = "幫助";
                    str_sort = "排序";

                    // The sync description here is a full sentence rather than a short label, so
                    // its display width is larger than most of the other fields.
                    str_syncfile = "同步輸出資料夾內完成轉檔的影片至裝置";
                    str_syncfolder = "同步資料夾";

                    str_haslatestversion = "目前有最新版本可供更新";
                    str_checkupdate = "您要更新嗎?";
                    str_yes = "確定";
                    str_no = "取消";

                    str_helpGuildTitle = "- 快速指引 -";
                    str_helpGuildStep1 = "步驟1 : 加入視頻";
                    str_helpGuildStep2 = "步驟2 : 設定影片轉檔區間";
                    str_helpGuildStep3 = "步驟3 : 開始轉檔";

                    // warning message
                    warning_connectdevice = "請連接您的裝置至電腦";
                    warning_nodata = "您的裝置內無任何體適能資料";
                    // Starts with a space like the other cases, so a file name placed before it
                    // stays separated.
                    warning_fileexist = " 檔案存在, 是否要覆寫?";
                    warning_setting = "設定會在下次重新啟動程式後生效";

                    warning_removeafterstop = "請先停止播放後再移除檔案";
                    warning_convertafterstop = "轉檔前請先停止播放影片";
                    warning_novideoinqueue = "序列中沒有任何檔案";
                    // Begins with a space for the same reason as warning_fileexist: it is meant to
                    // follow a file name.
                    warning_filenotexist = " 檔案不存在";
                    warning_nofolder = "資料夾不存在";
                    warning_selectdevfolder = "請選擇您裝置上的資料夾";
                    warning_diskfreespacefull = "MP710磁碟剩餘空間不足";
                    
                    // Each case ends with break because C# forbids falling from one non-empty
                    // section into the next. Removing one stops the file from compiling.
                    break;

                // Only this one ID receives Simplified Chinese. Chinese IDs not matched here or in
                // the first case go to the English default.
                case 2052 :
                    // Simplified Chinese
                    str_reset = "复位";
                    str_Browse = "浏览";
                    str_Converter = "转换器";
                    str_fitnessData = "健身数据";
                    str_video = "视频";                   
                    str_videoSize = "视频分辨率";
                    str_imageQuality = "图像品质";
                    str_others = "其他";
                    str_outputFolder = "输出文件夹";

                    str_display = "屏幕";
                    str_chartStyle = "图表样式";
                    str_bar = "直条";
                    str_line = "线";
                    str_daily = "日";
                    str_weekly = "周";
                    str_monthly = "月";
                    str_yearly = "年";
                    str_high = "高";
                    str_medium = "中";
                    str_low = "低";
                    str_agree = "同意";
                    str_disagree = "不同意";
                    str_setting = "设定";
                    str_about = "关于";

                    str_addvideo = "添加视频";
                    str_name = "名称";
                    str_status = "状态";			 
                    str_stime = "开始时间";
                    str_etime = "结束时间";
                    // Unlike the Traditional Chinese trim text, this one has no spaces around its
                    // parentheses, so the two Chinese variants differ in width.
                    str_trim = "剪辑(播放时调整起始点)";
                    str_stop = "停止";
                    str_converted = "转换";
                    str_converting = "转换中";
                    str_inqueue = "列表";
                    str_total = "总计 ";
                    str_fileselected = " 选中的文件, ";
                    str_step = "步数";
                    str_stepunit = "步";
                    str_distance = "距离";
                    str_distanceunit = "km";
                    str_calories = "卡路里";
                    str_caloriesunit = "Kcal";
                    str_sporttime = "运动时间";
                    str_sporttimeunit = "小时:分钟:秒";
                    str_average = "Avg ";
                    str_videoformat = "视频格式";

                    str_help = "说明";
                    str_sort = "分类";

                    // Several fields in this case carry the default case's English wording word
                    // for word. A change to that English text has to be repeated here and in each
                    // other case that shares it.
                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    // The answer pair here uses a plain yes word but a cancel word for the
                    // negative answer. The text differs by language, while the field names stay
                    // the same.
                    str_yes = "是";
                    str_no = "取消";

                    str_helpGuildTitle = "- 快速指南 -";
                    str_helpGuildStep1 = "第1步 : 导入视频文件";
                    str_helpGuildStep2 = "第2步 : 设定影片转档区间";
                    str_helpGuildStep3 = "第3步 : 开始转换";

                    // warning message
                    warning_connectdevice = "请连接设备";
                    warning_nodata = "设备中无健身数据";
                    warning_fileexist = " 已存在,是否要覆盖?";
                    // As in the other cases, this text reports a restart requirement, but it fits
                    // on one line with no embedded break.
                    warning_setting = "新的设置将在重启后生效";
                    warning_removeafterstop = "删除视频前请停止播放文件";
                    warning_convertafterstop = "转换前请停止播放视频";
                    warning_novideoinqueue = "列表中无视频文件";
                    warning_filenotexist = " 文件不存在";
                    warning_nofolder = "文件夹不存在";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    // Ends the Simplified Chinese section; the field assignments stop here before
                    // the next label.
                    break;

                // Matches one German locale ID only. German locales with other IDs fall through to
                // the English default.
                case 1031 :
                    // German
                    str_reset = "Zurücksetzen";
                    str_Browse = "Durchsuchen";
                    str_Converter = "Umwandler";
                    str_fitnessData = "Fitness Daten";
                    str_video = "Video";                   
                    str_videoSize = "Videoauflösung";
                    str_imageQuality = "Bildqualität";
                    str_others = "Andere";
                    str_outputFolder = "Ausgabeordner";

                    str_display = "Anzeigen";
                    str_chartStyle = "Chart Stil";
                    str_bar = "Histogram";
                    str_line = "Linie";
                    str_daily = "täglich";
                    str_weekly = "wöchentlich";
                    str_monthly = "monatlich";
                    str_yearly = "jährlich";
                    str_high = "Hoch";
                    str_medium = "Medium";
                    str_low = "Niedrig";
                    str_agree = "Zustimmen";
                    str_disagree = "Ablehnen";
                    str_setting = "Einstellungen";
                    str_about = "Über";

                    str_addvideo = "Video hinzufügen";
                    str_name = "Name";
                    str_status = "Status";			 
                    str_stime = "Startzeit";
                    str_etime = "Endzeit";
                    // The German trim label is one of the longest label values. A control sized
                    // for the English text may need more room here.
                    str_trim = "Zuschneiden (Start anpassen, während der Wiedergabe stoppen)";
                    str_stop = "Stopp";
                    str_converted = "Umgewandelt";
                    str_converting = "Konvertierung";
                    str_inqueue = "in der Wartschlange";
                    str_total = "Gesamt ";
                    str_fileselected = " ausgewählte Dateien, ";
                    str_step = "Schritt";
                    str_stepunit = "Schritte";
                    str_distance = "Entfernung";
                    str_distanceunit = "km";
                    str_calories = "Kalorien";
                    str_caloriesunit = "Kcal";
                    str_sporttime = "Sportzeit";
                    str_sporttimeunit = "STD:MIN:SEK";
                    str_average = "Avg ";
                    str_videoformat = "Videoformat";

                    str_help = "Anleitung";
                    str_sort = "Sortieren";
                    
                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "Ja";
                    str_no = "Abbruch";

                    str_helpGuildTitle = "- Kurzanleitung -";
                    str_helpGuildStep1 = "Schritt 1 : Videodateien importieren";
                    // The step text mixes a German prefix with the default's English instruction,
                    // so it changes whenever that English text changes.
                    str_helpGuildStep2 = "Schritt 2 : Set video interval";
                    str_helpGuildStep3 = "Schritt 3 : Konvertierung starten";

                    // warning message
                    warning_connectdevice = "Bitte verbinden Sie ihr Gerät.";
                    warning_nodata = "Auf Ihrem Gerät sind keine Fitness Daten gespeichert.";
                    warning_fileexist = " existiert bereits, möchten Sie die Datei überschreiben?";
                    // The embedded "\n" splits the message over two lines wherever the display
                    // honours line breaks. The English default keeps the same message on one line.
                    warning_setting = "Die neuen Einstellungen werden übernommen, \nnachdem Sie das Programm neu gestartet haben.";
                    warning_removeafterstop = "Bitte beenden Sie die Wiedergabe vor dem Entfernen.";
                    warning_convertafterstop = "Bitte beenden Sie die Wiedergabe vor der Umwandlung.";
                    warning_novideoinqueue = "Es befinden sich keine Videodateien in der Warteschlange.";
                    warning_filenotexist = " Die Datei existiert nicht.";
                    warning_nofolder = "Der Ordner existiert nicht";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";                    
                    break;

                // Like the German case, this matches one Italian ID only. Because each branch
                // assigns the fields separately, a new field added to the class needs an
                // assignment here and in each other branch.
                case 1040 :
                    // Italian
                    str_reset = "Reset";
                    str_Browse = "Sfoglia";
                    str_Converter = "Convertitore";
                    str_fitnessData = "Data Fitness";
                    str_video = "Video";                   
                    str_videoSize = "Risoluzione Video";
                    str_imageQuality = "Qualità dell'immagine";
                    str_others = "Altri";
                    str_outputFolder = "Cartella in uscita";

                    str_display = "Display";
                    str_chartStyle = "Stile del Grafico";
                    str_bar = "Histogram";
                    str_line = "Linea";
                    str_daily = "Giornaliero";
                    str_weekly = "Settimanale";
                    str_monthly = "Mensile";
                    str_yearly = "Annuale";
                    str_high = "Alto";
                    str_medium = "Medio";
                    str_low = "Basso";
                    str_agree = "Accettare";
                    str_disagree = "Dissentire";
                    str_setting = "Impostazioni";
                    // A multi-word value where the default has a single word, so any fixed-width
                    // menu or tab holding it needs to allow the extra length.
                    str_about = "A proposito di";

                    str_addvideo = "Aggiungi video";
                    str_name = "Nome";
                    str_status = "Condizione";			 
                    str_stime = "Ora di inizio";
                    str_etime = "Ora spegnimento";
                    str_trim = "Regola (Modificare inizio, stoppare durante l'utilizzo)";
                    str_stop = "Stop";
                    str_converted = "Convertito";
                    str_converting = "In conversione";
                    str_inqueue = "In Coda";
                    str_total = "Totale ";
                    str_fileselected = " file selezionati, ";
                    str_step = "Passo";
                    str_stepunit = "passi";
                    str_distance = "Distanza";
                    str_distanceunit = "km";
                    str_calories = "Calorie";
                    str_caloriesunit = "Kcal";
                    str_sporttime = "Sport time";
                    str_sporttimeunit = "ORA:MIN:SEC";
                    str_average = "Avg ";
                    str_videoformat = "Formato Video";

                    str_help = "Guida Istruzioni";
                    str_sort = "Ordina";

                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "Sì";
                    str_no = "Cancella";

                    str_helpGuildTitle = "- Guida Rapida -";
                    str_helpGuildStep1 = "Passo1 : Importa i file video";
                    str_helpGuildStep2 = "Passo2 : Set video interval";
                    str_helpGuildStep3 = "Passo3 : Inizia la conversione";
                    
                    // warning message
                    warning_connectdevice = "Si prega di collegare il dispositivo.";
                    warning_nodata = "Non ci sono data Fitness nel tuo dispositivo.";
                    warning_fileexist = " già esiste, vuoi sovrascriverlo?";
                    warning_setting = "Le nuove impostazioni avranno effetto quando si riavvia il programma";
                    warning_removeafterstop = "Si prega di interrompere la riproduzione video prima di rimuoverla.";
                    warning_convertafterstop = "Interrompere la riproduzione video prima della conversione.";
                    warning_novideoinqueue = "No file video in coda.";
                    warning_filenotexist = " Il file non esiste.";
                    warning_nofolder = "La cartella non esiste.";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    break;

                // Matches one Japanese ID. The assignments follow the same field order as the
                // other cases, which makes side-by-side comparison of branches easier.
                case 1041 :
                    // Japanese
                    str_reset = "リセット";
                    str_Browse = "ブラウズ";
                    str_Converter = "コンバータ";
                    str_fitnessData = "フィットネスデータ";
                    str_video = "動画";                   
                    str_videoSize = "動画解像度";
                    str_imageQuality = "画質";
                    str_others = "Others";
                    str_outputFolder = "出力フォルダ";

                    str_display = "表示";
                    str_chartStyle = "チャート形式";
                    str_bar = "Histogram";
                    str_line = "Line";
                    str_daily = "毎日";
                    str_weekly = "毎週";
                    str_monthly = "毎月";
                    str_yearly = "毎年";
                    str_high = "高";
                    str_medium = "中";
                    str_low = "低";
                    str_agree = "同意する";
                    str_disagree = "同意しない";
                    str_setting = "設定";
                    str_about = "情報";

                    str_addvideo = "動画を追加";
                    str_name = "名前";
                    str_status = "ステータス";			 
                    str_stime = "開始時間";
                    str_etime = "終了時間";
                    str_trim = "トリム";
                    str_stop = "停止";
                    // This status word is the same string assigned to str_Converter in this case.
                    // Any code that tells fields apart by their text cannot separate the two here.
                    str_converted = "コンバータ";
                    str_converting = "変換中";
                    str_inqueue = "キューの内容";
                    str_total = "合計 ";
                    str_fileselected = " 選択したファイル, ";
                    str_step = "ステップ";
                    str_stepunit = "ステップ";
                    str_distance = "距離";
                    str_distanceunit = "km";
                    str_calories = "カロリー";
                    str_caloriesunit = "Kcal";
                    // "\n" breaks the sport time label into two lines, as in the Russian and
                    // Spanish cases. The other cases keep it on one line.
                    str_sporttime = "エクササイズ\n時間";
                    str_sporttimeunit = "時:分:秒";
                    str_average = "Avg ";
                    str_videoformat = "動画フォーマット";

                    str_help = "操作ガイド";
                    str_sort = "並べ替え";

                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "はい";
                    str_no = "キャンセル";

                    str_helpGuildTitle = "- クイックガイド -";
                    // Longer than the English step text, so a guide panel sized for English may
                    // wrap or clip it.
                    str_helpGuildStep1 = "ステップ1 : 動画ファイルをインポートします";
                    str_helpGuildStep2 = "ステップ2 : Set video interval";
                    str_helpGuildStep3 = "ステップ3 : 変換を開始します";

                    // warning message
                    warning_connectdevice = "使用する機器を接続してください。";
                    warning_nodata = "フィットネスデータがありません。";
                    warning_fileexist = " は既に存在しています。上書きしますか?";
                    warning_setting = "再起動すると新しい設定が適用されます。";
                    warning_removeafterstop = "取り外す前に動画再生を停止してください。";
                    warning_convertafterstop = "変換を行う前に動画再生を停止してください。";
                    warning_novideoinqueue = "キューに動画ファイルがありません。";
                    warning_filenotexist = " ファイルがありません。";
                    warning_nofolder = "フォルダがありません。";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    break;

                // Matches one Korean ID and follows the same field order as the other branches.
                case 1042 :
                    // Korean
                    str_reset = "초기화";
                    str_Browse = "파일탐색";
                    str_Converter = "변환";
                    str_fitnessData = "피트니스 정보";
                    str_video = "비디오";                   
                    str_videoSize = "비디오 해상도";
                    str_imageQuality = "이미지 품질";
                    str_others = "기타";
                    str_outputFolder = "저장폴더";

                    str_display = "디스플레이";
                    str_chartStyle = "표 스타일";
                    str_bar = "Histogram";
                    str_line = "Line";
                    str_daily = "일별";
                    str_weekly = "주별";
                    str_monthly = "월별";
                    str_yearly = "연도별";
                    str_high = "높음";
                    str_medium = "중";
                    str_low = "낮음";
                    str_agree = "동의";
                    str_disagree = "비동의";
                    str_setting = "설정";
                    str_about = "약";

                    // Trailing whitespace after the statement has no effect on the value.
                    str_addvideo = "비디오 추가"; 
                    str_name = "파일명";
                    str_status = "상태";			 
                    str_stime = "시작 시간";
                    str_etime = "종료시간";
                    str_trim = "트림(시작, 종료시간 조절)";
                    str_stop = "중지";
                    str_converted = "변환";
                    str_converting = "변환중";
                    str_inqueue = "대기중";
                    str_total = "합계 ";
                    str_fileselected = " 파일선택 완료, ";
                    str_step = "스텝";
                    str_stepunit = "스텝";
                    str_distance = "거리";
                    str_distanceunit = "km";
                    str_calories = "칼로리";
                    str_caloriesunit = "Kcal";
                    str_sporttime = "운동시간";
                    // This unit text is a descriptive phrase rather than an hours:minutes:seconds
                    // pattern, so it is longer than the unit in the other cases.
                    str_sporttimeunit = "운동시간 측정단위";
                    str_average = "Avg ";
                    str_videoformat = "비디오 형식";

                    str_help = "도움말";
                    str_sort = "파일 정렬";

                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "예";
                    str_no = "취소";

                    str_helpGuildTitle = "- 퀵 변환 가이드 -";
                    str_helpGuildStep1 = "1단계 : 비디오 파일을 불러오십시오.";
                    str_helpGuildStep2 = "2단계 : Set video interval";
                    str_helpGuildStep3 = "3단계 : 변환을 시작하십시오.";

                    // warning message
                    warning_connectdevice = "기기를 연결해주십시오.";
                    warning_nodata = "저장된 피트니스 정보가 없습니다.";
                    warning_fileexist = " 중복된 파일명입니다. 덮어쓰시겠습니까?";
                    warning_setting = "기기를 다시 시작하면 변경한 설정이 적용됩니다.";
                    warning_removeafterstop = "삭제를 위해 재생중인 파일을 중지하십시오.";
                    warning_convertafterstop = "변환을 위해 재생중인 파일을 중지하십시오.";
                    warning_novideoinqueue = "대기중인 비디오 파일이 없습니다.";
                    warning_filenotexist = " 파일이 존재하지 않습니다.";
                    warning_nofolder = "폴더가 없습니다.";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    break;

                // Matches one Russian ID. Several labels in this branch are much longer than their
                // English counterparts.
                case 1049 :
                   // Russian
                    str_reset = "Переустановка";
                    str_Browse = "Загрузка";
                    str_Converter = "Конвертор";
                    str_fitnessData = "Фитнес данных";
                    str_video = "Видео";                   
                    str_videoSize = "Разрешение видео";
                    str_imageQuality = "Качество изображения";
                    str_others = "Others";
                    str_outputFolder = "Папка вывода";

                    str_display = "Показать";
                    str_chartStyle = "Стиль диаграммы";
                    str_bar = "Гистограмма";
                    str_line = "Line";
                    str_daily = "Ежедневно";
                    str_weekly = "Еженедельно";
                    str_monthly = "Ежемесячно";
                    str_yearly = "Ежегодно";
                    str_high = "Высокая";
                    str_medium = "Среднее";
                    str_low = "Низкая";
                    str_agree = "Согласен";
                    str_disagree = "Не согласен";
                    str_setting = "Установки";
                    str_about = "О программе";

                    str_addvideo = "Добавить видео";
                    str_name = "Имя файла";
                    str_status = "Статус";			 
                    str_stime = "Пуск";
                    str_etime = "Время окончания";
                    str_trim = "Обрезка видео (установить начало и конец видео)";
                    str_stop = "Стоп";
                    str_converted = "Конвертирован";
                    str_converting = "Конвертация";
                    str_inqueue = "в очериди";
                    str_total = "Итого ";
                    str_fileselected = " Выбранные файлы, ";
                    str_step = "Шаг";
                    str_stepunit = "Шаги";
                    str_distance = "расстояние";
                    str_distanceunit = "km";
                    str_calories = "Калории";
                    str_caloriesunit = "Kcal";
                    // "\n" splits the label into two lines, as in the Japanese and Spanish cases.
                    str_sporttime = "Спортивное\nвремя";
                    str_sporttimeunit = "чч:мм:сс";
                    str_average = "Avg ";
                    str_videoformat = "Формат видео";

                    str_help = "Помощь";
                    str_sort = "Сортировать";

                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "Да";
                    str_no = "Отмена";

                    str_helpGuildTitle = "- Краткое руководство -";
                    str_helpGuildStep1 = "Шаг 1: Импорт видеофайлов";
                    str_helpGuildStep2 = "Шаг 2: Set video interval";
                    // The step texts use a colon separator, with spacing that differs between
                    // steps.
                    str_helpGuildStep3 = "Шаг 3 : Начaть преобразование";                    

                    // warning message
                    warning_connectdevice = "Пожалуйста, подключите устройство.";
                    warning_nodata = "В устройстве нет фитнес-данных.";
                    warning_fileexist = " уже существуют, вы хотите перезаписать его?";
                    warning_setting = "Новые параметры вступят в силу после перезагрузки программы.";
                    warning_removeafterstop = "Пожалуйста, остановите видео перед его удалением.";
                    warning_convertafterstop = "Пожалуйста, остановите видео перед его конвертацией.";
                    warning_novideoinqueue = "В очериди нет видеофайлов.";
                    warning_filenotexist = " Файл не существует.";
                    warning_nofolder = "Папка не существует.";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    break;

                // Spanish is matched by this ID only. A Spanish locale with any other ID gets
                // English.
                case 3082 :
                    // Spanish
                    str_reset = "Reiniciar";
                    str_Browse = "Navegar";
                    str_Converter = "Convertidor";
                    str_fitnessData = "mantenimiento físico";
                    str_video = "Video";                   
                    str_videoSize = "Resolución de vídeo";
                    str_imageQuality = "Calidad de imagen";
                    str_others = "Others";
                    str_outputFolder = "Carpeta de salida";

                    str_display = "Muestrar";
                    str_chartStyle = "Tipo de Cuadro o tabla";
                    str_bar = "Histogram";
                    str_line = "Line";
                    str_daily = "diario";
                    str_weekly = "Semanal";
                    str_monthly = "Mensual";
                    str_yearly = "Anual";
                    str_high = "Alto";
                    str_medium = "Mediano";
                    str_low = "Bajo";
                    str_agree = "estar de acuerdo";
                    str_disagree = "No estar de acuerdo";
                    str_setting = "Configuraciones";
                    str_about = "Acerca de";

                    str_addvideo = "Añadir vídeo";
                    str_name = "Nombre";
                    str_status = "Estado";			 
                    str_stime = "Hora de inicio";
                    str_etime = "Fin del tiempo";
                    str_trim = "Ajuste (Adjust Inicio, parar durante la reproducción)";
                    str_stop = "Parar";
                    str_converted = "convertido";
                    str_converting = "Convertiendo";
                    str_inqueue = "en processo";
                    str_total = "Total ";
                    str_fileselected = " Archivos seleccionados, ";
                    str_step = "Paso";
                    str_stepunit = "Pasos";
                    str_distance = "Distancia";
                    str_distanceunit = "km";
                    str_calories = "caloría";
                    str_caloriesunit = "Kcal";
                    // The space before "\n" leaves trailing whitespace on the first line; most
                    // renderers do not show it.
                    str_sporttime = "Tiempo \nde deporte";
                    str_sporttimeunit = "HR:MIN:SEC";
                    str_average = "Avg ";
                    str_videoformat = "Formato de vídeo";

                    str_help = "Ayuda";
                    str_sort = "Organizar";

                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "Si";
                    str_no = "Cancelar";

                    str_helpGuildTitle = "- Guía rápida -";
                    str_helpGuildStep1 = "Paso 1 : Importe archivos de vídeo";
                    str_helpGuildStep2 = "Paso 2 : Set video interval";
                    str_helpGuildStep3 = "Paso 3 : Comience la conversión";

                    // No marker comment comes before the warnings in this case, but the same
                    // warning_ fields are assigned here as in the other cases.
                    warning_connectdevice = "Por favor, conecte el dispositivo.";
                    warning_nodata = "No hay ningunos datos de Bienestar corporal(Mantenimiento físico) en su dispositivo.";
                    warning_fileexist = " ya existes, ¿Desea sobrescribirlo? ";
                    warning_setting = "La nueva configuración llevará a efecto cuando reinicie el programa.";
                    warning_removeafterstop = "Por favor deja de reproducir el vídeo antes de su extracción.";
                    warning_convertafterstop = "Detener la reproducción de vídeo antes de la conversión.";
                    warning_novideoinqueue = "No hay archivos de vídeo en processo.";
                    warning_filenotexist = " El archivo no existe.";
                    warning_nofolder = "La carpeta no existe.";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    break;

                // Matches one French ID. Other French locales fall to the English default.
                case 1036 :
                    // French
                    str_reset = "Réinitialiser";
                    str_Browse = "Naviguer";
                    str_Converter = "Convertisseur";
                    str_fitnessData = "Données Fitness";
                    str_video = "Vidéo";                   
                    str_videoSize = "Résolution de la vidéo";
                    str_imageQuality = "Qualité d'image";
                    str_others = "Autres";
                    str_outputFolder = "Dossier de sortie";

                    str_display = "Ecran";
                    str_chartStyle = "Type de graphique";
                    str_bar = "Histogram";
                    str_line = "Line";
                    str_daily = "Quotidien";
                    str_weekly = "Hebdomadaire";
                    str_monthly = "Mensuel";
                    str_yearly = "Annuel";
                    str_high = "Elevé";
                    str_medium = "Moyen";
                    str_low = "Bas";
                    str_agree = "D'accord";
                    str_disagree = "Pas d'accord";
                    str_setting = "Réglages";
                    str_about = "A propos";

                    str_addvideo = "Ajouter une vidéo";
                    str_name = "Nom";
                    str_status = "Statut";			 
                    str_stime = "Début temps";
                    str_etime = "Heure de fin";
                    str_trim = "Couper (ajuster début, stop pendant la lecture)";
                    str_stop = "Stop";
                    str_converted = "Conversion";
                    str_converting = "Conversion en cours";
                    str_inqueue = "En file d'attente";
                    str_total = "Total ";
                    str_fileselected = " Fichiers sélectionnés, ";
                    str_step = "Pas";
                    str_stepunit = "Pas";
                    str_distance = "Distance";
                    str_distanceunit = "km";
                    str_calories = "Calories";
                    str_caloriesunit = "Kcal";
                    str_sporttime = "Temps Sport";
                    str_sporttimeunit = "HR:MIN:SEC";
                    str_average = "Avg ";
                    str_videoformat = "Format vidéo";

                    str_help = "Aide";
                    str_sort = "Trier";
                    
                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "Oui";
                    str_no = "Annuler";

                    str_helpGuildTitle = "- Guide rapide -";
                    // Unlike the default, the step strings here start with the bare number, with
                    // no word for "step" in front.
                    str_helpGuildStep1 = "1 : Importer les fichiers vidéos";
                    str_helpGuildStep2 = "2 : Set video interval";
                    str_helpGuildStep3 = "3 : Démarrer la conversion";

                    // warning message
                    warning_connectdevice = "Veuillez brancher votre appareil.";
                    warning_nodata = "Pas de données fitness dans votre appareil.";
                    warning_fileexist = " existe(nt) déjà, voulez-vous réécrire par dessus?";
                    // "\n" splits the restart notice into two lines, as in the German and Greek
                    // cases.
                    warning_setting = "Ces nouveaux réglages seront activés quand vous redémarrerez \nle programme.";
                    warning_removeafterstop = "Veuillez stopper la lecture vidéo avant de la retirer.";
                    warning_convertafterstop = "topper la lecture vidéo avant la conversion.";
                    warning_novideoinqueue = "Pas de fichier vidéo en attente.";
                    warning_filenotexist = " Ce fichier n'existe pas.";
                    warning_nofolder = "Ce dossier n'existe pas.";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    break;

                // Matches one Greek ID. The guide title and its first two steps here repeat the
                // default's English text word for word, so edits to that English text need
                // repeating here.
                case 1032 :
                    // Greek
                    str_reset = "Επαναφορά";
                    str_Browse = "Εύρεση";
                    str_Converter = "Μετατροπέας";
                    str_fitnessData = "Δεδομένα Άθλησης";
                    str_video = "Βίντεο";                   
                    str_videoSize = "Ανάλυση βίντεο";
                    str_imageQuality = "Ποιότητα Εικόνας";
                    str_others = "Others";
                    str_outputFolder = "Φάκελος Προορισμού";

                    str_display = "Οθόνη";
                    str_chartStyle = "Στυλ Γραφήματος";
                    str_bar = "Histogram";
                    str_line = "Line";
                    str_daily = "Καθημερινά";
                    str_weekly = "Εβδομαδιαίως";
                    str_monthly = "Μηνιαίως";
                    str_yearly = "Ετησίως";
                    str_high = "Υψηλή";
                    str_medium = "Μέτρια";
                    str_low = "Χαμηλή";
                    str_agree = "συμφωνώ";
                    str_disagree = "Δε συμφωνώ";
                    str_setting = "Ρυθμίσεις";
                    str_about = "Σχετικά";

                    str_addvideo = "Add Video";
                    str_name = "Όνομα";
                    str_status = "Κατάσταση";			 
                    str_stime = "Ώρα Έναρξης";
                    str_etime = "Ώρα Λήξης";
                    str_trim = "Μικρορύθμιση (Ρύθμιση έναρξης, λήξης κατά τη διάρκεια της αναπαραγωγής)";
                    str_stop = "Διακοπή";
                    str_converted = "Έχουν μετατραπεί";
                    str_converting = "Μετατροπή";
                    str_inqueue = "Στη σειρά αναμονής";
                    str_total = "Σύνολο ";
                    str_fileselected = " επιλεγμένα αρχεία, ";
                    str_step = "Βήμα";
                    str_stepunit = "Βήματα";
                    str_distance = "Απόσταση";
                    str_distanceunit = "km";
                    str_calories = "Θερμίδες";
                    str_caloriesunit = "Kcal";
                    str_sporttime = "Ώρα Άθλησης";
                    str_sporttimeunit = "ΩΡ:ΛΕΠ:ΔΕΥ";
                    str_average = "Avg ";
                    str_videoformat = "Μορφή Βίντεο";

                    str_help = "Βοήθεια";
                    str_sort = "Ταξινόμηση";

                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "Ναι";
                    str_no = "Ακύρωση";

                    str_helpGuildTitle = "- Quick Guide -";
                    str_helpGuildStep1 = "Step1 : Import video files";
                    str_helpGuildStep2 = "Step2 : Set video interval";
                    str_helpGuildStep3 = "Step3 : Start to convert";

                    // warning message
                    warning_connectdevice = "Παρακαλούμε συνδέστε τη συσκευή σας.";
                    warning_nodata = "Δεν υπάρχουν δεδομένα Άθλησης στη συσκευή σας.";
                    // The trailing semicolon is the Greek question mark, so the message ends as a
                    // question like the other languages.
                    warning_fileexist = " υπάρχει(ουν) ήδη, θέλετε να αντικατασταθεί(ουν);";
                    // "\n" splits the restart notice, matching the German and French cases.
                    warning_setting = "Οι νέες ρυθμίσεις θα ισχύσουν μόνον αφού επανεκκινήσετε \nτο πρόγραμμα.";
                    warning_removeafterstop = "Παρακαλούμε διακόψτε την αναπαραγωγή βίντεο πριν την αποσύνδεση.";
                    warning_convertafterstop = "Διακοπή της αναπαραγωγής βίντεο πριν τη μετατροπή.";
                    warning_novideoinqueue = "Δεν υπάρχουν αρχεία βίντεο στη σειρά αναμονής.";
                    warning_filenotexist = " Το αρχείο δεν υπάρχει.";
                    warning_nofolder = "Folder does not exist.";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    break;

                // Any locale ID not listed above lands here, including cultures that report a
                // non-standard ID. Adding a language means adding a new case with its own
                // assignments before this section, because this branch handles everything
                // unmatched.
                default:
                    // English
                    str_reset = "Reset";
                    str_Browse = "Browse";
                    str_Converter = "Converter";
                    str_fitnessData = "Fitness Data";
                    str_video = "Video";                   
                    str_videoSize = "Video Size";
                    str_imageQuality = "Image Quality";
                    str_others = "Others";
                    str_outputFolder = "Output Folder";

                    str_display = "Display";
                    str_chartStyle = "Chart Style";
                    str_bar = "Histogram";
                    str_line = "Line";
                    str_daily = "Daily";
                    str_weekly = "Weekly";
                    str_monthly = "Monthly";
                    str_yearly = "Yearly";
                    str_high = "High";
                    str_medium = "Medium";
                    str_low = "Low";
                    str_agree = "Agree";
                    str_disagree = "Disagree";
                    str_setting = "Setting";
                    str_about = "About";

                    str_addvideo = "Add Video";
                    str_name = "Name";
                    str_status = "Status";			 
                    str_stime = "Start Time";
                    str_etime = "End Time";
                    str_trim = "Trim (Adjust start, stop during playing)";
                    str_stop = "Stop";
                    str_converted = "Converted";
                    str_converting = "Converting";
                    str_inqueue = "In Queue";
                    // With str_fileselected below and a count of 2 in between, this joins as
                    // "Total 2 files selected, ".
                    str_total = "Total ";
                    str_fileselected = " files selected, ";
                    str_step = "Step";
                    str_stepunit = "Steps";
                    str_distance = "Distance";
                    str_distanceunit = "km";
                    str_calories = "Calories";
                    str_caloriesunit = "Kcal";
                    str_sporttime = "Sport Time";
                    str_sporttimeunit = "HR:MIN:SEC";
                    // The trailing space lets a value follow directly, as in "Avg 5000".
                    str_average = "Avg ";
                    str_videoformat = "Video Format";

                    str_help = "Help";
                    str_sort = "Sort";

                    str_syncfile = "Synchronize converted videos at selected folder with device";
                    str_syncfolder = "Synchronous Folder";

                    str_haslatestversion = "There has a available latest version for update";
                    str_checkupdate = "Do you want to update?";
                    str_yes = "Yes";
                    str_no = "Cancel";

                    str_helpGuildTitle = "- Quick Guide -";
                    str_helpGuildStep1 = "Step1 : Import video files";
                    str_helpGuildStep2 = "Step2 : Set video interval";
                    str_helpGuildStep3 = "Step3 : Start converting";

                    // warning message
                    warning_connectdevice = "Please connect your device.";
                    warning_nodata = "There is no Fitness data in your device.";
                    // Starts with a space. "clip.mp4" followed by this field gives "clip.mp4
                    // already exist(s), do you want to overwrite it?".
                    warning_fileexist = " already exist(s), do you want to overwrite it?";
                    warning_setting = "The new setting will take effect when you restart the program.";
                    warning_removeafterstop = "Please stop playing video before removing it.";
                    warning_convertafterstop = "Stop playing video before conversion.";
                    warning_novideoinqueue = "No video files in queue.";
                    // Like warning_fileexist, this leading-space fragment reads correctly only
                    // after a file name.
                    warning_filenotexist = " file does not exist.";
                    warning_nofolder = "Folder does not exist.";
                    warning_selectdevfolder = "Please select a folder on your device";
                    warning_diskfreespacefull = "MP710 disk free space is not enough";  
                    // C# requires the default section to end with break as well. After it the
                    // constructor returns, and the fields hold the chosen language.
                    break;
            }

        }
    }
}
