namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets layout, text, tooltips and handlers; all referenced controls must already exist.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.label212.Location = new System.Drawing.Point(145, 58);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(52, 24);
            this.label212.TabIndex = 39;
            this.label212.Text = "X軸からの\r\n　角度";
            // 
            // F116checkBoxLINEtype
            // 
            this.F116checkBoxLINEtype.AutoSize = true;
            this.F116checkBoxLINEtype.Checked = true;
            this.F116checkBoxLINEtype.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F116checkBoxLINEtype.Location = new System.Drawing.Point(6, 17);
            this.F116checkBoxLINEtype.Name = "F116checkBoxLINEtype";
            this.F116checkBoxLINEtype.Size = new System.Drawing.Size(110, 16);
            this.F116checkBoxLINEtype.TabIndex = 4;
            this.F116checkBoxLINEtype.Text = "P1-P2（2点指定）";
            this.F116checkBoxLINEtype.UseVisualStyleBackColor = true;
            this.F116checkBoxLINEtype.CheckedChanged += new System.EventHandler(this.F116checkBoxLINEtype_CheckedChanged);
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Location = new System.Drawing.Point(5, 85);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(18, 12);
            this.label211.TabIndex = 35;
            this.label211.Text = "P2";
            // 
            // P2YOrAngleTextBox
            // 
            this.P2YOrAngleTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.P2YOrAngleTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.P2YOrAngleTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.P2YOrAngleTextBox.Location = new System.Drawing.Point(83, 82);
            this.P2YOrAngleTextBox.Name = "F116textBoxP2yorA";
            this.P2YOrAngleTextBox.Size = new System.Drawing.Size(52, 19);
            this.P2YOrAngleTextBox.TabIndex = 32;
            this.P2YOrAngleTextBox.Text = "10.";
            this.P2YOrAngleTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(4, 51);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(18, 12);
            this.label210.TabIndex = 34;
            this.label210.Text = "P1";
            // 
            // F116textBoxP2x
            // 
            this.F116textBoxP2x.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.F116textBoxP2x.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.F116textBoxP2x.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F116textBoxP2x.Location = new System.Drawing.Point(25, 82);
            this.F116textBoxP2x.Name = "F116textBoxP2x";
            this.F116textBoxP2x.Size = new System.Drawing.Size(52, 19);
            this.F116textBoxP2x.TabIndex = 33;
            this.F116textBoxP2x.Text = "10.";
            this.F116textBoxP2x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F116labelP2yorA
            // 
            this.F116labelP2yorA.AutoSize = true;
            this.F116labelP2yorA.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F116labelP2yorA.ForeColor = System.Drawing.Color.Olive;
            this.F116labelP2yorA.Location = new System.Drawing.Point(101, 68);
            this.F116labelP2yorA.Name = "F116labelP2yorA";
            this.F116labelP2yorA.Size = new System.Drawing.Size(15, 15);
            this.F116labelP2yorA.TabIndex = 37;
            this.F116labelP2yorA.Text = "Y";
            // 
            // F116labelP2x
            // 
            this.F116labelP2x.AutoSize = true;
            this.F116labelP2x.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F116labelP2x.ForeColor = System.Drawing.Color.MediumBlue;
            this.F116labelP2x.Location = new System.Drawing.Point(43, 68);
            this.F116labelP2x.Name = "F116labelP2x";
            this.F116labelP2x.Size = new System.Drawing.Size(15, 15);
            this.F116labelP2x.TabIndex = 38;
            this.F116labelP2x.Text = "X";
            // 
            // F116labelP1y
            // 
            this.F116labelP1y.AutoSize = true;
            this.F116labelP1y.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F116labelP1y.ForeColor = System.Drawing.Color.Olive;
            this.F116labelP1y.Location = new System.Drawing.Point(101, 34);
            this.F116labelP1y.Name = "F116labelP1y";
            this.F116labelP1y.Size = new System.Drawing.Size(15, 15);
            this.F116labelP1y.TabIndex = 36;
            this.F116labelP1y.Text = "Y";
            // 
            // F116labelP1x
            // 
            this.F116labelP1x.AutoSize = true;
            this.F116labelP1x.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F116labelP1x.ForeColor = System.Drawing.Color.MediumBlue;
            this.F116labelP1x.Location = new System.Drawing.Point(43, 34);
            this.F116labelP1x.Name = "F116labelP1x";
            this.F116labelP1x.Size = new System.Drawing.Size(15, 15);
            this.F116labelP1x.TabIndex = 36;
            this.F116labelP1x.Text = "X";
            // 
            // groupBox60
            // 
            this.groupBox60.Controls.Add(this.label50);
            this.groupBox60.Controls.Add(this.textBoxZapp2);
            this.groupBox60.Controls.Add(this.button3);
            this.groupBox60.Location = new System.Drawing.Point(4, 53);
            this.groupBox60.Name = "groupBox60";
            this.groupBox60.Size = new System.Drawing.Size(250, 33);
            this.groupBox60.TabIndex = 43;
            this.groupBox60.TabStop = false;
            this.groupBox60.Text = "Z基準高さ以下 切削移動 変換";
            this.toolTip1.SetToolTip(this.groupBox60, "NC旋盤の切削G01と\r\n工具回避G00との切り替え\r\nミスを回避するための変換\r\n");
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(98, 15);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(66, 12);
            this.label50.TabIndex = 44;
            this.label50.Text = "Z基準高さ ：";
            // 
            // textBoxZapp2
            // 
            this.textBoxZapp2.Location = new System.Drawing.Point(166, 10);
            this.textBoxZapp2.Name = "textBoxZapp2";
            this.textBoxZapp2.Size = new System.Drawing.Size(35, 19);
            this.textBoxZapp2.TabIndex = 44;
            this.textBoxZapp2.Text = "5.";
            this.textBoxZapp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxZapp2, "Z基準高さをを指定して下さい\r\n↑この高さ以下の切削・退避(G00)を判断します\r\n");
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(204, 9);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(40, 20);
            this.button3.TabIndex = 44;
            this.button3.Text = "変換";
            this.toolTip1.SetToolTip(this.button3, "Z基準以下になる場合 早送り(G00)移動を制限します\r\n例（基準 Z5.  の場合）\r\nG00Z50.　 → G00Z50.\r\nG00Z-10.　 → G00Z5.\r\n　　　　　→ G01Z-10.\r\n※手打ちプログラミングのミスによる\r\n　G00 ↔G01の違いを検討します\r\n");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // F115checkBoxOffset
            // 
            this.F115checkBoxOffset.AutoSize = true;
            this.F115checkBoxOffset.ForeColor = System.Drawing.Color.Gray;
            this.F115checkBoxOffset.Location = new System.Drawing.Point(15, 252);
            this.F115checkBoxOffset.Name = "F115checkBoxOffset";
            this.F115checkBoxOffset.Size = new System.Drawing.Size(186, 16);
            this.F115checkBoxOffset.TabIndex = 54;
            this.F115checkBoxOffset.Text = "径補正→座標変換  径補正量 ：";
            this.toolTip1.SetToolTip(this.F115checkBoxOffset, "G41,G42を座標値に変換してから\r\nその他の変換をします\r\n※G17～19平面以外の径補正を反映させるため使用");
            this.F115checkBoxOffset.UseVisualStyleBackColor = true;
            this.F115checkBoxOffset.CheckedChanged += new System.EventHandler(this.F115checkBoxOffset_CheckedChanged);
            // 
            // F115textBoxOffset3
            // 
            this.F115textBoxOffset3.ForeColor = System.Drawing.Color.Gray;
            this.F115textBoxOffset3.Location = new System.Drawing.Point(196, 249);
            this.F115textBoxOffset3.Name = "F115textBoxOffset3";
            this.F115textBoxOffset3.Size = new System.Drawing.Size(42, 19);
            this.F115textBoxOffset3.TabIndex = 55;
            this.F115textBoxOffset3.Text = "2.0";
            this.F115textBoxOffset3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.F115textBoxOffset3, "0を超える径補正量を指定して下さい。\r\n（径補正量：基本は工具径の半分）");
            // 
            // button5
            // 
            this.button5.FlatAppearance.BorderColor = System.Drawing.Color.Magenta;
            this.button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Magenta;
            this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Cyan;
            this.button5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button5.ForeColor = System.Drawing.Color.OrangeRed;
            this.button5.Location = new System.Drawing.Point(2, 18);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(78, 70);
            this.button5.TabIndex = 63;
            this.button5.Text = "CADデータ\r\n作成\r\nダイアログ";
            this.toolTip1.SetToolTip(this.button5, "アウトラインパス データ 作成用のダイアログを起動します。\r\n※Fontファイルの自動検索のため起動に時間を要します。<(_ _)>\r\nShell32.dellが必要なためPCの環境によっては自動検索が機能しません。\r\n☆手動のFontファイル検索については、取説を参照してください。");
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // F19checkBoxG01
            // 
            this.F19checkBoxG01.AutoSize = true;
            this.F19checkBoxG01.Checked = true;
            this.F19checkBoxG01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F19checkBoxG01.ForeColor = System.Drawing.Color.OrangeRed;
            this.F19checkBoxG01.Location = new System.Drawing.Point(226, 32);
            this.F19checkBoxG01.Name = "F19checkBoxG01";
            this.F19checkBoxG01.Size = new System.Drawing.Size(72, 16);
            this.F19checkBoxG01.TabIndex = 46;
            this.F19checkBoxG01.Text = "G01 統一";
            this.toolTip1.SetToolTip(this.F19checkBoxG01, "10未満は、0をつけて扱います。\r\nG1、M1、T1、H1、D1\r\n　　　　↓\r\nG01、M01、T01、H01、D01");
            this.F19checkBoxG01.UseVisualStyleBackColor = true;
            this.F19checkBoxG01.CheckedChanged += new System.EventHandler(this.F19checkBoxG01_CheckedChanged);
            // 
            // F111checkBox_ForO
            // 
            this.F111checkBox_ForO.AutoSize = true;
            this.F111checkBox_ForO.Checked = true;
            this.F111checkBox_ForO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F111checkBox_ForO.Location = new System.Drawing.Point(6, 37);
            this.F111checkBox_ForO.Name = "F111checkBox_ForO";
            this.F111checkBox_ForO.Size = new System.Drawing.Size(110, 16);
            this.F111checkBox_ForO.TabIndex = 48;
            this.F111checkBox_ForO.Text = "1=1μm(FANUC)";
            this.toolTip1.SetToolTip(this.F111checkBox_ForO, "NCプログラムの単位系\r\n1＝1μm　FANUC（1.＝1mm）\r\n1＝1mm　OSP");
            this.F111checkBox_ForO.UseVisualStyleBackColor = true;
            this.F111checkBox_ForO.CheckedChanged += new System.EventHandler(this.F111checkBox_ForO_CheckedChanged);
            // 
            // button45
            // 
            this.button45.Location = new System.Drawing.Point(319, 107);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(50, 23);
            this.button45.TabIndex = 56;
            this.button45.Text = "リセット";
            this.toolTip1.SetToolTip(this.button45, "値の初期化\r\nBP 0 0 0\r\nM 0 0 0\r\nS 1 1 1\r\nR 0 0 0");
            this.button45.UseVisualStyleBackColor = true;
            this.button45.Click += new System.EventHandler(this.button45_Click);
            // 
            // F111checkBoxR2nd
            // 
            this.F111checkBoxR2nd.AutoSize = true;
            this.F111checkBoxR2nd.Checked = true;
            this.F111checkBoxR2nd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F111checkBoxR2nd.Location = new System.Drawing.Point(62, 13);
            this.F111checkBoxR2nd.Name = "F111checkBoxR2nd";
            this.F111checkBoxR2nd.Size = new System.Drawing.Size(64, 16);
            this.F111checkBoxR2nd.TabIndex = 47;
            this.F111checkBoxR2nd.Text = "2nd Cut";
            this.toolTip1.SetToolTip(this.F111checkBoxR2nd, "2nd Cat ↔ 3rd Cat\r\nの変換を選択します");
            this.F111checkBoxR2nd.UseVisualStyleBackColor = true;
            this.F111checkBoxR2nd.CheckedChanged += new System.EventHandler(this.F111checkBoxR2nd_CheckedChanged);
            // 
            // button46
            // 
            this.button46.Location = new System.Drawing.Point(128, 9);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(40, 20);
            this.button46.TabIndex = 46;
            this.button46.Text = "変換";
            this.toolTip1.SetToolTip(this.button46, "G41orG42～G40までの径補正間を\r\n逆戻りするプログラムに変換します。\r\n（ワイヤカットの2nd、3rd加工用）");
            this.button46.UseVisualStyleBackColor = true;
            this.button46.Click += new System.EventHandler(this.button46_Click);
            // 
            // F12checkBoxDrillCAM_MS
            // 
            this.F12checkBoxDrillCAM_MS.AutoSize = true;
            this.F12checkBoxDrillCAM_MS.Checked = true;
            this.F12checkBoxDrillCAM_MS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F12checkBoxDrillCAM_MS.ForeColor = System.Drawing.Color.OrangeRed;
            this.F12checkBoxDrillCAM_MS.Location = new System.Drawing.Point(200, 8);
            this.F12checkBoxDrillCAM_MS.Name = "F12checkBoxDrillCAM_MS";
            this.F12checkBoxDrillCAM_MS.Size = new System.Drawing.Size(87, 16);
            this.F12checkBoxDrillCAM_MS.TabIndex = 52;
            this.F12checkBoxDrillCAM_MS.Text = "MAIN＆SUB";
            this.toolTip1.SetToolTip(this.F12checkBoxDrillCAM_MS, "メインとサブを両方排出します");
            this.F12checkBoxDrillCAM_MS.UseVisualStyleBackColor = true;
            this.F12checkBoxDrillCAM_MS.CheckedChanged += new System.EventHandler(this.F12checkBoxDrillCAM_MS_CheckedChanged);
            // 
            // OCR
            // 
            this.OCR.Location = new System.Drawing.Point(235, 180);
            this.OCR.Name = "OCR";
            this.OCR.Size = new System.Drawing.Size(70, 20);
            this.OCR.TabIndex = 0;
            this.OCR.Text = "変換";
            this.toolTip1.SetToolTip(this.OCR, "文章を整理します。\r\n（左を右へ置換します）\r\n※NCには無関係");
            this.OCR.UseVisualStyleBackColor = true;
            this.OCR.Click += new System.EventHandler(this.OCR_Click);
            // 
            // F111checkBoxAcuteR
            // 
            this.F111checkBoxAcuteR.AutoSize = true;
            this.F111checkBoxAcuteR.Checked = true;
            this.F111checkBoxAcuteR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F111checkBoxAcuteR.Location = new System.Drawing.Point(96, 17);
            this.F111checkBoxAcuteR.Name = "F111checkBoxAcuteR";
            this.F111checkBoxAcuteR.Size = new System.Drawing.Size(143, 16);
            this.F111checkBoxAcuteR.TabIndex = 49;
            this.F111checkBoxAcuteR.Text = "鋭角の補正を円弧にする";
            this.toolTip1.SetToolTip(this.F111checkBoxAcuteR, "鋭角な動作の補正に円弧の動作を加えます\r\n（チェック無：直線の動作を加えます）");
            this.F111checkBoxAcuteR.UseVisualStyleBackColor = true;
            this.F111checkBoxAcuteR.CheckedChanged += new System.EventHandler(this.F111checkBoxAcuteR_CheckedChanged);
            // 
            // button47
            // 
            this.button47.Location = new System.Drawing.Point(68, 10);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(40, 19);
            this.button47.TabIndex = 39;
            this.button47.Text = "変換";
            this.toolTip1.SetToolTip(this.button47, "オークマ工作機（OSP)の\r\nC軸範囲0～360°(M15：正回転)に対応するために変換します。\r\n（0～-360°は360°から引いて正数にし、M16の逆回転方向をつけます。）");
            this.button47.UseVisualStyleBackColor = true;
            this.button47.Click += new System.EventHandler(this.button47_Click);
            // 
            // button48
            // 
            this.button48.Location = new System.Drawing.Point(69, 16);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(40, 20);
            this.button48.TabIndex = 0;
            this.button48.Text = "解析";
            this.toolTip1.SetToolTip(this.button48, "円弧の描画が出来ないNCプログラムの\r\n　　　　範囲が知りたいとき用の簡易解析\r\n※G01のABS/INCは考慮してますが、\r\nG02G03指令の円、円弧の大きさは無視しています\r\nので、NCプログラムの軌跡の範囲と異なります。");
            this.button48.UseVisualStyleBackColor = true;
            this.button48.Click += new System.EventHandler(this.button48_Click);
            // 
            // f1checkBox_ForO
            // 
            this.f1checkBox_ForO.AutoSize = true;
            this.f1checkBox_ForO.Checked = true;
            this.f1checkBox_ForO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.f1checkBox_ForO.Location = new System.Drawing.Point(6, 19);
            this.f1checkBox_ForO.Name = "f1checkBox_ForO";
            this.f1checkBox_ForO.Size = new System.Drawing.Size(63, 16);
            this.f1checkBox_ForO.TabIndex = 5;
            this.f1checkBox_ForO.Text = "FANUC";
            this.toolTip1.SetToolTip(this.f1checkBox_ForO, "FANUC : 1 = 0.001\r\nOSP : 1 = 1\r\n（チェック有＝FANUC）");
            this.f1checkBox_ForO.UseVisualStyleBackColor = true;
            // 
            // button49
            // 
            this.button49.Location = new System.Drawing.Point(33, 16);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(40, 20);
            this.button49.TabIndex = 0;
            this.button49.Text = "変換";
            this.toolTip1.SetToolTip(this.button49, "OSPのミーリング加工用\r\nG02G03のXYZは\r\nアンモーダルな表記に戻す");
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.button49_Click);
            // 
            // groupBox67
            // 
            this.groupBox67.Controls.Add(this.button49);
            this.groupBox67.Location = new System.Drawing.Point(174, 222);
            this.groupBox67.Name = "groupBox67";
            this.groupBox67.Size = new System.Drawing.Size(103, 40);
            this.groupBox67.TabIndex = 7;
            this.groupBox67.TabStop = false;
            this.groupBox67.Text = "G2G3アンモーダル";
            this.toolTip1.SetToolTip(this.groupBox67, "OSPのターニング用\r\nY軸（G138）中のG02G03は\r\nアンモーダル情報なので、XYZ\r\nを表記するように変換");
            // 
            // button50
            // 
            this.button50.Location = new System.Drawing.Point(6, 16);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(40, 20);
            this.button50.TabIndex = 8;
            this.button50.Text = "変換";
            this.toolTip1.SetToolTip(this.button50, "行最初にあるシーケンス番号を取る\r\nシーケンス番号の後にスペースが必要\r\n（らくらく対話排出プログラム用）");
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // F11buttonOtoF
            // 
            this.F11buttonOtoF.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F11buttonOtoF.ForeColor = System.Drawing.Color.OrangeRed;
            this.F11buttonOtoF.Location = new System.Drawing.Point(4, 14);
            this.F11buttonOtoF.Name = "F11buttonOtoF";
            this.F11buttonOtoF.Size = new System.Drawing.Size(80, 39);
            this.F11buttonOtoF.TabIndex = 63;
            this.F11buttonOtoF.Text = "座標値 変換\r\nダイアログ";
            this.toolTip1.SetToolTip(this.F11buttonOtoF, "OSPの座標計算や範囲加工、\r\nマクロプログラムなどを座標値に変換します");
            this.F11buttonOtoF.UseVisualStyleBackColor = true;
            this.F11buttonOtoF.Click += new System.EventHandler(this.F11buttonOtoF_Click);
            // 
            // buttonNotePad
            // 
            this.buttonNotePad.BackgroundImage = global::NCx2.Properties.Resources.NoteIcon1;
            this.buttonNotePad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonNotePad.Location = new System.Drawing.Point(2, 1);
            this.buttonNotePad.Name = "buttonNotePad";
            this.buttonNotePad.Size = new System.Drawing.Size(27, 27);
            this.buttonNotePad.TabIndex = 48;
            this.toolTip1.SetToolTip(this.buttonNotePad, "Windows NotePad\r\n　　を起動します");
            this.buttonNotePad.UseVisualStyleBackColor = true;
            this.buttonNotePad.Click += new System.EventHandler(this.buttonNotePad_Click);
            // 
            // F1t8pictureBox
            // 
            this.F1t8pictureBox.BackgroundImage = global::NCx2.Properties.Resources.F1t8fig;
            this.F1t8pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.F1t8pictureBox.Location = new System.Drawing.Point(189, 13);
            this.F1t8pictureBox.Name = "F1t8pictureBox";
            this.F1t8pictureBox.Size = new System.Drawing.Size(192, 128);
            this.F1t8pictureBox.TabIndex = 0;
            this.F1t8pictureBox.TabStop = false;
            this.toolTip1.SetToolTip(this.F1t8pictureBox, "穴加工の形状(円形または矩形）\r\n※コーナーRは0を入力すると省略します。\r\n※矩形の幅の半分と同じコーナーRの場合は、小判型や円形になります。\r\n※形状の関係は　加工形状　＞　アプローチ円　（ ＞　工具径 ）\r\n（矩形の幅　＞　コーナーR）");
            // 
            // F1t6pictureBox
            // 
            this.F1t6pictureBox.BackgroundImage = global::NCx2.Properties.Resources.F1t6fig;
            this.F1t6pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.F1t6pictureBox.Location = new System.Drawing.Point(172, 4);
            this.F1t6pictureBox.Name = "F1t6pictureBox";
            this.F1t6pictureBox.Size = new System.Drawing.Size(209, 169);
            this.F1t6pictureBox.TabIndex = 18;
            this.F1t6pictureBox.TabStop = false;
            this.toolTip1.SetToolTip(this.F1t6pictureBox, "加工形状（○と□）\r\n※コーナーRと繋ぎ目は0を入力すると省略します。\r\n※形状の幅/2とコーナーRが等しい場合は円弧形状で計算します。");
            // 
            // TextBox1
            // 
            this.TextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.TextBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox1.Location = new System.Drawing.Point(6, 45);
            this.TextBox1.MaxLength = 0;
            this.TextBox1.Multiline = true;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox1.Size = new System.Drawing.Size(220, 391);
            this.TextBox1.TabIndex = 50;
            this.toolTip1.SetToolTip(this.TextBox1, "変換前のNCプログラム、ＤＸＦデータを表示します。");
            this.TextBox1.TextChanged += new System.EventHandler(this.TextBox1_TextChanged);
            this.TextBox1.DoubleClick += new System.EventHandler(this.TextBox1_DoubleClick);
            this.TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyDown);
            this.TextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyUp);
            this.TextBox1.MouseEnter += new System.EventHandler(this.TextBox1_MouseEnter);
            this.TextBox1.MouseLeave += new System.EventHandler(this.TextBox1_MouseLeave);
            // 
            // TextBox2
            // 
            this.TextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBox2.ContextMenuStrip = this.contextMenuStrip2;
            this.TextBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox2.Location = new System.Drawing.Point(230, 45);
            this.TextBox2.MaxLength = 0;
            this.TextBox2.Multiline = true;
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox2.Size = new System.Drawing.Size(220, 391);
            this.TextBox2.TabIndex = 51;
            this.toolTip1.SetToolTip(this.TextBox2, "変換後のNCプログラム、ＤＸＦデータ");
            this.TextBox2.TextChanged += new System.EventHandler(this.TextBox2_TextChanged);
            this.TextBox2.DoubleClick += new System.EventHandler(this.TextBox2_DoubleClick);
            this.TextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyDown);
            this.TextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyUp);
            this.TextBox2.MouseEnter += new System.EventHandler(this.TextBox1_MouseEnter);
            this.TextBox2.MouseLeave += new System.EventHandler(this.TextBox1_MouseLeave);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aDataGridViewTextBoxColumn,
            this.bDataGridViewTextBoxColumn});
            this.dataGridView1.DataMember = "DataTable1";
            this.dataGridView1.DataSource = this.dataSet11;
            this.dataGridView1.Location = new System.Drawing.Point(3, 18);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(370, 196);
            this.dataGridView1.TabIndex = 11;
            this.toolTip1.SetToolTip(this.dataGridView1, "ワードごとの変換データ（A<-->B）");
            // 
            // aDataGridViewTextBoxColumn
            // 
            this.aDataGridViewTextBoxColumn.DataPropertyName = "A";
            this.aDataGridViewTextBoxColumn.HeaderText = "A";
            this.aDataGridViewTextBoxColumn.Name = "aDataGridViewTextBoxColumn";
            this.aDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.aDataGridViewTextBoxColumn.Width = 150;
            // 
            // bDataGridViewTextBoxColumn
            // 
            this.bDataGridViewTextBoxColumn.DataPropertyName = "B";
            this.bDataGridViewTextBoxColumn.HeaderText = "B";
            this.bDataGridViewTextBoxColumn.Name = "bDataGridViewTextBoxColumn";
            this.bDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.bDataGridViewTextBoxColumn.Width = 150;
            // 
            // dataSet11
            // 
            this.dataSet11.DataSetName = "DataSet1";
            this.dataSet11.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // checkBoxFirst147
            // 
            this.checkBoxFirst147.AutoSize = true;
            this.checkBoxFirst147.Location = new System.Drawing.Point(40, 107);
            this.checkBoxFirst147.Name = "checkBoxFirst147";
            this.checkBoxFirst147.Size = new System.Drawing.Size(139, 16);
            this.checkBoxFirst147.TabIndex = 12;
            this.checkBoxFirst147.Text = "特定の停止信号を無視\r\n";
            this.toolTip1.SetToolTip(this.checkBoxFirst147, "特定の停止信号を無視するか否か\r\n※とあるOSP旋盤用");
            this.checkBoxFirst147.UseVisualStyleBackColor = true;
            // 
            // SecondAbsCheckBox
            // 
            this.SecondAbsCheckBox.AutoSize = true;
            this.SecondAbsCheckBox.Checked = true;
            this.SecondAbsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SecondAbsCheckBox.Location = new System.Drawing.Point(12, 13);
            this.SecondAbsCheckBox.Name = "F111checkBoxR2ndABS";
            this.SecondAbsCheckBox.Size = new System.Drawing.Size(47, 16);
            this.SecondAbsCheckBox.TabIndex = 48;
            this.SecondAbsCheckBox.Text = "ABS";
            this.toolTip1.SetToolTip(this.SecondAbsCheckBox, "ABS ↔ INC\r\nの変換を選択します");
            this.SecondAbsCheckBox.UseVisualStyleBackColor = true;
            this.SecondAbsCheckBox.CheckedChanged += new System.EventHandler(this.F111checkBoxR2ndABS_CheckedChanged);
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.groupBox1);
            this.groupBox23.Controls.Add(this.label51);
            this.groupBox23.Controls.Add(this.textBoxZapp);
            this.groupBox23.Controls.Add(this.button21);
            this.groupBox23.Location = new System.Drawing.Point(187, 40);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(186, 79);
            this.groupBox23.TabIndex = 3;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Z基準高さ以下 速度制限 変換";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxZfeed);
            this.groupBox1.Controls.Add(this.textBoxXYfeed);
            this.groupBox1.Controls.Add(this.label217);
            this.groupBox1.Controls.Add(this.label52);
            this.groupBox1.Location = new System.Drawing.Point(63, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(119, 57);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "← 以下の送り速度";
            // 
            // label217
            // 
            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point(6, 18);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(60, 12);
            this.label217.TabIndex = 5;
            this.label217.Text = "XY方向： F";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(12, 38);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(54, 12);
            this.label52.TabIndex = 3;
            this.label52.Text = "Ｚ方向： F";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 17);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(56, 12);
            this.label51.TabIndex = 3;
            this.label51.Text = "Z基準高さ";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.button43);
            this.groupBox9.Controls.Add(this.F111textBoxGEN);
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Location = new System.Drawing.Point(3, 165);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(178, 40);
            this.groupBox9.TabIndex = 37;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "G02,G03→G01へ変換";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 12);
            this.label19.TabIndex = 36;
            this.label19.Text = "分割する弦の長さ";
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.ForeColor = System.Drawing.Color.Fuchsia;
            this.label136.Location = new System.Drawing.Point(11, 17);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(29, 12);
            this.label136.TabIndex = 51;
            this.label136.Text = "中心";
            this.label136.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label22);
            this.groupBox12.Controls.Add(this.button14);
            this.groupBox12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox12.Location = new System.Drawing.Point(281, 111);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(92, 37);
            this.groupBox12.TabIndex = 41;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "シーケンス番号";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 19);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 12);
            this.label22.TabIndex = 41;
            this.label22.Text = "削除";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label24);
            this.groupBox13.Controls.Add(this.label23);
            this.groupBox13.Controls.Add(this.checkBoxSF);
            this.groupBox13.Controls.Add(this.textBoxPlusALL);
            this.groupBox13.Controls.Add(this.comboBox3);
            this.groupBox13.Controls.Add(this.button15);
            this.groupBox13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox13.Location = new System.Drawing.Point(195, 150);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(178, 60);
            this.groupBox13.TabIndex = 42;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "オーバーライド（F、S）";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(4, 40);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 12);
            this.label24.TabIndex = 4;
            this.label24.Text = "送り、回転数";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 20);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "増分値";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage01);
            this.tabControl1.Controls.Add(this.tabPage02);
            this.tabControl1.Controls.Add(this.tabPage03);
            this.tabControl1.Controls.Add(this.tabPage04);
            this.tabControl1.Controls.Add(this.tabPage09);
            this.tabControl1.Controls.Add(this.tabPage08);
            this.tabControl1.Controls.Add(this.tabPage06);
            this.tabControl1.Controls.Add(this.tabPage07);
            this.tabControl1.Controls.Add(this.tabPage05);
            this.tabControl1.Location = new System.Drawing.Point(456, 141);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(392, 320);
            this.tabControl1.TabIndex = 44;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl1_Selecting);
            // 
            // tabPage01
            // 
            this.tabPage01.Controls.Add(this.tabControl3);
            this.tabPage01.Location = new System.Drawing.Point(4, 22);
            this.tabPage01.Name = "tabPage01";
            this.tabPage01.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage01.Size = new System.Drawing.Size(384, 294);
            this.tabPage01.TabIndex = 0;
            this.tabPage01.Text = "値換";
            this.tabPage01.ToolTipText = "NCプログラムの値の変換をします";
            this.tabPage01.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage011);
            this.tabControl3.Controls.Add(this.tabPage012);
            this.tabControl3.Controls.Add(this.tabPage013);
            this.tabControl3.Controls.Add(this.tabPage014);
            this.tabControl3.Controls.Add(this.tabPage015);
            this.tabControl3.Controls.Add(this.tabPage016);
            this.tabControl3.Controls.Add(this.tabPage017);
            this.tabControl3.Location = new System.Drawing.Point(0, 0);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.ShowToolTips = true;
            this.tabControl3.Size = new System.Drawing.Size(384, 294);
            this.tabControl3.TabIndex = 0;
            // 
            // tabPage011
            // 
            this.tabPage011.Controls.Add(this.groupBox63);
            this.tabPage011.Controls.Add(this.groupBox62);
            this.tabPage011.Controls.Add(this.groupBox_textBoxOffset);
            this.tabPage011.Controls.Add(this.groupBox23);
            this.tabPage011.Controls.Add(this.groupBox28);
            this.tabPage011.Controls.Add(this.groupBox4);
            this.tabPage011.Controls.Add(this.groupBox6);
            this.tabPage011.Controls.Add(this.groupBox9);
            this.tabPage011.Controls.Add(this.groupBox10);
            this.tabPage011.Controls.Add(this.groupBox11);
            this.tabPage011.Location = new System.Drawing.Point(4, 22);
            this.tabPage011.Name = "tabPage011";
            this.tabPage011.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage011.Size = new System.Drawing.Size(376, 268);
            this.tabPage011.TabIndex = 0;
            this.tabPage011.Text = "数値";
            this.tabPage011.ToolTipText = "NCプログラムの数値を変換します";
            this.tabPage011.UseVisualStyleBackColor = true;
            // 
            // groupBox63
            // 
            this.groupBox63.Controls.Add(this.F11buttonOtoF);
            this.groupBox63.ForeColor = System.Drawing.Color.OrangeRed;
            this.groupBox63.Location = new System.Drawing.Point(286, 210);
            this.groupBox63.Name = "groupBox63";
            this.groupBox63.Size = new System.Drawing.Size(87, 56);
            this.groupBox63.TabIndex = 49;
            this.groupBox63.TabStop = false;
            this.groupBox63.Text = "OSPプログラム";
            // 
            // groupBox62
            // 
            this.groupBox62.Controls.Add(this.groupBox61);
            this.groupBox62.Controls.Add(this.groupBox47);
            this.groupBox62.Location = new System.Drawing.Point(187, 121);
            this.groupBox62.Name = "groupBox62";
            this.groupBox62.Size = new System.Drawing.Size(186, 84);
            this.groupBox62.TabIndex = 48;
            this.groupBox62.TabStop = false;
            this.groupBox62.Text = "X-Y平面(G17)のみ考慮";
            // 
            // groupBox61
            // 
            this.groupBox61.Controls.Add(this.SecondAbsCheckBox);
            this.groupBox61.Controls.Add(this.F111checkBoxR2nd);
            this.groupBox61.Controls.Add(this.button46);
            this.groupBox61.Location = new System.Drawing.Point(6, 49);
            this.groupBox61.Name = "groupBox61";
            this.groupBox61.Size = new System.Drawing.Size(173, 32);
            this.groupBox61.TabIndex = 46;
            this.groupBox61.TabStop = false;
            this.groupBox61.Text = "逆戻り変換";
            // 
            // groupBox47
            // 
            this.groupBox47.Controls.Add(this.button35);
            this.groupBox47.Location = new System.Drawing.Point(6, 16);
            this.groupBox47.Name = "groupBox47";
            this.groupBox47.Size = new System.Drawing.Size(173, 32);
            this.groupBox47.TabIndex = 43;
            this.groupBox47.TabStop = false;
            this.groupBox47.Text = "R → I , J  変換";
            // 
            // groupBox_textBoxOffset
            // 
            this.groupBox_textBoxOffset.Controls.Add(this.F111checkBoxAcuteR);
            this.groupBox_textBoxOffset.Controls.Add(this.F111checkBox_ForO);
            this.groupBox_textBoxOffset.Controls.Add(this.textBoxOffset);
            this.groupBox_textBoxOffset.Controls.Add(this.textBoxNoseR_Num);
            this.groupBox_textBoxOffset.Controls.Add(this.checkBoxOffset);
            this.groupBox_textBoxOffset.Controls.Add(this.button38);
            this.groupBox_textBoxOffset.Controls.Add(this.label194);
            this.groupBox_textBoxOffset.Location = new System.Drawing.Point(2, 210);
            this.groupBox_textBoxOffset.Name = "groupBox_textBoxOffset";
            this.groupBox_textBoxOffset.Size = new System.Drawing.Size(281, 56);
            this.groupBox_textBoxOffset.TabIndex = 45;
            this.groupBox_textBoxOffset.TabStop = false;
            this.groupBox_textBoxOffset.Text = "径補正を座標変換（G41/G42～G40 → 座標値）";
            // 
            // label194
            // 
            this.label194.AutoSize = true;
            this.label194.Location = new System.Drawing.Point(118, 38);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(53, 12);
            this.label194.TabIndex = 45;
            this.label194.Text = "径補正量";
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.button26);
            this.groupBox28.Controls.Add(this.comboBoxABS);
            this.groupBox28.Controls.Add(this.label57);
            this.groupBox28.Location = new System.Drawing.Point(187, 4);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(186, 36);
            this.groupBox28.TabIndex = 10;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "ABS変換　G91→G90";
            // 
            // comboBoxABS
            // 
            this.comboBoxABS.FormattingEnabled = true;
            this.comboBoxABS.Location = new System.Drawing.Point(62, 12);
            this.comboBoxABS.MaxDropDownItems = 14;
            this.comboBoxABS.Items.AddRange(new object[] {
            "X", "Y", "Z", "XY", "XZ", "YZ", "XYZ", "X(U)", "Y(V)", "Z(W)", "XY(UV)", "XZ(UW)", "YZ(VW)", "XYZ(UVW)"});
            this.comboBoxABS.Name = "comboBoxABS";
            this.comboBoxABS.Size = new System.Drawing.Size(67, 20);
            this.comboBoxABS.TabIndex = 2;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 17);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(50, 12);
            this.label57.TabIndex = 1;
            this.label57.Text = "軸 (XYZ)";
            // 
            // tabPage012
            // 
            this.tabPage012.Controls.Add(this.groupBox65);
            this.tabPage012.Controls.Add(this.groupBox60);
            this.tabPage012.Controls.Add(this.groupBox33);
            this.tabPage012.Controls.Add(this.groupBox32);
            this.tabPage012.Controls.Add(this.groupBox31);
            this.tabPage012.Controls.Add(this.groupBox5);
            this.tabPage012.Controls.Add(this.groupBox8);
            this.tabPage012.Controls.Add(this.groupBox25);
            this.tabPage012.Controls.Add(this.groupBox7);
            this.tabPage012.Controls.Add(this.groupBox3);
            this.tabPage012.Location = new System.Drawing.Point(4, 22);
            this.tabPage012.Name = "tabPage012";
            this.tabPage012.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage012.Size = new System.Drawing.Size(376, 268);
            this.tabPage012.TabIndex = 1;
            this.tabPage012.Text = "旋盤系";
            this.tabPage012.ToolTipText = "NCフライス系のプログラムをNC旋盤・ターニング系へ変換します";
            this.tabPage012.UseVisualStyleBackColor = true;
            // 
            // groupBox65
            // 
            this.groupBox65.Controls.Add(this.button47);
            this.groupBox65.Controls.Add(this.label62);
            this.groupBox65.Location = new System.Drawing.Point(257, 53);
            this.groupBox65.Name = "groupBox65";
            this.groupBox65.Size = new System.Drawing.Size(112, 33);
            this.groupBox65.TabIndex = 44;
            this.groupBox65.TabStop = false;
            this.groupBox65.Text = "OSP系C軸";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 15);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(61, 12);
            this.label62.TabIndex = 36;
            this.label62.Text = "0 ～ 360°";
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.checkBox_G00G101);
            this.groupBox33.Controls.Add(this.button31);
            this.groupBox33.Controls.Add(this.label76);
            this.groupBox33.Controls.Add(this.textBox_G101F500);
            this.groupBox33.Location = new System.Drawing.Point(4, 131);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(178, 59);
            this.groupBox33.TabIndex = 42;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "OSP系 極座標 （創成加工用）";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(6, 19);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(123, 12);
            this.label76.TabIndex = 0;
            this.label76.Text = "中心からの距離、角度へ";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.label75);
            this.groupBox32.Controls.Add(this.label74);
            this.groupBox32.Controls.Add(this.label59);
            this.groupBox32.Controls.Add(this.textBoxDiameter2);
            this.groupBox32.Controls.Add(this.button29);
            this.groupBox32.Location = new System.Drawing.Point(192, 148);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(178, 70);
            this.groupBox32.TabIndex = 41;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "OSP系 円筒加工";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(11, 14);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(122, 12);
            this.label74.TabIndex = 37;
            this.label74.Text = "X → C360-360/(D*π)";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(17, 47);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(45, 12);
            this.label59.TabIndex = 37;
            this.label59.Text = "直径(D)";
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.label73);
            this.groupBox31.Controls.Add(this.button28);
            this.groupBox31.Location = new System.Drawing.Point(191, 222);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(178, 45);
            this.groupBox31.TabIndex = 38;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "OSP系 回転方向追加（C軸）";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(10, 16);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(88, 24);
            this.label73.TabIndex = 38;
            this.label73.Text = "C+ 移動 → M15\r\nC- 移動 → M16";
            // 
            // tabPage013
            // 
            this.tabPage013.Controls.Add(this.groupBox54);
            this.tabPage013.Controls.Add(this.groupBox27);
            this.tabPage013.Controls.Add(this.groupBoxGM2);
            this.tabPage013.Controls.Add(this.groupBox20);
            this.tabPage013.Controls.Add(this.groupBox26);
            this.tabPage013.Controls.Add(this.groupBox12);
            this.tabPage013.Controls.Add(this.groupBox22);
            this.tabPage013.Controls.Add(this.groupBox24);
            this.tabPage013.Controls.Add(this.groupBox2);
            this.tabPage013.Controls.Add(this.groupBox13);
            this.tabPage013.Location = new System.Drawing.Point(4, 22);
            this.tabPage013.Name = "tabPage013";
            this.tabPage013.Size = new System.Drawing.Size(376, 268);
            this.tabPage013.TabIndex = 2;
            this.tabPage013.Text = "整理";
            this.tabPage013.ToolTipText = "NCプログラムの形式を調整します";
            this.tabPage013.UseVisualStyleBackColor = true;
            // 
            // groupBox54
            // 
            this.groupBox54.Controls.Add(this.checkBoxFormatFANUC);
            this.groupBox54.Controls.Add(this.button39);
            this.groupBox54.Location = new System.Drawing.Point(3, 234);
            this.groupBox54.Name = "groupBox54";
            this.groupBox54.Size = new System.Drawing.Size(185, 31);
            this.groupBox54.TabIndex = 48;
            this.groupBox54.TabStop = false;
            this.groupBox54.Text = "並び整理";
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.label63);
            this.groupBox27.Controls.Add(this.label58);
            this.groupBox27.Controls.Add(this.button27);
            this.groupBox27.Location = new System.Drawing.Point(195, 61);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(178, 48);
            this.groupBox27.TabIndex = 47;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "全角→半角　変換";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(7, 32);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(121, 12);
            this.label63.TabIndex = 47;
            this.label63.Text = "全角アルファベットを対象";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(8, 16);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(53, 12);
            this.label58.TabIndex = 47;
            this.label58.Text = "全角記号";
            // 
            // groupBoxGM2
            // 
            this.groupBoxGM2.Controls.Add(this.checkBoxGM);
            this.groupBoxGM2.Controls.Add(this.button25);
            this.groupBoxGM2.Controls.Add(this.labelGM2);
            this.groupBoxGM2.Location = new System.Drawing.Point(3, 111);
            this.groupBoxGM2.Name = "groupBoxGM2";
            this.groupBoxGM2.Size = new System.Drawing.Size(186, 59);
            this.groupBoxGM2.TabIndex = 9;
            this.groupBoxGM2.TabStop = false;
            this.groupBoxGM2.Text = "G,Mコード　2桁変換";
            // 
            // checkBoxGM
            // 
            this.checkBoxGM.AutoSize = true;
            this.checkBoxGM.Checked = true;
            this.checkBoxGM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGM.Location = new System.Drawing.Point(9, 18);
            this.checkBoxGM.Name = "checkBoxGM";
            this.checkBoxGM.Size = new System.Drawing.Size(78, 16);
            this.checkBoxGM.TabIndex = 3;
            this.checkBoxGM.Text = "G1 → G01";
            this.checkBoxGM.UseVisualStyleBackColor = true;
            this.checkBoxGM.CheckedChanged += new System.EventHandler(this.checkBoxGM_CheckedChanged);
            // 
            // labelGM2
            // 
            this.labelGM2.AutoSize = true;
            this.labelGM2.Location = new System.Drawing.Point(25, 38);
            this.labelGM2.Name = "labelGM2";
            this.labelGM2.Size = new System.Drawing.Size(81, 12);
            this.labelGM2.TabIndex = 1;
            this.labelGM2.Text = "M1 → M01　等";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.checkBox_spaceChenge);
            this.groupBox20.Controls.Add(this.checkYn);
            this.groupBox20.Controls.Add(this.buttonYn);
            this.groupBox20.Location = new System.Drawing.Point(195, 6);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(178, 52);
            this.groupBox20.TabIndex = 45;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "無駄消し（改行＆スペース）";
            // 
            // checkBox_spaceChenge
            // 
            this.checkBox_spaceChenge.AutoSize = true;
            this.checkBox_spaceChenge.Checked = true;
            this.checkBox_spaceChenge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_spaceChenge.Location = new System.Drawing.Point(6, 34);
            this.checkBox_spaceChenge.Name = "checkBox_spaceChenge";
            this.checkBox_spaceChenge.Size = new System.Drawing.Size(120, 16);
            this.checkBox_spaceChenge.TabIndex = 45;
            this.checkBox_spaceChenge.Text = "半角スペースの除去";
            this.checkBox_spaceChenge.UseVisualStyleBackColor = true;
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.checkBoxDotH);
            this.groupBox26.Controls.Add(this.labelDOT);
            this.groupBox26.Controls.Add(this.checkBoxDOT1000);
            this.groupBox26.Controls.Add(this.button24);
            this.groupBox26.Controls.Add(this.checkBoxDOTP);
            this.groupBox26.Location = new System.Drawing.Point(3, 6);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(186, 103);
            this.groupBox26.TabIndex = 8;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "小数点変換";
            // 
            // labelDOT
            // 
            this.labelDOT.AutoSize = true;
            this.labelDOT.Location = new System.Drawing.Point(7, 80);
            this.labelDOT.Name = "labelDOT";
            this.labelDOT.Size = new System.Drawing.Size(159, 12);
            this.labelDOT.TabIndex = 1;
            this.labelDOT.Text = "例　10　→　10.　 ( 10. →　10. )";
            // 
            // checkBoxDOT1000
            // 
            this.checkBoxDOT1000.AutoSize = true;
            this.checkBoxDOT1000.Checked = true;
            this.checkBoxDOT1000.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDOT1000.Location = new System.Drawing.Point(6, 36);
            this.checkBoxDOT1000.Name = "checkBoxDOT1000";
            this.checkBoxDOT1000.Size = new System.Drawing.Size(111, 16);
            this.checkBoxDOT1000.TabIndex = 2;
            this.checkBoxDOT1000.Text = "そのまま . を付ける";
            this.checkBoxDOT1000.UseVisualStyleBackColor = true;
            this.checkBoxDOT1000.CheckedChanged += new System.EventHandler(this.checkBoxDOT1000_CheckedChanged);
            // 
            // checkBoxDOTP
            // 
            this.checkBoxDOTP.AutoSize = true;
            this.checkBoxDOTP.Checked = true;
            this.checkBoxDOTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDOTP.Location = new System.Drawing.Point(6, 17);
            this.checkBoxDOTP.Name = "checkBoxDOTP";
            this.checkBoxDOTP.Size = new System.Drawing.Size(118, 16);
            this.checkBoxDOTP.TabIndex = 0;
            this.checkBoxDOTP.Text = "小数点( . )を付ける";
            this.checkBoxDOTP.UseVisualStyleBackColor = true;
            this.checkBoxDOTP.CheckedChanged += new System.EventHandler(this.checkBoxDOTP_CheckedChanged);
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.button17);
            this.groupBox22.Controls.Add(this.label44);
            this.groupBox22.Location = new System.Drawing.Point(195, 111);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(83, 37);
            this.groupBox22.TabIndex = 46;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "モーダル情報";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(4, 18);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(29, 12);
            this.label44.TabIndex = 0;
            this.label44.Text = "省略";
            // 
            // tabPage014
            // 
            this.tabPage014.Controls.Add(this.F114checkBox);
            this.tabPage014.Controls.Add(this.label193);
            this.tabPage014.Controls.Add(this.label183);
            this.tabPage014.Controls.Add(this.label184);
            this.tabPage014.Controls.Add(this.label185);
            this.tabPage014.Controls.Add(this.label186);
            this.tabPage014.Controls.Add(this.label187);
            this.tabPage014.Controls.Add(this.label188);
            this.tabPage014.Controls.Add(this.label189);
            this.tabPage014.Controls.Add(this.label190);
            this.tabPage014.Controls.Add(this.label191);
            this.tabPage014.Controls.Add(this.label192);
            this.tabPage014.Controls.Add(this.label182);
            this.tabPage014.Controls.Add(this.label181);
            this.tabPage014.Controls.Add(this.label180);
            this.tabPage014.Controls.Add(this.label179);
            this.tabPage014.Controls.Add(this.label178);
            this.tabPage014.Controls.Add(this.label177);
            this.tabPage014.Controls.Add(this.label176);
            this.tabPage014.Controls.Add(this.label175);
            this.tabPage014.Controls.Add(this.label174);
            this.tabPage014.Controls.Add(this.label173);
            this.tabPage014.Controls.Add(this.label171);
            this.tabPage014.Controls.Add(this.label172);
            this.tabPage014.Controls.Add(this.F114textBoxPS19);
            this.tabPage014.Controls.Add(this.F114textBoxPS18);
            this.tabPage014.Controls.Add(this.F114textBoxPS17);
            this.tabPage014.Controls.Add(this.F114textBoxPS16);
            this.tabPage014.Controls.Add(this.F114textBoxPS15);
            this.tabPage014.Controls.Add(this.F114textBoxPS14);
            this.tabPage014.Controls.Add(this.F114textBoxPS13);
            this.tabPage014.Controls.Add(this.F114textBoxPS12);
            this.tabPage014.Controls.Add(this.F114textBoxPS11);
            this.tabPage014.Controls.Add(this.F114textBoxP19);
            this.tabPage014.Controls.Add(this.F114textBoxP18);
            this.tabPage014.Controls.Add(this.F114textBoxP17);
            this.tabPage014.Controls.Add(this.F114textBoxP16);
            this.tabPage014.Controls.Add(this.F114textBoxP15);
            this.tabPage014.Controls.Add(this.F114textBoxP14);
            this.tabPage014.Controls.Add(this.F114textBoxP13);
            this.tabPage014.Controls.Add(this.button37);
            this.tabPage014.Controls.Add(this.F114textBoxP12);
            this.tabPage014.Controls.Add(this.F114textBoxP11);
            this.tabPage014.Controls.Add(this.F114textBoxPS10);
            this.tabPage014.Controls.Add(this.F114textBoxPS09);
            this.tabPage014.Controls.Add(this.F114textBoxPS08);
            this.tabPage014.Controls.Add(this.F114textBoxPS07);
            this.tabPage014.Controls.Add(this.F114textBoxPS06);
            this.tabPage014.Controls.Add(this.F114textBoxPS05);
            this.tabPage014.Controls.Add(this.F114textBoxPS04);
            this.tabPage014.Controls.Add(this.F114textBoxPS03);
            this.tabPage014.Controls.Add(this.F114textBoxPS02);
            this.tabPage014.Controls.Add(this.F114textBoxPS01);
            this.tabPage014.Controls.Add(this.F114textBoxP10);
            this.tabPage014.Controls.Add(this.F114textBoxP09);
            this.tabPage014.Controls.Add(this.F114textBoxP08);
            this.tabPage014.Controls.Add(this.F114textBoxP07);
            this.tabPage014.Controls.Add(this.F114textBoxP06);
            this.tabPage014.Controls.Add(this.F114textBoxP05);
            this.tabPage014.Controls.Add(this.F114textBoxP04);
            this.tabPage014.Controls.Add(this.F114textBoxP03);
            this.tabPage014.Controls.Add(this.F114textBoxP02);
            this.tabPage014.Controls.Add(this.F114textBoxP01);
            this.tabPage014.Controls.Add(this.label170);
            this.tabPage014.Controls.Add(this.label169);
            this.tabPage014.Location = new System.Drawing.Point(4, 22);
            this.tabPage014.Name = "tabPage014";
            this.tabPage014.Size = new System.Drawing.Size(376, 268);
            this.tabPage014.TabIndex = 3;
            this.tabPage014.Text = "置換x19";
            this.tabPage014.ToolTipText = "指定した単語を順番に置換します";
            this.tabPage014.UseVisualStyleBackColor = true;
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Location = new System.Drawing.Point(279, 5);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(17, 12);
            this.label193.TabIndex = 47;
            this.label193.Text = "→";
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(94, 5);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(17, 12);
            this.label183.TabIndex = 46;
            this.label183.Text = "→";
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(187, 225);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(17, 12);
            this.label184.TabIndex = 37;
            this.label184.Text = "19";
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(187, 200);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(17, 12);
            this.label185.TabIndex = 38;
            this.label185.Text = "18";
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(187, 175);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(17, 12);
            this.label186.TabIndex = 39;
            this.label186.Text = "17";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(187, 150);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(17, 12);
            this.label187.TabIndex = 40;
            this.label187.Text = "16";
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(187, 125);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(17, 12);
            this.label188.TabIndex = 41;
            this.label188.Text = "15";
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Location = new System.Drawing.Point(187, 100);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(17, 12);
            this.label189.TabIndex = 42;
            this.label189.Text = "14";
            // 
            // label190
            // 
            this.label190.AutoSize = true;
            this.label190.Location = new System.Drawing.Point(187, 75);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(17, 12);
            this.label190.TabIndex = 43;
            this.label190.Text = "13";
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Location = new System.Drawing.Point(187, 50);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(17, 12);
            this.label191.TabIndex = 44;
            this.label191.Text = "12";
            // 
            // label192
            // 
            this.label192.AutoSize = true;
            this.label192.Location = new System.Drawing.Point(188, 25);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(17, 12);
            this.label192.TabIndex = 45;
            this.label192.Text = "11";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(2, 248);
            this.label182.Name = "label182";
        }
    }
}
