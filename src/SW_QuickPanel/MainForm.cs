/*
 * Builds a fixed-size WinForms panel of buttons and one text box, after first reading folder,
 * drive and executable-path settings from a config.ini file. The constructor runs LoadSettings
 * before InitializeComponent, so the settings fields hold either defaults or file values once the
 * controls exist. InitializeComponent lays the controls out in two columns, moving a running y
 * coordinate down group by group. The title gains a suffix when the current Windows user is in the
 * Administrator role.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;

namespace SW_QuickPanel
{
    public class MainForm : Form
    {
        // [설정 변수들]
        private string shortInsightFolder;
        private string shortReferenceFolder;
        private string workDrive;
        private string ezTypePath;

        // UI 컨트롤들
        private Button btnNewPart, btnNewAssy, btnGetFileName, btnOpenManager;
        private Button btnSetRef, btnOpenRef, btnOpenEZType;
        private Button btnOpenStd3D, btnOpenStd2D, btnExportSTK;
        private Button btnInsertL, btnInsertH, btnInsertG;
        private Button btnLoginSave, btnSaveAs, btnReadSketchID;

        private TextBox txtSketchID;

        public MainForm()
        {
            LoadSettings();
            InitializeComponent();
        }

        // 파일에서 설정 읽어오기
        private void LoadSettings()
        {
            // The file is looked up beside the executable, not in the working directory.
            string configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");

            // 기본값 설정
            shortInsightFolder = @"C:\SolidWorks_Temp\ShortInsight";
            shortReferenceFolder = @"C:\SolidWorks_Temp\Reference";
            workDrive = @"C:\";
            ezTypePath = @"C:\EZAUTOW64\Ezautow64.exe"; // 적당한 기본 경로

            // A missing file keeps the defaults; a key repeated in the file takes its last value.
            if (File.Exists(configFile))
            {
                string[] lines = File.ReadAllLines(configFile);
                foreach (string line in lines)
                {
                    if (line.Trim().StartsWith("#")) continue; // 주석 무시
                    // Splitting into at most two parts keeps later '=' in the value, e.g. "a=b=c"
                    // gives key "a" and value "b=c"; lines without '=' are skipped.
                    string[] parts = line.Split(new char[] { '=' }, 2);
                    if (parts.Length == 2)
                    {
                        string key = parts[0].Trim();
                        // Trim('"') removes any number of quotes at both ends, after the
                        // whitespace trim.
                        string value = parts[1].Trim().Trim('"'); // 따옴표 제거

                        // Keys match case-sensitively; unknown keys are ignored.
                        switch (key)
                        {
                            case "ShortInsight_Folder": shortInsightFolder = value; break;
                            case "ShortReference_Folder": shortReferenceFolder = value; break;
                            case "WorkDrive": workDrive = value; break;
                            case "EZType_Path": ezTypePath = value; break;
                        }
                    }
                }
            }
        }

        // 관리자 권한 확인 (윈도우 50% 원리 방어용)
        private bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        // 단단한 버튼 생성기
        private Button CreateBtn(string text, int x, int y, EventHandler clickEvent)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Location = new Point(x, y);
            // Callers choose only position and handler; every button is 110x30.
            btn.Size = new Size(110, 30);
            btn.FlatStyle = FlatStyle.Standard;
            btn.UseVisualStyleBackColor = true;
            btn.Cursor = Cursors.Hand;
            btn.Click += clickEvent;
            return btn;
        }

        /// <summary>
        /// Columns sit at x 15 and 150; rows step y by 35, a group's last row by 40 or 35, then 10
        /// more plus 25 after each group label.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "SW QuickPanel 27번 업그레이드";
            this.Size = new Size(310, 540);

            // 관리자 모드 타이틀 표시
            if (IsAdministrator()) this.Text += " (관리자 모드)";

            // 상단 그룹 1: 파일 작업
            int y = 20;
            Label lblFile = new Label { Text = "▶ 파일 작업 (으)로, A4 적으로", Location = new Point(15, y), AutoSize = true, Font = new Font("굴림", 9, FontStyle.Bold) };
            this.Controls.Add(lblFile); y += 25;

            btnNewPart = CreateBtn("A4-신품 모델(부품)", 15, y, null); this.Controls.Add(btnNewPart);
            btnNewAssy = CreateBtn("A4-신품 모델(집합)", 150, y, null); this.Controls.Add(btnNewAssy); y += 35;

            btnGetFileName = CreateBtn("A4-파일없이 파일명", 15, y, null); this.Controls.Add(btnGetFileName);
            btnOpenManager = CreateBtn("파일 가져오기", 150, y, null); this.Controls.Add(btnOpenManager); y += 40;

            // 상단 그룹 2: 스케치 및 경로
            y += 10;
            Label lblSketch = new Label { Text = "▶ 스케치 및 경로", Location = new Point(15, y), AutoSize = true, Font = new Font("굴림", 9, FontStyle.Bold) };
            this.Controls.Add(lblSketch); y += 25;

            btnSetRef = CreateBtn("경로 확인", 15, y, null); this.Controls.Add(btnSetRef);
            btnOpenRef = CreateBtn("경로 스케치", 150, y, null); this.Controls.Add(btnOpenRef); y += 35;

            btnOpenEZType = CreateBtn("EZ-TYPE 3D (표준)", 15, y, null); this.Controls.Add(btnOpenEZType);
            btnOpenStd3D = CreateBtn("표준 3D", 150, y, null); this.Controls.Add(btnOpenStd3D); y += 35;

            btnOpenStd2D = CreateBtn("표준 2D", 15, y, null); this.Controls.Add(btnOpenStd2D);
            btnExportSTK = CreateBtn("STK Export", 150, y, null); this.Controls.Add(btnExportSTK); y += 40;

            // 상단 그룹 3: 데이터 불러오기
            y += 10;
            Label lblData = new Label { Text = "▶ XLS / DAT / ID (으)로, A4 적으로", Location = new Point(15, y), AutoSize = true, Font = new Font("굴림", 9, FontStyle.Bold) };
            this.Controls.Add(lblData); y += 25;

            btnInsertL = CreateBtn("XLS 가져오기 (명경)", 15, y, null); this.Controls.Add(btnInsertL);
            btnInsertH = CreateBtn("XLS 가져오기 (표준)", 150, y, null); this.Controls.Add(btnInsertH); y += 35;

            btnInsertG = CreateBtn("DAT 가져오기 (명경)", 15, y, null); this.Controls.Add(btnInsertG); y += 35;

            // 상단 그룹 4: 도우미 (키워드/로그인)
            y += 10;
            Label lblAssist = new Label { Text = "▶ 도우미 (키워드/로그인)", Location = new Point(15, y), AutoSize = true, Font = new Font("굴림", 9, FontStyle.Bold) };
            this.Controls.Add(lblAssist); y += 25;

            btnLoginSave = CreateBtn("코멘트 표시", 15, y, null); this.Controls.Add(btnLoginSave);
            btnSaveAs = CreateBtn("가문화 (로그인)", 150, y, null); this.Controls.Add(btnSaveAs); y += 35;

            // ID 읽기/쓰기 박스
            btnReadSketchID = CreateBtn("스케치 ID읽기", 15, y, null); this.Controls.Add(btnReadSketchID);
            txtSketchID = new TextBox();
            txtSketchID.Location = new Point(150, y);
            txtSketchID.Size = new Size(110, 30);
            txtSketchID.Font = new Font("굴림", 10, FontStyle.Bold);
            this.Controls.Add(txtSketchID);
        }
    }
}
