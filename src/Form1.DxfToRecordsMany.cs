/*
 * Turns the DXF drawing text held in CAM_text into a string of records, one or more per drawn
 * element. Each record begins with one marker character followed by letter-tagged values, and X
 * and Y are shifted to be relative to a chosen origin. DxfDataChenge_NCmany works in two passes.
 * The first looks through CIRCLE entities for one whose layer name contains the text in
 * textBoxOrigin, takes its centre as the origin and shows it in label26. The second walks the
 * lines after ENTITIES and dispatches on LINE, CIRCLE, ARC, LWPOLYLINE, POLYLINE and ENDSEC, with
 * every case sharing one set of locals and one lineTop/lineEnd cursor. XYpointExtract separately
 * reads the numbers after X and Y on one chosen line of a text into two ref floats.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
                /// <summary>
                /// Builds the record text and returns it, raising the caller's DXF_IntGyouCnt by
                /// one for each record written; the counter is added to and never reset here, so
                /// whatever value the caller passes in carries through. The code treats the text as
                /// lines split at "\n", where a group code line is compared as a three-character
                /// right-aligned string such as "  0" or " 10" and the value sits on the line after
                /// it. It reads the CAM_text field and textBoxOrigin, and writes label26 as a side
                /// effect.
                /// </summary>
                private string DxfDataChenge_NCmany(ref int DXF_IntGyouCnt)
                {
                    string NChensyu;//変換したNC
                    string NChensyu2;//変換した要素1行分
                    // Set to 1 to leave the per-entity reading loop; the origin search also uses
                    // it, and once it becomes 1 there it stays 1 until the second pass resets it
                    // for each entity.
                    int GyoFlg;//読み込んだ要素の状態のフラッグ
                    // Together with lineEnd this forms the single read cursor; every case moves it
                    // forward, and the main loop resumes from lineEnd + 1 after an entity, so each
                    // case must leave lineEnd on the last line it consumed.
                    int lineTop;//読み込んだラインの最初の位置(\nより後の1文字目)
                    int lineEnd;//読み込んだラインの最後の位置(\nの位置)
                    // Used to peek at the line after the current one for a " 42" bulge without
                    // moving the main cursor unless that code is really there.
                    int lineTop_boSearch2;//先読みするラインの最初の位置
                    int lineEnd_boSearch2;//先読みするラインの最後の位置
                    // Besides bounding the main loop, this is set to 0 when ENDSEC is met, which
                    // makes the loop condition false and ends the second pass.
                    int CAM_length;//CAM_textの文字数
                    float X0_sta;//始点X
                    float Y0_sta;//始点Y
                    float Z0;//始点Z
                    float X0_end;//終点X
                    float Y0_end;//終点Y
                    float Z0_end;//終点Z
                    float CenterX;//中心X
                    float CenterY;//中心Y
                    float CenterZ;//中心Z
                    float R0;//半径
                    float AngleSta;//開始角度
                    float AngleEnd;//終了角度
                    // Holds the first vertex of the current polyline so the closing segment of a
                    // closed polyline can run back to it, and so two-vertex rewrites know where
                    // the polyline began.
                    float X0_close;//閉じ線用X
                    float Y0_close;//閉じ線用Y
                    float Z0_close;//閉じ線用Z
                    // Receives the layer name taken from the line after a group code 8, both in
                    // the origin search and in the CIRCLE case.
                    string TextLayerName;
                    // Subtracted from every X value read in the second pass, CIRCLE_Y likewise
                    // from every Y; both stay 0 when no origin circle is found, so coordinates
                    // then pass through unchanged. Z values are never shifted.
                    float CIRCLE_X;//原点X
                    float CIRCLE_Y;//原点Y
                    // Read from group code 70. The LWPOLYLINE vertex loop treats 0 as open and any
                    // other value as closed, while the two-vertex and POLYLINE end steps test bit
                    // 1 only.
                    int polyFlag;//構成判別
                    int vertexCount;//頂点数
                    // Zero until the first segment of the current polyline has been written, which
                    // chooses the first-segment markers 連 and 膨 over the later 続 and 張.
                    int bulgeCount;
                    // Bulge for the segment about to be written; each use resets it to 0 so a
                    // vertex without a 42 code gives a straight segment.
                    float bulge;//バルジ
                    float bulgeSave;//保存するバルジ
                    // Tells the code after the entity switch that an entity has finished and its
                    // record, held in NChensyu2 or already appended, needs its newline and count.
                    bool outFlg;//要素1行を出力するフラッグ
                    // True outside POLYLINE vertex reading. The origin search only takes 10 and 20
                    // while it is true, and POLYLINE only accepts a "  0" as its end once VERTEX
                    // has made it false.
                    bool lineFindFlg;//POLYLINEの頂点より前かどうか
                    // Starts true and turns false when the origin layer name does not appear
                    // anywhere in the text, which skips the whole origin search.
                    bool boSearch2Flg;//原点レイヤがあるかどうか
                    // Becomes true on the first CIRCLE whose layer matches; label26 shows the
                    // found centre only when it is set.
                    bool boSearch2On = false;//原点が見つかったフラグ
                    // True for an LWPOLYLINE whose 90 count is 2 or less. Those records are
                    // finished inside the LWPOLYLINE case, so the common append after the switch
                    // is skipped while it is set.
                    bool Lwkariflg = false;//頂点2つ以下のLWPOLYLINE
                    // Copy of the origin layer name used for matching in the origin search.
                    string OriginText;

                    // Taken once; only ENDSEC changes it afterwards.
                    CAM_length = CAM_text.Length;
                    // Every coordinate starts at zero, so an entity that omits a group code, such
                    // as a LINE without 30, writes 0 for that field. LINE, CIRCLE and ARC reset
                    // their values after each record, so the same holds for the entities that
                    // follow them.
                    X0_sta = 0.0f;
                    Y0_sta = 0.0f;
                    Z0 = 0.0f;
                    X0_end = 0.0f;
                    Y0_end = 0.0f;
                    Z0_end = 0.0f;
                    CenterX = 0.0f;
                    CenterY = 0.0f;
                    CenterZ = 0.0f;
                    R0 = 0.0f;
                    AngleSta = 0.0f;
                    AngleEnd = 0.0f;
                    X0_close = 0.0f;
                    Y0_close = 0.0f;
                    Z0_close = 0.0f;
                    OriginText = "";
                    CIRCLE_X = 0.0f;
                    CIRCLE_Y = 0.0f;
                    polyFlag = 0;
                    vertexCount = 0;
                    GyoFlg = 0;
                    bulgeCount = 0;
                    bulge = 0.0f;
                    bulgeSave = 0.0f;
                    outFlg = false;
                    boSearch2Flg = true;
                    lineFindFlg = true;
                    NChensyu = "";
                    NChensyu2 = "";

                    ////////////////////////////////////////////////////////////////////////
                    //
                    //原点を探すためのブロック
                    //
                    ////////////////////////////////////////////////////////////////////////
                    //原点が定義されているかチェックし見つからなければデータのX0Y0になる。
                    if (!System.Text.RegularExpressions.Regex.Match(CAM_text, System.Text.RegularExpressions.Regex.Escape(textBoxOrigin.Text)).Success)
                    {
                        // Regex.Escape makes the origin name match literally, so this is a plain
                        // substring test over the whole text, including headers and other
                        // sections, not only over layer names in ENTITIES.
                        System.Windows.Forms.MessageBox.Show("DXFファイルに加工原点レイヤ名「" + textBoxOrigin.Text + "」がありません。\n" +
                            "DXFデータのままのX0Y0を原点とします。");

                        // With the search skipped, CIRCLE_X and CIRCLE_Y remain 0.0 and label26
                        // shows "X 0.0 Y 0.0" below.
                        boSearch2Flg = false;
                    }

                    if (boSearch2Flg)
                    {

                        OriginText = "";
                        // Cleared and then refilled from the text box, so the search always uses
                        // the current box contents.
                        OriginText = textBoxOrigin.Text;//テキストボックス設定レイヤ名

                        // Adding 9 moves past the eight letters of ENTITIES and the newline after
                        // them, so the CIRCLE search begins on the line that follows.
                        lineTop = CAM_text.IndexOf("CIRCLE", CAM_text.IndexOf("ENTITIES", 0) + 9);//ENTITIES位置以降でCIRCLE位置を検索

                        // IndexOf returns -1 once no further CIRCLE text exists, which ends this
                        // loop.
                        while (lineTop > 0)
                        {
                            // lineEnd is placed at the end of the CIRCLE line so the inner loop's
                            // first step moves to the group code after it.
                            lineEnd = CAM_text.IndexOf("\n", lineTop);

                            // Walks the circle's code/value lines. GyoFlg only becomes 1 once a 20
                            // has been read from a circle whose layer matched; after that, later
                            // passes skip this loop entirely and the outer loop merely hops from
                            // one CIRCLE occurrence to the next until IndexOf returns -1, so the
                            // first matching circle's centre is kept.
                            while (GyoFlg == 0)
                            {

                                // Each step moves to the next line; lines that match none of the
                                // codes below are passed over one per step.
                                lineTop = lineEnd + 1;
                                lineEnd = CAM_text.IndexOf("\n", lineTop);

                                // Group code 8 introduces the layer name on the following line.
                                if (Mid_A(CAM_text, lineTop, lineEnd - lineTop) == "  8")
                                {
                                    lineTop = lineEnd + 1;
                                    lineEnd = CAM_text.IndexOf("\n", lineTop);

                                    // The layer name is taken exactly as it stands on the line,
                                    // with no trimming.
                                    TextLayerName = Mid_A(CAM_text, lineTop, lineEnd - lineTop);


                                    // Containment, not equality: with an origin name of "P0", a
                                    // layer named "P0_A" also matches.
                                    if (TextLayerName.IndexOf(OriginText) >= 0)
                                    {
                                        // The first matching circle only sets the flag; its centre
                                        // is read from the 10 and 20 codes that follow.
                                        if (boSearch2On == false)
                                            boSearch2On = true;
                                        else
                                        {
                                            lineTop = -1;
                                        }
                                    }
                                    else
                                    {
                                        // A circle on another layer stops reading with GyoFlg
                                        // still 0, so the next CIRCLE occurrence is read in the
                                        // same way.
                                        break;
                                    }
                                }
                                else if (Mid_A(CAM_text, lineTop, lineEnd - lineTop) == " 10" && lineFindFlg == true)
                                {
                                    lineTop = lineEnd + 1;
                                    lineEnd = CAM_text.IndexOf("\n", lineTop);
                                    // The raw centre is kept unshifted, since it becomes the shift
                                    // itself.
                                    CIRCLE_X = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));
                                }

                                else if (Mid_A(CAM_text, lineTop, lineEnd - lineTop) == " 20" && lineFindFlg == true)
                                {
                                    lineTop = lineEnd + 1;
                                    lineEnd = CAM_text.IndexOf("\n", lineTop);
                                    CIRCLE_Y = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));
                                    // Having read the Y centre, the search stops reading circles;
                                    // this assumes 10 arrives before 20, as it does in DXF.
                                    GyoFlg = 1;
                                }
                            }

                            if (lineTop == -1) break;

                            // The next search starts at the end of the last line read.
                            lineTop = CAM_text.IndexOf("CIRCLE", lineEnd);
                        }
                    }

                    // label26 reports the origin used for the shift that follows.
                    if (boSearch2On == false) label26.Text = "X 0.0 Y 0.0";
                    else
                    {
                        // float.ToString uses the current culture. A centre of 25 and -10 shows as
                        // "X25 Y-10".
                        label26.Text = "X" + CIRCLE_X.ToString() + " Y" + CIRCLE_Y.ToString();
                    }

                    ////////////////////////////////////////////////////////////////////////
                    //
                    //原点に合わせて変換データにして出力する
                    //
                    ////////////////////////////////////////////////////////////////////////
                    lineTop = CAM_text.IndexOf("ENTITIES", 0) + 9;

                    // The second pass reads one line per outer iteration unless an entity case
                    // consumes more. ENDSEC ends it by zeroing CAM_length, and reaching the end of
                    // the text ends it too.
                    while (CAM_length - 1 >= lineTop)
                    {
                        lineEnd = CAM_text.IndexOf("\n", lineTop);

                        // Lines that name no handled entity, such as the code and value lines of
                        // other entity types, fall through the switch, and the loop moves on one
                        // line.
                        string typeJudge = Mid_A(CAM_text, lineTop, lineEnd - lineTop); // 要素名を取得
                        switch (typeJudge)
                        {
                            // Each entity case reads code/value pairs until the "  0" code that
                            // starts the next entity. It leaves lineEnd on that code line, so the
                            // main loop lands on the next entity's name.
                            case "LINE":
                                GyoFlg = 0;
                                while (GyoFlg == 0)//1行進める
                                {
                                    lineTop = lineEnd + 1;
                                    lineEnd = CAM_text.IndexOf("\n", lineTop);

                                    // Codes this case does not use, such as 8, fall through, and
                                    // their value lines are then read as codes on the next step.
                                    string line10or20 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);
                                    switch (line10or20)
                                    {
                                        case " 10":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            // With an origin at 10, 5, a start point 12.5, 7
                                            // becomes 2.5, 2.
                                            X0_sta = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_X;//始点X
                                            break;

                                        case " 20":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            Y0_sta = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_Y;//始点Y
                                            break;
                                        case " 30":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            // Z values are kept as read, because only X and Y have
                                            // an origin offset.
                                            Z0 = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//始点Z
                                            break;
                                        case " 11":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            X0_end = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_X;//終点X
                                            break;


                                        case " 21":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            Y0_end = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_Y;//終点Y
                                            break;
                                        case " 31":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            Z0_end = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//終点Z
                                            break;

                                        // The "  0" code ends the LINE: its record is built from
                                        // whatever 10 to 31 values were read, using 0 for any
                                        // absent field.
                                        case "  0":
                                            // Record layout: the marker 線, start X, Y, Z after a,
                                            // b, c, end X, Y, Z after d, e, f, then the fixed
                                            // "g0". Each value passes through numerical_check_DXF
                                            // with first argument 1.
                                            NChensyu2 = "線"
                                                + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                + "c" + numerical_check_DXF(1, Z0.ToString())
                                                + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                + "f" + numerical_check_DXF(1, Z0_end.ToString())
                                                + "g0";
                                            // Clearing here keeps a later LINE that omits a code
                                            // from inheriting this line's value.
                                            X0_sta = 0.0f;
                                            Y0_sta = 0.0f;
                                            Z0 = 0.0f;
                                            X0_end = 0.0f;
                                            Y0_end = 0.0f;
                                            Z0_end = 0.0f;
                                            GyoFlg = 1;
                                            // outFlg makes the code after the switch append
                                            // NChensyu2 with a newline and count it.
                                            outFlg = true;
                                            break;
                                    }
                                }
                                // Leaves the entity switch; the main loop then moves past the "
                                // 0" line.
                                break;

                            // Emits a full circle as one record, except circles on the origin
                            // layer.
                            case "CIRCLE":
                                GyoFlg = 0;
                                while (GyoFlg == 0)//1行進める
                                {
                                    lineTop = lineEnd + 1;
                                    lineEnd = CAM_text.IndexOf("\n", lineTop);

                                    string circle10 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);
                                    switch (circle10)
                                    {
                                        // On a layer containing the origin name, reading stops at
                                        // once with outFlg false, so no record is written. The
                                        // circle's remaining lines are then passed over by the
                                        // main loop as unmatched lines, one per iteration.
                                        case "  8":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            TextLayerName = Mid_A(CAM_text, lineTop, lineEnd - lineTop);
                                            // This check uses textBoxOrigin.Text directly, so it
                                            // applies even when the origin search was skipped.
                                            if (TextLayerName.IndexOf(textBoxOrigin.Text) >= 0)//原点の円は出力しない
                                            {
                                                GyoFlg = 1;
                                                outFlg = false;
                                            }
                                            break;

                                        case " 10":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            // Centre X and Y are shifted by the origin, and the
                                            // radius and Z are not.
                                            CenterX = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_X;//中心X
                                            break;

                                        case " 20":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            CenterY = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_Y;//中心Y
                                            break;
                                        case " 30":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            CenterZ = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//中心Z
                                            break;
                                        case " 40":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            R0 = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//半径
                                            break;

                                        case "  0":
                                            // The circle's start and end point is placed at angle
                                            // 0, one radius along +X from the centre. A centre 3,
                                            // 4 with radius 2 gives 5, 4.
                                            X0_sta = CenterX + R0;//中心X+半径
                                            // Layout: the marker 円, start a, b, c and end d, e, f
                                            // (the same point, at Z of the centre), centre g, h,
                                            // i, and radius j.
                                            NChensyu2 = "円"
                                                + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                + "b" + numerical_check_DXF(1, CenterY.ToString())
                                                + "c" + numerical_check_DXF(1, CenterZ.ToString())
                                                + "d" + numerical_check_DXF(1, X0_sta.ToString())
                                                + "e" + numerical_check_DXF(1, CenterY.ToString())
                                                + "f" + numerical_check_DXF(1, CenterZ.ToString())
                                                + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                + "i" + numerical_check_DXF(1, CenterZ.ToString())
                                                + "j" + numerical_check_DXF(1, R0.ToString());
                                            // Reset so the next CIRCLE or ARC starts from zero.
                                            CenterX = 0.0f;
                                            CenterY = 0.0f;
                                            CenterZ = 0.0f;
                                            R0 = 0.0f;
                                            GyoFlg = 1;
                                            outFlg = true;
                                            break;

                                    }
                                }
                                break;

                            // Emits an arc with endpoints computed from the centre, radius and the
                            // two DXF angles in degrees.
                            case "ARC":
                                GyoFlg = 0;
                                while (GyoFlg == 0)//1行進める
                                {
                                    lineTop = lineEnd + 1;
                                    lineEnd = CAM_text.IndexOf("\n", lineTop);

                                    string arc10 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);
                                    switch (arc10)
                                    {
                                        case " 10":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            CenterX = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_X;//中心X
                                            break;

                                        case " 20":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            CenterY = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_Y;//中心Y
                                            break;
                                        case " 30":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            CenterZ = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//中心Z
                                            break;
                                        case " 40":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            R0 = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//半径
                                            break;

                                        case " 50":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            // Angles are stored as read, in degrees, and printed
                                            // unchanged after k and l.
                                            AngleSta = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//開始角度
                                            break;
                                        case " 51":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            AngleEnd = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//終了角度
                                            break;

                                        case "  0":
                                            // Degrees become radians before Cos and Sin. With
                                            // centre 0, 0, radius 10, start 0 and end 90, the
                                            // start is 10, 0 and the end is about 0, 10, since
                                            // float cosine of 90 degrees is not exactly zero.
                                            X0_sta = CenterX + R0 * (float)Math.Cos(AngleSta * (float)Math.PI / 180f);//始点X
                                            Y0_sta = CenterY + R0 * (float)Math.Sin(AngleSta * (float)Math.PI / 180f);//始点Y
                                            X0_end = CenterX + R0 * (float)Math.Cos(AngleEnd * (float)Math.PI / 180f);//終点X
                                            Y0_end = CenterY + R0 * (float)Math.Sin(AngleEnd * (float)Math.PI / 180f);//終点Y
                                            // Layout: the marker 弧, start a, b, end d, e, both at
                                            // the centre's Z after c and f, centre g, h, i, radius
                                            // j, and start and end angles k and l.
                                            NChensyu2 = "弧"
                                                + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                + "c" + numerical_check_DXF(1, CenterZ.ToString())
                                                + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                + "f" + numerical_check_DXF(1, CenterZ.ToString())
                                                + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                + "i" + numerical_check_DXF(1, CenterZ.ToString())
                                                + "j" + numerical_check_DXF(1, R0.ToString())
                                                + "k" + numerical_check_DXF(1, AngleSta.ToString())
                                                + "l" + numerical_check_DXF(1, AngleEnd.ToString());
                                            // Every value this arc used is cleared so the next
                                            // entity starts from zero.
                                            X0_sta = 0.0f;
                                            Y0_sta = 0.0f;
                                            X0_end = 0.0f;
                                            Y0_end = 0.0f;
                                            CenterX = 0.0f;
                                            CenterY = 0.0f;
                                            CenterZ = 0.0f;
                                            R0 = 0.0f;
                                            AngleSta = 0.0f;
                                            AngleEnd = 0.0f;
                                            GyoFlg = 1;
                                            outFlg = true;
                                            break;
                                    }
                                }
                                break;

                            // The bulge state resets for each LWPOLYLINE, but vertexCount,
                            // polyFlag and Lwkariflg do not, so the 90 and 70 codes must come
                            // before the first vertex, whose 20 code consumes the whole polyline.
                            case "LWPOLYLINE":
                                GyoFlg = 0;
                                bulgeCount = 0;
                                bulge = 0.0f;
                                while (GyoFlg == 0)//1行進める
                                {
                                    lineTop = lineEnd + 1;
                                    lineEnd = CAM_text.IndexOf("\n", lineTop);

                                    string polyline90 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);
                                    switch (polyline90)
                                    {
                                        case " 90":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            // int.Parse takes the vertex count, which sets how
                                            // many passes the vertex loop below makes.
                                            vertexCount = int.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//頂点数
                                            // Two or fewer vertices mark the polyline for the
                                            // special ending after the vertex loop, and stop the
                                            // common append after the switch.
                                            if (vertexCount <= 2) Lwkariflg = true;
                                            else Lwkariflg = false;
                                            break;

                                        case " 70":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            polyFlag = int.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//構成判別
                                            // Only the exact value 128 is mapped to open; 129,
                                            // which also has bit 1 set, stays nonzero and is
                                            // treated as closed.
                                            if (polyFlag == 128) polyFlag = 0;//128の場合は開いた線として扱う
                                            break;
                                        case " 10":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            X0_sta = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_X;//X0
                                            // The first vertex is also kept as the closing point.
                                            X0_close = X0_sta;
                                            break;
                                        // This case reads every remaining vertex, writes all the
                                        // segment records, and applies the two-vertex ending. The
                                        // outer while then only has to find the "  0" that ends
                                        // the entity.
                                        case " 20":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            Y0_sta = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_Y;//Y0
                                            Y0_close = Y0_sta;
                                            //最初のバルジを取得
                                            lineTop_boSearch2 = lineEnd + 1;
                                            // Peeks at the line after the first Y. Only when it is
                                            // " 42" is the cursor moved past the value, and that
                                            // bulge is kept in bulgeSave for the first segment.
                                            lineEnd_boSearch2 = CAM_text.IndexOf("\n", lineTop_boSearch2);
                                            if (Mid_A(CAM_text, lineTop_boSearch2, lineEnd_boSearch2 - lineTop_boSearch2) == " 42")
                                            {
                                                lineTop_boSearch2 = lineEnd_boSearch2 + 1;
                                                lineEnd_boSearch2 = CAM_text.IndexOf("\n", lineTop_boSearch2);
                                                bulgeSave = float.Parse(Mid_A(CAM_text, lineTop_boSearch2, lineEnd_boSearch2 - lineTop_boSearch2));//バルジ
                                                lineEnd = lineEnd_boSearch2;
                                            }
                                            // Runs until vertexCount drops to 1. vertexCount falls
                                            // by one at each 20, so a polyline of n vertices makes
                                            // n - 1 passes that each write a segment.
                                            while (vertexCount > 1)//頂点があるかぎり
                                            {
                                                // The loop reads one line per pass, and codes it
                                                // does not use, such as widths 40 and 41, pass
                                                // through.
                                                lineTop = lineEnd + 1;//配置行始点
                                                lineEnd = CAM_text.IndexOf("\n", lineTop);//配置行終点
                                                String POLYLINE2 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);//行の中身
                                                switch (POLYLINE2)
                                                {
                                                    case " 10":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        // The next vertex becomes the segment's end point;
                                                        // its Y at the following 20 triggers the record.
                                                        X0_end = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_X;//次のX
                                                        break;

                                                    case " 20":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        Y0_end = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_Y;//次のY

                                                        // Selects an intermediate segment. With 4 vertices
                                                        // and no two-vertex flag, the passes at counts 4 and
                                                        // 3 land here, and the pass at count 2 takes the
                                                        // open or closed ending. With the two-vertex flag,
                                                        // the one pass at count 2 lands here and the ending
                                                        // after the loop completes it.
                                                        if ((Lwkariflg == true && vertexCount > 1) || (Lwkariflg == false && vertexCount > 2))
                                                        {

                                                            // The first segment uses the bulge peeked after the
                                                            // first vertex (bulgeSave); later segments use
                                                            // bulge, which the peek after each line fills.
                                                            if (bulgeCount == 0)
                                                            {

                                                                if (bulgeSave == 0.0f)
                                                                {
                                                                    // Layout: the marker 連, start a, b, end d, e, and
                                                                    // fixed zero Z fields c0, f0 and g0, since
                                                                    // LWPOLYLINE vertices carry no 30 values here.
                                                                    // Records inside a polyline end with their own
                                                                    // newline.
                                                                    NChensyu = NChensyu + "連"
                                                        + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                        + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                        + "c0"
                                                        + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                        + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                        + "f0"
                                                        + "g0" + "\n";
                                                                }
                                                                else
                                                                {
                                                                    // CENTER_XY_DXFPOLYLINE fills CenterX, CenterY and
                                                                    // R0 through its ref parameters from the two
                                                                    // endpoints and the bulge.
                                                                    CENTER_XY_DXFPOLYLINE(X0_sta, Y0_sta, X0_end, Y0_end, bulgeSave, ref CenterX, ref CenterY, ref R0);

                                                                    // An arc-shaped segment record: endpoints as in 連,
                                                                    // then centre g, h, radius j and the bulge m, with
                                                                    // no i field.
                                                                    NChensyu = NChensyu + "膨"
                                                        + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                        + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                        + "c0"
                                                        + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                        + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                        + "f0"
                                                        + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                        + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                        + "j" + numerical_check_DXF(1, R0.ToString())
                                                        + "m" + numerical_check_DXF(1, bulgeSave.ToString()) + "\n";

                                                                    // Cleared so no later polyline's first segment
                                                                    // reuses this bulge.
                                                                    bulgeSave = 0.0f;
                                                                }

                                                                // From here on, segments of this polyline take the 続
                                                                // or 張 path.
                                                                bulgeCount++;
                                                            }
                                                            else
                                                            {
                                                                // This bulge came from the peek after the previous
                                                                // vertex; a vertex without a 42 leaves it 0 and
                                                                // gives a straight 続 record.
                                                                if (bulge == 0.0f)
                                                                {
                                                                    NChensyu = NChensyu + "続"
                                                        + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                        + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                        + "c0"
                                                        + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                        + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                        + "f0"
                                                        + "g0" + "\n";
                                                                }
                                                                else
                                                                {
                                                                    CENTER_XY_DXFPOLYLINE(X0_sta, Y0_sta, X0_end, Y0_end, bulge, ref CenterX, ref CenterY, ref R0);

                                                                    NChensyu = NChensyu + "張"
                                                        + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                        + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                        + "c0"
                                                        + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                        + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                        + "f0"
                                                        + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                        + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                        + "j" + numerical_check_DXF(1, R0.ToString())
                                                        + "m" + numerical_check_DXF(1, bulge.ToString()) + "\n";

                                                                    // Clearing it keeps the next segment straight unless
                                                                    // its own 42 is found.
                                                                    bulge = 0.0f;
                                                                }
                                                            }

                                                            // The end point becomes the next segment's start,
                                                            // chaining the records.
                                                            X0_sta = X0_end;
                                                            Y0_sta = Y0_end;

                                                            // Each intermediate segment is counted when written.
                                                            DXF_IntGyouCnt = DXF_IntGyouCnt + 1;
                                                        }

                                                        else if (polyFlag == 0)//0ならば開いた線の終点
                                                        {
                                                            // Last segment of an open polyline, written without
                                                            // a newline. The common append after the switch adds
                                                            // the newline and counts it, so no count is added
                                                            // here.
                                                            if (bulge == 0.0f)
                                                            {
                                                                NChensyu = NChensyu + "開"
                                                    + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                    + "c0"
                                                    + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "f0"
                                                    + "g0";

                                                            }
                                                            else
                                                            {
                                                                CENTER_XY_DXFPOLYLINE(X0_sta, Y0_sta, X0_end, Y0_end, bulge, ref CenterX, ref CenterY, ref R0);

                                                                // Arc-shaped last segment of an open polyline, with
                                                                // the same fields as the other bulge records and no
                                                                // trailing newline.
                                                                NChensyu = NChensyu + "尾"
                                                    + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                    + "c0"
                                                    + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "f0"
                                                    + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                    + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                    + "j" + numerical_check_DXF(1, R0.ToString())
                                                    + "m" + numerical_check_DXF(1, bulge.ToString());

                                                                CenterX = 0.0f;
                                                                CenterY = 0.0f;
                                                                R0 = 0.0f;
                                                                bulge = 0.0f;
                                                            }

                                                            // Cleared so the next polyline does not start from
                                                            // this one's points.
                                                            X0_sta = 0.0f;
                                                            Y0_sta = 0.0f;
                                                            X0_end = 0.0f;
                                                            Y0_end = 0.0f;
                                                        }
                                                        else//０ではないなら閉じた線
                                                        {
                                                            // For a closed polyline the final pass writes two
                                                            // records: the segment to this vertex, then the
                                                            // closing one back to the first vertex.
                                                            if (bulge == 0.0f)
                                                            {
                                                                NChensyu = NChensyu + "続"
                                                    + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                    + "c0"
                                                    + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "f0"
                                                    + "g0" + "\n";

                                                                // Peeks past the last vertex for the bulge of the
                                                                // closing segment; a found 42 moves lineEnd past its
                                                                // value.
                                                                lineTop_boSearch2 = lineEnd + 1;
                                                                lineEnd_boSearch2 = CAM_text.IndexOf("\n", lineTop_boSearch2);
                                                                if (Mid_A(CAM_text, lineTop_boSearch2, lineEnd_boSearch2 - lineTop_boSearch2) == " 42")
                                                                {
                                                                    lineTop_boSearch2 = lineEnd_boSearch2 + 1;
                                                                    lineEnd_boSearch2 = CAM_text.IndexOf("\n", lineTop_boSearch2);
                                                                    bulge = float.Parse(Mid_A(CAM_text, lineTop_boSearch2, lineEnd_boSearch2 - lineTop_boSearch2));//閉じ線のバルジ
                                                                    lineEnd = lineEnd_boSearch2;
                                                                }

                                                                if (bulge == 0.0f)
                                                                {
                                                                    // The closing segment runs from the last vertex
                                                                    // (X0_end, Y0_end) back to X0_close, Y0_close,
                                                                    // without a newline, which the common append
                                                                    // supplies.
                                                                    NChensyu = NChensyu + "閉"
                                                    + "a" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "c0"
                                                    + "d" + numerical_check_DXF(1, X0_close.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_close.ToString())
                                                    + "f0"
                                                    + "g0";

                                                                }
                                                                else
                                                                {
                                                                    // The closing arc's centre and radius come from the
                                                                    // last vertex, the first vertex and the closing
                                                                    // bulge.
                                                                    CENTER_XY_DXFPOLYLINE(X0_end, Y0_end, X0_close, Y0_close, bulge, ref CenterX, ref CenterY, ref R0);

                                                                    NChensyu = NChensyu + "尻"
                                                    + "a" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "c0"
                                                    + "d" + numerical_check_DXF(1, X0_close.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_close.ToString())
                                                    + "f0"
                                                    + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                    + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                    + "j" + numerical_check_DXF(1, R0.ToString())
                                                    + "m" + numerical_check_DXF(1, bulge.ToString());

                                                                    CenterX = 0.0f;
                                                                    CenterY = 0.0f;
                                                                    R0 = 0.0f;
                                                                    bulge = 0.0f;

                                                                }

                                                            }
                                                            else
                                                            {
                                                                // The segment into the last vertex bulges, so it is
                                                                // written as 張 before the closing record.
                                                                CENTER_XY_DXFPOLYLINE(X0_sta, Y0_sta, X0_end, Y0_end, bulge, ref CenterX, ref CenterY, ref R0);

                                                                NChensyu = NChensyu + "張"
                                                    + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                    + "c0"
                                                    + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "f0"
                                                    + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                    + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                    + "j" + numerical_check_DXF(1, R0.ToString())
                                                    + "m" + numerical_check_DXF(1, bulge.ToString()) + "\n";
                                                                // Cleared before the peek so that, when no 42
                                                                // follows, the closing segment is straight.
                                                                bulge = 0.0f;

                                                                lineTop_boSearch2 = lineEnd + 1;
                                                                lineEnd_boSearch2 = CAM_text.IndexOf("\n", lineTop_boSearch2);
                                                                if (Mid_A(CAM_text, lineTop_boSearch2, lineEnd_boSearch2 - lineTop_boSearch2) == " 42")
                                                                {
                                                                    lineTop_boSearch2 = lineEnd_boSearch2 + 1;
                                                                    lineEnd_boSearch2 = CAM_text.IndexOf("\n", lineTop_boSearch2);
                                                                    bulge = float.Parse(Mid_A(CAM_text, lineTop_boSearch2, lineEnd_boSearch2 - lineTop_boSearch2));//閉じ線のバルジ
                                                                    lineEnd = lineEnd_boSearch2;
                                                                }


                                                                if (bulge == 0.0f)
                                                                {
                                                                    NChensyu = NChensyu + "閉"
                                                    + "a" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "c0"
                                                    + "d" + numerical_check_DXF(1, X0_close.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_close.ToString())
                                                    + "f0"
                                                    + "g0";
                                                                }
                                                                else
                                                                {
                                                                    CENTER_XY_DXFPOLYLINE(X0_end, Y0_end, X0_close, Y0_close, bulge, ref CenterX, ref CenterY, ref R0);

                                                                    NChensyu = NChensyu + "尻"
                                                    + "a" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "c0"
                                                    + "d" + numerical_check_DXF(1, X0_close.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_close.ToString())
                                                    + "f0"
                                                    + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                    + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                    + "j" + numerical_check_DXF(1, R0.ToString())
                                                    + "m" + numerical_check_DXF(1, bulge.ToString());

                                                                    CenterX = 0.0f;
                                                                    CenterY = 0.0f;
                                                                    R0 = 0.0f;
                                                                    bulge = 0.0f;

                                                                }

                                                            }

                                                            // Counts the segment record written just above; the
                                                            // closing record is counted by the common append.
                                                            DXF_IntGyouCnt = DXF_IntGyouCnt + 1;

                                                            X0_sta = 0.0f;
                                                            Y0_sta = 0.0f;
                                                            X0_end = 0.0f;
                                                            Y0_end = 0.0f;
                                                        }

                                                        // Each handled 20 completes one vertex, which moves
                                                        // the loop toward its end at 1.
                                                        vertexCount--;//ひとつ進める
                                                        break;

                                                }
                                                //バルジ取得
                                                lineTop_boSearch2 = lineEnd + 1;
                                                // Runs after every line the vertex loop reads, so a
                                                // 42 code is caught when it is the very next line.
                                                // The cursor moves only when it is.
                                                lineEnd_boSearch2 = CAM_text.IndexOf("\n", lineTop_boSearch2);
                                                if (Mid_A(CAM_text, lineTop_boSearch2, lineEnd_boSearch2 - lineTop_boSearch2) == " 42")
                                                {
                                                    lineTop_boSearch2 = lineEnd_boSearch2 + 1;
                                                    lineEnd_boSearch2 = CAM_text.IndexOf("\n", lineTop_boSearch2);
                                                    bulge = float.Parse(Mid_A(CAM_text, lineTop_boSearch2, lineEnd_boSearch2 - lineTop_boSearch2));//バルジ
                                                    lineEnd = lineEnd_boSearch2;
                                                }

                                            }

                                            // Two vertices: an open polyline's lone first record
                                            // becomes the 線 a LINE gives or the 弧 an ARC gives, and a
                                            // closed one gets its closing segment, each with its
                                            // newline and count, as the outer append skips them.
                                            if (Lwkariflg && (polyFlag & 1) == 0)
                                            {
                                                // Finds where the last record starts: the search
                                                // begins at Length - 2 to skip the record's own
                                                // final newline. For "A\nB\n" it finds the newline
                                                // at 1, giving 2; with no earlier newline it gives
                                                // 0.
                                                int last = NChensyu.LastIndexOf('\n', NChensyu.Length - 2) + 1;
                                                // Swapping 連 for 線 keeps every field, giving the
                                                // same layout as a LINE record. A 膨 is instead
                                                // rebuilt by DXF_ArcRecord from the first vertex to
                                                // the second (X0_sta now holds it), with Z 0. Its
                                                // bulge is parsed from the text after the last 'm'
                                                // minus the final newline: for a record ending
                                                // "m0.5\n" with 'm' at Length - 5, the slice starts
                                                // at Length - 4 and takes 3 characters, "0.5".
                                                if (NChensyu[last] == '連') NChensyu = Mid_A(NChensyu, 0, last) + "線" + Mid_A(NChensyu, last + 1, NChensyu.Length);
                                                else NChensyu = Mid_A(NChensyu, 0, last) + DXF_ArcRecord(X0_close, Y0_close, X0_sta, Y0_sta, 0, float.Parse(Mid_A(NChensyu, NChensyu.LastIndexOf('m') + 1, NChensyu.Length - NChensyu.LastIndexOf('m') - 2))) + "\n";
                                            }
                                            else if (Lwkariflg)
                                            {
                                                // A closed two-vertex polyline gets a second record
                                                // here, counted here because the common append is
                                                // skipped.
                                                DXF_IntGyouCnt = DXF_IntGyouCnt + 1;
                                                // bulge here is what the peek after the second
                                                // vertex found, the bulge of the segment back to the
                                                // first vertex.
                                                if (bulge == 0.0f)
                                                    NChensyu = NChensyu + "閉" + "a" + numerical_check_DXF(1, X0_sta.ToString()) + "b" + numerical_check_DXF(1, Y0_sta.ToString()) + "c0"
                                                        + "d" + numerical_check_DXF(1, X0_close.ToString()) + "e" + numerical_check_DXF(1, Y0_close.ToString()) + "f0" + "g0\n";
                                                else
                                                {
                                                    // X0_sta holds the second vertex at this point, as
                                                    // it was moved there after the first segment.
                                                    CENTER_XY_DXFPOLYLINE(X0_sta, Y0_sta, X0_close, Y0_close, bulge, ref CenterX, ref CenterY, ref R0);
                                                    NChensyu = NChensyu + "尻" + "a" + numerical_check_DXF(1, X0_sta.ToString()) + "b" + numerical_check_DXF(1, Y0_sta.ToString()) + "c0"
                                                        + "d" + numerical_check_DXF(1, X0_close.ToString()) + "e" + numerical_check_DXF(1, Y0_close.ToString()) + "f0"
                                                        + "g" + numerical_check_DXF(1, CenterX.ToString()) + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                        + "j" + numerical_check_DXF(1, R0.ToString()) + "m" + numerical_check_DXF(1, bulge.ToString()) + "\n";
                                                    // Cleared so the next polyline begins straight.
                                                    bulge = 0.0f;
                                                }
                                            }

                                            // Leaves the 20 case; the outer while keeps reading
                                            // lines until the entity's "  0".
                                            break;
                                        // Ends the LWPOLYLINE. With the two-vertex flag set, the
                                        // common append is skipped, since those records already
                                        // end in newlines and were counted.
                                        case "  0":
                                            GyoFlg = 1;
                                            outFlg = true;
                                            break;

                                    }
                                }
                                break;

                            // Reads a POLYLINE header, its VERTEX entities and SEQEND. Records are
                            // written as each vertex's 30 is read, and the open or closed ending
                            // is applied at SEQEND.
                            case "POLYLINE":
                                GyoFlg = 0;
                                bulgeCount = 0;
                                bulge = 0.0f;
                                while (GyoFlg == 0)//1行進める
                                {
                                    lineTop = lineEnd + 1;
                                    lineEnd = CAM_text.IndexOf("\n", lineTop);

                                    string polyline70 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);
                                    switch (polyline70)
                                    {
                                        // The header's 70 flags; its own 10, 20 and 30 codes are
                                        // not handled here and pass as unmatched lines.
                                        case " 70":
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            polyFlag = int.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//構成判別
                                            break;
                                        case "VERTEX":
                                            // From here a "  0" may end the entity; the header's
                                            // own "  0" before the first VERTEX is ignored because
                                            // this flag was still true then.
                                            lineFindFlg = false;
                                            lineTop = lineEnd + 1;
                                            lineEnd = CAM_text.IndexOf("\n", lineTop);
                                            // The line after VERTEX is read before the loop test,
                                            // so the loop starts by moving past it and then reads
                                            // the first vertex's codes.
                                            polyline70 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);
                                            // Collects the first vertex until the next VERTEX
                                            // line, which starts the second vertex.
                                            while (polyline70 != "VERTEX")//最初の頂点
                                            {
                                                lineTop = lineEnd + 1;
                                                lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                polyline70 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);

                                                switch (polyline70)
                                                {
                                                    case " 10":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        X0_sta = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_X;//X0
                                                        X0_close = X0_sta;
                                                        break;
                                                    case " 20":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        Y0_sta = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_Y;//Y0
                                                        Y0_close = Y0_sta;
                                                        break;
                                                    case " 30":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        // Unlike LWPOLYLINE, POLYLINE vertices carry Z,
                                                        // which is written into the records.
                                                        Z0 = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//Z0
                                                        Z0_close = Z0;
                                                        break;

                                                    case " 42":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        bulge = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//バルジ
                                                        // The first vertex's bulge is kept in both
                                                        // variables: bulge drives the first segment, and
                                                        // bulgeSave is printed as its m value.
                                                        bulgeSave = bulge;
                                                        break;
                                                }
                                            }

                                            // Reads the remaining vertices until the SEQEND line;
                                            // each vertex adds one segment.
                                            while (polyline70 != "SEQEND")
                                            {
                                                lineTop = lineEnd + 1;
                                                lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                polyline70 = Mid_A(CAM_text, lineTop, lineEnd - lineTop);

                                                switch (polyline70)
                                                {
                                                    case " 10":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        X0_end = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_X;//次のX
                                                        break;

                                                    case " 20":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        // The Y value alone writes nothing, because the
                                                        // record is written at the 30 code.
                                                        Y0_end = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop)) - CIRCLE_Y;//次のY

                                                        break;
                                                    case " 30":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        // Reading a vertex's Z completes it and writes the
                                                        // segment from the previous vertex, so each vertex
                                                        // must carry a 30 code for its segment to appear.
                                                        Z0_end = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//次のZ

                                                        if (bulgeCount == 0)
                                                        {

                                                            // bulge here belongs to the previous vertex: its 42
                                                            // follows its 30, and the clearing after each record
                                                            // leaves only that value.
                                                            if (bulge == 0.0f)
                                                            {
                                                                // Same layout as the LWPOLYLINE 連 record, but with
                                                                // the start Z after c and the end Z after f.
                                                                NChensyu = NChensyu + "連"
                                                    + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                    + "c" + numerical_check_DXF(1, Z0.ToString())
                                                    + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "f" + numerical_check_DXF(1, Z0_end.ToString())
                                                    + "g0" + "\n";
                                                            }
                                                            else
                                                            {

                                                                // Centre and radius come from the segment's
                                                                // endpoints and the previous vertex's bulge.
                                                                CENTER_XY_DXFPOLYLINE(X0_sta, Y0_sta, X0_end, Y0_end, bulge, ref CenterX, ref CenterY, ref R0);

                                                                // The m field prints bulgeSave, which was set
                                                                // together with bulge from the first vertex.
                                                                NChensyu = NChensyu + "膨"
                                                    + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                    + "c" + numerical_check_DXF(1, Z0.ToString())
                                                    + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "f" + numerical_check_DXF(1, Z0_end.ToString())
                                                    + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                    + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                    + "j" + numerical_check_DXF(1, R0.ToString())
                                                    + "m" + numerical_check_DXF(1, bulgeSave.ToString()) + "\n";

                                                                // Holds this value for the open-end rewrite below.
                                                                bulgeSave = bulge;

                                                                // Clears the centre values so a later straight
                                                                // record does not carry them.
                                                                bulge = 0.0f;
                                                                CenterX = 0.0f;
                                                                CenterY = 0.0f;
                                                                R0 = 0.0f;

                                                            }

                                                            // Later segments of this polyline take the 続 or 張
                                                            // path.
                                                            bulgeCount++;
                                                        }
                                                        else
                                                        {
                                                            if (bulge == 0.0f)
                                                            {
                                                                // Same field layout as 連, marking a later segment.
                                                                NChensyu = NChensyu + "続"
                                                    + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                    + "c" + numerical_check_DXF(1, Z0.ToString())
                                                    + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "f" + numerical_check_DXF(1, Z0_end.ToString())
                                                    + "g0" + "\n";

                                                                // A straight segment clears the held bulge, so the
                                                                // open-end rewrite below sees a straight end.
                                                                bulgeSave = 0.0f;
                                                            }
                                                            else
                                                            {
                                                                // Arc-shaped later segment, with centre and radius
                                                                // computed from its endpoints and bulge.
                                                                CENTER_XY_DXFPOLYLINE(X0_sta, Y0_sta, X0_end, Y0_end, bulge, ref CenterX, ref CenterY, ref R0);

                                                                NChensyu = NChensyu + "張"
                                                    + "a" + numerical_check_DXF(1, X0_sta.ToString())
                                                    + "b" + numerical_check_DXF(1, Y0_sta.ToString())
                                                    + "c" + numerical_check_DXF(1, Z0.ToString())
                                                    + "d" + numerical_check_DXF(1, X0_end.ToString())
                                                    + "e" + numerical_check_DXF(1, Y0_end.ToString())
                                                    + "f" + numerical_check_DXF(1, Z0_end.ToString())
                                                    + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                    + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                    + "j" + numerical_check_DXF(1, R0.ToString())
                                                    + "m" + numerical_check_DXF(1, bulge.ToString()) + "\n";

                                                                bulgeSave = bulge;

                                                                bulge = 0.0f;
                                                                CenterX = 0.0f;
                                                                CenterY = 0.0f;
                                                                R0 = 0.0f;
                                                            }
                                                        }

                                                        // The finished vertex becomes the next start,
                                                        // including its Z.
                                                        X0_sta = X0_end;
                                                        Y0_sta = Y0_end;
                                                        Z0 = Z0_end;
                                                        // Cleared so the current vertex's own 42, read after
                                                        // its 30, applies only to the segment that leaves
                                                        // it.
                                                        bulge = 0.0f;
                                                        // Each segment is counted as written; the open
                                                        // ending corrects this by one.
                                                        DXF_IntGyouCnt = DXF_IntGyouCnt + 1;

                                                        break;

                                                    case " 42":
                                                        lineTop = lineEnd + 1;
                                                        lineEnd = CAM_text.IndexOf("\n", lineTop);
                                                        // The bulge of the segment that starts at this
                                                        // vertex, used when the next vertex's 30 arrives.
                                                        bulge = float.Parse(Mid_A(CAM_text, lineTop, lineEnd - lineTop));//バルジ
                                                        break;
                                                }
                                            }

                                            // Open POLYLINE (bit 1 of group 70 clear): every segment,
                                            // the last included, was written with a newline. The last
                                            // one is rewritten here instead of adding a closing line;
                                            // a lone first one (two vertices) becomes the 線 a LINE
                                            // gives or the 弧 an ARC gives.
                                            if ((polyFlag & 1) == 0)
                                            {
                                                // Start of the last record, found as in the
                                                // LWPOLYLINE ending. For "A\nB\n" it gives 2.
                                                int last = NChensyu.LastIndexOf('\n', NChensyu.Length - 2) + 1;
                                                // 膨 is only ever the first record, so the last
                                                // record is 膨 only for a single-segment polyline. It
                                                // is rebuilt by DXF_ArcRecord from the first vertex
                                                // to the last (X0_sta), at Z0, with the saved bulge.
                                                if (NChensyu[last] == '膨') NChensyu = Mid_A(NChensyu, 0, last) + DXF_ArcRecord(X0_close, Y0_close, X0_sta, Y0_sta, Z0, bulgeSave) + "\n";
                                                // Points are cleared so the next entity does not
                                                // inherit them.
                                                X0_sta = 0.0f;
                                                Y0_sta = 0.0f;
                                                Z0 = 0.0f;
                                                X0_end = 0.0f;
                                                Y0_end = 0.0f;
                                                Z0_end = 0.0f;

                                                // The last record's own marker is renamed: 続 to 開,
                                                // 連 to 線, 張 to 尾, while a 弧 stays. The line that
                                                // follows drops the final newline, which the outer
                                                // append puts back.
                                                NChensyu = Mid_A(NChensyu, 0, last)
                                                     + "開線尾弧"["続連張弧".IndexOf(NChensyu[last])] + Mid_A(NChensyu, last + 1, NChensyu.Length);
                                                // Removes the last newline, since the common append
                                                // after the switch adds it back.
                                                NChensyu = Mid_A(NChensyu, 0, NChensyu.Length - 1);
                                                // Cleared so the next POLYLINE's first segment
                                                // cannot pick up this value.
                                                bulgeSave = 0.0f;
                                                // Offsets the count the common append will add. With
                                                // 3 vertices, two segments add 2 at each 30, this
                                                // subtracts 1 and the append adds 1, leaving 2
                                                // records counted.
                                                DXF_IntGyouCnt = DXF_IntGyouCnt - 1;
                                            }
                                            else
                                            {
                                                // bulge holds the last vertex's 42, which belongs to
                                                // the closing segment.
                                                if (bulge == 0.0f)
                                                {
                                                    // Closing record from the last vertex back to the
                                                    // first, with both Z values, and no newline, which
                                                    // the common append adds along with the count.
                                                    NChensyu = NChensyu + "閉"
                                                + "a" + numerical_check_DXF(1, X0_end.ToString())
                                                + "b" + numerical_check_DXF(1, Y0_end.ToString())
                                                + "c" + numerical_check_DXF(1, Z0_end.ToString())
                                                + "d" + numerical_check_DXF(1, X0_close.ToString())
                                                + "e" + numerical_check_DXF(1, Y0_close.ToString())
                                                + "f" + numerical_check_DXF(1, Z0_close.ToString())
                                                + "g0";

                                                }
                                                else
                                                {

                                                    // Centre and radius of the closing arc, from the
                                                    // last vertex, the first vertex and the closing
                                                    // bulge.
                                                    CENTER_XY_DXFPOLYLINE(X0_end, Y0_end, X0_close, Y0_close, bulge, ref CenterX, ref CenterY, ref R0);

                                                    NChensyu = NChensyu + "尻"
                                                + "a" + numerical_check_DXF(1, X0_end.ToString())
                                                + "b" + numerical_check_DXF(1, Y0_end.ToString())
                                                + "c" + numerical_check_DXF(1, Z0_end.ToString())
                                                + "d" + numerical_check_DXF(1, X0_close.ToString())
                                                + "e" + numerical_check_DXF(1, Y0_close.ToString())
                                                + "f" + numerical_check_DXF(1, Z0_close.ToString())
                                                + "g" + numerical_check_DXF(1, CenterX.ToString())
                                                + "h" + numerical_check_DXF(1, CenterY.ToString())
                                                + "j" + numerical_check_DXF(1, R0.ToString())
                                                + "m" + numerical_check_DXF(1, bulge.ToString());

                                                    // Cleared so nothing carries into the next entity.
                                                    CenterX = 0.0f;
                                                    CenterY = 0.0f;
                                                    R0 = 0.0f;
                                                    bulge = 0.0f;
                                                }

                                                // All points are cleared so a following POLYLINE
                                                // starts fresh.
                                                X0_sta = 0.0f;
                                                Y0_sta = 0.0f;
                                                Z0 = 0.0f;
                                                X0_end = 0.0f;
                                                Y0_end = 0.0f;
                                                Z0_end = 0.0f;

                                            }

                                            // Leaves the VERTEX case; the outer while then reads
                                            // until the SEQEND entity's "  0".
                                            break;
                                        case "  0":
                                            // Only a "  0" after the vertices ends the POLYLINE,
                                            // which skips the header's end marker that comes
                                            // before VERTEX.
                                            if (lineFindFlg == false)
                                            {
                                                GyoFlg = 1;
                                                outFlg = true;
                                            }
                                            break;

                                    }
                                }
                                break;

                            // Ending the section stops the main loop after this pass; GyoFlg is
                            // reset so the flag starts from 0.
                            case "ENDSEC":
                                GyoFlg = 0;
                                CAM_length = 0;
                                break;
                        }

                        //1行進める
                        if (outFlg)
                        {

                            // For LINE, CIRCLE and ARC this appends the built record and its
                            // newline. For polylines NChensyu2 is empty, because it is cleared
                            // after each use, so this only adds the newline that ends the last
                            // record and counts that record.
                            if (Lwkariflg == false)
                            {
                                NChensyu = NChensyu + NChensyu2 + "\n";

                                DXF_IntGyouCnt = DXF_IntGyouCnt + 1;
                            }
                            // Clearing the pending record keeps it from being appended again after
                            // a later polyline.
                            NChensyu2 = "";
                            outFlg = false;
                            // Restores the flags the origin search and the POLYLINE end test
                            // depend on, and re-enables the common append for the next entity.
                            lineFindFlg = true;
                            Lwkariflg = false;
                        }

                        // Moves to the line after the last one consumed: after an entity this is
                        // the next entity name, otherwise simply the next line.
                        lineTop = lineEnd + 1;
                    }

                    // Returns the records in file order; polylines contribute several lines in
                    // vertex order.
                    return NChensyu;
                }




                /// <summary>
                /// Reads the numbers after X and after Y on line numLine (counted from 1) of
                /// XYpoint into PX and PY. A letter that is not present leaves its ref value as it
                /// was, and the scan stops at that line's newline or at the end of the text.
                /// </summary>
                private void XYpointExtract(string XYpoint, ref float PX, ref float PY, int numLine)
                {
                    string Mozi;
                    string ins = "";
                    int lokasi;
                    int len;
                    int temp;
                    len = XYpoint.Length;
                    lokasi = 0;

                    // Moves lokasi past numLine - 1 newlines. For numLine 3, two newlines are
                    // skipped and lokasi lands on the first character of the third line.
                    if (numLine >= 2)
                    {

                        int gyourep = 1;

                        while (gyourep < numLine)
                        {

                            lokasi = XYpoint.IndexOf("\n", lokasi);
                            lokasi++;
                            gyourep++;

                        }
                    }

                    // Scans one character at a time until the end of the text or, through the
                    // newline case, the end of the chosen line.
                    while (len - 1 >= lokasi)//XYpointの終わりまでチェック
                    {


                        Mozi = Mid_A(XYpoint, lokasi, 1);


                        // Only these three cases move lokasi; any other character leaves it in
                        // place for the next pass.
                        switch (Mozi)
                        {
                            case "X":

                                temp = lokasi;
                                // moziNumberEnd_B returns a position from the letter's index, and
                                // that position becomes the new lokasi.
                                lokasi = moziNumberEnd_B(lokasi, XYpoint);//nから数値の終わりをチェック


                                // The slice starts just after the letter and runs lokasi - temp
                                // characters, so it ends at the position moziNumberEnd_B returned.
                                // For "X12.5Y3" with temp 0, a returned 4 gives "12.5".
                                ins = Mid_A(XYpoint, temp + 1, lokasi - temp);//数字のみ取る                                                   

                                // Steps past the number so the next pass starts at the following
                                // character, such as the Y in the example above.
                                lokasi++;

                                // float.Parse follows the current culture's decimal separator.
                                PX = float.Parse(ins);

                                break;

                            case "Y":

                                temp = lokasi;
                                lokasi = moziNumberEnd_B(lokasi, XYpoint);//nから数値の終わりをチェック

                                // Same slicing as for X: from just after the Y to the returned end
                                // position.
                                ins = Mid_A(XYpoint, temp + 1, lokasi - temp);//数字のみ取る                                                   

                                lokasi++;

                                PY = float.Parse(ins);

                                break;

                            case "\n":
                                // Setting lokasi past the length ends the scan at the end of the
                                // chosen line, so later lines are never read.
                                lokasi = len + 1;
                                break;
                        }



                    }
                }
    }
}
