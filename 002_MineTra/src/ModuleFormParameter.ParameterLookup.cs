/*
 * Looks up a value by a textual key and also picks the matching answer target for that key. A
 * single static method does the work by matching the key exactly against a fixed set of string
 * labels. Each label reads one static member from either ModuleFactory or ModuleUser and returns
 * it as object. The same case stores a member of FormParameter.Default in the shared static
 * AnswerText, so callers get two outputs: the return value and AnswerText. SilentClick is also set
 * on every call, so callers that read those shared fields depend on this method having run first.
 */
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;
namespace MineTra
{
	internal sealed partial class ModuleFormParameter
	{
		/// <summary>
		/// Returns the value for a key and, as a side effect, repoints AnswerText. Example:
		/// GetParameter("P0401") returns ModuleFactory.PC_P0401 and leaves AnswerText equal to
		/// FormParameter.Default.TextBox30. An unknown key returns an empty string and leaves
		/// AnswerText as the previous call set it. Callers that need AnswerText must read it after
		/// this call and before the next one, because each matched call overwrites it.
		/// </summary>
		public static object GetParameter(string name)
		{
			// Both the cases and the default assign result, so this null is never what an
			// unmatched key returns. A null return can only come from a matched member that itself
			// holds null.
			object result = null;
			// This is set before the switch, so it becomes true on every call, including calls
			// with an unknown or null key. Nothing in this method ever sets it back to false. Any
			// reset has to happen in the caller.
			SilentClick = true;
			// String switch labels compare exactly and case-sensitively. "p0401", "P0401 " and
			// "P401" all miss every label and reach the default. A null name also reaches the
			// default, because no label matches null. C# rejects duplicate labels at compile time,
			// so each key below maps to exactly one source member and one answer member.
			switch (name)
			{
				// Keys P0000 to P0005 read ModuleFactory members of the same suffix and pair with
				// TextBox1 to TextBox6 in order. Example: "P0003" returns ModuleFactory.PC_P0003
				// and sets AnswerText to TextBox4.
				case "P0000":
					result = ModuleFactory.PC_P0000;
					AnswerText = FormParameter.Default.TextBox1;
					break;
				case "P0001":
					result = ModuleFactory.PC_P0001;
					AnswerText = FormParameter.Default.TextBox2;
					break;
				case "P0002":
					result = ModuleFactory.PC_P0002;
					AnswerText = FormParameter.Default.TextBox3;
					break;
				case "P0003":
					result = ModuleFactory.PC_P0003;
					AnswerText = FormParameter.Default.TextBox4;
					break;
				case "P0004":
					result = ModuleFactory.PC_P0004;
					AnswerText = FormParameter.Default.TextBox5;
					break;
				case "P0005":
					result = ModuleFactory.PC_P0005;
					AnswerText = FormParameter.Default.TextBox6;
					break;
				// Keys P0200 to P0249 form a block of 50 consecutive keys, all read from
				// ModuleFactory. The first 22 of them, P0200 to P0221, pair with TextBox7 to
				// TextBox28. The number after TextBox is not a formula of the key, so a new key
				// needs its answer member chosen by hand.
				case "P0200":
					result = ModuleFactory.PC_P0200;
					AnswerText = FormParameter.Default.TextBox7;
					break;
				case "P0201":
					result = ModuleFactory.PC_P0201;
					AnswerText = FormParameter.Default.TextBox8;
					break;
				case "P0202":
					result = ModuleFactory.PC_P0202;
					AnswerText = FormParameter.Default.TextBox9;
					break;
				case "P0203":
					result = ModuleFactory.PC_P0203;
					AnswerText = FormParameter.Default.TextBox10;
					break;
				case "P0204":
					result = ModuleFactory.PC_P0204;
					AnswerText = FormParameter.Default.TextBox11;
					break;
				case "P0205":
					result = ModuleFactory.PC_P0205;
					AnswerText = FormParameter.Default.TextBox12;
					break;
				case "P0206":
					result = ModuleFactory.PC_P0206;
					AnswerText = FormParameter.Default.TextBox13;
					break;
				case "P0207":
					result = ModuleFactory.PC_P0207;
					AnswerText = FormParameter.Default.TextBox14;
					break;
				case "P0208":
					result = ModuleFactory.PC_P0208;
					AnswerText = FormParameter.Default.TextBox15;
					break;
				case "P0209":
					result = ModuleFactory.PC_P0209;
					AnswerText = FormParameter.Default.TextBox16;
					break;
				case "P0210":
					result = ModuleFactory.PC_P0210;
					AnswerText = FormParameter.Default.TextBox17;
					break;
				case "P0211":
					result = ModuleFactory.PC_P0211;
					AnswerText = FormParameter.Default.TextBox18;
					break;
				case "P0212":
					result = ModuleFactory.PC_P0212;
					AnswerText = FormParameter.Default.TextBox19;
					break;
				case "P0213":
					result = ModuleFactory.PC_P0213;
					AnswerText = FormParameter.Default.TextBox20;
					break;
				case "P0214":
					result = ModuleFactory.PC_P0214;
					AnswerText = FormParameter.Default.TextBox21;
					break;
				case "P0215":
					result = ModuleFactory.PC_P0215;
					AnswerText = FormParameter.Default.TextBox22;
					break;
				case "P0216":
					result = ModuleFactory.PC_P0216;
					AnswerText = FormParameter.Default.TextBox23;
					break;
				case "P0217":
					result = ModuleFactory.PC_P0217;
					AnswerText = FormParameter.Default.TextBox24;
					break;
				case "P0218":
					result = ModuleFactory.PC_P0218;
					AnswerText = FormParameter.Default.TextBox25;
					break;
				case "P0219":
					result = ModuleFactory.PC_P0219;
					AnswerText = FormParameter.Default.TextBox26;
					break;
				case "P0220":
					result = ModuleFactory.PC_P0220;
					AnswerText = FormParameter.Default.TextBox27;
					break;
				case "P0221":
					result = ModuleFactory.PC_P0221;
					AnswerText = FormParameter.Default.TextBox28;
					break;
				// From P0222 on, the answer numbering restarts at TextBox124. P0222 to P0247 pair
				// with TextBox124 to TextBox149. Example: "P0230" gives an offset of 8 from P0222,
				// which leads to TextBox132, as written in that case.
				case "P0222":
					result = ModuleFactory.PC_P0222;
					AnswerText = FormParameter.Default.TextBox124;
					break;
				case "P0223":
					result = ModuleFactory.PC_P0223;
					AnswerText = FormParameter.Default.TextBox125;
					break;
				case "P0224":
					result = ModuleFactory.PC_P0224;
					AnswerText = FormParameter.Default.TextBox126;
					break;
				case "P0225":
					result = ModuleFactory.PC_P0225;
					AnswerText = FormParameter.Default.TextBox127;
					break;
				case "P0226":
					result = ModuleFactory.PC_P0226;
					AnswerText = FormParameter.Default.TextBox128;
					break;
				case "P0227":
					result = ModuleFactory.PC_P0227;
					AnswerText = FormParameter.Default.TextBox129;
					break;
				case "P0228":
					result = ModuleFactory.PC_P0228;
					AnswerText = FormParameter.Default.TextBox130;
					break;
				case "P0229":
					result = ModuleFactory.PC_P0229;
					AnswerText = FormParameter.Default.TextBox131;
					break;
				case "P0230":
					result = ModuleFactory.PC_P0230;
					AnswerText = FormParameter.Default.TextBox132;
					break;
				case "P0231":
					result = ModuleFactory.PC_P0231;
					AnswerText = FormParameter.Default.TextBox133;
					break;
				case "P0232":
					result = ModuleFactory.PC_P0232;
					AnswerText = FormParameter.Default.TextBox134;
					break;
				case "P0233":
					result = ModuleFactory.PC_P0233;
					AnswerText = FormParameter.Default.TextBox135;
					break;
				case "P0234":
					result = ModuleFactory.PC_P0234;
					AnswerText = FormParameter.Default.TextBox136;
					break;
				case "P0235":
					result = ModuleFactory.PC_P0235;
					AnswerText = FormParameter.Default.TextBox137;
					break;
				case "P0236":
					result = ModuleFactory.PC_P0236;
					AnswerText = FormParameter.Default.TextBox138;
					break;
				case "P0237":
					result = ModuleFactory.PC_P0237;
					AnswerText = FormParameter.Default.TextBox139;
					break;
				case "P0238":
					result = ModuleFactory.PC_P0238;
					AnswerText = FormParameter.Default.TextBox140;
					break;
				case "P0239":
					result = ModuleFactory.PC_P0239;
					AnswerText = FormParameter.Default.TextBox141;
					break;
				case "P0240":
					result = ModuleFactory.PC_P0240;
					AnswerText = FormParameter.Default.TextBox142;
					break;
				case "P0241":
					result = ModuleFactory.PC_P0241;
					AnswerText = FormParameter.Default.TextBox143;
					break;
				case "P0242":
					result = ModuleFactory.PC_P0242;
					AnswerText = FormParameter.Default.TextBox144;
					break;
				case "P0243":
					result = ModuleFactory.PC_P0243;
					AnswerText = FormParameter.Default.TextBox145;
					break;
				case "P0244":
					result = ModuleFactory.PC_P0244;
					AnswerText = FormParameter.Default.TextBox146;
					break;
				case "P0245":
					result = ModuleFactory.PC_P0245;
					AnswerText = FormParameter.Default.TextBox147;
					break;
				case "P0246":
					result = ModuleFactory.PC_P0246;
					AnswerText = FormParameter.Default.TextBox148;
					break;
				case "P0247":
					result = ModuleFactory.PC_P0247;
					AnswerText = FormParameter.Default.TextBox149;
					break;
				// The last two keys of the P02 block leave the TextBox124 run. P0248 pairs with
				// TextBox253 and P0249 with TextBox254. The source member still follows the key.
				case "P0248":
					result = ModuleFactory.PC_P0248;
					AnswerText = FormParameter.Default.TextBox253;
					break;
				case "P0249":
					result = ModuleFactory.PC_P0249;
					AnswerText = FormParameter.Default.TextBox254;
					break;
				// Keys P0400 to P0423 read ModuleFactory members and pair with TextBox29 to
				// TextBox52 in order. That run starts right after TextBox28, the last box of the
				// first P02 run. Example: "P0410" maps to TextBox39.
				case "P0400":
					result = ModuleFactory.PC_P0400;
					AnswerText = FormParameter.Default.TextBox29;
					break;
				case "P0401":
					result = ModuleFactory.PC_P0401;
					AnswerText = FormParameter.Default.TextBox30;
					break;
				case "P0402":
					result = ModuleFactory.PC_P0402;
					AnswerText = FormParameter.Default.TextBox31;
					break;
				case "P0403":
					result = ModuleFactory.PC_P0403;
					AnswerText = FormParameter.Default.TextBox32;
					break;
				case "P0404":
					result = ModuleFactory.PC_P0404;
					AnswerText = FormParameter.Default.TextBox33;
					break;
				case "P0405":
					result = ModuleFactory.PC_P0405;
					AnswerText = FormParameter.Default.TextBox34;
					break;
				case "P0406":
					result = ModuleFactory.PC_P0406;
					AnswerText = FormParameter.Default.TextBox35;
					break;
				case "P0407":
					result = ModuleFactory.PC_P0407;
					AnswerText = FormParameter.Default.TextBox36;
					break;
				case "P0408":
					result = ModuleFactory.PC_P0408;
					AnswerText = FormParameter.Default.TextBox37;
					break;
				case "P0409":
					result = ModuleFactory.PC_P0409;
					AnswerText = FormParameter.Default.TextBox38;
					break;
				case "P0410":
					result = ModuleFactory.PC_P0410;
					AnswerText = FormParameter.Default.TextBox39;
					break;
				case "P0411":
					result = ModuleFactory.PC_P0411;
					AnswerText = FormParameter.Default.TextBox40;
					break;
				case "P0412":
					result = ModuleFactory.PC_P0412;
					AnswerText = FormParameter.Default.TextBox41;
					break;
				case "P0413":
					result = ModuleFactory.PC_P0413;
					AnswerText = FormParameter.Default.TextBox42;
					break;
				case "P0414":
					result = ModuleFactory.PC_P0414;
					AnswerText = FormParameter.Default.TextBox43;
					break;
				case "P0415":
					result = ModuleFactory.PC_P0415;
					AnswerText = FormParameter.Default.TextBox44;
					break;
				case "P0416":
					result = ModuleFactory.PC_P0416;
					AnswerText = FormParameter.Default.TextBox45;
					break;
				case "P0417":
					result = ModuleFactory.PC_P0417;
					AnswerText = FormParameter.Default.TextBox46;
					break;
				case "P0418":
					result = ModuleFactory.PC_P0418;
					AnswerText = FormParameter.Default.TextBox47;
					break;
				case "P0419":
					result = ModuleFactory.PC_P0419;
					AnswerText = FormParameter.Default.TextBox48;
					break;
				case "P0420":
					result = ModuleFactory.PC_P0420;
					AnswerText = FormParameter.Default.TextBox49;
					break;
				case "P0421":
					result = ModuleFactory.PC_P0421;
					AnswerText = FormParameter.Default.TextBox50;
					break;
				case "P0422":
					result = ModuleFactory.PC_P0422;
					AnswerText = FormParameter.Default.TextBox51;
					break;
				case "P0423":
					result = ModuleFactory.PC_P0423;
					AnswerText = FormParameter.Default.TextBox52;
					break;
				// Keys P0600 to P0604 read ModuleFactory members and pair with TextBox233 to
				// TextBox237.
				case "P0600":
					result = ModuleFactory.PC_P0600;
					AnswerText = FormParameter.Default.TextBox233;
					break;
				case "P0601":
					result = ModuleFactory.PC_P0601;
					AnswerText = FormParameter.Default.TextBox234;
					break;
				case "P0602":
					result = ModuleFactory.PC_P0602;
					AnswerText = FormParameter.Default.TextBox235;
					break;
				case "P0603":
					result = ModuleFactory.PC_P0603;
					AnswerText = FormParameter.Default.TextBox236;
					break;
				case "P0604":
					result = ModuleFactory.PC_P0604;
					AnswerText = FormParameter.Default.TextBox237;
					break;
				// P0605 breaks the P06 run and pairs with TextBox256 instead of a further box
				// after TextBox237.
				case "P0605":
					result = ModuleFactory.PC_P0605;
					AnswerText = FormParameter.Default.TextBox256;
					break;
				// From here the source class changes to ModuleUser, although the key prefix format
				// stays the same. The key text alone decides which class is read. P0100 to P0107
				// pair with TextBox53 to TextBox60.
				case "P0100":
					result = ModuleUser.PC_P0100;
					AnswerText = FormParameter.Default.TextBox53;
					break;
				case "P0101":
					result = ModuleUser.PC_P0101;
					AnswerText = FormParameter.Default.TextBox54;
					break;
				case "P0102":
					result = ModuleUser.PC_P0102;
					AnswerText = FormParameter.Default.TextBox55;
					break;
				case "P0103":
					result = ModuleUser.PC_P0103;
					AnswerText = FormParameter.Default.TextBox56;
					break;
				case "P0104":
					result = ModuleUser.PC_P0104;
					AnswerText = FormParameter.Default.TextBox57;
					break;
				case "P0105":
					result = ModuleUser.PC_P0105;
					AnswerText = FormParameter.Default.TextBox58;
					break;
				case "P0106":
					result = ModuleUser.PC_P0106;
					AnswerText = FormParameter.Default.TextBox59;
					break;
				case "P0107":
					result = ModuleUser.PC_P0107;
					AnswerText = FormParameter.Default.TextBox60;
					break;
				// P0108 is the single P01 key whose answer member, TextBox255, lies outside the
				// TextBox53 to TextBox60 run.
				case "P0108":
					result = ModuleUser.PC_P0108;
					AnswerText = FormParameter.Default.TextBox255;
					break;
				// Keys P0300 to P0305 read ModuleUser members and pair with TextBox61 to
				// TextBox66. The remaining P03 keys use non-consecutive boxes.
				case "P0300":
					result = ModuleUser.PC_P0300;
					AnswerText = FormParameter.Default.TextBox61;
					break;
				case "P0301":
					result = ModuleUser.PC_P0301;
					AnswerText = FormParameter.Default.TextBox62;
					break;
				case "P0302":
					result = ModuleUser.PC_P0302;
					AnswerText = FormParameter.Default.TextBox63;
					break;
				case "P0303":
					result = ModuleUser.PC_P0303;
					AnswerText = FormParameter.Default.TextBox64;
					break;
				case "P0304":
					result = ModuleUser.PC_P0304;
					AnswerText = FormParameter.Default.TextBox65;
					break;
				case "P0305":
					result = ModuleUser.PC_P0305;
					AnswerText = FormParameter.Default.TextBox66;
					break;
				// P0306 pairs with TextBox165, not TextBox67.
				case "P0306":
					result = ModuleUser.PC_P0306;
					AnswerText = FormParameter.Default.TextBox165;
					break;
				// P0307 pairs with TextBox251, which breaks the order again after P0306.
				case "P0307":
					result = ModuleUser.PC_P0307;
					AnswerText = FormParameter.Default.TextBox251;
					break;
				// P0308 and P0309 pair with TextBox159 and TextBox160. Those numbers are lower
				// than the one used for P0307, so the answer numbers do not rise with the key
				// here.
				case "P0308":
					result = ModuleUser.PC_P0308;
					AnswerText = FormParameter.Default.TextBox159;
					break;
				case "P0309":
					result = ModuleUser.PC_P0309;
					AnswerText = FormParameter.Default.TextBox160;
					break;
				// Keys P0500 to P0521 read ModuleUser members and pair with TextBox69 to TextBox90
				// in order. Example: "P0515" gives an offset of 15 from P0500, which leads to
				// TextBox84.
				case "P0500":
					result = ModuleUser.PC_P0500;
					AnswerText = FormParameter.Default.TextBox69;
					break;
				case "P0501":
					result = ModuleUser.PC_P0501;
					AnswerText = FormParameter.Default.TextBox70;
					break;
				case "P0502":
					result = ModuleUser.PC_P0502;
					AnswerText = FormParameter.Default.TextBox71;
					break;
				case "P0503":
					result = ModuleUser.PC_P0503;
					AnswerText = FormParameter.Default.TextBox72;
					break;
				case "P0504":
					result = ModuleUser.PC_P0504;
					AnswerText = FormParameter.Default.TextBox73;
					break;
				case "P0505":
					result = ModuleUser.PC_P0505;
					AnswerText = FormParameter.Default.TextBox74;
					break;
				case "P0506":
					result = ModuleUser.PC_P0506;
					AnswerText = FormParameter.Default.TextBox75;
					break;
				case "P0507":
					result = ModuleUser.PC_P0507;
					AnswerText = FormParameter.Default.TextBox76;
					break;
				case "P0508":
					result = ModuleUser.PC_P0508;
					AnswerText = FormParameter.Default.TextBox77;
					break;
				case "P0509":
					result = ModuleUser.PC_P0509;
					AnswerText = FormParameter.Default.TextBox78;
					break;
				case "P0510":
					result = ModuleUser.PC_P0510;
					AnswerText = FormParameter.Default.TextBox79;
					break;
				case "P0511":
					result = ModuleUser.PC_P0511;
					AnswerText = FormParameter.Default.TextBox80;
					break;
				case "P0512":
					result = ModuleUser.PC_P0512;
					AnswerText = FormParameter.Default.TextBox81;
					break;
				case "P0513":
					result = ModuleUser.PC_P0513;
					AnswerText = FormParameter.Default.TextBox82;
					break;
				case "P0514":
					result = ModuleUser.PC_P0514;
					AnswerText = FormParameter.Default.TextBox83;
					break;
				case "P0515":
					result = ModuleUser.PC_P0515;
					AnswerText = FormParameter.Default.TextBox84;
					break;
				case "P0516":
					result = ModuleUser.PC_P0516;
					AnswerText = FormParameter.Default.TextBox85;
					break;
				case "P0517":
					result = ModuleUser.PC_P0517;
					AnswerText = FormParameter.Default.TextBox86;
					break;
				case "P0518":
					result = ModuleUser.PC_P0518;
					AnswerText = FormParameter.Default.TextBox87;
					break;
				case "P0519":
					result = ModuleUser.PC_P0519;
					AnswerText = FormParameter.Default.TextBox88;
					break;
				case "P0520":
					result = ModuleUser.PC_P0520;
					AnswerText = FormParameter.Default.TextBox89;
					break;
				case "P0521":
					result = ModuleUser.PC_P0521;
					AnswerText = FormParameter.Default.TextBox90;
					break;
				// P0522 to P0524 continue the P05 block with TextBox121 to TextBox123. That is a
				// separate run from the TextBox69 to TextBox90 run above.
				case "P0522":
					result = ModuleUser.PC_P0522;
					AnswerText = FormParameter.Default.TextBox121;
					break;
				case "P0523":
					result = ModuleUser.PC_P0523;
					AnswerText = FormParameter.Default.TextBox122;
					break;
				case "P0524":
					result = ModuleUser.PC_P0524;
					AnswerText = FormParameter.Default.TextBox123;
					break;
				// P0525 and P0526 pair with TextBox166 and TextBox167.
				case "P0525":
					result = ModuleUser.PC_P0525;
					AnswerText = FormParameter.Default.TextBox166;
					break;
				case "P0526":
					result = ModuleUser.PC_P0526;
					AnswerText = FormParameter.Default.TextBox167;
					break;
				// P0527 pairs with TextBox252, the last key of the P05 block.
				case "P0527":
					result = ModuleUser.PC_P0527;
					AnswerText = FormParameter.Default.TextBox252;
					break;
				// Keys P1000 to P1002 read ModuleUser members and pair with TextBox91 to
				// TextBox93.
				case "P1000":
					result = ModuleUser.PC_P1000;
					AnswerText = FormParameter.Default.TextBox91;
					break;
				case "P1001":
					result = ModuleUser.PC_P1001;
					AnswerText = FormParameter.Default.TextBox92;
					break;
				case "P1002":
					result = ModuleUser.PC_P1002;
					AnswerText = FormParameter.Default.TextBox93;
					break;
				// This key carries a suffix and pairs with TextBoxDummy rather than a numbered
				// box. Its value comes from a ModuleUser member distinct from the one used for
				// P1002.
				case "P1002_COPY":
					result = ModuleUser.PC_P1002_COPY;
					AnswerText = FormParameter.Default.TextBoxDummy;
					break;
				// P1003 resumes the numbered pairing with TextBox94.
				case "P1003":
					result = ModuleUser.PC_P1003;
					AnswerText = FormParameter.Default.TextBox94;
					break;
				// P1004 and P1005 pair with TextBox150 and TextBox151.
				case "P1004":
					result = ModuleUser.PC_P1004;
					AnswerText = FormParameter.Default.TextBox150;
					break;
				case "P1005":
					result = ModuleUser.PC_P1005;
					AnswerText = FormParameter.Default.TextBox151;
					break;
				// P1006 pairs with TextBox68, a number that lies between the P04 and P05 runs.
				// P1007 and P1008 then pair with TextBox154 and TextBox155.
				case "P1006":
					result = ModuleUser.PC_P1006;
					AnswerText = FormParameter.Default.TextBox68;
					break;
				case "P1007":
					result = ModuleUser.PC_P1007;
					AnswerText = FormParameter.Default.TextBox154;
					break;
				case "P1008":
					result = ModuleUser.PC_P1008;
					AnswerText = FormParameter.Default.TextBox155;
					break;
				// Keys P1100 to P1110 read ModuleUser members and pair with TextBox95 to
				// TextBox105 in order. Example: "P1107" maps to TextBox102.
				case "P1100":
					result = ModuleUser.PC_P1100;
					AnswerText = FormParameter.Default.TextBox95;
					break;
				case "P1101":
					result = ModuleUser.PC_P1101;
					AnswerText = FormParameter.Default.TextBox96;
					break;
				case "P1102":
					result = ModuleUser.PC_P1102;
					AnswerText = FormParameter.Default.TextBox97;
					break;
				case "P1103":
					result = ModuleUser.PC_P1103;
					AnswerText = FormParameter.Default.TextBox98;
					break;
				case "P1104":
					result = ModuleUser.PC_P1104;
					AnswerText = FormParameter.Default.TextBox99;
					break;
				case "P1105":
					result = ModuleUser.PC_P1105;
					AnswerText = FormParameter.Default.TextBox100;
					break;
				case "P1106":
					result = ModuleUser.PC_P1106;
					AnswerText = FormParameter.Default.TextBox101;
					break;
				case "P1107":
					result = ModuleUser.PC_P1107;
					AnswerText = FormParameter.Default.TextBox102;
					break;
				case "P1108":
					result = ModuleUser.PC_P1108;
					AnswerText = FormParameter.Default.TextBox103;
					break;
				case "P1109":
					result = ModuleUser.PC_P1109;
					AnswerText = FormParameter.Default.TextBox104;
					break;
				case "P1110":
					result = ModuleUser.PC_P1110;
					AnswerText = FormParameter.Default.TextBox105;
					break;
				// Keys P1900 to P1903 each have their own answer member, TextBox241 to TextBox244.
				case "P1900":
					result = ModuleUser.PC_P1900;
					AnswerText = FormParameter.Default.TextBox241;
					break;
				case "P1901":
					result = ModuleUser.PC_P1901;
					AnswerText = FormParameter.Default.TextBox242;
					break;
				case "P1902":
					result = ModuleUser.PC_P1902;
					AnswerText = FormParameter.Default.TextBox243;
					break;
				case "P1903":
					result = ModuleUser.PC_P1903;
					AnswerText = FormParameter.Default.TextBox244;
					break;
				// From P1904 through P1953, 50 keys all set AnswerText to the same
				// TextBoxTabel_1_Answer member, while each returns its own ModuleUser value. After
				// such a call, AnswerText cannot tell which of these keys was requested, so a
				// caller needing that must keep the key itself.
				case "P1904":
					result = ModuleUser.PC_P1904;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1905":
					result = ModuleUser.PC_P1905;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1906":
					result = ModuleUser.PC_P1906;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1907":
					result = ModuleUser.PC_P1907;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1908":
					result = ModuleUser.PC_P1908;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1909":
					result = ModuleUser.PC_P1909;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1910":
					result = ModuleUser.PC_P1910;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1911":
					result = ModuleUser.PC_P1911;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1912":
					result = ModuleUser.PC_P1912;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1913":
					result = ModuleUser.PC_P1913;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1914":
					result = ModuleUser.PC_P1914;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1915":
					result = ModuleUser.PC_P1915;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				// The shared answer member continues unchanged through the rest of this run, and
				// only the returned ModuleUser member varies with the key.
				case "P1916":
					result = ModuleUser.PC_P1916;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1917":
					result = ModuleUser.PC_P1917;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1918":
					result = ModuleUser.PC_P1918;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1919":
					result = ModuleUser.PC_P1919;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1920":
					result = ModuleUser.PC_P1920;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1921":
					result = ModuleUser.PC_P1921;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1922":
					result = ModuleUser.PC_P1922;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1923":
					result = ModuleUser.PC_P1923;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1924":
					result = ModuleUser.PC_P1924;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1925":
					result = ModuleUser.PC_P1925;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1926":
					result = ModuleUser.PC_P1926;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1927":
					result = ModuleUser.PC_P1927;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				// Near the end of the P19 run the pattern still holds. For example, "P1928"
				// returns ModuleUser.PC_P1928 and AnswerText becomes TextBoxTabel_1_Answer, the
				// same target as for "P1904".
				case "P1928":
					result = ModuleUser.PC_P1928;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1929":
					result = ModuleUser.PC_P1929;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1930":
					result = ModuleUser.PC_P1930;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1931":
					result = ModuleUser.PC_P1931;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1932":
					result = ModuleUser.PC_P1932;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1933":
					result = ModuleUser.PC_P1933;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1934":
					result = ModuleUser.PC_P1934;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1935":
					result = ModuleUser.PC_P1935;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1936":
					result = ModuleUser.PC_P1936;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1937":
					result = ModuleUser.PC_P1937;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1938":
					result = ModuleUser.PC_P1938;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1939":
					result = ModuleUser.PC_P1939;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1940":
					result = ModuleUser.PC_P1940;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1941":
					result = ModuleUser.PC_P1941;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1942":
					result = ModuleUser.PC_P1942;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1943":
					result = ModuleUser.PC_P1943;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1944":
					result = ModuleUser.PC_P1944;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1945":
					result = ModuleUser.PC_P1945;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1946":
					result = ModuleUser.PC_P1946;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1947":
					result = ModuleUser.PC_P1947;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1948":
					result = ModuleUser.PC_P1948;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1949":
					result = ModuleUser.PC_P1949;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1950":
					result = ModuleUser.PC_P1950;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1951":
					result = ModuleUser.PC_P1951;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1952":
					result = ModuleUser.PC_P1952;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				case "P1953":
					result = ModuleUser.PC_P1953;
					AnswerText = FormParameter.Default.TextBoxTabel_1_Answer;
					break;
				// Keys P2000 to P2002 read ModuleUser members and pair with TextBox106 to
				// TextBox108. This block has the same layout as the P10 block.
				case "P2000":
					result = ModuleUser.PC_P2000;
					AnswerText = FormParameter.Default.TextBox106;
					break;
				case "P2001":
					result = ModuleUser.PC_P2001;
					AnswerText = FormParameter.Default.TextBox107;
					break;
				case "P2002":
					result = ModuleUser.PC_P2002;
					AnswerText = FormParameter.Default.TextBox108;
					break;
				// Like the P1002 variant, this suffixed key pairs with TextBoxDummy and reads its
				// own ModuleUser member.
				case "P2002_COPY":
					result = ModuleUser.PC_P2002_COPY;
					AnswerText = FormParameter.Default.TextBoxDummy;
					break;
				// P2003 pairs with TextBox109, and P2004 and P2005 pair with TextBox152 and
				// TextBox153.
				case "P2003":
					result = ModuleUser.PC_P2003;
					AnswerText = FormParameter.Default.TextBox109;
					break;
				case "P2004":
					result = ModuleUser.PC_P2004;
					AnswerText = FormParameter.Default.TextBox152;
					break;
				case "P2005":
					result = ModuleUser.PC_P2005;
					AnswerText = FormParameter.Default.TextBox153;
					break;
				// P2006 to P2008 pair with TextBox156 to TextBox158.
				case "P2006":
					result = ModuleUser.PC_P2006;
					AnswerText = FormParameter.Default.TextBox156;
					break;
				case "P2007":
					result = ModuleUser.PC_P2007;
					AnswerText = FormParameter.Default.TextBox157;
					break;
				case "P2008":
					result = ModuleUser.PC_P2008;
					AnswerText = FormParameter.Default.TextBox158;
					break;
				// Keys P2100 to P2110 read ModuleUser members and pair with TextBox110 to
				// TextBox120 in order. That run starts right after TextBox109 from the P20 block.
				case "P2100":
					result = ModuleUser.PC_P2100;
					AnswerText = FormParameter.Default.TextBox110;
					break;
				case "P2101":
					result = ModuleUser.PC_P2101;
					AnswerText = FormParameter.Default.TextBox111;
					break;
				case "P2102":
					result = ModuleUser.PC_P2102;
					AnswerText = FormParameter.Default.TextBox112;
					break;
				case "P2103":
					result = ModuleUser.PC_P2103;
					AnswerText = FormParameter.Default.TextBox113;
					break;
				case "P2104":
					result = ModuleUser.PC_P2104;
					AnswerText = FormParameter.Default.TextBox114;
					break;
				case "P2105":
					result = ModuleUser.PC_P2105;
					AnswerText = FormParameter.Default.TextBox115;
					break;
				case "P2106":
					result = ModuleUser.PC_P2106;
					AnswerText = FormParameter.Default.TextBox116;
					break;
				case "P2107":
					result = ModuleUser.PC_P2107;
					AnswerText = FormParameter.Default.TextBox117;
					break;
				case "P2108":
					result = ModuleUser.PC_P2108;
					AnswerText = FormParameter.Default.TextBox118;
					break;
				case "P2109":
					result = ModuleUser.PC_P2109;
					AnswerText = FormParameter.Default.TextBox119;
					break;
				case "P2110":
					result = ModuleUser.PC_P2110;
					AnswerText = FormParameter.Default.TextBox120;
					break;
				// Keys P2900 to P2903 have their own answer members, TextBox245 to TextBox248.
				// That run continues the numbering after the TextBox241 to TextBox244 run of the
				// P19 block.
				case "P2900":
					result = ModuleUser.PC_P2900;
					AnswerText = FormParameter.Default.TextBox245;
					break;
				case "P2901":
					result = ModuleUser.PC_P2901;
					AnswerText = FormParameter.Default.TextBox246;
					break;
				case "P2902":
					result = ModuleUser.PC_P2902;
					AnswerText = FormParameter.Default.TextBox247;
					break;
				case "P2903":
					result = ModuleUser.PC_P2903;
					AnswerText = FormParameter.Default.TextBox248;
					break;
				// From P2904 through P2953, 50 keys all point AnswerText at TextBoxTabel_2_Answer.
				// This is the P29 counterpart of the shared TextBoxTabel_1_Answer run, and again
				// only the returned value tells these keys apart.
				case "P2904":
					result = ModuleUser.PC_P2904;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2905":
					result = ModuleUser.PC_P2905;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2906":
					result = ModuleUser.PC_P2906;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2907":
					result = ModuleUser.PC_P2907;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2908":
					result = ModuleUser.PC_P2908;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2909":
					result = ModuleUser.PC_P2909;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2910":
					result = ModuleUser.PC_P2910;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2911":
					result = ModuleUser.PC_P2911;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2912":
					result = ModuleUser.PC_P2912;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2913":
					result = ModuleUser.PC_P2913;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2914":
					result = ModuleUser.PC_P2914;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2915":
					result = ModuleUser.PC_P2915;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2916":
					result = ModuleUser.PC_P2916;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2917":
					result = ModuleUser.PC_P2917;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2918":
					result = ModuleUser.PC_P2918;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2919":
					result = ModuleUser.PC_P2919;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2920":
					result = ModuleUser.PC_P2920;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2921":
					result = ModuleUser.PC_P2921;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2922":
					result = ModuleUser.PC_P2922;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2923":
					result = ModuleUser.PC_P2923;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2924":
					result = ModuleUser.PC_P2924;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2925":
					result = ModuleUser.PC_P2925;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2926":
					result = ModuleUser.PC_P2926;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2927":
					result = ModuleUser.PC_P2927;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				// The shared TextBoxTabel_2_Answer target continues to the end of the P29 run at
				// P2953.
				case "P2928":
					result = ModuleUser.PC_P2928;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2929":
					result = ModuleUser.PC_P2929;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2930":
					result = ModuleUser.PC_P2930;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2931":
					result = ModuleUser.PC_P2931;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2932":
					result = ModuleUser.PC_P2932;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2933":
					result = ModuleUser.PC_P2933;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2934":
					result = ModuleUser.PC_P2934;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2935":
					result = ModuleUser.PC_P2935;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2936":
					result = ModuleUser.PC_P2936;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2937":
					result = ModuleUser.PC_P2937;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2938":
					result = ModuleUser.PC_P2938;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2939":
					result = ModuleUser.PC_P2939;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2940":
					result = ModuleUser.PC_P2940;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2941":
					result = ModuleUser.PC_P2941;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2942":
					result = ModuleUser.PC_P2942;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2943":
					result = ModuleUser.PC_P2943;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2944":
					result = ModuleUser.PC_P2944;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2945":
					result = ModuleUser.PC_P2945;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2946":
					result = ModuleUser.PC_P2946;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2947":
					result = ModuleUser.PC_P2947;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2948":
					result = ModuleUser.PC_P2948;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2949":
					result = ModuleUser.PC_P2949;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2950":
					result = ModuleUser.PC_P2950;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2951":
					result = ModuleUser.PC_P2951;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2952":
					result = ModuleUser.PC_P2952;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				case "P2953":
					result = ModuleUser.PC_P2953;
					AnswerText = FormParameter.Default.TextBoxTabel_2_Answer;
					break;
				// Keys P8100 to P8115 read ModuleUser members and pair with TextBox217 to
				// TextBox232 in order. Example: "P8108" gives an offset of 8 from P8100, which
				// leads to TextBox225.
				case "P8100":
					result = ModuleUser.PC_P8100;
					AnswerText = FormParameter.Default.TextBox217;
					break;
				case "P8101":
					result = ModuleUser.PC_P8101;
					AnswerText = FormParameter.Default.TextBox218;
					break;
				case "P8102":
					result = ModuleUser.PC_P8102;
					AnswerText = FormParameter.Default.TextBox219;
					break;
				case "P8103":
					result = ModuleUser.PC_P8103;
					AnswerText = FormParameter.Default.TextBox220;
					break;
				case "P8104":
					result = ModuleUser.PC_P8104;
					AnswerText = FormParameter.Default.TextBox221;
					break;
				case "P8105":
					result = ModuleUser.PC_P8105;
					AnswerText = FormParameter.Default.TextBox222;
					break;
				case "P8106":
					result = ModuleUser.PC_P8106;
					AnswerText = FormParameter.Default.TextBox223;
					break;
				case "P8107":
					result = ModuleUser.PC_P8107;
					AnswerText = FormParameter.Default.TextBox224;
					break;
				case "P8108":
					result = ModuleUser.PC_P8108;
					AnswerText = FormParameter.Default.TextBox225;
					break;
				case "P8109":
					result = ModuleUser.PC_P8109;
					AnswerText = FormParameter.Default.TextBox226;
					break;
				case "P8110":
					result = ModuleUser.PC_P8110;
					AnswerText = FormParameter.Default.TextBox227;
					break;
				case "P8111":
					result = ModuleUser.PC_P8111;
					AnswerText = FormParameter.Default.TextBox228;
					break;
				case "P8112":
					result = ModuleUser.PC_P8112;
					AnswerText = FormParameter.Default.TextBox229;
					break;
				case "P8113":
					result = ModuleUser.PC_P8113;
					AnswerText = FormParameter.Default.TextBox230;
					break;
				case "P8114":
					result = ModuleUser.PC_P8114;
					AnswerText = FormParameter.Default.TextBox231;
					break;
				case "P8115":
					result = ModuleUser.PC_P8115;
					AnswerText = FormParameter.Default.TextBox232;
					break;
				// P8116 pairs with TextBox257, outside the TextBox217 to TextBox232 run.
				case "P8116":
					result = ModuleUser.PC_P8116;
					AnswerText = FormParameter.Default.TextBox257;
					break;
				// From here the source class returns to ModuleFactory. The case order in this
				// switch does not group keys by source class. P9001 pairs with TextBox168. No key
				// between P9002 and P9100 is listed, so those keys reach the default.
				case "P9001":
					result = ModuleFactory.PC_P9001;
					AnswerText = FormParameter.Default.TextBox168;
					break;
				// P9101 to P9106 pair with TextBox172 to TextBox177. The answer numbers skip
				// between groups, so each P9 group starts at its own box number.
				case "P9101":
					result = ModuleFactory.PC_P9101;
					AnswerText = FormParameter.Default.TextBox172;
					break;
				case "P9102":
					result = ModuleFactory.PC_P9102;
					AnswerText = FormParameter.Default.TextBox173;
					break;
				case "P9103":
					result = ModuleFactory.PC_P9103;
					AnswerText = FormParameter.Default.TextBox174;
					break;
				case "P9104":
					result = ModuleFactory.PC_P9104;
					AnswerText = FormParameter.Default.TextBox175;
					break;
				case "P9105":
					result = ModuleFactory.PC_P9105;
					AnswerText = FormParameter.Default.TextBox176;
					break;
				case "P9106":
					result = ModuleFactory.PC_P9106;
					AnswerText = FormParameter.Default.TextBox177;
					break;
				// P9201 to P9206 pair with TextBox179 to TextBox184.
				case "P9201":
					result = ModuleFactory.PC_P9201;
					AnswerText = FormParameter.Default.TextBox179;
					break;
				case "P9202":
					result = ModuleFactory.PC_P9202;
					AnswerText = FormParameter.Default.TextBox180;
					break;
				case "P9203":
					result = ModuleFactory.PC_P9203;
					AnswerText = FormParameter.Default.TextBox181;
					break;
				case "P9204":
					result = ModuleFactory.PC_P9204;
					AnswerText = FormParameter.Default.TextBox182;
					break;
				case "P9205":
					result = ModuleFactory.PC_P9205;
					AnswerText = FormParameter.Default.TextBox183;
					break;
				case "P9206":
					result = ModuleFactory.PC_P9206;
					AnswerText = FormParameter.Default.TextBox184;
					break;
				// P9301, P9401 and P9501 are single-key groups that pair with TextBox186,
				// TextBox188 and TextBox190. Other keys with those prefixes reach the default.
				case "P9301":
					result = ModuleFactory.PC_P9301;
					AnswerText = FormParameter.Default.TextBox186;
					break;
				case "P9401":
					result = ModuleFactory.PC_P9401;
					AnswerText = FormParameter.Default.TextBox188;
					break;
				case "P9501":
					result = ModuleFactory.PC_P9501;
					AnswerText = FormParameter.Default.TextBox190;
					break;
				// P9601 to P9607 pair with TextBox192 to TextBox198.
				case "P9601":
					result = ModuleFactory.PC_P9601;
					AnswerText = FormParameter.Default.TextBox192;
					break;
				case "P9602":
					result = ModuleFactory.PC_P9602;
					AnswerText = FormParameter.Default.TextBox193;
					break;
				case "P9603":
					result = ModuleFactory.PC_P9603;
					AnswerText = FormParameter.Default.TextBox194;
					break;
				case "P9604":
					result = ModuleFactory.PC_P9604;
					AnswerText = FormParameter.Default.TextBox195;
					break;
				case "P9605":
					result = ModuleFactory.PC_P9605;
					AnswerText = FormParameter.Default.TextBox196;
					break;
				case "P9606":
					result = ModuleFactory.PC_P9606;
					AnswerText = FormParameter.Default.TextBox197;
					break;
				case "P9607":
					result = ModuleFactory.PC_P9607;
					AnswerText = FormParameter.Default.TextBox198;
					break;
				// P9651 to P9654 pair with TextBox199 to TextBox202, continuing right after
				// TextBox198.
				case "P9651":
					result = ModuleFactory.PC_P9651;
					AnswerText = FormParameter.Default.TextBox199;
					break;
				case "P9652":
					result = ModuleFactory.PC_P9652;
					AnswerText = FormParameter.Default.TextBox200;
					break;
				case "P9653":
					result = ModuleFactory.PC_P9653;
					AnswerText = FormParameter.Default.TextBox201;
					break;
				case "P9654":
					result = ModuleFactory.PC_P9654;
					AnswerText = FormParameter.Default.TextBox202;
					break;
				// P9655 pairs with a named answer member, TextBoxApplicationIPM, instead of a
				// numbered box.
				case "P9655":
					result = ModuleFactory.PC_P9655;
					AnswerText = FormParameter.Default.TextBoxApplicationIPM;
					break;
				// P9701 to P9707 pair with TextBox204 to TextBox210.
				case "P9701":
					result = ModuleFactory.PC_P9701;
					AnswerText = FormParameter.Default.TextBox204;
					break;
				case "P9702":
					result = ModuleFactory.PC_P9702;
					AnswerText = FormParameter.Default.TextBox205;
					break;
				case "P9703":
					result = ModuleFactory.PC_P9703;
					AnswerText = FormParameter.Default.TextBox206;
					break;
				case "P9704":
					result = ModuleFactory.PC_P9704;
					AnswerText = FormParameter.Default.TextBox207;
					break;
				case "P9705":
					result = ModuleFactory.PC_P9705;
					AnswerText = FormParameter.Default.TextBox208;
					break;
				case "P9706":
					result = ModuleFactory.PC_P9706;
					AnswerText = FormParameter.Default.TextBox209;
					break;
				case "P9707":
					result = ModuleFactory.PC_P9707;
					AnswerText = FormParameter.Default.TextBox210;
					break;
				// P9751 to P9754 pair with TextBox211 to TextBox214.
				case "P9751":
					result = ModuleFactory.PC_P9751;
					AnswerText = FormParameter.Default.TextBox211;
					break;
				case "P9752":
					result = ModuleFactory.PC_P9752;
					AnswerText = FormParameter.Default.TextBox212;
					break;
				case "P9753":
					result = ModuleFactory.PC_P9753;
					AnswerText = FormParameter.Default.TextBox213;
					break;
				case "P9754":
					result = ModuleFactory.PC_P9754;
					AnswerText = FormParameter.Default.TextBox214;
					break;
				// P9755 pairs with TextBoxApplicationOPM, mirroring how P9655 closes its group
				// with a named member.
				case "P9755":
					result = ModuleFactory.PC_P9755;
					AnswerText = FormParameter.Default.TextBoxApplicationOPM;
					break;
				// This branch is reached for any key not listed above, including a null or
				// differently cased key. It does not touch AnswerText, so AnswerText still holds
				// the member chosen by the last matched call, or its initial value if none has
				// matched yet.
				default:
					// An unknown key returns an empty string, not null. A caller testing only for
					// null will treat an unknown key as found, so it must also check for an empty
					// string.
					result = "";
					break;
			}
			// This is the single exit. By the time it runs, SilentClick is true, and AnswerText
			// has been updated only if the key matched a case.
			return result;
		}
	}
}
