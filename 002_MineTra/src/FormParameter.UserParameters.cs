using System;

namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormParameter : System.Windows.Forms.Form
	{



		public void ReadUserIPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;

			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{

				// Customer sensor

				case 122:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0300, ref TextBox61);
					break;


				case 124:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0301, ref TextBox62);
					break;


				case 126:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0302, ref TextBox63);
					break;


				case 128:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0303, ref TextBox64);
					break;


				case 130:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0304, ref TextBox65);
					break;


				case 132:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0305, ref TextBox66);
					break;


				case 318:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0306, ref TextBox165);
					break;


				case 480:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0307, ref TextBox251);
					break;


				case 498:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0308, ref TextBox159);
					break;


				case 500:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0309, ref TextBox160);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in ReadUserIPM_Click");
					break;
			}
		}

		public void WrieUserIPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;

			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{

				// Customer sensor

				case 121:
					PM_Base item350 = ModuleUser.PC_P0300;
					ModuleFormParameter.WriteMessage(ref item350, TextBox61);
					break;


				case 123:
					PM_Base item351 = ModuleUser.PC_P0301;
					ModuleFormParameter.WriteMessage(ref item351, TextBox62);
					break;


				case 125:
					PM_Base item352 = ModuleUser.PC_P0302;
					ModuleFormParameter.WriteMessage(ref item352, TextBox63);
					break;


				case 127:
					PM_Base item353 = ModuleUser.PC_P0303;
					ModuleFormParameter.WriteMessage(ref item353, TextBox64);
					break;


				case 129:
					PM_Base item354 = ModuleUser.PC_P0304;
					ModuleFormParameter.WriteMessage(ref item354, TextBox65);
					break;


				case 131:
					PM_Base item355 = ModuleUser.PC_P0305;
					ModuleFormParameter.WriteMessage(ref item355, TextBox66);
					break;


				case 317:
					PM_Base item356 = ModuleUser.PC_P0306;
					ModuleFormParameter.WriteMessage(ref item356, TextBox165);
					break;


				case 481:
					PM_Base item357 = ModuleUser.PC_P0307;
					ModuleFormParameter.WriteMessage(ref item357, TextBox251);
					break;


				case 497:
					PM_Base item358 = ModuleUser.PC_P0308;
					ModuleFormParameter.WriteMessage(ref item358, TextBox159);
					break;


				case 499:
					PM_Base item359 = ModuleUser.PC_P0309;
					ModuleFormParameter.WriteMessage(ref item359, TextBox160);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in WriteUserIPM_Click");
					break;
			}
		}

		public void ReadUserOPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;

			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				// Customer sensor

				case 138:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0500, ref TextBox69);
					break;


				case 140:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0501, ref TextBox70);
					break;


				case 142:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0502, ref TextBox71);
					break;


				case 144:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0503, ref TextBox72);
					break;


				case 146:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0504, ref TextBox73);
					break;


				case 148:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0505, ref TextBox74);
					break;


				case 150:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0506, ref TextBox75);
					break;


				case 152:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0507, ref TextBox76);
					break;


				case 154:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0508, ref TextBox77);
					break;


				case 156:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0509, ref TextBox78);
					break;


				case 158:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0510, ref TextBox79);
					break;


				case 160:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0511, ref TextBox80);
					break;


				case 162:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0512, ref TextBox81);
					break;


				case 164:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0513, ref TextBox82);
					break;


				case 166:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0514, ref TextBox83);
					break;


				case 168:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0515, ref TextBox84);
					break;


				case 170:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0516, ref TextBox85);
					break;


				case 172:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0517, ref TextBox86);
					break;


				case 174:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0518, ref TextBox87);
					break;


				case 176:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0519, ref TextBox88);
					break;


				case 178:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0520, ref TextBox89);
					break;


				case 180:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0521, ref TextBox90);
					break;


				case 242:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0522, ref TextBox121);
					break;


				case 244:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0523, ref TextBox122);
					break;


				case 246:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0524, ref TextBox123);
					break;


				case 320:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0525, ref TextBox166);
					break;


				case 322:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0526, ref TextBox167);
					break;


				case 482:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P0527, ref TextBox252);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in ReadUserOPM_Click");
					break;
			}
		}

		public void WriteUserOPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;

			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				// Customer sensor

				case 137:
					PM_Base item360 = ModuleUser.PC_P0500;
					ModuleFormParameter.WriteMessage(ref item360, TextBox69);
					break;


				case 139:
					PM_Base item361 = ModuleUser.PC_P0501;
					ModuleFormParameter.WriteMessage(ref item361, TextBox70);
					break;


				case 141:
					PM_Base item362 = ModuleUser.PC_P0502;
					ModuleFormParameter.WriteMessage(ref item362, TextBox71);
					break;


				case 143:
					PM_Base item363 = ModuleUser.PC_P0503;
					ModuleFormParameter.WriteMessage(ref item363, TextBox72);
					break;


				case 145:
					PM_Base item364 = ModuleUser.PC_P0504;
					ModuleFormParameter.WriteMessage(ref item364, TextBox73);
					break;


				case 147:
					PM_Base item365 = ModuleUser.PC_P0505;
					ModuleFormParameter.WriteMessage(ref item365, TextBox74);
					break;


				case 149:
					PM_Base item366 = ModuleUser.PC_P0506;
					ModuleFormParameter.WriteMessage(ref item366, TextBox75);
					break;


				case 151:
					PM_Base item367 = ModuleUser.PC_P0507;
					ModuleFormParameter.WriteMessage(ref item367, TextBox76);
					break;


				case 153:
					PM_Base item368 = ModuleUser.PC_P0508;
					ModuleFormParameter.WriteMessage(ref item368, TextBox77);
					break;


				case 155:
					PM_Base item369 = ModuleUser.PC_P0509;
					ModuleFormParameter.WriteMessage(ref item369, TextBox78);
					break;


				case 157:
					PM_Base item370 = ModuleUser.PC_P0510;
					ModuleFormParameter.WriteMessage(ref item370, TextBox79);
					break;


				case 159:
					PM_Base item371 = ModuleUser.PC_P0511;
					ModuleFormParameter.WriteMessage(ref item371, TextBox80);
					break;


				case 161:
					PM_Base item372 = ModuleUser.PC_P0512;
					ModuleFormParameter.WriteMessage(ref item372, TextBox81);
					break;


				case 163:
					PM_Base item373 = ModuleUser.PC_P0513;
					ModuleFormParameter.WriteMessage(ref item373, TextBox82);
					break;


				case 165:
					PM_Base item374 = ModuleUser.PC_P0514;
					ModuleFormParameter.WriteMessage(ref item374, TextBox83);
					break;


				case 167:
					PM_Base item375 = ModuleUser.PC_P0515;
					ModuleFormParameter.WriteMessage(ref item375, TextBox84);
					break;


				case 169:
					PM_Base item376 = ModuleUser.PC_P0516;
					ModuleFormParameter.WriteMessage(ref item376, TextBox85);
					break;


				case 171:
					PM_Base item377 = ModuleUser.PC_P0517;
					ModuleFormParameter.WriteMessage(ref item377, TextBox86);
					break;


				case 173:
					PM_Base item378 = ModuleUser.PC_P0518;
					ModuleFormParameter.WriteMessage(ref item378, TextBox87);
					break;


				case 175:
					PM_Base item379 = ModuleUser.PC_P0519;
					ModuleFormParameter.WriteMessage(ref item379, TextBox88);
					break;


				case 177:
					PM_Base item380 = ModuleUser.PC_P0520;
					ModuleFormParameter.WriteMessage(ref item380, TextBox89);
					break;


				case 179:
					PM_Base item381 = ModuleUser.PC_P0521;
					ModuleFormParameter.WriteMessage(ref item381, TextBox90);
					break;


				case 241:
					PM_Base item382 = ModuleUser.PC_P0522;
					ModuleFormParameter.WriteMessage(ref item382, TextBox121);
					break;


				case 243:
					PM_Base item383 = ModuleUser.PC_P0523;
					ModuleFormParameter.WriteMessage(ref item383, TextBox122);
					break;


				case 245:
					PM_Base item384 = ModuleUser.PC_P0524;
					ModuleFormParameter.WriteMessage(ref item384, TextBox123);
					break;


				case 319:
					PM_Base item385 = ModuleUser.PC_P0525;
					ModuleFormParameter.WriteMessage(ref item385, TextBox166);
					break;


				case 321:
					PM_Base item386 = ModuleUser.PC_P0526;
					ModuleFormParameter.WriteMessage(ref item386, TextBox167);
					break;


				case 483:
					PM_Base item387 = ModuleUser.PC_P0527;
					ModuleFormParameter.WriteMessage(ref item387, TextBox252);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in WriteUserOPM_Click");
					break;
			}
		}

		public void ReadUserSensorChannel1IPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;

			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 182:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1000, ref TextBox91);
					break;


				case 184:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1001, ref TextBox92);
					break;


				case 186:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1002, ref TextBox93);
					break;


				case 188:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1003, ref TextBox94);
					break;


				case 300:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1004, ref TextBox150);
					break;


				case 302:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1005, ref TextBox151);
					break;


				case 136:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1006, ref TextBox68);
					break;


				case 308:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1007, ref TextBox154);
					break;


				case 310:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1008, ref TextBox155);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in ReadUserSensorChannel1IPM_Click");
					break;
			}
		}

		public void WriteUserSensorChannel1IPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 181:
					PM_Base item426 = ModuleUser.PC_P1000;
					ModuleFormParameter.WriteMessage(ref item426, TextBox91);
					break;


				case 183:
					PM_Base item427 = ModuleUser.PC_P1001;
					ModuleFormParameter.WriteMessage(ref item427, TextBox92);
					break;


				case 185:
					PM_Base item428 = ModuleUser.PC_P1002;
					ModuleFormParameter.WriteMessage(ref item428, TextBox93);
					break;


				case 187:
					PM_Base item429 = ModuleUser.PC_P1003;
					ModuleFormParameter.WriteMessage(ref item429, TextBox94);
					break;


				case 299:
					PM_Base item430 = ModuleUser.PC_P1004;
					ModuleFormParameter.WriteMessage(ref item430, TextBox150);
					break;


				case 301:
					PM_Base item431 = ModuleUser.PC_P1005;
					ModuleFormParameter.WriteMessage(ref item431, TextBox151);
					break;


				case 135:
					PM_Base item432 = ModuleUser.PC_P1006;
					ModuleFormParameter.WriteMessage(ref item432, TextBox68);
					break;


				case 307:
					PM_Base item433 = ModuleUser.PC_P1007;
					ModuleFormParameter.WriteMessage(ref item433, TextBox154);
					break;


				case 309:
					PM_Base item434 = ModuleUser.PC_P1008;
					ModuleFormParameter.WriteMessage(ref item434, TextBox155);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in WriteUserSensorChannel1IPM_Click");
					break;
			}
		}

		public void ReadUserSensorChannel1OPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 190:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1100, ref TextBox95);
					break;


				case 192:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1101, ref TextBox96);
					break;


				case 194:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1102, ref TextBox97);
					break;


				case 196:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1103, ref TextBox98);
					break;


				case 198:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1104, ref TextBox99);
					break;


				case 200:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1105, ref TextBox100);
					break;


				case 202:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1106, ref TextBox101);
					break;


				case 204:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1107, ref TextBox102);
					break;


				case 206:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1108, ref TextBox103);
					break;


				case 208:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1109, ref TextBox104);
					break;


				case 210:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1110, ref TextBox105);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in ReadUserSensorChannel1OPM_Click");
					break;
			}
		}

		public void WriteUserSensorChannel1OPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 189:
					PM_Base item467 = ModuleUser.PC_P1100;
					ModuleFormParameter.WriteMessage(ref item467, TextBox95);
					break;


				case 191:
					PM_Base item468 = ModuleUser.PC_P1101;
					ModuleFormParameter.WriteMessage(ref item468, TextBox96);
					break;


				case 193:
					PM_Base item469 = ModuleUser.PC_P1102;
					ModuleFormParameter.WriteMessage(ref item469, TextBox97);
					break;


				case 195:
					PM_Base item470 = ModuleUser.PC_P1103;
					ModuleFormParameter.WriteMessage(ref item470, TextBox98);
					break;


				case 197:
					PM_Base item471 = ModuleUser.PC_P1104;
					ModuleFormParameter.WriteMessage(ref item471, TextBox99);
					break;


				case 199:
					PM_Base item472 = ModuleUser.PC_P1105;
					ModuleFormParameter.WriteMessage(ref item472, TextBox100);
					break;


				case 201:
					PM_Base item473 = ModuleUser.PC_P1106;
					ModuleFormParameter.WriteMessage(ref item473, TextBox101);
					break;


				case 203:
					PM_Base item474 = ModuleUser.PC_P1107;
					ModuleFormParameter.WriteMessage(ref item474, TextBox102);
					break;


				case 205:
					PM_Base item475 = ModuleUser.PC_P1108;
					ModuleFormParameter.WriteMessage(ref item475, TextBox103);
					break;


				case 207:
					PM_Base item476 = ModuleUser.PC_P1109;
					ModuleFormParameter.WriteMessage(ref item476, TextBox104);
					break;


				case 209:
					PM_Base item477 = ModuleUser.PC_P1110;
					ModuleFormParameter.WriteMessage(ref item477, TextBox105);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in WritedUserSensorChannel1OPM_Click");
					break;
			}
		}

		public void ReadUserSensorChannel2IPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 212:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2000, ref TextBox106);
					break;


				case 214:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2001, ref TextBox107);
					break;


				case 216:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2002, ref TextBox108);
					break;


				case 218:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2003, ref TextBox109);
					break;


				case 304:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2004, ref TextBox152);
					break;


				case 306:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2005, ref TextBox153);
					break;


				case 312:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2006, ref TextBox156);
					break;


				case 314:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2007, ref TextBox157);
					break;


				case 316:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2008, ref TextBox158);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in ReadUserSensorChannel2IPM_Click");
					break;
			}
		}

		public void WriteUserSensorChannel2PM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 211:
					PM_Base item440 = ModuleUser.PC_P2000;
					ModuleFormParameter.WriteMessage(ref item440, TextBox106);
					break;


				case 213:
					PM_Base item441 = ModuleUser.PC_P2001;
					ModuleFormParameter.WriteMessage(ref item441, TextBox107);
					break;


				case 215:
					PM_Base item442 = ModuleUser.PC_P2002;
					ModuleFormParameter.WriteMessage(ref item442, TextBox108);
					break;


				case 217:
					PM_Base item443 = ModuleUser.PC_P2003;
					ModuleFormParameter.WriteMessage(ref item443, TextBox109);
					break;


				case 303:
					PM_Base item444 = ModuleUser.PC_P2004;
					ModuleFormParameter.WriteMessage(ref item444, TextBox152);
					break;


				case 305:
					PM_Base item445 = ModuleUser.PC_P2005;
					ModuleFormParameter.WriteMessage(ref item445, TextBox153);
					break;


				case 311:
					PM_Base item446 = ModuleUser.PC_P2006;
					ModuleFormParameter.WriteMessage(ref item446, TextBox156);
					break;


				case 313:
					PM_Base item447 = ModuleUser.PC_P2007;
					ModuleFormParameter.WriteMessage(ref item447, TextBox157);
					break;


				case 315:
					PM_Base item448 = ModuleUser.PC_P2008;
					ModuleFormParameter.WriteMessage(ref item448, TextBox158);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in WriteUserSensorChannel1IPM_Click");
					break;
			}
		}

		public void ReadUserSensorChannel2OPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 220:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2100, ref TextBox110);
					break;


				case 222:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2101, ref TextBox111);
					break;


				case 224:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2102, ref TextBox112);
					break;


				case 226:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2103, ref TextBox113);
					break;


				case 228:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2104, ref TextBox114);
					break;


				case 230:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2105, ref TextBox115);
					break;


				case 232:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2106, ref TextBox116);
					break;


				case 234:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2107, ref TextBox117);
					break;


				case 236:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2108, ref TextBox118);
					break;


				case 238:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2109, ref TextBox119);
					break;


				case 240:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2110, ref TextBox120);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in ReadUserSensorChannel2OPM_Click");
					break;
			}
		}

		public void WriteUserSensorChannel2OPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 219:
					PM_Base item481 = ModuleUser.PC_P2100;
					ModuleFormParameter.WriteMessage(ref item481, TextBox110);
					break;


				case 221:
					PM_Base item482 = ModuleUser.PC_P2101;
					ModuleFormParameter.WriteMessage(ref item482, TextBox111);
					break;


				case 223:
					PM_Base item483 = ModuleUser.PC_P2102;
					ModuleFormParameter.WriteMessage(ref item483, TextBox112);
					break;


				case 225:
					PM_Base item484 = ModuleUser.PC_P2103;
					ModuleFormParameter.WriteMessage(ref item484, TextBox113);
					break;


				case 227:
					PM_Base item485 = ModuleUser.PC_P2104;
					ModuleFormParameter.WriteMessage(ref item485, TextBox114);
					break;


				case 229:
					PM_Base item486 = ModuleUser.PC_P2105;
					ModuleFormParameter.WriteMessage(ref item486, TextBox115);
					break;


				case 231:
					PM_Base item487 = ModuleUser.PC_P2106;
					ModuleFormParameter.WriteMessage(ref item487, TextBox116);
					break;


				case 233:
					PM_Base item488 = ModuleUser.PC_P2107;
					ModuleFormParameter.WriteMessage(ref item488, TextBox117);
					break;


				case 235:
					PM_Base item489 = ModuleUser.PC_P2108;
					ModuleFormParameter.WriteMessage(ref item489, TextBox118);
					break;


				case 237:
					PM_Base item490 = ModuleUser.PC_P2109;
					ModuleFormParameter.WriteMessage(ref item490, TextBox119);
					break;


				case 239:
					PM_Base item491 = ModuleUser.PC_P2110;
					ModuleFormParameter.WriteMessage(ref item491, TextBox120);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in WritedUserSensorChannel2OPM_Click");
					break;
			}
		}

		public void ReadUserSensorLinTabel_1_ParametersIPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 464:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1900, ref TextBox241);
					break;


				case 466:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1901, ref TextBox242);
					break;


				case 468:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1902, ref TextBox243);
					break;


				case 470:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P1903, ref TextBox244);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in ReadUserSensorLinTabel_1_ParametersIPM_Click");
					break;
			}
		}

		public void WriteUserSensorLinTabel_1_ParametersIPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 465:
					PM_Base item191 = ModuleUser.PC_P1900;
					ModuleFormParameter.WriteMessage(ref item191, TextBox241);
					break;


				case 467:
					PM_Base item192 = ModuleUser.PC_P1901;
					ModuleFormParameter.WriteMessage(ref item192, TextBox242);
					break;


				case 469:
					PM_Base item193 = ModuleUser.PC_P1902;
					ModuleFormParameter.WriteMessage(ref item193, TextBox243);
					break;


				case 471:
					PM_Base item194 = ModuleUser.PC_P1903;
					ModuleFormParameter.WriteMessage(ref item194, TextBox244);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in WriteUserSensorLinTabel_1_ParametersIPM_Click");
					break;
			}
		}

		public void ReadUserSensorLinTabel_2_ParametersIPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 472:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2900, ref TextBox245);
					break;


				case 474:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2901, ref TextBox246);
					break;


				case 476:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2902, ref TextBox247);
					break;


				case 478:
					ModuleFormParameter.ReadMessage(ModuleUser.PC_P2903, ref TextBox248);
					break;

				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in ReadUserSensorLinTabel_2_ParametersIPM_Click");
					break;
			}
		}

		public void WriteUserSensorLinTabel_2_ParametersIPM_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button Button = (System.Windows.Forms.Button)sender;
			int Index = 0;


			Index = Convert.ToInt32(Button.Tag);
			ActiveControl = null;

			switch (Index)
			{
				case 473:
					PM_Base item201 = ModuleUser.PC_P2900;
					ModuleFormParameter.WriteMessage(ref item201, TextBox245);
					break;


				case 475:
					PM_Base item202 = ModuleUser.PC_P2901;
					ModuleFormParameter.WriteMessage(ref item202, TextBox246);
					break;


				case 477:
					PM_Base item203 = ModuleUser.PC_P2902;
					ModuleFormParameter.WriteMessage(ref item203, TextBox247);
					break;


				case 479:
					PM_Base item204 = ModuleUser.PC_P2903;
					ModuleFormParameter.WriteMessage(ref item204, TextBox248);
					break;
				default:
					System.Windows.Forms.MessageBox.Show("Internal Error, no button defined in WriteUserSensorLinTabel_2_ParametersIPM_Click");
					break;
			}
		}
	}
}
