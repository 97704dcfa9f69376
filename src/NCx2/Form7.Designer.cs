namespace NCx2
{
    using OpenTK;
    using OpenTK.Graphics.OpenGL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Media;

    public class Form7: System.Windows.Forms.Form
    {
        #region メンバー変数
        // グラフィックの開始位置
        private double nextX = 0;
        private double nextY = 0;
        private double StWidth_max = 0;
        private double StHigh_max = 0;

        public int countGyou;
        public string Dxf_XYZ_text = "";
        public int DXF_IntGyouCnt = 0;
        #endregion

        #region OpenTk用のメンバー変数
        //マウスが移動した相対座標を保持する変数
        private Vector2 current_Rotate = Vector2.Zero;
        private Vector2 previous_Rotate = Vector2.Zero;
        private bool isCameraRotating = false;
        //マウスが移動した相対座標を保持する変数
        private Vector3 current_Move = Vector3.Zero;
        private Vector3 previous_Move = Vector3.Zero;
        private Vector3 delta_M = new Vector3(-1.0f, 0.75f, 0.0f);
        private bool isCameraMoving = false;
        private Matrix4 rotate = Matrix4.Identity;
        private float zoom = 2.0f;
        private float wheelPrevious = 0;
        private bool MouseEnt = false;
        #endregion

        #region 各表示アウトライン用アウトラインパス変数
        private string FontDirectory = "";
        #endregion

        //フォント検索用の変数
        bool F7Shell32Check = true;

        private bool firstLodeCheck = true;
        private bool CloseCheck = false;

        private IContainer components = null;

        public Form7()
        {
            InitializeComponent();

            // 分割数コンボボックスのリストの式
            string[] cmbItem = { "2", "3", "4", "5", "6", "7", "8", "9", "10" };
            this.F7comboBoxDV.Items.AddRange(cmbItem);

            #region システムにインストールされているフォントリスト
            int MAX_FONT = -1;
            int iCnt = 0;
            // フォントファイルの数をチェックする
            try
            {
                Shell32.Shell oShl = (Shell32.Shell)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("13709620-C279-11CE-A49E-444553540000")));
                Shell32.Folder oFld = oShl.NameSpace(Shell32.ShellSpecialFolderConstants.ssfFONTS);
                Shell32.FolderItems oFI = oFld.Items();

                System.Drawing.FontFamily[] fontFamilies = System.Drawing.FontFamily.Families;

                if (Properties.Settings.Default.D_F7FontCount == 0)
                {
                    foreach (System.Drawing.FontFamily ff in fontFamilies)
                    {
                        foreach (Shell32.FolderItem oFI2 in oFI)
                        {
                            if (oFI2.Name.Contains(ff.Name) && ff.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                            {
                                if (oFld.GetDetailsOf(oFI2, 13) != "")
                                    MAX_FONT++;
                            }
                        }
                    }
                    Properties.Settings.Default.D_F7FontCount = MAX_FONT;
                }
                else
                    MAX_FONT = Properties.Settings.Default.D_F7FontCount;

                string[] fontSet = new string[MAX_FONT];
                foreach (System.Drawing.FontFamily ff in fontFamilies)
                {
                    foreach (Shell32.FolderItem oFI2 in oFI)
                    {
                        if (oFI2.Name.Contains(ff.Name) && ff.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                        {
                            if (oFld.GetDetailsOf(oFI2, 13) != "")
                            {
                                F7listBox1.Items.Add(ff.Name);
                                if (iCnt < MAX_FONT)
                                {
                                    fontSet[iCnt] = ff.Name;
                                    iCnt++;
                                }
                            }
                        }
                    }
                }
                WindowsFormsApplication1.Form1.Form1Instance.F1button5 = "CADデータ\n作成\nダイアログ";
                F7Shell32Check = true;
            }
            catch
            {
                WindowsFormsApplication1.Form1.Form1Instance.F1button5 = "Shell32\n不対応\n手動検索";
                F7Shell32Check = false;
            }
            #endregion

            F7glControl1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseWheel);
        }

        private void Form7_Activated(object sender, EventArgs e)
        {
            F7glControl1.MakeCurrent();
        }

        private void Form7_Load(object sender, EventArgs e)
        {
            if (!F7Shell32Check)
            {
                F7checkBoxFontSearch.Checked = true;
                F7checkBoxFontSearch.Visible = false;
            }
            else
            {
                try
                {
                    F7listBox1.SelectedIndex = Properties.Settings.Default.D_F7listBox1;
                }
                catch
                {
                    F7listBox1.SelectedIndex = 1;
                }
                F7checkBoxFontSearch.Checked = Properties.Settings.Default.D_F7checkBoxFontSearch;
            }

            F7textBoxFontSearch.Text = Properties.Settings.Default.D_F7textBoxFontSearch;

            F7textBox1.Text = Properties.Settings.Default.D_F7textBox1;
            F7textBoxEMsize.Text = Properties.Settings.Default.D_F7textBoxEMsize;
            F7textBoxBTx.Text = Properties.Settings.Default.D_F7textBoxBTx;
            F7textBoxBTy.Text = Properties.Settings.Default.D_F7textBoxBTy;
            F7comboBoxDV.Text = Properties.Settings.Default.D_F7comboBoxDV;

            firstLodeCheck = false;
            try
            {
                if (F7checkBoxFontSearch.Checked && F7textBoxFontSearch.Text != "")
                    OutLinePathChengeGo();
                else
                    OutLinePathChengeGo();
            }
            catch
            {
            }
        }

        private void Form7_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.D_F7listBox1 = F7listBox1.SelectedIndex;
            Properties.Settings.Default.D_F7textBox1 = F7textBox1.Text;
            Properties.Settings.Default.D_F7comboBoxDV = F7comboBoxDV.Text;
            Properties.Settings.Default.D_F7textBoxEMsize = F7textBoxEMsize.Text;
            Properties.Settings.Default.D_F7textBoxBTx = F7textBoxBTx.Text;
            Properties.Settings.Default.D_F7textBoxBTy = F7textBoxBTy.Text;
            Properties.Settings.Default.D_F7checkBoxFontSearch = F7checkBoxFontSearch.Checked;
            Properties.Settings.Default.D_F7textBoxFontSearch = F7textBoxFontSearch.Text;
        }

        #region OpenTEK XYZ軸のグラフ表示
        private void Graphic_OpenTK_XYZ()
        {
            GL.Clear(ClearBufferMask.ColorBufferBit);

            Matrix4 modelview = Matrix4.LookAt(Vector3.UnitZ * 10 / zoom, Vector3.Zero, Vector3.UnitY);
            GL.MatrixMode(MatrixMode.Modelview);

            GL.LoadMatrix(ref modelview);
            GL.MultMatrix(ref rotate);
            GL.Translate(delta_M);

            Matrix4 perpective = Matrix4.CreateOrthographicOffCenter(-2.0f / zoom * F7glControl1.AspectRatio, 2.0f / zoom * F7glControl1.AspectRatio, -2.0f / zoom, 2.0f / zoom, 0.001f, 200f);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ref perpective);

            // XYZの式
            GL.PointSize(3.0f);
            GL.Begin(BeginMode.Points);
            GL.Color3(1.0, 1.0, 1.0);   //原点を白に調整
            GL.Vertex3(0, 0, 0);
            GL.End();

            GL.LineWidth(1.5f);
            // XYZの式
            GL.Begin(BeginMode.Lines);
            GL.Color3(0.0, 0.0, 1.0);   //X軸を青に調整
            GL.Vertex3(0.02, 0, 0);
            GL.Vertex3(0.2, 0, 0);
            GL.Vertex3(0.2, 0, 0);
            GL.Vertex3(0.17, 0.01, -0.01);
            GL.Vertex3(0.2, 0, 0);
            GL.Vertex3(0.17, -0.01, 0.01);
            GL.Vertex3(0.2, 0, 0);
            GL.Vertex3(0.17, 0.01, 0.01);
            GL.Vertex3(0.2, 0, 0);
            GL.Vertex3(0.17, -0.01, -0.01);
            GL.Color3(1.0, 1.0, 0.0);   //Y軸を黄に調整
            GL.Vertex3(0, 0.02, 0);
            GL.Vertex3(0, 0.2, 0);
            GL.Vertex3(0, 0.2, 0);
            GL.Vertex3(0.01, 0.17, 0.01);
            GL.Vertex3(0, 0.2, 0);
            GL.Vertex3(-0.01, 0.17, -0.01);
            GL.Vertex3(0, 0.2, 0);
            GL.Vertex3(0.01, 0.17, -0.01);
            GL.Vertex3(0, 0.2, 0);
            GL.Vertex3(-0.01, 0.17, 0.01);
            GL.Color3(1.0, 0.0, 0.0);   //Z軸を赤に調整
            GL.Vertex3(0, 0, 0.02);
            GL.Vertex3(0, 0, 0.2);
            GL.Vertex3(0, 0, 0.2);
            GL.Vertex3(0.01, 0.01, 0.17);
            GL.Vertex3(0, 0, 0.2);
            GL.Vertex3(-0.01, -0.01, 0.17);
            GL.Vertex3(0, 0, 0.2);
            GL.Vertex3(0.01, -0.01, 0.17);
            GL.Vertex3(0, 0, 0.2);
            GL.Vertex3(-0.01, 0.01, 0.17);
            GL.End();

            GL.LineWidth(0.5f);
            // XYZの式
            GL.Begin(BeginMode.Lines);
            GL.Color3(0.0, 0.0, 0.2);   //X軸を青に調整
            GL.Vertex3(-100, 0, 0);
            GL.Vertex3(-0.05, 0, 0);
            GL.Vertex3(0.25, 0, 0);
            GL.Vertex3(100, 0, 0);
            GL.Color3(0.2, 0.2, 0.0);   //Y軸を黄に調整
            GL.Vertex3(0, -100, 0);
            GL.Vertex3(0, -0.05, 0);
            GL.Vertex3(0, 0.25, 0);
            GL.Vertex3(0, 100, 0);
            GL.Color3(0.2, 0.0, 0.0);   //Z軸を赤に調整
            GL.Vertex3(0, 0, -100);
            GL.Vertex3(0, 0, -0.05);
            GL.Vertex3(0, 0, 0.25);
            GL.Vertex3(0, 0, 100);
            GL.End();

            GL.LineWidth(1.0f);
            GL.Begin(BeginMode.Lines);
            GL.Color3(0.0, 0.0, 1.0);   //X軸を青に調整
            GL.Vertex3(0.18, 0.065, 0);
            GL.Vertex3(0.20, 0.03, 0);
            GL.Vertex3(0.20, 0.065, 0);
            GL.Vertex3(0.18, 0.03, 0);
            GL.Color3(1.0, 1.0, 0.0);   //Y軸を黄に調整
            GL.Vertex3(-0.05, 0.165, 0);
            GL.Vertex3(-0.05, 0.180, 0);
            GL.Vertex3(-0.05, 0.180, 0);
            GL.Vertex3(-0.06, 0.2, 0);
            GL.Vertex3(-0.05, 0.180, 0);
            GL.Vertex3(-0.04, 0.2, 0);
            GL.Color3(1.0, 0.0, 0.0);   //Z軸を赤に調整
            GL.Vertex3(-0.060, 0, 0.180);
            GL.Vertex3(-0.040, 0, 0.180);
            GL.Vertex3(-0.040, 0, 0.180);
            GL.Vertex3(-0.060, 0, 0.2);
            GL.Vertex3(-0.060, 0, 0.2);
            GL.Vertex3(-0.040, 0, 0.2);
            GL.End();

            PlotData_DXF();

            try
            {
                F7glControl1.SwapBuffers();
            }
            catch { }
        }

        private void glControl1_Paint(object sender, PaintEventArgs e)
        {
            Graphic_OpenTK_XYZ();
            //フォント検索でない時
            if (!F7checkBoxFontSearch.Checked)
                F7pictureBox1Graphic();
        }
        #endregion

        #region アウトラインパスの設定・作成
        private void button1_Click(object sender, EventArgs e)
        {
            OutLinePathChengeGo();
        }

        private void OutLinePathChengeGo()
        {
            if (firstLodeCheck) return;
            if (F7textBox1.Text == "")
            {
                if (Dxf_XYZ_text != "")
                {
                    Dxf_XYZ_text = "";
                    DXF_IntGyouCnt = 0;
                    F7richTextBox1.Text = "";
                    F7labelDXF.Text = "DXF ：";
                    Graphic_OpenTK_XYZ();
                }
            }
            else
            {
                F7richTextBox1.Text = "\n　　　　　　　解析中";
                string stFigData = F7textBox1.Text;
                double figBlankWidth = 0.0;
                double figBlankHight = 0.0;
                int figTextLength = stFigData.Length;
                string stFiguretxt = "";
                System.Drawing.Font font;

                #region 内容の確認
                try
                {
                    double d = double.Parse(F7textBoxEMsize.Text);
                }
                catch
                {
                    MessageBox.Show("文字高さ に数値を入力して下さい。");
                    F7textBoxEMsize.Text = "12.0";
                }

                try
                {
                    double d = double.Parse(F7textBoxBTx.Text);
                }
                catch
                {
                    MessageBox.Show("文字間隔 幅 に数値を入力して下さい。");
                    F7textBoxBTx.Text = "6";
                }

                try
                {
                    double d = double.Parse(F7textBoxBTy.Text);
                }
                catch
                {
                    MessageBox.Show("文字間隔 高さ に数値を入力して下さい。");
                    F7textBoxBTy.Text = "15";
                }

                try
                {
                    int d = int.Parse(F7comboBoxDV.Text);
                    if (d < 2 || d > 10)
                    {
                        MessageBox.Show("分割数 に2～10の数値を入力して下さい。");
                        F7comboBoxDV.Text = "2";
                    }
                }
                catch
                {
                    MessageBox.Show("分割数 に2～10の数値を入力して下さい。");
                    F7comboBoxDV.Text = "2";
                }
                #endregion

                //フォントサイズの決定
                font = new System.Drawing.Font(F7listBox1.Text, float.Parse(F7textBoxEMsize.Text));

                if (F7checkBoxFontSearch.Checked)
                {
                    font = new System.Drawing.Font(F7textBoxFontSearch.Text, float.Parse(F7textBoxEMsize.Text));
                }

                //選択されたフォントのファイル名を取得する
                GetFontFileName(font);

                if (FontDirectory != "")
                {
                    char tmpCh;
                    char[] cCh = stFigData.ToCharArray();
                    for (int i = 0; i < figTextLength; i++)
                    {
                        OutLineWidthHightMAX_Character(i);  //文字の幅と高さの最大値を取得し設定
                        tmpCh = cCh[i];

                        if (tmpCh == '\r')
                        {
                            //改行の場合
                            i++;
                            figBlankWidth = 0.0;
                            figBlankHight = figBlankHight + StHigh_max + double.Parse(F7textBoxBTy.Text);
                        }
                        else
                        {
                            //図形データ・文字列の追加
                            stFiguretxt = stFiguretxt + OutLinePath(tmpCh, figBlankWidth, figBlankHight);
                            figBlankWidth = figBlankWidth + StWidth_max + double.Parse(F7textBoxBTx.Text);
                        }
                    }
                    F7richTextBox1.Text = DXF_Changed(stFiguretxt);

                    DxfData_Plot_Chenge(F7richTextBox1.Text);
                    F7labelDXF.Text = "DXF ： " + (F7richTextBox1.Lines.Length + 1).ToString() + " 行";
                    //図形と文字の再表示
                    Graphic_OpenTK_XYZ();
                }
                else
                {
                    MessageBox.Show("フォントファイルを見つけられませんでした。");
                    F7richTextBox1.Text = "";
                    F7labelDXF.Text = "DXF ：";
                    DXF_IntGyouCnt = 0;
                    Dxf_XYZ_text = "";
                    Graphic_Reset();
                }
            }
        }

        private void OutLineWidthHightMAX_Character(int i)
        {
            StWidth_max = 0.0;
            StHigh_max = 0.0;
            string stFigData = F7textBox1.Text;
            int figTextLength = stFigData.Length;

            //フォントの種類、サイズ、描点の決定
            double d_EMSize = double.Parse(F7textBoxEMsize.Text);
            System.Drawing.Font font = new System.Drawing.Font(F7listBox1.Text, (float)d_EMSize);

            if (F7checkBoxFontSearch.Checked)
            {
                font = new System.Drawing.Font(F7textBoxFontSearch.Text, (float)d_EMSize);
            }

            char tmpCh;
            char[] cCh = stFigData.ToCharArray();
            tmpCh = cCh[i];

            if (tmpCh != '\r')
            {
                try
                {
                    GlyphTypeface typeFace = new GlyphTypeface(new Uri(FontDirectory));
                    ushort charValue;
                    typeFace.CharacterToGlyphMap.TryGetValue(tmpCh, out charValue);
                    Geometry glyphOutline = typeFace.GetGlyphOutline(charValue, d_EMSize, d_EMSize);
                    PathGeometry glyphPathGeometry = glyphOutline.GetOutlinedPathGeometry();
                    foreach (PathFigure pathFigure in glyphPathGeometry.Figures)
                    {
                        if (F7checkBoxBL.Checked)//Bottom  Line
                        {
                            if (F7checkBoxP.Checked)
                            {
                                if (StWidth_max < glyphOutline.Bounds.Size.Width)
                                    StWidth_max = glyphOutline.Bounds.Size.Width;
                            }
                            else
                            {
                                StWidth_max = d_EMSize;
                            }
                            if (StHigh_max < glyphOutline.Bounds.Size.Height - 1.0 * glyphOutline.Bounds.BottomLeft.Y)
                            {
                                StHigh_max = glyphOutline.Bounds.Size.Height - 1.0 * glyphOutline.Bounds.BottomLeft.Y;
                            }
                        }
                        else
                        {
                            if (F7checkBoxP.Checked)
                            {
                                if (StWidth_max < glyphOutline.Bounds.Size.Width)
                                    StWidth_max = glyphOutline.Bounds.Size.Width;
                            }
                            else
                            {
                                StWidth_max = d_EMSize;
                            }
                            if (StHigh_max < glyphOutline.Bounds.Size.Height)
                            {
                                StHigh_max = glyphOutline.Bounds.Size.Height;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private string OutLinePath(char ch, double StWidth, double StHight)
        {
            string DXF_text_wk = "";
            #region 準備
            double LeftBottomX = 0.0;
            double LeftBottomY = 0.0;
            double TopRightX = 0.0;
            double TopRightY = 0.0;
            double y_ofset_dll = 0.0;
            double x_ofset_dll = 0.0;
            double StPointX = 0.0;
            double StPointY = 0.0;

            double X = 0, Y = 0, PX1 = 0, PY1 = 0, PX2 = 0, PY2 = 0, PX3 = 0, PY3 = 0;
            double p;
            int i = 0;

            //フォントの種類、サイズ、描点の決定
            double d_EMSize = double.Parse(F7textBoxEMsize.Text);
            System.Drawing.Font font = new System.Drawing.Font(F7listBox1.Text, (float)d_EMSize);

            if (F7checkBoxFontSearch.Checked)
            {
                font = new System.Drawing.Font(F7textBoxFontSearch.Text, (float)d_EMSize);
            }
            #endregion

            //文字の図形情報を取得
            try
            {
                //フォントファイルからタイプフェースを取得する
                GlyphTypeface typeFace = new GlyphTypeface(new Uri(FontDirectory));

                //アウトラインパスの期待値分をCreateするプログラム
                ushort charValue;
                typeFace.CharacterToGlyphMap.TryGetValue(ch, out charValue);
                Geometry glyphOutline = typeFace.GetGlyphOutline(charValue, d_EMSize, d_EMSize);
                PathGeometry glyphPathGeometry = glyphOutline.GetOutlinedPathGeometry();

                foreach (PathFigure pathFigure in glyphPathGeometry.Figures)
                {
                    LeftBottomX = glyphOutline.Bounds.BottomLeft.X;
                    LeftBottomY = -1.0 * glyphOutline.Bounds.BottomLeft.Y;
                    TopRightX = glyphOutline.Bounds.TopRight.X;
                    TopRightY = -1.0 * glyphOutline.Bounds.TopRight.Y;

                    //BLなどのオフセット値を計算する
                    x_ofset_dll = StWidth - LeftBottomX;

                    if (F7checkBoxBL.Checked)
                    {
                        y_ofset_dll = StHight + LeftBottomY;    //LeftBottomYはマイナスの数値
                    }
                    else y_ofset_dll = StHight;

                    X = Math.Round(pathFigure.StartPoint.X + x_ofset_dll, 3);
                    Y = Math.Round((((-1.0) * (pathFigure.StartPoint.Y + y_ofset_dll))), 3);

                    StPointX = X;
                    StPointY = Y;

                    DXF_text_wk = DXF_text_wk + "G00" + "X" + numerical_check(1, X.ToString()) + "Y" + numerical_check(1, Y.ToString()) + "\n" + "G01";
                    i = 1;

                    foreach (PathSegment segment in pathFigure.Segments)
                    {
                        Type type = segment.GetType();
                        switch (type.Name)
                        {
                            case "PolyBezierSegment":
                                PolyBezierSegment pbs = (PolyBezierSegment)segment;
                                foreach (System.Windows.Point point in pbs.Points)
                                {
                                    if (i == 1)
                                    {
                                        PX1 = Math.Round(point.X + x_ofset_dll, 3);
                                        PY1 = Math.Round((((-1) * (point.Y + y_ofset_dll))), 3);
                                        i++;
                                    }
                                    else if (i == 2)
                                    {
                                        PX2 = Math.Round(point.X + x_ofset_dll, 3);
                                        PY2 = Math.Round((((-1) * (point.Y + y_ofset_dll))), 3);
                                        i++;
                                    }
                                    else
                                    {
                                        PX3 = Math.Round(point.X + x_ofset_dll, 3);
                                        PY3 = Math.Round((((-1) * (point.Y + y_ofset_dll))), 3);

                                        p = 1.0 / double.Parse(F7comboBoxDV.Text);
                                        while (p < 0.999)
                                        {
                                            X = Math.Pow(1 - p, 3) * StPointX + 3 * Math.Pow(1 - p, 2) * p * PX1 + 3 * (1 - p) * p * p * PX2 + Math.Pow(p, 3) * PX3;
                                            Y = Math.Pow(1 - p, 3) * StPointY + 3 * Math.Pow(1 - p, 2) * p * PY1 + 3 * (1 - p) * p * p * PY2 + Math.Pow(p, 3) * PY3;
                                            DXF_text_wk = DXF_text_wk + "X" + numerical_check(1, X.ToString()) + "Y" + numerical_check(1, Y.ToString()) + "\n";
                                            p = p + 1.0 / double.Parse(F7comboBoxDV.Text);
                                        }
                                        DXF_text_wk = DXF_text_wk + "X" + numerical_check(1, PX3.ToString()) + "Y" + numerical_check(1, PY3.ToString()) + "\n";
                                        StPointX = PX3;
                                        StPointY = PY3;
                                        i = 1;
                                    }
                                }
                                break;
                            case "BezierSegment":
                                BezierSegment bs = (BezierSegment)segment;
                                PX1 = Math.Round(bs.Point1.X + x_ofset_dll, 3);
                                PY1 = Math.Round((((-1) * (bs.Point1.Y + y_ofset_dll))), 3);
                                PX2 = Math.Round(bs.Point2.X + x_ofset_dll, 3);
                                PY2 = Math.Round((((-1) * (bs.Point2.Y + y_ofset_dll))), 3);
                                PX3 = Math.Round(bs.Point3.X + x_ofset_dll, 3);
                                PY3 = Math.Round((((-1) * (bs.Point3.Y + y_ofset_dll))), 3);

                                p = 1.0 / double.Parse(F7comboBoxDV.Text);
                                while (p < 0.999)
                                {
                                    X = Math.Pow(1 - p, 3) * StPointX + 3 * Math.Pow(1 - p, 2) * p * PX1 + 3 * (1 - p) * p * p * PX2 + Math.Pow(p, 3) * PX3;
                                    Y = Math.Pow(1 - p, 3) * StPointY + 3 * Math.Pow(1 - p, 2) * p * PY1 + 3 * (1 - p) * p * p * PY2 + Math.Pow(p, 3) * PY3;
                                    DXF_text_wk = DXF_text_wk + "X" + numerical_check(1, X.ToString()) + "Y" + numerical_check(1, Y.ToString()) + "\n";
                                    p = p + 1.0 / double.Parse(F7comboBoxDV.Text);
                                }
                                DXF_text_wk = DXF_text_wk + "X" + numerical_check(1, PX3.ToString()) + "Y" + numerical_check(1, PY3.ToString()) + "\n";
                                StPointX = PX3;
                                StPointY = PY3;
                                break;
                            case "PolyLineSegment":
                                PolyLineSegment pls = (PolyLineSegment)segment;
                                foreach (System.Windows.Point point in pls.Points)
                                {
                                    X = Math.Round(point.X + x_ofset_dll, 3);
                                    Y = Math.Round((((-1) * (point.Y + y_ofset_dll))), 3);
                                    DXF_text_wk = DXF_text_wk + "X" + numerical_check(1, X.ToString()) + "Y" + numerical_check(1, Y.ToString()) + "\n";
                                }
                                StPointX = X;
                                StPointY = Y;

                                break;
                            case "LineSegment":
                                LineSegment ls = (LineSegment)segment;
                                X = Math.Round(ls.Point.X + x_ofset_dll, 3);
                                Y = Math.Round((((-1) * (ls.Point.Y + y_ofset_dll))), 3);
                                DXF_text_wk = DXF_text_wk + "X" + numerical_check(1, X.ToString()) + "Y" + numerical_check(1, Y.ToString()) + "\n";
                                StPointX = X;
                                StPointY = Y;
                                break;
                        }
                    }
                    if (pathFigure.IsClosed)
                    {
                        X = Math.Round(pathFigure.StartPoint.X + x_ofset_dll, 3);
                        Y = Math.Round((((-1) * (pathFigure.StartPoint.Y + y_ofset_dll))), 3);
                        DXF_text_wk = DXF_text_wk + "X" + numerical_check(1, X.ToString()) + "Y" + numerical_check(1, Y.ToString()) + "\n";
                    }

                    #region  文字ピッチの保存
                    i++;
                    nextX = TopRightX;

                    if (LeftBottomY > 0)
                    {
                        nextY = Math.Abs(LeftBottomY) + Math.Abs(TopRightY);
                    }
                    #endregion
                }
            }
            catch
            {
                return "";
            }
            return DXF_text_wk;
        }

        private string DXF_Changed(string figText)
        {
            string figBasicText;
            string fin_Line;
            int i, j, Line_i;
            int Gcode = 0, Num_Col_P = 0, Num_Col_End_P = 0;
            string wk_Num_Col;
            byte flag_G = 0;
            float[,] p_All_XY = { { 0, 0 }, { 0, 0 } };
            byte line_count = 0, flag_LINE = 0;
            int Ex = 0;
            int Ey = 0;

            //改行の数
            int countLine = figText.Length - figText.Replace("\n", "").Length;
            string[] fig_LINE_Text = new string[countLine];

            #region DXFデータの大まかの作成
            string title = "  0\nSECTION\n  2\nHEADER\n  9\n$ACADVER\n  1\nAC1009\n  9\n$INSBASE\n 10\n" + "0" + "\n 20\n" + "0" + "\n 30\n" + "0" + "\n  9\n$EXTMIN\n 10\n" + "0" + "\n 20\n" + "0" + "\n  9\n$EXTMAX\n 10\n" + "420" + "\n 20\n" + "297" + "\n  9\n$LIMMIN\n 10\n" + "0" + "\n 20\n" + "0" + "\n  9\n$LIMMAX\n 10\n" + "420" + "\n 20\n" + "297" + "\n  9\n$LTSCALE\n 40\n" + "1" + "\n  0\nENDSEC\n  0\n";

            string title_2 = "SECTION\n  2\nTABLES\n  0\nTABLE\n  2\nLTYPE\n 70\n     6\n  0\nLTYPE\n  2\nCONTINUOUS\n 70\n    64\n  3\nSolid_Line\n 72\n    65\n 73\n     0\n 40\n0.0\n  0\nLTYPE\n  2\nHIDDEN\n 70\n    64\n  3\n- - - - - - - - - -" + "\n 72\n    65\n 73\n     2\n 40\n0.375\n 49\n0.25\n 49\n-0.125\n  0\nLTYPE\n  2\nDASHED\n 70\n    64\n  3\n-- -- -- -- -- -- -- --" + "\n 72\n    65\n 73\n     2\n 40\n0.75\n 49\n0.5\n 49\n-" + "0.25" + "\n  0\nLTYPE\n  2\nCENTER\n 70\n    64\n  3\n---- - ---- - ---- -" + " ----" + "\n 72\n    65\n 73\n     4\n 40\n2.0\n 49\n1.25\n 49\n-0.25\n 49\n" + "0.25" + "\n 49\n-0.25\n  0\nLTYPE\n  2\nDOT\n 70\n    64\n  3\n. . . . . . . . . ." + "\n 72\n    65\n 73\n     2\n 40\n" + "0.25" + "\n 49\n0\n 49\n-0.25\n  0\n" +
                            "LTYPE\n  2\nPHANTOM\n 70\n    64\n  3\n---- - - ---- - - ----" + "\n 72\n    65\n 73\n     6\n 40\n2.5" + "\n 49\n1.25" + "\n 49\n-0.25" + "\n 49\n" + "0.25" + "\n 49\n-0.25\n 49\n" + "0.25" + "\n 49\n-0.25\n  0\nENDTAB\n  0\nENDSEC\n  0\n";

            string title_3 = "SECTION\n  2\nBLOCKS\n  0\nENDSEC\n  0\nSECTION\n  2\nENTITIES\n  0\n";

            string fin = "ENDSEC\n  0\nEOF\n";
            #endregion

            i = 0;
            j = 0;

            int Length = figText.Length;
            while (j <= countLine)
            {
                while (Length - 1 >= i)
                {
                    wk_Num_Col = Mid(figText, i + 1, 1);
                    switch (wk_Num_Col)
                    {
                        case "G":
                            Gcode = i;
                            i = i + 1;
                            wk_Num_Col = Mid(figText, i + 1, 1);
                            while (wk_Num_Col == "0" | wk_Num_Col == "1" | wk_Num_Col == "2" | wk_Num_Col == "3" | wk_Num_Col == "4" | wk_Num_Col == "5" | wk_Num_Col == "6" | wk_Num_Col == "7" | wk_Num_Col == "8" | wk_Num_Col == "9")
                            {
                                i = i + 1;
                                wk_Num_Col = Mid(figText, i + 1, 1);
                            }

                            flag_G = byte.Parse(Mid(figText, Gcode + 2, (i - Gcode) - 1));
                            if (flag_G == 0)  //G0命令の場合は
                            {
                                flag_LINE = 0;
                            }
                            else if (flag_G == 1)  //G1命令の場合は
                            {
                                flag_LINE = 1;
                            }
                            break;
                        case "X":
                            Num_Col_P = i;
                            i = i + 1;
                            wk_Num_Col = Mid(figText, i + 1, 1);
                            while (wk_Num_Col == "0" | wk_Num_Col == "1" | wk_Num_Col == "2" | wk_Num_Col == "3" | wk_Num_Col == "4" | wk_Num_Col == "5" | wk_Num_Col == "6" | wk_Num_Col == "7" | wk_Num_Col == "8" | wk_Num_Col == "9" | wk_Num_Col == "." | wk_Num_Col == "-")
                            {
                                i = i + 1;
                                wk_Num_Col = Mid(figText, i + 1, 1);
                            }
                            if (line_count == 0)
                            {
                                p_All_XY[0, 0] = p_All_XY[1, 0];
                                p_All_XY[1, 0] = float.Parse(Mid(figText, Num_Col_P + 2, (i - Num_Col_P - 1)));
                            }
                            else
                            {
                                p_All_XY[0, 0] = p_All_XY[1, 0];
                                p_All_XY[1, 0] = p_All_XY[0, 0] + float.Parse(Mid(figText, Num_Col_P + 2, (i - Num_Col_P - 1)));
                            }
                            Ex = 1;
                            break;
                        case "Y":
                            Num_Col_End_P = i;
                            i = i + 1;
                            wk_Num_Col = Mid(figText, i + 1, 1);
                            while (wk_Num_Col == "0" | wk_Num_Col == "1" | wk_Num_Col == "2" | wk_Num_Col == "3" | wk_Num_Col == "4" | wk_Num_Col == "5" | wk_Num_Col == "6" | wk_Num_Col == "7" | wk_Num_Col == "8" | wk_Num_Col == "9" | wk_Num_Col == "." | wk_Num_Col == "-")
                            {
                                i = i + 1;
                                wk_Num_Col = Mid(figText, i + 1, 1);
                            }
                            if (line_count == 0)
                            {
                                p_All_XY[0, 1] = p_All_XY[1, 1];
                                p_All_XY[1, 1] = float.Parse(Mid(figText, Num_Col_End_P + 2, (i - Num_Col_End_P - 1)));
                            }
                            else
                            {
                                p_All_XY[0, 1] = p_All_XY[1, 1];
                                p_All_XY[1, 1] = p_All_XY[0, 1] + float.Parse(Mid(figText, Num_Col_End_P + 2, (i - Num_Col_End_P - 1)));
                            }
                            Ey = 1;
                            break;
                        default:
                            i = i + 1;
                            break;
                    }

                    //改行位置の確認
                    Line_i = figText.IndexOf('\n', i);
                    if (Line_i == i)
                    {
                        if (Ex == 1 && Ey == 1)  //X、Y座標の更新がある場合 
                        {
                            if (flag_LINE == 1)
                            {
                                fig_LINE_Text[j] = "LINE\n  8\nG01-XY\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, p_All_XY[0, 0].ToString()) + "\n 20\n" + numerical_check(1, p_All_XY[0, 1].ToString()) + "\n 11\n" + numerical_check(1, p_All_XY[1, 0].ToString()) + "\n 21\n" + numerical_check(1, p_All_XY[1, 1].ToString()) + "\n  0\n";
                            }
                            Ex = 0;
                            Ey = 0;
                        }
                        else if (Ex == 1)       //X座標の更新がある場合 
                        {
                            if (flag_LINE == 1)
                            {
                                fig_LINE_Text[j] = "LINE\n  8\nG01-XY\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, p_All_XY[0, 0].ToString()) + "\n 20\n" + numerical_check(1, p_All_XY[1, 1].ToString()) + "\n 11\n" + numerical_check(1, p_All_XY[1, 0].ToString()) + "\n 21\n" + numerical_check(1, p_All_XY[1, 1].ToString()) + "\n  0\n";
                            }
                            Ex = 0;
                        }
                        else if (Ey == 1)       //Y座標の更新がある場合 
                        {
                            if (flag_LINE == 1)
                            {
                                fig_LINE_Text[j] = "LINE\n  8\nG01-XY\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, p_All_XY[1, 0].ToString()) + "\n 20\n" + numerical_check(1, p_All_XY[0, 1].ToString()) + "\n 11\n" + numerical_check(1, p_All_XY[1, 0].ToString()) + "\n 21\n" + numerical_check(1, p_All_XY[1, 1].ToString()) + "\n  0\n";
                            }
                            Ey = 0;
                        }

                        j = j + 1;
                        i = i + 1;
                    }
                }
                j = j + 1;
            }

            figBasicText = string.Join("", fig_LINE_Text);
            fin_Line = title + title_2 + title_3 + figBasicText + fin;  //図形とDXFタイトルの結合
            return fin_Line;
        }

        private void GetFontFileName(System.Drawing.Font font)
        {
            //フォントの種類が選択された場合、ファイルの位置を手動で指定しないとき
            if (!F7checkBoxFontSearch.Checked)
            {
                FontDirectory = "";
                Shell32.Shell oShl = (Shell32.Shell)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("13709620-C279-11CE-A49E-444553540000")));
                Shell32.Folder oFld = oShl.NameSpace(Shell32.ShellSpecialFolderConstants.ssfFONTS);
                Shell32.FolderItems oFI = oFld.Items();

                foreach (Shell32.FolderItem oFI2 in oFI)
                {
                    if (oFI2.Name.Contains(font.Name))
                    {
                        //フォントファイルの場所を取得する
                        FontDirectory = oFld.GetDetailsOf(oFI2, 13);
                        if (FontDirectory != "") return;
                    }
                }
            }
            else
                FontDirectory = F7textBoxFontSearch.Text;
        }
        #endregion

        #region サンプル表示
        private void F7listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //フォント検索チェック記入で無い場合
            if (!F7checkBoxFontSearch.Checked)
            {
                F7pictureBox1Graphic();
            }
        }

        private void F7pictureBox1Graphic()
        {
            F7pictureBox1.Refresh();                //表示の初期化
            Graphics g = F7pictureBox1.CreateGraphics();
            System.Drawing.Font sFont = new System.Drawing.Font(F7listBox1.Text, 20);
            g.DrawString("あ ア ｱ A a 1", sFont, System.Drawing.Brushes.OrangeRed, 0, 10);
            sFont.Dispose();
            g.Dispose();

            F7labelFontNum.Text = "フォント： " + (F7listBox1.SelectedIndex + 1).ToString() + " 番目 / 計 " + (Properties.Settings.Default.D_F7FontCount + 1).ToString();
        }
        #endregion

        #region DXFデータの解析・表示
        private string Mid_A(string stTarget, int iStart, int iLength)
        {
            if (iStart < stTarget.Length)
            {
                if (iStart + iLength < stTarget.Length)
                    return stTarget.Substring(iStart, iLength);
                else
                    return stTarget.Substring(iStart);
            }
            else
                return string.Empty;
        }

        private string Mid(string stTarget, int iStart, int iLength)
        {
            if (iStart <= stTarget.Length)
            {
                if (iStart + iLength - 1 <= stTarget.Length)
                {
                    return stTarget.Substring(iStart - 1, iLength);
                }
                else
                    return stTarget.Substring(iStart - 1);
            }
            else
                return string.Empty;
        }

        private void DxfData_Plot_Chenge(string DXF_text)
        {
            int count_r = countGyou;
            string[] DXF_cod = new string[countGyou];

            string myCode;
            string En_Line;
            string SYUGOU = "";
            string Wk_Line = "";
            int r_num = 0;
            int num_y1 = 0;
            int off_x1 = 0;
            int num_X_st = 0;
            int num_X_en = 0;
            int DXF_Pointlength = DXF_text.Length;
            float X1 = 0;
            float Y1 = 0;
            float Z1 = 0;
            float X2 = 0;
            float Y2 = 0;
            float Z2 = 0;
            float X3 = 0;
            float Y3 = 0;
            float Z3 = 0;
            float Y4 = 0;
            float Z4 = 0;
            float figCenterX = 0;
            float figCenterY = 0;
            float X4 = 0;
            float Ex3 = 0;
            float Ey3 = 0;
            float Ez3 = 0;
            int PL = 0;
            int PL_n = 0;
            int PL_cnt = 0;
            float bulge = 0;
            float Cr = 0;
            bool line_ok = false;
            bool line_ok2 = true;
            bool line_ok4 = true;
            bool line_ok3 = false;

            DXF_IntGyouCnt = 0;
            Dxf_XYZ_text = "";

            if (line_ok2)
            {
                num_y1 = DXF_text.IndexOf("CIRCLE", DXF_text.IndexOf("ENTITIES", 0) + 9);
                while ((num_y1 > 0))
                {
                    off_x1 = DXF_text.IndexOf("\n", num_y1);
                    while ((r_num == 0))
                    {
                        num_y1 = off_x1 + 1;
                        off_x1 = DXF_text.IndexOf("\n", num_y1);
                        myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);

                        if (myCode == "  8")    //レイヤー
                        {
                            num_y1 = off_x1 + 1;
                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                            Wk_Line = Mid_A(DXF_text, num_y1, off_x1 - num_y1);

                        }
                        else if (myCode == " 10")    //中心X
                        {
                            num_y1 = off_x1 + 1;
                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                            figCenterX = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                        }
                        else if (myCode == " 20")    //中心Y
                        {
                            num_y1 = off_x1 + 1;
                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                            figCenterY = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            r_num = 1;
                        }
                    }
                    if (num_y1 == -1)
                    {
                        break;
                    }
                    num_y1 = DXF_text.IndexOf("CIRCLE", off_x1);
                }
            }
            num_y1 = DXF_text.IndexOf("ENTITIES", 0) + 9;

            while ((DXF_Pointlength - 1 >= num_y1))
            {
                off_x1 = DXF_text.IndexOf("\n", num_y1);
                myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                switch (myCode)
                {
                    case "LINE":
                        r_num = 0;
                        while (r_num == 0)
                        {
                            num_y1 = off_x1 + 1;
                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                            myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                            if (myCode == " 10")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //線の座標
                                X1 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;    //文字の中心にする
                            }
                            else if (myCode == " 20")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1);
                                Y1 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;    //文字の中心にする
                            }
                            else if (myCode == " 30")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1);
                                Z1 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == " 11")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1);
                                X2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;    //文字の中心にする
                            }
                            else if (myCode == " 21")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1);
                                Y2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;    //文字の中心にする
                            }
                            else if (myCode == " 31")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1);
                                Z2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == "  0")
                            {
                                SYUGOU = "線a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c" + numerical_check_DXF(1, Z1.ToString()) + "d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f" + numerical_check_DXF(1, Z2.ToString()) + "g0";
                                X1 = 0;
                                Y1 = 0;
                                Z1 = 0;
                                X2 = 0;
                                Y2 = 0;
                                Z2 = 0;
                                r_num = 1;
                                line_ok = true;
                            }
                        }
                        break;
                    case "CIRCLE":
                        r_num = 0;
                        while (r_num == 0)
                        {
                            num_y1 = off_x1 + 1;
                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                            myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                            if (myCode == "  8")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1);
                                Wk_Line = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                                if (Wk_Line.IndexOf("ORIGIN") >= 0)
                                {
                                    r_num = 1;
                                    line_ok = false;
                                }
                            }
                            else if (myCode == " 10")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //円中心X座標
                                X3 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;
                            }
                            else if (myCode == " 20")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //円中心Y座標
                                Y3 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;
                            }
                            else if (myCode == " 30")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //円中心Z座標
                                Z3 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == " 40")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //円半径
                                X4 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == "  0")
                            {   //円始点のX座標
                                X1 = X3 + X4;
                                SYUGOU = "円a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y3.ToString()) + "c" + numerical_check_DXF(1, Z3.ToString()) + "d" + numerical_check_DXF(1, X1.ToString()) + "e" + numerical_check_DXF(1, Y3.ToString()) + "f" + numerical_check_DXF(1, Z3.ToString()) + "g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "i" + numerical_check_DXF(1, Z3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString());
                                //データの初期化
                                X3 = 0;
                                Y3 = 0;
                                Z3 = 0;
                                X4 = 0;
                                r_num = 1;
                                line_ok = true;
                            }
                        }
                        break;
                    case "ARC":
                        r_num = 0;
                        while (r_num == 0)
                        {
                            num_y1 = off_x1 + 1;
                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                            myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                            if (myCode == " 10")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //円中心X座標
                                X3 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;
                            }
                            else if (myCode == " 20")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //円中心Y座標
                                Y3 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;
                            }
                            else if (myCode == " 30")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //円中心Z座標
                                Z3 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == " 40")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //円半径
                                X4 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == " 50")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //始点角度
                                Y4 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == " 51")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //終点角度
                                Z4 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == "  0")
                            {   //円弧の始点と終点の座標
                                if (Y4 < Z4)
                                {
                                    X1 = X3 + X4 * (float)(Math.Cos(Y4 * 3.1415927f / 180));
                                    Y1 = Y3 + X4 * (float)(Math.Sin(Y4 * 3.1415927f / 180));
                                    X2 = X3 + X4 * (float)(Math.Cos(Z4 * 3.1415927f / 180));
                                    Y2 = Y3 + X4 * (float)(Math.Sin(Z4 * 3.1415927f / 180));
                                }
                                else
                                {
                                    X1 = X3 + X4 * (float)(Math.Cos(Y4 * 3.1415927f / 180));
                                    Y1 = Y3 + X4 * (float)(Math.Sin(Y4 * 3.1415927f / 180));
                                    X2 = X3 + X4 * (float)(Math.Cos(Z4 * 3.1415927f / 180));
                                    Y2 = Y3 + X4 * (float)(Math.Sin(Z4 * 3.1415927f / 180));
                                }
                                SYUGOU = "弧a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c" + numerical_check_DXF(1, Z3.ToString()) + "d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f" + numerical_check_DXF(1, Z3.ToString()) + "g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "i" + numerical_check_DXF(1, Z3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "k" + numerical_check_DXF(1, Y4.ToString()) + "l" + numerical_check_DXF(1, Z4.ToString());
                                //データの初期化
                                X1 = 0;
                                Y1 = 0;
                                X2 = 0;
                                Y2 = 0;
                                X3 = 0;
                                Y3 = 0;
                                Z3 = 0;
                                X4 = 0;
                                Y4 = 0;
                                Z4 = 0;
                                r_num = 1;
                                line_ok = true;
                            }
                        }
                        break;
                    case "LWPOLYLINE":
                        r_num = 0;
                        PL_cnt = 0;
                        Cr = 0;
                        bulge = 0;
                        while (r_num == 0)
                        {
                            num_y1 = off_x1 + 1;
                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                            myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                            switch (myCode)
                            {
                                case " 90":
                                    num_y1 = off_x1 + 1;
                                    off_x1 = DXF_text.IndexOf("\n", num_y1);
                                    PL_n = int.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                                    if (PL_n <= 2)
                                        line_ok3 = true;
                                    else line_ok3 = false;
                                    break;
                                case " 70":
                                    num_y1 = off_x1 + 1;
                                    off_x1 = DXF_text.IndexOf("\n", num_y1);
                                    PL = int.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                                    if (PL == 128)  //128は3次元ビューで出力されるので場所をゼロにする
                                        PL = 0;
                                    break;
                                case " 10":
                                    num_y1 = off_x1 + 1;
                                    off_x1 = DXF_text.IndexOf("\n", num_y1);
                                    X1 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;
                                    Ex3 = X1; // 始点Xを保存しておいて閉じ要素でもう一回使う為
                                    break;
                                case " 20":
                                    num_y1 = off_x1 + 1;
                                    off_x1 = DXF_text.IndexOf("\n", num_y1);
                                    Y1 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;
                                    Ey3 = Y1; // 始点Yを保存しておいて閉じ要素でもう一回使う為

                                    num_X_st = off_x1 + 1;
                                    num_X_en = DXF_text.IndexOf("\n", num_X_st);
                                    En_Line = Mid_A(DXF_text, num_X_st, num_X_en - num_X_st);
                                    if (En_Line == " 42")
                                    {
                                        num_X_st = num_X_en + 1;
                                        num_X_en = DXF_text.IndexOf("\n", num_X_st);
                                        Cr = float.Parse(Mid_A(DXF_text, num_X_st, num_X_en - num_X_st));
                                        off_x1 = num_X_en;
                                    }

                                    if (PL_n == 2)
                                    {
                                        //2点目の座標を取得する
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1);
                                        myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);

                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1);
                                        X2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;

                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1);
                                        myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);

                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1);
                                        Y2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;

                                        //円弧中心を求める式
                                        if (Cr == 0)
                                            Dxf_XYZ_text = Dxf_XYZ_text + "線a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g0";
                                        else
                                        {
                                            CENTER_XY_DXFPOLYLINE(X1, Y1, X2, Y2, Cr, ref X3, ref Y3, ref X4);
                                            Y4 = (float)(Math.Atan2(Y1 - Y3, X1 - X3) * 180 / Math.PI);
                                            Z4 = (float)(Math.Atan2(Y2 - Y3, X2 - X3) * 180 / Math.PI);
                                            Dxf_XYZ_text = Dxf_XYZ_text + "弧a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "i0j" + numerical_check_DXF(1, X4.ToString()) + "k" + numerical_check_DXF(1, Y4.ToString()) + "l" + numerical_check_DXF(1, Z4.ToString());
                                            X3 = 0;
                                            Y3 = 0;
                                            X4 = 0;
                                            Y4 = 0;
                                            Z4 = 0;
                                        }

                                        //データの初期化
                                        X1 = 0;
                                        Y1 = 0;
                                        X2 = 0;
                                        Y2 = 0;
                                        r_num = 1;
                                        line_ok = true;
                                        line_ok3 = false;
                                    }
                                    else
                                    {
                                        while (PL_n > 1)
                                        {
                                            num_y1 = off_x1 + 1;
                                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                                            myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                                            if (myCode == " 10")
                                            {
                                                num_y1 = off_x1 + 1;
                                                off_x1 = DXF_text.IndexOf("\n", num_y1); //終点X
                                                X2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;
                                            }
                                            else if (myCode == " 20")
                                            {
                                                num_y1 = off_x1 + 1;
                                                off_x1 = DXF_text.IndexOf("\n", num_y1); //終点Y
                                                Y2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;

                                                if ((line_ok3 && PL_n > 1) || (!line_ok3 && PL_n > 2)) //線の場合
                                                {
                                                    if (PL_cnt == 0)  //開始要素の処理
                                                    {
                                                        if (Cr == 0)
                                                            Dxf_XYZ_text = Dxf_XYZ_text + "連a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g0\n";
                                                        else
                                                        {
                                                            CENTER_XY_DXFPOLYLINE(X1, Y1, X2, Y2, Cr, ref X3, ref Y3, ref X4);
                                                            Dxf_XYZ_text = Dxf_XYZ_text + "膨a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, Cr.ToString()) + "\n";
                                                            Cr = 0;
                                                        }
                                                        PL_cnt++;
                                                    }
                                                    else //続きの要素の処理
                                                    {
                                                        if (bulge == 0)
                                                            Dxf_XYZ_text = Dxf_XYZ_text + "続a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g0\n";
                                                        else
                                                        {
                                                            CENTER_XY_DXFPOLYLINE(X1, Y1, X2, Y2, bulge, ref X3, ref Y3, ref X4);
                                                            Dxf_XYZ_text = Dxf_XYZ_text + "張a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, bulge.ToString()) + "\n";
                                                            bulge = 0;
                                                        }
                                                    }

                                                    //X座標とY座標のDataを保存
                                                    X1 = X2;
                                                    Y1 = Y2;

                                                    DXF_IntGyouCnt = DXF_IntGyouCnt + 1;
                                                }
                                                else if (PL == 0)  //終点要素の処理
                                                {
                                                    if (bulge == 0)
                                                        Dxf_XYZ_text = Dxf_XYZ_text + "開a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g0";
                                                    else
                                                    {
                                                        CENTER_XY_DXFPOLYLINE(X1, Y1, X2, Y2, bulge, ref X3, ref Y3, ref X4);
                                                        Dxf_XYZ_text = Dxf_XYZ_text + "尾a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, bulge.ToString());
                                                        X3 = 0;
                                                        Y3 = 0;
                                                        X4 = 0;
                                                        bulge = 0;
                                                    }

                                                    //データの初期化
                                                    X1 = 0;
                                                    Y1 = 0;
                                                    X2 = 0;
                                                    Y2 = 0;
                                                }
                                                else  //終始繋がっている要素の処理
                                                {
                                                    if (bulge == 0)
                                                    {
                                                        //始点が終点で一緒だと再現できない為、始点の場合は分ける
                                                        Dxf_XYZ_text = Dxf_XYZ_text + "続a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g0\n";
                                                        num_X_st = off_x1 + 1;
                                                        num_X_en = DXF_text.IndexOf("\n", num_X_st);
                                                        En_Line = Mid_A(DXF_text, num_X_st, num_X_en - num_X_st);
                                                        if (En_Line == " 42")
                                                        {
                                                            num_X_st = num_X_en + 1;
                                                            num_X_en = DXF_text.IndexOf("\n", num_X_st);
                                                            bulge = float.Parse(Mid_A(DXF_text, num_X_st, num_X_en - num_X_st));
                                                            off_x1 = num_X_en;
                                                        }
                                                        if (bulge == 0)
                                                        {
                                                            Dxf_XYZ_text = Dxf_XYZ_text + "閉a" + numerical_check_DXF(1, X2.ToString()) + "b" + numerical_check_DXF(1, Y2.ToString()) + "c0d" + numerical_check_DXF(1, Ex3.ToString()) + "e" + numerical_check_DXF(1, Ey3.ToString()) + "f0g0";
                                                        }
                                                        else
                                                        {
                                                            CENTER_XY_DXFPOLYLINE(X2, Y2, Ex3, Ey3, bulge, ref X3, ref Y3, ref X4);
                                                            Dxf_XYZ_text = Dxf_XYZ_text + "尻a" + numerical_check_DXF(1, X2.ToString()) + "b" + numerical_check_DXF(1, Y2.ToString()) + "c0d" + numerical_check_DXF(1, Ex3.ToString()) + "e" + numerical_check_DXF(1, Ey3.ToString()) + "f0g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, bulge.ToString());
                                                            X3 = 0;
                                                            Y3 = 0;
                                                            X4 = 0;
                                                            bulge = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        CENTER_XY_DXFPOLYLINE(X1, Y1, X2, Y2, bulge, ref X3, ref Y3, ref X4);
                                                        Dxf_XYZ_text = Dxf_XYZ_text + "張a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c0d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f0g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, bulge.ToString()) + "\n";
                                                        bulge = 0;
                                                        num_X_st = off_x1 + 1;
                                                        num_X_en = DXF_text.IndexOf("\n", num_X_st);
                                                        En_Line = Mid_A(DXF_text, num_X_st, num_X_en - num_X_st);
                                                        if (En_Line == " 42")
                                                        {
                                                            num_X_st = num_X_en + 1;
                                                            num_X_en = DXF_text.IndexOf("\n", num_X_st);
                                                            bulge = float.Parse(Mid_A(DXF_text, num_X_st, num_X_en - num_X_st));
                                                            off_x1 = num_X_en;
                                                        }

                                                        if (bulge == 0)
                                                        {
                                                            Dxf_XYZ_text = Dxf_XYZ_text + "閉a" + numerical_check_DXF(1, X2.ToString()) + "b" + numerical_check_DXF(1, Y2.ToString()) + "c0d" + numerical_check_DXF(1, Ex3.ToString()) + "e" + numerical_check_DXF(1, Ey3.ToString()) + "f0g0";
                                                        }
                                                        else
                                                        {
                                                            CENTER_XY_DXFPOLYLINE(X2, Y2, Ex3, Ey3, bulge, ref X3, ref Y3, ref X4);
                                                            Dxf_XYZ_text = Dxf_XYZ_text + "尻a" + numerical_check_DXF(1, X2.ToString()) + "b" + numerical_check_DXF(1, Y2.ToString()) + "c0d" + numerical_check_DXF(1, Ex3.ToString()) + "e" + numerical_check_DXF(1, Ey3.ToString()) + "f0g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, bulge.ToString());
                                                            X3 = 0;
                                                            Y3 = 0;
                                                            X4 = 0;
                                                            bulge = 0;
                                                        }
                                                    }

                                                    DXF_IntGyouCnt = DXF_IntGyouCnt + 1;

                                                    //データの初期化
                                                    X1 = 0;
                                                    Y1 = 0;
                                                    X2 = 0;
                                                    Y2 = 0;
                                                }
                                                PL_n--;
                                            }

                                            num_X_st = off_x1 + 1;
                                            num_X_en = DXF_text.IndexOf("\n", num_X_st);
                                            En_Line = Mid_A(DXF_text, num_X_st, num_X_en - num_X_st);
                                            if (En_Line == " 42")
                                            {
                                                num_X_st = num_X_en + 1;
                                                num_X_en = DXF_text.IndexOf("\n", num_X_st);
                                                bulge = float.Parse(Mid_A(DXF_text, num_X_st, num_X_en - num_X_st));
                                                off_x1 = num_X_en;
                                            }
                                        }
                                    }
                                    break;
                                case "  0":
                                    r_num = 1;
                                    line_ok = true;
                                    break;
                            }
                        }
                        break;
                    case "POLYLINE":
                        r_num = 0;
                        PL_cnt = 0;
                        bulge = 0;
                        while (r_num == 0)
                        {
                            num_y1 = off_x1 + 1;
                            off_x1 = DXF_text.IndexOf("\n", num_y1);
                            myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                            if (myCode == " 70")
                            {
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //閉じフラグ
                                PL = int.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                            }
                            else if (myCode == "VERTEX")
                            {
                                line_ok4 = false;
                                num_y1 = off_x1 + 1;
                                off_x1 = DXF_text.IndexOf("\n", num_y1); //VERTEXの次の行
                                myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                                while ((myCode != "VERTEX"))
                                {
                                    num_y1 = off_x1 + 1;
                                    off_x1 = DXF_text.IndexOf("\n", num_y1);
                                    myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                                    if (myCode == " 10")
                                    {
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1); //ポリラインのX
                                        X1 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;
                                        Ex3 = X1; // 始点Xを保存しておいて閉じ要素でもう一回使う為
                                    }
                                    else if (myCode == " 20")
                                    {
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1); //ポリラインのY
                                        Y1 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;
                                        Ey3 = Y1; // 始点Yを保存しておいて閉じ要素でもう一回使う為
                                    }
                                    else if (myCode == " 30")
                                    {
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1); //ポリラインのZ
                                        Z1 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                                        Ez3 = Z1; // 始点Zを保存しておいて閉じ要素でもう一回使う為
                                    }
                                    else if (myCode == " 42")
                                    {
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1); //円弧符号
                                        bulge = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                                        Cr = bulge;
                                    }
                                }

                                while ((myCode != "SEQEND"))
                                {
                                    num_y1 = off_x1 + 1;
                                    off_x1 = DXF_text.IndexOf("\n", num_y1);
                                    myCode = Mid_A(DXF_text, num_y1, off_x1 - num_y1);
                                    if (myCode == " 10")
                                    {
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1); //終点X
                                        X2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterX;
                                    }
                                    else if (myCode == " 20")
                                    {
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1); //終点Y
                                        Y2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1)) - figCenterY;
                                    }
                                    else if (myCode == " 30")
                                    {
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1); //終点Z
                                        Z2 = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                                        //X座標Y座標Z座標のDataを保存

                                        if (PL_cnt == 0)  //開始要素の処理
                                        {
                                            if (bulge == 0)
                                                Dxf_XYZ_text = Dxf_XYZ_text + "連a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c" + numerical_check_DXF(1, Z1.ToString()) + "d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f" + numerical_check_DXF(1, Z2.ToString()) + "g0\n";
                                            else
                                            {
                                                CENTER_XY_DXFPOLYLINE(X1, Y1, X2, Y2, bulge, ref X3, ref Y3, ref X4);
                                                Dxf_XYZ_text = Dxf_XYZ_text + "膨a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c" + numerical_check_DXF(1, Z1.ToString()) + "d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f" + numerical_check_DXF(1, Z2.ToString()) + "g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, Cr.ToString()) + "\n";
                                                Cr = bulge;
                                                bulge = 0;
                                                X3 = 0;
                                                Y3 = 0;
                                                X4 = 0;
                                            }
                                            PL_cnt++;
                                        }
                                        else  // 続きの要素の処理
                                        {
                                            if (bulge == 0)
                                            {
                                                Dxf_XYZ_text = Dxf_XYZ_text + "続a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c" + numerical_check_DXF(1, Z1.ToString()) + "d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f" + numerical_check_DXF(1, Z2.ToString()) + "g0\n";
                                                Cr = 0;
                                            }
                                            else
                                            {
                                                CENTER_XY_DXFPOLYLINE(X1, Y1, X2, Y2, bulge, ref X3, ref Y3, ref X4);
                                                Dxf_XYZ_text = Dxf_XYZ_text + "張a" + numerical_check_DXF(1, X1.ToString()) + "b" + numerical_check_DXF(1, Y1.ToString()) + "c" + numerical_check_DXF(1, Z1.ToString()) + "d" + numerical_check_DXF(1, X2.ToString()) + "e" + numerical_check_DXF(1, Y2.ToString()) + "f" + numerical_check_DXF(1, Z2.ToString()) + "g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, bulge.ToString()) + "\n";
                                                Cr = bulge;
                                                bulge = 0;
                                                X3 = 0;
                                                Y3 = 0;
                                                X4 = 0;
                                            }
                                        }

                                        //X座標とY座標のDataを保存
                                        X1 = X2;
                                        Y1 = Y2;
                                        Z1 = Z2;
                                        bulge = 0;

                                        DXF_IntGyouCnt = DXF_IntGyouCnt + 1;
                                    }
                                    else if (myCode == " 42")
                                    {
                                        num_y1 = off_x1 + 1;
                                        off_x1 = DXF_text.IndexOf("\n", num_y1); //円弧符号
                                        bulge = float.Parse(Mid_A(DXF_text, num_y1, off_x1 - num_y1));
                                    }
                                }
                                if (PL == 0) //終点要素の処理
                                {
                                    X1 = 0;
                                    Y1 = 0;
                                    Z1 = 0;
                                    X2 = 0;
                                    Y2 = 0;
                                    Z2 = 0;
                                    if (Cr == 0)
                                    {
                                        Dxf_XYZ_text = Mid_A(Dxf_XYZ_text, 0, Dxf_XYZ_text.LastIndexOf("続")) + "開" + Mid_A(Dxf_XYZ_text, Dxf_XYZ_text.LastIndexOf("続") + 1, Dxf_XYZ_text.Length);
                                        Dxf_XYZ_text = Mid_A(Dxf_XYZ_text, 0, Dxf_XYZ_text.Length - 1); //最終行の改行コードをカット
                                    }
                                    else
                                    {
                                        Dxf_XYZ_text = Mid_A(Dxf_XYZ_text, 0, Dxf_XYZ_text.LastIndexOf("張")) + "尾" + Mid_A(Dxf_XYZ_text, Dxf_XYZ_text.LastIndexOf("張") + 1, Dxf_XYZ_text.Length);
                                        Dxf_XYZ_text = Mid_A(Dxf_XYZ_text, 0, Dxf_XYZ_text.Length - 1); //最終行の改行コードをカット
                                        Cr = 0;
                                    }
                                    DXF_IntGyouCnt--;
                                }
                                else  //終点と始点が繋がった要素の処理
                                {
                                    if (bulge == 0)
                                    {
                                        Dxf_XYZ_text = Dxf_XYZ_text + "閉a" + numerical_check_DXF(1, X2.ToString()) + "b" + numerical_check_DXF(1, Y2.ToString()) + "c" + numerical_check_DXF(1, Z2.ToString()) + "d" + numerical_check_DXF(1, Ex3.ToString()) + "e" + numerical_check_DXF(1, Ey3.ToString()) + "f" + numerical_check_DXF(1, Ez3.ToString()) + "g0";
                                    }
                                    else
                                    {
                                        CENTER_XY_DXFPOLYLINE(X2, Y2, Ex3, Ey3, bulge, ref X3, ref Y3, ref X4);
                                        Dxf_XYZ_text = Dxf_XYZ_text + "尻a" + numerical_check_DXF(1, X2.ToString()) + "b" + numerical_check_DXF(1, Y2.ToString()) + "c" + numerical_check_DXF(1, Z2.ToString()) + "d" + numerical_check_DXF(1, Ex3.ToString()) + "e" + numerical_check_DXF(1, Ey3.ToString()) + "f" + numerical_check_DXF(1, Ez3.ToString()) + "g" + numerical_check_DXF(1, X3.ToString()) + "h" + numerical_check_DXF(1, Y3.ToString()) + "j" + numerical_check_DXF(1, X4.ToString()) + "m" + numerical_check_DXF(1, bulge.ToString());
                                        X3 = 0;
                                        Y3 = 0;
                                        X4 = 0;
                                        bulge = 0;
                                    }
                                    X1 = 0;
                                    Y1 = 0;
                                    Z1 = 0;
                                    X2 = 0;
                                    Y2 = 0;
                                    Z2 = 0;
                                }
                            }
                            else if (myCode == "  0" && !line_ok4)
                            {
                                r_num = 1;
                                line_ok = true;
                            }
                        }
                        break;
                    case "POINT":
                        MessageBox.Show("点要素(POINT)がありましたが、無視します。");
                        line_ok = false;
                        break;
                    case "SPLINE":
                        MessageBox.Show("スプライン要素(SPLINE)がありましたが、無視します。");
                        line_ok = false;
                        break;
                    case "ELLIPSE":
                        MessageBox.Show("楕円要素(ELLIPSE)がありましたが、無視します。");
                        line_ok = false;
                        break;
                    case "MLINE":
                        MessageBox.Show("マルチライン要素(MLINE)がありましたが、無視します。");
                        line_ok = false;
                        break;
                    case "ENDSEC":
                        r_num = 0;
                        DXF_Pointlength = 0;
                        break;
                    default:
                        //知らない要素の場合は何もしない
                        break;
                }

                //座標データの保存
                if (line_ok)
                {
                    if (!line_ok3)
                    {
                        Dxf_XYZ_text = Dxf_XYZ_text + SYUGOU + "\n";
                        DXF_IntGyouCnt++;
                    }
                    SYUGOU = "";
                    line_ok = false;
                    line_ok4 = true;
                }
                num_y1 = off_x1 + 1;
            }
        }

        private string numerical_check_DXF(int count_i, string numerical)
        {
            if (System.Math.Abs(float.Parse(numerical)) <= 0.00001)      //0値変換
            {
                return numerical = "0";
            }
            else
            {
                int i = 0;
                int j = numerical.Length;
                i = numerical.IndexOf('.', 0);

                if (i > 0)
                {
                    if (j - i >= 6)
                        numerical = string.Format("{0:f5}", float.Parse(numerical));
                    else if (j - i == 5)
                        numerical = string.Format("{0:f4}", float.Parse(numerical));
                    else if (j - i == 4)
                        numerical = string.Format("{0:f3}", float.Parse(numerical));
                    else if (j - i == 3)
                        numerical = string.Format("{0:f2}", float.Parse(numerical));
                    else if (j - i == 2)
                        numerical = string.Format("{0:f1}", float.Parse(numerical));
                }
                else
                {
                    if (count_i == 1)
                        numerical = numerical + ".";
                }
                return numerical;
            }
        }

        private void CENTER_XY_DXFPOLYLINE(float xs, float ys, float xe, float ye, float b, ref float lngValCX, ref float lngValCY, ref float lngValR)
        {
            float A, AL, AST;

            //弦の長さ=2rsin(θ/2)
            AL = (float)Math.Sqrt((float)Math.Pow(xe - xs, 2) + (float)Math.Pow(ye - ys, 2));
            A = 4 * (float)Math.Atan(b);
            AST = 1 / (float)Math.Tan(A / 2);
            lngValR = 0.5f * AL / (float)Math.Sin(A / 2);
            lngValCX = 0.5f * (xs + xe - AST * (ye - ys));
            lngValCY = 0.5f * (ys + ye + AST * (xe - xs));
        }

        private void PlotData_DXF()
        {
            if (DXF_IntGyouCnt == 0) return;
            int i = 0;
            int j = 0;
            int k;
            string Code;
            int num_a = 0;
            int num_b = 0;
            int num_c = 0;
            int num_d = 0;
            int num_e = 0;
            int num_f = 0;
            int num_g = 0;
            int num_h = 0;
            int num_i = 0;
            int num_j = 0;
            int num_l = 0;
            int num_m = 0;
            int num_o = 0;
            string Val1_a = "";
            string Val2_a = "";
            string Val3_a = "";
            string Val4_a = "";
            string Val5_a = "";
            string Val6_a = "";

            //図形データ配列
            string[] DataCode = new string[DXF_IntGyouCnt];
            string[] sp_Code = new string[DXF_IntGyouCnt];
            float[,] csp_Code = new float[DXF_IntGyouCnt, 4]; //X始点座標、Y始点座標、X終点座標、Y終点座標
            float[,] csp2_Code = new float[DXF_IntGyouCnt, 2]; //Z始点座標、Z終点座標
            string[] sp_Code2 = new string[DXF_IntGyouCnt];
            string[] sp_Code3 = new string[DXF_IntGyouCnt];

            #region 図形データを配列へ記入
            while ((DXF_IntGyouCnt > j))
            {
                Code = Mid_A(Dxf_XYZ_text, i, 1);  //図形識別子

                num_a = Dxf_XYZ_text.IndexOf("a", i);
                num_b = Dxf_XYZ_text.IndexOf("b", num_a);
                num_c = Dxf_XYZ_text.IndexOf("c", num_b);
                num_d = Dxf_XYZ_text.IndexOf("d", num_c);
                num_e = Dxf_XYZ_text.IndexOf("e", num_d);
                num_f = Dxf_XYZ_text.IndexOf("f", num_e);
                num_g = Dxf_XYZ_text.IndexOf("g", num_f);
                num_o = Dxf_XYZ_text.IndexOf("\n", num_f);
                DataCode[j] = Mid_A(Dxf_XYZ_text, i, 1);
                csp_Code[j, 0] = float.Parse(Mid_A(Dxf_XYZ_text, num_a + 1, num_b - num_a - 1));
                csp_Code[j, 1] = float.Parse(Mid_A(Dxf_XYZ_text, num_b + 1, num_c - num_b - 1));
                csp2_Code[j, 0] = float.Parse(Mid_A(Dxf_XYZ_text, num_c + 1, num_d - num_c - 1));
                csp_Code[j, 2] = float.Parse(Mid_A(Dxf_XYZ_text, num_d + 1, num_e - num_d - 1));
                csp_Code[j, 3] = float.Parse(Mid_A(Dxf_XYZ_text, num_e + 1, num_f - num_e - 1));
                csp2_Code[j, 1] = float.Parse(Mid_A(Dxf_XYZ_text, num_f + 1, num_g - num_f - 1));
                sp_Code[j] = Mid_A(Dxf_XYZ_text, num_g, num_o - num_g + 1);
                sp_Code2[j] = Mid_A(Dxf_XYZ_text, i, num_o - num_g + 1);
                i = num_o + 1;
                j = j + 1;
            }
            #endregion
            #region 配列のデータを座標軸に表示
            //バーテックスリストの作成　座標点情報取り込みからの座標軸からの図形表示
            GL.LineWidth(1.0f);
            GL.Begin(BeginMode.Lines);
            GL.Color3(8.0, 8.0, 8.0);   //図形の色を白に調整
            for (j = 0; j < DXF_IntGyouCnt; j++)
            {
                if (DataCode[j] == "線" || DataCode[j] == "連" || DataCode[j] == "続" || DataCode[j] == "閉" || DataCode[j] == "開")
                {
                    GL.Vertex3(csp_Code[j, 0] * 0.01, csp_Code[j, 1] * 0.01, csp2_Code[j, 0] * 0.01);
                    GL.Vertex3(csp_Code[j, 2] * 0.01, csp_Code[j, 3] * 0.01, csp2_Code[j, 1] * 0.01);
                }
                else if (DataCode[j] == "円")  //円データ取り込み
                {
                    num_h = sp_Code[j].IndexOf('h', 1);
                    num_i = sp_Code[j].IndexOf('i', num_h);
                    num_j = sp_Code[j].IndexOf('j', num_i);
                    Val1_a = Mid_A(sp_Code[j], 1, num_h - 1);
                    Val2_a = Mid_A(sp_Code[j], num_h + 1, num_i - num_h - 1);
                    Val3_a = Mid_A(sp_Code[j], num_i + 1, num_j - num_i - 1);
                    Val4_a = Mid_A(sp_Code[j], num_j + 1, sp_Code[j].Length - num_j - 2);
                    for (k = 0; k < 36; k++)
                    {
                        GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(0.1745329f * k))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(0.1745329f * k))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                        GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(0.1745329f * (k + 1)))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(0.1745329f * (k + 1)))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                    }
                }
                else if (DataCode[j] == "弧")  //円弧データ取り込み
                {
                    num_h = sp_Code[j].IndexOf('h', 1);
                    num_i = sp_Code[j].IndexOf('i', num_h);
                    num_j = sp_Code[j].IndexOf('j', num_i);
                    num_l = sp_Code[j].IndexOf('k', num_j);
                    num_m = sp_Code[j].IndexOf('l', num_l);
                    Val1_a = Mid_A(sp_Code[j], 1, num_h - 1);
                    Val2_a = Mid_A(sp_Code[j], num_h + 1, num_i - num_h - 1);
                    Val3_a = Mid_A(sp_Code[j], num_i + 1, num_j - num_i - 1);
                    Val4_a = Mid_A(sp_Code[j], num_j + 1, num_l - num_j - 1);
                    Val5_a = Mid_A(sp_Code[j], num_l + 1, num_m - num_l - 1);
                    Val6_a = Mid_A(sp_Code[j], num_m + 1, sp_Code[j].Length - num_m - 2);

                    if (float.Parse(Val4_a) < 0)
                        Val4_a = Mid_A(Val4_a, 1, num_l - num_j - 1);

                    //開始角度 Val5_a が終了角度 Val6_a より小さい場合 Val5_aから Val6_aの順で書いていく
                    if (float.Parse(Val5_a) < float.Parse(Val6_a))
                    {
                        i = (int)((float.Parse(Val6_a) - float.Parse(Val5_a)) / 10);
                        if (i != 0)
                        {
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            for (k = 1; k < i; k++)
                            {
                                GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * k))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * k))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * (k + 1)))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * (k + 1)))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            }
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * k))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * k))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val6_a) * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val6_a) * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                        }
                        else
                        {
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val6_a) * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val6_a) * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);

                        }
                    }
                    else //開始角度が終了角度以上の場合 360度を跨いで Val5_aから Val6_aの順で書いていく
                    {

                        i = (int)((360 - float.Parse(Val5_a) + float.Parse(Val6_a)) / 10);
                        if (i != 0)
                        {
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            for (k = 1; k < i; k++)
                            {
                                GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * k))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * k))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * (k + 1)))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * (k + 1)))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            }
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * k))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180 + 0.1745329f * k))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val6_a) * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val6_a) * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                        }
                        else
                        {
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val5_a) * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val5_a) * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            GL.Vertex3(((float.Parse(Val4_a) * (float)(Math.Cos(float.Parse(Val6_a) * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val4_a) * (float)(Math.Sin(float.Parse(Val6_a) * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                        }
                    }
                }
                else  if (DataCode[j] == "膨" || DataCode[j] == "張" || DataCode[j] == "尻" || DataCode[j] == "尾") //膨らみ付き線　円中心座標と半径のDataあり
                {
                    //円中心X座標の位置
                    num_h = sp_Code[j].IndexOf('h', 1);
                    //円半径の位置
                    num_j = sp_Code[j].IndexOf('j', num_h);
                    //始点と終点間の膨らみ具合の位置
                    num_m = sp_Code[j].IndexOf('m', num_j);
                    Val1_a = Mid_A(sp_Code[j], 1, num_h - 1);                   //円中心X座標
                    Val2_a = Mid_A(sp_Code[j], num_h + 1, num_j - num_h - 1);   //円中心Y座標
                    Val3_a = Mid_A(sp_Code[j], num_j + 1, num_m - num_j - 1);   //円半径
                    Val4_a = Mid_A(sp_Code[j], num_m + 1, sp_Code[j].Length - num_m - 2); //膨らみの数値

                    if (float.Parse(Val3_a) < 0)                                                    //円半径の数値が負になる場合 
                        Val3_a = Mid_A(Val3_a, 1, num_m - num_j - 1);                               //符号マイナスをカット

                    //始点と終点の円弧中心からの角度を計算する。
                    float rad_s = (float)Math.Atan2(csp_Code[j, 1] - float.Parse(Val2_a), (float)csp_Code[j, 0] - float.Parse(Val1_a));
                    float rad_e = (float)Math.Atan2(csp_Code[j, 3] - float.Parse(Val2_a), (float)csp_Code[j, 2] - float.Parse(Val1_a));
                    float Sir_rad, Sir_rad2;
                    if (rad_s > 0)
                        Sir_rad = (rad_s) * 180 / (float)3.1415926535897931;
                    else Sir_rad = 360 + ((rad_s) * 180 / (float)3.1415926535897931);
                    if (rad_e > 0)
                        Sir_rad2 = (rad_e) * 180 / (float)3.1415926535897931;
                    else Sir_rad2 = 360 + ((rad_e) * 180 / (float)3.1415926535897931);

                    //時計回転か反時計回転か決める
                    if (Sir_rad < Sir_rad2)
                    {
                        if (float.Parse(Val4_a) > 0)
                        {       //膨らみが正の場合は角度を増やす方向に書いていく
                            k = (int)((Sir_rad2 - Sir_rad) / 10);
                            if (k != 0)
                            {
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 + 0.1745329f))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 + 0.1745329f))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                for (i = 1; i < k; i++)
                                {
                                    GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 + 0.1745329f * i))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 + 0.1745329f * i))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                    GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 + 0.1745329f * (i + 1)))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 + 0.1745329f * (i + 1)))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                }
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 + 0.1745329f * i))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 + 0.1745329f * i))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad2 * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad2 * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            }
                            else
                            {
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad2 * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad2 * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);

                            }
                        }
                        else
                        {       //膨らみが負の場合は角度を減らす方向に書いていく
                            k = (int)((360 - Sir_rad2 + Sir_rad) / 10);
                            if (k != 0)
                            {
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 - 0.1745329f))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 - 0.1745329f))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                for (i = 1; i < k; i++)
                                {
                                    GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 - 0.1745329f * i))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 - 0.1745329f * i))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                    GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 - 0.1745329f * (i + 1)))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 - 0.1745329f * (i + 1)))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                }
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 - 0.1745329f * i))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 - 0.1745329f * i))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad2 * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad2 * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            }
                            else
                            {
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad2 * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad2 * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);

                            }
                        }
                    }
                    else
                    {
                        if (float.Parse(Val4_a) > 0)
                        {       //膨らみが正の場合は角度を増やす方向に書いていく
                            k = (int)((360 - Sir_rad + Sir_rad2) / 10);
                            if (k != 0)
                            {
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 + 0.1745329f))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 + 0.1745329f))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                for (i = 1; i < k; i++)
                                {
                                    GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 + 0.1745329f * i))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 + 0.1745329f * i))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                    GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 + 0.1745329f * (i + 1)))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 + 0.1745329f * (i + 1)))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                }
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 + 0.1745329f * i))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 + 0.1745329f * i))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad2 * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad2 * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            }
                            else
                            {
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad2 * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad2 * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            }
                        }
                        else
                        {       //膨らみが負の場合は角度を減らす方向に書いていく
                            k = (int)((Sir_rad - Sir_rad2) / 10);
                            if (k != 0)
                            {
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 - 0.1745329f))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 - 0.1745329f))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                for (i = 1; i < k; i++)
                                {
                                    GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 - 0.1745329f * i))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 - 0.1745329f * i))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                    GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 - 0.1745329f * (i + 1)))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 - 0.1745329f * (i + 1)))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                }
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180 - 0.1745329f * i))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180 - 0.1745329f * i))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad2 * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad2 * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                            }
                            else
                            {
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);
                                GL.Vertex3(((float.Parse(Val3_a) * (float)(Math.Cos(Sir_rad2 * Math.PI / 180))) + float.Parse(Val1_a)) * 0.01, ((float.Parse(Val3_a) * (float)(Math.Sin(Sir_rad2 * Math.PI / 180))) + float.Parse(Val2_a)) * 0.01, csp2_Code[j, 0] * 0.01);

                            }
                        }
                    }
                }
            }
            GL.End();
            #endregion
        }

        private void glControl1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnt = true;
        }

        private void glControl1_MouseLeave(object sender, EventArgs e)
        {
            MouseEnt = false;
        }

        private void glControl1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isCameraRotating)
            {
                previous_Rotate = current_Rotate;
                current_Rotate = new Vector2((float)e.X, (float)e.Y);

                Vector2 delta_R = current_Rotate - previous_Rotate;
                delta_R /= (float)Math.Sqrt(Width * Width + Height * Height);
                float len = delta_R.Length;

                if (len > 0.0)
                {
                    float theta = len * (float)System.Math.PI;
                    float s = (float)System.Math.Sin(theta) / len;
                    Quaternion q = new Quaternion(delta_R.Y * s, delta_R.X * s, 0, (float)System.Math.Cos(theta));
                    rotate *= Matrix4.Rotate(q);
                    Graphic_OpenTK_XYZ();
                }
            }

            if (isCameraMoving)
            {
                previous_Move = current_Move;
                current_Move = new Vector3((float)e.X, -1f * e.Y, 0);
                delta_M = delta_M + (current_Move - previous_Move) / (100f * zoom);
                Graphic_OpenTK_XYZ();
            }
        }

        private void glControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseEnt)
            {
                isCameraRotating = false;
                isCameraMoving = false;
                previous_Rotate = Vector2.Zero;
            }
        }

        private void glControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (MouseEnt)
            {
                if (e.Delta > 0)
                    zoom += 0.5f;
                else
                    zoom -= 0.5f;

                if (zoom > 100)
                    zoom = 100;

                if (zoom < 0.11f)
                    zoom = 0.11f;

                wheelPrevious = e.Delta;
                Graphic_OpenTK_XYZ();
            }
        }

        private void glControl1_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:

                    if (MouseEnt)
                    {
                        isCameraRotating = true;
                        current_Rotate = new Vector2((float)e.X, (float)e.Y);
                    }
                    break;

                case System.Windows.Forms.MouseButtons.Right:

                    if (MouseEnt)
                    {
                        isCameraMoving = true;
                        current_Move = new Vector3((float)e.X, -1f * e.Y, 0);
                    }
                    break;
            }
        }

        private void glControl1_DoubleClick(object sender, MouseEventArgs e)
        {
            Graphic_Reset();
        }
        #endregion

        private void Form7_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CloseCheck && F7richTextBox1.Text != "")
            {
                DialogResult result = MessageBox.Show("作成されたDXFデータを NCx2 本体へ移動させますか？", "DXFデータの移動の有無", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox1 = F7richTextBox1.Text;
                    WindowsFormsApplication1.Form1.Form1Instance.F1textBoxFile = "アウトラインパス";
                }
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        #region 保存・移動ボタン
        private void F7richTextBox1_DoubleClick(object sender, EventArgs e)
        {
            if (F7richTextBox1.Text != "")
            {
                DialogResult result = MessageBox.Show("作成されたDXFデータを NCx2 本体へ移動させますか？", "DXFデータの移動の有無", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    CloseCheck = true;
                    WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox1 = F7richTextBox1.Text;
                    Close();
                }
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    CloseCheck = true;
                    Close();
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (F7richTextBox1.Text == "")
                return;
            string stExcelTxt;

            if (F7saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                stExcelTxt = F7saveFileDialog1.FileName;
            }
            else
                return;

            System.IO.StreamWriter sw = new System.IO.StreamWriter(stExcelTxt, false, Encoding.GetEncoding(932));
            string str1, str2;
            str1 = F7richTextBox1.Text;
            str2 = str1.Replace("\n", "\r\n");
            sw.Write(str2);
            sw.Close();
        }
        #endregion

        #region プロポーショナルフォントON OFF
        private void F7checkBoxP_CheckedChanged(object sender, EventArgs e)
        {
            if (F7checkBoxP.Checked)
            {
                F7checkBoxP.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                F7checkBoxP.ForeColor = System.Drawing.Color.Gray;
            }
            OutLinePathChengeGo();
        }

        private void F7checkBoxBL_CheckedChanged(object sender, EventArgs e)
        {
            if (F7checkBoxBL.Checked)
            {
                F7checkBoxBL.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                F7checkBoxBL.ForeColor = System.Drawing.Color.Gray;
            }
            OutLinePathChengeGo();
        }
        #endregion

        #region フォントファイル指定on/off
        private void F7checkBoxFontSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (F7checkBoxFontSearch.Checked)
            {
                F7buttonFontSearch.Enabled = true;
                F7textBoxFontSearch.Enabled = true;
                F7labelFontSearch.Enabled = true;
                F7listBox1.Visible = false;
                F7pictureBox1.Visible = false;
                F7labelFontNum.Visible = false;
                F7labelFontS.Visible = true;
                try
                {
                    if (F7textBoxFontSearch.Text != "")
                        OutLinePathChengeGo();
                }
                catch { }
            }
            else
            {
                F7buttonFontSearch.Enabled = false;
                F7textBoxFontSearch.Enabled = false;
                F7labelFontSearch.Enabled = false;
                F7listBox1.Visible = true;
                F7pictureBox1.Visible = true;
                F7pictureBox1Graphic();
                F7labelFontNum.Visible = true;
                F7labelFontS.Visible = false;
                OutLinePathChengeGo();
            }
        }

        private void F7buttonFontSearch_Click(object sender, EventArgs e)
        {
            if (F7openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                F7textBoxFontSearch.Text = F7openFileDialog1.FileName;
                OutLinePathChengeGo();
            }
        }
        #endregion

        #region Reset関数
        private void Graphic_Reset()
        {
            current_Rotate = Vector2.Zero;
            previous_Rotate = Vector2.Zero;
            current_Move = Vector3.Zero;
            previous_Move = Vector3.Zero;
            delta_M = new Vector3(-1.0f, 0.75f, 0.0f);
            rotate = Matrix4.Identity;
            zoom = 2.0f;
            Graphic_OpenTK_XYZ();
        }
        #endregion

        #region 四捨五入関数
        private string numerical_check(int count_i, string numerical)
        {
            if (System.Math.Abs(float.Parse(numerical)) <= 0.0001)      //0値変換
            {
                return numerical = "0";
            }
            else
            {
                int i = 0;

                numerical = string.Format("{0:f3}", float.Parse(numerical));
                i = numerical.IndexOf('.', 0);

                if (Mid_A(numerical, i + 3, 1) != "0")
                {
                    return numerical;
                }
                else
                {
                    if (Mid_A(numerical, i + 1, 3) == "000")
                    {
                        if (count_i == 1)
                            numerical = string.Format("{0:f0}", float.Parse(numerical)) + ".";
                        else
                            numerical = string.Format("{0:f0}", float.Parse(numerical));
                    }
                    else if (Mid_A(numerical, i + 2, 2) == "00")
                        numerical = string.Format("{0:f1}", float.Parse(numerical));
                    else if (Mid_A(numerical, i + 3, 1) == "0")
                        numerical = string.Format("{0:f2}", float.Parse(numerical));

                    return numerical;
                }
            }
        }
        #endregion

        #region デザイナーで作られた部分
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    private void InitializeComponent()
        {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form7));
        this.label3 = new System.Windows.Forms.Label();
        this.F7textBox1 = new System.Windows.Forms.TextBox();
        this.F7textBoxBTy = new System.Windows.Forms.TextBox();
        this.label7 = new System.Windows.Forms.Label();
        this.F7checkBoxBL = new System.Windows.Forms.CheckBox();
        this.label6 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.F7textBoxBTx = new System.Windows.Forms.TextBox();
        this.F7textBoxEMsize = new System.Windows.Forms.TextBox();
        this.F7comboBoxDV = new System.Windows.Forms.ComboBox();
        this.label1 = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.F7labelDXF = new System.Windows.Forms.Label();
        this.F7listBox1 = new System.Windows.Forms.ListBox();
        this.F7pictureBox1 = new System.Windows.Forms.PictureBox();
        this.F7glControl1 = new OpenTK.GLControl();
        this.F7richTextBox1 = new System.Windows.Forms.RichTextBox();
        this.F7labelFontNum = new System.Windows.Forms.Label();
        this.button2 = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.F7checkBoxP = new System.Windows.Forms.CheckBox();
        this.F7buttonFontSearch = new System.Windows.Forms.Button();
        this.F7checkBoxFontSearch = new System.Windows.Forms.CheckBox();
        this.F7saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.F7textBoxFontSearch = new System.Windows.Forms.TextBox();
        this.F7openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.F7labelFontSearch = new System.Windows.Forms.Label();
        this.F7labelFontS = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.F7pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.label3.Location = new System.Drawing.Point(152, 1);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(76, 15);
        this.label3.TabIndex = 14;
        this.label3.Text = "テキストを入力";
        // 
        // F7textBox1
        // 
        this.F7textBox1.Font = new System.Drawing.Font("MS UI Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.F7textBox1.Location = new System.Drawing.Point(144, 20);
        this.F7textBox1.Multiline = true;
        this.F7textBox1.Name = "F7textBox1";
        this.F7textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.F7textBox1.Size = new System.Drawing.Size(688, 138);
        this.F7textBox1.TabIndex = 15;
        // 
        // F7textBoxBTy
        // 
        this.F7textBoxBTy.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.F7textBoxBTy.Location = new System.Drawing.Point(166, 209);
        this.F7textBoxBTy.Name = "F7textBoxBTy";
        this.F7textBoxBTy.Size = new System.Drawing.Size(45, 19);
        this.F7textBoxBTy.TabIndex = 31;
        this.F7textBoxBTy.Text = "15";
        this.F7textBoxBTy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.F7textBoxBTy, "文字と文字との\r\n間隔の高さを指定します");
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(138, 212);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(31, 12);
        this.label7.TabIndex = 30;
        this.label7.Text = "高さ：";
        // 
        // F7checkBoxBL
        // 
        this.F7checkBoxBL.AutoSize = true;
        this.F7checkBoxBL.ForeColor = System.Drawing.Color.Gray;
        this.F7checkBoxBL.Location = new System.Drawing.Point(144, 181);
        this.F7checkBoxBL.Name = "F7checkBoxBL";
        this.F7checkBoxBL.Size = new System.Drawing.Size(69, 28);
        this.F7checkBoxBL.TabIndex = 29;
        this.F7checkBoxBL.Text = "文字底を\r\n　統一";
        this.toolTip1.SetToolTip(this.F7checkBoxBL, "文字の底(一番低い位置)を合わせます");
        this.F7checkBoxBL.UseVisualStyleBackColor = true;
        this.F7checkBoxBL.CheckedChanged += new System.EventHandler(this.F7checkBoxBL_CheckedChanged);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(18, 212);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(53, 12);
        this.label6.TabIndex = 28;
        this.label6.Text = "間隔-幅：";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(17, 166);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(55, 12);
        this.label4.TabIndex = 27;
        this.label4.Text = "文字高さ：";
        // 
        // F7textBoxBTx
        // 
        this.F7textBoxBTx.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.F7textBoxBTx.Location = new System.Drawing.Point(70, 209);
        this.F7textBoxBTx.Name = "F7textBoxBTx";
        this.F7textBoxBTx.Size = new System.Drawing.Size(45, 19);
        this.F7textBoxBTx.TabIndex = 26;
        this.F7textBoxBTx.Text = "6";
        this.F7textBoxBTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.F7textBoxBTx, "文字と文字との\r\n間隔の幅を指定します");
        // 
        // F7textBoxEMsize
        // 
        this.F7textBoxEMsize.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.F7textBoxEMsize.Location = new System.Drawing.Point(70, 163);
        this.F7textBoxEMsize.Name = "F7textBoxEMsize";
        this.F7textBoxEMsize.Size = new System.Drawing.Size(45, 19);
        this.F7textBoxEMsize.TabIndex = 25;
        this.F7textBoxEMsize.Text = "12.0";
        this.F7textBoxEMsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.toolTip1.SetToolTip(this.F7textBoxEMsize, "文字の高さを指定します");
        // 
        // F7comboBoxDV
        // 
        this.F7comboBoxDV.FormattingEnabled = true;
        this.F7comboBoxDV.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.F7comboBoxDV.Location = new System.Drawing.Point(70, 184);
        this.F7comboBoxDV.Name = "F7comboBoxDV";
        this.F7comboBoxDV.Size = new System.Drawing.Size(45, 20);
        this.F7comboBoxDV.TabIndex = 24;
        this.toolTip1.SetToolTip(this.F7comboBoxDV, "ベジエ曲線の分割数（2～10等分）\r\n分割が多くなるほど滑らかな曲線を\r\n表現しますが" +
                "、データが増えます。");
        this.F7comboBoxDV.SelectedIndexChanged += new System.EventHandler(this.button1_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(24, 187);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(47, 12);
        this.label1.TabIndex = 23;
        this.label1.Text = "分割数：";
        // 
        // button1
        // 
        this.button1.Font = new System.Drawing.Font("Meiryo UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.button1.ForeColor = System.Drawing.Color.OrangeRed;
        this.button1.Location = new System.Drawing.Point(8, 20);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(128, 138);
        this.button1.TabIndex = 33;
        this.button1.Text = "CAD\r\nデータ\r\n作成";
        this.toolTip1.SetToolTip(this.button1, "入力されたテキストを\r\nアウトラインパスの\r\nCADデータに変換します。");
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // F7labelDXF
        // 
        this.F7labelDXF.AutoSize = true;
        this.F7labelDXF.Location = new System.Drawing.Point(843, 4);
        this.F7labelDXF.Name = "F7labelDXF";
        this.F7labelDXF.Size = new System.Drawing.Size(101, 12);
        this.F7labelDXF.TabIndex = 34;
        this.F7labelDXF.Text = "CADデータ（DXF ）：";
        // 
        // F7listBox1
        // 
        this.F7listBox1.FormattingEnabled = true;
        this.F7listBox1.ItemHeight = 12;
        this.F7listBox1.Location = new System.Drawing.Point(2, 290);
        this.F7listBox1.Name = "F7listBox1";
        this.F7listBox1.Size = new System.Drawing.Size(226, 244);
        this.F7listBox1.TabIndex = 36;
        this.F7listBox1.SelectedIndexChanged += new System.EventHandler(this.F7listBox1_SelectedIndexChanged);
        // 
        // F7pictureBox1
        // 
        this.F7pictureBox1.Location = new System.Drawing.Point(2, 229);
        this.F7pictureBox1.Name = "F7pictureBox1";
        this.F7pictureBox1.Size = new System.Drawing.Size(226, 60);
        this.F7pictureBox1.TabIndex = 37;
        this.F7pictureBox1.TabStop = false;
        this.toolTip1.SetToolTip(this.F7pictureBox1, "フォントのイメージ\r\n※イメージに表示されても\r\n　アウトラインパスに対応してないフォントもあります。\r\n※選択したフォン" +
                "トのP（プロポーショナル）による\r\n　アウトラインパスの違いはありません。");
        // 
        // F7glControl1
        // 
        this.F7glControl1.BackColor = System.Drawing.Color.Black;
        this.F7glControl1.Location = new System.Drawing.Point(233, 166);
        this.F7glControl1.Name = "F7glControl1";
        this.F7glControl1.Size = new System.Drawing.Size(764, 379);
        this.F7glControl1.TabIndex = 38;
        this.toolTip1.SetToolTip(this.F7glControl1, "右：回転\r\n左：移動\r\nホイール：拡大縮小\r\nダブルクリック：初期表示");
        this.F7glControl1.VSync = false;
        this.F7glControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.glControl1_DoubleClick);
        this.F7glControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseDown);
        this.F7glControl1.MouseEnter += new System.EventHandler(this.glControl1_MouseEnter);
        this.F7glControl1.MouseLeave += new System.EventHandler(this.glControl1_MouseLeave);
        this.F7glControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseMove);
        this.F7glControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glControl1_MouseUp);
        // 
        // F7richTextBox1
        // 
        this.F7richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.F7richTextBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.F7richTextBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.F7richTextBox1.Location = new System.Drawing.Point(842, 20);
        this.F7richTextBox1.Name = "F7richTextBox1";
        this.F7richTextBox1.Size = new System.Drawing.Size(153, 119);
        this.F7richTextBox1.TabIndex = 39;
        this.F7richTextBox1.Text = "";
        this.toolTip1.SetToolTip(this.F7richTextBox1, "パス化したCADデータを表示します。\r\nDXF形式なのでCADソフトで編集できます。");
        this.F7richTextBox1.DoubleClick += new System.EventHandler(this.F7richTextBox1_DoubleClick);
        // 
        // F7labelFontNum
        // 
        this.F7labelFontNum.AutoSize = true;
        this.F7labelFontNum.Location = new System.Drawing.Point(12, 537);
        this.F7labelFontNum.Name = "F7labelFontNum";
        this.F7labelFontNum.Size = new System.Drawing.Size(68, 12);
        this.F7labelFontNum.TabIndex = 40;
        this.F7labelFontNum.Text = "フォント番号：";
        // 
        // button2
        // 
        this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
        this.button2.Location = new System.Drawing.Point(855, 142);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(130, 20);
        this.button2.TabIndex = 6;
        this.button2.Text = "DXFファイル保存";
        this.toolTip1.SetToolTip(this.button2, "DXFデータを指定したファイルに保存します。");
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // 
        // toolTip1
        // 
        this.toolTip1.AutoPopDelay = 10000;
        this.toolTip1.InitialDelay = 0;
        this.toolTip1.ReshowDelay = 0;
        this.toolTip1.UseAnimation = false;
        this.toolTip1.UseFading = false;
        // 
        // F7checkBoxP
        // 
        this.F7checkBoxP.AutoSize = true;
        this.F7checkBoxP.Checked = true;
        this.F7checkBoxP.CheckState = System.Windows.Forms.CheckState.Checked;
        this.F7checkBoxP.Location = new System.Drawing.Point(144, 165);
        this.F7checkBoxP.Name = "F7checkBoxP";
        this.F7checkBoxP.Size = new System.Drawing.Size(61, 16);
        this.F7checkBoxP.TabIndex = 41;
        this.F7checkBoxP.Text = "P - ON";
        this.toolTip1.SetToolTip(this.F7checkBoxP, "プロポーショナルフォント風\r\n文字の大きさよって間隔を可変します。");
        this.F7checkBoxP.UseVisualStyleBackColor = true;
        this.F7checkBoxP.CheckedChanged += new System.EventHandler(this.F7checkBoxP_CheckedChanged);
        // 
        // F7buttonFontSearch
        // 
        this.F7buttonFontSearch.Enabled = false;
        this.F7buttonFontSearch.ForeColor = System.Drawing.Color.OrangeRed;
        this.F7buttonFontSearch.Location = new System.Drawing.Point(24, 551);
        this.F7buttonFontSearch.Name = "F7buttonFontSearch";
        this.F7buttonFontSearch.Size = new System.Drawing.Size(110, 20);
        this.F7buttonFontSearch.TabIndex = 43;
        this.F7buttonFontSearch.Text = "Fontファイルを指定";
        this.toolTip1.SetToolTip(this.F7buttonFontSearch, "Fontファイル指定用ダイアログを起動します。");
        this.F7buttonFontSearch.UseVisualStyleBackColor = true;
        this.F7buttonFontSearch.Click += new System.EventHandler(this.F7buttonFontSearch_Click);
        // 
        // F7checkBoxFontSearch
        // 
        this.F7checkBoxFontSearch.AutoSize = true;
        this.F7checkBoxFontSearch.Location = new System.Drawing.Point(8, 554);
        this.F7checkBoxFontSearch.Name = "F7checkBoxFontSearch";
        this.F7checkBoxFontSearch.Size = new System.Drawing.Size(15, 14);
        this.F7checkBoxFontSearch.TabIndex = 44;
        this.toolTip1.SetToolTip(this.F7checkBoxFontSearch, "自動で読み込まれなかったFontファイルを手動で指定します。");
        this.F7checkBoxFontSearch.UseVisualStyleBackColor = true;
        this.F7checkBoxFontSearch.CheckedChanged += new System.EventHandler(this.F7checkBoxFontSearch_CheckedChanged);
        // 
        // F7saveFileDialog1
        // 
        this.F7saveFileDialog1.Filter = "DXF ファイル *.dxf|*.dxf";
        // 
        // F7textBoxFontSearch
        // 
        this.F7textBoxFontSearch.Enabled = false;
        this.F7textBoxFontSearch.ForeColor = System.Drawing.Color.OrangeRed;
        this.F7textBoxFontSearch.Location = new System.Drawing.Point(137, 551);
        this.F7textBoxFontSearch.Name = "F7textBoxFontSearch";
        this.F7textBoxFontSearch.Size = new System.Drawing.Size(860, 19);
        this.F7textBoxFontSearch.TabIndex = 42;
        // 
        // F7openFileDialog1
        // 
        this.F7openFileDialog1.FileName = "openFileDialog1";
        this.F7openFileDialog1.Filter = "全てのファイル *.*|*.*|Font ファイル *.ttf|*.ttf|Font ファイル *.ttc|*.ttc|Font ファイル *.otf|" +
            "*.otf";
        // 
        // F7labelFontSearch
        // 
        this.F7labelFontSearch.AutoSize = true;
        this.F7labelFontSearch.Enabled = false;
        this.F7labelFontSearch.Location = new System.Drawing.Point(81, 554);
        this.F7labelFontSearch.Name = "F7labelFontSearch";
        this.F7labelFontSearch.Size = new System.Drawing.Size(0, 12);
        this.F7labelFontSearch.TabIndex = 45;
        // 
        // F7labelFontS
        // 
        this.F7labelFontS.AutoSize = true;
        this.F7labelFontS.Font = new System.Drawing.Font("HG丸ｺﾞｼｯｸM-PRO", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.F7labelFontS.ForeColor = System.Drawing.Color.Gray;
        this.F7labelFontS.Location = new System.Drawing.Point(30, 315);
        this.F7labelFontS.Name = "F7labelFontS";
        this.F7labelFontS.Size = new System.Drawing.Size(174, 81);
        this.F7labelFontS.TabIndex = 46;
        this.F7labelFontS.Text = "Font\r\n\r\nファイル指定";
        this.F7labelFontS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.F7labelFontS.Visible = false;
        // 
        // Form7
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1002, 575);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.F7labelFontS);
        this.Controls.Add(this.F7labelFontSearch);
        this.Controls.Add(this.F7buttonFontSearch);
        this.Controls.Add(this.F7checkBoxFontSearch);
        this.Controls.Add(this.F7textBoxFontSearch);
        this.Controls.Add(this.F7textBoxBTy);
        this.Controls.Add(this.F7textBoxBTx);
        this.Controls.Add(this.F7textBoxEMsize);
        this.Controls.Add(this.F7comboBoxDV);
        this.Controls.Add(this.F7checkBoxP);
        this.Controls.Add(this.F7labelFontNum);
        this.Controls.Add(this.F7richTextBox1);
        this.Controls.Add(this.F7pictureBox1);
        this.Controls.Add(this.F7listBox1);
        this.Controls.Add(this.F7labelDXF);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.F7checkBoxBL);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.F7textBox1);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.F7glControl1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "Form7";
        this.Text = "アウトラインパス データ作成";
        this.Activated += new System.EventHandler(this.Form7_Activated);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form7_FormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form7_FormClosed);
        this.Load += new System.EventHandler(this.Form7_Load);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.glControl1_Paint);
        ((System.ComponentModel.ISupportInitialize)(this.F7pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

        }

        #region 各フォームのコントロール
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox F7textBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox F7checkBoxBL;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox F7textBoxBTx;
        private System.Windows.Forms.TextBox F7textBoxEMsize;
        private System.Windows.Forms.ComboBox F7comboBoxDV;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label F7labelDXF;
        private System.Windows.Forms.ListBox F7listBox1;
        private System.Windows.Forms.PictureBox F7pictureBox1;
        private OpenTK.GLControl F7glControl1;
        private System.Windows.Forms.RichTextBox F7richTextBox1;
        private System.Windows.Forms.Label F7labelFontNum;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog F7saveFileDialog1;
        private System.Windows.Forms.CheckBox F7checkBoxP;
        private System.Windows.Forms.TextBox F7textBoxFontSearch;
        private System.Windows.Forms.Button F7buttonFontSearch;
        private System.Windows.Forms.CheckBox F7checkBoxFontSearch;
        private System.Windows.Forms.OpenFileDialog F7openFileDialog1;
        private System.Windows.Forms.Label F7labelFontSearch;
        internal System.Windows.Forms.TextBox F7textBoxBTy;
        private System.Windows.Forms.Label F7labelFontS;
        #endregion
    }
}
