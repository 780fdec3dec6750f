/*
 * Holds a fixed table of 500 single Chinese characters and counts how many of them appear in a
 * given string. The constructor fills every slot of the array once, and the counting method only
 * reads it afterwards, so an instance can be built once and reused for any number of strings. The
 * count is of distinct table entries found at least once, not of total character occurrences, so
 * repeated characters in the input add nothing beyond their first match. Characters outside the
 * table, such as Latin letters, digits or punctuation, never change the result.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;

namespace CyveZo.wfLibrary
{
   /// <summary>
   /// 中国汉字频率表（适于初学者）
   /// </summary>
   public class wfCharTable500
   {
      /// <summary>
      /// Sized to exactly 500 slots, matching the indices 0 to 499 assigned in the constructor; the
      /// counting method loops to Length, so growing this array means every new slot must also be
      /// assigned or the search will receive a null value.
      /// </summary>
      private string[] arrCharTable = new string[500];

      /// <summary>
      /// Assigns each index exactly once, in rising index order, with one character per slot; the
      /// counting method scans the whole array and does not depend on where a character sits, so
      /// the position of an entry carries no meaning for the result.
      /// </summary>
      public wfCharTable500()
      {
         // Each entry is a one-character string rather than a char because the counting method
         // passes it to string.IndexOf as a substring to look for; an entry of two or more
         // characters would only match where that whole sequence appears together in the input.
         arrCharTable[0] = "一";
         arrCharTable[1] = "七";
         arrCharTable[2] = "万";
         arrCharTable[3] = "三";
         arrCharTable[4] = "上";
         arrCharTable[5] = "下";
         arrCharTable[6] = "不";
         arrCharTable[7] = "与";
         arrCharTable[8] = "专";
         arrCharTable[9] = "且";


         // The blank lines only group the assignments in tens (0 to 9, 10 to 19 and so on) for
         // reading; they have no effect on the stored values.
         arrCharTable[10] = "世";
         arrCharTable[11] = "业";
         arrCharTable[12] = "东";
         arrCharTable[13] = "两";
         arrCharTable[14] = "严";
         arrCharTable[15] = "个";
         arrCharTable[16] = "中";
         arrCharTable[17] = "为";
         arrCharTable[18] = "主";
         arrCharTable[19] = "么";

         arrCharTable[20] = "义";
         arrCharTable[21] = "之";
         arrCharTable[22] = "九";
         arrCharTable[23] = "也";
         arrCharTable[24] = "习";
         arrCharTable[25] = "书";
         arrCharTable[26] = "了";
         arrCharTable[27] = "争";
         arrCharTable[28] = "事";
         arrCharTable[29] = "二";

         arrCharTable[30] = "于";
         arrCharTable[31] = "五";
         arrCharTable[32] = "些";
         arrCharTable[33] = "交";
         arrCharTable[34] = "产";
         arrCharTable[35] = "京";
         arrCharTable[36] = "亲";
         arrCharTable[37] = "人";
         arrCharTable[38] = "什";
         arrCharTable[39] = "今";

         arrCharTable[40] = "从";
         arrCharTable[41] = "他";
         arrCharTable[42] = "代";
         arrCharTable[43] = "以";
         arrCharTable[44] = "们";
         arrCharTable[45] = "件";
         arrCharTable[46] = "价";
         arrCharTable[47] = "任";
         arrCharTable[48] = "众";
         arrCharTable[49] = "会";

         arrCharTable[50] = "传";
         arrCharTable[51] = "但";
         arrCharTable[52] = "位";
         arrCharTable[53] = "低";
         arrCharTable[54] = "住";
         arrCharTable[55] = "体";
         arrCharTable[56] = "何";
         arrCharTable[57] = "作";
         arrCharTable[58] = "你";
         arrCharTable[59] = "使";

         arrCharTable[60] = "例";
         arrCharTable[61] = "便";
         arrCharTable[62] = "保";
         arrCharTable[63] = "信";
         arrCharTable[64] = "候";
         arrCharTable[65] = "值";
         arrCharTable[66] = "做";
         arrCharTable[67] = "儿";
         arrCharTable[68] = "元";
         arrCharTable[69] = "先";

         arrCharTable[70] = "光";
         arrCharTable[71] = "克";
         arrCharTable[72] = "党";
         arrCharTable[73] = "入";
         arrCharTable[74] = "全";
         arrCharTable[75] = "八";
         arrCharTable[76] = "公";
         arrCharTable[77] = "六";
         arrCharTable[78] = "共";
         arrCharTable[79] = "关";

         arrCharTable[80] = "其";
         arrCharTable[81] = "具";
         arrCharTable[82] = "养";
         arrCharTable[83] = "内";
         arrCharTable[84] = "再";
         arrCharTable[85] = "写";
         arrCharTable[86] = "军";
         arrCharTable[87] = "农";
         arrCharTable[88] = "决";
         arrCharTable[89] = "况";

         arrCharTable[90] = "准";
         arrCharTable[91] = "几";
         arrCharTable[92] = "出";
         arrCharTable[93] = "分";
         arrCharTable[94] = "切";
         arrCharTable[95] = "划";
         arrCharTable[96] = "列";
         arrCharTable[97] = "则";
         arrCharTable[98] = "利";
         arrCharTable[99] = "别";


         // The remaining groups follow the same pattern through index 499; every slot from here on
         // must stay assigned, since an empty slot would hold null and make the counting method
         // fail partway through its scan.
         arrCharTable[100] = "到";
         arrCharTable[101] = "制";
         arrCharTable[102] = "前";
         arrCharTable[103] = "力";
         arrCharTable[104] = "办";
         arrCharTable[105] = "加";
         arrCharTable[106] = "务";
         arrCharTable[107] = "动";
         arrCharTable[108] = "劳";
         arrCharTable[109] = "包";

         arrCharTable[110] = "化";
         arrCharTable[111] = "北";
         arrCharTable[112] = "区";
         arrCharTable[113] = "十";
         arrCharTable[114] = "千";
         arrCharTable[115] = "半";
         arrCharTable[116] = "华";
         arrCharTable[117] = "单";
         arrCharTable[118] = "南";
         arrCharTable[119] = "即";

         arrCharTable[120] = "却";
         arrCharTable[121] = "厂";
         arrCharTable[122] = "历";
         arrCharTable[123] = "压";
         arrCharTable[124] = "原";
         arrCharTable[125] = "去";
         arrCharTable[126] = "县";
         arrCharTable[127] = "参";
         arrCharTable[128] = "又";
         arrCharTable[129] = "及";

         arrCharTable[130] = "反";
         arrCharTable[131] = "发";
         arrCharTable[132] = "取";
         arrCharTable[133] = "受";
         arrCharTable[134] = "变";
         arrCharTable[135] = "口";
         arrCharTable[136] = "只";
         arrCharTable[137] = "叫";
         arrCharTable[138] = "可";
         arrCharTable[139] = "史";

         arrCharTable[140] = "号";
         arrCharTable[141] = "各";
         arrCharTable[142] = "合";
         arrCharTable[143] = "同";
         arrCharTable[144] = "名";
         arrCharTable[145] = "后";
         arrCharTable[146] = "向";
         arrCharTable[147] = "听";
         arrCharTable[148] = "员";
         arrCharTable[149] = "周";

         arrCharTable[150] = "命";
         arrCharTable[151] = "和";
         arrCharTable[152] = "品";
         arrCharTable[153] = "响";
         arrCharTable[154] = "商";
         arrCharTable[155] = "器";
         arrCharTable[156] = "四";
         arrCharTable[157] = "回";
         arrCharTable[158] = "因";
         arrCharTable[159] = "团";

         arrCharTable[160] = "国";
         arrCharTable[161] = "图";
         arrCharTable[162] = "圆";
         arrCharTable[163] = "土";
         arrCharTable[164] = "在";
         arrCharTable[165] = "地";
         arrCharTable[166] = "场";
         arrCharTable[167] = "型";
         arrCharTable[168] = "基";
         arrCharTable[169] = "增";

         arrCharTable[170] = "声";
         arrCharTable[171] = "处";
         arrCharTable[172] = "备";
         arrCharTable[173] = "复";
         arrCharTable[174] = "外";
         arrCharTable[175] = "多";
         arrCharTable[176] = "大";
         arrCharTable[177] = "天";
         arrCharTable[178] = "太";
         arrCharTable[179] = "头";

         arrCharTable[180] = "她";
         arrCharTable[181] = "好";
         arrCharTable[182] = "如";
         arrCharTable[183] = "始";
         arrCharTable[184] = "委";
         arrCharTable[185] = "子";
         arrCharTable[186] = "存";
         arrCharTable[187] = "学";
         arrCharTable[188] = "它";
         arrCharTable[189] = "安";

         arrCharTable[190] = "完";
         arrCharTable[191] = "定";
         arrCharTable[192] = "实";
         arrCharTable[193] = "家";
         arrCharTable[194] = "容";
         arrCharTable[195] = "对";
         arrCharTable[196] = "导";
         arrCharTable[197] = "将";
         arrCharTable[198] = "小";
         arrCharTable[199] = "少";

         arrCharTable[200] = "就";
         arrCharTable[201] = "局";
         arrCharTable[202] = "层";
         arrCharTable[203] = "展";
         arrCharTable[204] = "属";
         arrCharTable[205] = "山";
         arrCharTable[206] = "工";
         arrCharTable[207] = "己";
         arrCharTable[208] = "已";
         arrCharTable[209] = "市";

         arrCharTable[210] = "布";
         arrCharTable[211] = "带";
         arrCharTable[212] = "常";
         arrCharTable[213] = "干";
         arrCharTable[214] = "平";
         arrCharTable[215] = "年";
         arrCharTable[216] = "并";
         arrCharTable[217] = "广";
         arrCharTable[218] = "应";
         arrCharTable[219] = "府";

         arrCharTable[220] = "度";
         arrCharTable[221] = "建";
         arrCharTable[222] = "开";
         arrCharTable[223] = "式";
         arrCharTable[224] = "引";
         arrCharTable[225] = "张";
         arrCharTable[226] = "强";
         arrCharTable[227] = "当";
         arrCharTable[228] = "形";
         arrCharTable[229] = "影";

         arrCharTable[230] = "往";
         arrCharTable[231] = "很";
         arrCharTable[232] = "律";
         arrCharTable[233] = "得";
         arrCharTable[234] = "心";
         arrCharTable[235] = "必";
         arrCharTable[236] = "志";
         arrCharTable[237] = "快";
         arrCharTable[238] = "思";
         arrCharTable[239] = "性";

         arrCharTable[240] = "总";
         arrCharTable[241] = "情";
         arrCharTable[242] = "想";
         arrCharTable[243] = "意";
         arrCharTable[244] = "感";
         arrCharTable[245] = "成";
         arrCharTable[246] = "我";
         arrCharTable[247] = "或";
         arrCharTable[248] = "战";
         arrCharTable[249] = "所";

         arrCharTable[250] = "手";
         arrCharTable[251] = "才";
         arrCharTable[252] = "打";
         arrCharTable[253] = "技";
         arrCharTable[254] = "把";
         arrCharTable[255] = "报";
         arrCharTable[256] = "拉";
         arrCharTable[257] = "持";
         arrCharTable[258] = "指";
         arrCharTable[259] = "按";

         arrCharTable[260] = "据";
         arrCharTable[261] = "接";
         arrCharTable[262] = "提";
         arrCharTable[263] = "支";
         arrCharTable[264] = "收";
         arrCharTable[265] = "改";
         arrCharTable[266] = "放";
         arrCharTable[267] = "政";
         arrCharTable[268] = "效";
         arrCharTable[269] = "教";

         arrCharTable[270] = "数";
         arrCharTable[271] = "整";
         arrCharTable[272] = "文";
         arrCharTable[273] = "斗";
         arrCharTable[274] = "料";
         arrCharTable[275] = "断";
         arrCharTable[276] = "斯";
         arrCharTable[277] = "新";
         arrCharTable[278] = "方";
         arrCharTable[279] = "族";

         arrCharTable[280] = "无";
         arrCharTable[281] = "日";
         arrCharTable[282] = "时";
         arrCharTable[283] = "明";
         arrCharTable[284] = "易";
         arrCharTable[285] = "是";
         arrCharTable[286] = "更";
         arrCharTable[287] = "最";
         arrCharTable[288] = "月";
         arrCharTable[289] = "有";

         arrCharTable[290] = "期";
         arrCharTable[291] = "本";
         arrCharTable[292] = "术";
         arrCharTable[293] = "机";
         arrCharTable[294] = "权";
         arrCharTable[295] = "条";
         arrCharTable[296] = "来";
         arrCharTable[297] = "极";
         arrCharTable[298] = "构";
         arrCharTable[299] = "林";

         arrCharTable[300] = "果";
         arrCharTable[301] = "查";
         arrCharTable[302] = "标";
         arrCharTable[303] = "样";
         arrCharTable[304] = "根";
         arrCharTable[305] = "格";
         arrCharTable[306] = "次";
         arrCharTable[307] = "正";
         arrCharTable[308] = "此";
         arrCharTable[309] = "步";

         arrCharTable[310] = "段";
         arrCharTable[311] = "每";
         arrCharTable[312] = "比";
         arrCharTable[313] = "毛";
         arrCharTable[314] = "民";
         arrCharTable[315] = "气";
         arrCharTable[316] = "水";
         arrCharTable[317] = "求";
         arrCharTable[318] = "江";
         arrCharTable[319] = "没";

         arrCharTable[320] = "油";
         arrCharTable[321] = "治";
         arrCharTable[322] = "法";
         arrCharTable[323] = "活";
         arrCharTable[324] = "派";
         arrCharTable[325] = "流";
         arrCharTable[326] = "济";
         arrCharTable[327] = "海";
         arrCharTable[328] = "消";
         arrCharTable[329] = "深";

         arrCharTable[330] = "清";
         arrCharTable[331] = "温";
         arrCharTable[332] = "满";
         arrCharTable[333] = "火";
         arrCharTable[334] = "点";
         arrCharTable[335] = "热";
         arrCharTable[336] = "然";
         arrCharTable[337] = "照";
         arrCharTable[338] = "片";
         arrCharTable[339] = "物";

         arrCharTable[340] = "特";
         arrCharTable[341] = "状";
         arrCharTable[342] = "率";
         arrCharTable[343] = "王";
         arrCharTable[344] = "现";
         arrCharTable[345] = "理";
         arrCharTable[346] = "生";
         arrCharTable[347] = "用";
         arrCharTable[348] = "由";
         arrCharTable[349] = "电";

         arrCharTable[350] = "界";
         arrCharTable[351] = "白";
         arrCharTable[352] = "百";
         arrCharTable[353] = "的";
         arrCharTable[354] = "目";
         arrCharTable[355] = "直";
         arrCharTable[356] = "相";
         arrCharTable[357] = "省";
         arrCharTable[358] = "看";
         arrCharTable[359] = "真";

         arrCharTable[360] = "眼";
         arrCharTable[361] = "着";
         arrCharTable[362] = "知";
         arrCharTable[363] = "石";
         arrCharTable[364] = "矿";
         arrCharTable[365] = "研";
         arrCharTable[366] = "确";
         arrCharTable[367] = "示";
         arrCharTable[368] = "社";
         arrCharTable[369] = "离";

         arrCharTable[370] = "种";
         arrCharTable[371] = "科";
         arrCharTable[372] = "积";
         arrCharTable[373] = "称";
         arrCharTable[374] = "程";
         arrCharTable[375] = "究";
         arrCharTable[376] = "空";
         arrCharTable[377] = "立";
         arrCharTable[378] = "第";
         arrCharTable[379] = "等";

         arrCharTable[380] = "算";
         arrCharTable[381] = "管";
         arrCharTable[382] = "米";
         arrCharTable[383] = "类";
         arrCharTable[384] = "精";
         arrCharTable[385] = "系";
         arrCharTable[386] = "素";
         arrCharTable[387] = "红";
         arrCharTable[388] = "约";
         arrCharTable[389] = "级";

         arrCharTable[390] = "线";
         arrCharTable[391] = "组";
         arrCharTable[392] = "细";
         arrCharTable[393] = "织";
         arrCharTable[394] = "经";
         arrCharTable[395] = "结";
         arrCharTable[396] = "给";
         arrCharTable[397] = "统";
         arrCharTable[398] = "维";
         arrCharTable[399] = "置";

         arrCharTable[400] = "美";
         arrCharTable[401] = "群";
         arrCharTable[402] = "老";
         arrCharTable[403] = "者";
         arrCharTable[404] = "而";
         arrCharTable[405] = "联";
         arrCharTable[406] = "育";
         arrCharTable[407] = "能";
         arrCharTable[408] = "自";
         arrCharTable[409] = "至";

         arrCharTable[410] = "般";
         arrCharTable[411] = "色";
         arrCharTable[412] = "节";
         arrCharTable[413] = "花";
         arrCharTable[414] = "行";
         arrCharTable[415] = "表";
         arrCharTable[416] = "被";
         arrCharTable[417] = "装";
         arrCharTable[418] = "西";
         arrCharTable[419] = "要";

         arrCharTable[420] = "见";
         arrCharTable[421] = "观";
         arrCharTable[422] = "规";
         arrCharTable[423] = "角";
         arrCharTable[424] = "解";
         arrCharTable[425] = "计";
         arrCharTable[426] = "认";
         arrCharTable[427] = "议";
         arrCharTable[428] = "记";
         arrCharTable[429] = "许";

         arrCharTable[430] = "论";
         arrCharTable[431] = "设";
         arrCharTable[432] = "证";
         arrCharTable[433] = "识";
         arrCharTable[434] = "话";
         arrCharTable[435] = "该";
         arrCharTable[436] = "说";
         arrCharTable[437] = "调";
         arrCharTable[438] = "象";
         arrCharTable[439] = "质";

         arrCharTable[440] = "资";
         arrCharTable[441] = "走";
         arrCharTable[442] = "起";
         arrCharTable[443] = "越";
         arrCharTable[444] = "路";
         arrCharTable[445] = "身";
         arrCharTable[446] = "车";
         arrCharTable[447] = "转";
         arrCharTable[448] = "较";
         arrCharTable[449] = "边";

         arrCharTable[450] = "达";
         arrCharTable[451] = "过";
         arrCharTable[452] = "运";
         arrCharTable[453] = "近";
         arrCharTable[454] = "还";
         arrCharTable[455] = "这";
         arrCharTable[456] = "进";
         arrCharTable[457] = "连";
         arrCharTable[458] = "适";
         arrCharTable[459] = "选";

         arrCharTable[460] = "通";
         arrCharTable[461] = "速";
         arrCharTable[462] = "造";
         arrCharTable[463] = "道";
         arrCharTable[464] = "那";
         arrCharTable[465] = "部";
         arrCharTable[466] = "都";
         arrCharTable[467] = "酸";
         arrCharTable[468] = "采";
         arrCharTable[469] = "里";

         arrCharTable[470] = "重";
         arrCharTable[471] = "量";
         arrCharTable[472] = "金";
         arrCharTable[473] = "铁";
         arrCharTable[474] = "长";
         arrCharTable[475] = "门";
         arrCharTable[476] = "问";
         arrCharTable[477] = "间";
         arrCharTable[478] = "队";
         arrCharTable[479] = "阶";

         arrCharTable[480] = "际";
         arrCharTable[481] = "院";
         arrCharTable[482] = "除";
         arrCharTable[483] = "难";
         arrCharTable[484] = "集";
         arrCharTable[485] = "需";
         arrCharTable[486] = "青";
         arrCharTable[487] = "非";
         arrCharTable[488] = "面";
         arrCharTable[489] = "革";

         arrCharTable[490] = "音";
         arrCharTable[491] = "须";
         arrCharTable[492] = "领";
         arrCharTable[493] = "题";
         arrCharTable[494] = "风";
         arrCharTable[495] = "飞";
         arrCharTable[496] = "马";
         arrCharTable[497] = "验";
         arrCharTable[498] = "高";
         // Index 499 is the last valid slot of the 500-element array; writing index 500 here would
         // throw IndexOutOfRangeException while the object is being built, so the table cannot
         // grow without also resizing the field.
         arrCharTable[499] = "龙";
      }

      /// <summary>
      /// Returns a value from 0 to 500: the number of table entries that occur anywhere in
      /// p_strCharString. For example, "中国人中" matches 中 at index 16, 国 at 160 and 人 at 37, giving
      /// 3, because the second 中 is the same entry and is not counted again. An empty string yields
      /// 0, since no one-character entry can be found in it. A null argument throws
      /// NullReferenceException on the first IndexOf call. Any character listed twice in the table
      /// would add 2 for a single appearance in the input.
      /// </summary>
      public int _getChineseCharacterCount(string p_strCharString)
      {
         // Starts at zero and grows by at most one per table entry, so it can never exceed
         // arrCharTable.Length.
         int shtResult = 0;

         // Walks the table rather than the input string, so the cost is 500 substring searches,
         // each over the whole input; the result does not depend on the order of the input
         // characters, only on which ones are present.
         for (int shtInner = 0; shtInner < arrCharTable.Length; shtInner++)
         {
            // IndexOf returns the zero-based position of the first match or -1 when there is none,
            // so "> -1" is true for a match at position 0 too. Ordinal comparison matches by code
            // unit with no culture-specific rules, and ignoring case changes nothing for these
            // ideographs, which have no upper or lower case forms. Only the first match matters,
            // because the search stops there.
            if (p_strCharString.IndexOf(arrCharTable[shtInner], StringComparison.OrdinalIgnoreCase) > -1)
            {
               // Incremented once per matching entry regardless of how many times that character
               // appears in the input, which is what makes the result a count of distinct known
               // characters.
               shtResult++;
            }
         }

         // The count is the only output; the table is not modified, so calling this method
         // repeatedly or with different strings on the same instance gives independent results.
         return shtResult;
      }
   }
}
