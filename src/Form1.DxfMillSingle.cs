/*
 * Turns a text list of drawing records into an NC program that is written to richTextBox2. It
 * first reads the heights, feeds, spindle speed and snap accuracy from the form, and returns with
 * a message on bad input. It then splits each record into a one-character tag, start and end
 * points and a trailing text. Each pass of the main loop finds the unused record nearest the tool
 * point mumX/mumY and emits lines through NC_string_Chenge into NCDataBETTER. When two records
 * touch that point, the turn angle from the last cut decides between them. Used records are
 * retagged 済, and 続 or 張 records are reached only by walking a chain from one of its end records.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
         /// <summary>
         /// 正規化処理2
         /// </summary>
        private void DXFtextCAM_MILL(string Dxf_XYZ_text, int DXF_IntGyouCnt)
        {
            // The bar's maximum is the record count because the bar is driven by count_process,
            // which counts output slots. Each output slot is filled from one record, so both run
            // over the same range.
            progressBar1.Maximum = DXF_IntGyouCnt;
            // intA first indexes records during parsing. In the main loop it is reused as the scan
            // cursor and the chain-walk cursor. Setting it to DXF_IntGyouCnt is how the scan is
            // stopped early once a decision is final.
            int intA = 0;
            // pointb holds the smallest index of any unused candidate record found by the
            // pre-scan. It stays -1 when no candidate tag occurs any more.
            int pointb = 0;
            // pointc holds the result of one Array.IndexOf call in the pre-scan, or -1 when that
            // tag is absent.
            int pointc = 0;
            // pointe is the offset in Dxf_XYZ_text of the current record's tag character. After
            // each record it moves just past that record's newline.
            int pointe = 0;
            int pointi = 0;
            // pointn through pointal are the offsets of the marker letters a to g in the current
            // record. Each search starts at the previous marker, so a record must carry its
            // markers in the order a, b, c, d, e, f, g.
            int pointn = 0;
            int points = 0;
            int pointv = 0;
            int pointx = 0;
            int pointy = 0;
            int pointak = 0;
            int pointal = 0;
            string stringam = "";
            float float_diameter = float.Parse(textBoxDiameter.Text);
            // kyori is the best distance found so far in the current pass. It is forced to 0 once
            // a record that touches the tool point is found, and every later comparison against it
            // relies on that.
            float kyori = 0;
            // saikeisan is set true after every pass. It makes the first candidate record of the
            // next pass re-seed kyori, so the new search does not compare against a distance left
            // over from the previous tool point.
            bool saikeisan = false;
            float kyori_s, kyori_e;
            // bagai is the distance of the record being examined, measured from whichever end its
            // tag allows. In the angle cases the three bagai_* values hold directions in degrees
            // instead.
            float bagai = 0;
            float bagai_s = 0;
            float bagai_e = 0;
            float bagai_md = 0;
            // min_exae is the second record whose start touches the tool point. It is filled only
            // when a first start-touching record has already been found.
            int min_exae = 0;
            // min_exas is the record to be cut from start to end: either the first record whose
            // start touches the tool point, or the nearest start found so far.
            int min_exas = 0;
            // min_exbe is the second record whose end touches the tool point. It pairs with
            // min_exbs (flag 220) or with min_exas (flag 1220).
            int min_exbe = 0;
            // min_exbs is the record to be cut from end to start: either the first record whose
            // end touches the tool point, or the nearest end found so far.
            int min_exbs = 0;
            // NCData holds the program header. It is assigned only on the first pass; otherwise it
            // stays empty and is simply prefixed to the output.
            string NCData = "";         
            // komoku holds, for each record, the text from its g marker through its newline. It is
            // handed to NC_string_Chenge with every motion built for that record.
            string[] komoku = new string[DXF_IntGyouCnt];        
            // txt_DXFTEXT holds each record's tag. Tags are overwritten with 済 as records are
            // emitted, and that change is what makes every scan, pre-scan and chain walk skip used
            // records.
            string[] txt_DXFTEXT = new string[DXF_IntGyouCnt];
            // DXF_WZ holds each record's geometry: columns 0 and 1 are the start x and y, and
            // columns 2 and 3 are the end x and y.
            float[,] DXF_WZ = new float[DXF_IntGyouCnt, 4];
            float[,] DXF_WR = new float[DXF_IntGyouCnt, 2];
            string[] txt_DXFTEXT_ALL = new string[DXF_IntGyouCnt];
            // NCDataBETTER has one slot per count_process value. A slot that no pass writes stays
            // null, and string.Join turns it into an empty line in the output.
            string[] NCDataBETTER = new string[DXF_IntGyouCnt];
            // count_process is both the main-loop counter and the output slot index. Chain walks
            // advance it once for each extra record they emit, so one pass can fill several slots.
            int count_process = 0;
            // mumX and mumY are the point where the last emitted cut ends, and the next search
            // measures from there. Together with saki_x and saki_y they give the incoming cut
            // direction used by the angle cases.
            float mumX=0, mumY=0, saki_x=0, saki_y=0;//saki_x,saki_y は加工の始点を現す。
            // flag is the scan result. 0 means nothing was found. 10 and 20 mean one record whose
            // start or end touches the tool point. 11 and 21 mean the nearest start or end that
            // does not touch. 120, 220, 1220 and 2210 mean two touching records: start and start,
            // end and end, start then end, or end then start.
            int flag = 0;
            // sagyou is passed to NC_string_Chenge for every motion. It is true when the record is
            // traversed from start to end, and false when it is traversed from end to start.
            bool sagyou = true;

            //-------------------パラメータ-------------------------------
            float float_Shori_syuzyaku_kyori = 0.001f;    //加工最近接探すときの、閾値
            // These hold the machining start point X and Y. They stay 0 when their text boxes do
            // not parse.
            float float_confirmation_kyouyou_A = 0, float_confirmation_kyouyou_B = 0;

            // This is the return height, used for the header's Z and for the final G00Z appended
            // after all cuts.
            float float_home_heiti_I = 50;
            // This is the approach height. Every jump to a non-touching record first retracts the
            // tool to this Z.
            float float_start_OC_heisi_R = 2;
            // This is the cutting depth used in every G01Z plunge.
            float float_sinnkou_kyori_Z = -3;
            // This is the feed appended as F to every cutting motion built by NC_string_Chenge.
            float float_Sinkou_Send_F = 300;
            // This is the feed used only on the G01Z plunge moves.
            float float_step_over_ream_send_F_G01 = 100;
            // This is the spindle speed written as S before M03 in the header.
            float float_spinle_hozon = 3000;

            // Each B_* flag stays true while its tag may still occur in txt_DXFTEXT. The pre-scan
            // clears a flag once IndexOf no longer finds that tag. Tags only ever change to 済, so
            // a cleared flag never needs to be set again, and later passes skip that search.
            bool B_rowlire = true;
            bool B_delteller = true;
            bool B_rocude = true;
            bool B_ex = true;
            bool B_ep = true;
            bool B_kelore = true;
            bool B_kaere = true;
            bool B_kazare = true;
            bool B_karure = true;
            bool B_karase = true;
            //------------------------------------------


            try
            {       
            // When the start X fails to parse, the catch only resets the box, and the run
            // continues with X = 0 instead of stopping.
            float_confirmation_kyouyou_A = float.Parse(textBoxSPx.Text);
            // The box is rewritten with the parsed value as formatted by numerical_check_DXF, so
            // the user sees the value that will actually be used.
            textBoxSPx.Text =  numerical_check_DXF (1,float_confirmation_kyouyou_A.ToString());
            }
            catch
            {
                // Only the text is reset here; float_confirmation_kyouyou_A keeps its initial 0.
                textBoxSPx.Text = "0.0";
            }

            try
            {
            // The start Y follows the same rule as X: a bad entry becomes 0 and processing goes
            // on.
            float_confirmation_kyouyou_B = float.Parse(textBoxSPy.Text);
             textBoxSPy.Text = numerical_check_DXF (1,float_confirmation_kyouyou_B.ToString());
            }
            catch
            {
                textBoxSPy.Text = "0.0";
            }

            //最近接探す誤差カキコむ。0以上。

            float temp_bagai1;
            try
            {
                // The main loop later parses textBoxAccuracy again on every record. It can do so
                // without a try because this check has already accepted the same text.
                temp_bagai1 = float.Parse(textBoxAccuracy.Text);
                // Zero is allowed and means only exact coincidences count as touching. A negative
                // value is refused.
                if (temp_bagai1 >= 0)
                    float_Shori_syuzyaku_kyori = temp_bagai1;
                else
                {
                    // Both a negative value and unparsable text restore "0.001" and abandon the
                    // whole run, before any record is parsed.
                    MessageBox.Show("0以上の数値を入力してください");
                    textBoxAccuracy.Text = "0.001";
                    return;
                }

            }
            catch
            {
                MessageBox.Show("0以上の数値を入力してください");
                textBoxAccuracy.Text = "0.001";
                return;
            }


            float temp_i;
            try
            {
                // The return height accepts any number, negative included. Only unparsable text
                // aborts, after restoring "50.0".
                temp_i = float.Parse(textReturnP.Text);
                float_home_heiti_I = temp_i;
            }
            catch
            {
                MessageBox.Show("数値を入力してください");
                textReturnP.Text = "50.0";
                return;
            }

            float temp_r;
            try
            {
                // The approach height follows the same rule: any number is accepted, and
                // unparsable text restores "2.0" and aborts.
                temp_r = float.Parse(textBoxBeginningP.Text);
                float_start_OC_heisi_R = temp_r;
            }
            catch
            {
                MessageBox.Show("数値を入力してください");
                textBoxBeginningP.Text = "2.0";
                return;
            }

            float temp_z;
            try
            {
                // The depth follows the same rule: any number is accepted, and unparsable text
                // restores "-3.0" and aborts.
                temp_z = float.Parse(textBoxProcessingP.Text);
                float_sinnkou_kyori_Z = temp_z;
            }
            catch
            {
                MessageBox.Show("数値を入力してください");
                textBoxProcessingP.Text = "-3.0";
                return;
            }

            //　復帰点<移動の要因した点かつfloat_home_heiti_I<0のなら
            if (float_home_heiti_I < float_sinnkou_kyori_Z && float_home_heiti_I < 0)
            {
                // These three height warnings are informational only, and generation continues
                // after each one. For example, I = -5 and Z = -3 gives this message, I = 1 and Z =
                // 3 gives the next one, and I = -1 and Z = -3 gives the third.
                MessageBox.Show("工具の復帰点(I)が,Z方向に0未満で\n加工点(Z)よりも低いです。確認必要？");
            }
            //　復帰点<移動の要因した点より小さいものは、必ず座標系が0より小さいのは当たり前となる。
            else if (float_home_heiti_I < float_sinnkou_kyori_Z)
            {
                MessageBox.Show("工具の復帰点(I)が,加工点(Z)よりも低いです。確認必要？");
            }
            else if (float_home_heiti_I < 0)
            {
                MessageBox.Show("工具の復帰点(I)が,Z方向に0未満です。確認必要？");
            }



            // float_start_OC_heisi_R　は、float_sinnkou_kyori_Z:加工深さより応対にする。
            if (float_start_OC_heisi_R < float_sinnkou_kyori_Z && float_start_OC_heisi_R < 0)
            {
                // The approach height is checked only against the depth. Unlike the return height,
                // a negative R on its own raises no message.
                MessageBox.Show("加工の開始点(R)が,Z方向に0未満で\n加工点(Z)よりも低いです。確認必要？");
            }
            else if (float_start_OC_heisi_R < float_sinnkou_kyori_Z)
            {
                MessageBox.Show("加工の開始点(R)が,加工点(Z)よりも低いです。確認必要？");
            }


            float temp_sp;
            try
            {
                // The side feed must be at least 0. A negative or unparsable value restores "300"
                // and aborts.
                temp_sp= float.Parse(textBoxSideV.Text);
                if (temp_sp >= 0)
                    float_Sinkou_Send_F = temp_sp;
                else
                {
                    MessageBox.Show("0以上の数値を入力してください");
                    textBoxSideV.Text = "300";
                    return;
                }

            }
            catch
            {
                MessageBox.Show("0以上の数値を入力してください");
                textBoxSideV.Text = "300";
                return;
            }


            float temp_sideV;
            try
            {
                // The plunge feed has the same rule, with "100" restored on refusal.
                temp_sideV = float.Parse(textBoxUnderV.Text);
                if (temp_sideV >= 0)
                    float_step_over_ream_send_F_G01 = temp_sideV;
                else
                {
                    MessageBox.Show("0以上の数値を入力してください");
                    textBoxUnderV.Text = "100";
                    return;
                }

            }
            catch
            {
                MessageBox.Show("0以上の数値を入力してください");
                textBoxUnderV.Text = "100";
                return;
            }


            float temp_downv;
            try
            {
                // The spindle speed has the same rule, with "3000" restored on refusal.
                temp_downv = float.Parse(textBoxSpinV.Text);
                if (temp_downv >= 0)
                    float_spinle_hozon = temp_downv;
                else
                {
                    MessageBox.Show("0以上の数値を入力してください");
                    textBoxSpinV.Text = "3000";
                    return;
                }

            }
            catch
            {
                MessageBox.Show("0以上の数値を入力してください");
                textBoxSpinV.Text = "3000";
                return;
            }


            //------正規化処理。世界座標系を代入する
            while (DXF_IntGyouCnt > intA)
            {
                //----分解処理    
                stringam = Mid_A(Dxf_XYZ_text, pointe, 1);
                // A record is a tag character followed by a, start x, b, start y, c, a value, d,
                // end x, e, end y, f, a value, g, the trailing text and a newline. For example,
                // "線a0b0c1d10e0f1g…\n" gives a start of (0,0) and an end of (10,0). The number
                // texts must not contain the lowercase marker letters, or a search would stop
                // inside a number.
                pointn = Dxf_XYZ_text.IndexOf("a", pointe);
                points = Dxf_XYZ_text.IndexOf("b", pointn);
                pointv = Dxf_XYZ_text.IndexOf("c", points);
                pointx = Dxf_XYZ_text.IndexOf("d", pointv);
                pointy = Dxf_XYZ_text.IndexOf("e", pointx);
                pointak = Dxf_XYZ_text.IndexOf("f", pointy);
                pointal = Dxf_XYZ_text.IndexOf("g", pointak);
                // The newline is searched from the f marker. Every record, including the last,
                // therefore needs its own terminating "\n".
                pointi = Dxf_XYZ_text.IndexOf("\n", pointak);
                //------------データを添え字が0から始まって-------------------------------
                txt_DXFTEXT[intA] = Mid_A(Dxf_XYZ_text, pointe, 1);
                // These parses have no try around them. A malformed number in any record throws
                // out of the method before any NC text is produced.
                DXF_WZ[intA, 0] = float.Parse(Mid_A(Dxf_XYZ_text, pointn + 1, points - pointn - 1));
                DXF_WZ[intA, 1] = float.Parse(Mid_A(Dxf_XYZ_text, points + 1, pointv - points - 1));
                // The c and f values are stored in DXF_WR but play no part in the distance or
                // output logic that follows.
                DXF_WR[intA, 0] = float.Parse(Mid_A(Dxf_XYZ_text, pointv + 1, pointx - pointv - 1));
                //------double型と相性が悪く---------
                DXF_WZ[intA, 2] = float.Parse(Mid_A(Dxf_XYZ_text, pointx + 1, pointy - pointx - 1));
                DXF_WZ[intA, 3] = float.Parse(Mid_A(Dxf_XYZ_text, pointy + 1, pointak - pointy - 1));
                DXF_WR[intA, 1] = float.Parse(Mid_A(Dxf_XYZ_text, pointak + 1, pointal - pointak - 1));
                //------------------------------------------------------------------------
                komoku[intA] = Mid_A(Dxf_XYZ_text, pointal, pointi - pointal +1);
                txt_DXFTEXT_ALL[intA] = Mid_A(Dxf_XYZ_text, pointe, pointi - pointal +1);
                // Moving pointe past the newline puts it on the next record's tag, which is the
                // next Mid_A start.
                pointe = pointi + 1;
                intA++;
            }
            // The tool point starts at the entered start point, and the first scan measures from
            // it.
            mumX = float_confirmation_kyouyou_A;
            mumY = float_confirmation_kyouyou_B;

            //------加工開始点と図形要素の始点・終点との距離比較
            kyori_s = PDistance(mumX, DXF_WZ[0, 0], mumY, DXF_WZ[0, 1]);
            kyori_e = PDistance(mumX, DXF_WZ[0, 2], mumY, DXF_WZ[0, 3]);

            // Records tagged 線, 円 or 弧 may be entered from either end, so the nearer end counts.
            // If PDistance gives 10 for the start and 5 for the end, kyori becomes 5.
            if (txt_DXFTEXT[0] == "線" || txt_DXFTEXT[0] == "円" || txt_DXFTEXT[0] == "弧")
            {
                if (kyori_s <= kyori_e)
                    kyori = kyori_s;
                else
                    kyori = kyori_e;
            }
            else if (txt_DXFTEXT[0] == "連" || txt_DXFTEXT[0] == "膨")
            {
                // Records tagged 連 or 膨 are measured only at their start, because chain walks go
                // forward from them.
                kyori = kyori_s;
            }
            else if (txt_DXFTEXT[0] == "閉" || txt_DXFTEXT[0] == "開" || txt_DXFTEXT[0] == "尻" || txt_DXFTEXT[0] == "尾")
            {
                // Records tagged 閉, 開, 尻 or 尾 are measured only at their end, because chain walks
                // go backward from them.
                kyori = kyori_e;
            }
            else
            {
                // The message does not stop the run. kyori keeps its initial 0 and the main loop
                // still executes.
                MessageBox.Show("想定外のDXFﾃﾞｰﾀ配列です。すいませんが、DXFを見直して下さい。");
            }




            //---------計算処理のコアブロック----------------------

            while (DXF_IntGyouCnt > count_process)
            {
                // Every pass rescans from record 0, so the choice always covers all unused
                // records.
                intA = 0;
                // The pre-scan runs only when record 0 is already used. It jumps straight to the
                // first of the nine candidate tags still present; 続 and 張 are left out because
                // they are reached only through chain walks.
                if (txt_DXFTEXT[0] == "済")
                {
                    pointb = -1;
                    if (B_rowlire)
                    {
                        // IndexOf returns the first occurrence. Keeping the smallest index over
                        // all tags gives the first unused candidate in array order.
                        pointc = Array.IndexOf(txt_DXFTEXT, "線", intA);
                        if (pointc != -1)
                        {
                            // The -1 test lets the first tag that is found set pointb before any
                            // comparison takes place.
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_rowlire = false;
                    }
                    if (B_kelore)
                    {
                        pointc = Array.IndexOf(txt_DXFTEXT, "円", intA);
                        if (pointc != -1)
                        {
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_kelore = false;
                    }
                    if (B_ex)
                    {
                        pointc = Array.IndexOf(txt_DXFTEXT, "弧", intA);
                        if (pointc != -1)
                        {
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_ex = false;
                    }
                    if (B_rocude)
                    {
                        pointc = Array.IndexOf(txt_DXFTEXT, "連", intA);
                        if (pointc != -1)
                        {
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_rocude = false;
                    }
                    if (B_kazare)
                    {
                        pointc = Array.IndexOf(txt_DXFTEXT, "膨", intA);
                        if (pointc != -1)
                        {
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_kazare = false;
                    }
                    if (B_kaere)
                    {
                        pointc = Array.IndexOf(txt_DXFTEXT, "閉", intA);
                        if (pointc != -1)
                        {
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_kaere = false;
                    }
                    if (B_ep)
                    {
                        pointc = Array.IndexOf(txt_DXFTEXT, "開", intA);
                        if (pointc != -1)
                        {
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_ep = false;
                    }
                    if (B_karure)
                    {
                        pointc = Array.IndexOf(txt_DXFTEXT, "尻", intA);
                        if (pointc != -1)
                        {
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_karure = false;
                    }
                    if (B_karase)
                    {
                        pointc = Array.IndexOf(txt_DXFTEXT, "尾", intA);
                        if (pointc != -1)
                        {
                            if (pointb == -1 || pointc < pointb)
                                pointb = pointc;
                        }
                        else
                            B_karase = false;
                    }

                    // When no candidate remains, intA is set to the count. The scan is then
                    // skipped, flag stays 0, no case matches, and this pass only advances
                    // count_process.
                    if (pointb == -1)
                    {
                        intA = DXF_IntGyouCnt;
                    }
                    else
                        intA = pointb;
                }


                // The scan measures each candidate from mumX/mumY. It ends at the array end or
                // when a second touching record fixes flag and sets intA to the count.
                while (DXF_IntGyouCnt > intA)
                {
                    // Single records are measured at both ends. The nearer end decides whether
                    // they would be cut forward (start nearer) or reversed (end nearer).
                    if (txt_DXFTEXT[intA] == "線" || txt_DXFTEXT[intA] == "円" || txt_DXFTEXT[intA] == "弧")
                    {
                        kyori_s = PDistance(mumX, DXF_WZ[intA, 0], mumY, DXF_WZ[intA, 1]);
                        kyori_e = PDistance(mumX, DXF_WZ[intA, 2], mumY, DXF_WZ[intA, 3]);


                        // In an ordinary step, a strictly closer record resets flag to 0 so it can
                        // become the new candidate. In the first step after a pass, both kyori and
                        // bagai take this record's distance, so it becomes the reference.
                        if (saikeisan == false)
                        {
                            if (kyori_s <= kyori_e)
                                bagai = kyori_s;
                            else
                                bagai = kyori_e;

                            // A tie does not reset flag. An equally near record therefore does not
                            // displace a candidate that is already held.
                            if (bagai < kyori)
                                flag = 0;      //多分要らない
                        }
                        else                       //ul部分が不動
                        {
                            // This re-seed runs once per pass because saikeisan is cleared right
                            // after. For example, if the previous pass left kyori at 0 and this
                            // record is 7 away, kyori becomes 7 here.
                            if (kyori_s <= kyori_e)
                            {
                                kyori = kyori_s;
                                bagai = kyori_s;
                            }
                            else
                            {
                                kyori = kyori_e;
                                bagai = kyori_e;
                            }
                            saikeisan = false;
                        }

                        // Any distance below the accuracy text is treated as exactly 0, that is,
                        // touching. With accuracy 0.001, a gap of 0.0004 counts as a shared point.
                        if (kyori < float.Parse(textBoxAccuracy.Text)) kyori = 0;
                        if (bagai < float.Parse(textBoxAccuracy.Text)) bagai = 0;
                        if (kyori_s < float.Parse(textBoxAccuracy.Text)) kyori_s = 0;
                        if (kyori_e < float.Parse(textBoxAccuracy.Text)) kyori_e = 0;

                        // A zero bagai means at least one end of this record touches the tool
                        // point. Which end touched, together with what was already found, sets the
                        // flag code.
                        if (bagai == 0)
                        {
                            // The start touches. The first such record is stored as min_exas with
                            // flag 10. A second one makes 120, and one following an end-touching
                            // record makes 2210; both stop the scan.
                            if (kyori_s == 0)
                            {
                                if (flag == 0)
                                {
                                    min_exas = intA;
                                    flag = 10;
                                }
                                else if (flag == 10)
                                {
                                    // Setting intA to the count ends the scan immediately, because
                                    // the choice between two touching records is made by angle
                                    // afterward.
                                    min_exae = intA;
                                    flag = 120;
                                    intA = DXF_IntGyouCnt;
                                }
                                else if (flag == 20)
                                {
                                    min_exae = intA;
                                    flag = 2210;
                                    intA = DXF_IntGyouCnt;

                                }
                            }
                            // The end touches. If the same record's start also touched, flag is
                            // already 10, so this turns it into 1220 with min_exas and min_exbe
                            // both equal to this record.
                            if (kyori_e == 0)
                            {
                                if (flag == 0)
                                {
                                    min_exbs = intA;
                                    flag = 20;
                                }
                                else if (flag == 20)
                                {
                                    // The second end-touching record gives flag 220 and ends the
                                    // scan.
                                    min_exbe = intA;
                                    flag = 220;
                                    intA = DXF_IntGyouCnt;

                                }
                                else if (flag == 10)
                                {
                                    // An end-touching record found after a start-touching one
                                    // gives flag 1220 and ends the scan.
                                    min_exbe = intA;
                                    flag = 1220;
                                    intA = DXF_IntGyouCnt;
                                }
                            }
                            // Setting kyori to 0 means no later non-touching record can pass the
                            // kyori != 0 test. Only further touching records can still change
                            // flag.
                            kyori = 0;
                        }
                        else if (kyori != 0 && bagai <= kyori)
                        {
                            // This branch handles a nearer record that does not touch. It is taken
                            // only while flag is 0, which means the earlier candidate was just
                            // beaten or nothing has been chosen yet.
                            if (kyori_s == bagai)
                            {
                                // Flag 11 records the nearest start, cut forward after a retract
                                // and rapid move.
                                if (flag == 0)
                                {
                                    min_exas = intA;
                                    flag = 11;
                                }
                            }
                            else if (kyori_e == bagai)
                            {
                                if (flag == 0)
                                {
                                    min_exbs = intA;
                                    flag = 21;
                                }
                            }
                            // kyori takes the new best distance, and later records must be at
                            // least this close to compete.
                            kyori = bagai;
                        }
                        // The cursor advances by one here, unless a second touching record has
                        // already set it to the count.
                        intA++;
                    }
                    else if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")//多角系
                    {
                        // A chain head is measured at its start only, because its walk runs
                        // forward through the following records.
                        kyori_s = PDistance(mumX, DXF_WZ[intA, 0], mumY, DXF_WZ[intA, 1]);
                        // The same seeding rule as for single records applies: after a pass, the
                        // first examined record sets both kyori and bagai.
                        if (saikeisan == false)
                        {
                            bagai = kyori_s;
                            if (bagai < kyori)
                                flag = 0;
                        }
                        else
                        {
                            kyori = kyori_s;
                            bagai = kyori_s;
                            saikeisan = false;
                        }

                        if (kyori < float.Parse(textBoxAccuracy.Text)) kyori = 0;
                        if (bagai < float.Parse(textBoxAccuracy.Text)) bagai = 0;
                        if (kyori_s < float.Parse(textBoxAccuracy.Text)) kyori_s = 0;

                        // A touching head uses the start-touching flag codes: 10, then 120 or 2210
                        // when it is the second touching record.
                        if (kyori_s == 0)
                        {
                            if (flag == 0)
                            {
                                min_exas = intA;
                                flag = 10;
                            }
                            else if (flag == 10)
                            {
                                min_exae = intA;
                                flag = 120;
                                intA = DXF_IntGyouCnt;
                            }
                            else if (flag == 20)
                            {
                                min_exae = intA;
                                flag = 2210;
                                intA = DXF_IntGyouCnt;

                            }
                            kyori = 0;
                        }
                        else
                        {
                            // Unlike single records, there is no flag == 0 condition here. A head
                            // at an equal or smaller distance replaces any earlier 11 or 21
                            // candidate.
                            if (kyori_s <= kyori)
                            {
                                min_exas = intA;
                                flag = 11;
                                kyori = kyori_s;
                            }
                        }
                        intA++;

                    }
                    else if (txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "尻")
                    {
                        // A chain tail is measured at its end only, because its walk runs backward
                        // through the preceding records.
                        kyori_e = PDistance(mumX, DXF_WZ[intA, 2], mumY, DXF_WZ[intA, 3]);
                        if (saikeisan == false)
                        {
                            bagai = kyori_e;
                            if (bagai < kyori)
                                flag = 0;
                        }
                        else
                        {
                            kyori = kyori_e;
                            bagai = kyori_e;
                            saikeisan = false;
                        }

                        if (kyori < float.Parse(textBoxAccuracy.Text)) kyori = 0;
                        if (bagai < float.Parse(textBoxAccuracy.Text)) bagai = 0;
                        if (kyori_e < float.Parse(textBoxAccuracy.Text)) kyori_e = 0;

                        // A touching tail uses the end-touching flag codes: 20, then 220 or 1220.
                        if (kyori_e == 0)
                        {
                            if (flag == 0)
                            {
                                min_exbs = intA;
                                flag = 20;
                            }
                            else if (flag == 20)
                            {
                                min_exbe = intA;
                                flag = 220;
                                intA = DXF_IntGyouCnt;

                            }
                            else if (flag == 10)
                            {
                                min_exbe = intA;
                                flag = 1220;
                                intA = DXF_IntGyouCnt;
                            }
                            kyori = 0;
                        }
                        else
                        {
                            // An equal or nearer tail replaces any earlier candidate and sets flag
                            // 21. bagai equals kyori_e here.
                            if (kyori_e <= kyori)
                            {
                                min_exbs = intA;
                                flag = 21;
                                kyori = bagai;
                            }
                        }
                        intA++;

                    }
                    else
                    {
                        // Any other tag (済, 続, 張 or unknown) is skipped. Runs of 済, 続 and 張 are
                        // passed over together, since they cannot be picked directly.
                        intA++;
                        if (intA < DXF_IntGyouCnt)
                        {
                            // Each step re-reads the tag at the new index. The end check inside
                            // the loop is therefore what keeps it from reading past the array.
                            while (txt_DXFTEXT[intA] == "済" || txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                            {
                                intA++;
                                // Reaching the array end stops the skip before txt_DXFTEXT is
                                // indexed out of range.
                                if (intA == DXF_IntGyouCnt)
                                {
                                    // The extra increment leaves intA at count + 1. This value,
                                    // like the count itself, fails the outer scan condition.
                                    intA++;
                                    break;
                                }
                            }
                        }
                        else
                            intA++;


                    }

                }

                // The header is built once, after the first scan. At that point kyori shows
                // whether the start point touches any record.
                if (count_process == 0)
                {
                    // A nonzero kyori means no record touches the entered start point. The message
                    // explains what that point means under G92 and under G54-style offsets, and
                    // generation continues anyway.
                    if (!(kyori == 0))
                    {
                        MessageBox.Show("加工開始点 X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + " と同じ点（図形要素の座標点）が見つかりません。\n" +
                            "・ワーク座標系指定がG92場合：\n　　　指定された加工開始点が,ワーク原点の意味となります。\n" +
                                   "・ワーク座標系指定がG54などの場合:\n　　　指定された加工開始点が,加工開始点の意味となります。");
                    }



                    // There are three header shapes. With the first-G00 box checked, the header
                    // stops at the approach height, because the first entry brings its own "速"
                    // motion and plunge.
                    if (checkBox_firstG00.Checked == true)
                    {
                        // In the G92 form, the hetter text is followed directly by X, Y and the
                        // return Z. Then come M01 (optional stop), S with M03 (spindle on,
                        // clockwise) and a rapid G00 down to the approach height.
                        if (F12radioButtonG92.Checked)
                        {
                            NCData =textBox_hetter.Text + "X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "Z" + numerical_check(1,float_home_heiti_I.ToString()) + "\n"
                                + "M01" + "\n"
                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n"
                                + "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\n";
                        }
                        else if (F12radioButtonG54.Checked)
                        {
                            // The G54 form moves in X and Y with G00 first, then applies G43 tool
                            // length compensation at the return height with H1, before the
                            // optional stop and spindle start.
                            NCData =textBox_hetter.Text + "G00X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "\n"
                                + "G43Z" + numerical_check(1,float_home_heiti_I.ToString()) + "H1(H1 CHECK!)" + "\n"
                                + "M01" + "\n"

                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n"
                                + "Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\n";
                        }
                        else
                        {
                            // Any other offset choice writes G56 with HA in place of G43 with H1.
                            // The rest of the header matches the G54 form.
                            NCData =textBox_hetter.Text + "G00X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "\n"
                                + "G56Z" + numerical_check(1,float_home_heiti_I.ToString()) + "HA(HA CHECK!)" + "\n"
                                + "M01" + "\n"
                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n"
                                + "Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\n";
                        }


                    }
                    else if (checkBox_firstG00.Checked == false && kyori == 0)
                    {
                        // If the box is unchecked and the start point touches a record, the header
                        // also plunges with G01 to the depth at the plunge feed. The touching
                        // cases that follow emit only the cut.
                        if (F12radioButtonG92.Checked)
                        {
                            // This G92 header is the checked-box form plus the final G01Z plunge
                            // line.
                            NCData =textBox_hetter.Text + "X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "Z" + numerical_check(1,float_home_heiti_I.ToString()) + "\n"
                                + "M01" + "\n"
                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n"
                                + "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\n"
                                + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n";
                        }
                        else if (F12radioButtonG54.Checked)
                        {
                            NCData =textBox_hetter.Text + "G00X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "\n"
                                + "G43Z" + numerical_check(1,float_home_heiti_I.ToString()) + "H1(H1 CHECK!)" + "\n"
                                + "M01" + "\n"
                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n"
                                + "Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\n"
                                + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n";
                        }
                        else
                        {
                            NCData =textBox_hetter.Text + "G00X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "\n"
                                + "G56Z" + numerical_check(1,float_home_heiti_I.ToString()) + "HA(HA CHECK!)" + "\n"
                                + "M01" + "\n"
                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n"
                                + "Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\n"
                                + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n";
                        }
                    }
                    else
                    {
                        // If the box is unchecked and no record touches, the header ends after the
                        // spindle start. The first entry, from case 11 or 21, adds its own
                        // retract, rapid and plunge.
                        if (F12radioButtonG92.Checked)
                        {
                            // This header has no Z move to the approach height, because the entry
                            // that follows begins with G00Z to that height.
                            NCData =textBox_hetter.Text + "X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "Z" + numerical_check(1,float_home_heiti_I.ToString()) + "\n"
                                + "M01" + "\n"
                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n";
                        }
                        else if (F12radioButtonG54.Checked)
                        {
                            NCData =textBox_hetter.Text + "G00X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "\n"
                                + "G43Z" + numerical_check(1,float_home_heiti_I.ToString()) + "H1(H1 CHECK!)" + "\n"
                                + "M01" + "\n"
                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n";
                        }
                        else
                        {
                            NCData =textBox_hetter.Text + "G00X" + numerical_check(1,float_confirmation_kyouyou_A.ToString()) + "Y" + numerical_check(1,float_confirmation_kyouyou_B.ToString()) + "\n"
                                + "G56Z" + numerical_check(1,float_home_heiti_I.ToString()) + "HA(HA CHECK!)" + "\n"
                                + "M01" + "\n"
                                + "S" + float_spinle_hozon.ToString() + "M03" + "\n";
                        }
                    }
                }


                // The flag from the scan selects how this pass emits. A flag of 0 matches no case,
                // so nothing is written to this pass's slot.
                switch (flag)
                {
                    //線同士の判定と円同士もです。前から繋げていく
                    case 10:
                        // Case 10 is one record whose start touches the tool point. It is cut
                        // forward without a retract, because the tool is already there.
                        sagyou = true;
                        // After the cut, the tool sits at the record's end, so the end becomes the
                        // next search point.
                        mumX = DXF_WZ[min_exas, 2];
                        mumY = DXF_WZ[min_exas, 3];

                        // saki stores the cut's start, so that mum minus saki gives the direction
                        // of travel for a later angle case.
                        saki_x = DXF_WZ[min_exas, 0];
                        saki_y = DXF_WZ[min_exas, 1];

                        // A single record takes exactly one slot and is retired at once.
                        if (txt_DXFTEXT[min_exas] == "線" || txt_DXFTEXT[min_exas] == "円" || txt_DXFTEXT[min_exas] == "弧")
                        {

                            // On the first pass with the first-G00 box checked, the entry is built
                            // with the tag "速" followed by a G01Z plunge at the plunge feed.
                            // Otherwise, it uses the record's own tag with the side feed.
                            if (count_process == 0 && checkBox_firstG00.Checked == true)
                            {
                                NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                            }
                            else
                            {
                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                            }
                            // Retagging to 済 removes the record from every later scan and
                            // pre-scan.
                            txt_DXFTEXT[min_exas] = "済";
                        }
                        else
                        {
                            // Otherwise the record is a chain head. Its emission follows the same
                            // first-pass rule, and then the chain is walked forward.
                            if (count_process == 0)
                            {
                                if (checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                            }
                            else
                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();


                            // The head is retired before the walk, so the walk's own tag checks
                            // never see it again.
                            txt_DXFTEXT[min_exas] = "済";
                            // The walk begins at the record right after the head, which is where
                            // the chain's continuation is stored.
                            intA = min_exas + 1;
                            // A head stored as the last record has nothing after it. The message
                            // is shown, and this break leaves only the switch, so the main loop
                            // carries on.
                            if (intA == DXF_IntGyouCnt)
                            {
                                MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                break;
                            }
                            // This guard keeps count_process below DXF_IntGyouCnt, so each extra
                            // slot written by the walk stays inside NCDataBETTER.
                            if (DXF_IntGyouCnt > count_process+1)
                            {
                                count_process++;
                                // In case 10, a 開, 尾, 閉 or 尻 record found right after the head is
                                // cut as the closing segment. Only then does the walk over 続 and 張
                                // records run.
                                if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻") //もし,次の図形は,閉じている。
                                {
                                    // A tail walked forward is cut from its start to its end, the
                                    // same orientation as the head.
                                    mumX = DXF_WZ[intA, 2];
                                    mumY = DXF_WZ[intA, 3];

                                    saki_x = DXF_WZ[intA, 0];
                                    saki_y = DXF_WZ[intA, 1];


                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                }

                                // Each 続 or 張 record gets its own slot. The loop stops at the
                                // first record that is neither, including one just retired to 済.
                                while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                {
                                    mumX = DXF_WZ[intA, 2];
                                    mumY = DXF_WZ[intA, 3];

                                    saki_x = DXF_WZ[intA, 0];
                                    saki_y = DXF_WZ[intA, 1];


                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                    // intA moves forward before the bounds guard, so the next tag
                                    // test looks at the record after the middle one just emitted.
                                    intA++;
                                    // When the slots run out, the walk stops, and the records not
                                    // yet emitted keep their tags.
                                    if (DXF_IntGyouCnt > count_process+1)
                                    {
                                        count_process++;
                                        // After each middle record, a tail in the next position
                                        // closes the chain. It is retagged 済, so the while
                                        // condition then fails.
                                        if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                        {
                                            mumX = DXF_WZ[intA, 2];
                                            mumY = DXF_WZ[intA, 3];

                                            saki_x = DXF_WZ[intA, 0];
                                            saki_y = DXF_WZ[intA, 1];


                                            NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                            txt_DXFTEXT[intA] = "済";
                                        }
                                    }
                                    else
                                        break;
                                }
                            }
                            else
                                break;
                        }
                        // The main loop's own increment after the switch moves past the last slot
                        // that was written.
                        break;

                    // Case 11 is the nearest record start that does not touch, so the tool must
                    // leave the work and re-enter at that start.
                    case 11:
                        sagyou = true;

                        // As in case 10, the far end becomes the next search point and saki keeps
                        // the entry point.
                        mumX = DXF_WZ[min_exas, 2];
                        mumY = DXF_WZ[min_exas, 3];

                        saki_x = DXF_WZ[min_exas, 0];
                        saki_y = DXF_WZ[min_exas, 1];



                        // Single records get one slot. Any other record taken here is a chain head
                        // and is walked forward afterward.
                        if (txt_DXFTEXT[min_exas] == "線" || txt_DXFTEXT[min_exas] == "円" || txt_DXFTEXT[min_exas] == "弧")
                        {
                            if (count_process == 0)
                            {
                                if (checkBox_firstG00.Checked == true)
                                {
                                    // On the first pass with the box checked, a "速" motion to the
                                    // start (the second point passed as zeros) comes first, then
                                    // the plunge, then the cut itself.
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exas], saki_x, saki_y, 0, 0, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                                else
                                {
                                    // Otherwise the entry retracts, moves to the start and plunges
                                    // before cutting. With R 2, depth -3, plunge feed 100 and
                                    // start (5,0), it holds G00Z, then X and Y, then G01Z with
                                    // F100, using those numbers formatted by numerical_check,
                                    // followed by the cut at the side feed.
                                    NCDataBETTER[count_process] = "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\nX" + numerical_check(1,saki_x.ToString()) + "Y" + numerical_check(1,saki_y.ToString()) +
                                        "\n" + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                            }
                            else
                            {
                                // Later passes always use the retract, rapid and plunge form,
                                // whatever the first-G00 box says.
                                NCDataBETTER[count_process] = "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\nX" + numerical_check(1,saki_x.ToString()) + "Y" + numerical_check(1,saki_y.ToString()) +
                                    "\n" + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                            }

                            // The record is retired, so later scans cannot choose it again.
                            txt_DXFTEXT[min_exas] = "済";
                        }
                        else
                        {
                            if (count_process == 0)
                            {
                                if (checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exas], saki_x, saki_y, 0, 0, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\nX" + numerical_check(1,saki_x.ToString()) + "Y" + numerical_check(1,saki_y.ToString()) +
                                     "\n" + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    }
                            }
                            else
                            {
                                NCDataBETTER[count_process] = "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\nX" + numerical_check(1,saki_x.ToString()) + "Y" + numerical_check(1,saki_y.ToString()) +
                                    "\n" + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();

                            }
                            txt_DXFTEXT[min_exas] = "済";
                            // The forward chain walk below is the same as in case 10: an optional
                            // tail directly after the head, then the middle records, each checked
                            // for a following tail.
                            intA = min_exas + 1;

                            if (intA == DXF_IntGyouCnt)
                            {
                                MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                break;
                            }
                            // This is the same slot guard as in case 10. Without a free slot, the
                            // head is emitted but the chain is not walked.
                            if (DXF_IntGyouCnt > count_process+1)
                            {

                                count_process++;
                                if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                {
                                    mumX = DXF_WZ[intA, 2];
                                    mumY = DXF_WZ[intA, 3];

                                    saki_x = DXF_WZ[intA, 0];
                                    saki_y = DXF_WZ[intA, 1];


                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                }
                                // Middle records are cut start to end, and the tool point follows
                                // each record's end.
                                while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                {

                                    mumX = DXF_WZ[intA, 2];
                                    mumY = DXF_WZ[intA, 3];

                                    saki_x = DXF_WZ[intA, 0];
                                    saki_y = DXF_WZ[intA, 1];


                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                    intA++;
                                    if (DXF_IntGyouCnt > count_process+1)
                                    {
                                        count_process++;
                                        if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                        {
                                            mumX = DXF_WZ[intA, 2];
                                            mumY = DXF_WZ[intA, 3];

                                            saki_x = DXF_WZ[intA, 0];
                                            saki_y = DXF_WZ[intA, 1];


                                            NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                            txt_DXFTEXT[intA] = "済";
                                        }
                                    }
                                    else
                                        break;
                                }
                            }
                            else
                                break;
                        }
                        break;

                    // Case 20 is one record whose end touches the tool point, so it is cut in
                    // reverse, from end to start.
                    case 20:
                        sagyou = false;

                        // Reversed, the record's start becomes the new tool point and its end is
                        // where the cut began. sagyou = false tells NC_string_Chenge the
                        // direction.
                        mumX = DXF_WZ[min_exbs, 0];
                        mumY = DXF_WZ[min_exbs, 1];

                        saki_x = DXF_WZ[min_exbs, 2];
                        saki_y = DXF_WZ[min_exbs, 3];



                        // A single record is emitted once, with the same first-pass "速" rule as
                        // case 10.
                        if (txt_DXFTEXT[min_exbs] == "線" || txt_DXFTEXT[min_exbs] == "円" || txt_DXFTEXT[min_exbs] == "弧")
                        {
                            if (count_process == 0 && checkBox_firstG00.Checked == true)
                            {
                                NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                            }
                            else
                            {
                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                            }

                            txt_DXFTEXT[min_exbs] = "済";
                        }
                        else
                        {
                            if (count_process == 0)
                            {
                                if (checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                            }
                            else
                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();

                            txt_DXFTEXT[min_exbs] = "済";
                            // A tail walks backward, so its chain is read from the preceding
                            // indexes.
                            intA = min_exbs - 1;
                            // A tail at index 0 has no record before it. The message is shown and
                            // the switch is left.
                            if (intA < 0)
                            {
                                MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                break;
                            }
                            // This is the same slot guard as in the forward walks.
                            if (DXF_IntGyouCnt > count_process+1)
                            {
                                count_process++;
                                // A head met directly before the tail ends the chain, and it is
                                // also cut in reverse.
                                if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                {
                                    mumX = DXF_WZ[intA, 0];
                                    mumY = DXF_WZ[intA, 1];

                                    saki_x = DXF_WZ[intA, 2];
                                    saki_y = DXF_WZ[intA, 3];



                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                }

                                // Middle records are cut end to start while walking down the
                                // array.
                                while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                {

                                    mumX = DXF_WZ[intA, 0];
                                    mumY = DXF_WZ[intA, 1];

                                    saki_x = DXF_WZ[intA, 2];
                                    saki_y = DXF_WZ[intA, 3];


                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                    // intA moves down one record before the next head check.
                                    intA--;
                                    if (DXF_IntGyouCnt > count_process+1)
                                    {
                                        count_process++;
                                        // A head reached after a middle record closes the chain.
                                        // It is retired, so the while condition then fails.
                                        if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                        {
                                            mumX = DXF_WZ[intA, 0];
                                            mumY = DXF_WZ[intA, 1];

                                            saki_x = DXF_WZ[intA, 2];
                                            saki_y = DXF_WZ[intA, 3];


                                            NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                            txt_DXFTEXT[intA] = "済";
                                        }
                                    }
                                    else
                                        break;
                                }
                            }
                            else
                                break;
                        }

                        break;

                    // Case 21 is the nearest record end that does not touch. The tool retracts,
                    // moves to that end, plunges and cuts in reverse.
                    case 21:
                        sagyou = false;

                        // The start becomes the new tool point, because the record is traversed
                        // backward.
                        mumX = DXF_WZ[min_exbs, 0];
                        mumY = DXF_WZ[min_exbs, 1];

                        saki_x = DXF_WZ[min_exbs, 2];
                        saki_y = DXF_WZ[min_exbs, 3];

                        if (txt_DXFTEXT[min_exbs] == "線" || txt_DXFTEXT[min_exbs] == "円" || txt_DXFTEXT[min_exbs] == "弧")
                        {
                            if (count_process == 0 && checkBox_firstG00.Checked == true)
                            {
                                NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exas], saki_x, saki_y, 0, 0, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" +
                                    NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                            }
                            else
                            {
                                // The entry retracts, moves to the record's end, plunges and then
                                // cuts backward at the side feed.
                                NCDataBETTER[count_process] = "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\nX" + numerical_check(1,saki_x.ToString()) + "Y" + numerical_check(1,saki_y.ToString()) +
                                    "\n" + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();

                            }
                            txt_DXFTEXT[min_exbs] = "済";
                        }
                        else
                        {
                            if (count_process == 0)
                            {
                                if (checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exas], saki_x, saki_y, 0, 0, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();

                                }
                                else
                                {
                                    NCDataBETTER[count_process] = "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\nX" + numerical_check(1,saki_x.ToString()) + "Y" + numerical_check(1,saki_y.ToString()) +
                                        "\n" + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();

                                }
                            }
                            else
                            {
                                NCDataBETTER[count_process] = "G00Z" + numerical_check(1,float_start_OC_heisi_R.ToString()) + "\nX" + numerical_check(1,saki_x.ToString()) + "Y" + numerical_check(1,saki_y.ToString()) +
                                    "\n" + "G01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString() + "\n" + NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();

                            }
                            // The record is retired and walked backward only inside this tag test.
                            // That is the same backward walk as in case 20.
                            if (txt_DXFTEXT[min_exbs] == "開" || txt_DXFTEXT[min_exbs] == "尾" || txt_DXFTEXT[min_exbs] == "閉" || txt_DXFTEXT[min_exbs] == "尻")//多分これ大丈夫
                            {
                                txt_DXFTEXT[min_exbs] = "済";
                                // The walk starts at the record before the tail.
                                intA = min_exbs - 1;
                                if (intA < 0)
                                {
                                    MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                    break;
                                }
                                if (DXF_IntGyouCnt > count_process+1)
                                {
                                    count_process++;
                                    if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                    {
                                        mumX = DXF_WZ[intA, 0];
                                        mumY = DXF_WZ[intA, 1];

                                        saki_x = DXF_WZ[intA, 2];
                                        saki_y = DXF_WZ[intA, 3];



                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                    }
                                    while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                    {

                                        mumX = DXF_WZ[intA, 0];
                                        mumY = DXF_WZ[intA, 1];

                                        saki_x = DXF_WZ[intA, 2];
                                        saki_y = DXF_WZ[intA, 3];


                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                        intA--;
                                        if (DXF_IntGyouCnt > count_process+1)
                                        {
                                            count_process++;
                                            if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                            {
                                                mumX = DXF_WZ[intA, 0];
                                                mumY = DXF_WZ[intA, 1];

                                                saki_x = DXF_WZ[intA, 2];
                                                saki_y = DXF_WZ[intA, 3];


                                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                                txt_DXFTEXT[intA] = "済";
                                            }
                                        }
                                        else
                                            break;
                                    }

                                }
                                else
                                    break;
                            }
                        }
                        break;

                    //同じ角度で魔繋げたい


                    case 120:
                        // Case 120 is two records whose starts both touch the tool point. The
                        // choice is made by the direction each would leave in.
                        sagyou = true;
                        // This is the direction of the incoming cut, from saki to mum. On the very
                        // first pass saki is (0,0); if the start point is also (0,0), Atan2 of
                        // (0,0) gives 0.
                        bagai_md = (float)Math.Atan2(mumY - saki_y, mumX - saki_x);
                        // Each candidate is measured by the direction from the tool point to its
                        // far end, since it would be cut forward.
                        bagai_s = (float)Math.Atan2(DXF_WZ[min_exas, 3] - mumY, DXF_WZ[min_exas, 2] - mumX);
                        bagai_e = (float)Math.Atan2(DXF_WZ[min_exae, 3] - mumY, DXF_WZ[min_exae, 2] - mumX);

                        // Atan2 returns radians, and multiplying by 57.29578 converts them to
                        // degrees.
                        bagai_md = bagai_md * 57.29578f;
                        bagai_s = bagai_s * 57.29578f;
                        bagai_e = bagai_e * 57.29578f;

                        // Negative angles are moved into the 0 to 360 range.
                        if (bagai_md < 0) bagai_md += 360;
                        if (bagai_s < 0) bagai_s += 360;
                        if (bagai_e < 0) bagai_e += 360;

                        // Subtracting the incoming direction and wrapping again gives each
                        // candidate's counterclockwise turn relative to the last cut.
                        bagai_s -= bagai_md;
                        bagai_e -= bagai_md;

                        if (bagai_s < 0) bagai_s += 360;
                        if (bagai_e < 0) bagai_e += 360;

                        // Because && binds tighter than ||, this reads as (RL checked and s > e)
                        // or (RL unchecked and s < e). With the incoming direction east and
                        // candidates heading north (90) and south (270), the unchecked box keeps
                        // the 90-degree record and the checked box takes the 270-degree one.
                        if (checkBoxRL.Checked == true && bagai_s > bagai_e || checkBoxRL.Checked == false && bagai_s < bagai_e)
                            B_delteller = true;
                        else
                            B_delteller = false;


                        // A false result switches to the second touching record. The record that
                        // loses stays unused and competes again in later passes.
                        if (B_delteller == false)
                        {
                            min_exas = min_exae;
                        }
                        // From here on, the chosen record is handled like case 10: a forward cut,
                        // then a forward chain walk for a head.
                        intA = min_exas;
                        mumX = DXF_WZ[intA, 2];
                        mumY = DXF_WZ[intA, 3];

                        saki_x = DXF_WZ[intA, 0];
                        saki_y = DXF_WZ[intA, 1];


                        // A single record takes one slot, with the first-pass "速" rule.
                        if (txt_DXFTEXT[intA] == "線" || txt_DXFTEXT[intA] == "円" || txt_DXFTEXT[intA] == "弧")
                        {
                            if (count_process == 0)
                            {
                                if (checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                            }
                            else
                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                            txt_DXFTEXT[intA] = "済";
                        }
                        else
                        {
                            if (count_process == 0)
                            {

                                if (checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }

                            }
                            else
                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();


                            txt_DXFTEXT[intA] = "済";
                            // The walk starts at the record after the chosen head.
                            intA++;
                            // A head at the last index cannot continue, so the message is shown
                            // and the switch is left.
                            if (DXF_IntGyouCnt == intA)
                            {
                                MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                break;
                            }
                            if (DXF_IntGyouCnt > count_process+1)
                            {
                                count_process++;

                                // A tail directly after the head is emitted forward and retired.
                                if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                {
                                    mumX = DXF_WZ[intA, 2];
                                    mumY = DXF_WZ[intA, 3];

                                    saki_x = DXF_WZ[intA, 0];
                                    saki_y = DXF_WZ[intA, 1];


                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                }
                                // Middle records are emitted forward. count_process moves to a new
                                // slot after each one, then the next record is tested for a tail.
                                while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                {

                                    mumX = DXF_WZ[intA, 2];
                                    mumY = DXF_WZ[intA, 3];

                                    saki_x = DXF_WZ[intA, 0];
                                    saki_y = DXF_WZ[intA, 1];


                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                    intA++;
                                    // Here the slot advance has no bounds test, unlike the other
                                    // walks.
                                    count_process++;

                                    if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                    {
                                        mumX = DXF_WZ[intA, 2];
                                        mumY = DXF_WZ[intA, 3];

                                        saki_x = DXF_WZ[intA, 0];
                                        saki_y = DXF_WZ[intA, 1];


                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                    }
                                }


                            }
                            else
                                break;
                        }
                        break;

                    // Case 220 is two records whose ends both touch the tool point. Both would be
                    // cut in reverse, so the far points are their starts.
                    case 220:
                        sagyou = false;

                        // This is the incoming direction, the same as in case 120.
                        bagai_md = (float)Math.Atan2(mumY - saki_y, mumX - saki_x);
                        // Each candidate's direction points from the tool point to its start,
                        // columns 0 and 1, because reversal leaves the record at that end.
                        bagai_s = (float)Math.Atan2(DXF_WZ[min_exbs, 1] - mumY, DXF_WZ[min_exbs, 0] - mumX);
                        bagai_e = (float)Math.Atan2(DXF_WZ[min_exbe, 1] - mumY, DXF_WZ[min_exbe, 0] - mumX);

                        bagai_md = bagai_md * 57.29578f;
                        bagai_s = bagai_s * 57.29578f;
                        bagai_e = bagai_e * 57.29578f;

                        if (bagai_md < 0) bagai_md += 360;
                        if (bagai_s < 0) bagai_s += 360;
                        if (bagai_e < 0) bagai_e += 360;

                        bagai_s -= bagai_md;
                        bagai_e -= bagai_md;

                        if (bagai_s < 0) bagai_s += 360;
                        if (bagai_e < 0) bagai_e += 360;

                        // The same turn rule as in case 120 decides between min_exbs and min_exbe.
                        if (checkBoxRL.Checked == true && bagai_s > bagai_e || checkBoxRL.Checked == false && bagai_s < bagai_e)
                            B_delteller = true;
                        else
                            B_delteller = false;


                        if (B_delteller == false)
                        {
                            // A false result moves to the second end-touching record.
                            min_exbs = min_exbe;
                        }
                        // The chosen record is then handled like case 20: a reversed cut and a
                        // backward chain walk for a tail.
                        intA = min_exbs;
                        // Reversed, the start is the new tool point.
                        mumX = DXF_WZ[intA, 0];
                        mumY = DXF_WZ[intA, 1];

                        saki_x = DXF_WZ[intA, 2];
                        saki_y = DXF_WZ[intA, 3];


                        if (txt_DXFTEXT[intA] == "線" || txt_DXFTEXT[intA] == "円" || txt_DXFTEXT[intA] == "弧")
                        {
                            if (count_process == 0 && checkBox_firstG00.Checked == true)
                            {
                                NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                            }
                            else
                            {
                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                            }
                            txt_DXFTEXT[intA] = "済";
                        }
                        else
                        {
                            if (count_process == 0)
                            {
                                if (checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }

                            }
                            else
                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                            txt_DXFTEXT[intA] = "済";
                            // The backward walk starts at the record before the chosen tail.
                            intA--;
                            if (intA < 0)
                            {
                                MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                break;
                            }
                            // This is the slot guard for the backward walk.
                            if (DXF_IntGyouCnt > count_process+1)
                            {
                                count_process++;
                                if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                {
                                    mumX = DXF_WZ[intA, 0];
                                    mumY = DXF_WZ[intA, 1];

                                    saki_x = DXF_WZ[intA, 2];
                                    saki_y = DXF_WZ[intA, 3];



                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                }
                                // Middle records are emitted in reverse while stepping down the
                                // array, each followed by a head check.
                                while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                {

                                    mumX = DXF_WZ[intA, 0];
                                    mumY = DXF_WZ[intA, 1];

                                    saki_x = DXF_WZ[intA, 2];
                                    saki_y = DXF_WZ[intA, 3];


                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    txt_DXFTEXT[intA] = "済";
                                    intA--;
                                    if (DXF_IntGyouCnt > count_process+1)
                                    {
                                        count_process++;
                                        if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                        {
                                            mumX = DXF_WZ[intA, 0];
                                            mumY = DXF_WZ[intA, 1];

                                            saki_x = DXF_WZ[intA, 2];
                                            saki_y = DXF_WZ[intA, 3];


                                            NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                            txt_DXFTEXT[intA] = "済";
                                        }
                                    }
                                    else
                                        break;
                                }

                            }
                            else
                                break;
                        }
                        break;

                    // Case 1220 pairs a start-touching record (min_exas, cut forward) with an
                    // end-touching one (min_exbe, cut in reverse). They may be the same record
                    // when both its ends touch.
                    case 1220:

                        // This is the same incoming direction as in the other angle cases.
                        bagai_md = (float)Math.Atan2(mumY - saki_y, mumX - saki_x);
                        // The forward candidate is measured toward its end.
                        bagai_s = (float)Math.Atan2(DXF_WZ[min_exas, 3] - mumY, DXF_WZ[min_exas, 2] - mumX);
                        // The reversed candidate is measured toward its start, because that is
                        // where it would leave the tool.
                        bagai_e = (float)Math.Atan2(DXF_WZ[min_exbe, 1] - mumY, DXF_WZ[min_exbe, 0] - mumX);

                        bagai_md = bagai_md * 57.29578f;
                        bagai_s = bagai_s * 57.29578f;
                        bagai_e = bagai_e * 57.29578f;

                        if (bagai_md < 0) bagai_md += 360;
                        if (bagai_s < 0) bagai_s += 360;
                        if (bagai_e < 0) bagai_e += 360;

                        bagai_s -= bagai_md;
                        bagai_e -= bagai_md;

                        if (bagai_s < 0) bagai_s += 360;
                        if (bagai_e < 0) bagai_e += 360;

                        // Here the turn rule sets sagyou directly. True picks the forward record,
                        // false the reversed one, and the value is also passed to
                        // NC_string_Chenge.
                        if (checkBoxRL.Checked == true && bagai_s > bagai_e || checkBoxRL.Checked == false && bagai_s < bagai_e)
                        { sagyou = true; }
                        else
                        { sagyou = false; }


                        // On the forward choice, min_exas is emitted and, for a head, walked
                        // forward as in case 10.
                        if (sagyou == true)
                        {
                            mumX = DXF_WZ[min_exas, 2];
                            mumY = DXF_WZ[min_exas, 3];

                            saki_x = DXF_WZ[min_exas, 0];
                            saki_y = DXF_WZ[min_exas, 1];

                            if (txt_DXFTEXT[min_exas] == "線" || txt_DXFTEXT[min_exas] == "円" || txt_DXFTEXT[min_exas] == "弧")
                            {
                                if (count_process == 0 && checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }

                                txt_DXFTEXT[min_exas] = "済";
                            }
                            else
                            {
                                if (count_process == 0)
                                {
                                    if (checkBox_firstG00.Checked == true)
                                    {
                                        NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                    }
                                    else
                                    {
                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    }

                                }
                                else
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exas], komoku[min_exas], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                txt_DXFTEXT[min_exas] = "済";
                                // The forward walk begins after the chosen head.
                                intA = min_exas + 1;
                                if (DXF_IntGyouCnt == intA)
                                {
                                    MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                    break;
                                }
                                if (DXF_IntGyouCnt > count_process+1)
                                {
                                    count_process++;
                                    if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                    {
                                        mumX = DXF_WZ[intA, 2];
                                        mumY = DXF_WZ[intA, 3];

                                        saki_x = DXF_WZ[intA, 0];
                                        saki_y = DXF_WZ[intA, 1];


                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                    }

                                    while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                    {

                                        mumX = DXF_WZ[intA, 2];
                                        mumY = DXF_WZ[intA, 3];

                                        saki_x = DXF_WZ[intA, 0];
                                        saki_y = DXF_WZ[intA, 1];


                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                        intA++;
                                        if (DXF_IntGyouCnt > count_process+1)
                                        {
                                            count_process++;
                                            if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                            {
                                                mumX = DXF_WZ[intA, 2];
                                                mumY = DXF_WZ[intA, 3];

                                                saki_x = DXF_WZ[intA, 0];
                                                saki_y = DXF_WZ[intA, 1];


                                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                                txt_DXFTEXT[intA] = "済";
                                            }

                                        }
                                        else
                                            break;
                                    }

                                }
                                else
                                    break;
                            }
                        }
                        else
                        {
                            // On the reverse choice, min_exbe is cut from end to start and, for a
                            // tail, walked backward.
                            mumX = DXF_WZ[min_exbe, 0];
                            mumY = DXF_WZ[min_exbe, 1];

                            saki_x = DXF_WZ[min_exbe, 2];
                            saki_y = DXF_WZ[min_exbe, 3];
                            if (txt_DXFTEXT[min_exbe] == "線" || txt_DXFTEXT[min_exbe] == "円" || txt_DXFTEXT[min_exbe] == "弧")
                            {
                                if (count_process == 0 && checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exbe], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbe], komoku[min_exbe], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                                txt_DXFTEXT[min_exbe] = "済";
                            }
                            else
                            {
                                if (count_process == 0)
                                {

                                    if (checkBox_firstG00.Checked == true)
                                    {
                                        NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exbe], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                    }
                                    else
                                    {
                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbe], komoku[min_exbe], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    }

                                }
                                else
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbe], komoku[min_exbe], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                txt_DXFTEXT[min_exbe] = "済";

                                // The backward walk begins at the record before the chosen tail.
                                intA = min_exbe - 1;
                                if (intA < 0)
                                {
                                    MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                    break;
                                }
                                if (DXF_IntGyouCnt > count_process+1)
                                {
                                    count_process++;
                                    if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                    {
                                        mumX = DXF_WZ[intA, 0];
                                        mumY = DXF_WZ[intA, 1];

                                        saki_x = DXF_WZ[intA, 2];
                                        saki_y = DXF_WZ[intA, 3];



                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                    }

                                    while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                    {

                                        mumX = DXF_WZ[intA, 0];
                                        mumY = DXF_WZ[intA, 1];

                                        saki_x = DXF_WZ[intA, 2];
                                        saki_y = DXF_WZ[intA, 3];


                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                        intA--;
                                        // Here the slot advances after each middle record without
                                        // the bounds test used by the other backward walks.
                                        count_process++;
                                        if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                        {
                                            mumX = DXF_WZ[intA, 0];
                                            mumY = DXF_WZ[intA, 1];

                                            saki_x = DXF_WZ[intA, 2];
                                            saki_y = DXF_WZ[intA, 3];


                                            NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                            txt_DXFTEXT[intA] = "済";
                                        }
                                    }

                                }
                                else
                                    break;
                            }
                        }
                        break;

                    // Case 2210 pairs the start-touching record found second (min_exae) with the
                    // end-touching record found first (min_exbs).
                    case 2210:

                        bagai_md = (float)Math.Atan2(mumY - saki_y, mumX - saki_x);
                        // The forward candidate min_exae is measured toward its end.
                        bagai_s = (float)Math.Atan2(DXF_WZ[min_exae, 3] - mumY, DXF_WZ[min_exae, 2] - mumX);
                        // The reversed candidate min_exbs is measured toward its start.
                        bagai_e = (float)Math.Atan2(DXF_WZ[min_exbs, 1] - mumY, DXF_WZ[min_exbs, 0] - mumX);

                        bagai_md = bagai_md * 57.29578f;
                        bagai_s = bagai_s * 57.29578f;
                        bagai_e = bagai_e * 57.29578f;

                        if (bagai_md < 0) bagai_md += 360;
                        if (bagai_s < 0) bagai_s += 360;
                        if (bagai_e < 0) bagai_e += 360;

                        bagai_s -= bagai_md;
                        bagai_e -= bagai_md;

                        if (bagai_s < 0) bagai_s += 360;
                        if (bagai_e < 0) bagai_e += 360;

                        // The same turn rule picks between the two. On true, min_exae is cut
                        // forward.
                        if (checkBoxRL.Checked == true && bagai_s > bagai_e || checkBoxRL.Checked == false && bagai_s < bagai_e)
                        {
                            // sagyou must match the chosen direction, because every
                            // NC_string_Chenge call in this branch receives it.
                            sagyou = true;
                            mumX = DXF_WZ[min_exae, 2];
                            mumY = DXF_WZ[min_exae, 3];

                            saki_x = DXF_WZ[min_exae, 0];
                            saki_y = DXF_WZ[min_exae, 1];
                            if (txt_DXFTEXT[min_exae] == "線" || txt_DXFTEXT[min_exae] == "円" || txt_DXFTEXT[min_exae] == "弧")
                            {
                                if (count_process == 0 && checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exae], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exae], komoku[min_exae], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                                txt_DXFTEXT[min_exae] = "済";
                            }
                            else
                            {
                                if (count_process == 0)
                                {
                                    if (checkBox_firstG00.Checked == true)
                                    {
                                        NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exae], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                    }
                                    else
                                    {
                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exae], komoku[min_exae], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    }

                                }
                                else
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exae], komoku[min_exae], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                txt_DXFTEXT[min_exae] = "済";
                                // A chain head chosen here is walked forward from the next record,
                                // as in case 120.
                                intA = min_exae + 1;
                                if (DXF_IntGyouCnt == intA)
                                {
                                    MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                    break;
                                }
                                if (DXF_IntGyouCnt > count_process+1)
                                {
                                    count_process++;
                                    if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                    {
                                        mumX = DXF_WZ[intA, 2];
                                        mumY = DXF_WZ[intA, 3];

                                        saki_x = DXF_WZ[intA, 0];
                                        saki_y = DXF_WZ[intA, 1];



                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                    }

                                    while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                    {

                                        mumX = DXF_WZ[intA, 2];
                                        mumY = DXF_WZ[intA, 3];

                                        saki_x = DXF_WZ[intA, 0];
                                        saki_y = DXF_WZ[intA, 1];


                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                        intA++;
                                        // The slot advances after each middle record, and then the
                                        // next record is tested for a tail.
                                        count_process++;

                                        if (txt_DXFTEXT[intA] == "開" || txt_DXFTEXT[intA] == "尾" || txt_DXFTEXT[intA] == "閉" || txt_DXFTEXT[intA] == "尻")
                                        {
                                            mumX = DXF_WZ[intA, 2];
                                            mumY = DXF_WZ[intA, 3];

                                            saki_x = DXF_WZ[intA, 0];
                                            saki_y = DXF_WZ[intA, 1];


                                            NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                            txt_DXFTEXT[intA] = "済";
                                        }

                                    }

                                }
                                else
                                    break;
                            }
                        }
                        else
                        {
                            // On false, min_exbs is cut in reverse and walked backward as in case
                            // 20.
                            sagyou = false;

                            mumX = DXF_WZ[min_exbs, 0];
                            mumY = DXF_WZ[min_exbs, 1];

                            saki_x = DXF_WZ[min_exbs, 2];
                            saki_y = DXF_WZ[min_exbs, 3];
                            if (txt_DXFTEXT[min_exbs] == "線" || txt_DXFTEXT[min_exbs] == "円" || txt_DXFTEXT[min_exbs] == "弧")
                            {
                                if (count_process == 0 && checkBox_firstG00.Checked == true)
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                }
                                else
                                {
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                }
                                txt_DXFTEXT[min_exbs] = "済";
                            }
                            else
                            {
                                if (count_process == 0)
                                {
                                    if (checkBox_firstG00.Checked == true)
                                    {
                                        NCDataBETTER[count_process] = NC_string_Chenge("速", komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "\nG01Z" + numerical_check(1,float_sinnkou_kyori_Z.ToString()) + "F" + float_step_over_ream_send_F_G01.ToString();
                                    }
                                    else
                                    {
                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                    }
                                }
                                else
                                    NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[min_exbs], komoku[min_exbs], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                txt_DXFTEXT[min_exbs] = "済";
                                // The backward walk begins at the record before the chosen tail.
                                intA = min_exbs - 1;
                                if (intA < 0)
                                {
                                    MessageBox.Show("ポリラインの解析処理が上手くいきませんでした。\nLINEの要素に変換をお願いします。すいません。");
                                    break;
                                }
                                if (DXF_IntGyouCnt > count_process+1)
                                {
                                    count_process++;
                                    if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                    {
                                        mumX = DXF_WZ[intA, 0];
                                        mumY = DXF_WZ[intA, 1];

                                        saki_x = DXF_WZ[intA, 2];
                                        saki_y = DXF_WZ[intA, 3];



                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                    }

                                    while (txt_DXFTEXT[intA] == "続" || txt_DXFTEXT[intA] == "張")
                                    {

                                        mumX = DXF_WZ[intA, 0];
                                        mumY = DXF_WZ[intA, 1];

                                        saki_x = DXF_WZ[intA, 2];
                                        saki_y = DXF_WZ[intA, 3];


                                        NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                        txt_DXFTEXT[intA] = "済";
                                        intA--;
                                        if (DXF_IntGyouCnt > count_process+1)
                                        {
                                            count_process++;
                                            if (txt_DXFTEXT[intA] == "連" || txt_DXFTEXT[intA] == "膨")
                                            {
                                                mumX = DXF_WZ[intA, 0];
                                                mumY = DXF_WZ[intA, 1];

                                                saki_x = DXF_WZ[intA, 2];
                                                saki_y = DXF_WZ[intA, 3];


                                                NCDataBETTER[count_process] = NC_string_Chenge(txt_DXFTEXT[intA], komoku[intA], mumX, mumY, saki_x, saki_y, sagyou) + "F" + float_Sinkou_Send_F.ToString();
                                                txt_DXFTEXT[intA] = "済";
                                            }

                                        }
                                        else
                                            break;
                                    }

                                }
                                else
                                    break;
                            }
                        }
                        break;


                }

                // The next pass must re-seed kyori from its first candidate, because the tool
                // point has moved.
                saikeisan = true;
                // flag is cleared so the next scan starts with no candidate.
                flag = 0;
                // This moves to the next output slot, past any slots a chain walk filled during
                // this pass.
                count_process++;
                // DoEvents lets the form process pending messages, so the progress bar repaints
                // during a long run.
                System.Windows.Forms.Application.DoEvents();
                // The bar shows how many output slots have been passed. It equals DXF_IntGyouCnt
                // when the loop finishes.
                progressBar1.Value = count_process;





            }

            // The output is the header, then every slot in order separated by newlines, then a
            // rapid retract to the return height, then the footer text. Slots that no pass wrote
            // appear as empty lines.
            richTextBox2.Text = NCData + string.Join("\n", NCDataBETTER) + "\nG00Z" + numerical_check(1,float_home_heiti_I.ToString()) + "\n"
                + textBox_futter.Text;
            // The bar is cleared once the program text has been written.
            progressBar1.Value = 0;
        }







    }
}
