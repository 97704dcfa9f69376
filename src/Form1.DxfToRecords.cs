/*
 * Turns the DXF text in CAM_text into a newline-separated list of tagged geometry records, counts
 * them, and passes the list with its count to the mill or wire converter that MWL selects. A first
 * pass looks for a circle on the layer named in textBoxOrigin and uses its centre as X0Y0. A
 * second pass walks the ENTITIES section one line at a time and dispatches on entity names. Each
 * entity case reads group-code/value pairs, leaves its record in Sstring or appends it straight to
 * NCtext, and sets LINE so that the shared step after the switch adds the record's newline and
 * counts it. Afterwards the text in richTextBox2 can optionally be reworked for modality and
 * sequence numbers.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //------------------------------------------------------------------
        //DxfTextをNCコードに変換
        #region DxfDataChenge_A

        private void DxfDataChenge_A(int MWL)
        {
            // k is the start and n the newline position of the line just read. Each read sets k to
            // n + 1, finds the next newline, takes the text between them through Mid_A and leaves
            // n on that newline, so k = n + 1 steps to the following line. Group-code lines are
            // compared with their DXF padding kept, as in "  8" or " 10".
            int k, n = 0;
            int k2, n2;
            // index counts the records written into NCtext and is handed to the converter with it.
            // Each record must be counted exactly once, either by the shared output step after the
            // entity switch or by an explicit index++ inside a polyline case.
            int index = 0;
            // Sstring holds the single record of a LINE, CIRCLE or ARC until the output step
            // appends it. NCtext accumulates all records. Polyline cases write into NCtext
            // directly and leave Sstring empty.
            string a, aa, Sstring = "", NCtext = "";
            string layer = "";
            // r ends a group-code reading loop when set to 1 and is shared by the origin search
            // and every entity case. rr is the LWPOLYLINE vertex count still to be handled, rrr
            // counts segments already written so the first one gets its own mark, and rrrr holds
            // group 70, the polyline flags.
            int r = 0, rr = 0, rrr = 0, rrrr = 0;

            // ct_Max bounds the main loop. The ENDSEC case sets it to 0 to stop the walk.
            int ct_Max;

            // x1 and y1 hold the origin circle's centre and are subtracted from every X and Y read
            // afterwards; Z values are written as read. xx1, yy1, zz1 are a segment's start and
            // xx2, yy2, zz2 its end.
            float xx1 = 0.0F, yy1 = 0.0F, zz1 = 0.0F, x1 = 0.0F, y1 = 0.0F;
            float xx2 = 0.0F, yy2 = 0.0F, zz2 = 0.0F;
            // Keeps a polyline's first vertex so its closing segment can return there after xx1
            // has moved along the path.
            float xxx1 = 0.0F, yyy1 = 0.0F, zzz1 = 0.0F;
            // Centre and radius of a CIRCLE or ARC. CENTER_XY_DXFPOLYLINE also fills them for
            // bulged polyline segments. r1 and r2 are an ARC's start and end angles in degrees.
            float r_x = 0.0F, r_y = 0.0F, r_z = 0.0F;
            float r_ = 0.0F, r1 = 0.0F, r2 = 0.0F;
            // Caps warnings about unsupported entities at two messages in total. At 0 a message
            // names the type, at 1 a notice says all further ones are ignored, and from 2 on
            // nothing is shown.
            int data_update_flg = 0;

            // ORIGINtag records that an origin circle was found. LINElayer_chk is false when the
            // layer name occurs nowhere in the DXF, which skips the origin search. LINE requests
            // the shared output step.
            bool ORIGINtag = false;
            bool LINElayer_chk = true, LINE = false;
            // beforeVertex stops the "  0" in a POLYLINE header, the one that introduces its first
            // VERTEX, from ending the entity. fewVertices, set for LWPOLYLINEs of two or fewer
            // vertices, makes the output step add nothing.
            bool beforeVertex = true;
            bool fewVertices = false;

            ct_Max = CAM_text.Length;

            // Bulge values from group 42; 0 means a straight segment. In LWPOLYLINE, flg42s is the
            // first vertex's bulge and flg42p the bulge of the vertex that starts the next
            // segment. In POLYLINE, flg42p is the pending bulge and flg42s that of a segment
            // already written, which the open-polyline fixup reads.
            float flg42p = 0;
            float flg42s = 0;

            // An empty name is replaced by ORIGIN. layer.IndexOf("") returns 0 for any layer, so
            // an empty name would make every circle count as the origin circle.
            if (textBoxOrigin.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("数値以外の「加工原点レイヤ名」にして下さい。");
                this.textBoxOrigin.Text = "ORIGIN";
            }
            // A name that parses as a float is rejected and reset the same way. The parse is used
            // only as a test: a non-numeric name throws, the empty catch swallows the exception,
            // and the name stays as entered.
            try
            {
                float dd1 = float.Parse(textBoxOrigin.Text);
                System.Windows.Forms.MessageBox.Show("数値以外の「加工原点レイヤ名」にして下さい。");
                this.textBoxOrigin.Text = "ORIGIN";
            }
            catch { }
            // The escaped pattern turns this into a plain substring search over the whole DXF
            // text, so the name found anywhere, not only as a layer, lets the origin search run.
            // When the name is absent, x1 and y1 stay 0 and all coordinates pass through
            // unshifted.
            if ((!System.Text.RegularExpressions.Regex.Match(CAM_text, System.Text.RegularExpressions.Regex.Escape(textBoxOrigin.Text)).Success))
            {
                System.Windows.Forms.MessageBox.Show("DXFファイルに加工原点レイヤ名「" + textBoxOrigin.Text + "」がありません。\nDXFデータのままのX0Y0を原点とします。");
                LINElayer_chk = false;
            }
            if (LINElayer_chk)
            {
                //円の中心を原点にする
                k = CAM_text.IndexOf("CIRCLE", CAM_text.IndexOf("ENTITIES", 0) + 9);

                // Each pass reads the pairs of one CIRCLE. A circle whose layer does not contain
                // the name breaks out at group 8, before its centre; this relies on group 8 coming
                // before 10 and 20. A matching layer is a substring match, so a layer called
                // ORIGIN2 matches ORIGIN. Group 20 of the matching circle sets r to 1, and r is
                // not reset in this loop, so the inner loop is skipped at every later CIRCLE hit
                // and the first matching circle in file order sets the origin.
                while (k > 0)
                {
                    n = CAM_text.IndexOf("\n", k);
                    while (r == 0)
                    {
                        k = n + 1;
                        n = CAM_text.IndexOf("\n", k);
                        a = Mid_A(CAM_text, k, n - k);
                        if (a == "  8")
                        {
                            k = n + 1;
                            n = CAM_text.IndexOf("\n", k);
                            layer = Mid_A(CAM_text, k, n - k);
                            if (layer.IndexOf(textBoxOrigin.Text) >= 0)
                            {
                                if (!ORIGINtag) ORIGINtag = true;
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("加工原点レイヤ名「" + textBoxOrigin.Text + "」の円が見つかりましたが、2個目以上なので無視します。");
                                    k = -1;
                                }
                            }
                            else break;
                        }
                        else if (a == " 10")
                        {
                            k = n + 1;
                            n = CAM_text.IndexOf("\n", k);
                            x1 = float.Parse(Mid_A(CAM_text, k, n - k));
                        }
                        else if (a == " 20")
                        {
                            k = n + 1;
                            n = CAM_text.IndexOf("\n", k);
                            y1 = float.Parse(Mid_A(CAM_text, k, n - k));
                            r = 1;  //終了フラグ
                        }
                    }
                    // k of -1 leaves the search. Otherwise the next CIRCLE is looked for past the
                    // line just read, and a failed IndexOf returns -1, which also ends the loop.
                    if (k == -1) break;
                    k = CAM_text.IndexOf("CIRCLE", n);
                }
            }

            // label26 shows the origin in DXF coordinates. For example, a centre of (50, 20) is
            // shown as X50 Y20, and a LINE point at (60, 25) is then written with X 10 and Y 5.
            if (!ORIGINtag) label26.Text = "X 0.0 Y 0.0";
            else
            {
                label26.Text = "X" + x1.ToString() + " Y" + y1.ToString();
                System.Windows.Forms.MessageBox.Show("加工原点レイヤ名「" + textBoxOrigin.Text + "」の円が見つかりました。\n円の中心 (X" + x1.ToString() + " Y" + y1.ToString() + " )を加工原点（X0Y0）とします。");
            }

            // The main pass restarts at the same position just after ENTITIES.
            k = CAM_text.IndexOf("ENTITIES", 0) + 9;


            // Every line of the section passes through this switch. Entity names select a case,
            // and group codes and values not consumed by a case fall into default, so the loop
            // steps past them one line at a time.
            while (k <= ct_Max - 1)
            {
                n = CAM_text.IndexOf("\n", k);
                a = Mid_A(CAM_text, k, n - k);
                // An entity case consumes lines up to the "  0" code that precedes the next entity
                // name. The loop bottom then steps onto that name.
                switch (a)
                {
                    case "LINE":
                        // Groups 10/20/30 give the start point and 11/21/31 the end point, in any
                        // order. The record is built only when the "  0" that ends the entity is
                        // reached.
                        r = 0;  //終了フラグ
                        
                        while (r == 0)
                        {
                            k = n + 1;
                            n = CAM_text.IndexOf("\n", k);
                            a = Mid_A(CAM_text, k, n - k);
                            switch (a)
                            {
                                case " 10":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    xx1 = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;
                                    break;
                                case " 20":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    yy1 = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;
                                    break;
                                case " 30":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    zz1 = float.Parse(Mid_A(CAM_text, k, n - k));
                                    break;
                                case " 11":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    xx2 = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;
                                    break;
                                case " 21":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    yy2 = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;
                                    break;
                                case " 31":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    zz2 = float.Parse(Mid_A(CAM_text, k, n - k));
                                    break;
                                case "  0":
                                    // Fields a, b, c are the start X, Y, Z and d, e, f the end; g
                                    // is written as 0. Each number passes through
                                    // numerical_check_DXF with mode 1 before it is written.
                                    Sstring = "線a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c" + numerical_check_DXF(1, zz1.ToString()) + "d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f" + numerical_check_DXF(1, zz2.ToString()) + "g0";
                                    // Zeroing here keeps this entity's coordinates from carrying
                                    // into the next one that reuses these variables.
                                    xx1 = 0;
                                    yy1 = 0;
                                    zz1 = 0;
                                    xx2 = 0;
                                    yy2 = 0;
                                    zz2 = 0;
                                    r = 1;
                                    LINE = true; //NCデータにsStringを格納するフラグ
                                    break;
                            }
                        }
                        break;
                    case "CIRCLE":
                        
                        // A circle whose layer contains the origin name sets r at group 8 and
                        // clears LINE, so it gets no record. Its remaining lines are then read by
                        // the main loop and fall into default. The match is by substring, so every
                        // circle on such a layer is skipped, not only the one chosen as origin.
                        r = 0;  //終了フラグ
                        while (r == 0)
                        {
                            k = n + 1;
                            n = CAM_text.IndexOf("\n", k);
                            a = Mid_A(CAM_text, k, n - k);
                            switch (a)
                            {
                                case "  8":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    layer = Mid_A(CAM_text, k, n - k);
                                    if (layer.IndexOf(textBoxOrigin.Text) >= 0)
                                    {
                                        r = 1;
                                        LINE = false;   //原点の円なので無視する
                                    }
                                    break;
                                case " 10":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r_x = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;  //円の中心X
                                    break;
                                case " 20":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r_y = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;  //円の中心Y
                                    break;
                                case " 30":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r_z = float.Parse(Mid_A(CAM_text, k, n - k));
                                    break;
                                case " 40":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r_ = float.Parse(Mid_A(CAM_text, k, n - k));
                                    break;
                                case "  0":
                                    // A full circle is written as a path that starts and ends at
                                    // its rightmost point, X = centre X + radius. For example,
                                    // centre (10, 5) with radius 3 gives start and end (13, 5),
                                    // with g, h, i the centre (10, 5, Z) and j the radius 3.
                                    xx1 = r_x + r_;
                                    Sstring = "円a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, r_y.ToString()) + "c" + numerical_check_DXF(1, r_z.ToString()) + "d" + numerical_check_DXF(1, xx1.ToString()) + "e" + numerical_check_DXF(1, r_y.ToString()) + "f" + numerical_check_DXF(1, r_z.ToString()) + "g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "i" + numerical_check_DXF(1, r_z.ToString()) + "j" + numerical_check_DXF(1, r_.ToString());
                                    r_x = 0;
                                    r_y = 0;
                                    r_z = 0;
                                    r_ = 0;
                                    r = 1;
                                    LINE = true;
                                    break;
                            }
                        }
                        break;
                    case "ARC":
                        
                        // Groups 50 and 51 are the start and end angles in degrees. The end points
                        // are derived from them when the entity ends.
                        r = 0;  //終了フラグ

                        while (r == 0)
                        {
                            k = n + 1;
                            n = CAM_text.IndexOf("\n", k);
                            a = Mid_A(CAM_text, k, n - k);
                            switch (a)
                            {
                                case " 10":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r_x = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;  //円の中心X
                                    break;
                                case " 20":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r_y = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;  //円の中心Y
                                    break;
                                case " 30":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r_z = float.Parse(Mid_A(CAM_text, k, n - k));
                                    break;
                                case " 40":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r_ = float.Parse(Mid_A(CAM_text, k, n - k));
                                    break;
                                case " 50":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r1 = float.Parse(Mid_A(CAM_text, k, n - k));//Sta角
                                    break;
                                case " 51":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    r2 = float.Parse(Mid_A(CAM_text, k, n - k));
                                    break;

                                case "  0":
                                    // Angles are converted to radians and placed on the circle
                                    // around the centre. For example, centre (0, 0), radius 10 and
                                    // angles 0 and 90 give start (10, 0) and end (about 0, 10).
                                    // Both ends take the centre's Z, and k and l carry the two
                                    // angles as read.
                                    xx1 = r_x + r_ * (float)(Math.Cos(r1 * (float)Math.PI / 180));
                                    yy1 = r_y + r_ * (float)(Math.Sin(r1 * (float)Math.PI / 180));
                                    xx2 = r_x + r_ * (float)(Math.Cos(r2 * (float)Math.PI / 180));
                                    yy2 = r_y + r_ * (float)(Math.Sin(r2 * (float)Math.PI / 180));
                                    Sstring = "弧a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c" + numerical_check_DXF(1, r_z.ToString()) + "d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f" + numerical_check_DXF(1, r_z.ToString()) + "g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "i" + numerical_check_DXF(1, r_z.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "k" + numerical_check_DXF(1, r1.ToString()) + "l" + numerical_check_DXF(1, r2.ToString());
                                    xx1 = 0;
                                    yy1 = 0;
                                    xx2 = 0;
                                    yy2 = 0;
                                    r_x = 0;
                                    r_y = 0;
                                    r_z = 0;
                                    r_ = 0;
                                    r1 = 0;
                                    r2 = 0;
                                    r = 1;
                                    LINE = true;
                                    break;
                            }
                        }
                        break;
                    case "LWPOLYLINE":
                        // Group 90 is the vertex count and group 70 the flags. The records of this
                        // entity go straight into NCtext; the output step at its end contributes
                        // only the last newline and count.
                        r = 0;  //終了フラグ
                        // rrr at 0 makes the first segment take its own mark, and clearing both
                        // bulges keeps values from an earlier polyline out of this one.
                        rrr = 0;
                        flg42s = 0;
                        flg42p = 0;
                        while (r == 0)
                        {
                            k = n + 1;
                            n = CAM_text.IndexOf("\n", k);
                            a = Mid_A(CAM_text, k, n - k);
                            switch (a)
                            {
                                case " 90":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    rr = int.Parse(Mid_A(CAM_text, k, n - k));
                                    // For two vertices, the branch below writes the records and
                                    // clears fewVertices again before the output step. With fewer
                                    // than two, nothing is written for this polyline.
                                    if (rr > 2) fewVertices = false; else fewVertices = true;
                                    break;
                                case " 70":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    rrrr = int.Parse(Mid_A(CAM_text, k, n - k));
                                    // A flags value of exactly 128 is treated as 0, so it counts
                                    // as open. Any other non-zero value, such as 1 or 129, is
                                    // handled as closed below.
                                    if (rrrr == 128) rrrr = 0;
                                    break;
                                case " 10":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    // The first vertex becomes the start of the first segment and
                                    // is also kept in xxx1, yyy1 for the closing segment.
                                    xx1 = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;
                                    xxx1 = xx1;
                                    break;
                                case " 20":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    yy1 = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;
                                    yyy1 = yy1;
                                    // After the first vertex's Y value the next line is peeked
                                    // without moving n. If it is group 42, its value is that
                                    // vertex's bulge and n jumps past it; otherwise the peeked
                                    // line is read again by the normal flow.
                                    k2 = n + 1;
                                    n2 = CAM_text.IndexOf("\n", k2);
                                    aa = Mid_A(CAM_text, k2, n2 - k2);
                                    if (aa == " 42")
                                    {
                                        k2 = n2 + 1;
                                        n2 = CAM_text.IndexOf("\n", k2);
                                        flg42s = float.Parse(Mid_A(CAM_text, k2, n2 - k2));
                                        n = n2;
                                    }
                                    // For two vertices, the second vertex is read directly, taking
                                    // the next four lines as code 10, X, code 20, Y. The code
                                    // lines are read into a but not checked.
                                    if (rr == 2)
                                    {
                                        k = n + 1;
                                        n = CAM_text.IndexOf("\n", k);
                                        a = Mid_A(CAM_text, k, n - k);
                                        k = n + 1;
                                        n = CAM_text.IndexOf("\n", k);
                                        xx2 = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;
                                        k = n + 1;
                                        n = CAM_text.IndexOf("\n", k);
                                        a = Mid_A(CAM_text, k, n - k);
                                        k = n + 1;
                                        n = CAM_text.IndexOf("\n", k);
                                        yy2 = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;
                                        if (rrrr != 0)
                                        {
                                            // Closed: the segment to the second vertex heads the
                                            // path, and the one back with the second vertex's
                                            // bulge closes it.
                                            k2 = n + 1;
                                            n2 = CAM_text.IndexOf("\n", k2);
                                            if (Mid_A(CAM_text, k2, n2 - k2) == " 42")
                                            {
                                                k2 = n2 + 1;
                                                n2 = CAM_text.IndexOf("\n", k2);
                                                flg42p = float.Parse(Mid_A(CAM_text, k2, n2 - k2));
                                                n = n2;
                                            }
                                            // The first segment is straight when the first vertex
                                            // has no bulge. Otherwise CENTER_XY_DXFPOLYLINE fills
                                            // r_x, r_y and r_ through ref from the two end points
                                            // and the bulge, and these are written as g, h and j,
                                            // with the bulge itself as m. Z is written as 0 for
                                            // this polyline type.
                                            if (flg42s == 0)
                                                NCtext = NCtext + "連a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g0\n";
                                            else
                                            {
                                                CENTER_XY_DXFPOLYLINE(xx1, yy1, xx2, yy2, flg42s, ref r_x, ref r_y, ref r_);
                                                NCtext = NCtext + "膨a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42s.ToString()) + "\n";
                                            }
                                            // The closing record has no newline of its own. The
                                            // output step adds it and counts it, so together with
                                            // index++ below a closed two-vertex polyline counts
                                            // two records.
                                            if (flg42p == 0)
                                                NCtext = NCtext + "閉a" + numerical_check_DXF(1, xx2.ToString()) + "b" + numerical_check_DXF(1, yy2.ToString()) + "c0d" + numerical_check_DXF(1, xx1.ToString()) + "e" + numerical_check_DXF(1, yy1.ToString()) + "f0g0";
                                            else
                                            {
                                                CENTER_XY_DXFPOLYLINE(xx2, yy2, xx1, yy1, flg42p, ref r_x, ref r_y, ref r_);
                                                NCtext = NCtext + "尻a" + numerical_check_DXF(1, xx2.ToString()) + "b" + numerical_check_DXF(1, yy2.ToString()) + "c0d" + numerical_check_DXF(1, xx1.ToString()) + "e" + numerical_check_DXF(1, yy1.ToString()) + "f0g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42p.ToString());
                                            }
                                            flg42p = 0;
                                            index++;
                                        }
                                        else if (flg42s == 0)
                                        {
                                            // An open straight two-vertex polyline becomes one
                                            // record marked like a LINE, with both Z values 0.
                                            NCtext = NCtext + "線a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g0";
                                        }
                                        else
                                        {
                                            // The ARC record, written from the end for a
                                            // clockwise bulge.
                                            NCtext = NCtext + DXF_ArcRecord(xx1, yy1, xx2, yy2, 0, flg42s);
                                        }
                                        // r = 1 ends the entity here, before its "  0" is read,
                                        // and the lines left are passed over by the main loop's
                                        // default. Clearing fewVertices lets the output step add
                                        // the newline and count this record.
                                        xx1 = 0;
                                        yy1 = 0;
                                        xx2 = 0;
                                        yy2 = 0;
                                        r = 1;
                                        LINE = true;
                                        fewVertices = false;
                                    }
                                    else
                                    {
                                        // With more than two vertices, each later vertex is read
                                        // in this loop, and rr is decremented at every group 20.
                                        // For 4 vertices, rr is 4 at the second vertex (first
                                        // segment), 3 at the third (middle segment) and 2 at the
                                        // fourth, the last one. For one or zero vertices the loop
                                        // does not run and nothing is written.
                                        while (rr > 1)
                                        {
                                            k = n + 1;
                                            n = CAM_text.IndexOf("\n", k);
                                            a = Mid_A(CAM_text, k, n - k);
                                            if (a == " 10")
                                            {
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                xx2 = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;
                                            }
                                            else if (a == " 20")
                                            {
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                yy2 = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;
                                                if ((fewVertices && rr > 1) || (!fewVertices && rr > 2))
                                                {
                                                    // The first segment uses flg42s, the first vertex's
                                                    // bulge peeked earlier, and is written with its
                                                    // newline. rrr then moves later segments to the
                                                    // middle-segment marks.
                                                    if (rrr == 0)   //線が始まり
                                                    {
                                                        if (flg42s == 0)
                                                        {
                                                            NCtext = NCtext + "連a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g0\n";
                                                        }
                                                        else
                                                        {
                                                            CENTER_XY_DXFPOLYLINE(xx1, yy1, xx2, yy2, flg42s, ref r_x, ref r_y, ref r_);
                                                            NCtext = NCtext + "膨a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42s.ToString()) + "\n";
                                                            flg42s = 0;
                                                        }
                                                        rrr++;
                                                    }
                                                    else
                                                    {
                                                        // Middle segments use flg42p, the bulge peeked after
                                                        // the previous vertex, that is, the bulge of this
                                                        // segment's own start vertex. It is cleared once
                                                        // used, so a vertex without group 42 gives a
                                                        // straight segment.
                                                        if (flg42p == 0)
                                                        {
                                                            NCtext = NCtext + "続a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g0\n";
                                                        }
                                                        else
                                                        {
                                                            CENTER_XY_DXFPOLYLINE(xx1, yy1, xx2, yy2, flg42p, ref r_x, ref r_y, ref r_);
                                                            NCtext = NCtext + "張a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42p.ToString()) + "\n";
                                                            flg42p = 0;
                                                        }
                                                    }
                                                    // The end of this segment becomes the start of the
                                                    // next, and index counts the record just written
                                                    // with its newline.
                                                    xx1 = xx2;
                                                    yy1 = yy2;
                                                    index++;
                                                }
                                                else if (rrrr == 0)
                                                {
                                                    // The last segment of an open polyline is written
                                                    // without a newline and without index++, because the
                                                    // output step at the entity's "  0" adds both. For 3
                                                    // straight vertices this gives 2 records: the
                                                    // first-segment record counted here and the last one
                                                    // counted by the output step.
                                                    if (flg42p == 0)
                                                    {
                                                        NCtext = NCtext + "開a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g0";
                                                    }
                                                    else
                                                    {
                                                        CENTER_XY_DXFPOLYLINE(xx1, yy1, xx2, yy2, flg42p, ref r_x, ref r_y, ref r_);
                                                        NCtext = NCtext + "尾a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42p.ToString());
                                                        r_x = 0;
                                                        r_y = 0;
                                                        r_ = 0;
                                                        flg42p = 0;
                                                    }
                                                    xx1 = 0;
                                                    yy1 = 0;
                                                    xx2 = 0;
                                                    yy2 = 0;
                                                }
                                                else
                                                {
                                                    // For a closed polyline, the segment to the last
                                                    // vertex is written like a middle one. Then the last
                                                    // vertex's bulge is peeked, and the segment back to
                                                    // xxx1, yyy1 closes the path. The closing record is
                                                    // counted by the output step, so 3 vertices give 3
                                                    // records, with index rising by 1 for the first
                                                    // segment, 1 here, and 1 at output.
                                                    if (flg42p == 0)
                                                    {
                                                        NCtext = NCtext + "続a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g0\n";
                                                    }
                                                    else
                                                    {
                                                        CENTER_XY_DXFPOLYLINE(xx1, yy1, xx2, yy2, flg42p, ref r_x, ref r_y, ref r_);
                                                        NCtext = NCtext + "張a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c0d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f0g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42p.ToString()) + "\n";
                                                        flg42p = 0;
                                                    }
                                                    k2 = n + 1;
                                                    n2 = CAM_text.IndexOf("\n", k2);
                                                    aa = Mid_A(CAM_text, k2, n2 - k2);
                                                    if (aa == " 42")
                                                    {
                                                        k2 = n2 + 1;
                                                        n2 = CAM_text.IndexOf("\n", k2);
                                                        flg42p = float.Parse(Mid_A(CAM_text, k2, n2 - k2));
                                                        n = n2;
                                                    }
                                                    if (flg42p == 0)
                                                    {
                                                        NCtext = NCtext + "閉a" + numerical_check_DXF(1, xx2.ToString()) + "b" + numerical_check_DXF(1, yy2.ToString()) + "c0d" + numerical_check_DXF(1, xxx1.ToString()) + "e" + numerical_check_DXF(1, yyy1.ToString()) + "f0g0";
                                                    }
                                                    else
                                                    {
                                                        CENTER_XY_DXFPOLYLINE(xx2, yy2, xxx1, yyy1, flg42p, ref r_x, ref r_y, ref r_);
                                                        NCtext = NCtext + "尻a" + numerical_check_DXF(1, xx2.ToString()) + "b" + numerical_check_DXF(1, yy2.ToString()) + "c0d" + numerical_check_DXF(1, xxx1.ToString()) + "e" + numerical_check_DXF(1, yyy1.ToString()) + "f0g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42p.ToString());
                                                        r_x = 0;
                                                        r_y = 0;
                                                        r_ = 0;
                                                        flg42p = 0;
                                                    }
                                                    index++;
                                                    xx1 = 0;
                                                    yy1 = 0;
                                                    xx2 = 0;
                                                    yy2 = 0;
                                                }
                                                rr--;
                                            }
                                            // After every line read in this loop, the next line is
                                            // peeked for group 42. A bulge found after a vertex's
                                            // Y belongs to that vertex, and so to the segment that
                                            // starts there, and is used on the next pass.
                                            k2 = n + 1;
                                            n2 = CAM_text.IndexOf("\n", k2);
                                            aa = Mid_A(CAM_text, k2, n2 - k2);
                                            if (aa == " 42")
                                            {
                                                k2 = n2 + 1;
                                                n2 = CAM_text.IndexOf("\n", k2);
                                                flg42p = float.Parse(Mid_A(CAM_text, k2, n2 - k2));
                                                n = n2;
                                            }
                                        }
                                    }
                                    break;

                                case "  0":
                                    // The "  0" ending the entity triggers the output step, which
                                    // supplies the last record's newline. For a two-vertex
                                    // polyline r is already 1, so this case is not reached.
                                    r = 1;
                                    LINE = true;
                                    break;
                            }
                        }
                        break;
                    case "POLYLINE":
                        // The vertices of this polyline type are separate VERTEX entities that end
                        // with SEQEND. Unlike LWPOLYLINE, Z values from group 30 are written, and
                        // each segment is emitted when its end vertex's group 30 is read, so a
                        // vertex without group 30 writes no segment.
                        r = 0;  //終了フラグ
                        rrr = 0;
                        flg42p = 0;
                        while (r == 0)
                        {
                            k = n + 1;
                            n = CAM_text.IndexOf("\n", k);
                            a = Mid_A(CAM_text, k, n - k);
                            switch (a)
                            {

                                case " 70":
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    // Bit 1 of this value is tested after SEQEND to choose between
                                    // the open fixup and the closing segment.
                                    rrrr = int.Parse(Mid_A(CAM_text, k, n - k));
                                    break;
                                case "VERTEX":
                                    // The first VERTEX clears beforeVertex so that a later "  0"
                                    // can end the entity. Its pairs are read up to the next VERTEX
                                    // line and give the start point, which is also saved in
                                    // xxx1..zzz1, and the first bulge, which goes into both flg42p
                                    // and flg42s.
                                    beforeVertex = false;
                                    k = n + 1;
                                    n = CAM_text.IndexOf("\n", k);
                                    a = Mid_A(CAM_text, k, n - k);
                                    while (a != "VERTEX")
                                    {
                                        k = n + 1;
                                        n = CAM_text.IndexOf("\n", k);
                                        a = Mid_A(CAM_text, k, n - k);
                                        switch (a)
                                        {
                                            case " 10":
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                xx1 = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;
                                                xxx1 = xx1;
                                                break;
                                            case " 20":
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                yy1 = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;
                                                yyy1 = yy1;
                                                break;
                                            case " 30":
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                zz1 = float.Parse(Mid_A(CAM_text, k, n - k));
                                                zzz1 = zz1;
                                                break;
                                            case " 42":
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                flg42p = float.Parse(Mid_A(CAM_text, k, n - k));
                                                flg42s = flg42p;    //１だけ遅らす
                                                break;
                                        }
                                    }
                                    // Later vertices are read up to SEQEND. The code expects a
                                    // vertex's group 42 to follow its group 30. So when a segment
                                    // is written at group 30, flg42p still holds the bulge of the
                                    // segment's start vertex; it is cleared right after, and the
                                    // current vertex's group 42, if any, sets it again for the
                                    // next segment.
                                    while (a != "SEQEND")
                                    {
                                        k = n + 1;
                                        n = CAM_text.IndexOf("\n", k);
                                        a = Mid_A(CAM_text, k, n - k);
                                        switch (a)
                                        {
                                            case " 10":
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                xx2 = float.Parse(Mid_A(CAM_text, k, n - k)) - x1;
                                                break;
                                            case " 20":
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                yy2 = float.Parse(Mid_A(CAM_text, k, n - k)) - y1;
                                                break;
                                            case " 30":
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                zz2 = float.Parse(Mid_A(CAM_text, k, n - k));
                                                // The first segment's m field takes flg42s, which
                                                // equals flg42p here because both were set from the
                                                // first vertex. Setting flg42s from flg42p keeps the
                                                // bulge of the segment just written.
                                                if (rrr == 0)
                                                {
                                                    if (flg42p == 0)
                                                    {
                                                        NCtext = NCtext + "連a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c" + numerical_check_DXF(1, zz1.ToString()) + "d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f" + numerical_check_DXF(1, zz2.ToString()) + "g0\n";
                                                    }
                                                    else
                                                    {
                                                        CENTER_XY_DXFPOLYLINE(xx1, yy1, xx2, yy2, flg42p, ref r_x, ref r_y, ref r_);
                                                        NCtext = NCtext + "膨a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c" + numerical_check_DXF(1, zz1.ToString()) + "d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f" + numerical_check_DXF(1, zz2.ToString()) + "g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42s.ToString()) + "\n";
                                                        flg42s = flg42p;
                                                        flg42p = 0;
                                                        r_x = 0;
                                                        r_y = 0;
                                                        r_ = 0;
                                                    }
                                                    rrr++;
                                                }
                                                else
                                                {
                                                    // In middle segments flg42s becomes 0 for a straight
                                                    // one and the bulge for a bulged one, tracking the
                                                    // last segment written.
                                                    if (flg42p == 0)
                                                    {
                                                        NCtext = NCtext + "続a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c" + numerical_check_DXF(1, zz1.ToString()) + "d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f" + numerical_check_DXF(1, zz2.ToString()) + "g0\n";
                                                        flg42s = 0;
                                                    }
                                                    else
                                                    {
                                                        CENTER_XY_DXFPOLYLINE(xx1, yy1, xx2, yy2, flg42p, ref r_x, ref r_y, ref r_);
                                                        NCtext = NCtext + "張a" + numerical_check_DXF(1, xx1.ToString()) + "b" + numerical_check_DXF(1, yy1.ToString()) + "c" + numerical_check_DXF(1, zz1.ToString()) + "d" + numerical_check_DXF(1, xx2.ToString()) + "e" + numerical_check_DXF(1, yy2.ToString()) + "f" + numerical_check_DXF(1, zz2.ToString()) + "g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42p.ToString()) + "\n";
                                                        flg42s = flg42p;
                                                        flg42p = 0;
                                                        r_x = 0;
                                                        r_y = 0;
                                                        r_ = 0;
                                                    }
                                                }
                                                // This vertex becomes the next segment's start.
                                                // index counts every segment written here, including
                                                // an open polyline's last one, which the fixup below
                                                // rewrites.
                                                xx1 = xx2;
                                                yy1 = yy2;
                                                zz1 = zz2;
                                                flg42p = 0;
                                                index++;
                                                break;
                                            case " 42":
                                                k = n + 1;
                                                n = CAM_text.IndexOf("\n", k);
                                                flg42p = float.Parse(Mid_A(CAM_text, k, n - k));
                                                break;
                                        }
                                    }

                                    // Open polyline (bit 1 of group 70 clear): its last record, 続 or
                                    // 張, is turned into 開 or 尾 by replacing that character, and its
                                    // trailing newline is cut. A lone first record (two vertices)
                                    // becomes the 線 a LINE gives or the 弧 an ARC gives. index is
                                    // decremented because, unlike the LWPOLYLINE path, this entity is
                                    // also counted in the generic output step.
                                    if ((rrrr & 1) == 0)
                                    {
                                        // The search starts at Length - 2, which skips the newline
                                        // ending the last record and finds the one before it. last
                                        // is then the first character of the last record, or 0
                                        // when there is only one record (-1 + 1). For example,
                                        // "連…\n続…\n" puts last on 続.
                                        int last = NCtext.LastIndexOf('\n', NCtext.Length - 2) + 1;
                                        // A single bulged segment is rebuilt from the first vertex
                                        // (xxx1, yyy1) to the last (xx1, yy1, into which xx2 was
                                        // copied), using the bulge held in flg42s and the last
                                        // vertex's Z.
                                        if (NCtext[last] == '膨') NCtext = Mid_A(NCtext, 0, last) + DXF_ArcRecord(xxx1, yyy1, xx1, yy1, zz1, flg42s) + "\n";
                                        xx1 = 0;
                                        yy1 = 0;
                                        zz1 = 0;
                                        xx2 = 0;
                                        yy2 = 0;
                                        zz2 = 0;
                                        // Only the first character is replaced. Its position in
                                        // 続連張弧 selects the character at the same position in 開線尾弧,
                                        // and the rest of the record from last + 1 is kept as is.
                                        NCtext = Mid_A(NCtext, 0, last) + "開線尾弧"["続連張弧".IndexOf(NCtext[last])] + Mid_A(NCtext, last + 1, NCtext.Length);
                                        NCtext = Mid_A(NCtext, 0, NCtext.Length - 1);    //開くと終わりの\nがいらない
                                        flg42s = 0;
                                        index--;
                                    }
                                    else
                                    {
                                        // The closing segment runs from the last vertex (xx2, yy2,
                                        // zz2) back to the first (xxx1, yyy1, zzz1) and is bulged
                                        // when the last vertex carried group 42. It has no
                                        // newline, because the output step adds one and counts it,
                                        // so N vertices give N records.
                                        if (flg42p == 0)
                                        {
                                            NCtext = NCtext + "閉a" + numerical_check_DXF(1, xx2.ToString()) + "b" + numerical_check_DXF(1, yy2.ToString()) + "c" + numerical_check_DXF(1, zz2.ToString()) + "d" + numerical_check_DXF(1, xxx1.ToString()) + "e" + numerical_check_DXF(1, yyy1.ToString()) + "f" + numerical_check_DXF(1, zzz1.ToString()) + "g0";
                                        }
                                        else
                                        {
                                            CENTER_XY_DXFPOLYLINE(xx2, yy2, xxx1, yyy1, flg42p, ref r_x, ref r_y, ref r_);
                                            NCtext = NCtext + "尻a" + numerical_check_DXF(1, xx2.ToString()) + "b" + numerical_check_DXF(1, yy2.ToString()) + "c" + numerical_check_DXF(1, zz2.ToString()) + "d" + numerical_check_DXF(1, xxx1.ToString()) + "e" + numerical_check_DXF(1, yyy1.ToString()) + "f" + numerical_check_DXF(1, zzz1.ToString()) + "g" + numerical_check_DXF(1, r_x.ToString()) + "h" + numerical_check_DXF(1, r_y.ToString()) + "j" + numerical_check_DXF(1, r_.ToString()) + "m" + numerical_check_DXF(1, flg42p.ToString());
                                            r_x = 0;
                                            r_y = 0;
                                            r_ = 0;
                                            flg42p = 0;
                                        }
                                        xx1 = 0;
                                        yy1 = 0;
                                        zz1 = 0;
                                        xx2 = 0;
                                        yy2 = 0;
                                        zz2 = 0;
                                    }
                                    break;

                                case "  0":
                                    // A "  0" that comes before the first VERTEX belongs to the
                                    // polyline header and is ignored. Once vertices have been
                                    // read, the "  0" after SEQEND ends the entity.
                                    if (!beforeVertex)
                                    {
                                        r = 1;
                                        LINE = true;
                                    }
                                    break;
                            }
                        }
                        break;
                    case "POINT":
                        // All unsupported types share one warning budget through data_update_flg.
                        // For example, a POINT followed by two SPLINEs shows the POINT message,
                        // then the notice, then nothing.
                        if (data_update_flg == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("点要素(POINT)がありましたが、無視します。");
                            data_update_flg++;
                        }
                        else if (data_update_flg < 2)
                        {
                            System.Windows.Forms.MessageBox.Show("以降、変換できない要素は、すべて無視します。");
                            data_update_flg++;
                        }
                        // Clearing LINE keeps the output step from writing anything. The pairs of
                        // the skipped entity are then passed over by default.
                        LINE = false;
                        break;
                    case "SPLINE":
                        if (data_update_flg == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("スプライン要素(SPLINE)がありましたが、無視します。");
                            data_update_flg++;
                        }
                        else if (data_update_flg < 2)
                        {
                            System.Windows.Forms.MessageBox.Show("以降、変換できない要素は、すべて無視します。");
                            data_update_flg++;
                        }
                        LINE = false;
                        break;
                    case "ELLIPSE":
                        if (data_update_flg == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("楕円要素(ELLIPSE)がありましたが、無視します。");
                            data_update_flg++;
                        }
                        else if (data_update_flg < 2)
                        {
                            System.Windows.Forms.MessageBox.Show("以降、変換できない要素は、すべて無視します。");
                            data_update_flg++;
                        }
                        LINE = false;
                        break;
                    case "MLINE":
                        if (data_update_flg == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("マルチライン要素(MLINE)がありましたが、無視します。");
                            data_update_flg++;
                        }
                        else if (data_update_flg < 2)
                        {
                            System.Windows.Forms.MessageBox.Show("以降、変換できない要素は、すべて無視します。");
                            data_update_flg++;
                        }
                        LINE = false;
                        break;
                    case "ENDSEC":
                        r = 0;  //終了フラグ
                        // Setting ct_Max to 0 fails the loop test after this pass, so nothing
                        // after the ENTITIES section is read.
                        ct_Max = 0;
                        break;

                    default:
                        break;  //ルール化されてない要素は無視
                }
                // IF LINE is "TRUE" THEN データ出力
                if (LINE)
                {
                    // 出力
                    if (!fewVertices)
                    {
                        // Shared output step. It appends Sstring (empty for polyline cases, whose
                        // records are already in NCtext) plus a newline and counts one record. It
                        // is skipped while fewVertices is set.
                        NCtext = NCtext + Sstring + "\n";
                        index++;
                    }
                    // Resetting these prepares for the next entity. beforeVertex must be true
                    // again before the next POLYLINE header is read.
                    Sstring = "";
                    LINE = false;
                    beforeVertex = true;
                }
                // Steps past the line just used. After an entity case this is the "  0" line, so
                // the next pass reads the following entity's name.
                k = n + 1;

            }

            // MWL 1 selects the mill converter and 2 the wire converter. Any other value converts
            // nothing but still runs the post-steps below. With no records, a message is shown
            // instead of converting.
            if (MWL == 1)
            {
                //MILL NCtextをNCコード化
                if (index > 0) DXFtextCAM_MILL(NCtext, index);
                else System.Windows.Forms.MessageBox.Show("NCプログラムに変換できる要素がありませんでした。");
            }
            else if (MWL == 2)
            {
                //WIRE NCtextをNCコード化
                if (index > 0) DXFtextCAM_WIRE_OnlyOne(NCtext, index);
                else System.Windows.Forms.MessageBox.Show("NCプログラムに変換できる要素がありませんでした。");
            }

            // Both post-steps work on the text in richTextBox2 and copy it into CAM_text first, so
            // after either one runs, CAM_text no longer holds the DXF text.
            if (this.checkBoxModaliy.Checked)
            {
                this.CAM_text = this.richTextBox2.Text;
                this.richTextBox2.Text = Modality_B(this.CAM_text);
            }
            if (this.checkBoxSeqNum.Checked)
            {
                this.CAM_text = this.richTextBox2.Text;
                // SequenceNum_A is given "Auto", a space and the current line count of
                // richTextBox2, and its result replaces the box's text.
                this.richTextBox2.Text = SequenceNum_A("Auto", " ", this.richTextBox2.Lines.Length);
            }
        }
        #endregion
    }
}
