#pragma warning disable CA1007, SYSLIB1054, CA1416, CS0108, IDE0017, IDE0044, CA2101, CS0219, CS0612, CS0114, CS0108
#pragma warning disable IDE1006 // 命名スタイル
namespace WindowsFormsApplication1
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void InitializeComponentPart7()
		{
			this.label182.Size = new System.Drawing.Size(17, 12);
			this.label182.TabIndex = 35;
			this.label182.Text = "10";
			//
			// label181
			//
			this.label181.AutoSize = true;
			this.label181.Location = new System.Drawing.Point(2, 224);
			this.label181.Name = "label181";
			this.label181.Size = new System.Drawing.Size(17, 12);
			this.label181.TabIndex = 35;
			this.label181.Text = "09";
			//
			// label180
			//
			this.label180.AutoSize = true;
			this.label180.Location = new System.Drawing.Point(2, 199);
			this.label180.Name = "label180";
			this.label180.Size = new System.Drawing.Size(17, 12);
			this.label180.TabIndex = 35;
			this.label180.Text = "08";
			//
			// label179
			//
			this.label179.AutoSize = true;
			this.label179.Location = new System.Drawing.Point(2, 174);
			this.label179.Name = "label179";
			this.label179.Size = new System.Drawing.Size(17, 12);
			this.label179.TabIndex = 35;
			this.label179.Text = "07";
			//
			// label178
			//
			this.label178.AutoSize = true;
			this.label178.Location = new System.Drawing.Point(2, 149);
			this.label178.Name = "label178";
			this.label178.Size = new System.Drawing.Size(17, 12);
			this.label178.TabIndex = 35;
			this.label178.Text = "06";
			//
			// label177
			//
			this.label177.AutoSize = true;
			this.label177.Location = new System.Drawing.Point(2, 124);
			this.label177.Name = "label177";
			this.label177.Size = new System.Drawing.Size(17, 12);
			this.label177.TabIndex = 35;
			this.label177.Text = "05";
			//
			// label176
			//
			this.label176.AutoSize = true;
			this.label176.Location = new System.Drawing.Point(2, 99);
			this.label176.Name = "label176";
			this.label176.Size = new System.Drawing.Size(17, 12);
			this.label176.TabIndex = 35;
			this.label176.Text = "04";
			//
			// label175
			//
			this.label175.AutoSize = true;
			this.label175.Location = new System.Drawing.Point(2, 74);
			this.label175.Name = "label175";
			this.label175.Size = new System.Drawing.Size(17, 12);
			this.label175.TabIndex = 35;
			this.label175.Text = "03";
			//
			// label174
			//
			this.label174.AutoSize = true;
			this.label174.Location = new System.Drawing.Point(2, 49);
			this.label174.Name = "label174";
			this.label174.Size = new System.Drawing.Size(17, 12);
			this.label174.TabIndex = 35;
			this.label174.Text = "02";
			//
			// label173
			//
			this.label173.AutoSize = true;
			this.label173.Location = new System.Drawing.Point(3, 24);
			this.label173.Name = "label173";
			this.label173.Size = new System.Drawing.Size(17, 12);
			this.label173.TabIndex = 35;
			this.label173.Text = "01";

			//
			// label171
			//
			this.label171.AutoSize = true;
			this.label171.ForeColor = System.Drawing.Color.Blue;
			this.label171.Location = new System.Drawing.Point(309, 6);
			this.label171.Name = "label171";
			this.label171.Size = new System.Drawing.Size(41, 12);
			this.label171.TabIndex = 34;
			this.label171.Text = "置換後";
			//
			// label172
			//
			this.label172.AutoSize = true;
			this.label172.Location = new System.Drawing.Point(225, 6);
			this.label172.Name = "label172";
			this.label172.Size = new System.Drawing.Size(41, 12);
			this.label172.TabIndex = 33;
			this.label172.Text = "置換前";
			//
			// F114textBoxPS19
			//
			this.F114textBoxPS19.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS19.Location = new System.Drawing.Point(290, 221);
			this.F114textBoxPS19.Name = "F114textBoxPS19";
			this.F114textBoxPS19.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS19.TabIndex = 24;
			//
			// F114textBoxPS18
			//
			this.F114textBoxPS18.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS18.Location = new System.Drawing.Point(290, 196);
			this.F114textBoxPS18.Name = "F114textBoxPS18";
			this.F114textBoxPS18.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS18.TabIndex = 25;
			//
			// F114textBoxPS17
			//
			this.F114textBoxPS17.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS17.Location = new System.Drawing.Point(290, 171);
			this.F114textBoxPS17.Name = "F114textBoxPS17";
			this.F114textBoxPS17.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS17.TabIndex = 26;
			//
			// F114textBoxPS16
			//
			this.F114textBoxPS16.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS16.Location = new System.Drawing.Point(290, 146);
			this.F114textBoxPS16.Name = "F114textBoxPS16";
			this.F114textBoxPS16.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS16.TabIndex = 27;
			//
			// F114textBoxPS15
			//
			this.F114textBoxPS15.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS15.Location = new System.Drawing.Point(290, 121);
			this.F114textBoxPS15.Name = "F114textBoxPS15";
			this.F114textBoxPS15.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS15.TabIndex = 28;
			//
			// F114textBoxPS14
			//
			this.F114textBoxPS14.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS14.Location = new System.Drawing.Point(290, 96);
			this.F114textBoxPS14.Name = "F114textBoxPS14";
			this.F114textBoxPS14.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS14.TabIndex = 29;
			//
			// F114textBoxPS13
			//
			this.F114textBoxPS13.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS13.Location = new System.Drawing.Point(290, 71);
			this.F114textBoxPS13.Name = "F114textBoxPS13";
			this.F114textBoxPS13.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS13.TabIndex = 30;
			//
			// F114textBoxPS12
			//
			this.F114textBoxPS12.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS12.Location = new System.Drawing.Point(290, 46);
			this.F114textBoxPS12.Name = "F114textBoxPS12";
			this.F114textBoxPS12.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS12.TabIndex = 31;
			//
			// F114textBoxPS11
			//
			this.F114textBoxPS11.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS11.Location = new System.Drawing.Point(290, 21);
			this.F114textBoxPS11.Name = "F114textBoxPS11";
			this.F114textBoxPS11.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS11.TabIndex = 32;
			//
			// F114textBoxP19
			//
			this.F114textBoxP19.Location = new System.Drawing.Point(205, 221);
			this.F114textBoxP19.Name = "F114textBoxP19";
			this.F114textBoxP19.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP19.TabIndex = 22;
			//
			// F114textBoxP18
			//
			this.F114textBoxP18.Location = new System.Drawing.Point(205, 196);
			this.F114textBoxP18.Name = "F114textBoxP18";
			this.F114textBoxP18.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP18.TabIndex = 21;
			//
			// F114textBoxP17
			//
			this.F114textBoxP17.Location = new System.Drawing.Point(205, 171);
			this.F114textBoxP17.Name = "F114textBoxP17";
			this.F114textBoxP17.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP17.TabIndex = 20;
			//
			// F114textBoxP16
			//
			this.F114textBoxP16.Location = new System.Drawing.Point(205, 146);
			this.F114textBoxP16.Name = "F114textBoxP16";
			this.F114textBoxP16.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP16.TabIndex = 19;
			//
			// F114textBoxP15
			//
			this.F114textBoxP15.Location = new System.Drawing.Point(205, 121);
			this.F114textBoxP15.Name = "F114textBoxP15";
			this.F114textBoxP15.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP15.TabIndex = 18;
			//
			// F114textBoxP14
			//
			this.F114textBoxP14.Location = new System.Drawing.Point(205, 96);
			this.F114textBoxP14.Name = "F114textBoxP14";
			this.F114textBoxP14.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP14.TabIndex = 17;
			//
			// F114textBoxP13
			//
			this.F114textBoxP13.Location = new System.Drawing.Point(205, 71);
			this.F114textBoxP13.Name = "F114textBoxP13";
			this.F114textBoxP13.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP13.TabIndex = 16;
			//
			// F114textBoxP12
			//
			this.F114textBoxP12.Location = new System.Drawing.Point(205, 46);
			this.F114textBoxP12.Name = "F114textBoxP12";
			this.F114textBoxP12.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP12.TabIndex = 15;
			//
			// F114textBoxP11
			//
			this.F114textBoxP11.Location = new System.Drawing.Point(205, 21);
			this.F114textBoxP11.Name = "F114textBoxP11";
			this.F114textBoxP11.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP11.TabIndex = 23;
			//
			// F114textBoxPS10
			//
			this.F114textBoxPS10.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS10.Location = new System.Drawing.Point(104, 246);
			this.F114textBoxPS10.Name = "F114textBoxPS10";
			this.F114textBoxPS10.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS10.TabIndex = 4;
			//
			// F114textBoxPS09
			//
			this.F114textBoxPS09.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS09.Location = new System.Drawing.Point(104, 221);
			this.F114textBoxPS09.Name = "F114textBoxPS09";
			this.F114textBoxPS09.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS09.TabIndex = 5;
			//
			// F114textBoxPS08
			//
			this.F114textBoxPS08.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS08.Location = new System.Drawing.Point(104, 196);
			this.F114textBoxPS08.Name = "F114textBoxPS08";
			this.F114textBoxPS08.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS08.TabIndex = 6;
			//
			// F114textBoxPS07
			//
			this.F114textBoxPS07.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS07.Location = new System.Drawing.Point(104, 171);
			this.F114textBoxPS07.Name = "F114textBoxPS07";
			this.F114textBoxPS07.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS07.TabIndex = 7;
			//
			// F114textBoxPS06
			//
			this.F114textBoxPS06.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS06.Location = new System.Drawing.Point(104, 146);
			this.F114textBoxPS06.Name = "F114textBoxPS06";
			this.F114textBoxPS06.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS06.TabIndex = 8;
			//
			// F114textBoxPS05
			//
			this.F114textBoxPS05.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS05.Location = new System.Drawing.Point(104, 121);
			this.F114textBoxPS05.Name = "F114textBoxPS05";
			this.F114textBoxPS05.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS05.TabIndex = 9;
			//
			// F114textBoxPS04
			//
			this.F114textBoxPS04.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS04.Location = new System.Drawing.Point(104, 96);
			this.F114textBoxPS04.Name = "F114textBoxPS04";
			this.F114textBoxPS04.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS04.TabIndex = 10;
			//
			// F114textBoxPS03
			//
			this.F114textBoxPS03.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS03.Location = new System.Drawing.Point(104, 71);
			this.F114textBoxPS03.Name = "F114textBoxPS03";
			this.F114textBoxPS03.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS03.TabIndex = 11;
			//
			// F114textBoxPS02
			//
			this.F114textBoxPS02.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS02.Location = new System.Drawing.Point(104, 46);
			this.F114textBoxPS02.Name = "F114textBoxPS02";
			this.F114textBoxPS02.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS02.TabIndex = 12;
			//
			// F114textBoxPS01
			//
			this.F114textBoxPS01.ForeColor = System.Drawing.Color.Blue;
			this.F114textBoxPS01.Location = new System.Drawing.Point(104, 21);
			this.F114textBoxPS01.Name = "F114textBoxPS01";
			this.F114textBoxPS01.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxPS01.TabIndex = 13;
			//
			// F114textBoxP10
			//
			this.F114textBoxP10.Location = new System.Drawing.Point(20, 246);
			this.F114textBoxP10.Name = "F114textBoxP10";
			this.F114textBoxP10.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP10.TabIndex = 3;
			//
			// F114textBoxP09
			//
			this.F114textBoxP09.Location = new System.Drawing.Point(20, 221);
			this.F114textBoxP09.Name = "F114textBoxP09";
			this.F114textBoxP09.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP09.TabIndex = 3;
			//
			// F114textBoxP08
			//
			this.F114textBoxP08.Location = new System.Drawing.Point(20, 196);
			this.F114textBoxP08.Name = "F114textBoxP08";
			this.F114textBoxP08.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP08.TabIndex = 3;
			//
			// F114textBoxP07
			//
			this.F114textBoxP07.Location = new System.Drawing.Point(20, 171);
			this.F114textBoxP07.Name = "F114textBoxP07";
			this.F114textBoxP07.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP07.TabIndex = 3;
			//
			// F114textBoxP06
			//
			this.F114textBoxP06.Location = new System.Drawing.Point(20, 146);
			this.F114textBoxP06.Name = "F114textBoxP06";
			this.F114textBoxP06.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP06.TabIndex = 3;
			//
			// F114textBoxP05
			//
			this.F114textBoxP05.Location = new System.Drawing.Point(20, 121);
			this.F114textBoxP05.Name = "F114textBoxP05";
			this.F114textBoxP05.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP05.TabIndex = 3;
			//
			// F114textBoxP04
			//
			this.F114textBoxP04.Location = new System.Drawing.Point(20, 96);
			this.F114textBoxP04.Name = "F114textBoxP04";
			this.F114textBoxP04.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP04.TabIndex = 3;
			//
			// F114textBoxP03
			//
			this.F114textBoxP03.Location = new System.Drawing.Point(20, 71);
			this.F114textBoxP03.Name = "F114textBoxP03";
			this.F114textBoxP03.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP03.TabIndex = 3;
			//
			// F114textBoxP02
			//
			this.F114textBoxP02.Location = new System.Drawing.Point(20, 46);
			this.F114textBoxP02.Name = "F114textBoxP02";
			this.F114textBoxP02.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP02.TabIndex = 3;
			//
			// F114textBoxP01
			//
			this.F114textBoxP01.Location = new System.Drawing.Point(20, 21);
			this.F114textBoxP01.Name = "F114textBoxP01";
			this.F114textBoxP01.Size = new System.Drawing.Size(79, 19);
			this.F114textBoxP01.TabIndex = 3;

			//
			// label170
			//
			this.label170.AutoSize = true;
			this.label170.ForeColor = System.Drawing.Color.Blue;
			this.label170.Location = new System.Drawing.Point(122, 5);
			this.label170.Name = "label170";
			this.label170.Size = new System.Drawing.Size(41, 12);
			this.label170.TabIndex = 1;
			this.label170.Text = "置換後";
			//
			// label169
			//
			this.label169.AutoSize = true;
			this.label169.Location = new System.Drawing.Point(39, 5);
			this.label169.Name = "label169";
			this.label169.Size = new System.Drawing.Size(41, 12);
			this.label169.TabIndex = 0;
			this.label169.Text = "置換前";
			//
			// tabPage015
			//
			this.tabPage015.Controls.Add(this.button45);
			this.tabPage015.Controls.Add(this.F115textBoxOffset3);
			this.tabPage015.Controls.Add(this.F115checkBoxOffset);
			this.tabPage015.Controls.Add(this.F115textBoxPRz);
			this.tabPage015.Controls.Add(this.F115checkBoxCopySEcomm);
			this.tabPage015.Controls.Add(this.label209);
			this.tabPage015.Controls.Add(this.F115textBoxCopyNum);
			this.tabPage015.Controls.Add(this.F115checkBoxCopy);
			this.tabPage015.Controls.Add(this.groupBox56);
			this.tabPage015.Controls.Add(this.groupBox55);
			this.tabPage015.Controls.Add(this.F115checkBoxPSxyz);
			this.tabPage015.Controls.Add(this.F115textBoxPRy);
			this.tabPage015.Controls.Add(this.F115textBoxPRx);
			this.tabPage015.Controls.Add(this.F115textBoxPSz);
			this.tabPage015.Controls.Add(this.F115textBoxPSy);
			this.tabPage015.Controls.Add(this.F115textBoxPSx);
			this.tabPage015.Controls.Add(this.label204);
			this.tabPage015.Controls.Add(this.label203);
			this.tabPage015.Controls.Add(this.label202);
			this.tabPage015.Controls.Add(this.label201);
			this.tabPage015.Controls.Add(this.F115textBoxPMz);
			this.tabPage015.Controls.Add(this.F115textBoxPBz);
			this.tabPage015.Controls.Add(this.F115textBoxPMy);
			this.tabPage015.Controls.Add(this.F115textBoxPBy);
			this.tabPage015.Controls.Add(this.F115textBoxPMx);
			this.tabPage015.Controls.Add(this.F115textBoxPBx);
			this.tabPage015.Controls.Add(this.button42);
			this.tabPage015.Controls.Add(this.F115checkBoxPSG0203toG01);
			this.tabPage015.Controls.Add(this.label207);
			this.tabPage015.Controls.Add(this.label206);
			this.tabPage015.Controls.Add(this.label205);
			this.tabPage015.Controls.Add(this.F105pictureBox);
			this.tabPage015.Location = new System.Drawing.Point(4, 22);
			this.tabPage015.Name = "tabPage015";
			this.tabPage015.Size = new System.Drawing.Size(376, 268);
			this.tabPage015.TabIndex = 4;
			this.tabPage015.Text = "複写";
			this.tabPage015.ToolTipText = "NCプログラムを移動、拡大-縮小、回転、複写変換します";
			this.tabPage015.UseVisualStyleBackColor = true;
			//
			// label209
			//
			this.label209.AutoSize = true;
			this.label209.ForeColor = System.Drawing.Color.OrangeRed;
			this.label209.Location = new System.Drawing.Point(212, 193);
			this.label209.Name = "label209";
			this.label209.Size = new System.Drawing.Size(45, 12);
			this.label209.TabIndex = 52;
			this.label209.Text = "－ 回数";
			this.label209.Visible = false;
			//
			// groupBox56
			//
			this.groupBox56.Controls.Add(this.F115textBoxGEN);
			this.groupBox56.Controls.Add(this.label208);
			this.groupBox56.ForeColor = System.Drawing.Color.Gray;
			this.groupBox56.Location = new System.Drawing.Point(140, 212);
			this.groupBox56.Name = "groupBox56";
			this.groupBox56.Size = new System.Drawing.Size(160, 36);
			this.groupBox56.TabIndex = 47;
			this.groupBox56.TabStop = false;
			this.groupBox56.Text = "G02,G03→G01で近似します";
			//
			// label208
			//
			this.label208.AutoSize = true;
			this.label208.ForeColor = System.Drawing.Color.Gray;
			this.label208.Location = new System.Drawing.Point(7, 16);
			this.label208.Name = "label208";
			this.label208.Size = new System.Drawing.Size(100, 12);
			this.label208.TabIndex = 49;
			this.label208.Text = "分割する弦の長さ ：";
			//
			// groupBox55
			//
			this.groupBox55.Controls.Add(this.F115radioButtonG19);
			this.groupBox55.Controls.Add(this.F115radioButton3D);
			this.groupBox55.Controls.Add(this.F115radioButtonG18);
			this.groupBox55.Controls.Add(this.F115radioButtonG17);
			this.groupBox55.Location = new System.Drawing.Point(8, 101);
			this.groupBox55.Name = "groupBox55";
			this.groupBox55.Size = new System.Drawing.Size(62, 85);
			this.groupBox55.TabIndex = 44;
			this.groupBox55.TabStop = false;
			this.groupBox55.Text = "平面";
			//
			// label204
			//
			this.label204.AutoSize = true;
			this.label204.ForeColor = System.Drawing.Color.Magenta;
			this.label204.Location = new System.Drawing.Point(75, 172);
			this.label204.Name = "label204";
			this.label204.Size = new System.Drawing.Size(57, 12);
			this.label204.TabIndex = 32;
			this.label204.Text = "回転量(R)";
			//
			// label203
			//
			this.label203.AutoSize = true;
			this.label203.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
			this.label203.Location = new System.Drawing.Point(75, 152);
			this.label203.Name = "label203";
			this.label203.Size = new System.Drawing.Size(56, 12);
			this.label203.TabIndex = 32;
			this.label203.Text = "倍率量(S)";
			//
			// label202
			//
			this.label202.AutoSize = true;
			this.label202.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.label202.Location = new System.Drawing.Point(75, 132);
			this.label202.Name = "label202";
			this.label202.Size = new System.Drawing.Size(58, 12);
			this.label202.TabIndex = 32;
			this.label202.Text = "移動量(M)";
			//
			// label201
			//
			this.label201.AutoSize = true;
			this.label201.ForeColor = System.Drawing.Color.BlueViolet;
			this.label201.Location = new System.Drawing.Point(72, 105);
			this.label201.Name = "label201";
			this.label201.Size = new System.Drawing.Size(65, 24);
			this.label201.TabIndex = 32;
			this.label201.Text = "回転基準点\r\n　　(BP)";
			//
			// label207
			//
			this.label207.AutoSize = true;
			this.label207.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label207.ForeColor = System.Drawing.Color.Crimson;
			this.label207.Location = new System.Drawing.Point(276, 93);
			this.label207.Name = "label207";
			this.label207.Size = new System.Drawing.Size(15, 15);
			this.label207.TabIndex = 41;
			this.label207.Text = "Z";
			//
			// label206
			//
			this.label206.AutoSize = true;
			this.label206.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label206.ForeColor = System.Drawing.Color.Olive;
			this.label206.Location = new System.Drawing.Point(218, 93);
			this.label206.Name = "label206";
			this.label206.Size = new System.Drawing.Size(15, 15);
			this.label206.TabIndex = 40;
			this.label206.Text = "Y";
			//
			// label205
			//
			this.label205.AutoSize = true;
			this.label205.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label205.ForeColor = System.Drawing.Color.Navy;
			this.label205.Location = new System.Drawing.Point(160, 93);
			this.label205.Name = "label205";
			this.label205.Size = new System.Drawing.Size(15, 15);
			this.label205.TabIndex = 39;
			this.label205.Text = "X";
			//
			// F105pictureBox
			//
			this.F105pictureBox.BackgroundImage = NCx2.Properties.Resources.F1t105fig;
			this.F105pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.F105pictureBox.Location = new System.Drawing.Point(1, 3);
			this.F105pictureBox.Name = "F105pictureBox";
			this.F105pictureBox.Size = new System.Drawing.Size(384, 90);
			this.F105pictureBox.TabIndex = 45;
			this.F105pictureBox.TabStop = false;
			//
			// tabPage016
			//
			this.tabPage016.Controls.Add(this.F116checkBoxCopySEcomm);
			this.tabPage016.Controls.Add(this.groupBox59);
			this.tabPage016.Controls.Add(this.F116checkBoxCopy);
			this.tabPage016.Controls.Add(this.F116checkBoxAxisType);
			this.tabPage016.Controls.Add(this.groupBox58);
			this.tabPage016.Controls.Add(this.groupBox57);
			this.tabPage016.Controls.Add(this.button44);
			this.tabPage016.Controls.Add(this.F106pictureBox);
			this.tabPage016.Location = new System.Drawing.Point(4, 22);
			this.tabPage016.Name = "tabPage016";
			this.tabPage016.Size = new System.Drawing.Size(376, 268);
			this.tabPage016.TabIndex = 5;
			this.tabPage016.Text = "対称";
			this.tabPage016.ToolTipText = "NCプログラムを軸対称に変換します";
			this.tabPage016.UseVisualStyleBackColor = true;
			//
			// F106pictureBox
			//
			this.F106pictureBox.BackgroundImage = NCx2.Properties.Resources.F1t106fig;
			this.F106pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.F106pictureBox.Location = new System.Drawing.Point(1, 3);
			this.F106pictureBox.Name = "F106pictureBox";
			this.F106pictureBox.Size = new System.Drawing.Size(374, 117);
			this.F106pictureBox.TabIndex = 37;
			this.F106pictureBox.TabStop = false;

			//
			// tabPage017
			//
			this.tabPage017.Controls.Add(this.groupBox68);
			this.tabPage017.Controls.Add(this.groupBox67);
			this.tabPage017.Controls.Add(this.groupBox66);
			this.tabPage017.Controls.Add(this.groupBox64);
			this.tabPage017.Location = new System.Drawing.Point(4, 22);
			this.tabPage017.Name = "tabPage017";
			this.tabPage017.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage017.Size = new System.Drawing.Size(376, 268);
			this.tabPage017.TabIndex = 6;
			this.tabPage017.Text = "他";
			this.tabPage017.UseVisualStyleBackColor = true;

			//
			// groupBox68
			//
			this.groupBox68.Controls.Add(this.button50);
			this.groupBox68.Location = new System.Drawing.Point(286, 221);
			this.groupBox68.Name = "groupBox68";
			this.groupBox68.Size = new System.Drawing.Size(53, 41);
			this.groupBox68.TabIndex = 9;
			this.groupBox68.TabStop = false;
			this.groupBox68.Text = "N消";

			//
			// groupBox66
			//
			this.groupBox66.Controls.Add(this.f1checkBox_ForO);
			this.groupBox66.Controls.Add(this.button48);
			this.groupBox66.Location = new System.Drawing.Point(48, 222);
			this.groupBox66.Name = "groupBox66";
			this.groupBox66.Size = new System.Drawing.Size(117, 40);
			this.groupBox66.TabIndex = 6;
			this.groupBox66.TabStop = false;
			this.groupBox66.Text = "XYZ範囲(簡易版)";

			//
			// groupBox64
			//
			this.groupBox64.Controls.Add(this.label225);
			this.groupBox64.Controls.Add(this.label224);
			this.groupBox64.Controls.Add(this.F117textBoxT2);
			this.groupBox64.Controls.Add(this.F117textBoxN2);
			this.groupBox64.Controls.Add(this.label229);
			this.groupBox64.Controls.Add(this.label228);
			this.groupBox64.Controls.Add(this.label227);
			this.groupBox64.Controls.Add(this.label226);
			this.groupBox64.Controls.Add(this.label223);
			this.groupBox64.Controls.Add(this.label222);
			this.groupBox64.Controls.Add(this.F117textBoxOtherafterF);
			this.groupBox64.Controls.Add(this.F117textBoxOtherafterE);
			this.groupBox64.Controls.Add(this.F117textBoxOtherafterD);
			this.groupBox64.Controls.Add(this.F117textBoxOtherafterC);
			this.groupBox64.Controls.Add(this.F117textBoxOtherafterB);
			this.groupBox64.Controls.Add(this.F117textBoxOtherafterA);
			this.groupBox64.Controls.Add(this.F117textBoxOtherbeforeF);
			this.groupBox64.Controls.Add(this.F117textBoxOtherbeforeE);
			this.groupBox64.Controls.Add(this.F117textBoxOtherbeforeD);
			this.groupBox64.Controls.Add(this.F117textBoxOtherbeforeC);
			this.groupBox64.Controls.Add(this.F117textBoxOtherbeforeB);
			this.groupBox64.Controls.Add(this.F117textBoxOtherbeforeA);
			this.groupBox64.Controls.Add(this.label221);
			this.groupBox64.Controls.Add(this.label219);
			this.groupBox64.Controls.Add(this.label67);
			this.groupBox64.Controls.Add(this.label218);
			this.groupBox64.Controls.Add(this.OCR);
			this.groupBox64.Controls.Add(this.label220);
			this.groupBox64.Controls.Add(this.label216);
			this.groupBox64.Controls.Add(this.F117checkBoxN);
			this.groupBox64.Controls.Add(this.F117checkBoxT);
			this.groupBox64.Controls.Add(this.F117textBoxT);
			this.groupBox64.Controls.Add(this.F117textBoxN);
			this.groupBox64.Controls.Add(this.F117textBoxSafter);
			this.groupBox64.Controls.Add(this.F117textBoxENDafter);
			this.groupBox64.Controls.Add(this.F117textBoxSTOPbeforeA);
			this.groupBox64.Controls.Add(this.F117textBoxENDbeforeB);
			this.groupBox64.Controls.Add(this.F117textBoxSTOPbeforeB);
			this.groupBox64.Controls.Add(this.F117textBoxSbefore);
			this.groupBox64.Controls.Add(this.F117textBoxENDbeforeA);
			this.groupBox64.Controls.Add(this.F117textBoxSTOPafter);
			this.groupBox64.Location = new System.Drawing.Point(6, 6);
			this.groupBox64.Name = "groupBox64";
			this.groupBox64.Size = new System.Drawing.Size(364, 203);
			this.groupBox64.TabIndex = 4;
			this.groupBox64.TabStop = false;
			this.groupBox64.Text = "文章整理";

			this.label225.AutoSize = true;
			this.label225.Location = new System.Drawing.Point(99, 182);
			this.label225.Name = "label225";
			this.label225.Size = new System.Drawing.Size(38, 12);
			this.label225.TabIndex = 11;
			this.label225.Text = "→ タブ";

			this.label224.AutoSize = true;
			this.label224.Location = new System.Drawing.Point(99, 162);
			this.label224.Name = "label224";
			this.label224.Size = new System.Drawing.Size(45, 12);
			this.label224.TabIndex = 10;
			this.label224.Text = "→ 改行";

			this.F117textBoxT2.Location = new System.Drawing.Point(23, 179);
			this.F117textBoxT2.Name = "F117textBoxT2";
			this.F117textBoxT2.Size = new System.Drawing.Size(70, 19);
			this.F117textBoxT2.TabIndex = 8;
			this.F117textBoxT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxN2.Location = new System.Drawing.Point(23, 159);
			this.F117textBoxN2.Name = "F117textBoxN2";
			this.F117textBoxN2.Size = new System.Drawing.Size(70, 19);
			this.F117textBoxN2.TabIndex = 9;
			this.F117textBoxN2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.label229.AutoSize = true;
			this.label229.Location = new System.Drawing.Point(263, 160);
			this.label229.Name = "label229";
			this.label229.Size = new System.Drawing.Size(17, 12);
			this.label229.TabIndex = 7;
			this.label229.Text = "→";

			this.label228.AutoSize = true;
			this.label228.Location = new System.Drawing.Point(263, 140);
			this.label228.Name = "label228";
			this.label228.Size = new System.Drawing.Size(17, 12);
			this.label228.TabIndex = 7;
			this.label228.Text = "→";

			this.label227.AutoSize = true;
			this.label227.Location = new System.Drawing.Point(263, 120);
			this.label227.Name = "label227";
			this.label227.Size = new System.Drawing.Size(17, 12);
			this.label227.TabIndex = 7;
			this.label227.Text = "→";

			this.label226.AutoSize = true;
			this.label226.Location = new System.Drawing.Point(263, 100);
			this.label226.Name = "label226";
			this.label226.Size = new System.Drawing.Size(17, 12);
			this.label226.TabIndex = 7;
			this.label226.Text = "→";

			this.label223.AutoSize = true;
			this.label223.Location = new System.Drawing.Point(263, 80);
			this.label223.Name = "label223";
			this.label223.Size = new System.Drawing.Size(17, 12);
			this.label223.TabIndex = 7;
			this.label223.Text = "→";

			this.label222.AutoSize = true;
			this.label222.Location = new System.Drawing.Point(263, 60);
			this.label222.Name = "label222";
			this.label222.Size = new System.Drawing.Size(17, 12);
			this.label222.TabIndex = 7;
			this.label222.Text = "→";

			this.F117textBoxOtherafterF.Location = new System.Drawing.Point(285, 157);
			this.F117textBoxOtherafterF.Name = "F117textBoxOtherafterF";
			this.F117textBoxOtherafterF.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherafterF.TabIndex = 5;
			this.F117textBoxOtherafterF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherafterE.Location = new System.Drawing.Point(285, 137);
			this.F117textBoxOtherafterE.Name = "F117textBoxOtherafterE";
			this.F117textBoxOtherafterE.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherafterE.TabIndex = 5;
			this.F117textBoxOtherafterE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherafterD.Location = new System.Drawing.Point(285, 117);
			this.F117textBoxOtherafterD.Name = "F117textBoxOtherafterD";
			this.F117textBoxOtherafterD.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherafterD.TabIndex = 5;
			this.F117textBoxOtherafterD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherafterC.Location = new System.Drawing.Point(285, 97);
			this.F117textBoxOtherafterC.Name = "F117textBoxOtherafterC";
			this.F117textBoxOtherafterC.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherafterC.TabIndex = 5;
			this.F117textBoxOtherafterC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherafterB.Location = new System.Drawing.Point(285, 77);
			this.F117textBoxOtherafterB.Name = "F117textBoxOtherafterB";
			this.F117textBoxOtherafterB.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherafterB.TabIndex = 5;
			this.F117textBoxOtherafterB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherafterA.Location = new System.Drawing.Point(285, 57);
			this.F117textBoxOtherafterA.Name = "F117textBoxOtherafterA";
			this.F117textBoxOtherafterA.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherafterA.TabIndex = 5;
			this.F117textBoxOtherafterA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherbeforeF.Location = new System.Drawing.Point(198, 157);
			this.F117textBoxOtherbeforeF.Name = "F117textBoxOtherbeforeF";
			this.F117textBoxOtherbeforeF.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherbeforeF.TabIndex = 6;
			this.F117textBoxOtherbeforeF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherbeforeE.Location = new System.Drawing.Point(198, 137);
			this.F117textBoxOtherbeforeE.Name = "F117textBoxOtherbeforeE";
			this.F117textBoxOtherbeforeE.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherbeforeE.TabIndex = 6;
			this.F117textBoxOtherbeforeE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherbeforeD.Location = new System.Drawing.Point(198, 117);
			this.F117textBoxOtherbeforeD.Name = "F117textBoxOtherbeforeD";
			this.F117textBoxOtherbeforeD.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherbeforeD.TabIndex = 6;
			this.F117textBoxOtherbeforeD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherbeforeC.Location = new System.Drawing.Point(198, 97);
			this.F117textBoxOtherbeforeC.Name = "F117textBoxOtherbeforeC";
			this.F117textBoxOtherbeforeC.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherbeforeC.TabIndex = 6;
			this.F117textBoxOtherbeforeC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherbeforeB.Location = new System.Drawing.Point(198, 77);
			this.F117textBoxOtherbeforeB.Name = "F117textBoxOtherbeforeB";
			this.F117textBoxOtherbeforeB.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherbeforeB.TabIndex = 6;
			this.F117textBoxOtherbeforeB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxOtherbeforeA.Location = new System.Drawing.Point(198, 57);
			this.F117textBoxOtherbeforeA.Name = "F117textBoxOtherbeforeA";
			this.F117textBoxOtherbeforeA.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxOtherbeforeA.TabIndex = 6;
			this.F117textBoxOtherbeforeA.Text = " ";
			this.F117textBoxOtherbeforeA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.label221.AutoSize = true;
			this.label221.Location = new System.Drawing.Point(209, 44);
			this.label221.Name = "label221";
			this.label221.Size = new System.Drawing.Size(36, 12);
			this.label221.TabIndex = 4;
			this.label221.Text = "その他";

			this.label219.AutoSize = true;
			this.label219.Location = new System.Drawing.Point(209, 10);
			this.label219.Name = "label219";
			this.label219.Size = new System.Drawing.Size(79, 12);
			this.label219.TabIndex = 4;
			this.label219.Text = "空白（スペース）";

			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(15, 14);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(41, 12);
			this.label67.TabIndex = 3;
			this.label67.Text = "句読点";

			this.label218.AutoSize = true;
			this.label218.Location = new System.Drawing.Point(71, 86);
			this.label218.Name = "label218";
			this.label218.Size = new System.Drawing.Size(17, 12);
			this.label218.TabIndex = 3;
			this.label218.Text = "→";

			this.label220.AutoSize = true;
			this.label220.Location = new System.Drawing.Point(262, 26);
			this.label220.Name = "label220";
			this.label220.Size = new System.Drawing.Size(17, 12);
			this.label220.TabIndex = 3;
			this.label220.Text = "→";

			this.label216.AutoSize = true;
			this.label216.Location = new System.Drawing.Point(71, 43);
			this.label216.Name = "label216";
			this.label216.Size = new System.Drawing.Size(17, 12);
			this.label216.TabIndex = 3;
			this.label216.Text = "→";

			this.F117checkBoxN.AutoSize = true;
			this.F117checkBoxN.Location = new System.Drawing.Point(23, 119);
			this.F117checkBoxN.Name = "F117checkBoxN";
			this.F117checkBoxN.Size = new System.Drawing.Size(64, 16);
			this.F117checkBoxN.TabIndex = 1;
			this.F117checkBoxN.Text = "改行 →";
			this.F117checkBoxN.UseVisualStyleBackColor = true;

			this.F117checkBoxT.AutoSize = true;
			this.F117checkBoxT.Location = new System.Drawing.Point(23, 139);
			this.F117checkBoxT.Name = "F117checkBoxT";
			this.F117checkBoxT.Size = new System.Drawing.Size(57, 16);
			this.F117checkBoxT.TabIndex = 1;
			this.F117checkBoxT.Text = "タブ →";
			this.F117checkBoxT.UseVisualStyleBackColor = true;

			this.F117textBoxT.Location = new System.Drawing.Point(89, 137);
			this.F117textBoxT.Name = "F117textBoxT";
			this.F117textBoxT.Size = new System.Drawing.Size(70, 19);
			this.F117textBoxT.TabIndex = 2;
			this.F117textBoxT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxN.Location = new System.Drawing.Point(89, 117);
			this.F117textBoxN.Name = "F117textBoxN";
			this.F117textBoxN.Size = new System.Drawing.Size(70, 19);
			this.F117textBoxN.TabIndex = 2;
			this.F117textBoxN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxSafter.Location = new System.Drawing.Point(285, 23);
			this.F117textBoxSafter.Name = "F117textBoxSafter";
			this.F117textBoxSafter.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxSafter.TabIndex = 2;
			this.F117textBoxSafter.Text = "　";
			this.F117textBoxSafter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxENDafter.Location = new System.Drawing.Point(91, 37);
			this.F117textBoxENDafter.Name = "F117textBoxENDafter";
			this.F117textBoxENDafter.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxENDafter.TabIndex = 2;
			this.F117textBoxENDafter.Text = "、";
			this.F117textBoxENDafter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxSTOPbeforeA.Location = new System.Drawing.Point(5, 72);
			this.F117textBoxSTOPbeforeA.Name = "F117textBoxSTOPbeforeA";
			this.F117textBoxSTOPbeforeA.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxSTOPbeforeA.TabIndex = 2;
			this.F117textBoxSTOPbeforeA.Text = ".";
			this.F117textBoxSTOPbeforeA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxENDbeforeB.Location = new System.Drawing.Point(5, 49);
			this.F117textBoxENDbeforeB.Name = "F117textBoxENDbeforeB";
			this.F117textBoxENDbeforeB.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxENDbeforeB.TabIndex = 2;
			this.F117textBoxENDbeforeB.Text = "，";
			this.F117textBoxENDbeforeB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxSTOPbeforeB.Location = new System.Drawing.Point(5, 92);
			this.F117textBoxSTOPbeforeB.Name = "F117textBoxSTOPbeforeB";
			this.F117textBoxSTOPbeforeB.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxSTOPbeforeB.TabIndex = 2;
			this.F117textBoxSTOPbeforeB.Text = "．";
			this.F117textBoxSTOPbeforeB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxSbefore.Location = new System.Drawing.Point(198, 23);
			this.F117textBoxSbefore.Name = "F117textBoxSbefore";
			this.F117textBoxSbefore.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxSbefore.TabIndex = 2;
			this.F117textBoxSbefore.Text = " ";
			this.F117textBoxSbefore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxENDbeforeA.Location = new System.Drawing.Point(5, 29);
			this.F117textBoxENDbeforeA.Name = "F117textBoxENDbeforeA";
			this.F117textBoxENDbeforeA.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxENDbeforeA.TabIndex = 2;
			this.F117textBoxENDbeforeA.Text = ",";
			this.F117textBoxENDbeforeA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.F117textBoxSTOPafter.Location = new System.Drawing.Point(91, 79);
			this.F117textBoxSTOPafter.Name = "F117textBoxSTOPafter";
			this.F117textBoxSTOPafter.Size = new System.Drawing.Size(60, 19);
			this.F117textBoxSTOPafter.TabIndex = 2;
			this.F117textBoxSTOPafter.Text = "。";
			this.F117textBoxSTOPafter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			//
			// tabPage02
			//
			this.tabPage02.Controls.Add(this.tabControl2);
			this.tabPage02.Controls.Add(this.groupBox15);
			this.tabPage02.Location = new System.Drawing.Point(4, 22);
			this.tabPage02.Name = "tabPage02";
			this.tabPage02.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage02.Size = new System.Drawing.Size(384, 294);
			this.tabPage02.TabIndex = 1;
			this.tabPage02.Text = "加工";
			this.tabPage02.ToolTipText = "DXFデータをNCプログラムに変換します";
			this.tabPage02.UseVisualStyleBackColor = true;
			//
			// tabControl2
			//
			this.tabControl2.Controls.Add(this.tabPage021);
			this.tabControl2.Controls.Add(this.tabPage023);
			this.tabControl2.Controls.Add(this.tabPage022);
			this.tabControl2.Controls.Add(this.tabPage024);
			this.tabControl2.Location = new System.Drawing.Point(3, 118);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.Padding = new System.Drawing.Point(5, 2);
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.ShowToolTips = true;
			this.tabControl2.Size = new System.Drawing.Size(376, 174);
			this.tabControl2.TabIndex = 52;
			//
			// tabPage021
			//
			this.tabPage021.Controls.Add(this.buttonMillCAM);
			this.tabPage021.Controls.Add(this.groupBox19);
			this.tabPage021.Controls.Add(this.label_hetter);
			this.tabPage021.Controls.Add(this.label_futter);
			this.tabPage021.Controls.Add(this.textBox_hetter);
			this.tabPage021.Controls.Add(this.textBox_futter);
			this.tabPage021.Location = new System.Drawing.Point(4, 20);
			this.tabPage021.Name = "tabPage021";
			this.tabPage021.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage021.Size = new System.Drawing.Size(368, 150);
			this.tabPage021.TabIndex = 0;
			this.tabPage021.Text = "形状加工用";
			this.tabPage021.ToolTipText = "形状加工用のデータを作成します";
			this.tabPage021.UseVisualStyleBackColor = true;
			//
			// label_hetter
			//
			this.label_hetter.AutoSize = true;
			this.label_hetter.Location = new System.Drawing.Point(5, 82);
			this.label_hetter.Name = "label_hetter";
			this.label_hetter.Size = new System.Drawing.Size(40, 12);
			this.label_hetter.TabIndex = 0;
			this.label_hetter.Text = "ヘッター";
			//
			// label_futter
			//
			this.label_futter.AutoSize = true;
			this.label_futter.Location = new System.Drawing.Point(188, 82);
			this.label_futter.Name = "label_futter";
			this.label_futter.Size = new System.Drawing.Size(38, 12);
			this.label_futter.TabIndex = 0;
			this.label_futter.Text = "フッター";
			//
			// tabPage023
			//
			this.tabPage023.Controls.Add(this.groupBox18);
			this.tabPage023.Controls.Add(this.textBox_futter2);
			this.tabPage023.Controls.Add(this.buttonWEDMCAM);
			this.tabPage023.Controls.Add(this.textBox_hetter2);
			this.tabPage023.Controls.Add(this.label72);
			this.tabPage023.Controls.Add(this.label88);
			this.tabPage023.Location = new System.Drawing.Point(4, 20);
			this.tabPage023.Name = "tabPage023";
			this.tabPage023.Size = new System.Drawing.Size(368, 150);
			this.tabPage023.TabIndex = 2;
			this.tabPage023.Text = "ワイヤ加工用";
			this.tabPage023.ToolTipText = "ワイヤ加工用のデータを作成します";
			this.tabPage023.UseVisualStyleBackColor = true;
			//
			// label72
			//
			this.label72.AutoSize = true;
			this.label72.Location = new System.Drawing.Point(188, 82);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(38, 12);
			this.label72.TabIndex = 2;
			this.label72.Text = "フッター";
			//
			// label88
			//
			this.label88.AutoSize = true;
			this.label88.Location = new System.Drawing.Point(5, 82);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(40, 12);
			this.label88.TabIndex = 3;
			this.label88.Text = "ヘッター";

			//
			// tabPage022
			//
			this.tabPage022.Controls.Add(this.F12checkBoxDrillCAM_MS);
			this.tabPage022.Controls.Add(this.label198);
			this.tabPage022.Controls.Add(this.textBox_D_MainP);
			this.tabPage022.Controls.Add(this.groupBox21);
			this.tabPage022.Location = new System.Drawing.Point(4, 20);
			this.tabPage022.Name = "tabPage022";
			this.tabPage022.Size = new System.Drawing.Size(368, 150);
			this.tabPage022.TabIndex = 1;
			this.tabPage022.Text = "穴あけ加工用";
			this.tabPage022.ToolTipText = "穴加工用の座標を作成します";
			this.tabPage022.UseVisualStyleBackColor = true;
			//
			// label198
			//
			this.label198.AutoSize = true;
			this.label198.Location = new System.Drawing.Point(230, 27);
			this.label198.Name = "label198";
			this.label198.Size = new System.Drawing.Size(131, 12);
			this.label198.TabIndex = 51;
			this.label198.Text = "MAINプログラム(穴用) メモ";
			//
			// tabPage024
			//
			this.tabPage024.Controls.Add(this.button41);
			this.tabPage024.Controls.Add(this.button33);
			this.tabPage024.Controls.Add(this.button32);
			this.tabPage024.Location = new System.Drawing.Point(4, 20);
			this.tabPage024.Name = "tabPage024";
			this.tabPage024.Size = new System.Drawing.Size(368, 150);
			this.tabPage024.TabIndex = 3;
			this.tabPage024.Text = "← 初期化";
			this.tabPage024.ToolTipText = "ヘッター・フッターを初期化します";
			this.tabPage024.UseVisualStyleBackColor = true;
			//
			// tabPage03
			//
			this.tabPage03.Controls.Add(this.button5);
			this.tabPage03.Controls.Add(this.label_MCxCAMM3);
			this.tabPage03.Controls.Add(this.checkBox_MCxCAMM3);
			this.tabPage03.Controls.Add(this.f13button_send);
			this.tabPage03.Controls.Add(this.label_kakou_max_y);
			this.tabPage03.Controls.Add(this.kakou_max_y);
			this.tabPage03.Controls.Add(this.kakou_max_x);
			this.tabPage03.Controls.Add(this.label_kakou_max_x);
			this.tabPage03.Controls.Add(this.kakou_max_xy);
			this.tabPage03.Controls.Add(this.groupBox30);
			this.tabPage03.Controls.Add(this.labelGRU);
			this.tabPage03.Controls.Add(this.labelGRB);
			this.tabPage03.Controls.Add(this.labelGLB);
			this.tabPage03.Controls.Add(this.labelGLU);
			this.tabPage03.Controls.Add(this.label_getglyph);
			this.tabPage03.Controls.Add(this.checkBoxInverse);
			this.tabPage03.Controls.Add(this.groupBox29);
			this.tabPage03.Controls.Add(this.getglyph_button);
			this.tabPage03.Controls.Add(this.groupBox14);
			this.tabPage03.Location = new System.Drawing.Point(4, 22);
			this.tabPage03.Name = "tabPage03";
			this.tabPage03.Size = new System.Drawing.Size(384, 294);
			this.tabPage03.TabIndex = 3;
			this.tabPage03.Text = "彫刻";
			this.tabPage03.ToolTipText = "図形データ（DXF形式）をNCプログラムに変換します";
			this.tabPage03.UseVisualStyleBackColor = true;
			//
			// label_MCxCAMM3
			//
			this.label_MCxCAMM3.AutoSize = true;
			this.label_MCxCAMM3.ForeColor = System.Drawing.Color.Red;
			this.label_MCxCAMM3.Location = new System.Drawing.Point(201, 127);
			this.label_MCxCAMM3.Name = "label_MCxCAMM3";
			this.label_MCxCAMM3.Size = new System.Drawing.Size(178, 84);
			this.label_MCxCAMM3.TabIndex = 62;
			this.label_MCxCAMM3.Text = "必ず、加工面からの高さを\r\n「ENTER」+「Z0」で設定する。\r\nその加工面からの高さを\r\n上記の「Ｚ0設定」に入力して下さい。\r\n\r\n　　※センサ使用の場合\r\n　　　　　「Ｚ0設定」＝20.0";
			this.label_MCxCAMM3.Visible = false;
			//
			// checkBox_MCxCAMM3
			//
			this.checkBox_MCxCAMM3.AutoSize = true;
			this.checkBox_MCxCAMM3.ForeColor = System.Drawing.Color.Silver;
			this.checkBox_MCxCAMM3.Location = new System.Drawing.Point(215, 104);
			this.checkBox_MCxCAMM3.Name = "checkBox_MCxCAMM3";
			this.checkBox_MCxCAMM3.Size = new System.Drawing.Size(121, 16);
			this.checkBox_MCxCAMM3.TabIndex = 61;
			this.checkBox_MCxCAMM3.Text = "Roland-CAMM3 用";
			this.checkBox_MCxCAMM3.UseVisualStyleBackColor = true;
			this.checkBox_MCxCAMM3.CheckedChanged += new System.EventHandler(this.checkBox_MCxCAMM3_CheckedChanged);
			//
			// label_kakou_max_y
			//
			this.label_kakou_max_y.AutoSize = true;
			this.label_kakou_max_y.Location = new System.Drawing.Point(104, 210);
			this.label_kakou_max_y.Name = "label_kakou_max_y";
			this.label_kakou_max_y.Size = new System.Drawing.Size(40, 12);
			this.label_kakou_max_y.TabIndex = 59;
			this.label_kakou_max_y.Text = "高さ(Y)";
			//
			// label_kakou_max_x
			//
			this.label_kakou_max_x.AutoSize = true;
			this.label_kakou_max_x.Location = new System.Drawing.Point(15, 210);
			this.label_kakou_max_x.Name = "label_kakou_max_x";
			this.label_kakou_max_x.Size = new System.Drawing.Size(32, 12);
			this.label_kakou_max_x.TabIndex = 56;
			this.label_kakou_max_x.Text = "幅(X)";
			//
			// groupBox30
			//
			this.groupBox30.Controls.Add(this.checkBox_OSPxFANUC);
			this.groupBox30.Controls.Add(this.checkBoxCool2);
			this.groupBox30.Controls.Add(this.label78);
			this.groupBox30.Controls.Add(this.label79);
			this.groupBox30.Controls.Add(this.ToolHNum16);
			this.groupBox30.Controls.Add(this.comboBoxGenten54);
			this.groupBox30.Controls.Add(this.ToolNum16);
			this.groupBox30.Controls.Add(this.label77);
			this.groupBox30.Location = new System.Drawing.Point(207, 125);
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.Size = new System.Drawing.Size(170, 96);
			this.groupBox30.TabIndex = 54;
			this.groupBox30.TabStop = false;
			this.groupBox30.Text = "NC工作機械の設定";
			//
			// checkBox_OSPxFANUC
			//
			this.checkBox_OSPxFANUC.AutoSize = true;
			this.checkBox_OSPxFANUC.Checked = true;
			this.checkBox_OSPxFANUC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_OSPxFANUC.Location = new System.Drawing.Point(8, 15);
			this.checkBox_OSPxFANUC.Name = "checkBox_OSPxFANUC";
			this.checkBox_OSPxFANUC.Size = new System.Drawing.Size(75, 16);
			this.checkBox_OSPxFANUC.TabIndex = 55;
			this.checkBox_OSPxFANUC.Text = "FANUC系";
			this.checkBox_OSPxFANUC.UseVisualStyleBackColor = true;
			this.checkBox_OSPxFANUC.CheckedChanged += new System.EventHandler(this.checkBox_OSPxFANUC_CheckedChanged);
			//
			// label78
			//
			this.label78.AutoSize = true;
			this.label78.Location = new System.Drawing.Point(6, 36);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(85, 12);
			this.label78.TabIndex = 1;
			this.label78.Text = "原点（G54～59）";
			//
			// label79
			//
			this.label79.AutoSize = true;
			this.label79.Location = new System.Drawing.Point(6, 75);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(83, 12);
			this.label79.TabIndex = 1;
			this.label79.Text = "工具長番号（H)";
			//
			// label77
			//
			this.label77.AutoSize = true;
			this.label77.Location = new System.Drawing.Point(6, 56);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(70, 12);
			this.label77.TabIndex = 1;
			this.label77.Text = "工具番号（T)";
			//
			// label_getglyph
			//
			this.label_getglyph.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_getglyph.ForeColor = System.Drawing.Color.Red;
			this.label_getglyph.Location = new System.Drawing.Point(16, 246);
			this.label_getglyph.Name = "label_getglyph";
			this.label_getglyph.Size = new System.Drawing.Size(262, 30);
			this.label_getglyph.TabIndex = 51;
			this.label_getglyph.Text = "getglyphの文字";
			this.label_getglyph.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// groupBox29
			//
			this.groupBox29.Controls.Add(this.F13genten_y);
			this.groupBox29.Controls.Add(this.F13genten_x);
			this.groupBox29.Controls.Add(this.label148);
			this.groupBox29.Controls.Add(this.label147);
			this.groupBox29.Controls.Add(this.checkBoxGRU);
			this.groupBox29.Controls.Add(this.checkBoxGLB);
			this.groupBox29.Controls.Add(this.checkBoxGRB);
			this.groupBox29.Controls.Add(this.checkBoxGLU);
			this.groupBox29.Controls.Add(this.checkBoxGC);
			this.groupBox29.Location = new System.Drawing.Point(13, 102);
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.Size = new System.Drawing.Size(180, 68);
			this.groupBox29.TabIndex = 50;
			this.groupBox29.TabStop = false;
			this.groupBox29.Text = "文字に対して加工原点位置";
			//
			// label148
			//
			this.label148.AutoSize = true;
			this.label148.Location = new System.Drawing.Point(105, 49);
			this.label148.Name = "label148";
			this.label148.Size = new System.Drawing.Size(16, 12);
			this.label148.TabIndex = 51;
			this.label148.Text = " Y";
			//
			// label147
			//
			this.label147.AutoSize = true;
			this.label147.Location = new System.Drawing.Point(7, 49);
			this.label147.Name = "label147";
			this.label147.Size = new System.Drawing.Size(44, 12);
			this.label147.TabIndex = 50;
			this.label147.Text = "調整　X";
			//
			// tabPage04
			//
			this.tabPage04.Controls.Add(this.button34);
			this.tabPage04.Controls.Add(this.groupBox36);
			this.tabPage04.Controls.Add(this.groupBox35);
			this.tabPage04.Controls.Add(this.groupBox34);
			this.tabPage04.Controls.Add(this.button30);
			this.tabPage04.Location = new System.Drawing.Point(4, 22);
			this.tabPage04.Name = "tabPage04";
			this.tabPage04.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage04.Size = new System.Drawing.Size(384, 294);
			this.tabPage04.TabIndex = 4;
			this.tabPage04.Text = "図化";
			this.tabPage04.ToolTipText = "NCプログラムをDXFデータに変換します";
			this.tabPage04.UseVisualStyleBackColor = true;
			//
			// groupBox36
			//
			this.groupBox36.Controls.Add(this.label86);
			this.groupBox36.Controls.Add(this.label87);
			this.groupBox36.Controls.Add(this.G01Z_Layer);
			this.groupBox36.Controls.Add(this.checkBox_Z_Layer);
			this.groupBox36.Controls.Add(this.G00Z_Layer);
			this.groupBox36.Location = new System.Drawing.Point(6, 180);
			this.groupBox36.Name = "groupBox36";
			this.groupBox36.Size = new System.Drawing.Size(372, 63);
			this.groupBox36.TabIndex = 3;
			this.groupBox36.TabStop = false;
			this.groupBox36.Text = "Z出力設定　（ Z 方向のみの動き）";
			//
			// label86
			//
			this.label86.AutoSize = true;
			this.label86.Location = new System.Drawing.Point(117, 23);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(72, 12);
			this.label86.TabIndex = 13;
			this.label86.Text = "G00 Z画層名";
			this.label86.Visible = false;

			//
			// label87
			//
			this.label87.AutoSize = true;
			this.label87.Location = new System.Drawing.Point(241, 23);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(72, 12);
			this.label87.TabIndex = 13;
			this.label87.Text = "G01 Z画層名";
			this.label87.Visible = false;
			//
			// groupBox35
			//
			this.groupBox35.Controls.Add(this.label_Ｇ00OUT);
			this.groupBox35.Controls.Add(this.checkBox_G00OUT);
			this.groupBox35.Controls.Add(this.label_2D3D_Layer);
			this.groupBox35.Controls.Add(this.label83);
			this.groupBox35.Controls.Add(this.label85);
			this.groupBox35.Controls.Add(this.label84);
			this.groupBox35.Controls.Add(this.label82);
			this.groupBox35.Controls.Add(this.G01XYZ_Layer);
			this.groupBox35.Controls.Add(this.G01XY_Layer);
			this.groupBox35.Controls.Add(this.G00XYZ_Layer);
			this.groupBox35.Controls.Add(this.G00XY_Layer);
			this.groupBox35.Controls.Add(this.checkBox_2D3D_Layer);
			this.groupBox35.Location = new System.Drawing.Point(6, 72);
			this.groupBox35.Name = "groupBox35";
			this.groupBox35.Size = new System.Drawing.Size(372, 102);
			this.groupBox35.TabIndex = 2;
			this.groupBox35.TabStop = false;
			this.groupBox35.Text = "XYZ出力設定　（ X 、Y 出力＆深さは全て Z＝０ ）";

			//
			// label_Ｇ00OUT
			//
			this.label_Ｇ00OUT.AutoSize = true;
			this.label_Ｇ00OUT.Location = new System.Drawing.Point(6, 80);
			this.label_Ｇ00OUT.Name = "label_Ｇ00OUT";
			this.label_Ｇ00OUT.Size = new System.Drawing.Size(78, 12);
			this.label_Ｇ00OUT.TabIndex = 16;
			this.label_Ｇ00OUT.Text = "Ｇ00も出力する";
			//
			// label_2D3D_Layer
			//
			this.label_2D3D_Layer.AutoSize = true;
			this.label_2D3D_Layer.Location = new System.Drawing.Point(6, 41);
			this.label_2D3D_Layer.Name = "label_2D3D_Layer";
			this.label_2D3D_Layer.Size = new System.Drawing.Size(100, 12);
			this.label_2D3D_Layer.TabIndex = 14;
			this.label_2D3D_Layer.Text = "Z出力しない（Z＝0)";
			//
			// label83
			//
			this.label83.AutoSize = true;
			this.label83.Location = new System.Drawing.Point(117, 62);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(98, 12);
			this.label83.TabIndex = 13;
			this.label83.Text = "G00 X-Y-Z画層名";
			this.label83.Visible = false;

			//
			// label85
			//
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(243, 62);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(94, 12);
			this.label85.TabIndex = 13;
			this.label85.Text = "G01X-Y-Z画層名";
			this.label85.Visible = false;

			//
			// label84
			//
			this.label84.AutoSize = true;
			this.label84.Location = new System.Drawing.Point(244, 19);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(81, 12);
			this.label84.TabIndex = 13;
			this.label84.Text = "G01X-Y画層名";
			//
			// label82
			//
			this.label82.AutoSize = true;
			this.label82.Location = new System.Drawing.Point(117, 19);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(85, 12);
			this.label82.TabIndex = 13;
			this.label82.Text = "G00 X-Y画層名";
		}
	}
}
