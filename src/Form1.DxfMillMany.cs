/*
 * Turns a list of drawing elements into one NC milling program text. It first checks the cutting
 * settings typed into the form. It then parses each row of Dxf_XYZ_text into a kind character, two
 * coordinate pairs and tail text. After that it repeatedly scans the unused rows for one whose
 * start or end lies on the current tool point, emits that element or its whole chain through
 * NC_string_Chenge, marks the consumed rows 済 and moves the current point to where the cut ends.
 * When two rows meet the current point, the incoming heading and checkBoxRL choose between them. A
 * header built from the form settings goes before the emitted lines, and a G40 return to the start
 * point plus a footer goes after them.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;

using VB = Microsoft.VisualBasic;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Security.Cryptography;
namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Dxf_XYZ_text holds DXF_IntGyouCnt rows, and SPx, SPy is where machining starts. iFarst
        /// equal to 1 selects the full tool-setup header. iEnd equal to iFarst selects the
        /// return-height footer with textBox_futter. Returns the header, the NC lines in cutting
        /// order, a G40 move back to the start point and the footer. Along the way it may rewrite
        /// several form text boxes with default values.
        /// </summary>
        string DXFtextCAM_MILL_Many(string Dxf_XYZ_text, int DXF_IntGyouCnt, float SPx, float SPy, int iFarst, int iEnd)
        {
            // The bar counts consumed rows, following Rtn_DXF_IntGyouCnt, and is reset to 0 before
            // returning.
            progressBar1.Maximum = DXF_IntGyouCnt;
            int i = 0;
            int n = 0;
            int ib = 0;
            int id = 0;
            int i1 = 0;
            int n1 = 0;
            int i3 = 0;
            int i7 = 0;
            int i8 = 0;
            int i9 = 0;
            string strBuf = "";

            


            // Parsed with no guard, so non-numeric diameter text throws FormatException out of the
            // method before any of the checked fields below are read.
            float Diameter = float.Parse(textBoxDiameter.Text);
            // minDst is the smallest PDistance from the current point found so far in the running
            // scan. A value of 0 means an exact joint, within the accuracy, is held, and non-exact
            // rows are then no longer compared.
            float minDst = 0;
            // skipFlag is true at the start of every pass after the first, so the first candidate
            // row of that scan reseeds minDst instead of being compared with the previous pass's
            // value.
            bool skipFlag = false;
            // dstNear is the measure used for the row being scanned. dstS and dstE are the
            // PDistances of its start point (fLData columns 0–1) and its end point (columns 2–3).
            float dstNear = 0;
            float dstS = 0;
            float dstE = 0;

            // maxI_S and maxI_S2 hold rows whose start point matched, and maxI_E and maxI_E2 hold
            // rows whose end point matched, in the order the scan met them.
            int maxI_S = 0 ;
            int maxI_S2 = 0;
            int maxI_E = 0;
            int maxI_E2 = 0;
            // Scan state codes: 0 means nothing found, 10 one exact start match, 20 one exact end
            // match, 11 or 21 a nearest non-exact start or end, 120 two start matches, 220 two end
            // matches, 1220 a start match then an end match, and 2210 an end match then a start
            // match.
            int maxI_Loop = 0 ;

            // iBuf takes each Array.IndexOf result, and iBuf2 keeps the lowest index found across
            // all candidate kinds.
            int iBuf = 0;
            int iBuf2 = 0;
            string OUT_NC_Data = "";
            string BufO = "";
            string BufZ = "";
            string[] CData = new string[DXF_IntGyouCnt];     //C列の記入一文字だけ
            string[] L2BData = new string[DXF_IntGyouCnt]; //DからGまでのデータ
            float[,] fLData = new float[DXF_IntGyouCnt, 4];    //D,E,F,GをFloat型にしたデータ
            float[,] fIData = new float[DXF_IntGyouCnt, 2];    //H。Iをfloat型にしたデータ
            string[] M_StrData = new string[DXF_IntGyouCnt]; //処理後表示データ
            // N_StrData is filled in output order at index Rtn_DXF_IntGyouCnt, not at the source
            // row index, so joining it later gives the cutting sequence.
            string[] N_StrData = new string[DXF_IntGyouCnt];
            // Counts the rows consumed so far. It is both the next free slot of N_StrData and the
            // value shown on the progress bar, and the outer loop runs until it reaches
            // DXF_IntGyouCnt.
            int Rtn_DXF_IntGyouCnt = 0;
            // Ptmpa, Ptmpb and Ptmpc are headings, later in degrees, used to choose between two
            // rows that meet the current point.
            float Ptmpa = 0;
            float Ptmpb = 0;
            float Ptmpc = 0;
            // Passed to NC_string_Chenge. It is set true whenever the chosen row is entered at its
            // start point, and false when the row is entered at its end point and so cut backward.
            bool firstLoop = true;    //　最初のLoopを判別する為のフラグ
            float Epsilon = 0.001f;
            float MotoSPx = 0;       //　開始点情報のXY保存用
            float MotoSPy = 0;       //　開始点情報のXY保存用
            // After each emitted row, Motoax and Motoay hold the point where that row was entered,
            // and MotoSPx and MotoSPy hold where it was left, which is the new current point.
            float Motoax = 0;        //　連系の開始点保存用
            float Motoay = 0;        //　連系の開始点保存用
            // Each ChKind flag turns false once Array.IndexOf finds no row of its kind. Rows are
            // only ever rewritten to 済, so a kind that is gone never comes back, and its search is
            // skipped from then on.
            bool ChKindLine = true;     //　次データが線のフラグ
            bool ChKindCircle = true;     //　次データが円のフラグ
            bool ChKindKoh = true;     //　次データが弧のフラグ
            bool ChKindRen = true;      //　次データが連系のフラグ
            bool ChKindBou = true;      //　次データが膨張のフラグ
            bool ChKindHei = true;      //　次データが閉じているフラグ
            bool ChKindKai = true;      //　次データが開いているフラグ
            bool ChKindOshiri = true;      //　次データが終や据が図形で結ばれてない弧や直線該当
            bool ChKindOtter = true;      //　次データが尾が図形で結ばれてない弧や直線該当
      
            // ChkRoop records the heading choice between two candidates: true keeps the first
            // candidate met in the scan, and false takes the second.
            bool ChkRoop = true;
            // ChkHeader is set once the header text in BufO is built. Before that, a nearest
            // non-exact match is accepted as the starting row; after it, such a match ends the
            // loop.
            bool ChkHeader = false;
            // These are defaults only; each one is overwritten from its text box below.
            float F_return_point = 50;
            float F_Start_btnter_point = 2;
            float F_Proceing_point = -3;
            float F_Side_V = 300;
            float F_Under_V = 100;
            float F_Spin_v = 3000;
            int F_Tool_num = 1;


            // 精度が数値か確認　（違う場合はアラートを表示するが、ここでは一度しか表示せずに例外処理で後処理を処理を進める）

            try
            {
                // Negative or non-numeric accuracy text shows the message and writes 0.001 back
                // into the box, so the parse after the try reads either the user's value or that
                // default.
                float F_return_Ttmp = float.Parse(textBoxAccuracy.Text);
                if (F_return_Ttmp < 0)
                {
                    System.Windows.Forms.MessageBox.Show("同一点の精度として\n0以上の数値を入力してください");
                    textBoxAccuracy.Text = "0.001";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("同一点の精度として\n0以上の数値を入力してください");
                textBoxAccuracy.Text = "0.001";
            }
            Epsilon = float.Parse(textBoxAccuracy.Text);

            // ZI工具の復帰点が数値か確認　（違う場合はアラートを表示するが、ここでは一度しか表示せずに例外処理で後処理を処理を進める） 
            try
            {
                // Only the numeric form is checked here. A negative return height passes and is
                // only warned about further down.
                float F_return_Ttmp = float.Parse(textReturnP.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("工具の復帰点(I)として\n数値を入力してください");
                textReturnP.Text = "50.0";
            }
            F_return_point = float.Parse(textReturnP.Text);

            // ZR工具の開始点が数値か確認　（違う場合はアラートを表示するが、ここでは一度しか表示せずに例外処理で後処理を処理を進める）
            try
            {
                // Same pattern as the return height: non-numeric text is replaced by 2.0, and
                // negative values pass.
                float F_Start_Ttmp = float.Parse(textBoxBeginningP.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("工具の開始点（R)として\n数値を入力してください");
                textBoxBeginningP.Text = "2.0";
            }
            F_Start_btnter_point = float.Parse(textBoxBeginningP.Text);

            // ZZ加工深さが数値か確認　（違う場合はアラートを表示するが、ここでは一度しか表示せずに例外処理で後処理を処理を進める）
            try
            {
                // Non-numeric depth text becomes -3.0. Any sign is accepted, and the default
                // itself lies below zero.
                float F_Proceing_Ttmp = float.Parse(textBoxProcessingP.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("加工深さ（Z)として\n数値を入力してください");
                textBoxProcessingP.Text = "-3.0";
            }
            F_Proceing_point = float.Parse(textBoxProcessingP.Text);

            //　良くある忘れ　抜き
            if ((F_return_point < F_Proceing_point) && F_return_point < 0){System.Windows.Forms.MessageBox.Show("工具の復帰点(I)が,Z方向に0未満で\n加工点(Z)よりも低いです。確認必要？");}
            else if (F_return_point < F_Proceing_point) { System.Windows.Forms.MessageBox.Show("工具の復帰点(I)が,加工深さ(Z)よりも低いです。確認必要？"); }
            else if (F_return_point < 0) { System.Windows.Forms.MessageBox.Show("工具の復帰点(I)が,Z方向に0未満です。確認必要？"); }
            // The start (R) height gets the same warning-only test against the depth. A negative
            // start height that is not below the depth is not reported.
            if ((F_Start_btnter_point < F_Proceing_point) && F_Start_btnter_point < 0) { System.Windows.Forms.MessageBox.Show("工具の開始点(R)が,Z方向に0未満で\n加工深さ(Z)よりも低いです。確認必要？"); }
            else if (F_Start_btnter_point < F_Proceing_point) { System.Windows.Forms.MessageBox.Show("工具の開始点(R)が,加工深さ(Z)よりも低いです。確認必要？"); }

            // ZF1横送りが数値か確認　（違う場合はアラートを表示するが、ここでは一度しか表示せずに例外処理で後処理を処理を進める）


            try
            {
                // Only negative or non-numeric text is replaced by 300, so a side feed of 0 is
                // accepted.
                float F_Side_Ttmp = float.Parse(textBoxSideV.Text);
                if (F_Side_Ttmp < 0)
                {
                    System.Windows.Forms.MessageBox.Show("横送り(Fxy)の速さとして\n0を超える数値を入力してください");
                    textBoxSideV.Text = "300";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("横送り(Fxy)の速さとして0を超える数値を入力してください");
                textBoxSideV.Text = "300";
            }
            F_Side_V = float.Parse(textBoxSideV.Text);

            // ZF２下送りが数値か確認　（違う場合はアラートを表示するが、ここでは一度しか表示せずに例外処理で後処理を処理を進める）
            try
            {
                // Same rule for the plunge feed: negative or non-numeric text becomes 100.
                float F_Under_Ttmp = float.Parse(textBoxUnderV.Text);
                if (F_Under_Ttmp < 0)
                {
                    System.Windows.Forms.MessageBox.Show("下送り(Fz)の速さとして\n0を超える数値を入力してください");
                    textBoxUnderV.Text = "100";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("下送り(Fz)の速さとして0を超える数値を入力してください");
                textBoxUnderV.Text = "100";
            }
            F_Under_V = float.Parse(textBoxUnderV.Text);

            //　工具の回転速度
            try
            {
                // Spindle speed follows the same rule: negative or non-numeric text becomes 3000.
                // The value is later written after S in the header.
                float F_Spin_Ttmp = float.Parse(textBoxSpinV.Text);
                if (F_Spin_Ttmp < 0)
                {
                    System.Windows.Forms.MessageBox.Show("回転数(S)として\n0を超える数値を入力してください");
                    textBoxSpinV.Text = "3000";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("回転数(S)として\n0を超える数値を入力してください");
                textBoxSpinV.Text = "3000";
            }
            F_Spin_v = float.Parse(textBoxSpinV.Text);



            // ZF1工具補正番号が数値か確認　（違う場合はアラートを表示するが、ここでは一度しか表示せずに例外処理で後処理を処理を進める）
            try
            {
                // Parsed as an integer, so text such as 1.5 throws, is rejected and is replaced by
                // 1. The number is emitted as the D word before G41 or G42.
                int F_Tool_Ttmp = int.Parse(F121_textBoxToolNum.Text);
                if (F_Tool_Ttmp < 0)
                {
                    System.Windows.Forms.MessageBox.Show("工具補正番号に\n0を超える整数を入力してください");
                    F121_textBoxToolNum.Text = "1";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("工具補正番号に\n0を超える整数を入力してください");
                F121_textBoxToolNum.Text = "1";
            }
            F_Tool_num = int.Parse(F121_textBoxToolNum.Text);




            // Parses row i starting at offset n. The markers are searched in order, each from the
            // position of the previous one, so a row reads: kind, a, start X, b, start Y, c,
            // value, d, end X, e, end Y, f, value, g, tail text, newline. Input must hold at least
            // DXF_IntGyouCnt such rows; otherwise IndexOf returns -1 and the extraction or
            // float.Parse fails.
            while (DXF_IntGyouCnt > i)
            {
                strBuf = Mid_A(Dxf_XYZ_text, n, 1);
                ib = Dxf_XYZ_text.IndexOf("a", n);
                id = Dxf_XYZ_text.IndexOf("b", ib);
                i1 = Dxf_XYZ_text.IndexOf("c", id);
                n1 = Dxf_XYZ_text.IndexOf("d", i1);
                i3 = Dxf_XYZ_text.IndexOf("e", n1);
                i7 = Dxf_XYZ_text.IndexOf("f", i3);
                i8 = Dxf_XYZ_text.IndexOf("g", i7);
                // The newline is searched from marker f, so the row ends at the first newline
                // after f.
                i9 = Dxf_XYZ_text.IndexOf("\n", i7);

                // CData takes the single kind character. The scan later compares it with the kind
                // names and overwrites consumed rows with 済.
                CData[i] = Mid_A(Dxf_XYZ_text, n, 1);
                // Mid_A gets a start one past the first marker and a length that stops just before
                // the next one, so each field is the text between two markers. For example, the
                // row 線a0b0c0d10e5f0g followed by a newline gives a start point (0,0) and an end
                // point (10,5).
                fLData[i, 0] = float.Parse(Mid_A(Dxf_XYZ_text, ib + 1, id - ib - 1));
                fLData[i, 1] = float.Parse(Mid_A(Dxf_XYZ_text, id + 1, i1 - id - 1));
                fIData[i, 0] = float.Parse(Mid_A(Dxf_XYZ_text, i1 + 1, n1 - i1 - 1));
                fLData[i, 2] = float.Parse(Mid_A(Dxf_XYZ_text, n1 + 1, i3 - n1 - 1));
                fLData[i, 3] = float.Parse(Mid_A(Dxf_XYZ_text, i3 + 1, i7 - i3 - 1));
                fIData[i, 1] = float.Parse(Mid_A(Dxf_XYZ_text, i7 + 1, i8 - i7 - 1));
                // L2BData keeps the text from marker g through the newline. It is what
                // NC_string_Chenge receives together with the coordinates.
                L2BData[i] = Mid_A(Dxf_XYZ_text, i8, i9 - i8 +1);
                M_StrData[i] = Mid_A(Dxf_XYZ_text, n, i9 - i8 + 1);
                    
                // The next row begins just after this row's newline.
                n = i9 + 1;
                i++;
            }


            // The current point starts at the requested machining start point.
            MotoSPx = SPx;
            MotoSPy = SPy;
            // Seeds minDst from row 0 so the first scan has a baseline. Single elements (線, 円, 弧)
            // use their nearer end, chain heads (連, 膨) only their start, and chain tails (閉, 開, 尻,
            // 尾) only their end.
            dstS = PDistance(MotoSPx, fLData[0, 0], MotoSPy, fLData[0, 1]);
            dstE = PDistance(MotoSPx, fLData[0, 2], MotoSPy, fLData[0, 3]);

            if (((CData[0] == "線") || (CData[0] == "円")) || (CData[0] == "弧"))
            {
                if (dstS <= dstE ) minDst = dstS;
                else minDst = dstE;
            }
            else if ((CData[0] == "連") || (CData[0] == "膨"))
                {minDst = dstS;}
            else if ((CData[0] == "閉")||(CData[0] == "開") || (CData[0] == "尻") || (CData[0] == "尾"))
                {minDst = dstE;}
            else
                { System.Windows.Forms.MessageBox.Show("想定外のDXFﾃﾞｰﾀ配列です。すいませんが、DXFを見直して下さい。"); }

            // Each pass scans the rows still in use. It picks the row joined to the current point,
            // or two such rows and decides between them, emits it or its whole chain, and advances
            // Rtn_DXF_IntGyouCnt. The loop ends when the counter reaches DXF_IntGyouCnt or, once
            // the header exists, when a scan finds no exact joint.
            while (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt)
            {
                i = 0;
                // Once row 0 is consumed, the scan starts at the lowest index that still holds one
                // of the nine candidate kinds. 続 and 張 rows are never searched, because they are
                // only reached through the chain they belong to.
                if (CData[0] == "済")
                {
                    // -1 means no candidate index has been found yet in this search.
                    iBuf2 = -1;
                    // Each kind's check replaces iBuf2 only when iBuf2 is still -1 or the new
                    // index is lower, so iBuf2 ends as the minimum over all kinds still present.
                    if (ChKindLine == true){
                        iBuf = Array.IndexOf(CData, "線", i);            //　配列の検索　及び戻り値（配列のインデックス）
                        if (iBuf != -1) iBuf2 = iBuf;
                        else ChKindLine = false;
                    }
                    if (ChKindCircle == true){
                        iBuf = Array.IndexOf(CData, "円", i);
                        if (iBuf != -1){
                            if (iBuf2 == -1 || iBuf < iBuf2) iBuf2 = iBuf;
                        }
                        else ChKindCircle = false;
                    }
                    if (ChKindKoh == true){
                        iBuf = Array.IndexOf(CData, "弧", i);
                        if (iBuf != -1){
                            if (iBuf2 == -1 || iBuf < iBuf2) iBuf2 = iBuf;
                        }
                        else ChKindKoh = false;
                    }
                    if (ChKindRen == true){
                        iBuf = Array.IndexOf(CData, "連", i);
                        if (iBuf != -1){
                            if (iBuf2 == -1 || iBuf < iBuf2) iBuf2 = iBuf;
                        }
                        else ChKindRen = false;
                    }
                    if (ChKindBou == true){
                        iBuf = Array.IndexOf(CData, "膨", i);
                        if (iBuf != -1){
                            if (iBuf2 == -1 || iBuf < iBuf2) iBuf2 = iBuf;
                        }
                        else ChKindBou = false;
                    }
                    if (ChKindHei == true){
                        iBuf = Array.IndexOf(CData, "閉", i);
                        if (iBuf != -1){
                            if (iBuf2 == -1 || iBuf < iBuf2) iBuf2 = iBuf;
                        }
                        else ChKindHei = false;
                    }
                    if (ChKindKai == true){
                        iBuf = Array.IndexOf(CData, "開", i);
                        if (iBuf != -1){
                            if (iBuf2 == -1 || iBuf < iBuf2) iBuf2 = iBuf;
                        }
                        else ChKindKai = false;
                    }
                    if (ChKindOshiri == true){
                        iBuf = Array.IndexOf(CData, "尻", i);
                        if (iBuf != -1){
                            if (iBuf2 == -1 || iBuf < iBuf2) iBuf2 = iBuf;
                        }
                        else ChKindOshiri = false;
                    }
                    if (ChKindOtter == true){
                        iBuf = Array.IndexOf(CData, "尾", i);
                        if (iBuf != -1){
                            if (iBuf2 == -1 || iBuf < iBuf2) iBuf2 = iBuf;
                        }
                        else ChKindOtter = false;
                    }
                    /*存在する　最初のアドレス）*/

                    if (iBuf2 == -1){
                        // No candidate is left, so the scan is skipped and this pass emits
                        // nothing.
                        i = DXF_IntGyouCnt;
                    }
                    else  i = iBuf2;
                }
             
                // Scan loop. Recording a second exact match sets i to DXF_IntGyouCnt to stop it
                // early, so at most two joined rows are ever compared; later ones are not
                // considered in this pass.
                while (DXF_IntGyouCnt > i){
    
                    // Single elements can be entered from either end, so both end points are
                    // measured.
                    if (((CData[i] == "線") || (CData[i] == "円")) || (CData[i] == "弧")){

                        dstS = PDistance(MotoSPx, fLData[i, 0], MotoSPy, fLData[i, 1]);
                        dstE = PDistance(MotoSPx, fLData[i, 2], MotoSPy, fLData[i, 3]);


                        // During normal scanning, a row strictly closer than the best so far
                        // resets the state to 0, which drops earlier non-exact picks. An equal
                        // distance keeps the earlier row.
                        if (!skipFlag){
                            if (dstS <= dstE) dstNear = dstS;
                            else dstNear = dstE;
                            if (dstNear < minDst) maxI_Loop = 0;
                        }
                        else{
                            // First candidate of a new pass: its nearer end becomes the new
                            // baseline.
                            if (dstS <= dstE){
                                minDst = dstS;
                                dstNear = dstS;
                            }
                            else{
                                minDst = dstE;
                                dstNear = dstE;
                            }
                            skipFlag = false;
                        }

                        // Distances under the accuracy value count as 0, which is what marks an
                        // exact joint. For example, with accuracy 0.001, a dstS of 0.0004 becomes
                        // 0.
                        if (minDst < float.Parse(textBoxAccuracy.Text)) minDst = 0;          // 精度（0.001）
                        if (dstNear < float.Parse(textBoxAccuracy.Text)) dstNear = 0;
                        if (dstS < float.Parse(textBoxAccuracy.Text)) dstS = 0;
                        if (dstE < float.Parse(textBoxAccuracy.Text)) dstE = 0;

                        // Exact joint. A start match moves the state 0→10, 10→120 or 20→2210, and
                        // an end match moves it 0→20, 20→220 or 10→1220. Each move to a three- or
                        // four-digit state records the second row and ends the scan.
                        if (dstNear == 0){
                            if (dstS == 0){
                                if (maxI_Loop == 0){
                                    maxI_S = i;
                                    maxI_Loop = 10;
                                }else if(maxI_Loop == 10){
                                    maxI_S2 = i;
                                    maxI_Loop = 120;
                                    i = DXF_IntGyouCnt;
                                }else if(maxI_Loop == 20){
                                    maxI_S2 = i;
                                    maxI_Loop = 2210;
                                    i = DXF_IntGyouCnt;
                                }
                            }
                            // Tested after the start case. A row with both ends on the current
                            // point therefore first sets 10 and then 1220, with maxI_S and maxI_E2
                            // both naming that row.
                            if (dstE == 0)
                            {
                                if (maxI_Loop == 0){
                                    maxI_E = i;
                                    maxI_Loop = 20;
                                }
                                else if (maxI_Loop == 20){
                                    maxI_E2 = i;
                                    maxI_Loop = 220;
                                    i = DXF_IntGyouCnt;
                                }
                                else if (maxI_Loop == 10)
                                {
                                    maxI_E2 = i;
                                    maxI_Loop = 1220;
                                    i = DXF_IntGyouCnt;
                                }
                            }
                            // Once minDst is 0, the non-exact branch is skipped for the rest of
                            // the pass, so a nearer but non-exact row cannot replace an exact one.
                            minDst = 0;
                        }
                        else if (minDst != 0){
                            // Nearest non-exact candidate. It is recorded only while the state is
                            // 0, as 11 for a start or 21 for an end, and minDst tightens to this
                            // row's distance either way.
                            if (dstNear <= minDst){
                                if (dstS == dstNear)
                                {
                                    if (maxI_Loop == 0)
                                    {
                                        maxI_S = i;
                                        maxI_Loop = 11;
                                    }
                                }
                                else if (dstE == dstNear)
                                {
                                    if (maxI_Loop == 0)
                                    {
                                        maxI_E = i;
                                        maxI_Loop = 21;
                                    }
                                }
                                minDst = dstNear;
                            }
                        }
                        i = i + 1;
                    }
                    else if ((CData[i] == "連") || (CData[i] == "膨")){
                        // Chain heads are entered only at their start point, so only the start is
                        // measured.
                        dstS = PDistance(MotoSPx, fLData[i, 0], MotoSPy, fLData[i, 1]);

                        if (skipFlag == false){
                            dstNear = dstS;
                            if (dstNear < minDst) maxI_Loop = 0;
                        }
                        else{
                            minDst = dstS;
                            dstNear = dstS;
                            skipFlag = false;
                        }

                        if (minDst < float.Parse(textBoxAccuracy.Text)) minDst = 0;
                        if (dstNear < float.Parse(textBoxAccuracy.Text)) dstNear = 0;
                        if (dstS < float.Parse(textBoxAccuracy.Text)) dstS = 0;
                        if (dstE < float.Parse(textBoxAccuracy.Text)) dstE = 0;

                        // Same start-match transitions as for single elements.
                        if (dstS == 0){

                            if (maxI_Loop == 0){
                                maxI_S = i;
                                maxI_Loop = 10;
                            }else if( maxI_Loop == 10)
                            {
                            maxI_S2 = i;
                            maxI_Loop = 120;
                            i = DXF_IntGyouCnt;
                            }
                            else if (maxI_Loop == 20)
                            {
                            maxI_S2 = i;
                            maxI_Loop = 2210;
                            i = DXF_IntGyouCnt;
                            }
                            minDst = 0;

                        }else if (minDst != 0){
                            // Unlike single elements, a chain head at least as near as the best so
                            // far overwrites maxI_S and sets 11 without checking the current
                            // state.
                            if (dstS <= minDst){
                            maxI_S = i;
                            maxI_Loop = 11;
                            minDst = dstS;
                            }
                        }
                        i++;
                    }else if ((CData[i] == "閉") || (CData[i] == "開") || (CData[i] == "尻") || (CData[i] == "尾")){
                        // Chain tails are entered only at their end point, from which their chain
                        // is walked backward, so only the end is measured.
                        dstE = PDistance(MotoSPx, fLData[i, 2], MotoSPy, fLData[i, 3]);
             
                        if (skipFlag == false){
                            dstNear = dstE;
                            if (dstNear < minDst) maxI_Loop = 0;
                        }
                        else{
                            minDst = dstE;
                            dstNear = dstE;
                            skipFlag = false;
                        }

                        if (minDst < float.Parse(textBoxAccuracy.Text)) minDst = 0;
                        if (dstNear < float.Parse(textBoxAccuracy.Text)) dstNear = 0;
                        if (dstS < float.Parse(textBoxAccuracy.Text)) dstS = 0;
                        if (dstE < float.Parse(textBoxAccuracy.Text)) dstE = 0;
                        
                        // Same end-match transitions as for single elements.
                        if (dstE == 0){

                            if (maxI_Loop == 0){
                                maxI_E = i;
                                maxI_Loop = 20;
                            }else if (maxI_Loop == 20){
                                maxI_E2 = i;
                                maxI_Loop = 220;
                                i = DXF_IntGyouCnt;
                            }
                            else if (maxI_Loop == 10){
                                maxI_E2 = i;
                                maxI_Loop = 1220;
                                i = DXF_IntGyouCnt;
                            }
                            minDst = 0;

                        }else if (minDst != 0){
                            // A tail at least as near as the best so far overwrites maxI_E and
                            // sets 21 whatever the state was.
                            if (dstE <= minDst){
                            maxI_E = i;
                            maxI_Loop = 21;
                            minDst = dstNear;
                            }
                        }
                        i++;
                    }else{
                        // Any other kind (済, 続, 張 or unknown) is passed over, together with the
                        // run of 済, 続 and 張 rows that follows it. Reaching the end of the array
                        // inside that run pushes i past DXF_IntGyouCnt, which ends the scan.
                        i++;
                        if (i < DXF_IntGyouCnt){
                            while ((CData[i] == "済") || (CData[i] == "続") || (CData[i] == "張")){
                                i++;
                                if (i == DXF_IntGyouCnt){ i++; break; }
                            }
                        }else{ i++; }
                    }
                }
                // First pass only: builds the header in BufO from the start point or, when no
                // joint was exact, from the nearest point found.
                if (Rtn_DXF_IntGyouCnt == 0){
                    if (iFarst != 1)     //iFarstは最初の時だけのXYデータを吸収するため
					{
                        BufZ = "\n";
                    }
                    else{
                        BufZ = textBox_hetter.Text;
                    }

                    // Exact joint: the header positions at SPx, SPy, with coordinates passed
                    // through numerical_check. The G92 form has no trailing newline, so the next
                    // text appended continues the same line; the other form is a G00 rapid move.
                    if (minDst == 0){
                        if (F12radioButtonG92.Checked){
                            BufO = BufZ + "X" + numerical_check(1, SPx.ToString()) + "Y" + numerical_check(1, SPy.ToString());
                        }else{
                            BufO = BufZ + "G00X" + numerical_check(1, SPx.ToString()) + "Y" + numerical_check(1, SPy.ToString()) + "\n";
                        }
                    }else{
                        // No exact joint: the user is told, and the nearest point becomes the
                        // header position. The state is rewritten from 11 to 10, or else to 20, so
                        // the emit code treats the nearest row as an exact match and the break
                        // check after the header does not fire.
                        System.Windows.Forms.MessageBox.Show("加工開始点 X" + numerical_check(1, SPx.ToString()) + "Y" + numerical_check(1, SPy.ToString()) + " と同じ点（図形要素の座標点）が見つかりません。\n"
                            + "最も近い点をワーク原点（G92)とします。");
                        if (maxI_Loop == 11){
                            maxI_Loop = 10;
                            if (F12radioButtonG92.Checked){
                                BufO = BufZ + "X" + numerical_check(1, fLData[maxI_S, 0].ToString()) + "Y" + numerical_check(1, fLData[maxI_S, 1].ToString());
                            }else{
                                BufO = BufZ + "G00X" + numerical_check(1, fLData[maxI_S, 0].ToString()) + "Y" + numerical_check(1, fLData[maxI_S, 1].ToString()) + "\n";
                            }
                        }else{
                            // Every state other than 11 is handled here as a nearest end point at
                            // maxI_E.
                            maxI_Loop = 20;
                            if (F12radioButtonG92.Checked){
                                BufO = BufZ + "X" + numerical_check(1, fLData[maxI_E, 2].ToString()) + "Y" + numerical_check(1, fLData[maxI_E, 3].ToString());
                            }else{
                                BufO = BufZ + "G00X" + numerical_check(1, fLData[maxI_E, 2].ToString()) + "Y" + numerical_check(1, fLData[maxI_E, 3].ToString()) + "\n";
                            }
                        }
                    }


                    // On later calls (iFarst not 1) the tool only plunges to the cut depth at the
                    // plunge feed and then sets the side feed. The first call also sends the
                    // return height, an M01 optional stop, the spindle speed with M03, a rapid
                    // move to the start height and the same plunge.
                    if (iFarst != 1){
                        BufO = BufO + "G00\nG01Z" + numerical_check(1, F_Proceing_point.ToString())      + "F" + F_Under_V.ToString() + "\nF"        + F_Side_V.ToString();
                    }else{
                        if (F12radioButtonG92.Checked){
                            BufO = BufO + "Z" + numerical_check(1, F_return_point.ToString()) + "\nM01\nS" + F_Spin_v.ToString() + "M03\nG00Z"
                                + numerical_check(1, F_Start_btnter_point.ToString()) + "\nG01Z" + numerical_check(1, F_Proceing_point.ToString()) + "F" + F_Under_V.ToString() + "\nF"
                                + F_Side_V.ToString();
                        }else if (F12radioButtonG54.Checked){
                            // The G54 choice puts G43 and H1 around the return height, and the
                            // remaining choice uses G56 and HA. Each adds a parenthesised CHECK
                            // comment to the program text.
                            BufO = BufO + "G43Z" + numerical_check(1, F_return_point.ToString()) + "H1(H1 CHECK!)\nM01\nS" + F_Spin_v.ToString() + "M03\nG00Z"
                                + numerical_check(1, F_Start_btnter_point.ToString()) + "\nG01Z" + numerical_check(1, F_Proceing_point.ToString()) + 
                                "F" + F_Under_V.ToString() + "\nF" + F_Side_V.ToString();
                        }else{
                            BufO = BufO + "G56Z" + numerical_check(1, F_return_point.ToString()) + "HA(HA CHECK!)\nM01\nS" + F_Spin_v.ToString() 
                                + "M03\nG00Z" + numerical_check(1, F_Start_btnter_point.ToString()) + "\nG01Z" + numerical_check(1, F_Proceing_point.ToString()) + 
                                "F" + F_Under_V.ToString() + "\nF" + F_Side_V.ToString();
                        }
                    }
                    // Cutter compensation is switched on with the tool number as the D word: G41
                    // (left) when the checkbox is set, otherwise G42 (right). The G40 at the end
                    // cancels it.
                    if (F121_checkBoxOffsetG412.Checked) BufO = BufO + "D" + F_Tool_num.ToString() + "G41";
                    else BufO = BufO + "D" + F_Tool_num.ToString() + "G42";
                    ChkHeader = true;
                }
                // After the header, a nearest-only result means no row joins the current point.
                // The remaining rows are not emitted, and the loop ends with Rtn_DXF_IntGyouCnt
                // below DXF_IntGyouCnt.
                if ((ChkHeader == true) && ((maxI_Loop == 11) || (maxI_Loop == 21))){
                        break;
                }

                // One exact start match: the row is cut forward. Its start becomes Motoax/Motoay,
                // and its end becomes the new current point.
                if (maxI_Loop == 10){
                    firstLoop = true;
                    Motoax = fLData[maxI_S, 0];
                    Motoay = fLData[maxI_S, 1];
                    MotoSPx = fLData[maxI_S, 2];
                    MotoSPy = fLData[maxI_S, 3];
                    // A single element is emitted on its own and marked 済, so later scans skip it.
                    if (((CData[maxI_S] == "線") || (CData[maxI_S] == "円")) || (CData[maxI_S] == "弧"))
                    {
                        // NC_string_Chenge gets the kind, the tail text, the current (exit) point,
                        // the entry point and firstLoop, and its result fills the next output
                        // slot.
                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                        CData[maxI_S] = "済";
                    }
                    else
                    {
                        // A chain head is emitted, then the rows after it are consumed in order.
                        // First comes an optional 開/尾/閉/尻 immediately after the head, then any run of
                        // 続/張, each possibly followed by a 開/尾/閉/尻. Each consumed row adds one to
                        // Rtn_DXF_IntGyouCnt.
                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                        CData[maxI_S] = "済";
                        // For example, a head at row 4 goes into slot 7, a 続 at row 5 into slot 8
                        // and a 尾 at row 6 into slot 9. The counter stands at 9 here, and the step
                        // at the end of the pass makes it 10, one slot per consumed row.
                        maxI_S = maxI_S + 1;
                        // When the head took the last slot, the rows after it are not read.
                        if (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt + 1){
                            Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                            if ((CData[maxI_S] == "開") || (CData[maxI_S] == "尾") || (CData[maxI_S] == "閉") || (CData[maxI_S] == "尻")){
                                // Each chain row moves the current point on to its end, so after
                                // the chain the current point is the end of its last row.
                                Motoax = fLData[maxI_S, 0];
                                Motoay = fLData[maxI_S, 1];
                                MotoSPx = fLData[maxI_S, 2];
                                MotoSPy = fLData[maxI_S, 3];
                                N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                CData[maxI_S] = "済";
                            }
                            while ((CData[maxI_S] == "続") || (CData[maxI_S] == "張")){
                                Motoax = fLData[maxI_S, 0];
                                Motoay = fLData[maxI_S, 1];
                                MotoSPx = fLData[maxI_S, 2];
                                MotoSPy = fLData[maxI_S, 3];
                                N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                CData[maxI_S] = "済";
                                maxI_S = maxI_S + 1;
                                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                if ((CData[maxI_S] == "開") || (CData[maxI_S] == "尾") || (CData[maxI_S] == "閉") || (CData[maxI_S] == "尻")){
                                    Motoax = fLData[maxI_S, 0];
                                    Motoay = fLData[maxI_S, 1];
                                    MotoSPx = fLData[maxI_S, 2];
                                    MotoSPy = fLData[maxI_S, 3];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_S] = "済";
                                }
                            }
                        }
                    }

                }
                else if (maxI_Loop == 20){

                    // One exact end match: the row is cut backward. Its end becomes Motoax/Motoay,
                    // its start becomes the new current point, and firstLoop is false.
                    firstLoop = false;
                    Motoax = fLData[maxI_E, 2];
                    Motoay = fLData[maxI_E, 3];
                    MotoSPx = fLData[maxI_E, 0];
                    MotoSPy = fLData[maxI_E, 1];
                    if (((CData[maxI_E] == "線") || (CData[maxI_E] == "円")) || (CData[maxI_E] == "弧"))
                    {
                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                        CData[maxI_E] = "済";
                    }
                    else
                    {
                        // A tail leads backward through its chain. The row just before it may be
                        // the head; otherwise any run of 続 or 張 is taken going down, each possibly
                        // preceded by a head, and each row's start becomes the next current point.
                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                        CData[maxI_E] = "済";
                        maxI_E = maxI_E - 1;
                        if (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt + 1){
                            Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                            if ((CData[maxI_E] == "連") || (CData[maxI_E] == "膨")){
                                Motoax = fLData[maxI_E, 2];
                                Motoay = fLData[maxI_E, 3];
                                MotoSPx = fLData[maxI_E, 0];
                                MotoSPy = fLData[maxI_E, 1];
                                N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                CData[maxI_E] = "済";
                            }
                            while ((CData[maxI_E] == "続") || (CData[maxI_E] == "張")){
                                Motoax = fLData[maxI_E, 2];
                                Motoay = fLData[maxI_E, 3];
                                MotoSPx = fLData[maxI_E, 0];
                                MotoSPy = fLData[maxI_E, 1];
                                N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                CData[maxI_E] = "済";
                                maxI_E = maxI_E - 1;
                                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                if ((CData[maxI_E] == "連") || (CData[maxI_E] == "膨")){
                                    Motoax = fLData[maxI_E, 2];
                                    Motoay = fLData[maxI_E, 3];
                                    MotoSPx = fLData[maxI_E, 0];
                                    MotoSPy = fLData[maxI_E, 1];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_E] = "済";
                                }
                            }
                        }
                    }


                }
                else if (maxI_Loop == 120){
                    // Two rows start at the current point, so the choice is made by heading. Ptmpa
                    // is the direction from the last entry point to the current point. On the
                    // first pass Motoax and Motoay are still 0, so Ptmpa is then the heading from
                    // (0,0).
                    firstLoop = true;
                    Ptmpa = (float)Math.Atan2(MotoSPy - Motoay, MotoSPx - Motoax);

                    // Ptmpb and Ptmpc point from the current point to the far (end) point of each
                    // candidate, because both would be cut forward.
                    Ptmpb = (float)Math.Atan2(fLData[maxI_S, 3] - MotoSPy,
                        fLData[maxI_S, 2] - MotoSPx);
                    Ptmpc = (float)Math.Atan2(fLData[maxI_S2, 3] - MotoSPy,
                        fLData[maxI_S2, 2] - MotoSPx);

                    // 57.29578 converts radians to degrees (180/π).
                    Ptmpa = Ptmpa * 57.29578f;
                    Ptmpb = Ptmpb * 57.29578f;
                    Ptmpc = Ptmpc * 57.29578f;

                    // Atan2 returns values from -180 to 180 degrees, and adding 360 to negative
                    // values maps every heading into 0–360.
                    if (Ptmpa < 0) Ptmpa = Ptmpa + 360;
                    if (Ptmpb < 0) Ptmpb = Ptmpb + 360;
                    if (Ptmpc < 0) Ptmpc = Ptmpc + 360;

                    // The headings become turns measured counterclockwise from the incoming
                    // direction, again wrapped into 0–360. For example, an incoming heading of
                    // 350° with candidates at 80° and 260° gives turns of 90 and 270.
                    Ptmpb = Ptmpb - Ptmpa;
                    Ptmpc = Ptmpc - Ptmpa;

                    if (Ptmpb < 0) Ptmpb = Ptmpb + 360;
                    if (Ptmpc < 0) Ptmpc = Ptmpc + 360;
                    // With checkBoxRL unchecked the smaller turn wins; with it checked the larger
                    // one wins. In the example above, unchecked keeps the candidate with turn 90
                    // and checked switches to the one with 270. Equal turns give false and take
                    // the second candidate.
                    if (((checkBoxRL.Checked == true) && (Ptmpb > Ptmpc)) || ((checkBoxRL.Checked == false) && Ptmpb < Ptmpc)) ChkRoop = true;
                    else ChkRoop = false;

                    if (ChkRoop == false){
                        maxI_S = maxI_S2;
                    }
                    // The chosen row, and any chain after it, is emitted exactly as in the single
                    // start match.
                    Motoax = fLData[maxI_S, 0];
                    Motoay = fLData[maxI_S, 1];
                    MotoSPx = fLData[maxI_S, 2];
                    MotoSPy = fLData[maxI_S, 3];
                    if (((CData[maxI_S] == "線") || (CData[maxI_S] == "円")) || (CData[maxI_S] == "弧"))
                    {
                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                        CData[maxI_S] = "済";
                    }
                    else
                    {
                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                        CData[maxI_S] = "済";
                        maxI_S = maxI_S + 1;
                        if (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt + 1){
                            Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                            // Continuing from a candidate chain head also accepts 閉/尻 as the row
                            // after the head, as the single-match case above does.
                            if ((CData[maxI_S] == "開") || (CData[maxI_S] == "尾") || (CData[maxI_S] == "閉") || (CData[maxI_S] == "尻")){
                                Motoax = fLData[maxI_S, 0];
                                Motoay = fLData[maxI_S, 1];
                                MotoSPx = fLData[maxI_S, 2];
                                MotoSPy = fLData[maxI_S, 3];
                                N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                CData[maxI_S] = "済";
                            }
                            while ((CData[maxI_S] == "続") || (CData[maxI_S] == "張")){
                                Motoax = fLData[maxI_S, 0];
                                Motoay = fLData[maxI_S, 1];
                                MotoSPx = fLData[maxI_S, 2];
                                MotoSPy = fLData[maxI_S, 3];
                                N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                CData[maxI_S] = "済";
                                maxI_S = maxI_S + 1;
                                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                if ((CData[maxI_S] == "開") || (CData[maxI_S] == "尾") || (CData[maxI_S] == "閉") || (CData[maxI_S] == "尻")){
                                    Motoax = fLData[maxI_S, 0];
                                    Motoay = fLData[maxI_S, 1];
                                    MotoSPx = fLData[maxI_S, 2];
                                    MotoSPy = fLData[maxI_S, 3];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_S] = "済";
                                }
                            }
                        }
                    }
                }

                else if (maxI_Loop == 220){
                    // Two rows end at the current point. The same heading rule applies, but each
                    // candidate's far point is its start (columns 0–1), because it would be cut
                    // backward.
                    firstLoop = false;
                    Ptmpa = (float)Math.Atan2(MotoSPy - Motoay, MotoSPx - Motoax);
                    Ptmpb = (float)Math.Atan2(fLData[maxI_E, 1] - MotoSPy, fLData[maxI_E, 0] - MotoSPx);
                    Ptmpc = (float)Math.Atan2(fLData[maxI_E2, 1] - MotoSPy, fLData[maxI_E2, 0] - MotoSPx);
                    Ptmpa = Ptmpa * 57.29578f;
                    Ptmpb = Ptmpb * 57.29578f;
                    Ptmpc = Ptmpc * 57.29578f;

                    if (Ptmpa < 0) Ptmpa = Ptmpa + 360;
                    if (Ptmpb < 0) Ptmpb = Ptmpb + 360;
                    if (Ptmpc < 0) Ptmpc = Ptmpc + 360;

                    Ptmpb = Ptmpb - Ptmpa;
                    Ptmpc = Ptmpc - Ptmpa;

                    if (Ptmpb < 0) Ptmpb = Ptmpb + 360;
                    if (Ptmpc < 0) Ptmpc = Ptmpc + 360;
                    if ((checkBoxRL.Checked == true && Ptmpb > Ptmpc) || (checkBoxRL.Checked == false && Ptmpb < Ptmpc)) ChkRoop = true;
                    else ChkRoop = false;
                    if (ChkRoop == false){
                        // The chosen row, and any chain before it, is emitted backward as in the
                        // single end match.
                        maxI_E = maxI_E2;
                    }
                    Motoax = fLData[maxI_E, 2];
                    Motoay = fLData[maxI_E, 3];
                    MotoSPx = fLData[maxI_E, 0];
                    MotoSPy = fLData[maxI_E, 1];
                    if (((CData[maxI_E] == "線") || (CData[maxI_E] == "円")) || (CData[maxI_E] == "弧"))
                    {
                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                        CData[maxI_E] = "済";
                    }
                    else
                    {
                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                        CData[maxI_E] = "済";
                        maxI_E = maxI_E - 1;
                        if (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt + 1){
                            Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                            if ((CData[maxI_E] == "連") || (CData[maxI_E] == "膨")){
                                Motoax = fLData[maxI_E, 2];
                                Motoay = fLData[maxI_E, 3];
                                MotoSPx = fLData[maxI_E, 0];
                                MotoSPy = fLData[maxI_E, 1];
                                N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                CData[maxI_E] = "済";
                            }
                            while ((CData[maxI_E] == "続") || (CData[maxI_E] == "張")){
                                Motoax = fLData[maxI_E, 2];
                                Motoay = fLData[maxI_E, 3];
                                MotoSPx = fLData[maxI_E, 0];
                                MotoSPy = fLData[maxI_E, 1];
                                N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                CData[maxI_E] = "済";
                                maxI_E = maxI_E - 1;
                                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                if ((CData[maxI_E] == "連") || (CData[maxI_E] == "膨")){
                                    Motoax = fLData[maxI_E, 2];
                                    Motoay = fLData[maxI_E, 3];
                                    MotoSPx = fLData[maxI_E, 0];
                                    MotoSPy = fLData[maxI_E, 1];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_E] = "済";
                                }
                            }
                        }
                    }
                }
                else if (maxI_Loop == 1220){
                    // A start match was found first and an end match second. Ptmpb aims at the end
                    // of maxI_S and Ptmpc at the start of maxI_E2. ChkRoop true cuts maxI_S
                    // forward, and false cuts maxI_E2 backward.
                    Ptmpa = (float)Math.Atan2(MotoSPy - Motoay, MotoSPx - Motoax);
                    Ptmpb = (float)Math.Atan2(fLData[maxI_S, 3] - MotoSPy, fLData[maxI_S, 2] - MotoSPx);
                    Ptmpc = (float)Math.Atan2(fLData[maxI_E2, 1] - MotoSPy, fLData[maxI_E2, 0] - MotoSPx);
                    Ptmpa = Ptmpa * 57.29578f;
                    Ptmpb = Ptmpb * 57.29578f;
                    Ptmpc = Ptmpc * 57.29578f;

                    if (Ptmpa < 0) Ptmpa = Ptmpa + 360;
                    if (Ptmpb < 0) Ptmpb = Ptmpb + 360;
                    if (Ptmpc < 0) Ptmpc = Ptmpc + 360;

                    Ptmpb = Ptmpb - Ptmpa;
                    Ptmpc = Ptmpc - Ptmpa;

                    if (Ptmpb < 0) Ptmpb = Ptmpb + 360;
                    if (Ptmpc < 0) Ptmpc = Ptmpc + 360;
                    if ((checkBoxRL.Checked == true && Ptmpb > Ptmpc) || (checkBoxRL.Checked == false && Ptmpb < Ptmpc)) ChkRoop = true;
                    else ChkRoop = false;
                    if (ChkRoop == true){
                        firstLoop = true;
                        Motoax = fLData[maxI_S, 0];
                        Motoay = fLData[maxI_S, 1];
                        MotoSPx = fLData[maxI_S, 2];
                        MotoSPy = fLData[maxI_S, 3];
                        if (((CData[maxI_S] == "線") || (CData[maxI_S] == "円")) || (CData[maxI_S] == "弧"))
                        {
                            N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                            CData[maxI_S] = "済";
                        }
                        else
                        {
                            N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                            CData[maxI_S] = "済";
                            maxI_S = maxI_S + 1;
                            if (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt + 1)
                            {
                                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                if ((CData[maxI_S] == "開") || (CData[maxI_S] == "尾") || (CData[maxI_S] == "閉") || (CData[maxI_S] == "尻"))
                                {
                                    Motoax = fLData[maxI_S, 0];
                                    Motoay = fLData[maxI_S, 1];
                                    MotoSPx = fLData[maxI_S, 2];
                                    MotoSPy = fLData[maxI_S, 3];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_S] = "済";
                                }
                                while ((CData[maxI_S] == "続") || (CData[maxI_S] == "張"))
                                {
                                    Motoax = fLData[maxI_S, 0];
                                    Motoay = fLData[maxI_S, 1];
                                    MotoSPx = fLData[maxI_S, 2];
                                    MotoSPy = fLData[maxI_S, 3];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_S] = "済";
                                    maxI_S = maxI_S + 1;
                                    Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                    if ((CData[maxI_S] == "開") || (CData[maxI_S] == "尾") || (CData[maxI_S] == "閉") || (CData[maxI_S] == "尻"))
                                    {
                                        Motoax = fLData[maxI_S, 0];
                                        Motoay = fLData[maxI_S, 1];
                                        MotoSPx = fLData[maxI_S, 2];
                                        MotoSPy = fLData[maxI_S, 3];
                                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S], L2BData[maxI_S], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                        CData[maxI_S] = "済";
                                    }
                                }
                            }
                        }
                    }
                    else{
                        // The end-matched row wins, so it and any chain before it are emitted
                        // backward, walking down from maxI_E2.
                        firstLoop = false;
                        Motoax = fLData[maxI_E2, 2];
                        Motoay = fLData[maxI_E2, 3];
                        MotoSPx = fLData[maxI_E2, 0];
                        MotoSPy = fLData[maxI_E2, 1];
                        if (((CData[maxI_E2] == "線") || (CData[maxI_E2] == "円")) || (CData[maxI_E2] == "弧"))
                        {
                            N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E2], L2BData[maxI_E2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                            CData[maxI_E2] = "済";
                        }
                        else {
                            N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E2], L2BData[maxI_E2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                            CData[maxI_E2] = "済";
                            maxI_E2 = maxI_E2 - 1;
                            if (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt + 1){
                                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                if ((CData[maxI_E2] == "連") || (CData[maxI_E2] == "膨")){
                                    Motoax = fLData[maxI_E2, 2];
                                    Motoay = fLData[maxI_E2, 3];
                                    MotoSPx = fLData[maxI_E2, 0];
                                    MotoSPy = fLData[maxI_E2, 1];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E2], L2BData[maxI_E2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_E2] = "済";
                                }
                                while ((CData[maxI_E2] == "続") || (CData[maxI_E2] == "張")){
                                    Motoax = fLData[maxI_E2, 2];
                                    Motoay = fLData[maxI_E2, 3];
                                    MotoSPx = fLData[maxI_E2, 0];
                                    MotoSPy = fLData[maxI_E2, 1];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E2], L2BData[maxI_E2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_E2] = "済";
                                    maxI_E2 = maxI_E2 - 1;
                                    Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                    if ((CData[maxI_E2] == "連") || (CData[maxI_E2] == "膨")){
                                        Motoax = fLData[maxI_E2, 2];
                                        Motoay = fLData[maxI_E2, 3];
                                        MotoSPx = fLData[maxI_E2, 0];
                                        MotoSPy = fLData[maxI_E2, 1];
                                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E2], L2BData[maxI_E2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                        CData[maxI_E2] = "済";
                                    }
                                }
                            }
                        }
                    }

                }
                else if (maxI_Loop == 2210){
                    // An end match was found first and a start match second. Ptmpb aims at the end
                    // of maxI_S2 and Ptmpc at the start of maxI_E. ChkRoop true cuts maxI_S2
                    // forward, and false cuts maxI_E backward.
                    Ptmpa = (float)Math.Atan2(MotoSPy - Motoay, MotoSPx - Motoax);
                    Ptmpb = (float)Math.Atan2(fLData[maxI_S2, 3] - MotoSPy,
                        fLData[maxI_S2, 2] - MotoSPx);
                    Ptmpc = (float)Math.Atan2(fLData[maxI_E, 1] - MotoSPy, fLData[maxI_E, 0] - MotoSPx);
                    Ptmpa = Ptmpa * 57.29578f;
                    Ptmpb = Ptmpb * 57.29578f;
                    Ptmpc = Ptmpc * 57.29578f;

                    if (Ptmpa < 0) Ptmpa = Ptmpa + 360;
                    if (Ptmpb < 0) Ptmpb = Ptmpb + 360;
                    if (Ptmpc < 0) Ptmpc = Ptmpc + 360;

                    Ptmpb = Ptmpb - Ptmpa;
                    Ptmpc = Ptmpc - Ptmpa;

                    if (Ptmpb < 0) Ptmpb = Ptmpb + 360;
                    if (Ptmpc < 0) Ptmpc = Ptmpc + 360;
                    if ((checkBoxRL.Checked == true && Ptmpb > Ptmpc) || (checkBoxRL.Checked == false && Ptmpb < Ptmpc)) ChkRoop = true;
                    else ChkRoop = false;
                    if (ChkRoop == true){
                        firstLoop = true;
                        Motoax = fLData[maxI_S2, 0];
                        Motoay = fLData[maxI_S2, 1];
                        MotoSPx = fLData[maxI_S2, 2];
                        MotoSPy = fLData[maxI_S2, 3];
                        if (((CData[maxI_S2] == "線") || (CData[maxI_S2] == "円")) || (CData[maxI_S2] == "弧"))
                        {

                            N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S2], L2BData[maxI_S2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                            CData[maxI_S2] = "済";
                        }
                        else
                        {
                            N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S2], L2BData[maxI_S2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                            CData[maxI_S2] = "済";
                            maxI_S2 = maxI_S2 + 1;
                            if (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt + 1)
                            {
                                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                if ((CData[maxI_S2] == "開") || (CData[maxI_S2] == "尾") || (CData[maxI_S2] == "閉") || (CData[maxI_S2] == "尻"))
                                {
                                    Motoax = fLData[maxI_S2, 0];
                                    Motoay = fLData[maxI_S2, 1];
                                    MotoSPx = fLData[maxI_S2, 2];
                                    MotoSPy = fLData[maxI_S2, 3];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S2], L2BData[maxI_S2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_S2] = "済";
                                }
                                while ((CData[maxI_S2] == "続") || (CData[maxI_S2] == "張"))
                                {
                                    Motoax = fLData[maxI_S2, 0];
                                    Motoay = fLData[maxI_S2, 1];
                                    MotoSPx = fLData[maxI_S2, 2];
                                    MotoSPy = fLData[maxI_S2, 3];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S2], L2BData[maxI_S2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_S2] = "済";
                                    maxI_S2 = maxI_S2 + 1;
                                    Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                    if ((CData[maxI_S2] == "開") || (CData[maxI_S2] == "尾") || (CData[maxI_S2] == "閉") || (CData[maxI_S2] == "尻"))
                                    {
                                        Motoax = fLData[maxI_S2, 0];
                                        Motoay = fLData[maxI_S2, 1];
                                        MotoSPx = fLData[maxI_S2, 2];
                                        MotoSPy = fLData[maxI_S2, 3];
                                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_S2], L2BData[maxI_S2], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                        CData[maxI_S2] = "済";
                                    }
                                }
                            }
                        }
                    }
                    else{
                        // The end-matched row wins, so it is emitted backward with firstLoop
                        // false, walking down through its chain as in the single end match.
                        firstLoop = false;
                        Motoax = fLData[maxI_E, 2];
                        Motoay = fLData[maxI_E, 3];
                        MotoSPx = fLData[maxI_E, 0];
                        MotoSPy = fLData[maxI_E, 1];
                        if (((CData[maxI_E] == "線") || (CData[maxI_E] == "円")) || (CData[maxI_E] == "弧"))
                        {
                            N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                            CData[maxI_E] = "済";
                        }
                        else
                        {
                            N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                            CData[maxI_E] = "済";
                            maxI_E = maxI_E - 1;
                            if (DXF_IntGyouCnt > Rtn_DXF_IntGyouCnt + 1){
                                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                if ((CData[maxI_E] == "連") || (CData[maxI_E] == "膨")){
                                    Motoax = fLData[maxI_E, 2];
                                    Motoay = fLData[maxI_E, 3];
                                    MotoSPx = fLData[maxI_E, 0];
                                    MotoSPy = fLData[maxI_E, 1];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_E] = "済";
                                }
                                while ((CData[maxI_E] == "続") || (CData[maxI_E] == "張")){
                                    Motoax = fLData[maxI_E, 2];
                                    Motoay = fLData[maxI_E, 3];
                                    MotoSPx = fLData[maxI_E, 0];
                                    MotoSPy = fLData[maxI_E, 1];
                                    N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                    CData[maxI_E] = "済";
                                    maxI_E = maxI_E - 1;
                                    Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                                    if ((CData[maxI_E] == "連") || (CData[maxI_E] == "膨")){
                                        Motoax = fLData[maxI_E, 2];
                                        Motoay = fLData[maxI_E, 3];
                                        MotoSPx = fLData[maxI_E, 0];
                                        MotoSPy = fLData[maxI_E, 1];
                                        N_StrData[Rtn_DXF_IntGyouCnt] = NC_string_Chenge(CData[maxI_E], L2BData[maxI_E], MotoSPx, MotoSPy, Motoax, Motoay, firstLoop);
                                        CData[maxI_E] = "済";
                                    }
                                }
                            }
                        }
                    }
                }
                // Resets for the next pass: the next scan reseeds minDst from its first candidate
                // and starts with no match state.
                skipFlag = true;
                maxI_Loop = 0;
                // Counts the last row emitted in this pass. A pass whose scan was skipped emits
                // nothing but still advances the counter.
                Rtn_DXF_IntGyouCnt = Rtn_DXF_IntGyouCnt + 1;
                progressBar1.Value = Rtn_DXF_IntGyouCnt;
                
            }
            // Footer. When iEnd differs from iFarst, the tool only rises to the start height and a
            // fixed comment line follows. Otherwise it rises to the return height and
            // textBox_futter is appended.
            if (iEnd != iFarst)                            //　最後のIFは最後のデータだけのXYを吸収するため
            {
                BufZ = "\nG00Z" + numerical_check(1, F_Start_btnter_point.ToString()) + "\n(改行)";
            }
            else{
				BufZ = "\nG00Z" + numerical_check(1, F_return_point.ToString()) + "\n" + textBox_futter.Text;
            }
            // All rows consumed: the emitted lines are joined, then compensation is cancelled with
            // G40 on a G01 move back to SPx, SPy, then the footer follows. Slots never written are
            // null, and string.Join renders them as empty lines.
            if (DXF_IntGyouCnt - Rtn_DXF_IntGyouCnt == 0) OUT_NC_Data = BufO + string.Join("\n", N_StrData) + "\nG40G01X" + numerical_check(1, SPx.ToString()) + "Y" + numerical_check(1, SPy.ToString()) + "\n" + BufZ;
            else{
                // The loop ended early: only the filled slots are joined, and the return move is
                // tagged with a (- STRAT POINT -) comment.
                string[] tmp = new string[Rtn_DXF_IntGyouCnt];
                Array.Copy(N_StrData, 0, tmp, 0, Rtn_DXF_IntGyouCnt);
                OUT_NC_Data = BufO + string.Join("\n", tmp) + "\nG40G01X" + numerical_check(1, SPx.ToString()) + "Y" + numerical_check(1, SPy.ToString()) + "(- STRAT POINT -)" + BufZ;
            }
            // Clears the progress bar before returning the program text.
            progressBar1.Value = 0;
            return OUT_NC_Data;

        }




    }
}
