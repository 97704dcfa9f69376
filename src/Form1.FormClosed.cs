/*
 * Saves the main window's state when it closes. Form1_FormClosed copies each input control's
 * current value into a matching key of NCx2.Properties.Settings.Default, calls Save() once, and
 * then closes serialPort1 if it is open. Text and combo boxes are stored as their Text strings,
 * check boxes and radio buttons as Checked bools, scroll bars as their integer Value, tab controls
 * as SelectedIndex, and the text size as TextBox1.Font.Size. In a few groups one text box feeds
 * different keys depending on a mode check box or radio button. In that case the keys of the
 * inactive mode keep their earlier saved values. The controls can still be read here because
 * FormClosed is raised before the form is disposed.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;

using System.Drawing;
using System.IO;
using System.Windows.Forms;
using File = System.IO.File;
using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;
using Timer = System.Windows.Forms.Timer;
using Point = System.Drawing.Point;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        #region -------- FormClosed --------
        /// <summary>
        /// Runs once when the main window has closed. Every on-screen value is copied into the
        /// application settings, then the settings are saved, then the serial port is closed. The
        /// copy has to come first because Save() writes only what was already assigned; a value set
        /// after Save() would be lost on the next start.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            //F11 基本条件設定 のIni
            NCx2.Properties.Settings.Default.D_F111checkBoxR2ndABS = SecondAbsCheckBox.Checked;
            // Text boxes are stored as raw strings and nothing is parsed here, so an empty or
            // non-numeric entry is saved exactly as typed. Any parsing and validation falls to
            // whatever reads these settings back.
            NCx2.Properties.Settings.Default.D_F111checkBoxR2nd = F111checkBoxR2nd.Checked;

            //F14 輪郭ﾌﾟﾛｸﾞﾗﾑ条件設定
            NCx2.Properties.Settings.Default.D_F114textBoxP01 = F114textBoxP01.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS01 = F114textBoxPS01.Text;
            // Rows 01 to 19 each pair a P box with its PS box, and the key uses the same row
            // number as the control. To add a row, add both keys to the settings and a matching
            // line here. Otherwise the new boxes are never saved.
            NCx2.Properties.Settings.Default.D_F114textBoxP02 = F114textBoxP02.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS02 = F114textBoxPS02.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP03 = F114textBoxP03.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS03 = F114textBoxPS03.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP04 = F114textBoxP04.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS04 = F114textBoxPS04.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP05 = F114textBoxP05.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS05 = F114textBoxPS05.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP06 = F114textBoxP06.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS06 = F114textBoxPS06.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP07 = F114textBoxP07.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS07 = F114textBoxPS07.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP08 = F114textBoxP08.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS08 = F114textBoxPS08.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP09 = F114textBoxP09.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS09 = F114textBoxPS09.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP10 = F114textBoxP10.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS10 = F114textBoxPS10.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP11 = F114textBoxP11.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS11 = F114textBoxPS11.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP12 = F114textBoxP12.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS12 = F114textBoxPS12.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP13 = F114textBoxP13.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS13 = F114textBoxPS13.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP14 = F114textBoxP14.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS14 = F114textBoxPS14.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP15 = F114textBoxP15.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS15 = F114textBoxPS15.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP16 = F114textBoxP16.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS16 = F114textBoxPS16.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP17 = F114textBoxP17.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS17 = F114textBoxPS17.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP18 = F114textBoxP18.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS18 = F114textBoxPS18.Text;
            NCx2.Properties.Settings.Default.D_F114textBoxP19 = F114textBoxP19.Text; NCx2.Properties.Settings.Default.D_F114textBoxPS19 = F114textBoxPS19.Text;

            //F15:G0203で2D/3D
            NCx2.Properties.Settings.Default.D_F115textBoxPBx = F115textBoxPBx.Text;
            // The twelve F115 boxes form four groups (PB, PM, PS and PR), each with an x, y and z
            // member. Each box is saved as text under the key with the same suffix, so a blank box
            // is saved as an empty string.
            NCx2.Properties.Settings.Default.D_F115textBoxPBy = F115textBoxPBy.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPBz = F115textBoxPBz.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPMx = F115textBoxPMx.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPMy = F115textBoxPMy.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPMz = F115textBoxPMz.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPSx = F115textBoxPSx.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPSy = F115textBoxPSy.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPSz = F115textBoxPSz.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPRx = F115textBoxPRx.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPRy = F115textBoxPRy.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxPRz = F115textBoxPRz.Text;

            // GEN and CopyNum are saved as typed text. A count such as 3 is stored as the string
            // "3", and any check that it is a whole number belongs to the reading side.
            NCx2.Properties.Settings.Default.D_F115textBoxGEN = F115textBoxGEN.Text;
            NCx2.Properties.Settings.Default.D_F115textBoxCopyNum = F115textBoxCopyNum.Text;
            // These three F115 flags are plain bools with no dependency between them. They are
            // saved even when the boxes they relate to are empty.
            NCx2.Properties.Settings.Default.D_F115checkBoxPSxyz = F115checkBoxPSxyz.Checked;
            NCx2.Properties.Settings.Default.D_F115checkBoxCopy = F115checkBoxCopy.Checked;
            NCx2.Properties.Settings.Default.D_F115checkBoxPSG0203toG01 = F115checkBoxPSG0203toG01.Checked;
            // Only the 3D button's state is stored in this group. No key here records the other
            // choice directly, so a false value is the only trace of it.
            NCx2.Properties.Settings.Default.D_F115radioButton3D = F115radioButton3D.Checked;
            // The planes G17, G18 and G19 are saved as three separate bools rather than as one
            // selected index. A saved set with all three false is possible if none was checked at
            // close.
            NCx2.Properties.Settings.Default.D_F115radioButtonG17 = F115radioButtonG17.Checked;
            NCx2.Properties.Settings.Default.D_F115radioButtonG18 = F115radioButtonG18.Checked;
            NCx2.Properties.Settings.Default.D_F115radioButtonG19 = F115radioButtonG19.Checked;
            // The SEcomm copy flag is kept apart from D_F115checkBoxCopy, so the two copy options
            // are saved independently.
            NCx2.Properties.Settings.Default.D_F115checkBoxCopySEcomm = F115checkBoxCopySEcomm.Checked;
            // The offset value and its check box are saved side by side. The text is kept even
            // when the box is unchecked, so turning the option back on shows the earlier value.
            NCx2.Properties.Settings.Default.D_F115textBoxOffset3 = F115textBoxOffset3.Text;
            NCx2.Properties.Settings.Default.D_F115checkBoxOffset = F115checkBoxOffset.Checked;

            //F16　ツールパス
            NCx2.Properties.Settings.Default.D_F116textBoxP1x = F116textBoxP1x.Text; NCx2.Properties.Settings.Default.D_F116textBoxP1y = F116textBoxP1y.Text;
            // The second point's value comes from P2YOrAngleTextBox, so the key name and the
            // control name differ. The box may hold a Y value or an angle, and it is stored as the
            // same text either way.
            NCx2.Properties.Settings.Default.D_F116textBoxP2x = F116textBoxP2x.Text; NCx2.Properties.Settings.Default.D_F116textBoxP2yorA = P2YOrAngleTextBox.Text;
            // Label texts are persisted along with the inputs, so whatever caption a label shows
            // at close time comes back as saved data. Renaming a label in the designer will not
            // change what is restored unless this setting is cleared.
            NCx2.Properties.Settings.Default.D_label214 = label214.Text;
            NCx2.Properties.Settings.Default.D_label213 = label213.Text;
            // The line-type flag is stored as a bool next to the point inputs it affects. Nothing
            // here ties it to the label captions saved on the lines around it.
            NCx2.Properties.Settings.Default.D_F116checkBoxLINEtype = F116checkBoxLINEtype.Checked;
            // The F116 plane buttons follow the same pattern as the F115 ones but use their own
            // keys, so each tab keeps its own plane choice.
            NCx2.Properties.Settings.Default.D_F116radioButtonG17 = F116radioButtonG17.Checked;
            NCx2.Properties.Settings.Default.D_F116radioButtonG18 = F116radioButtonG18.Checked;
            NCx2.Properties.Settings.Default.D_F116radioButtonG19 = F116radioButtonG19.Checked;
            // The X, Y and Z axis choice is likewise stored as three bools. The AxisType flag on
            // the next line is a separate key and does not select among them here.
            NCx2.Properties.Settings.Default.D_F116radioButtonXaxis = F116radioButtonXaxis.Checked;
            NCx2.Properties.Settings.Default.D_F116radioButtonYaxis = F116radioButtonYaxis.Checked;
            NCx2.Properties.Settings.Default.D_F116radioButtonZaxis = F116radioButtonZaxis.Checked;
            NCx2.Properties.Settings.Default.D_F116checkBoxAxisType = F116checkBoxAxisType.Checked;
            // D_F116checkBoxCopy and D_F116checkBoxCopySEcomm are distinct keys from the F115 pair
            // with the same suffixes, so the two tabs keep their own copy options.
            NCx2.Properties.Settings.Default.D_F116checkBoxCopy = F116checkBoxCopy.Checked;
            NCx2.Properties.Settings.Default.D_F116checkBoxCopySEcomm = F116checkBoxCopySEcomm.Checked;
            NCx2.Properties.Settings.Default.D_label215 = label215.Text;


            //F17のIni//PNC関連
            NCx2.Properties.Settings.Default.D_F117textBoxSTOPbeforeA = F117textBoxSTOPbeforeA.Text;
            // The STOP and END groups each have two "before" boxes, A and B, and one "after" box.
            // That gives six keys, all stored as text.
            NCx2.Properties.Settings.Default.D_F117textBoxSTOPbeforeB = F117textBoxSTOPbeforeB.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxSTOPafter = F117textBoxSTOPafter.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxENDbeforeA = F117textBoxENDbeforeA.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxENDbeforeB = F117textBoxENDbeforeB.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxENDafter = F117textBoxENDafter.Text;
            // The N and T flags are each saved beside two text boxes (N and N2, T and T2). The
            // boxes are saved whether or not their flag is checked.
            NCx2.Properties.Settings.Default.D_F117checkBoxN = F117checkBoxN.Checked;
            NCx2.Properties.Settings.Default.D_F117checkBoxT = F117checkBoxT.Checked;
            NCx2.Properties.Settings.Default.D_F117textBoxN = F117textBoxN.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxN2 = F117textBoxN2.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxT = F117textBoxT.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxT2 = F117textBoxT2.Text;
            // The S before and after texts are a single pair with no A to F variants, unlike the
            // "Other" group that follows.
            NCx2.Properties.Settings.Default.D_F117textBoxSbefore = F117textBoxSbefore.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxSafter = F117textBoxSafter.Text;
            // The "Other" group has letters A to F, each with one before box and one after box,
            // for twelve keys in all. The before and after keys for a letter are written together
            // so that each pair is easy to check against the settings.
            NCx2.Properties.Settings.Default.D_F117textBoxOtherbeforeA = F117textBoxOtherbeforeA.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherafterA = F117textBoxOtherafterA.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherbeforeB = F117textBoxOtherbeforeB.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherafterB = F117textBoxOtherafterB.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherbeforeC = F117textBoxOtherbeforeC.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherafterC = F117textBoxOtherafterC.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherbeforeD = F117textBoxOtherbeforeD.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherafterD = F117textBoxOtherafterD.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherbeforeE = F117textBoxOtherbeforeE.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherafterE = F117textBoxOtherafterE.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherbeforeF = F117textBoxOtherbeforeF.Text;
            NCx2.Properties.Settings.Default.D_F117textBoxOtherafterF = F117textBoxOtherafterF.Text;


            //F12 ドリル動作
            NCx2.Properties.Settings.Default.D_textBoxAccuracy = textBoxAccuracy.Text;
            // These are the drill-motion point and speed inputs. Each is stored as typed text
            // under a key named after its control.
            NCx2.Properties.Settings.Default.D_textReturnP = textReturnP.Text;
            NCx2.Properties.Settings.Default.D_textBoxBeginningP = textBoxBeginningP.Text;
            NCx2.Properties.Settings.Default.D_textBoxProcessingP = textBoxProcessingP.Text;
            NCx2.Properties.Settings.Default.D_textBoxSideV = textBoxSideV.Text;
            NCx2.Properties.Settings.Default.D_textBoxUnderV = textBoxUnderV.Text;
            NCx2.Properties.Settings.Default.D_textBoxSpinV = textBoxSpinV.Text;
            NCx2.Properties.Settings.Default.D_textBoxOrigin = textBoxOrigin.Text;
            // The first-G00 flag is an ordinary bool and does not select any key set in this
            // method.
            NCx2.Properties.Settings.Default.D_checkBox_firstG00 = checkBox_firstG00.Checked;
            // These two boxes are written here on every close, whatever mode is active. The same
            // text is written again below to one of three coordinate-specific key pairs.
            NCx2.Properties.Settings.Default.D_textBox_hetter = textBox_hetter.Text;
            NCx2.Properties.Settings.Default.D_textBox_futter = textBox_futter.Text;
            // The D_F12_checkBox_WEDM key is filled from F12_checkBox_WEDM_Many, the same control
            // that D_F12_checkBox_WEDM_Many stores further down. Both keys always receive the same
            // value.
            NCx2.Properties.Settings.Default.D_F12_checkBox_WEDM = F12_checkBox_WEDM_Many.Checked;
            // The wire-offset flag is saved separately from textBoxWireOffset. The text box itself
            // goes to one of two key sets, chosen by MorS.
            NCx2.Properties.Settings.Default.D_F12_checkBoxWireOffset = F12_checkBoxWireOffset.Checked;
            // The saved MorS flag records which of the two key sets below was written during this
            // session.
            NCx2.Properties.Settings.Default.D_F12_checkBox_MorS = F12_checkBox_MorS.Checked;
            // FeedON is a plain bool with no branch depending on it here.
            NCx2.Properties.Settings.Default.D_F12_checkBox_FeedON = F12_checkBox_FeedON.Checked;
            // The same five text boxes are shared by two modes, and F12_checkBox_MorS decides
            // which set of keys receives them. Only the set for the current mode is overwritten.
            // The other set keeps whatever was last saved for that mode, so switching modes
            // between sessions never mixes the two.
            if (F12_checkBox_MorS.Checked)
            {
                // With MorS checked, the five shared boxes go to the keys without a suffix. For
                // example, EPack01 showing "5" sets D_textBoxEPack01 to "5" and leaves
                // D_textBoxEPack01_So unchanged.
                NCx2.Properties.Settings.Default.D_textBoxEPack01 = textBoxEPack01.Text;
                NCx2.Properties.Settings.Default.D_textBoxEPack02 = textBoxEPack02.Text;
                NCx2.Properties.Settings.Default.D_textBoxWireOffset = textBoxWireOffset.Text;
                NCx2.Properties.Settings.Default.D_textBox_hetter2 = textBox_hetter2.Text;
                NCx2.Properties.Settings.Default.D_textBox_futter2 = textBox_futter2.Text;
            }
            else
            {
                // These are the "_So" keys, written only when F12_checkBox_MorS is unchecked.
                NCx2.Properties.Settings.Default.D_textBoxEPack01_So = textBoxEPack01.Text;
                // With the same example and MorS unchecked, "5" goes to D_textBoxEPack01_So
                // instead, and the suffix-free key keeps its previous text.
                NCx2.Properties.Settings.Default.D_textBoxEPack02_So = textBoxEPack02.Text;
                NCx2.Properties.Settings.Default.D_textBoxWireOffset_So = textBoxWireOffset.Text;
                NCx2.Properties.Settings.Default.D_textBox_hetter2_So = textBox_hetter2.Text;
                NCx2.Properties.Settings.Default.D_textBox_futter2_So = textBox_futter2.Text;

            }
            // This is the flag that chooses the key set above. It is saved after the branch, but
            // the order does not matter because both read the live control, not the setting.
            NCx2.Properties.Settings.Default.D_F12_checkBox_WEDM_Many = F12_checkBox_WEDM_Many.Checked;
            // Auto-connection and the start-circle text are saved whatever the MorS and Many
            // states are.
            NCx2.Properties.Settings.Default.D_F12_checkBox_WEDM_AutoConnection = F12_checkBox_WEDM_AutoConnection.Checked;
            NCx2.Properties.Settings.Default.D_F12_textBox_startCircle = F12_textBox_startCircle.Text;
            // The F121 group has its own start-circle key, distinct from
            // D_F12_textBox_startCircle, so the two tabs can hold different values.
            NCx2.Properties.Settings.Default.D_F121_checkBoxOffsetG412 = F121_checkBoxOffsetG412.Checked;
            NCx2.Properties.Settings.Default.D_F121_textBoxToolNum = F121_textBoxToolNum.Text;
            NCx2.Properties.Settings.Default.D_F121_textBox_startCircle = F121_textBox_startCircle.Text;
            // F121checkBoxMany and F12_checkBox_WEDM_Many are separate controls with separate
            // keys. They are not linked in this method.
            NCx2.Properties.Settings.Default.D_F121checkBoxMany = F121checkBoxMany.Checked;

            //F12　ドリル動作　WEDM_MANYとWEDM_MANY ISO面
            NCx2.Properties.Settings.Default.D_F12radioButtonG92 = F12radioButtonG92.Checked;
            // All three coordinate buttons are stored as bools, and their live Checked values also
            // choose the key pair below. The saved flags therefore match the pair that was just
            // written.
            NCx2.Properties.Settings.Default.D_F12radioButtonG54 = F12radioButtonG54.Checked;
            NCx2.Properties.Settings.Default.D_F12radioButtonG15 = F12radioButtonG15.Checked;

            // textBox_hetter and textBox_futter are shared across three coordinate choices, and
            // the checked radio button decides which key pair stores them. If neither G92 nor G54
            // is checked, the G15 pair is written. The plain D_textBox_hetter and D_textBox_futter
            // keys above also receive the same text every time.
            if (F12radioButtonG92.Checked)
            {
                // With G92 checked and textBox_hetter showing "A", both D_textBox_hetter and
                // D_F12hetterG92 become "A". The G54 and G15 keys keep their old text.
                NCx2.Properties.Settings.Default.D_F12hetterG92 = textBox_hetter.Text;
                NCx2.Properties.Settings.Default.D_F12futterG92 = textBox_futter.Text;

            }
            else if (F12radioButtonG54.Checked)
            {
                // The G54 pair is written only when G92 is unchecked and G54 is checked. The
                // else-if order means G92 wins if both report checked.
                NCx2.Properties.Settings.Default.D_F12hetterG54 = textBox_hetter.Text;
                NCx2.Properties.Settings.Default.D_F12futterG54 = textBox_futter.Text;
            }
            else
            {
                NCx2.Properties.Settings.Default.D_F12hetterG15 = textBox_hetter.Text;
                NCx2.Properties.Settings.Default.D_F12futterG15 = textBox_futter.Text;
            }

            // Same pattern: the main text and memo boxes are stored under the F or O key pair,
            // chosen by F12checkBoxDrillCAM_FO. The pair for the mode that is not active keeps its
            // previous saved value.
            if (F12checkBoxDrillCAM_FO.Checked)
            {
                // Both boxes go to the F-suffixed keys when FO is checked. For example, a main
                // text of "P1" becomes D_textBox_D_MainPF, and D_textBox_D_MainPO is left as it
                // was.
                NCx2.Properties.Settings.Default.D_textBox_D_MainPF = textBox_D_MainP.Text; NCx2.Properties.Settings.Default.D_textBox_D_memoF = textBox_D_memo.Text;
            }
            else
            {
                // With FO unchecked, the same two boxes go to the O-suffixed keys instead. The F
                // keys are left unchanged.
                NCx2.Properties.Settings.Default.D_textBox_D_MainPO = textBox_D_MainP.Text; NCx2.Properties.Settings.Default.D_textBox_D_memoO = textBox_D_memo.Text;
            }

            // This saves the flag that selected the pair above. On load it presumably has to pick
            // which pair refills the shared boxes, so the flag and the pair must stay consistent.
            NCx2.Properties.Settings.Default.D_F12checkBoxDrillCAM_FO = F12checkBoxDrillCAM_FO.Checked;
            // The MS flag is stored as a plain bool. Unlike FO, it selects no key pair in this
            // method.
            NCx2.Properties.Settings.Default.D_F12checkBoxDrillCAM_MS = F12checkBoxDrillCAM_MS.Checked;

            //F13 フライス動作（24/29など用）//その他個別設定
            NCx2.Properties.Settings.Default.D_checkBoxGC = checkBoxGC.Checked;
            // Each G-suffixed option is its own bool, so any combination of them, including all or
            // none, can be saved.
            NCx2.Properties.Settings.Default.D_checkBoxGRU = checkBoxGRU.Checked;
            NCx2.Properties.Settings.Default.D_checkBoxGRB = checkBoxGRB.Checked;
            NCx2.Properties.Settings.Default.D_checkBoxGLU = checkBoxGLU.Checked;
            NCx2.Properties.Settings.Default.D_checkBoxGLB = checkBoxGLB.Checked;
            // Cool2 and Inverse are independent flags saved next to the G options.
            NCx2.Properties.Settings.Default.D_checkBoxCool2 = checkBoxCool2.Checked;
            NCx2.Properties.Settings.Default.D_checkBoxInverse = checkBoxInverse.Checked;

            // Tool numbers are stored as text, and the origin combo box as its displayed text
            // rather than its index. A restored value must match an item's text exactly to select
            // it.
            NCx2.Properties.Settings.Default.D_ToolNum16 = ToolNum16.Text;
            NCx2.Properties.Settings.Default.D_ToolHNum16 = ToolHNum16.Text;
            NCx2.Properties.Settings.Default.D_comboBoxGenten54 = comboBoxGenten54.Text;

            // This second set of point and speed boxes uses keys ending in 2. It is separate from
            // the drill set saved above, and neither overwrites the other.
            NCx2.Properties.Settings.Default.D_textBoxReturnP2 = textBoxReturnP2.Text;
            NCx2.Properties.Settings.Default.D_textBoxBeginningP2 = textBoxBeginningP2.Text;
            NCx2.Properties.Settings.Default.D_textBoxProcessingP2 = textBoxProcessingP2.Text;
            NCx2.Properties.Settings.Default.D_textBoxSideV2 = textBoxSideV2.Text;
            NCx2.Properties.Settings.Default.D_textBoxUnderV2 = textBoxUnderV2.Text;
            NCx2.Properties.Settings.Default.D_textBoxSpinV2 = textBoxSpinV2.Text;

            // The machining limits are saved as text. The flag that enables them is saved on its
            // own key two lines down.
            NCx2.Properties.Settings.Default.D_kakou_max_x = kakou_max_x.Text;
            NCx2.Properties.Settings.Default.D_kakou_max_y = kakou_max_y.Text;
            // The key D_checkBox_kakou_max_xy is filled from a control named kakou_max_xy, without
            // the checkBox prefix.
            NCx2.Properties.Settings.Default.D_checkBox_kakou_max_xy = kakou_max_xy.Checked;
            // These are three unrelated settings: two controller flags and the Y end position,
            // which is stored as text.
            NCx2.Properties.Settings.Default.D_checkBox_OSPxFANUC = checkBox_OSPxFANUC.Checked;
            NCx2.Properties.Settings.Default.D_textBox_YEndPosi = textBox_YEndPosi.Text;
            NCx2.Properties.Settings.Default.D_checkBox_MCxCAMM3 = checkBox_MCxCAMM3.Checked;
            // The origin X and Y are saved as typed text with no check that they are numbers.
            NCx2.Properties.Settings.Default.D_F13genten_x = F13genten_x.Text;
            NCx2.Properties.Settings.Default.D_F13genten_y = F13genten_y.Text;
            // The three layer flags are independent bools. They are saved even when the layer name
            // boxes below are empty.
            NCx2.Properties.Settings.Default.D_checkBox_ORIGIN_Layer = checkBox_ORIGIN_Layer.Checked;
            NCx2.Properties.Settings.Default.D_checkBox_2D3D_Layer = checkBox_2D3D_Layer.Checked;
            NCx2.Properties.Settings.Default.D_checkBox_Z_Layer = checkBox_Z_Layer.Checked;
            // Layer and circle names are plain strings, so any case or spacing typed in is kept
            // exactly.
            NCx2.Properties.Settings.Default.D_ORIGIN_Layer = ORIGIN_Layer.Text;
            NCx2.Properties.Settings.Default.D_ORIGIN_circle = ORIGIN_circle.Text;
            // Six motion-layer names follow, covering G00 and G01 for XY, XYZ and Z. Each has its
            // own key.
            NCx2.Properties.Settings.Default.D_G00XY_Layer = G00XY_Layer.Text;
            NCx2.Properties.Settings.Default.D_G01XY_Layer = G01XY_Layer.Text;
            NCx2.Properties.Settings.Default.D_G00XYZ_Layer = G00XYZ_Layer.Text;
            NCx2.Properties.Settings.Default.D_G01XYZ_Layer = G01XYZ_Layer.Text;
            NCx2.Properties.Settings.Default.D_G00Z_Layer = G00Z_Layer.Text;
            NCx2.Properties.Settings.Default.D_G01Z_Layer = G01Z_Layer.Text;
            // G00OUT is a plain flag stored next to the D number and start point text.
            NCx2.Properties.Settings.Default.D_checkBox_G00OUT = checkBox_G00OUT.Checked;
            NCx2.Properties.Settings.Default.D_textBoxDNumber = textBoxDNumber.Text;
            NCx2.Properties.Settings.Default.D_textBoxSPx = textBoxSPx.Text;
            NCx2.Properties.Settings.Default.D_textBoxSPy = textBoxSPy.Text;

            // These four output options are independent bools, saved in the order shown with no
            // branch.
            NCx2.Properties.Settings.Default.D_checkBoxSeqNum = checkBoxSeqNum.Checked;
            NCx2.Properties.Settings.Default.D_checkBoxModaliy = checkBoxModaliy.Checked;
            NCx2.Properties.Settings.Default.D_checkBoxArcIJ = checkBoxArcIJ.Checked;
            NCx2.Properties.Settings.Default.D_checkBoxRL = checkBoxRL.Checked;
            // Approach and feed values are stored as text. An entry such as "1,000" stays exactly
            // as typed.
            NCx2.Properties.Settings.Default.D_textBoxZapp = textBoxZapp.Text;
            NCx2.Properties.Settings.Default.D_textBoxZfeed = textBoxZfeed.Text;
            NCx2.Properties.Settings.Default.D_textBoxXYfeed = textBoxXYfeed.Text;
            // Plus2, PlusALL and Diameter are saved as text. Their keys are unrelated to the F19
            // tool diameter key further down.
            NCx2.Properties.Settings.Default.D_textBoxPlus2 = textBoxPlus2.Text;
            NCx2.Properties.Settings.Default.D_textBoxPlusALL = textBoxPlusALL.Text;
            NCx2.Properties.Settings.Default.D_textBoxDiameter = textBoxDiameter.Text;
            NCx2.Properties.Settings.Default.D_checkBoxSF = checkBoxSF.Checked;

            // textBoxOffset and checkBoxOffset use keys separate from the F115 offset and from
            // textBoxOffset2, so each tab's offset is kept on its own.
            NCx2.Properties.Settings.Default.D_textBoxOffset = textBoxOffset.Text;
            NCx2.Properties.Settings.Default.D_checkBoxOffset = checkBoxOffset.Checked;
            // The nose radius number is saved as text and is not checked against any tool table
            // here.
            NCx2.Properties.Settings.Default.D_textBoxNoseR_Num = textBoxNoseR_Num.Text;
            // These F111 flags are written here rather than with the F111 lines at the top. The
            // order of assignments has no effect, because nothing reaches disk until Save() is
            // called.
            NCx2.Properties.Settings.Default.D_F111checkBox_ForO = F111checkBox_ForO.Checked;
            NCx2.Properties.Settings.Default.D_F111checkBoxAcuteR = F111checkBoxAcuteR.Checked;
            // The POSTr, F114 flag and the two Ch boxes are independent values with their own
            // keys.
            NCx2.Properties.Settings.Default.D_textBoxPOSTr = textBoxPOSTr.Text;
            NCx2.Properties.Settings.Default.D_F114checkBox = F114checkBox.Checked;
            NCx2.Properties.Settings.Default.D_textBoxCh1 = textBoxCh1.Text;
            NCx2.Properties.Settings.Default.D_textBoxCh2 = textBoxCh2.Text;

            // Tool diameter and size X and Y are stored as three text keys on one line. sizeR
            // follows on the next line.
            NCx2.Properties.Settings.Default.D_F1t6_textBox_toolD = F1t6_textBox_toolD.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_sizeX = F1t6_textBox_sizeX.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_sizeY = F1t6_textBox_sizeY.Text;
            NCx2.Properties.Settings.Default.D_F1t6_textBox_sizeR = F1t6_textBox_sizeR.Text;
            // The Z levels Z0 to Z3 and the GX and GY values are all stored as text. There are
            // four Z keys but only one GX and one GY.
            NCx2.Properties.Settings.Default.D_F1t6_textBox_Z0 = F1t6_textBox_Z0.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_Z1 = F1t6_textBox_Z1.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_Z2 = F1t6_textBox_Z2.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_Z3 = F1t6_textBox_Z3.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_GX = F1t6_textBox_GX.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_GY = F1t6_textBox_GY.Text;
            // The spindle value and the feeds FZ and F1 to F3 are saved as typed strings.
            NCx2.Properties.Settings.Default.D_F1t6_textBox_S = F1t6_textBox_S.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_FZ = F1t6_textBox_FZ.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_F1 = F1t6_textBox_F1.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_F2 = F1t6_textBox_F2.Text; NCx2.Properties.Settings.Default.D_F1t6_textBox_F3 = F1t6_textBox_F3.Text;
            // These four F1t6 flags are independent bools and select no key set here.
            NCx2.Properties.Settings.Default.D_F1t6_checkBox_CCW = F1t6_checkBox_CCW.Checked;
            NCx2.Properties.Settings.Default.D_F1t6_checkBox_SubMain = F1t6_checkBox_SubMain.Checked;
            NCx2.Properties.Settings.Default.D_F1t6_checkBox_ABS = F1t6_checkBox_ABS.Checked;
            NCx2.Properties.Settings.Default.D_F1t6checkBoxCool = F1t6checkBoxCool.Checked;

            // The F1t6 origin combo box is saved as displayed text, like the other origin combos.
            // Its tool and H numbers are saved as text.
            NCx2.Properties.Settings.Default.D_F1t6comboBoxGenten = F1t6comboBoxGenten.Text;
            NCx2.Properties.Settings.Default.D_F1t6ToolNum = F1t6ToolNum.Text;
            NCx2.Properties.Settings.Default.D_F1t6ToolHNum = F1t6ToolHNum.Text;
            // FANUC and G90Z are plain flags. F18 has its own FANUC key further down.
            NCx2.Properties.Settings.Default.D_F1t6_checkBox_FANUC = F1t6_checkBox_FANUC.Checked;
            NCx2.Properties.Settings.Default.D_F1t6_checkBox_G90Z = F1t6_checkBox_G90Z.Checked;
            // These are the serial settings for the main link, saved as the combo boxes' displayed
            // text rather than their selected index. A restored value therefore has to match an
            // item's text exactly.
            NCx2.Properties.Settings.Default.D_f17comboBox_Port = f17comboBox_Port.Text;
            NCx2.Properties.Settings.Default.D_f17comboBox_Speed = f17comboBox_Speed.Text;
            NCx2.Properties.Settings.Default.D_f17comboBox_Panch = f17comboBox_Panch.Text;
            NCx2.Properties.Settings.Default.D_f17comboBox_DataBit = f17comboBox_DataBit.Text;
            NCx2.Properties.Settings.Default.D_f17comboBox_Pality = f17comboBox_Pality.Text;
            NCx2.Properties.Settings.Default.D_f17comboBox_StopBit = f17comboBox_StopBit.Text;
            // The seventh field of the main serial set is saved here. The First147 flag is stored
            // with the serial group but is a plain bool.
            NCx2.Properties.Settings.Default.D_f17comboBox_Parsent = f17comboBox_Parsent.Text;
            NCx2.Properties.Settings.Default.D_checkBoxFirst147 = checkBoxFirst147.Checked;

            // This is a second, separate set of serial settings with its own keys. It is stored
            // alongside the main set, and neither set overrides the other.
            NCx2.Properties.Settings.Default.D_F17comboBox_Port_PNC25_30 = F17comboBox_Port_PNC25_30.Text;
            // This set has five combo boxes, against seven in the main set. It has no Panch or
            // Parsent key.
            NCx2.Properties.Settings.Default.D_F17comboBox_Speed_PNC25_30 = F17comboBox_Speed_PNC25_30.Text;
            NCx2.Properties.Settings.Default.D_F17comboBox_DataBit_PNC25_30 = F17comboBox_DataBit_PNC25_30.Text;
            NCx2.Properties.Settings.Default.D_F17comboBox_Pality_PNC25_30 = F17comboBox_Pality_PNC25_30.Text;
            NCx2.Properties.Settings.Default.D_F17comboBox_StopBit_PNC25_30 = F17comboBox_StopBit_PNC25_30.Text;

            // The four PNC flags are independent bools and are saved even when the PNC25_30 set is
            // not in use.
            NCx2.Properties.Settings.Default.D_F17checkBoxPNC25_30 = F17checkBoxPNC25_30.Checked;
            NCx2.Properties.Settings.Default.D_F17checkBoxPNC_Clear = F17checkBoxPNC_Clear.Checked;
            NCx2.Properties.Settings.Default.D_F17checkBoxPNC_singleblock = F17checkBoxPNC_singleblock.Checked;
            NCx2.Properties.Settings.Default.D_F17checkBoxPNC_Input1 = F17checkBoxPNC_Input1.Checked;
            // Scroll bar positions are stored as integer Value, not as text. A restored number
            // outside the bar's Minimum to Maximum range would throw when it is assigned back.
            NCx2.Properties.Settings.Default.D_F17hScrollBar_F0max = F17hScrollBar_F0max.Value;
            // F0max and Fmax are two separate bars. Nothing here keeps one value below or above
            // the other.
            NCx2.Properties.Settings.Default.D_F17hScrollBar_Fmax = F17hScrollBar_Fmax.Value;
            // EndStop is a plain bool saved next to the scroll values.
            NCx2.Properties.Settings.Default.D_F17checkBoxPNC_EndStop = F17checkBoxPNC_EndStop.Checked;

            // F17textBoxGEN has its own key, distinct from D_F115textBoxGEN, so the two GEN boxes
            // are kept separately.
            NCx2.Properties.Settings.Default.D_F17textBox_FarstStep = F17textBox_FarstStep.Text;
            NCx2.Properties.Settings.Default.D_textBoxOffset2 = textBoxOffset2.Text;
            NCx2.Properties.Settings.Default.D_F17textBoxGEN = F17textBoxGEN.Text;

            // The F18 centre X and Y and the APD value are stored as text on one line.
            NCx2.Properties.Settings.Default.D_F18textBox_CX = F18textBox_CX.Text; NCx2.Properties.Settings.Default.D_F18textBox_CY = F18textBox_CY.Text; NCx2.Properties.Settings.Default.D_F18textBox_APD = F18textBox_APD.Text;
            // The F18 group has Z and F pairs for 0 and 1 plus a lone KF2. There is no KZ2 key in
            // this group.
            NCx2.Properties.Settings.Default.D_F18textBoxKZ0 = F18textBoxKZ0.Text; NCx2.Properties.Settings.Default.D_F18textBoxKF0 = F18textBoxKF0.Text;
            NCx2.Properties.Settings.Default.D_F18textBoxKZ1 = F18textBoxKZ1.Text; NCx2.Properties.Settings.Default.D_F18textBoxKF1 = F18textBoxKF1.Text;
            NCx2.Properties.Settings.Default.D_F18textBoxKF2 = F18textBoxKF2.Text;
            // CD and the BX, BY and BR boxes are saved as text, each under its own key.
            NCx2.Properties.Settings.Default.D_F18textBox_CD = F18textBox_CD.Text;
            NCx2.Properties.Settings.Default.D_F18textBox_BX = F18textBox_BX.Text; NCx2.Properties.Settings.Default.D_F18textBox_BY = F18textBox_BY.Text; NCx2.Properties.Settings.Default.D_F18textBox_BR = F18textBox_BR.Text;
            // TD and TN are stored as text, with no check that TN is a whole number.
            NCx2.Properties.Settings.Default.D_F18textBox_TD = F18textBox_TD.Text; NCx2.Properties.Settings.Default.D_F18textBox_TN = F18textBox_TN.Text;
            // The F18 origin combo is saved as displayed text, and the tool numbers and S value as
            // typed text.
            NCx2.Properties.Settings.Default.D_F18comboBoxGenten = F18comboBoxGenten.Text;
            NCx2.Properties.Settings.Default.D_F18ToolNum = F18ToolNum.Text;
            NCx2.Properties.Settings.Default.D_F18ToolHNum = F18ToolHNum.Text; NCx2.Properties.Settings.Default.D_F18textBox_S = F18textBox_S.Text;
            // These seven F18 flags are independent bools. Each has its own key, separate from the
            // matching F1t6 flags.
            NCx2.Properties.Settings.Default.D_F18checkBoxEN = F18checkBoxEN.Checked;
            NCx2.Properties.Settings.Default.D_F18_checkBox_FANUC = F18_checkBox_FANUC.Checked;
            NCx2.Properties.Settings.Default.D_F18_checkBox_SubMain = F18_checkBox_SubMain.Checked;
            NCx2.Properties.Settings.Default.D_F18_checkBox_CCW = F18_checkBox_CCW.Checked;
            NCx2.Properties.Settings.Default.D_F18checkBoxDH = F18checkBoxDH.Checked;
            NCx2.Properties.Settings.Default.D_F18checkBoxCool = F18checkBoxCool.Checked;
            NCx2.Properties.Settings.Default.D_F18checkBox_ABS = F18checkBox_ABS.Checked;

            // The F19 area group stores thirteen text boxes: start point, reference Z, area,
            // finish and step depth, tool and width rate, feeds and over X.
            NCx2.Properties.Settings.Default.D_F19textBox_SX = F19textBox_SX.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_SY = F19textBox_SY.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_ReferencePointZ = F19textBox_ReferencePointZ.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_AreaX = F19textBox_AreaX.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_AreaY = F19textBox_AreaY.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_finishZ = F19textBox_finishZ.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_Depth1 = F19textBox_Depth1.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_ToolDiameter = F19textBox_ToolDiameter.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_WidthRate = F19textBox_WidthRate.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_ProcessingFxy = F19textBox_ProcessingFxy.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_ProcessingFz = F19textBox_ProcessingFz.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_PositioningF = F19textBox_PositioningF.Text;
            NCx2.Properties.Settings.Default.D_F19textBox_OverX = F19textBox_OverX.Text;
            NCx2.Properties.Settings.Default.D_F1t9_checkBox_CCW = F1t9_checkBox_CCW.Checked;
            NCx2.Properties.Settings.Default.D_F1t9_checkBox_G00 = F1t9_checkBox_G00.Checked;
            NCx2.Properties.Settings.Default.D_F19checkBoxG01 = F19checkBoxG01.Checked;


            //タブ
            NCx2.Properties.Settings.Default.D_tabControl1 = tabControl1.SelectedIndex;
            // Each of the six tab controls stores its zero-based SelectedIndex, which is -1 when a
            // tab control has no page selected.
            NCx2.Properties.Settings.Default.D_tabControl2 = tabControl2.SelectedIndex;
            NCx2.Properties.Settings.Default.D_tabControl3 = tabControl3.SelectedIndex;
            NCx2.Properties.Settings.Default.D_tabControl4 = tabControl4.SelectedIndex;
            NCx2.Properties.Settings.Default.D_tabControl5 = tabControl5.SelectedIndex;
            NCx2.Properties.Settings.Default.D_tabControl6 = tabControl6.SelectedIndex;

            //フォント
            NCx2.Properties.Settings.Default.D_TextSize = TextBox1.Font.Size;


            // This writes all the assignments above to the user's settings file in one call. If
            // the form is closed without reaching this line, none of the changes persist.
            NCx2.Properties.Settings.Default.Save();

            // The IsOpen check skips Close() on a port that was never opened, so closing the
            // window with no connection does nothing here. Settings are saved before this, so a
            // failure while closing the port cannot cost the saved values.
            if (serialPort1.IsOpen)
            {
                // Close() releases the port so that another program, or the next start of this
                // one, can open it.
                serialPort1.Close();
            }
        }
        #endregion
    }
}
