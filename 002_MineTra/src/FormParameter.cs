/*
 * Form code that moves parameter values between text boxes and parameter objects, filters what can
 * be typed or pasted into text boxes, starts and stops an automatic calibration sequence, and
 * fills in tooltips. Four shared click handlers turn the clicked button's integer Tag into one
 * parameter and one text box. Read buttons pass both to ModuleFormParameter.ReadMessage, and write
 * buttons pass them to ModuleFormParameter.WriteMessage. Every write tag is one below the read tag
 * for the same parameter, so 421 writes and 422 reads PC_P8100 through TextBox217. The calibration
 * buttons share ModuleCalibration.OPMCalibrationMode with TimerOPMCalibrationStateManager: each
 * sets the mode first and then enables the timer.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MineTra
{
    public partial class FormParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared Click handler for the read buttons of the PC_P81xx parameters held in ModuleUser.
        /// The button's Tag, not the button itself, selects the pair. For example, Tag 426 gives
        /// PC_P8102 and TextBox219. A button wired to this handler with a tag missing from the
        /// switch reads nothing and only shows the internal-error message.
        /// </summary>
        public void Read8000Parameters_Click(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the handler is ever attached to something
            // other than a Button.
            var button = (Button)sender;
            int tag;
            // Convert.ToInt32 turns a null Tag into 0, which lands in the default branch. A Tag
            // string that is not a number throws FormatException here, before anything is read.
            tag = Convert.ToInt32(button.Tag);
            // Clearing ActiveControl takes focus away from whatever control held it, including the
            // text box about to be refreshed, before its content is replaced.
            this.ActiveControl = null;
            switch (tag)
            {
                case 422:
                    // The text box field is passed by ref, so ReadMessage can fill it in and can
                    // also replace the field itself. Every read case in this file follows the same
                    // pattern with its own parameter and box.
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8100, ref TextBox217);
                    break;
                case 424:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8101, ref TextBox218);
                    break;
                case 426:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8102, ref TextBox219);
                    break;
                case 428:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8103, ref TextBox220);
                    break;
                case 430:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8104, ref TextBox221);
                    break;
                case 432:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8105, ref TextBox222);
                    break;
                case 434:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8106, ref TextBox223);
                    break;
                case 436:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8107, ref TextBox224);
                    break;
                case 438:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8108, ref TextBox225);
                    break;
                case 440:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8109, ref TextBox226);
                    break;
                case 442:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8110, ref TextBox227);
                    break;
                case 444:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8111, ref TextBox228);
                    break;
                case 446:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8112, ref TextBox229);
                    break;
                case 448:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8113, ref TextBox230);
                    break;
                case 450:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8114, ref TextBox231);
                    break;
                case 452:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8115, ref TextBox232);
                    break;
                // This pair breaks the sequence: tag 494 and TextBox257 go with PC_P8116, not 454
                // and TextBox233. A new parameter therefore cannot be given a tag and box just by
                // counting on from the previous case.
                case 494:
                    ModuleFormParameter.ReadMessage(ModuleUser.PC_P8116, ref TextBox257);
                    break;
                // Reached for every tag not listed, including 0 from an empty Tag. Nothing is
                // read, and the message names this handler so the misconfigured button can be
                // traced.
                default:
                    MessageBox.Show("Internal Error, no button defined in Read8000Parameters_Click");
                    break;
            }
        }

        /// <summary>
        /// Shared Click handler for the write buttons of the same PC_P81xx parameters. Each tag is
        /// the matching read tag minus one and uses the same text box. For example, Tag 425 writes
        /// TextBox219 into PC_P8102. Tags and focus are handled exactly as in the read handler
        /// above.
        /// </summary>
        public void Write8000Parameters_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;
            int tag;
            tag = Convert.ToInt32(button.Tag);
            this.ActiveControl = null;
            // WriteMessage takes the parameter by ref, so each case first copies the ModuleUser
            // member into this local. If WriteMessage assigns a different value to the variable,
            // only this local changes, not the member in ModuleUser.
            PM_Base parameter;
            switch (tag)
            {
                case 421:
                    parameter = ModuleUser.PC_P8100;
                    // The text box goes in by value here, unlike ReadMessage, because writing only
                    // needs its current content.
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox217);
                    break;
                case 423:
                    parameter = ModuleUser.PC_P8101;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox218);
                    break;
                case 425:
                    parameter = ModuleUser.PC_P8102;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox219);
                    break;
                case 427:
                    parameter = ModuleUser.PC_P8103;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox220);
                    break;
                case 429:
                    parameter = ModuleUser.PC_P8104;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox221);
                    break;
                case 431:
                    parameter = ModuleUser.PC_P8105;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox222);
                    break;
                case 433:
                    parameter = ModuleUser.PC_P8106;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox223);
                    break;
                case 435:
                    parameter = ModuleUser.PC_P8107;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox224);
                    break;
                case 437:
                    parameter = ModuleUser.PC_P8108;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox225);
                    break;
                case 439:
                    parameter = ModuleUser.PC_P8109;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox226);
                    break;
                case 441:
                    parameter = ModuleUser.PC_P8110;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox227);
                    break;
                case 443:
                    parameter = ModuleUser.PC_P8111;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox228);
                    break;
                case 445:
                    parameter = ModuleUser.PC_P8112;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox229);
                    break;
                case 447:
                    parameter = ModuleUser.PC_P8113;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox230);
                    break;
                case 449:
                    parameter = ModuleUser.PC_P8114;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox231);
                    break;
                case 451:
                    parameter = ModuleUser.PC_P8115;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox232);
                    break;
                // Pairs with read tag 494: 493 writes TextBox257 into PC_P8116, outside the
                // otherwise regular 421 to 451 run.
                case 493:
                    parameter = ModuleUser.PC_P8116;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox257);
                    break;
                // An unknown tag writes nothing and reports the problem with this handler's name.
                default:
                    MessageBox.Show("Internal Error, no button defined in Write8000Parameters_Click");
                    break;
            }
        }

        /// <summary>
        /// Shared Click handler for the read buttons of the PC_P9xxx parameters, which come from
        /// ModuleFactory instead of ModuleUser. Read tags are even numbers from 324 to 420, each
        /// tied to one text box from TextBox168 to TextBox216. For example, Tag 344 reads PC_P9200
        /// into TextBox178.
        /// </summary>
        public void ButtonRead9000_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;
            int tag;
            tag = Convert.ToInt32(button.Tag);
            this.ActiveControl = null;
            // Each step of 2 in the tag moves to the next text box. The parameter numbers,
            // however, jump between groups (9106 to 9200, 9607 to 9651, 9707 to 9751), so the tag
            // alone does not give the parameter number.
            switch (tag)
            {
                case 324:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9000, ref TextBox168);
                    break;
                case 326:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9001, ref TextBox169);
                    break;
                // Tag 328 and TextBox170 do not appear: the tags go from 326 straight to 330. A
                // button tagged 328 would hit the default branch.
                case 330:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9100, ref TextBox171);
                    break;
                case 332:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9101, ref TextBox172);
                    break;
                case 334:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9102, ref TextBox173);
                    break;
                case 336:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9103, ref TextBox174);
                    break;
                case 338:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9104, ref TextBox175);
                    break;
                case 340:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9105, ref TextBox176);
                    break;
                case 342:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9106, ref TextBox177);
                    break;
                case 344:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9200, ref TextBox178);
                    break;
                case 346:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9201, ref TextBox179);
                    break;
                case 348:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9202, ref TextBox180);
                    break;
                case 350:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9203, ref TextBox181);
                    break;
                case 352:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9204, ref TextBox182);
                    break;
                case 354:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9205, ref TextBox183);
                    break;
                case 356:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9206, ref TextBox184);
                    break;
                case 358:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9300, ref TextBox185);
                    break;
                case 360:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9301, ref TextBox186);
                    break;
                case 362:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9400, ref TextBox187);
                    break;
                case 364:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9401, ref TextBox188);
                    break;
                case 366:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9500, ref TextBox189);
                    break;
                case 368:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9501, ref TextBox190);
                    break;
                case 370:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9600, ref TextBox191);
                    break;
                case 372:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9601, ref TextBox192);
                    break;
                case 374:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9602, ref TextBox193);
                    break;
                case 376:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9603, ref TextBox194);
                    break;
                case 378:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9604, ref TextBox195);
                    break;
                case 380:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9605, ref TextBox196);
                    break;
                case 382:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9606, ref TextBox197);
                    break;
                case 384:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9607, ref TextBox198);
                    break;
                case 386:
                    // The parameter numbering jumps here from 9607 to 9651 while tags and text
                    // boxes keep their steady step.
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9651, ref TextBox199);
                    break;
                case 388:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9652, ref TextBox200);
                    break;
                case 390:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9653, ref TextBox201);
                    break;
                case 392:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9654, ref TextBox202);
                    break;
                case 394:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9655, ref TextBox203);
                    break;
                case 396:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9700, ref TextBox204);
                    break;
                case 398:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9701, ref TextBox205);
                    break;
                case 400:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9702, ref TextBox206);
                    break;
                case 402:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9703, ref TextBox207);
                    break;
                case 404:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9704, ref TextBox208);
                    break;
                case 406:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9705, ref TextBox209);
                    break;
                case 408:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9706, ref TextBox210);
                    break;
                case 410:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9707, ref TextBox211);
                    break;
                case 412:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9751, ref TextBox212);
                    break;
                case 414:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9752, ref TextBox213);
                    break;
                case 416:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9753, ref TextBox214);
                    break;
                case 418:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9754, ref TextBox215);
                    break;
                case 420:
                    ModuleFormParameter.ReadMessage(ModuleFactory.PC_P9755, ref TextBox216);
                    break;
                // An unlisted tag, or a null Tag converted to 0, reads nothing and only shows the
                // message.
                default:
                    MessageBox.Show("Internal Error, no button defined in ButtonRead9000_Click");
                    break;
            }
        }

        /// <summary>
        /// Write counterpart of ButtonRead9000_Click for the ModuleFactory parameters. Each odd tag
        /// from 323 to 419 is its read tag minus one and sends the same text box's content. For
        /// example, Tag 343 writes TextBox178 into PC_P9200, and tag 327 does not exist.
        /// </summary>
        public void ButtonWrite9000_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;
            int tag;
            tag = Convert.ToInt32(button.Tag);
            this.ActiveControl = null;
            // As in the 8000 handler, this local exists because WriteMessage needs a ref argument,
            // and reassigning it does not change the ModuleFactory member.
            PM_Base parameter;
            switch (tag)
            {
                case 323:
                    parameter = ModuleFactory.PC_P9000;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox168);
                    break;
                case 325:
                    parameter = ModuleFactory.PC_P9001;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox169);
                    break;
                case 329:
                    parameter = ModuleFactory.PC_P9100;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox171);
                    break;
                case 331:
                    parameter = ModuleFactory.PC_P9101;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox172);
                    break;
                case 333:
                    parameter = ModuleFactory.PC_P9102;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox173);
                    break;
                case 335:
                    parameter = ModuleFactory.PC_P9103;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox174);
                    break;
                case 337:
                    parameter = ModuleFactory.PC_P9104;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox175);
                    break;
                case 339:
                    parameter = ModuleFactory.PC_P9105;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox176);
                    break;
                case 341:
                    parameter = ModuleFactory.PC_P9106;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox177);
                    break;
                case 343:
                    parameter = ModuleFactory.PC_P9200;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox178);
                    break;
                case 345:
                    parameter = ModuleFactory.PC_P9201;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox179);
                    break;
                case 347:
                    parameter = ModuleFactory.PC_P9202;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox180);
                    break;
                case 349:
                    parameter = ModuleFactory.PC_P9203;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox181);
                    break;
                case 351:
                    parameter = ModuleFactory.PC_P9204;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox182);
                    break;
                case 353:
                    parameter = ModuleFactory.PC_P9205;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox183);
                    break;
                case 355:
                    parameter = ModuleFactory.PC_P9206;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox184);
                    break;
                case 357:
                    parameter = ModuleFactory.PC_P9300;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox185);
                    break;
                case 359:
                    parameter = ModuleFactory.PC_P9301;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox186);
                    break;
                case 361:
                    parameter = ModuleFactory.PC_P9400;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox187);
                    break;
                case 363:
                    parameter = ModuleFactory.PC_P9401;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox188);
                    break;
                case 365:
                    parameter = ModuleFactory.PC_P9500;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox189);
                    break;
                case 367:
                    parameter = ModuleFactory.PC_P9501;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox190);
                    break;
                case 369:
                    parameter = ModuleFactory.PC_P9600;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox191);
                    break;
                case 371:
                    parameter = ModuleFactory.PC_P9601;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox192);
                    break;
                case 373:
                    parameter = ModuleFactory.PC_P9602;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox193);
                    break;
                case 375:
                    parameter = ModuleFactory.PC_P9603;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox194);
                    break;
                case 377:
                    parameter = ModuleFactory.PC_P9604;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox195);
                    break;
                case 379:
                    parameter = ModuleFactory.PC_P9605;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox196);
                    break;
                case 381:
                    parameter = ModuleFactory.PC_P9606;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox197);
                    break;
                case 383:
                    parameter = ModuleFactory.PC_P9607;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox198);
                    break;
                case 385:
                    parameter = ModuleFactory.PC_P9651;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox199);
                    break;
                case 387:
                    parameter = ModuleFactory.PC_P9652;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox200);
                    break;
                case 389:
                    parameter = ModuleFactory.PC_P9653;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox201);
                    break;
                case 391:
                    parameter = ModuleFactory.PC_P9654;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox202);
                    break;
                case 393:
                    parameter = ModuleFactory.PC_P9655;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox203);
                    break;
                case 395:
                    parameter = ModuleFactory.PC_P9700;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox204);
                    break;
                case 397:
                    parameter = ModuleFactory.PC_P9701;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox205);
                    break;
                case 399:
                    parameter = ModuleFactory.PC_P9702;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox206);
                    break;
                case 401:
                    parameter = ModuleFactory.PC_P9703;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox207);
                    break;
                case 403:
                    parameter = ModuleFactory.PC_P9704;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox208);
                    break;
                case 405:
                    parameter = ModuleFactory.PC_P9705;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox209);
                    break;
                case 407:
                    parameter = ModuleFactory.PC_P9706;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox210);
                    break;
                case 409:
                    parameter = ModuleFactory.PC_P9707;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox211);
                    break;
                case 411:
                    parameter = ModuleFactory.PC_P9751;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox212);
                    break;
                case 413:
                    parameter = ModuleFactory.PC_P9752;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox213);
                    break;
                case 415:
                    parameter = ModuleFactory.PC_P9753;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox214);
                    break;
                case 417:
                    parameter = ModuleFactory.PC_P9754;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox215);
                    break;
                case 419:
                    parameter = ModuleFactory.PC_P9755;
                    ModuleFormParameter.WriteMessage(ref parameter, TextBox216);
                    break;
                // Unknown tags write nothing and name this handler in the message.
                default:
                    MessageBox.Show("Internal Error, no button defined in ButtonWrite9000_Click");
                    break;
            }
        }

        /// <summary>
        /// KeyDown filter for text boxes that blocks pasting with Ctrl+V or Shift+Insert when the
        /// clipboard text holds any character outside codes 32 to 127. Plain printable text such as
        /// "1A2F" passes, and the key goes through unchanged.
        /// </summary>
        public void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The non-short-circuit & and | on booleans evaluate every operand, which gives the
            // same result as && and || here. Only these two paste shortcuts are checked, so other
            // ways of pasting are not filtered.
            if ((e.KeyCode == Keys.V & e.Control) | (e.KeyCode == Keys.Insert & e.Shift))
            {
                // If the clipboard holds no text, the key is left alone and the control goes on
                // with its normal handling.
                if (Clipboard.ContainsText())
                {
                    string clipString;
                    clipString = Clipboard.GetText();
                    for (var i = 0; i < clipString.Length; i++)
                    {
                        char c = clipString[i];
                        // AscW gives the UTF-16 code of the character. A tab (9) or line break
                        // (13, 10) is below 32, and an accented letter such as é (233) is above
                        // 127, so multi-line or non-ASCII clipboard text is blocked. Code 127
                        // itself still passes the check.
                        if ((Strings.AscW(c) < 32) | (Strings.AscW(c) > 127))
                        {
                            // SuppressKeyPress also sets Handled, so the key is stopped and no
                            // KeyPress event follows. Returning right away skips the rest of the
                            // clipboard scan once one bad character is found.
                            e.SuppressKeyPress = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// KeyPress filter that drops any typed character with a code above 127. Only the upper
        /// bound is checked, so control keys such as Backspace (8) and Enter (13) still reach the
        /// text box, unlike in the paste filter above.
        /// </summary>
        public void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Strings.AscW(e.KeyChar) > 127)
                e.Handled = true;
        }

        /// <summary>
        /// Starts automatic calibration by putting the shared calibration mode into InitCalibration
        /// and running the state-manager timer every 50 milliseconds. The mode is set before the
        /// timer is enabled, so the first tick already finds the start state instead of whatever
        /// state the last run left behind.
        /// </summary>
        public void ButtonAutoCalibration_Click(object sender, EventArgs e)
        {
            TimerOPMCalibrationStateManager.Interval = 50;
            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.InitCalibration;
            TimerOPMCalibrationStateManager.Enabled = true;
        }

        /// <summary>
        /// Requests a stop by switching the shared mode to CalibrationStop. The timer is enabled,
        /// not disabled, so that its next tick handles the stop state. The interval stays at
        /// whatever was last set, for example the 50 ms from the start button.
        /// </summary>
        public void ButtonAutoCalibrationStop_Click(object sender, EventArgs e)
        {
            ModuleCalibration.OPMCalibrationMode = ModuleCalibration.OPMCalibrationState.CalibrationStop;
            TimerOPMCalibrationStateManager.Enabled = true;
        }

        /// <summary>
        /// Hover tooltip for text boxes. A Tag of 0 or null shows "No value". Any other numeric Tag
        /// shows the box text after the "&amp;H" prefix, so Text "1F" gives "Decimal = &amp;H1F".
        /// The text itself is not converted here. A non-numeric Tag throws in Convert.ToInt32,
        /// which sits outside the try block.
        /// </summary>
        public void TextBox_MouseHover(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            string s = "No value";
            if (Convert.ToInt32(tb.Tag) != 0)
            {
                try
                {
                    s = "Decimal = &H" + tb.Text;
                }
                catch (Exception)
                {
                }
            }

            // SetToolTip replaces any earlier text for this control, so each hover shows the box's
            // current content.
            ToolTip1.SetToolTip((Control)sender, s);
        }

        /// <summary>
        /// Hover help for parameter 0505, using a fixed multi-line text that lists the named output
        /// functions with their numbers 0 to 6. This text does not read any value from the form, so
        /// it must be edited by hand if the list changes.
        /// </summary>
        public void Help_PM0505_MouseHover(object sender, EventArgs e)
        {
            string s = null;
            s = "-------- Parameter 0505 ------\r\n" +
                "-------- OutputType Sensor 1, Sensor2,Sensor1-Sensor2 ....  \r\n" +
                "#define FUNC_CH1                0\r\n" +
                "#define FUNC_CH2                1\r\n" +
                "#define FUNC_MEAN              2\r\n" +
                "#define FUNC_MIN                 3\r\n" +
                "#define FUNC_MAX                 4\r\n" +
                "#define FUNC_DIFF_12           5\r\n" +
                "#define FUNC_DIFF_21           6 ";

            // The tooltip is set again on every hover, replacing any text set earlier for this
            // control.
            ToolTip1.SetToolTip((Control)sender, s);
        }

        /// <summary>
        /// Copies the label's current text into its tooltip at each hover, so the tooltip always
        /// matches the latest answer shown in LabelAnswerString.
        /// </summary>
        public void LabelAnswerString_MouseHover(object sender, EventArgs e)
        {
            ToolTip1.SetToolTip((Control)sender, LabelAnswerString.Text);
        }
    }
}
