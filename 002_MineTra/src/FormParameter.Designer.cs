using System;
using System.Windows.Forms;

namespace MineTra
{
	public partial class FormParameter : Form
	{
		public void ReadFactoryDevice(int id, string text = null)
		{
			if (text != "Read")
			{
				ModuleFormParameter.G_Mod_FormParametr_FatoryToUserSwitch = true;
			}
			switch (id)
			{
				case 2:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0000, ref TextBox1);
						break;
					}
				case 4:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0001, ref TextBox2);
						break;
					}
				case 6:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0002, ref TextBox3);
						break;
					}
				case 8:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0003, ref TextBox4);
						break;
					}
				case 10:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0004, ref TextBox5);
						break;
					}
				case 12:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0005, ref TextBox6);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in ReadFactoryDevice_Click");
						break;
					}
			}
		}

		public void ReadFactoryDevice_Click(Object sender, EventArgs e)
		{
			var button1 = (Button) sender;
			int id = 0;
			string @string = null;
			try
			{
				@string = ((Button) sender).Text;
			}
			catch (Exception)
			{
			}
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			ReadFactoryDevice(id, @string);
		}

		public void WriteFactoryDevice_Click(Object sender, EventArgs e)
		{
			var button1 = (Button) sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			switch (id)
			{
				case 1:
					{
						PM_Base @_PC_P = ModuleFactory.PC_P0000;
						ModuleFormParameter.WriteMessage(ref @_PC_P, TextBox1);
						break;
					}
				case 3:
					{
						PM_Base @_PC_P1 = ModuleFactory.PC_P0001;
						ModuleFormParameter.WriteMessage(ref @_PC_P1, TextBox2);
						break;
					}
				case 5:
					{
						PM_Base @_PC_P2 = ModuleFactory.PC_P0002;
						ModuleFormParameter.WriteMessage(ref @_PC_P2, TextBox3);
						break;
					}
				case 7:
					{
						PM_Base @_PC_P3 = ModuleFactory.PC_P0003;
						ModuleFormParameter.WriteMessage(ref @_PC_P3, TextBox4);
						break;
					}
				case 9:
					{
						PM_Base @_PC_P4 = ModuleFactory.PC_P0004;
						ModuleFormParameter.WriteMessage(ref @_PC_P4, TextBox5);
						break;
					}
				case 11:
					{
						PM_Base @_PC_P5 = ModuleFactory.PC_P0005;
						ModuleFormParameter.WriteMessage(ref @_PC_P5, TextBox6);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in WriteFactoryDevice_Click");
						break;
					}
			}
		}

		public void ReadFactoryIPM_Click(Object sender, EventArgs e)
		{
			var button1 = (Button)sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			switch (id)
			{
				case 14:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0200, ref TextBox7);
						break;
					}
				case 16:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0201, ref TextBox8);
						break;
					}
				case 18:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0202, ref TextBox9);
						break;
					}
				case 20:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0203, ref TextBox10);
						break;
					}
				case 22:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0204, ref TextBox11);
						break;
					}
				case 24:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0205, ref TextBox12);
						break;
					}
				case 26:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0206, ref TextBox13);
						break;
					}
				case 28:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0207, ref TextBox14);
						break;
					}
				case 30:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0208, ref TextBox15);
						break;
					}
				case 32:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0209, ref TextBox16);
						break;
					}
				case 34:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0210, ref TextBox17);
						break;
					}
				case 36:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0211, ref TextBox18);
						break;
					}
				case 38:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0212, ref TextBox19);
						break;
					}
				case 40:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0213, ref TextBox20);
						break;
					}
				case 42:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0214, ref TextBox21);
						break;
					}
				case 44:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0215, ref TextBox22);
						break;
					}
				case 46:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0216, ref TextBox23);
						break;
					}
				case 48:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0217, ref TextBox24);
						break;
					}
				case 50:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0218, ref TextBox25);
						break;
					}
				case 52:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0219, ref TextBox26);
						break;
					}
				case 54:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0220, ref TextBox27);
						break;
					}
				case 56:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0221, ref TextBox28);
						break;
					}
				case 248:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0222, ref TextBox124);
						break;
					}
				case 250:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0223, ref TextBox125);
						break;
					}
				case 252:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0224, ref TextBox126);
						break;
					}
				case 254:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0225, ref TextBox127);
						break;
					}
				case 256:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0226, ref TextBox128);
						break;
					}
				case 258:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0227, ref TextBox129);
						break;
					}
				case 260:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0228, ref TextBox130);
						break;
					}
				case 262:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0229, ref TextBox131);
						break;
					}
				case 264:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0230, ref TextBox132);
						break;
					}
				case 266:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0231, ref TextBox133);
						break;
					}
				case 268:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0232, ref TextBox134);
						break;
					}
				case 270:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0233, ref TextBox135);
						break;
					}
				case 272:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0234, ref TextBox136);
						break;
					}
				case 274:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0235, ref TextBox137);
						break;
					}
				case 276:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0236, ref TextBox138);
						break;
					}
				case 278:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0237, ref TextBox139);
						break;
					}
				case 280:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0238, ref TextBox140);
						break;
					}
				case 282:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0239, ref TextBox141);
						break;
					}
				case 284:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0240, ref TextBox142);
						break;
					}
				case 286:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0241, ref TextBox143);
						break;
					}
				case 288:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0242, ref TextBox144);
						break;
					}
				case 290:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0243, ref TextBox145);
						break;
					}
				case 292:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0244, ref TextBox146);
						break;
					}
				case 294:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0245, ref TextBox147);
						break;
					}
				case 296:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0246, ref TextBox148);
						break;
					}
				case 298:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0247, ref TextBox149);
						break;
					}
				case 484:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0248, ref TextBox253);
						break;
					}
				case 486:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0249, ref TextBox254);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in ReadFactoryIPM_Click");
						break;
					}
			}
		}

		public void WriteFactoryIPM_Click(Object sender, EventArgs e)
		{
			var button1 = (Button) sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			switch (id)
			{
				case 13:
					{
						PM_Base @_PC_P = ModuleFactory.PC_P0200;
						ModuleFormParameter.WriteMessage(ref @_PC_P, TextBox7);
						break;
					}
				case 15:
					{
						PM_Base @_PC_P1 = ModuleFactory.PC_P0201;
						ModuleFormParameter.WriteMessage(ref @_PC_P1, TextBox8);
						break;
					}
				case 17:
					{
						PM_Base @_PC_P2 = ModuleFactory.PC_P0202;
						ModuleFormParameter.WriteMessage(ref @_PC_P2, TextBox9);
						break;
					}
				case 19:
					{
						PM_Base @_PC_P3 = ModuleFactory.PC_P0203;
						ModuleFormParameter.WriteMessage(ref @_PC_P3, TextBox10);
						break;
					}
				case 21:
					{
						PM_Base @_PC_P4 = ModuleFactory.PC_P0204;
						ModuleFormParameter.WriteMessage(ref @_PC_P4, TextBox11);
						break;
					}
				case 23:
					{
						PM_Base @_PC_P5 = ModuleFactory.PC_P0205;
						ModuleFormParameter.WriteMessage(ref @_PC_P5, TextBox12);
						break;
					}
				case 25:
					{
						PM_Base @_PC_P6 = ModuleFactory.PC_P0206;
						ModuleFormParameter.WriteMessage(ref @_PC_P6, TextBox13);
						break;
					}
				case 27:
					{
						PM_Base @_PC_P7 = ModuleFactory.PC_P0207;
						ModuleFormParameter.WriteMessage(ref @_PC_P7, TextBox14);
						break;
					}
				case 29:
					{
						PM_Base @_PC_P8 = ModuleFactory.PC_P0208;
						ModuleFormParameter.WriteMessage(ref @_PC_P8, TextBox15);
						break;
					}
				case 31:
					{
						PM_Base @_PC_P9 = ModuleFactory.PC_P0209;
						ModuleFormParameter.WriteMessage(ref @_PC_P9, TextBox16);
						break;
					}
				case 33:
					{
						PM_Base @_PC_P10 = ModuleFactory.PC_P0210;
						ModuleFormParameter.WriteMessage(ref @_PC_P10, TextBox17);
						break;
					}
				case 35:
					{
						PM_Base @_PC_P11 = ModuleFactory.PC_P0211;
						ModuleFormParameter.WriteMessage(ref @_PC_P11, TextBox18);
						break;
					}
				case 37:
					{
						PM_Base @_PC_P12 = ModuleFactory.PC_P0212;
						ModuleFormParameter.WriteMessage(ref @_PC_P12, TextBox19);
						break;
					}
				case 39:
					{
						PM_Base @_PC_P13 = ModuleFactory.PC_P0213;
						ModuleFormParameter.WriteMessage(ref @_PC_P13, TextBox20);
						break;
					}
				case 41:
					{
						PM_Base @_PC_P14 = ModuleFactory.PC_P0214;
						ModuleFormParameter.WriteMessage(ref @_PC_P14, TextBox21);
						break;
					}
				case 43:
					{
						PM_Base @_PC_P15 = ModuleFactory.PC_P0215;
						ModuleFormParameter.WriteMessage(ref @_PC_P15, TextBox22);
						break;
					}
				case 45:
					{
						PM_Base @_PC_P16 = ModuleFactory.PC_P0216;
						ModuleFormParameter.WriteMessage(ref @_PC_P16, TextBox23);
						break;
					}
				case 47:
					{
						PM_Base @_PC_P17 = ModuleFactory.PC_P0217;
						ModuleFormParameter.WriteMessage(ref @_PC_P17, TextBox24);
						break;
					}
				case 49:
					{
						PM_Base @_PC_P18 = ModuleFactory.PC_P0218;
						ModuleFormParameter.WriteMessage(ref @_PC_P18, TextBox25);
						break;
					}
				case 51:
					{
						PM_Base @_PC_P19 = ModuleFactory.PC_P0219;
						ModuleFormParameter.WriteMessage(ref @_PC_P19, TextBox26);
						break;
					}
				case 53:
					{
						PM_Base @_PC_P20 = ModuleFactory.PC_P0220;
						ModuleFormParameter.WriteMessage(ref @_PC_P20, TextBox27);
						break;
					}
				case 55:
					{
						PM_Base @_PC_P21 = ModuleFactory.PC_P0221;
						ModuleFormParameter.WriteMessage(ref @_PC_P21, TextBox28);
						break;
					}
				case 247:
					{
						PM_Base @_PC_P22 = ModuleFactory.PC_P0222;
						ModuleFormParameter.WriteMessage(ref @_PC_P22, TextBox124);
						break;
					}
				case 249:
					{
						PM_Base @_PC_P23 = ModuleFactory.PC_P0223;
						ModuleFormParameter.WriteMessage(ref @_PC_P23, TextBox125);
						break;
					}
				case 251:
					{
						PM_Base @_PC_P24 = ModuleFactory.PC_P0224;
						ModuleFormParameter.WriteMessage(ref @_PC_P24, TextBox126);
						break;
					}
				case 253:
					{
						PM_Base @_PC_P25 = ModuleFactory.PC_P0225;
						ModuleFormParameter.WriteMessage(ref @_PC_P25, TextBox127);
						break;
					}
				case 255:
					{
						PM_Base @_PC_P26 = ModuleFactory.PC_P0226;
						ModuleFormParameter.WriteMessage(ref @_PC_P26, TextBox128);
						break;
					}
				case 257:
					{
						PM_Base @_PC_P27 = ModuleFactory.PC_P0227;
						ModuleFormParameter.WriteMessage(ref @_PC_P27, TextBox129);
						break;
					}
				case 259:
					{
						PM_Base @_PC_P28 = ModuleFactory.PC_P0228;
						ModuleFormParameter.WriteMessage(ref @_PC_P28, TextBox130);
						break;
					}
				case 261:
					{
						PM_Base @_PC_P29 = ModuleFactory.PC_P0229;
						ModuleFormParameter.WriteMessage(ref @_PC_P29, TextBox131);
						break;
					}
				case 263:
					{
						PM_Base @_PC_P30 = ModuleFactory.PC_P0230;
						ModuleFormParameter.WriteMessage(ref @_PC_P30, TextBox132);
						break;
					}
				case 265:
					{
						PM_Base @_PC_P31 = ModuleFactory.PC_P0231;
						ModuleFormParameter.WriteMessage(ref @_PC_P31, TextBox133);
						break;
					}
				case 267:
					{
						PM_Base @_PC_P32 = ModuleFactory.PC_P0232;
						ModuleFormParameter.WriteMessage(ref @_PC_P32, TextBox134);
						break;
					}
				case 269:
					{
						PM_Base @_PC_P33 = ModuleFactory.PC_P0233;
						ModuleFormParameter.WriteMessage(ref @_PC_P33, TextBox135);
						break;
					}
				case 271:
					{
						PM_Base @_PC_P34 = ModuleFactory.PC_P0234;
						ModuleFormParameter.WriteMessage(ref @_PC_P34, TextBox136);
						break;
					}
				case 273:
					{
						PM_Base @_PC_P35 = ModuleFactory.PC_P0235;
						ModuleFormParameter.WriteMessage(ref @_PC_P35, TextBox137);
						break;
					}
				case 275:
					{
						PM_Base @_PC_P36 = ModuleFactory.PC_P0236;
						ModuleFormParameter.WriteMessage(ref @_PC_P36, TextBox138);
						break;
					}
				case 277:
					{
						PM_Base @_PC_P37 = ModuleFactory.PC_P0237;
						ModuleFormParameter.WriteMessage(ref @_PC_P37, TextBox139);
						break;
					}
				case 279:
					{
						PM_Base @_PC_P38 = ModuleFactory.PC_P0238;
						ModuleFormParameter.WriteMessage(ref @_PC_P38, TextBox140);
						break;
					}
				case 281:
					{
						PM_Base @_PC_P39 = ModuleFactory.PC_P0239;
						ModuleFormParameter.WriteMessage(ref @_PC_P39, TextBox141);
						break;
					}
				case 283:
					{
						PM_Base @_PC_P40 = ModuleFactory.PC_P0240;
						ModuleFormParameter.WriteMessage(ref @_PC_P40, TextBox142);
						break;
					}
				case 285:
					{
						PM_Base @_PC_P41 = ModuleFactory.PC_P0241;
						ModuleFormParameter.WriteMessage(ref @_PC_P41, TextBox143);
						break;
					}
				case 287:
					{
						PM_Base @_PC_P42 = ModuleFactory.PC_P0242;
						ModuleFormParameter.WriteMessage(ref @_PC_P42, TextBox144);
						break;
					}
				case 289:
					{
						PM_Base @_PC_P43 = ModuleFactory.PC_P0243;
						ModuleFormParameter.WriteMessage(ref @_PC_P43, TextBox145);
						break;
					}
				case 291:
					{
						PM_Base @_PC_P44 = ModuleFactory.PC_P0244;
						ModuleFormParameter.WriteMessage(ref @_PC_P44, TextBox146);
						break;
					}
				case 293:
					{
						PM_Base @_PC_P45 = ModuleFactory.PC_P0245;
						ModuleFormParameter.WriteMessage(ref @_PC_P45, TextBox147);
						break;
					}
				case 295:
					{
						PM_Base @_PC_P46 = ModuleFactory.PC_P0246;
						ModuleFormParameter.WriteMessage(ref @_PC_P46, TextBox148);
						break;
					}
				case 297:
					{
						PM_Base @_PC_P47 = ModuleFactory.PC_P0247;
						ModuleFormParameter.WriteMessage(ref @_PC_P47, TextBox149);
						break;
					}
				case 485:
					{
						PM_Base @_PC_P48 = ModuleFactory.PC_P0248;
						ModuleFormParameter.WriteMessage(ref @_PC_P48, TextBox253);
						break;
					}
				case 487:
					{
						PM_Base @_PC_P49 = ModuleFactory.PC_P0249;
						ModuleFormParameter.WriteMessage(ref @_PC_P49, TextBox254);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in WriteFactoryIPM_Click");
						break;
					}
			}
		}

		public void ReadFactoryOPM_Click(Object sender, EventArgs e)
		{
			var button1 = (Button)sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			switch (id)
			{
				case 58:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0400, ref TextBox29);
						break;
					}
				case 60:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0401, ref TextBox30);
						break;
					}
				case 62:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0402, ref TextBox31);
						break;
					}
				case 64:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0403, ref TextBox32);
						break;
					}
				case 66:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0404, ref TextBox33);
						break;
					}
				case 68:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0405, ref TextBox34);
						break;
					}
				case 70:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0406, ref TextBox35);
						break;
					}
				case 72:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0407, ref TextBox36);
						break;
					}
				case 74:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0408, ref TextBox37);
						break;
					}
				case 76:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0409, ref TextBox38);
						break;
					}
				case 78:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0410, ref TextBox39);
						break;
					}
				case 80:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0411, ref TextBox40);
						break;
					}
				case 82:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0412, ref TextBox41);
						break;
					}
				case 84:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0413, ref TextBox42);
						break;
					}
				case 86:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0414, ref TextBox43);
						break;
					}
				case 88:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0415, ref TextBox44);
						break;
					}
				case 90:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0416, ref TextBox45);
						break;
					}
				case 92:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0417, ref TextBox46);
						break;
					}
				case 94:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0418, ref TextBox47);
						break;
					}
				case 96:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0419, ref TextBox48);
						break;
					}
				case 98:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0420, ref TextBox49);
						break;
					}
				case 100:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0421, ref TextBox50);
						break;
					}
				case 102:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0422, ref TextBox51);
						break;
					}
				case 104:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0423, ref TextBox52);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in ReadFactoryIPM_Click");
						break;
					}
			}
		}

		public void WriteFactoryOPM_Click(Object sender, EventArgs e)
		{
			var button1 = (Button)sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			switch (id)
			{
				case 57:
					{
						PM_Base @_PC_P = ModuleFactory.PC_P0400;
						ModuleFormParameter.WriteMessage(ref @_PC_P, TextBox29);
						break;
					}
				case 59:
					{
						PM_Base @_PC_P1 = ModuleFactory.PC_P0401;
						ModuleFormParameter.WriteMessage(ref @_PC_P1, TextBox30);
						break;
					}
				case 61:
					{
						PM_Base @_PC_P2 = ModuleFactory.PC_P0402;
						ModuleFormParameter.WriteMessage(ref @_PC_P2, TextBox31);
						break;
					}
				case 63:
					{
						PM_Base @_PC_P3 = ModuleFactory.PC_P0403;
						ModuleFormParameter.WriteMessage(ref @_PC_P3, TextBox32);
						break;
					}
				case 65:
					{
						PM_Base @_PC_P4 = ModuleFactory.PC_P0404;
						ModuleFormParameter.WriteMessage(ref @_PC_P4, TextBox33);
						break;
					}
				case 67:
					{
						PM_Base @_PC_P5 = ModuleFactory.PC_P0405;
						ModuleFormParameter.WriteMessage(ref @_PC_P5, TextBox34);
						break;
					}
				case 69:
					{
						PM_Base @_PC_P6 = ModuleFactory.PC_P0406;
						ModuleFormParameter.WriteMessage(ref @_PC_P6, TextBox35);
						break;
					}
				case 71:
					{
						PM_Base @_PC_P7 = ModuleFactory.PC_P0407;
						ModuleFormParameter.WriteMessage(ref @_PC_P7, TextBox36);
						break;
					}
				case 73:
					{
						PM_Base @_PC_P8 = ModuleFactory.PC_P0408;
						ModuleFormParameter.WriteMessage(ref @_PC_P8, TextBox37);
						break;
					}
				case 75:
					{
						PM_Base @_PC_P9 = ModuleFactory.PC_P0409;
						ModuleFormParameter.WriteMessage(ref @_PC_P9, TextBox38);
						break;
					}
				case 77:
					{
						PM_Base @_PC_P10 = ModuleFactory.PC_P0410;
						ModuleFormParameter.WriteMessage(ref @_PC_P10, TextBox39);
						break;
					}
				case 79:
					{
						PM_Base @_PC_P11 = ModuleFactory.PC_P0411;
						ModuleFormParameter.WriteMessage(ref @_PC_P11, TextBox40);
						break;
					}
				case 81:
					{
						PM_Base @_PC_P12 = ModuleFactory.PC_P0412;
						ModuleFormParameter.WriteMessage(ref @_PC_P12, TextBox41);
						break;
					}
				case 83:
					{
						PM_Base @_PC_P13 = ModuleFactory.PC_P0413;
						ModuleFormParameter.WriteMessage(ref @_PC_P13, TextBox42);
						break;
					}
				case 85:
					{
						PM_Base @_PC_P14 = ModuleFactory.PC_P0414;
						ModuleFormParameter.WriteMessage(ref @_PC_P14, TextBox43);
						break;
					}
				case 87:
					{
						PM_Base @_PC_P15 = ModuleFactory.PC_P0415;
						ModuleFormParameter.WriteMessage(ref @_PC_P15, TextBox44);
						break;
					}
				case 89:
					{
						PM_Base @_PC_P16 = ModuleFactory.PC_P0416;
						ModuleFormParameter.WriteMessage(ref @_PC_P16, TextBox45);
						break;
					}
				case 91:
					{
						PM_Base @_PC_P17 = ModuleFactory.PC_P0417;
						ModuleFormParameter.WriteMessage(ref @_PC_P17, TextBox46);
						break;
					}
				case 93:
					{
						PM_Base @_PC_P18 = ModuleFactory.PC_P0418;
						ModuleFormParameter.WriteMessage(ref @_PC_P18, TextBox47);
						break;
					}
				case 95:
					{
						PM_Base @_PC_P19 = ModuleFactory.PC_P0419;
						ModuleFormParameter.WriteMessage(ref @_PC_P19, TextBox48);
						break;
					}
				case 97:
					{
						PM_Base @_PC_P20 = ModuleFactory.PC_P0420;
						ModuleFormParameter.WriteMessage(ref @_PC_P20, TextBox49);
						break;
					}
				case 99:
					{
						PM_Base @_PC_P21 = ModuleFactory.PC_P0421;
						ModuleFormParameter.WriteMessage(ref @_PC_P21, TextBox50);
						break;
					}
				case 101:
					{
						PM_Base @_PC_P22 = ModuleFactory.PC_P0422;
						ModuleFormParameter.WriteMessage(ref @_PC_P22, TextBox51);
						break;
					}
				case 103:
					{
						PM_Base @_PC_P23 = ModuleFactory.PC_P0423;
						ModuleFormParameter.WriteMessage(ref @_PC_P23, TextBox52);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in WriteFactoryIPM_Click");
						break;
					}
			}
		}

		public void ReadFactoryOPMBus_Click(Object sender, EventArgs e)
		{
			var button1 = (Button)sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			switch (id)
			{
				case 454:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0600, ref TextBox233);
						break;
					}
				case 456:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0601, ref TextBox234);
						break;
					}
				case 458:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0602, ref TextBox235);
						break;
					}
				case 460:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0603, ref TextBox236);
						break;
					}
				case 462:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0604, ref TextBox237);
						break;
					}
				case 490:
					{
						ModuleFormParameter.ReadMessage(ModuleFactory.PC_P0605, ref TextBox256);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in ReadFactoryOPMBus_Click");
						break;
					}
			}
		}

		public void WriteFactoryOPMBus_Click(Object sender, EventArgs e)
		{
			var button1 = (Button) sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			switch (id)
			{
				case 453:
					{
						PM_Base @_PC_P = ModuleFactory.PC_P0600;
						ModuleFormParameter.WriteMessage(ref @_PC_P, TextBox233);
						break;
					}
				case 455:
					{
						PM_Base @_PC_P1 = ModuleFactory.PC_P0601;
						ModuleFormParameter.WriteMessage(ref @_PC_P1, TextBox234);
						break;
					}
				case 457:
					{
						PM_Base @_PC_P2 = ModuleFactory.PC_P0602;
						ModuleFormParameter.WriteMessage(ref @_PC_P2, TextBox235);
						break;
					}
				case 459:
					{
						PM_Base @_PC_P3 = ModuleFactory.PC_P0603;
						ModuleFormParameter.WriteMessage(ref @_PC_P3, TextBox236);
						break;
					}
				case 461:
					{
						PM_Base @_PC_P4 = ModuleFactory.PC_P0604;
						ModuleFormParameter.WriteMessage(ref @_PC_P4, TextBox237);
						break;
					}
				case 491:
					{
						PM_Base @_PC_P5 = ModuleFactory.PC_P0605;
						ModuleFormParameter.WriteMessage(ref @_PC_P5, TextBox256);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in WriteFactoryOPMBus_Click");
						break;
					}
			}
		}

		public void ReadUserDevice(int id)
		{
			switch (id)
			{
				case 106:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0100, ref TextBox53);
						break;
					}
				case 108:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0101, ref TextBox54);
						break;
					}
				case 110:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0102, ref TextBox55);
						break;
					}
				case 112:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0103, ref TextBox56);
						break;
					}
				case 114:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0104, ref TextBox57);
						break;
					}
				case 116:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0105, ref TextBox58);
						break;
					}
				case 118:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0106, ref TextBox59);
						break;
					}
				case 120:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0107, ref TextBox60);
						break;
					}
				case 488:
					{
						ModuleFormParameter.ReadMessage(ModuleUser.PC_P0108, ref TextBox255);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in ReadUserDevice_Click");
						break;
					}
			}
		}

		public void ReadUserDevice_Click(Object sender, EventArgs e)
		{
			var button1 = (Button)sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			ReadUserDevice(id);
		}

		public void WrieUserDevice_Click(Object sender, EventArgs e)
		{
			var button1 = (Button)sender;
			int id = 0;
			id = Convert.ToInt32(button1.Tag);
			ActiveControl = null;
			switch (id)
			{
				case 105:
					{
						PM_Base @_PC_P = ModuleUser.PC_P0100;
						ModuleFormParameter.WriteMessage(ref @_PC_P, TextBox53);
						break;
					}
				case 107:
					{
						PM_Base @_PC_P1 = ModuleUser.PC_P0101;
						ModuleFormParameter.WriteMessage(ref @_PC_P1, TextBox54);
						break;
					}
				case 109:
					{
						PM_Base @_PC_P2 = ModuleUser.PC_P0102;
						ModuleFormParameter.WriteMessage(ref @_PC_P2, TextBox55);
						break;
					}
				case 111:
					{
						PM_Base @_PC_P3 = ModuleUser.PC_P0103;
						ModuleFormParameter.WriteMessage(ref @_PC_P3, TextBox56);
						break;
					}
				case 113:
					{
						PM_Base @_PC_P4 = ModuleUser.PC_P0104;
						ModuleFormParameter.WriteMessage(ref @_PC_P4, TextBox57);
						break;
					}
				case 115:
					{
						PM_Base @_PC_P5 = ModuleUser.PC_P0105;
						ModuleFormParameter.WriteMessage(ref @_PC_P5, TextBox58);
						break;
					}
				case 117:
					{
						PM_Base @_PC_P6 = ModuleUser.PC_P0106;
						ModuleFormParameter.WriteMessage(ref @_PC_P6, TextBox59);
						break;
					}
				case 119:
					{
						PM_Base @_PC_P7 = ModuleUser.PC_P0107;
						ModuleFormParameter.WriteMessage(ref @_PC_P7, TextBox60);
						break;
					}
				case 489:
					{
						PM_Base @_PC_P8 = ModuleUser.PC_P0108;
						ModuleFormParameter.WriteMessage(ref @_PC_P8, TextBox255);
						break;
					}
				default:
					{
						MessageBox.Show("Internal Error, no button defined in WriteUserDevice_Click");
						break;
					}
			}
		}
	}
}
